using UnityEngine;

public class BagDeskPanelsController : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Hides the panel rather than destroying it, so it can reopen.
    /// </summary>
    public void Close()
    {
        this.gameObject.SetActive(false);
    }
}
