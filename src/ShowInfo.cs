using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Fields for a info display; no logic.
/// </summary>
public class ShowInfo : MonoBehaviour
{
    public Text name;
    public Text price;
    public Image itemImg;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
