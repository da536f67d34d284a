using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Courtyard screen; it keeps the coin label in sync and opens the other screens.
/// </summary>
public class CountryardUIController : MonoBehaviour
{
    public GameObject bag, liwu, help, shop, home;
    public Text goldtext;//金币数量


    // Use this for initialization
    void Start()
    {
        goldtext.text = KGameManager.Instance.Money.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame because sunflower collection and purchases change Money elsewhere.
        goldtext.text = KGameManager.Instance.Money.ToString();
    }
    /// <summary>
    /// 进入背包界面
    /// </summary>
    public void ShowBag()
    {
        bag.gameObject.SetActive(true);
    }
    /// <summary>
    /// 进入礼物界面
    /// </summary>
    public void ShowLiwu()
    {
        liwu.gameObject.SetActive(true);
    }
    /// <summary>
    /// 进入帮助界面
    /// </summary>
    public void ShowHelp()
    {
        help.gameObject.SetActive(true);
    }
    /// <summary>
    /// 进入商店界面
    /// </summary>
    public void ShowShop()
    {
        // Shop and home replace the courtyard, so it hides itself; bag, gift and help open as
        // overlays on top of it.
        shop.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// 进入家界面
    /// </summary>
    public void ShowHome()
    {
        home.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }
    

   
}
