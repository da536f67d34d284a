/*
 * Builds the postcard album. Awake finds its parts under PostcardCanvas by path and publishes the
 * enlarged-view pieces in static fields for LANVOLOR_ShowSinglePostCard. Initial then adds one
 * grid entry for each name saved in "AllPostcard". The static AddPostcardPlayerPrefsName only
 * appends a name to that save, so the album shows it the next time Initial runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class LANVOLOR_PostcardPanelsController : MonoBehaviour
{
	private Button m_BtnClose;
	private Transform m_TrGrid;
    public GameObject MXPrefab;
    public GameObject PostcardCanvas;
    public static GameObject IMAGESHOWPOSRCARDMASKBG;
    //相片放大显示
    public static Image IMASHOW;
    //相片放大显示的关闭按钮
    public static Button BTNSHOWCLOSE;


    void Awake()
	{
        // The paths must match the canvas hierarchy; a missing child makes the GetComponent call
        // fail on null.
        m_BtnClose = PostcardCanvas.transform.Find("Button-Close").GetComponent<Button>();
        m_TrGrid = PostcardCanvas.transform.Find("Grid");
        IMAGESHOWPOSRCARDMASKBG = PostcardCanvas.transform.Find("Image-BGMask").gameObject ;
        IMASHOW =PostcardCanvas.transform.Find("Image-BGMask/Image-ShowPostCardBG/Image-Show").GetComponent<Image>();
        BTNSHOWCLOSE = PostcardCanvas.transform.Find("Image-BGMask/Image-ShowPostCardBG/Button-Close").GetComponent<Button>();

        Initial();
	}
	void OnEnable()
    {
        m_BtnClose.onClick.AddListener(ClickCloseBtn);
	}
	void OnDisable()
		{
        m_BtnClose.onClick.RemoveListener(ClickCloseBtn);
     }
	void ClickCloseBtn()
		{			
		PostcardCanvas.SetActive(false);
		}

    //加载玩家收集的风景纸片
    public void AddPostcard(string name)
    { 
        GameObject go = Instantiate(MXPrefab);
        // Loads the sprite from Resources/Postcards/<name> into the prefab's first child; a
        // missing sprite gives null.
        go.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Postcards/" + name);
        go.transform.SetParent(m_TrGrid,false);
    }

    public static  void AddPostcardPlayerPrefsName(string name)
    {
        string all = PlayerPrefs.GetString("AllPostcard");
        // Example: "" becomes ",3", then ",3,7". Repeated names are kept, so the same postcard can
        // show twice.
        string allNew = all + "," + name;
        print(allNew);
        PlayerPrefs.SetString("AllPostcard", allNew);
    }
	void Update()
		{

		}
	void Initial()
	{
        string all = PlayerPrefs.GetString("AllPostcard",string.Empty);
        string[] allArry = all.Split(',');
        for (int i = 0; i < allArry.Length; i++)
        {
            // Skips the empty field that the leading comma produces.
            if(allArry[i]!=string.Empty)
                AddPostcard(allArry[i]);
        }      
    }
}
