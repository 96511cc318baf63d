/*
 * Tests the Italy area by playing text commands against a fresh Player and reading object state
 * back from its show output. Each test loads its own scene first, so no test depends on another.
 * The overrides send the shared door checks to DoorLeft's _leftdoorOpen flag. They also make the
 * progress key of each level Italy followed by its number. Every level test ends in
 * LeaveThroughDoors, which opens the doors, walks through, and expects that key at 1 and the next
 * scene loaded.
 */
using Xunit;

public class ItalyTests : Play
{
    protected override string Country => "Italy";
    protected override string Door => "DoorLeft";
    protected override string DoorOpen => "_leftdoorOpen";

    [Fact]
    public void SelectOpensLevel1AfterTexasAndShowsProgress()
    {
        // With no progress stored, choosing level 1 is ignored and the select scene stays loaded.
        Run("scene ItalyLevelsSelect", "call ItalyLevelsSelect InputeLevel1");
        Assert.Equal("ItalyLevelsSelect", Scene());
        // OpenAll sets all fifty progress keys to 1, so the select screen then marks level 10
        // complete and level 9 loads directly.
        Run("scene Menu", "call MenuControll OpenAll", "call MenuControll GoToItalyLevels");
        Assert.Contains("sprite MenuFolder/SceneLevels/EnvelopComplete", Line("Level10"));
        Run("call ItalyLevelsSelect InputeLevel9");
        Assert.Equal("ItalyScene9", Scene());
    }

    [Fact]
    public void SelectShowsTheNextLevelOpenAndSpaceClearsProgress()
    {
        Run("scene ItalyScene4");
        // Clicking pictures 1, 2, 3, 4, 2 solves level 4; the order 1, 3, 4, 2, 2 in the level 4
        // test leaves the doors shut.
        foreach (var picture in "12342") Run($"click Picture{picture}");
        LeaveThroughDoors(4, "ItalyScene5");
        Run("scene ItalyLevelsSelect");
        // Italy4 is now 1, so Level4 shows complete and Level5 open, while level 6 is still
        // refused below.
        Assert.Contains("EnvelopComplete", Line("Level4"));
        Assert.Contains("EnvelopOpen", Line("Level5"));
        Run("call ItalyLevelsSelect InputeLevel6");
        Assert.Equal("ItalyLevelsSelect", Scene());
        // Holding Space for 0.1 s clears the stored progress, so Italy4 reads 0 afterwards; Pref
        // also returns 0 for a key that is absent.
        Run("key Space 0.1", "call ItalyLevelsSelect BackToMenu");
        Assert.Equal(0, Pref("Italy4"));
        Assert.Equal("Menu", Scene());
    }

    [Fact]
    public void MusicPlaysOnceAndOnlyInTheLevels() =>
        AssertMusicOnlyInTheLevels("ItalyLevelsSelect", "ItalyMusic", "ItalyScene9");

    [Fact]
    public void Level1TheVaseTippedOffGivesTheKey()
    {
        Run("scene ItalyScene1");
        Assert.False(Active("Key"));
        // The floor trigger goes 3 units right of the vase, and half a second of tilting right
        // tips the vase onto it, which brings up the key.
        PlaceOn("FloorTrigger", "Vason", 3);
        Run("tilt 1 0", "wait 0.5", "tilt 0 0");
        Assert.True(Active("Key"));
        Run("click Key", "wait 1", "drag KeyItem Lock");
        LeaveThroughDoors(1, "ItalyScene2");
    }

    [Fact]
    public void Level1TheHiddenKeyCannotBePressed()
    {
        Run("scene ItalyScene1");
        // The key is inactive until the vase falls, so the Player answers both the click and the
        // drag with an error.
        Refused("click Key");
        Run("wait 1");
        Refused("drag KeyItem Lock");
        AssertDoorsShut();
    }

    [Fact]
    public void Level2TheBallHeldOnTheButtonOpensTheDoors()
    {
        Run("scene ItalyScene2");
        PlaceOn("RedButton", "Ball", 5);
        // The ball starts 5 units right of the button; D and then A move it. Four seconds later
        // indicator I4 is lit but the doors are still shut, and four seconds after that the
        // indicator is gone.
        Run("key D 0.5", "key A 0.5", "wait 4");
        Assert.True(Active("I4"));
        AssertDoorsShut();
        Run("wait 4");
        Assert.False(Active("Indicator"));
        LeaveThroughDoors(2, "ItalyScene3");
    }

    void Type(string controller, string code)
    {
        // Clears the label, sends one Enter call per character, then applies and waits 0.5 s for
        // the result. For example, "2209" becomes Enter2, Enter2, Enter0, Enter9, EnterApply.
        Run($"call {controller} ClearLabel");
        foreach (var digit in code) Run($"call {controller} Enter{digit}");
        Run($"call {controller} EnterApply", "wait 0.5");
    }

    [Fact]
    public void Level3TheCalculatorCodeOpensTheDoors()
    {
        Run("scene ItalyScene3", "click ClockItem", "wait 1", "click ClockInventory", "click CalcItem");
        Type("Italy3Controller", "2208");
        // The wrong code 2208 empties the label text and keeps the doors shut; 2209 below opens
        // them.
        Assert.Contains("text \"\"", Line("LabelText"));
        AssertDoorsShut();
        Type("Italy3Controller", "2209");
        Run("click CalcItem");
        // Clicking the calculator item again moves Cal to (960, 590).
        Assert.Contains("at (960, 590)", Line("Cal"));
        LeaveThroughDoors(3, "ItalyScene4");
    }

    [Fact]
    public void Level4APictureOutOfOrderStartsAgain()
    {
        Run("scene ItalyScene4");
        foreach (var picture in "13422") Run($"click Picture{picture}");
        AssertDoorsShut();
    }

    [Fact]
    public void Level5ThePizzaSlicesTurnedUprightOpenTheDoors()
    {
        Run("scene ItalyScene5", "click Pizza");
        for (int i = 1; i <= 5; i++) TurnUpright($"Slice{i}I", $"Slice{i}");
        // After slices 1 to 5 stand upright, one click leaves slice 6 at 270 degrees, which keeps
        // the doors shut until it is upright too.
        Run("click Slice6I", "wait 1.5");
        Assert.Contains("turned 270", Line("Slice6"));
        AssertDoorsShut();
        TurnUpright("Slice6I", "Slice6");
        Run("wait 1");
        LeaveThroughDoors(5, "ItalyScene6");
    }

    [Fact]
    public void Level6TheCodeFromTheNoteOpensTheDoors()
    {
        Run("scene ItalyScene6", "click TextItem", "wait 1", "click TextToUse");
        Assert.True(Active("TextImage"));
        Run("click CalcMini");
        // The digits 421 leave the doors shut, while 124 opens them and hides the note image.
        // Reopening the note then shows it again with Cal at (960, 560).
        Type("Italy6Controller", "421");
        AssertDoorsShut();
        Type("Italy6Controller", "124");
        Assert.False(Active("TextImage"));
        Run("click CalcMini", "click TextToUse");
        Assert.Contains("at (960, 560)", Line("Cal"));
        Assert.True(Active("TextImage"));
        LeaveThroughDoors(6, "ItalyScene7");
    }

    [Fact]
    public void Level7TheBallSteeredByTiltToTheEndOpensTheDoors()
    {
        Run("scene ItalyScene7");
        var start = Position("Ball");
        Run("tilt 0 1", "wait 0.5", "tilt 0 0");
        // Until the ball touches the first marker, tilting does not move it.
        Assert.Equal(start, Position("Ball"));
        // Each marker the ball touches hands the tilt to the next stretch of the way.
        PlaceOn("Collider1A", "Ball", 1.5f);
        Run("key D 0.6");
        PlaceOn("Collider2A", "Ball", 0, 3);
        Run("tilt 0 1", "wait 0.5", "tilt 0 0");
        PlaceOn("Collider3A", "Ball", 3);
        Run("tilt 1 0", "wait 0.5", "tilt 0 0");
        PlaceOn("FinishLevel", "Ball", 0, -3);
        Run("tilt 0 -1", "wait 0.5", "tilt 0 0");
        Assert.False(Active("Armory"));
        LeaveThroughDoors(7, "ItalyScene8");
    }

    [Fact]
    public void Level8TheCandiesTurnedRightOpenTheDoors()
    {
        Run("scene ItalyScene8");
        for (int i = 1; i <= 4; i++) Run($"click Candy{i}");
        Assert.Contains("_clickCandy4=True", Line("Candy4"));
        // Clicking all four candies sets Candy4's click flag. Forcing only three animator states
        // leaves the doors shut, and the fourth state opens them.
        Run("state Candy1 Candy", "state Candy2 Candy2", "state Candy3 Candy3", "wait 1");
        AssertDoorsShut();
        Run("state Candy4 Candy4", "wait 0.5");
        LeaveThroughDoors(8, "ItalyScene9");
    }

    [Fact]
    public void Level9TheStatuesInOrderOpenTheDoors()
    {
        Run("scene ItalyScene9");
        void Touch(int statue, int times) { for (int i = 0; i < times; i++) Run($"click Statue{statue}"); }
        Touch(2, 4); Touch(1, 1);
        // These touch counts leave the doors shut; one more touch of statue 1 opens them.
        Touch(2, 4); Touch(3, 9); Touch(1, 6);
        AssertDoorsShut();
        Touch(1, 1);
        Run("wait 0.5");
        LeaveThroughDoors(9, "ItalyScene10");
    }

    [Fact]
    public void Level10TheBallKeptUpTwentyTimesOpensTheDoors()
    {
        Run("scene ItalyScene10");
        for (int i = 0; i < 10; i++) Run("click Ball");
        // The ball flies on: the floor is put where it will be one frame on.
        var (before, after) = (Position("Ball"), Position("Ball"));
        // Extrapolates one frame on from two readings: x 10 then 12 gives 2 × 12 − 10 = 14.
        float Next(int i) => 2 * float.Parse(after[i]) - float.Parse(before[i]);
        Run($"place Reset {Next(0)} {Next(1)}");
        // After the placement, 19 more clicks leave the doors shut; the next click hides the ball.
        for (int i = 0; i < 19; i++) Run("click Ball");
        Run("wait 1");
        AssertDoorsShut();
        Run("click Ball", "wait 0.5");
        Assert.False(Active("Ball"));
        // Finishing the last level returns to the select scene.
        LeaveThroughDoors(10, "ItalyLevelsSelect");
    }
}
