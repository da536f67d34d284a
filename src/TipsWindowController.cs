/*
 * Singleton tip popup: ShowTips sets the text and shows the popup three seconds later through
 * DelayToInvoke, and Close hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TipsWindowController : MonoBehaviour
{
    public GameObject ganmeObj;
    public Text tips;
    public static TipsWindowController Instance;
    private void Awake()
    {
        Instance = this;
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 获得信息提示
    /// </summary>
    /// <param name="str"></param>
    public void ShowTips(string str)
    {
        // The coroutine runs on this component, so deactivating its object before the delay ends
        // cancels the tip.
        StartCoroutine(DelayToInvoke.DelayToInvokeDo(() =>
         {
             tips.text = str;
             ganmeObj.gameObject.SetActive(true);
         }, 3));
    }

    public void Close()
    {
        ganmeObj.gameObject.SetActive(false);
    }

}
