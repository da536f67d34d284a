using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// A collectable sunflower; the GameObject's name must parse as the flower index.
/// </summary>
public class XRKController : MonoBehaviour
{
    //关联窗口的金币系统
    public Text gold;


    // Use this for initialization
    void Start()
    {
        this.gameObject.GetComponent<Button>().onClick.AddListener(ShouQu);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShouQu()
    {
        // Hidden first so the same flower cannot be collected twice.
        this.gameObject.SetActive(false);
        // Each sunflower gives 1 coin.
        KGameManager.Instance.Money++;
        gold.text = KGameManager.Instance.Money.ToString();
        KGameManager.Instance.DisableSunFlower(Convert.ToInt32(this.transform.name));
        // At 40 flowers the counter resets and the double-headed sunflower is granted once, so 40
        // more are needed for the next one.
        if (KGameManager.Instance.TotalSunFlowers >= 40)
        {
            LANVOLOR_HoldingBag.Instance.AddInBag((int)HoldingIDToName.SUNFLOWERDOUBLE, 1);
            KGameManager.Instance.TotalSunFlowers = 0;
            TipsWindowController.Instance.ShowTips("恭喜你获得了幸运物双头向日葵");
        }


    }
}
