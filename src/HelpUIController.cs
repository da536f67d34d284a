/*
 * Hides the help window's game object when Close is called.
 */
using UnityEngine;

public class HelpUIController : MonoBehaviour
{

    public void Close()
    {
        this.gameObject.SetActive(false);
    }
}
