/*
 * Keeps the player's save data in PlayerPrefs and, at startup, moves the travel cycle and the
 * flower timer forward. Each property reads or writes its own key directly, so a value is stored
 * as soon as it is set and nothing is cached. The packing screen fills the four bag slots through
 * PutBag. On a later ChangeState, a player who is inside with a food id in slot 1 leaves through
 * GoTraval, and a call past the trip length brings them back with specialties, with a postcard
 * roll possible after half the trip. All times are whole minutes from GetTimeStamp.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class KGameManager : MonoBehaviour
{
    public static KGameManager Instance;
    /// <summary>
    /// Unset saves start with 500 money; every other int key in this class reads 0 when unset.
    /// </summary>
    public int Money
    {
        get { return PlayerPrefs.GetInt("YB_Money", 500); }
        set { PlayerPrefs.SetInt("YB_Money", value); }
    }
    /// <summary>
    /// Slot order as PutBag fills it from the packing screen: 1 food, 2 lucky item, 3 and 4 props;
    /// 0 marks an empty slot.
    /// </summary>
    public int BagID1
    {
        get { return PlayerPrefs.GetInt("YB_BagID1"); }
        set { PlayerPrefs.SetInt("YB_BagID1", value); }
    }
    public int BagID2
    {
        get { return PlayerPrefs.GetInt("YB_BagID2"); }
        set { PlayerPrefs.SetInt("YB_BagID2", value); }
    }

    public int BagID3
    {
        get { return PlayerPrefs.GetInt("YB_BagID3"); }
        set { PlayerPrefs.SetInt("YB_BagID3", value); }
    }

    public int BagID4
    {
        get { return PlayerPrefs.GetInt("YB_BagID4"); }
        set { PlayerPrefs.SetInt("YB_BagID4", value); }
    }

    public int GoTime
    {
        get { return PlayerPrefs.GetInt("YB_GoTime"); }
        set { PlayerPrefs.SetInt("YB_GoTime", value); }
    }

    public int travalTimes
    {
        get { return PlayerPrefs.GetInt("YB_travalTimes"); }
        set { PlayerPrefs.SetInt("YB_travalTimes", value); }
    }

    public int NowTravalTime
    {
        get { return PlayerPrefs.GetInt("YB_NowTravalTime"); }
        set { PlayerPrefs.SetInt("YB_NowTravalTime", value); }
    }

    public string PlayerName
    {
        get { return PlayerPrefs.GetString("YB_PlayerName"); }        
        set { PlayerPrefs.SetString("YB_PlayerName", value);}
    }

    /// <summary>
    /// 1 once this trip's postcard has been granted; set back to 0 when a trip starts.
    /// </summary>
    int HasGotPostNow
    {
        get { return PlayerPrefs.GetInt("YB_HasGotPostNow"); }
        set { PlayerPrefs.SetInt("YB_HasGotPostNow", value); }
    }

    /// <summary>
    /// Minute stamp of the last EnableSunFlower run, from which the next run counts 5-minute
    /// periods.
    /// </summary>
    int LastGameTime
    {
        get { return PlayerPrefs.GetInt("YB_LastGameTime"); }
        set { PlayerPrefs.SetInt("YB_LastGameTime", value); }
    }

    /// <summary>
    /// isFlowers saved as ",True,False,..." with a leading comma, which LoadSunFlowersData steps
    /// over.
    /// </summary>
    string SunFlowers
    {
        get { return PlayerPrefs.GetString("YB_SunFlowers"); }
        set { PlayerPrefs.SetString("YB_SunFlowers", value); }
    }

    public int TotalSunFlowers
    {
        get { return PlayerPrefs.GetInt("YB_TotalSunFlowers"); }
        set { PlayerPrefs.SetInt("YB_TotalSunFlowers", value); }
    }

    /// <summary>
    /// The default must stay inside: an unset int reads 0, which is outside, and ChangeState would
    /// then treat a fresh save as a trip that is already over.
    /// </summary>
    public PlayerState NowState
    {
        // Saved like the rest of the state, so a trip outlasts the start that began it.
        get { return (PlayerState)PlayerPrefs.GetInt("YB_NowState", (int)PlayerState.inside); }
        set { PlayerPrefs.SetInt("YB_NowState", (int)value); }
    }
    /// <summary>
    /// 更改名字
    /// </summary>
    /// <param name="name"></param>
    public void ChangeName(string name)
    {
        PlayerName = name;
    }
    /// <summary>
    /// 改变背包
    /// </summary>
    /// <param name="id1"></param>
    /// <param name="id2"></param>
    /// <param name="id3"></param>
    /// <param name="id4"></param>
    public void PutBag(int id1,int id2,int id3,int id4)
    {
        BagID1 = id1;
        BagID2 = id2;
        BagID3 = id3;
        BagID4 = id4;
    }
    /// <summary>
    /// 出门
    /// </summary>
    public void GoTraval()
    {
        // Takes one of each packed item out of the holding bag as the trip starts.
        LANVOLOR_HoldingBag.Instance.Use(BagID1);
        LANVOLOR_HoldingBag.Instance.Use(BagID2);
        LANVOLOR_HoldingBag.Instance.Use(BagID3);
        LANVOLOR_HoldingBag.Instance.Use(BagID4);
        print(BagID1+" "+BagID2+" "+ BagID3 + " "+ BagID4);
        NowState = PlayerState.outside;
        GoTime = GetTimeStamp(System.DateTime.Now);
        // Random.Range with ints excludes its upper bound, so the first trip lasts 30 to 119
        // minutes and later trips 120 to 28799. travalTimes rises only after this check, so only
        // the first trip is short.
        if (travalTimes == 0)
        {
            NowTravalTime = UnityEngine.Random.Range(30, 120);
        }
        else
        {
            NowTravalTime = UnityEngine.Random.Range(120,28800);
        }
        travalTimes++;
    }
    /// <summary>
    /// 检查状态
    /// </summary>
    public void ChangeState()
    {
        // Example: with GoTime 1000 and NowTravalTime 60, the postcard roll is allowed from minute
        // 1030 and the trip ends at 1060 or later.
        int now = GetTimeStamp(System.DateTime.Now);
        if (NowState == PlayerState.outside)
        {
            if (now - GoTime >= NowTravalTime)
            {
                TipsWindowController.Instance.ShowTips("青青侠旅行回来啦");
                NowState = PlayerState.inside;
                // Clearing the food slot keeps the inside branch from starting another trip on the
                // next call.
                BagID1 = 0;
                //背着刚好只剩一个特产
                //只添加如果只带了一个特产
               if((BagID3 != 0 && BagID4 == 0) || (BagID3 == 0 && BagID4 != 0))
                {
                    // Exactly one prop slot is filled here. Prop ids of 15 and up give a specialty
                    // from 101 to 103 (PEARl to CONCH), and lower ids give one from 104 to 106
                    // (TEA to SNACK).
                    int propID = BagID3 == 0 ? BagID4 : BagID3;
                    int specialtyID;
                    if (propID >= 15)
                    {
                        specialtyID = UnityEngine.Random.Range(101, 104);
                    }
                    else
                    {
                        specialtyID = UnityEngine.Random.Range(104, 107);
                    }

                    int i = 1;
                    // A packed lucky item raises the amount from 1 to either 1 or 2.
                    if (BagID2 != 0)
                    {
                        i = UnityEngine.Random.Range(1, 3);
                    }                        
                    LANVOLOR_HoldingBag.Instance.AddInBag(specialtyID, i);
                }

                //如果带的2个特产
                if (BagID3 != 0 && BagID4 != 0)
                {
                    // With both props filled, i is 1 or 2, or 2 or 3 with a lucky item. The loop
                    // then runs i times, and each pass adds i of a random specialty from 101 to
                    // 105. For example, i = 2 makes two adds of 2 each.
                    int i = UnityEngine.Random.Range(1, 3);
                    if (BagID2 != 0)
                    {
                        i = UnityEngine.Random.Range(2, 4);
                    }
                    for (int count = 0; count < i; count++)
                    {
                        LANVOLOR_HoldingBag.Instance.AddInBag(UnityEngine.Random.Range(101, 106), i);
                    }
                }
                // The lucky slot is cleared only after both reward rules have read it.
                BagID2 = 0;


            }
            //离开时间超过一半获得明信片
            else if (HasGotPostNow == 0 && (now - GoTime) >= NowTravalTime / 2)
            {
                // Range(1, 15) gives 1 to 14, and only 1 to 11 grant postcard t, so 11 in 14 rolls
                // succeed. A miss leaves HasGotPostNow at 0, so the roll repeats on each later
                // call. NowTravalTime / 2 is integer division: 45 gives 22.
                int t = UnityEngine.Random.Range(1, 15);
                if (t <= 11)
                {
                    TipsWindowController.Instance.ShowTips("青青侠给你带回来了明信片，快去看看吧");
                    HasGotPostNow = 1;
                    LANVOLOR_PostcardPanelsController.AddPostcardPlayerPrefsName(t.ToString());
                }
            }

        }
        else
        {
            // Inside with food packed: the trip starts now and the postcard flag is cleared for
            // it.
            if (BagID1 != 0)
            {
                GoTraval();
                HasGotPostNow = 0;
            }
        }
    }
    /// <summary>
    /// 获取时间戳
    /// </summary>
    /// <param name="time">参考的当前时间</param>
    /// <returns></returns>
    public int GetTimeStamp(DateTime time)
    {
        // Minutes since the Unix epoch on the local clock; Convert.ToInt64 rounds TotalMinutes to
        // the nearest whole number before the cast to int.
        TimeSpan ts = time - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        return (int)Convert.ToInt64(ts.TotalMinutes);
    }

    private void EnableSunFlower()
    {
        // Counts whole 5-minute periods since LastGameTime and turns on that many unset slots,
        // scanning from slot 0 up to Length - 6. Example: 12 minutes gives 2, so the first two
        // false slots in that range turn on. A first run has LastGameTime 0, so every slot in that
        // range turns on.
        int lastMin = (GetTimeStamp(System.DateTime.Now)-LastGameTime)/5;
        int count = 0;
        for (int i = 0; i < isFlowers.Length-5;i++)
        {
            if(lastMin>count)
            {
                if (!isFlowers[i])
                {
                    isFlowers[i] = true;
                    count++;
                    TotalSunFlowers++;
                }
            }
        }
        SaveSunFlowers();
        // The stamp moves to now whatever was used, so leftover minutes (2 of the 12 above) are
        // dropped.
        LastGameTime = GetTimeStamp(System.DateTime.Now);
    }

    public void DisableSunFlower(int num)
    {
        // num must be from 0 to 14, or the array index throws.
        isFlowers[num] = false;
        SaveSunFlowers();
    }

    private void SaveSunFlowers()
    {
        string str = string.Empty;
        for (int i=0;i< isFlowers.Length;i++)
        {
            str += "," +isFlowers[i].ToString();
        }
        SunFlowers = str;
    }

    private void LoadSunFlowersData()
    {
        Debug.Log(isFlowers.Length);
        // An empty string splits into a single empty field, so the loop does not run and all flags
        // stay false. Field i fills slot i - 1 because of the leading comma.
        string[] str = SunFlowers.Split(',');
        int needCount = str.Length;
        if (str.Length > 15)
            needCount = 15;
        for(int i=1;i<needCount;i++)
        {
            isFlowers[i-1] = Convert.ToBoolean(str[i]);
        }
    }

    /// <summary>
    /// Slot flags saved as SunFlowers; EnableSunFlower sets them and DisableSunFlower clears one.
    /// </summary>
    public bool[] isFlowers = new bool[15];

    private void Awake()
    {
        Instance = this;
        ChangeState();
        // Loading must come before EnableSunFlower, which saves; in the other order the saved
        // flags would be overwritten with defaults.
        LoadSunFlowersData();
        EnableSunFlower();
    }

    private void Update()
    {
        
    }
}



/// <summary>
/// NowState saves these numbers, so changing them would change the meaning of saved states.
/// </summary>
public enum PlayerState
{
    outside=0,
    inside=1
}
