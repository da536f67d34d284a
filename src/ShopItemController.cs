/*
 * Builds and drives the shop grid. Start copies the inspector panels into statics, fills
 * Shopping's catalogue, creates 18 slot prefabs under this object, then puts one ShangPin per item
 * into the first free slot of iteamPanel. The static handlers called by ShangPin highlight the
 * selected tile and show its description. They also store the chosen price and id for BuyWindow
 * and open either the buy window or the not-enough-money popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;



public class ShopItemController : MonoBehaviour
{
    /// <summary>
    /// Dprice and Did form the pending purchase that BuyWindow reads.
    /// </summary>
    public static int Dprice;//钱
    public static int Did;
    //所需控件
    public GameObject ShopUI;
    public GameObject iteamPanel;  //商品面板
    public ShangPin model_sp;     //预制商品

    public UItemGZ model_GZ;//预制格子
    public GameObject shopGZ;  //格子面板

    public GameObject description;  //商品描述
    public GameObject buyWiondow;//购买窗口
    public static GameObject shopGZ_s;    //暂存面板
    public static GameObject description_s;  //暂存描述

    public static GameObject ItemPanel;   //额外面板
    public Text buyText;   //确认购买窗口内的文本

    public Button yes;  //购买确定按键
    public Button no;   //取消购买按键

    private static UnityAction d;

    /// <summary>
    /// Refers to the same list object that Shopping.Initialize fills in Start.
    /// </summary>
    List<InfoItem> list_S = Shopping.info_S_List;


    // Use this for initialization
    void Start()
    {
        shopGZ_s = shopGZ;
        description_s = description;
        ItemPanel = ShopUI;
        // Initialize appends without clearing, so each call adds all 18 catalogue entries again.
        Shopping.Initialize();
        CreatGezi();
        CreatUItem();
    }
    /// <summary>
    /// 创建商店的18个格子，Resource中有一个预制体“UItemGZ”
    /// </summary>
    private void CreatGezi()
    {
        for (int i = 0; i < 18; i++)
        {
            GameObject item_gz = (GameObject)Resources.Load("Prefabs/UItemGZ");
            item_gz = Instantiate(item_gz);
            item_gz.transform.parent = this.gameObject.transform;
        }
    }

    /// <summary>
    /// 添加商品到格子中
    /// </summary>
    void CreatUItem()
    {
        // Each item takes the first slot with no UItem(Clone) child; with 18 items and 18 slots,
        // every slot is filled.
        foreach (InfoItem info_item in list_S)
        {
            for (int i = 0; i < 18; i++)
            {
                if (iteamPanel.transform.GetChild(i).Find("UItem(Clone)") == null)  //找到格子的子物体“UItem（clone）”--这是商品在格子内
                {
                    ShangPin item_sp = Instantiate(model_sp);  //实例化预制
                    // SendMessage finds OnCS by name, so renaming that method breaks this call at
                    // run time rather than at compile time.
                    item_sp.SendMessage("OnCS", info_item);  //调用预制中OnCS（）指令
                    item_sp.transform.SetParent(iteamPanel.transform.GetChild(i).transform);  //SetParent改变父体
                    item_sp.transform.localPosition = Vector3.zero;  //初始化坐标，致位移为0，化为初始
                    break;
                }
            }
        }
    }
    /// <summary>
    /// 商品描述面板
    /// </summary>
    /// <param name="icon">商品简称</param>
    /// <param name="jiage">商品价格</param>
    /// <param name="id">商品id</param>
    public static void OnShangPinOnClick(string icon, string jiage, int id)
    {
        // Hides every tile's border, then shows it again only where the icon label matches the
        // clicked icon, and copies that tile's des text into the description panel.
        for (int i = 0; i < 18; i++)
        {
            if (shopGZ_s.transform.GetChild(i).Find("UItem(Clone)") != null)  //path="Find("UItem(Clone)")是预制商品"；
            {
                GameObject tx = shopGZ_s.transform.GetChild(i).Find("UItem(Clone)").Find("biankuang").gameObject;
                tx.SetActive(false);
                if (shopGZ_s.transform.GetChild(i).Find("UItem(Clone)").Find("icon").GetComponent<Text>().text == icon)
                {
                    tx.SetActive(true);
                    description_s.transform.Find("Text").GetComponent<Text>().text = shopGZ_s.transform.GetChild(i).Find("UItem(Clone)").Find("des").GetComponent<Text>().text;

                }
            }

        }

    }


    /// <summary>
    /// 点击商品购买
    /// </summary>
    /// <param name="id"></param>
    /// /<param name="price">价格</param>
    /// <param name="name">名称</param>
    public static void OnBianKuangClick(string id, string price, string name)
    {
        //给私有变量赋值
        Dprice = int.Parse(price);
        Did = int.Parse(id);
        //如果钱不足
        if (KGameManager.Instance.Money < Dprice || KGameManager.Instance.Money == 0 || (KGameManager.Instance.Money - Dprice) < 0)
        {
            ItemPanel.transform.Find("NoBuy").gameObject.SetActive(true);
            // Clearing first stops repeated clicks from stacking close handlers on the mask.
            ItemPanel.transform.Find("NoBuy").Find("Mask").GetComponent<Button>().onClick.RemoveAllListeners();
            ItemPanel.transform.Find("NoBuy").Find("Mask").GetComponent<Button>().onClick.AddListener(() =>
            {   //点击商品后弹出钱不足界面，点击按钮后消失
                ItemPanel.transform.Find("NoBuy").gameObject.SetActive(false);
            });
        }
        else  //钱够了弹出购买窗口
        {
            //弹出窗口
            ItemPanel.transform.Find("BuyWindow").gameObject.SetActive(true);
            //弹出窗口中的文本将显示要购买什么东西
            ItemPanel.transform.Find("BuyWindow").Find("Window").Find("buyText").GetComponent<Text>().text = "请问是否购买" + name;
        }

    }


}
