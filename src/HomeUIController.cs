/*
 * Home screen controller. It keeps the gold label equal to KGameManager's money every frame, and
 * on start it activates one character animation object chosen from the player's state. Its public
 * methods open the bag, gift, help and shop panels over the home screen, or switch to the
 * courtyard by activating it and hiding this screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeUIController : MonoBehaviour
{

    public GameObject bagDesk, shopUI;
    public GameObject bag, liwu, help, countryard;
    public Text goldtext;//金币数量
    public GameObject Motion;//默认
    public GameObject Motion_Eat;
    public GameObject Motion_Read;
    public GameObject Motion_Read_Bad;
    public GameObject Motion_Think;//沉思
    public GameObject Motion_TV;
    public GameObject Motion_Write;
    // Use this for initialization
    void Start()
    {
        goldtext.text = KGameManager.Instance.Money.ToString();
        if (KGameManager.Instance.NowState == PlayerState.inside)
        {
            // The integer overload excludes 7, so motionNum is 1 to 6 and exactly one of the six
            // inside motions is shown.
            int motionNum = UnityEngine.Random.RandomRange(1, 7);
            if (motionNum == 1)
            {
                Motion_Eat.gameObject.SetActive(true);
            }
            if (motionNum == 2)
            {
                Motion_Read.gameObject.SetActive(true);
            }
            if (motionNum == 3)
            {
                Motion_Read_Bad.gameObject.SetActive(true);
            }
            if (motionNum == 4)
            {
                Motion_Think.gameObject.SetActive(true);
            }
            if (motionNum == 5)
            {
                Motion_TV.gameObject.SetActive(true);
            }
            if (motionNum == 6)
            {
                Motion_Write.gameObject.SetActive(true);
            }
        }
        // While away (outside) only the default motion is shown.
        if (KGameManager.Instance.NowState == PlayerState.outside)
        {
            Motion.gameObject.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame because buying and sunflower picking change money from other
        // scripts.
        goldtext.text = KGameManager.Instance.Money.ToString();
    }
    /// <summary>
    /// 进入背包界面
    /// </summary>
    public void ShowBagDesk()
    {
        bagDesk.gameObject.SetActive(true);
        // Sets the shared flag that makes a click on a held-item button fill a packing slot (see
        // LANVOLOR_HoldItemID.ClickBtn).
        LANVOLOR_Global.IS_Open_PACK = true;
    }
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
    /// 进入庭院界面
    /// </summary>
    public void ShowCountryard()
    {
        countryard.gameObject.SetActive(true);
        this.gameObject.SetActive(false);
    }

    public void ShowShop()
    {
        shopUI.SetActive(true);
    }
}
