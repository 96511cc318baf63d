using Xunit;

public class EgyptTests : Play
{
    protected override string Country => "Egypt";

    [Fact]
    public void SelectShowsProgressAndOpensOnlyUnlockedLevels()
    {
        Run("scene Egypt1", "click Doors", "click NextLevel", "scene EgyptLevelsSelect");
        Assert.Contains("sprite MenuFolder/SceneLevels/EnvelopComplete", Line("Level1"));
        Assert.Contains("sprite MenuFolder/SceneLevels/EnvelopOpen", Line("Level2"));
        Assert.DoesNotContain("sprite", Line("Level3"));
        Run("call EgyptLevelsSelect InputeLevel3");
        Assert.Equal("EgyptLevelsSelect", Scene());
        Run("call EgyptLevelsSelect InputeLevel2");
        Assert.Equal("EgyptLoading", Scene());
        Run("wait 3.5");
        Assert.Equal("EgyptLoading", Scene());
        Run("wait 0.5");
        Assert.Equal("Egypt2", Scene());
    }

    [Fact]
    public void SelectStartsLevel1WithNoProgressAndSpaceClearsProgress()
    {
        Run("scene Menu", "call MenuControll OpenAll", "call MenuControll GoToEgyptLevels", "key Space 0.1");
        Assert.Matches("(?m)^prefs\\s*$", Show());
        Run("call EgyptLevelsSelect InputeLevel1", "wait 4");
        Assert.Equal("Egypt1", Scene());
    }

    [Fact]
    public void SelectGoesBackToTheMenu()
    {
        Run("scene EgyptLevelsSelect", "call EgyptLevelsSelect BackToMenu");
        Assert.Equal("Menu", Scene());
    }

    [Fact]
    public void MusicPlaysOnceAndOnlyInTheLevels() =>
        AssertMusicOnlyInTheLevels("EgyptLevelsSelect", "EgyptMusic", "Egypt1");

    [Fact]
    public void Level1OpensAtATouchOfTheDoors()
    {
        Run("scene Egypt1", "click Doors", "click NextLevel");
        Assert.Equal(1, Pref("Egypt1"));
        Assert.Equal("Egypt2", Scene());
    }

    [Fact]
    public void Level2TheBrickInTheWallOpensTheDoors()
    {
        Run("scene Egypt2", "click Doors");
        Assert.DoesNotContain("_doorsOpen", Line("Doors"));
        Run("click Brick", "wait 1", "drag BrickInventory BrickPlace");
        LeaveThroughDoors(2, "Egypt3");
    }

    [Fact]
    public void Level3TheClockHandTiltedOntoTheMarkOpensTheDoors()
    {
        Run("scene Egypt3", "click ClockItem", "wait 1");
        Assert.True(Active("Clock"));
        PlaceOn("ClockTrigger", "ClockArrow", -5); // a quarter turn on from the hand's tip
        Run("tilt -1 0", "wait 0.5", "tilt 0 0", "wait 2");
        AssertDoorsShut();
        Run("tilt 1 0", "wait 2.5", "tilt 0 0", "wait 2");
        Assert.False(Active("Clock"));
        LeaveThroughDoors(3, "Egypt4");
    }

    [Fact]
    public void Level4TheShovelClearsTheSand()
    {
        Run("scene Egypt4", "click ShowelItem", "wait 1", "drag Showel Sand");
        Assert.False(Active("Sand"));
        LeaveThroughDoors(4, "Egypt5");
    }

    [Fact]
    public void Level5FourBricksFillTheCrevices()
    {
        Run("scene Egypt5");
        for (int i = 1; i <= 4; i++)
            Run($"click Brick{i}Item", "wait 1", $"drag Brick{i} crevice{i}");
        // The finish sound plays once, so the doors opened just after it are heard.
        Run("wait 0.08", "click Doors");
        Assert.Contains("EgyptDoors", Line("EgyptSourceDoors"));
        LeaveThroughDoors(5, "Egypt6");
    }

    [Fact]
    public void Level6FourBricksOnTheScaleLiftTheBox()
    {
        Run("scene Egypt6");
        for (int i = 1; i <= 4; i++)
            Run($"click Brick{i}Item", "wait 1", $"drag Brick{i} WeightBrick");
        Assert.Equal("5.5", Position("Box")[1]);
        // The finish sound plays once, so the doors opened just after it are heard.
        Run("wait 0.08", "click Doors");
        Assert.Contains("EgyptDoors", Line("EgyptSourceDoors"));
        LeaveThroughDoors(6, "Egypt7");
    }

    void Type(string code)
    {
        Run("click CalInventory", "call Egypt7Controller ClearLabel");
        foreach (var digit in code) Run($"call Egypt7Controller Enter{digit}");
        Run("call Egypt7Controller EnterApply", "wait 1");
    }

    [Fact]
    public void Level7TheCalculatorCodeOpensTheDoors()
    {
        Run("scene Egypt7");
        Type("345045");
        LeaveThroughDoors(7, "Egypt8");
    }

    [Fact]
    public void Level7AWrongCodeKeepsTheDoorsShut()
    {
        Run("scene Egypt7");
        Type("123456");
        AssertDoorsShut();
    }

    [Fact]
    public void Level8FiveSlicesMakeTheMap()
    {
        Run("scene Egypt8");
        for (int i = 1; i <= 5; i++)
            Run($"drag Slice{i}Item Slice{i}");
        Assert.True(Active("Slice3Clone"));
        LeaveThroughDoors(8, "Egypt9");
    }

    void TouchCats(string order)
    {
        foreach (var cat in order) Run($"click Cat{cat}");
    }

    [Fact]
    public void Level9TheCatsInOrderOpenTheDoors()
    {
        Run("scene Egypt9");
        TouchCats("112222333");
        LeaveThroughDoors(9, "Egypt10");
    }

    [Fact]
    public void Level9AWrongCatStartsTheOrderAgain()
    {
        Run("scene Egypt9");
        TouchCats("11222");
        TouchCats("3");
        TouchCats("2333");
        AssertDoorsShut();
        TouchCats("112222333");
        LeaveThroughDoors(9, "Egypt10");
    }

    [Fact]
    public void Level10TheMirrorsLightTheAmulet()
    {
        Run("scene Egypt10", "hold MirrorLeft2 0.5");
        Assert.True(Active("MirrorLeft2Light"));
        Assert.False(Active("MirrorLeft1Light"));
        // The last two mirrors in line light nothing while the beam has not reached them.
        PlaceOn("MirrorLeft1Light", "MirrorRight1");
        PlaceOn("MirrorRight1Light", "Amulet");
        AssertDoorsShut();
        PlaceOn("MirrorLeft2Light", "MirrorRight2");
        PlaceOn("MirrorRight2Light", "MirrorLeft1");
        Run("wait 0.5");
        Assert.True(Active("MirrorRight1Light"));
        Assert.Contains("sprite Egypt/Level10/Amulet2", Line("Amulet"));
        LeaveThroughDoors(10, "EgyptLevelsSelect");
    }
}
