/*
 * Tests the courtyard sunflowers and the shop through Play's commands and the saved values.
 * Sunflower slots are saved in YB_SunFlowers as a comma list with a leading comma. YB_LastGameTime
 * counts minutes since 1970, like Play.Now. Purchases change YB_Money and current_holding.
 */
using System.Linq;
using Xunit;

public class CourtyardShopTests : Play
{
    /// <summary>
    /// Each shop grid child is named #index and holds one UItem(Clone).
    /// </summary>
    const string First = "Shop/Grid/#0/UItem(Clone)/";

    [Fact]
    public void Sunflowers_FirstStartGrowsTen_AClickCollectsOne()
    {
        Start("wait 3");
        Assert.All(Enumerable.Range(0, 10), i => Assert.True(Shown("Countryard/XiangRiKui/" + i)));
        Do("click Countryard/XiangRiKui/3");
        Assert.False(Shown("Countryard/XiangRiKui/3"));
        Assert.Equal("501", Text("Countryard/Gold"));
        // The saved list starts with a comma, so entry 4 of the split is slot 3, the slot the
        // click emptied.
        Assert.Equal("False", Saved("YB_SunFlowers").Split(',')[4]);
    }

    [Fact]
    public void Sunflowers_GrowOnePerFiveMinutesInEmptySlots_FortyGiveTheDoubleSunflower()
    {
        // After the leading comma come slot 0 False, slot 1 True and 13 more False entries.
        Saved("YB_SunFlowers", ",False,True" + string.Concat(Enumerable.Repeat(",False", 13)));
        // 23 minutes at one sunflower per five minutes gives 4 new ones. They fill the empty slots
        // 0, 2, 3 and 4, so together with slot 1, slots 0 to 4 show.
        Saved("YB_LastGameTime", Now - 23);
        Saved("YB_TotalSunFlowers", 36);
        Start("wait 3");
        Assert.All(Enumerable.Range(0, 10), i => Assert.Equal(i <= 4, Shown("Countryard/XiangRiKui/" + i)));
        Do("click Countryard/XiangRiKui/0");
        Assert.Equal("1002,1", Saved("current_holding"));
        // With 36 already counted, this start is expected to reach forty, which gives the double
        // sunflower (id 1002) and resets the count.
        Assert.Equal("0", Saved("YB_TotalSunFlowers"));
    }

    [Fact]
    public void Shop_FillsEighteenSlotsInListOrder_AClickShowsBorderAndDescription()
    {
        Start("wait 3", "click Countryard/Shop");
        Assert.Equal(18, Find("Shop/Grid").transform.childCount);
        Assert.All(Enumerable.Range(0, 18), i =>
            Assert.Equal(Shopping.info_S_List[i].Name, Text("Shop/Grid/#" + i + "/UItem(Clone)/name")));
        // Clicking the icon selects slot 4: its border shows while the first slot's stays hidden.
        Do("click Shop/Grid/#4/UItem(Clone)/sp");
        Assert.True(Shown("Shop/Grid/#4/UItem(Clone)/biankuang"));
        Assert.False(Shown(First + "biankuang"));
        Assert.Equal("要去远一点的地方，所以要多带些东西", Text("Shop/Description/Text"));
    }

    [Fact]
    public void Buy_NoAndMaskClose_YesTakesThePriceAndFillsTheBag()
    {
        // A click on sp selects the item, and a click on the border that appears opens the buy
        // window.
        Start("wait 3", "click Countryard/Shop", "click " + First + "sp", "click " + First + "biankuang");
        Assert.Equal("请问是否购买窝窝头", Text("Shop/BuyWindow/Window/buyText"));
        Do("click Shop/BuyWindow/NO");
        Assert.False(Shown("Shop/BuyWindow"));
        Do("click " + First + "biankuang", "click Shop/BuyWindow/Mask");
        Assert.False(Shown("Shop/BuyWindow"));
        Do("click " + First + "biankuang", "click Shop/BuyWindow/YES");
        Assert.False(Shown("Shop/BuyWindow"));
        // The price is taken from both the shown and the saved coins, and the bag gets one of item
        // 1.
        Assert.Equal("490", Text("Shop/Gold"));
        Assert.Equal("490", Saved("YB_Money"));
        Assert.Equal("1,1", Saved("current_holding"));
    }

    [Fact]
    public void Buy_RefusedForWantOfCoins_NoBuyClosesOnItsMask()
    {
        Saved("YB_Money", 100);
        // Slot 4's item costs more than 100 coins, so NoBuy opens instead of the buy window, and
        // nothing is spent or added.
        Start("wait 3", "click Countryard/Shop", "click Shop/Grid/#4/UItem(Clone)/sp", "click Shop/Grid/#4/UItem(Clone)/biankuang");
        Assert.True(Shown("Shop/NoBuy"));
        Assert.False(Shown("Shop/BuyWindow"));
        Do("click Shop/NoBuy/Mask");
        Assert.False(Shown("Shop/NoBuy"));
        Assert.Equal("100", Saved("YB_Money"));
        Assert.Equal("", Saved("current_holding"));
    }
}
