/*
 * Keeps a count for each held item, keyed by HoldingIDToName, and saves it as a single PlayerPrefs
 * string of the form "id,count;id,count". Each entry is mirrored as a UI row, built from a prefab
 * for its type and placed under a parent for its type. Awake loads the string and rebuilds the
 * rows. AddInBag and Use change a count, update that row's count text, and save at once. GetHold
 * looks up the item's definition in LANVOLOR_AllCanHoldList and picks the prefab and parent from
 * LANVOLOR_HoldingItemPrefab. Rows are later found by item name under their parent, so names must
 * be unique within each type.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// These numbers are the saved ids. C# has no octal literals, so 0101 is 101; ids 101 to 106 are
/// the specialties that KGameManager hands out.
/// </summary>
public enum HoldingIDToName
{
    NONE = 0,
    SUNFLOWER = 1001,
    SUNFLOWERDOUBLE = 1002,
    WOWOTOU = 0001,
    GUOTIE = 0002,
    JIANBINGGUOZI = 0003,
    RICESPARERIBS = 0004,
    BBQ = 0005,
    QINDAOBIGSHRIMP = 0006,
    TENTLOW = 0007,
    TENTMEDIUM = 0008,
    TENTHIGH = 0009,
    BIKE = 0010,
    BOAT = 0011,
    CAR = 0012,
    BAGLOW = 0013,
    BAGMEDIUM = 0014,
    BAGHIGH = 0015,
    BIKINI = 0016,
    SWIMMINGRING = 0017,
    GLOVE = 0018,
    PEARl = 0101,
    STARFISH = 0102,
    CONCH = 0103,
    TEA = 0104,
    ALCOHOL = 0105,
    SNACK = 0106

}


public class LANVOLOR_HoldingBag : MonoBehaviour
{

    public static LANVOLOR_HoldingBag Instance;
    /// <summary>
    /// Maps item id to count; the saved copy is DicToString of this map, in its enumeration order.
    /// </summary>
    private Dictionary<HoldingIDToName ,int> HoldingsInBagIDandCount;
    void Awake()
    {
        Instance = this;
        // Created before Init so loading has a map to fill.
        HoldingsInBagIDandCount = new Dictionary<HoldingIDToName, int>();
        //读取玩家背包情况
        Init();
    }
    void Init()
    {
        string dataIDandCount = PlayerPrefs.GetString(PrefsNames.CurrentHolding);
        if (dataIDandCount != string.Empty)
        {
            print(dataIDandCount);
            // Example: "1,2;101,3" loads WOWOTOU with 2 and PEARl with 3. A repeated id makes Add
            // throw, and a malformed pair makes int.Parse throw.
            string[] arryID = dataIDandCount.Split(';');
            for (int i = 0; i < arryID.Length; i++)
            {
                string[] temp = arryID[i].Split(',');
                HoldingIDToName ID = (HoldingIDToName)int.Parse(temp[0]);
                int Count = int.Parse(temp[1]);
                HoldingsInBagIDandCount.Add(ID, Count);

            }
            foreach (KeyValuePair<HoldingIDToName, int> item in HoldingsInBagIDandCount)
            {
                // Only positive counts get a row.
                if (item.Value > 0)
                {
                    LANVOLOR_Holdings holdTemp;
                    GameObject itemModel;
                    Transform trParent;
                    GetHold((int)item.Key, out holdTemp, out itemModel, out trParent);
                    GameObject go = InstantiateNew(itemModel, trParent,holdTemp.Name);
                    if (go != null)
                    {
                        go.GetComponent<LANVOLOR_HoldItemID>().IDName = holdTemp.ID;
                        go.GetComponent<LANVOLOR_HoldItemID>().Hold = holdTemp;
                        // Specialty rows show only icon and count; other rows also show name and
                        // description.
                        if (holdTemp.Type == HoldingType.SPECIALTY)
                        {
                            go.transform.Find("icon").GetComponent<Image>().sprite = holdTemp.Image;
                            // ModifyCount adds to the number already in the prefab's count text,
                            // so the row shows item.Value only if that text starts at 0.
                            ModifyCount(go.transform.Find("count").GetComponent<Text>(), item.Value);

                        }
                        else
                        {
                            go.transform.Find("icon").GetComponent<Image>().sprite = holdTemp.Image;
                            go.transform.Find("name").GetComponent<Text>().text = holdTemp.Name;
                            go.transform.Find("info").GetComponent<Text>().text = holdTemp.Description;
                            ModifyCount(go.transform.Find("count").GetComponent<Text>(), item.Value);
                        }
                    }
                }
            }

        }
    }
    public void AddInBag(int id,int num)
    {
        bool added =false;
        LANVOLOR_Holdings holdTemp;
        GameObject itemModel;
        Transform trParent;
        GetHold(id, out holdTemp, out itemModel, out trParent);
        foreach (HoldingIDToName ih in HoldingsInBagIDandCount.Keys)
        {
            // A linear scan over the saved keys looks for this id.
            if ((int)ih == id)
            {
                added = true;
                HoldingsInBagIDandCount[(HoldingIDToName)(id)] += num;
                if (holdTemp != null)
                {
                    print(holdTemp.Name);
                    // The row is found by item name under its type's parent, since InstantiateNew
                    // named it that way.
                    ModifyCount(trParent.Find(holdTemp.Name).Find("count").GetComponent<Text>(), num);
                }
                string saveString = DicToString(HoldingsInBagIDandCount);
                PlayerPrefs.SetString(PrefsNames.CurrentHolding, saveString);//保存
                // Leaves the loop at the match, right after the map was written.
                break;
            }
            
        }
        if (!added)//新添加
        {
            // An id missing from LANVOLOR_AllCanHoldList.Instance.AllCanHolding leaves holdTemp
            // null, so nothing is added or saved.
            if (holdTemp != null)
            {
                GameObject go = InstantiateNew(itemModel, trParent,holdTemp.Name);
                go.GetComponent<LANVOLOR_HoldItemID>().IDName = holdTemp.ID;
                go.GetComponent<LANVOLOR_HoldItemID>().Hold = holdTemp;
                print(holdTemp.ID);
                if (go != null)
                {
                    if (holdTemp.Type == HoldingType.SPECIALTY)
                    {
                        go.transform.Find("icon").GetComponent<Image>().sprite = holdTemp.Image;
                        ModifyCount(go.transform.Find("count").GetComponent<Text>(), num);

                    }
                    else
                    {
                        go.transform.Find("icon").GetComponent<Image>().sprite = holdTemp.Image;
                        go.transform.Find("name").GetComponent<Text>().text = holdTemp.Name;
                        go.transform.Find("info").GetComponent<Text>().text = holdTemp.Description;
                        ModifyCount(go.transform.Find("count").GetComponent<Text>(), num);
                    }
                }
                // The entry is added only after its row exists, and saved at once.
                HoldingsInBagIDandCount.Add((HoldingIDToName)(id), num);
                string saveString = DicToString(HoldingsInBagIDandCount);
                PlayerPrefs.SetString(PrefsNames.CurrentHolding, saveString);//保存
            }
            
        }
    }

    /// <summary>
    /// Uses one of an item. An id of 0 means an empty slot and is ignored, and so is an id the
    /// bag no longer holds, such as one item packed in both prop slots.
    /// </summary>
    public void Use(int id)
    {
        if (id != 0 && HoldingsInBagIDandCount.ContainsKey((HoldingIDToName)(id)))
        {
            HoldingsInBagIDandCount[(HoldingIDToName)(id)] += -1;
            LANVOLOR_Holdings holdTemp;
            GameObject itemModel;
            Transform trParent;
            GetHold(id, out holdTemp, out itemModel, out trParent);
            // At zero or below, the entry and its row are removed, so the saved string holds no
            // empty entries.
            if (HoldingsInBagIDandCount[(HoldingIDToName)(id)] <= 0)
            {
                HoldingsInBagIDandCount.Remove((HoldingIDToName)(id));
                Destroy(trParent.Find(holdTemp.Name).gameObject);
            }
            else
            {
                ModifyCount(trParent.Find(holdTemp.Name).Find("count").GetComponent<Text>(), -1);
            }
            // Saved at once, as AddInBag does.
            string saveString = DicToString(HoldingsInBagIDandCount);
            PlayerPrefs.SetString(PrefsNames.CurrentHolding, saveString);//保存
        }
        
    }

    void ModifyCount(Text te, int count)
    {
        // Throws FormatException if the text is not an integer; count may be negative.
        te.text = (int.Parse(te.text) + count).ToString();
    }

    GameObject InstantiateNew(GameObject go, Transform trParent,string name)
    {
        GameObject newGO = Instantiate(go);
        newGO.name = name;
        // Passing false keeps the prefab's local layout under the new parent. The name set above
        // is what AddInBag and Use search for.
        newGO.transform.SetParent(trParent, false);
        return newGO;
    }

    string DicToString(Dictionary<HoldingIDToName, int> dic)
    {
        string dataIDandCount = string.Empty;
        if (dic.Count > 0)
        {
            foreach (KeyValuePair<HoldingIDToName, int> item in dic)
            {
                // Example: {1:2, 101:3} builds "1,2;101,3;", and the trailing semicolon is then
                // cut. An empty map gives the empty string, which Init skips.
                dataIDandCount += ((int)item.Key).ToString() + "," + item.Value.ToString() + ";";
            }
            dataIDandCount = dataIDandCount.Substring(0, dataIDandCount.Length - 1);
        }
        return dataIDandCount;
    }

    void GetHold(int id, out LANVOLOR_Holdings hold, out GameObject itemModel, out Transform trParent)
    {
        hold = null;
        itemModel = null;
        trParent = null;
        // The first item with a matching ID wins. No match leaves all three outputs null; a NONE
        // type leaves the prefab and parent null.
        for (int i = 0; i < LANVOLOR_AllCanHoldList.Instance.AllCanHolding.Count; i++)//遍历所有物品
        {
            if (id == (int)(LANVOLOR_AllCanHoldList.Instance.AllCanHolding[i].ID))   //对比ID
            {
                hold = LANVOLOR_AllCanHoldList.Instance.AllCanHolding[i];
                switch (hold.Type)
                {
                    case HoldingType.NONE:
                        break;
                    case HoldingType.FOOD:
                        itemModel = LANVOLOR_HoldingItemPrefab.Instance.FoodItem;
                        trParent = LANVOLOR_HoldingItemPrefab.Instance.TrFood;
                        break;
                    case HoldingType.PROP:
                        itemModel = LANVOLOR_HoldingItemPrefab.Instance.PropItem;
                        trParent = LANVOLOR_HoldingItemPrefab.Instance.TrProp;
                        break;
                    case HoldingType.LUCKYTHING:
                        itemModel = LANVOLOR_HoldingItemPrefab.Instance.LuckyItem;
                        trParent = LANVOLOR_HoldingItemPrefab.Instance.TrLucky;
                        break;
                    case HoldingType.SPECIALTY:
                        itemModel = LANVOLOR_HoldingItemPrefab.Instance.SpecialItem;
                        trParent = LANVOLOR_HoldingItemPrefab.Instance.TrSpecial;
                        break;
                    default:
                        break;

                }
                break;
            }
        }

    }
}
