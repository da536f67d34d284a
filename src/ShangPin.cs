/*
 * One shop tile. OnCS, reached by name through SendMessage, fills the texts and sprite from an
 * InfoItem and wires both buttons. Clicks pass values back to ShopItemController as strings read
 * from the labels, so those Text fields double as the tile's stored data.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ShangPin : MonoBehaviour
{
    public Image sp;
    public Text id;
    public Text names;
    public Text desc;
    public Text money;
    public Text icon;
    public Button biankuang;
    private InfoItem info_item;


    // Use this for initialization

    void Start()
    {
    }


    //加载数据
    private void OnCS(InfoItem info_item_)
    {
        sp.sprite = Resources.Load(info_item_.Icon, typeof(Sprite)) as Sprite;
        names.text = info_item_.Name;
        money.text = info_item_.Price.ToString();
        icon.text = info_item_.Icon;
        desc.text = info_item_.Description;
        id.text = info_item_.ID.ToString();


        sp.transform.GetComponent<Button>().onClick.AddListener(OnClick);
        biankuang.onClick.AddListener(OnBuyClick);
    }

    //点击展示商品说明窗口
    private void OnClick()
    {
        // The id label is parsed back here, so it must hold the integer written by OnCS.
        ShopItemController.OnShangPinOnClick(icon.text, money.text, int.Parse(id.text));
    }

    //点击购买商品
    private void OnBuyClick()
    {
        ShopItemController.OnBianKuangClick(id.text, money.text, names.text);
    }
}
