/*
 * Makes each postcard entry clickable: a click shows the entry's own sprite in the shared enlarged
 * view, and the shared close button hides that view.
 */
using UnityEngine;
using UnityEngine.UI;

public class LANVOLOR_ShowSinglePostCard : MonoBehaviour
{

    //注意命名规则需要 LANVOLOR_ + 类名 + 首字符大写
    private Button m_BtnSelf;
    private Button m_BtnClose;

    public void Awake()
    {
        m_BtnSelf = GetComponent<Button>();
        // Needs LANVOLOR_PostcardPanelsController.Awake to have run first, or this is null.
        m_BtnClose = LANVOLOR_PostcardPanelsController.BTNSHOWCLOSE;
    }
    void OnEnable()
    {
        m_BtnSelf.onClick.AddListener(ClickSelfToShow);
        // Every enabled entry adds its own listener to the one shared close button, so a single
        // click runs ClickShowClose once per entry.
        m_BtnClose.onClick.AddListener(ClickShowClose);
    }


    void OnDisable()
    {
        m_BtnSelf.onClick.RemoveListener(ClickSelfToShow);
        m_BtnClose.onClick.RemoveListener(ClickShowClose);
    }
    void ClickSelfToShow()
    {
        LANVOLOR_PostcardPanelsController.IMASHOW.sprite = this.GetComponent<Image>().sprite;
        LANVOLOR_PostcardPanelsController.IMAGESHOWPOSRCARDMASKBG.SetActive(true);
    }
    void ClickShowClose()
    {
        LANVOLOR_PostcardPanelsController.IMAGESHOWPOSRCARDMASKBG.SetActive(false);
    }
}
