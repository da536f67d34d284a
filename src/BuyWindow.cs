/*
 * Confirmation popup for a shop purchase: each frame it copies the pending price and item id from
 * ShopItemController's statics, and YES deducts that price, adds one item to the bag and hides the
 * window, while mask and NO only hide it.
 */
using UnityEngine;
using UnityEngine.UI;
public class BuyWindow : MonoBehaviour
{
    public Text gold;
    public Button mask;
    public Button YES,NO;
    int id;
    int price;

    // Use this for initialization
    void Start()
    {
        mask.onClick.AddListener(NoBuy);
        NO.onClick.AddListener(NoBuy);
        YES.onClick.AddListener(Buy);
    }

    // Update is called once per frame
    void Update()
    {
        // Copied only while this window is active, so Buy always uses the item whose buy click
        // opened it.
        price = ShopItemController.Dprice;
        id = ShopItemController.Did;        
    }

    public void Buy()
    {
        KGameManager.Instance.Money = KGameManager.Instance.Money - price;  //确认购买钱的扣除
        this.gameObject.SetActive(false);
        gold.text = KGameManager.Instance.Money.ToString();
        LANVOLOR_HoldingBag.Instance.AddInBag(id, 1);    //添加相应的商品
    }


    public void NoBuy()
    {
        this.gameObject.SetActive(false);
    }
}
