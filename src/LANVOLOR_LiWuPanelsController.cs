/*
 * Opens the postcard canvas when the child button "xiangce" is clicked. The listener is added on
 * enable and removed on disable, so re-enabling does not stack it.
 */
using UnityEngine;
using UnityEngine.UI;

public class LANVOLOR_LiWuPanelsController : MonoBehaviour
{

    private Button BtnXiangCe;
    public GameObject PostcardCanvas;
    void Awake()
    {
        BtnXiangCe = transform.Find("xiangce").GetComponent<Button>();
    }
    void OnEnable()
    {
        BtnXiangCe.onClick.AddListener(ClickBtnXiangCe);
    }
    void OnDisable()
    {
        BtnXiangCe.onClick.RemoveListener(ClickBtnXiangCe);
    }

    void ClickBtnXiangCe()
    {
        print(PostcardCanvas.name);
        PostcardCanvas.SetActive(true);
    }


    void Update()
    {

    }
}
