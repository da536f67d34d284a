/*
 * Tests travel, which is settled at game start: with food packed the traveller leaves, and later
 * starts bring a postcard or the return home with specialties. The saved values YB_NowState (0
 * after leaving, 1 after returning, as checked), YB_GoTime in Play.Now minutes, YB_NowTravalTime
 * and YB_BagID1 to 4 carry the trip between starts. A bare Start() is enough because the checks
 * read values already saved when it returns.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class TravelTests : Play
{
    [Fact]
    public void Travel_AStartWithFoodPackedSetsOff_TheNextStaysAway()
    {
        Saved("current_holding", "1,2;15,1");
        Saved("YB_BagID1", 1);
        Saved("YB_BagID3", 15);
        // Food id 1 and prop 15 are packed, so this start sets off, taking one 窝窝头 and the 行李箱
        // from the bag.
        Start();
        Assert.Equal("0", Saved("YB_NowState"));
        Assert.Equal("1,1", Saved("current_holding"));
        Assert.Equal("1", Saved("YB_travalTimes"));
        // The first trip is expected to last 30 to 119 minutes, and the second, below, at least
        // 120.
        Assert.InRange(int.Parse(Saved("YB_NowTravalTime")), 30, 119);
        // A start while away leaves the bag alone and shows the away motion at home.
        Start("wait 3", "click Countryard/Home");
        Assert.Equal("0", Saved("YB_NowState"));
        Assert.Equal("1,1", Saved("current_holding"));
        Assert.True(Shown("Home/Motion"));
        Saved("current_holding", "1,1;15,1");
        Saved("YB_NowState", 1);
        Start();
        Assert.Equal("2", Saved("YB_travalTimes"));
        Assert.True(int.Parse(Saved("YB_NowTravalTime")) >= 120);
        Saved("current_holding", "1,1;15,1");
        Saved("YB_BagID4", 15);
        Saved("YB_NowState", 1);
        // Both prop slots hold 15 while the bag has only one. Both the food and the prop are
        // expected to be taken, which empties the bag.
        Start();
        Assert.Equal("0", Saved("YB_NowState"));
        Assert.Equal("", Saved("current_holding"));
    }

    [Fact]
    public void Travel_PastHalfTheTrip_StartsBringOnePostcardAndNoMore()
    {
        Saved("YB_NowState", 0);
        // The traveller left 60 minutes into a 100-minute trip: past half, not yet back.
        Saved("YB_GoTime", Now - 60);
        Saved("YB_NowTravalTime", 100);
        // A postcard comes only on some starts, so up to 40 starts are tried until one arrives.
        // One more start must not add a second card, and the leading comma is skipped when
        // counting.
        for (int i = 0; i < 40 && Saved("AllPostcard") == ""; i++) Start();
        Start();
        Assert.Single(Saved("AllPostcard").Split(',').Skip(1));
        Assert.Equal("0", Saved("YB_NowState"));
    }

    [Fact]
    public void Travel_PastTheWholeTrip_ComesHomeWithSpecialtiesForTheProps()
    {
        // Return always packs food 1 and varies the lucky item and the two props. The expected
        // ranges differ with what is packed: nothing lucky with prop 15 gives one specialty, 1001
        // with prop 7 gives one or two, and props 7 and 13 total 4 or 9.
        Dictionary<int, int> got = Return(0, 15, 0);
        Do("wait 3");
        Assert.Equal("青青侠旅行回来啦", Text("Tips/Text"));
        Assert.Equal("1", Saved("YB_NowState"));
        // Coming home clears the packed food and lucky slots.
        Assert.Equal(new[] { "0", "0" }, new[] { Saved("YB_BagID1"), Saved("YB_BagID2") });
        Assert.InRange(got.Keys.Single(), 101, 103);
        Assert.Equal(1, got.Values.Single());
        got = Return(1001, 7, 0);
        Assert.InRange(got.Keys.Single(), 104, 106);
        Assert.InRange(got.Values.Single(), 1, 2);
        got = Return(1001, 7, 13);
        Assert.All(got.Keys, id => Assert.InRange(id, 101, 105));
        Assert.Contains(got.Values.Sum(), new[] { 4, 9 });
    }

    /// <summary>A start after a whole trip with food and these packed; what the bag holds then.</summary>
    Dictionary<int, int> Return(int lucky, int prop1, int prop2)
    {
        Saved("current_holding", "");
        Saved("YB_NowState", 0);
        Saved("YB_GoTime", Now - 200);
        Saved("YB_NowTravalTime", 100);
        Saved("YB_BagID1", 1);
        Saved("YB_BagID2", lucky);
        Saved("YB_BagID3", prop1);
        Saved("YB_BagID4", prop2);
        Start();
        // The bag's id,count pairs are parsed back into a map from id to count.
        return Saved("current_holding").Split(';').Select(entry => entry.Split(','))
            .ToDictionary(entry => int.Parse(entry[0]), entry => int.Parse(entry[1]));
    }
}
