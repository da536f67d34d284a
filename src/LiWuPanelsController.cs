using UnityEngine;

public class LiWuPanelsController : MonoBehaviour
{

    /// <summary>
    /// Hides the panel instead of destroying it, so it can reopen.
    /// </summary>
    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
