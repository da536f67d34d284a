/*
 * Tests the bag screen and the packing desk. Each test drives the game with Play's command
 * strings, then reads scene objects and saved PlayerPrefs values. The bag is saved under
 * current_holding as id,count pairs joined by ';'. The debug number keys add or use items, so a
 * test can fill the bag without going through the shop. "wait 3" gets past the loading screen,
 * which ScreenTests expects to last one to three seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BagTests : Play
{
    [Fact]
    public void Bag_RowsByTypeWithCounts_AddingRaisesAndUsingLowersOrDrops()
    {
        // Alpha1 adds id 1 (窝窝头, a Food row) and Alpha5 adds id 101 (珍珠, a Special row). The
        // second Alpha1 raises the existing row's count to 2 instead of adding a row.
        Start("wait 3", "key Alpha1", "key Alpha1", "key Alpha5", "click Countryard/Bag");
        Assert.Equal("2", Text(Content + "Food/窝窝头/count"));
        Assert.Equal("金黄的窝窝头，可以填饱肚子", Text(Content + "Food/窝窝头/info"));
        // The icon's sprite name is the Resources path it was loaded from, because the stub
        // Resources names each blank Sprite after its path.
        Assert.Equal("Holdings/PEARl", Sprite(Content + "Special/珍珠/icon"));
        Assert.Equal("1,2;101,1", Saved("current_holding"));
        // Alpha9 uses the only 珍珠, so its row is removed rather than left at zero. Alpha7 uses one
        // 窝窝头, taking its count from 2 to 1.
        Do("key Alpha9", "key Alpha7");
        Assert.Null(Find(Content + "Special/珍珠"));
        Assert.Equal("1", Text(Content + "Food/窝窝头/count"));
    }

    [Fact]
    public void Bag_SavedBagIsRebuiltAtTheNextStart_GridHeightFollowsRows()
    {
        // Play.Saved writes to this test's prefs file, and the next Start reads that file, so the
        // game starts with this bag.
        Saved("current_holding", "1,1;2,3;3,1;4,1;1002,1");
        Start("wait 3", "click Countryard/Bag");
        Assert.Equal("3", Text(Content + "Food/锅贴/count"));
        Assert.Equal("双头向日葵", Text(Content + "Lucky/双头向日葵/name"));
        // This is the Food grid's RectTransform height, which the game is expected to size from
        // the rows it holds.
        Assert.Equal(440, Find(Content + "Food").GetComponent<RectTransform>().sizeDelta.y);
    }

    [Fact]
    public void Packing_ItemsTheBagHadGoInTheSlots_CompleteSavesTheFourIds()
    {
        // The slots save these ids below. By the order of the clicks, 1 is 窝窝头, 1001 is the 向日葵
        // lucky item, 15 is 行李箱 and 7 is 一级帐篷.
        Saved("current_holding", "1,1;1001,1;15,1;7,1");
        // Pressing a desk slot opens the Bag on the matching tab, so the Food toggle is expected
        // to be on.
        Start("wait 3", "click Countryard/Home", "click Home/BagDesk", "click BagDesk/BtnFood");
        Assert.True(Find("Bag/TogFood").GetComponent<Toggle>().isOn);
        Do("click " + Content + "Food/窝窝头");
        Assert.False(Shown("Bag"));
        Assert.Equal("Pictures/01窝窝头", Sprite("BagDesk/BtnFood"));
        Do("click BagDesk/BtnLucky");
        // Another slot switches the tab, so only its toggle is on.
        Assert.True(Find("Bag/TogLucky").GetComponent<Toggle>().isOn);
        Assert.False(Find("Bag/TogFood").GetComponent<Toggle>().isOn);
        Do("click " + Content + "Lucky/向日葵", "click BagDesk/BtnProp1", "click " + Content + "Prop/行李箱",
            "click BagDesk/BtnProp2", "click " + Content + "Prop/一级帐篷", "click BagDesk/BtnComplete");
        Assert.False(Shown("BagDesk"));
        // Complete saves BtnFood, BtnLucky, BtnProp1 and BtnProp2, in that order, as YB_BagID1 to
        // YB_BagID4.
        Assert.Equal(new[] { "1", "1001", "15", "7" }, new[] { Saved("YB_BagID1"), Saved("YB_BagID2"), Saved("YB_BagID3"), Saved("YB_BagID4") });
    }

    [Fact]
    public void Packing_AnItemBoughtInThisStartGoesInTheFoodSlot()
    {
        // The first shop slot holds 窝窝头 (id 1). Clicking sp selects it and clicking biankuang
        // opens the buy window.
        const string first = "Shop/Grid/#0/UItem(Clone)/";
        Start("wait 3", "click Countryard/Home", "click Home/Shop", "click " + first + "sp", "click " + first + "biankuang",
            "click Shop/BuyWindow/YES", "click Shop/Home", "click Home/BagDesk", "click BagDesk/BtnFood",
            "click " + Content + "Food/窝窝头", "click BagDesk/BtnComplete");
        // Play redirects Console into output and the stub Debug.Log writes there, so a logged
        // exception message would appear in this text.
        Assert.DoesNotContain("exception", output.ToString());
        Assert.Equal("Pictures/01窝窝头", Sprite("BagDesk/BtnFood"));
        Assert.Equal("1", Saved("YB_BagID1"));
    }

    [Fact]
    public void Bag_AnItemUsedStaysUsedAtTheNextStart()
    {
        // Without a wait the keys are sent during loading. The second Start reloads the prefs
        // file, so it sees only what the first start saved.
        Start("key Alpha1", "key Alpha1", "key Alpha7");
        Start();
        Assert.Equal("1", Text(Content + "Food/窝窝头/count"));
    }

    [Fact]
    public void Scroll_OneFingerDrags_TwoFingersPinch()
    {
        // The stub ScrollRect moves content by the raw pointer travel, so a drag of (30, -40)
        // leaves it at exactly (30, -40).
        Start("wait 3", "click Countryard/Bag", "drag Bag/Scroll 30 -40");
        Transform content = Find(Content.TrimEnd('/')).transform;
        Assert.Equal(30, content.localPosition.x);
        Assert.Equal(-40, content.localPosition.y);
        // The fingers start 100 apart and end 280 apart. The 180 gained, divided by 630, is the
        // expected growth from scale 1: 1 + 180/630 ≈ 1.2857.
        Do("touch Began 0 0 Began 100 0", "touch Moved 0 0 Moved 280 0");
        Assert.Equal(1 + 180 / 630f, content.localScale.x, 4);
    }

    [Fact]
    public void Scroll_PinchStaysBetweenOneAndThreeAndInsideTheView()
    {
        // The asserted scales fit a rule where each move adds the change in finger distance over
        // 630, and a move that would leave the range 1 to 3 is dropped. 100 to 50 gives about 0.92
        // and 50 to 1500 about 3.30, so both keep 1. 1500 to 1815 gives 1 + 315/630 = 1.5.
        Start("wait 3", "click Countryard/Bag", "drag Bag/Scroll 300 0", "touch Began 0 0 Began 100 0",
            "touch Moved 0 0 Moved 50 0", "touch Moved 0 0 Moved 1500 0");
        Transform content = Find(Content.TrimEnd('/')).transform;
        Assert.Equal(1, content.localScale.x);
        Do("touch Moved 0 0 Moved 1815 0");
        Assert.Equal(1.5f, content.localScale.x, 4);
        // Scaling to 1.5 is expected to pull the content back from the dragged x of 300 to 175,
        // keeping it inside the viewport.
        Assert.Equal(175, content.localPosition.x, 4);
    }

    [Fact]
    public void DebugKeys_AddAndUseItems()
    {
        // Alpha1 to Alpha6 add ids 1, 2, 13, 15, 101 and 102 once each, saved in that order.
        Start("key Alpha1", "key Alpha2", "key Alpha3", "key Alpha4", "key Alpha5", "key Alpha6");
        Assert.Equal("1,1;2,1;13,1;15,1;101,1;102,1", Saved("current_holding"));
        // Alpha7 and Alpha9 use ids 1 and 101, as the first test shows. After all four keys, the
        // Food grid is expected to be empty while Prop and Special still hold rows.
        Do("key Alpha7", "key Alpha8", "key Alpha9", "key Alpha0");
        Assert.Equal(0, Find(Content + "Food").transform.childCount);
        Assert.Equal("帆布包", Find(Content + "Prop").transform.GetChild(0).name);
        Assert.Equal("海星", Find(Content + "Special").transform.GetChild(0).name);
    }
}
