/*
 * Tests screen flow: the loading screen, moves between courtyard, home, shop and bag desk, panels
 * that open and close, the idle motion at home, renaming, the postcard album and delayed tips.
 * Each test drives the game with Play's click, wait and type commands. It then checks which
 * objects are active and what is saved.
 */
using System.Linq;
using Xunit;

public class ScreenTests : Play
{
    [Fact]
    public void Loading_ShowsTheCourtyardAfterOneToThreeSeconds()
    {
        // Loading lasts one to three seconds, so at 0.7 it is still up, and after 2.9 seconds in
        // all the courtyard shows.
        Start("wait 0.7");
        Assert.True(Shown("Loading"));
        Assert.False(Shown("Countryard"));
        Do("wait 2.2");
        Assert.False(Shown("Loading"));
        Assert.True(Shown("Countryard"));
    }

    [Fact]
    public void Screens_LeadToEachOther_PanelsOpenAndClose_CoinLabelsShowMoney()
    {
        Saved("YB_Money", 321);
        Start("wait 3", "click Countryard/Home");
        Assert.False(Shown("Countryard"));
        Assert.Equal("321", Text("Home/Gold"));
        // The shop opens over Home, which stays shown. Shop/Countryard then closes the shop and
        // returns to the courtyard.
        Do("click Home/Shop");
        Assert.True(Shown("Home"));
        Assert.Equal("321", Text("Shop/Gold"));
        Do("click Shop/Countryard");
        Assert.False(Shown("Shop"));
        Assert.Equal("321", Text("Countryard/Gold"));
        // Each pair is the courtyard button and the panel it opens; the Liwu button opens the
        // panel named Gift.
        foreach (string[] panel in new[] { new[] { "Bag", "Bag" }, new[] { "Liwu", "Gift" }, new[] { "Help", "Help" } })
        {
            Do("click Countryard/" + panel[0]);
            Assert.True(Shown(panel[1]));
            Do("click " + panel[1] + "/Close");
            Assert.False(Shown(panel[1]));
        }
        // Reaching the bag desk through Home hides the shop opened before it.
        Do("click Countryard/Shop", "click Shop/Home", "click Home/BagDesk");
        Assert.False(Shown("Shop"));
        Assert.True(Shown("BagDesk"));
        Do("click BagDesk/BtnClose");
        Assert.False(Shown("BagDesk"));
    }

    [Fact]
    public void HomeMotion_OneOfSixIdleMotionsWhileHome()
    {
        Start("wait 3", "click Countryard/Home");
        string[] idle = { "Motion_Eat", "Motion_Read", "Motion_Read_Bad", "Motion_Think", "Motion_TV", "Motion_Write" };
        Assert.Single(idle, motion => Shown("Home/" + motion));
        // Home/Motion is the motion TravelTests expects while the traveller is away, so it stays
        // hidden here.
        Assert.False(Shown("Home/Motion"));
    }

    [Fact]
    public void Rename_SavesTheTypedNameAndCloses()
    {
        Start("wait 3", "click Countryard/Player");
        Assert.True(Shown("Rename"));
        Do("type Rename/Name 小青", "click Rename/OK");
        Assert.False(Shown("Rename"));
        Assert.Equal("小青", Saved("YB_PlayerName"));
    }

    [Fact]
    public void Postcards_AlbumShowsEverySavedCard_OneShowsLarge_ClosesHide()
    {
        // The list is saved with a leading comma, so two ids give two cards, and grid child #1 is
        // card 7.
        Saved("AllPostcard", ",3,7");
        Start("wait 3", "click Countryard/Liwu", "click Gift/xiangce");
        Assert.Equal(2, Find("Album/Grid").transform.childCount);
        Do("click Album/Grid/#1/Card");
        Assert.Equal("Postcards/7", Sprite("Album/Image-BGMask/Image-ShowPostCardBG/Image-Show"));
        Do("click Album/Image-BGMask/Image-ShowPostCardBG/Button-Close");
        Assert.False(Shown("Album/Image-BGMask"));
        Assert.True(Shown("Album"));
        Do("click Album/Button-Close");
        Assert.False(Shown("Album"));
    }

    [Fact]
    public void Tips_ShowThreeSecondsAfterTheyAreGiven_CloseHides()
    {
        Saved("YB_TotalSunFlowers", 39);
        // With 39 saved, this click earns the double sunflower. Its tip is expected three seconds
        // after the click, so it is hidden at 2.7 seconds and shown after 0.3 more.
        Start("wait 3", "click Countryard/XiangRiKui/0", "wait 2.7");
        Assert.False(Shown("Tips"));
        Do("wait 0.3");
        Assert.Equal("恭喜你获得了幸运物双头向日葵", Text("Tips/Text"));
        Do("click Tips/Close");
        Assert.False(Shown("Tips"));
    }
}
