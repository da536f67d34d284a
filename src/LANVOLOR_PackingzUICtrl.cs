/*
 * Drives the packing screen. Each of the four slot buttons opens the shared holding list and
 * records that button's Image and Unity tag. While LANVOLOR_Global.IS_Open_PACK is set, Update
 * moves the category toggles to match the tag. Complete passes the chosen ids to
 * KGameManager.PutBag, and close clears the flag and hides the screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LANVOLOR_PackingzUICtrl : MonoBehaviour
{


    public static LANVOLOR_PackingzUICtrl Instance;
    public List<LANVOLOR_HoldItemID> PropsOnDesk;
    public GameObject HoldingUI;

    public Button BtnFood, BtnLucky, BtnProp1, BtnProp2;
    public Button BtnClose;
    public Button BtnComplete;
    [HideInInspector]
    public Image Ima;
    [HideInInspector]
    public string strTag;
    public Toggle TogFood, TogProp, TogLucky;
    [HideInInspector]
    public int id_food, id_prop_1, id_prop_2, id_lucky;
    private void Start()
    {
        // Instance is set in Start, so another script's Awake sees it as null.
        Instance = this;
        PropsOnDesk = new List<LANVOLOR_HoldItemID>();
    }

    private void Update()
    {
        #region 判断toggle
        if (LANVOLOR_Global.IS_Open_PACK)
        {
            // Both prop tags select the same prop toggle, and unknown tags change nothing. The
            // toggles are rewritten every frame while the flag is set.
            switch (strTag)
            {
                case "food":
                    TogFood.isOn = true;
                    TogProp.isOn = false;
                    TogLucky.isOn = false;
                    break;
                case "prop1":
                    TogFood.isOn = false;
                    TogProp.isOn = true;
                    TogLucky.isOn = false;
                    break;
                case "prop2":
                    TogFood.isOn = false;
                    TogProp.isOn = true;
                    TogLucky.isOn = false;
                    break;
                case "lucky":
                    TogFood.isOn = false;
                    TogProp.isOn = false;
                    TogLucky.isOn = true;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
    /// <summary>
    /// Each button passes its own Image and tag, and the tag is read at click time.
    /// </summary>
    void OnEnable()
    {
        //添加按钮点击事件
        BtnFood.onClick.AddListener(() => { OpenHolding(BtnFood.GetComponent<Image>(),BtnFood.tag); });
        BtnLucky.onClick.AddListener(() => { OpenHolding(BtnLucky.GetComponent<Image>(),BtnLucky.tag); });
        BtnProp1.onClick.AddListener(() => { OpenHolding(BtnProp1.GetComponent<Image>(),BtnProp1.tag); });
        BtnProp2.onClick.AddListener(() => { OpenHolding(BtnProp2.GetComponent<Image>(),BtnProp2.tag); });
        BtnClose.onClick.AddListener(ClickClose);
        BtnComplete.onClick.AddListener(ClickBtnCompelete);
    }
    void OnDisable()
    {
        // RemoveAllListeners is needed because the lambdas cannot be removed by reference. It
        // drops only listeners added in code, not ones set in the Inspector.
        BtnFood.onClick.RemoveAllListeners();
        BtnLucky.onClick.RemoveAllListeners();
        BtnProp1.onClick.RemoveAllListeners();
        BtnProp2.onClick.RemoveAllListeners();
        BtnClose.onClick.RemoveAllListeners();
        BtnComplete.onClick.RemoveAllListeners();
    }

    void OpenHolding(Image image, string tag)
    {
        HoldingUI.SetActive(true);
        Ima = image;
        strTag = tag;
    }
    void CloseHolding()
    {
        HoldingUI.SetActive(false);
    }

    void ClickClose()
    {
        // Clearing the flag stops Update from driving the toggles.
        LANVOLOR_Global.IS_Open_PACK = false;
        gameObject.SetActive(false);
    }


    void ClickBtnCompelete()
    {
        // The argument order puts food in BagID1, the lucky item in BagID2 and the props in BagID3
        // and BagID4, which KGameManager.ChangeState relies on.
        KGameManager.Instance.PutBag(id_food, id_lucky, id_prop_1, id_prop_2);
        ClickClose();
    }
 
}
