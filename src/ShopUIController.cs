using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shop screen navigation; the coin label is set only once in Start.
/// </summary>
public class ShopUIController : MonoBehaviour
{

    public GameObject home;
    public GameObject countryard;
    public Text goldText;


    // Use this for initialization
    void Start()
    {
        // Not refreshed, so purchases update the label through BuyWindow instead.
        goldText.text = KGameManager.Instance.Money.ToString();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 进入家
    /// </summary>
    public void ShowHome()
    {
        home.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }



    /// <summary>
    /// 进入庭院
    /// </summary>
    public void ShowCountryard()
    {
        countryard.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
}
