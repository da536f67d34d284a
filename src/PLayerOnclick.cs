using UnityEngine;

/// <summary>
/// Opens the rename window when the player is clicked.
/// </summary>
public class PLayerOnclick : MonoBehaviour
{
    public GameObject changName;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Onclick()
    {
        changName.gameObject.SetActive(true);
    }
}
