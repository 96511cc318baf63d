using Xunit;

public class IndiaTests : Play
{
    protected override string Country => "India";
    protected override string Door => "DoorLeft";
    protected override string DoorOpen => "_doorleftOpen";

    [Fact]
    public void SelectOpensLevel1AfterJapanAndShowsProgress()
    {
        // On a new Player level 1 is refused, so the select scene stays.
        Run("scene IndiaLevelsSelect", "call IndiaLevelsSelect InputeLevel1");
        Assert.Equal("IndiaLevelsSelect", Scene());
        Run("scene Menu", "call MenuControll OpenAll", "call MenuControll GoToIndiaLevels");
        // OpenAll sets every progress key, so even the last envelope shows complete.
        Assert.Contains("sprite MenuFolder/SceneLevels/EnvelopComplete", Line("Level10"));
        Run("call IndiaLevelsSelect InputeLevel1");
        Assert.Equal("India1", Scene());
        Run("click ShortMatche", "wait 0.5");
        LeaveThroughDoors(1, "India2");
        // Holding Space for 0.1 s in the select scene clears the progress key of the level just
        // solved.
        Run("scene IndiaLevelsSelect", "key Space 0.1");
        Assert.Equal(0, Pref("India1"));
        Run("call IndiaLevelsSelect InputeLevel5");
        Assert.Equal("India5", Scene());
    }

    [Fact]
    public void SelectOpensTheLevelAfterTheLastOneDoneAndNoFurther()
    {
        // Only level 3 is solved on this Player: the envelopes before it show nothing, and the one
        // after it is the only other that opens.
        Run("scene India3", "drag RedBall SiggitariusTrigger");
        LeaveThroughDoors(3, "India4");
        Run("scene IndiaLevelsSelect");
        Assert.DoesNotContain("sprite", Line("Level1"));
        Assert.Contains("EnvelopComplete", Line("Level3"));
        Assert.Contains("EnvelopOpen", Line("Level4"));
        Run("call IndiaLevelsSelect InputeLevel5");
        Assert.Equal("IndiaLevelsSelect", Scene());
        Run("call IndiaLevelsSelect InputeLevel4");
        Assert.Equal("India4", Scene());
        Run("scene IndiaLevelsSelect", "call IndiaLevelsSelect BackToMenu");
        Assert.Equal("Menu", Scene());
    }

    [Fact]
    public void MusicPlaysOnceAndOnlyInTheLevels() =>
        AssertMusicOnlyInTheLevels("IndiaLevelsSelect", "IndiaMusic", "India6");

    [Fact]
    public void Level1ALongMatchIsNotTheAnswer()
    {
        Run("scene India1", "click LongMatche2", "wait 0.6");
        AssertDoorsShut();
    }

    [Fact]
    public void Level2TheBallsInTheirColoursOpenTheDoors()
    {
        // Yellow goes first to slot 3, which keeps the doors shut until it moves on to slot 4.
        Run("scene India2", "drag YellowBall Inventory3", "drag GreenBall Inventory1", "drag RedBall Inventory2");
        AssertDoorsShut();
        Run("drag YellowBall Inventory4");
        LeaveThroughDoors(2, "India3");
    }

    [Fact]
    public void Level4TheCrowbarOpensTheUnlockedDesks()
    {
        Run("scene India4", "click GreenVase", "click PurpleVase", "click RedVase", "click Lom", "wait 1");
        // The crowbar on a desk whose lock is still shut leaves the desk in place.
        Run("drag LomItem Desk1");
        Assert.True(Active("Desk1"));
        for (int i = 1; i <= 3; i++) Run($"click Key{i}GO", "wait 1", $"drag Key{i}Item Lock{i}");
        for (int i = 1; i <= 3; i++) Run($"drag LomItem Desk{i}");
        LeaveThroughDoors(4, "India5");
    }

    [Fact]
    public void Level5TheSlidersStoppedOnTheirMarksOpenTheLock()
    {
        Run("scene India5", "click screw", "wait 0.5", "drag screwItem Lock");
        Assert.True(Active("BoardPlay"));
        for (int i = 1; i <= 3; i++)
        {
            // The slider runs between the boards; its mark stands on the way, and a touch stops it there.
            PlaceOn("TopBoard", $"Button{i}Board", 0, 3);
            PlaceOn("BotBoard", $"Button{i}Board", 0, -3);
            PlaceOn($"Button{i}Trigger", $"Button{i}Board", 0, 2);
            Run($"click Button{i}Trigger", "wait 0.2");
            // This polls at most 100 times at 0.02 s, two seconds in all, until the slider is
            // within 0.5 of its mark. The next click stops it there.
            for (int f = 0; f < 100 && Math.Abs(Y($"Button{i}Board") - Y($"Button{i}Trigger")) > 0.5; f++) Run("wait 0.02");
            Run($"click Button{i}Trigger", "wait 1");
            Assert.InRange(Y($"Button{i}Board") - Y($"Button{i}Trigger"), -1, 1);
        }
        Assert.False(Active("Lock"));
        LeaveThroughDoors(5, "India6");
    }

    [Fact]
    public void Level6TheClockSetToEightOpensTheDoors()
    {
        Run("scene India6", "click ClockItem");
        Assert.True(Active("ClockBoard"));
        PlaceOn("8Trigger", "ClockArrow", -4.33f, -2.5f); // eight o'clock, from the hand's tip at twelve
        // Fifteen clicks leave the hand short. The sixteenth reaches the trigger and closes the
        // board.
        for (int i = 0; i < 15; i++) Run("click ClockArrow");
        AssertDoorsShut();
        Run("click ClockArrow", "wait 0.1");
        Assert.False(Active("ClockBoard"));
        Run("click Doors", "wait 0.5"); // the finish sound plays once: the doors' sound is not played over
        Assert.Contains("audio Audio/Sound/India/IndiaDoors", Line("IndiaMainSource"));
        LeaveThroughDoors(6, "India7");
    }

    [Fact]
    public void Level7TheScalesBalancedOpenTheDoors()
    {
        Run("scene India7");
        // All three items on the left pan tip the scales left. The right pan balances only with
        // its third item.
        foreach (var item in new[] { "Gold1", "BlueDiamond1", "RedDiamond1" }) Run($"drag {item} Trigger1");
        Assert.Contains("_left=True", Line("Vaga"));
        Run("drag Gold2 Trigger2", "drag BlueDiamond2 Trigger2");
        AssertDoorsShut();
        Run("drag RedDiamond2 Trigger2");
        Assert.Contains("_middle=True", Line("Vaga"));
        LeaveThroughDoors(7, "India8");
    }

    [Fact]
    public void Level8ThePaintsMixedOpenTheDoors()
    {
        // Red in the purple pot is refused and Red1 stays. Each pot takes its own pair.
        Run("scene India8", "drag Red1 PurpleFull");
        Assert.True(Active("Red1"));
        Run("drag Red1 YellowFull", "drag Green YellowFull", "drag Red2 PurpleFull", "drag Blue PurpleFull");
        Assert.True(Active("YellowFullSprite"));
        LeaveThroughDoors(8, "India9");
    }

    [Fact]
    public void Level9TheJugOfFountainWaterGrowsTheFlowers()
    {
        // The jug filled before Silders goes to the fountain does not grow the flowers.
        Run("scene India9", "drag Liika WaterTrigger", "drag Liika VaseTrigger");
        AssertDoorsShut();
        Run("drag Silders WaterTrigger", "drag Liika WaterTrigger", "drag Liika VaseTrigger");
        Assert.True(Active("Flowers"));
        LeaveThroughDoors(9, "India10");
    }

    [Fact]
    public void Level10TheMapPiecesInPlaceOpenTheDoors()
    {
        Run("scene India10");
        for (int i = 1; i <= 5; i++) Run($"drag Slice{i}Item Slice{i}");
        // The map goes only after a two-second wait.
        Run("wait 2");
        Assert.False(Active("Map"));
        LeaveThroughDoors(10, "IndiaLevelsSelect");
    }
}
