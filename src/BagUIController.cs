using UnityEngine;

public class BagUIController : MonoBehaviour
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
    /// Deactivating hides the bag panel; it stays loaded for reopening later.
    /// </summary>
    public void Close()
    {
        this.gameObject.SetActive(false);
    }
}
