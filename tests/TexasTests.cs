/*
 * Tests the Texas area through the shared Player commands, checking doors on LeftDoor's
 * _leftdoorOpen flag and progress under Texas followed by the level number. The select scene is
 * TexasScenesSelect and levels are TexasScene followed by a number. Choosing a level sets a TX key
 * and passes through a four-second loading scene, and going back to select clears that key again.
 * Several levels force animator states or move triggers with place so that physics and aiming can
 * be reached from commands.
 */
using Xunit;

public class TexasTests : Play
{
    protected override string Country => "Texas";
    protected override string Door => "LeftDoor";
    protected override string DoorOpen => "_leftdoorOpen";

    [Fact]
    public void SelectOpensLevel1AfterIndiaThroughTheLoadingScreen()
    {
        Run("scene TexasScenesSelect", "call TexasScenesSelect InputeLevel1");
        Assert.Equal("TexasScenesSelect", Scene());
        Run("scene Menu", "call MenuControll OpenAll", "call MenuControll GoToTexasLevels");
        Assert.Contains("sprite MenuFolder/SceneLevels/EnvelopComplete", Line("Level10"));
        // Choosing level 3 stores TX3 = 1, which is read back as 0 once the select scene is loaded
        // again.
        Run("call TexasScenesSelect InputeLevel3");
        Assert.Equal(1, Pref("TX3"));
        Assert.Equal("TexasLoading", Scene());
        Run("wait 4");
        Assert.Equal("TexasScene3", Scene());
        Run("scene TexasScenesSelect");
        Assert.Equal(0, Pref("TX3"));
    }

    [Fact]
    public void SelectShowsTheNextLevelOpenAndSpaceClearsProgress()
    {
        // The revolver and bullet are picked up before the eight bottles are shot.
        Run("scene TexasScene2", "click Revolver", "click Bullet", "wait 1");
        for (int i = 1; i <= 8; i++) Run($"click Bottle{i}");
        LeaveThroughDoors(2, "TexasScene3");
        Run("scene TexasScenesSelect");
        Assert.Contains("EnvelopComplete", Line("Level2"));
        Assert.Contains("EnvelopOpen", Line("Level3"));
        Run("call TexasScenesSelect InputeLevel4");
        Assert.Equal("TexasScenesSelect", Scene());
        Run("key Space 0.1", "call TexasScenesSelect BackToMenu");
        Assert.Equal(0, Pref("Texas2"));
        Assert.Equal("Menu", Scene());
    }

    [Fact]
    public void MusicPlaysOnceAndOnlyInTheLevels() =>
        AssertMusicOnlyInTheLevels("TexasScenesSelect", "TexasMusic", "TexasScene8");

    [Fact]
    public void Level1ThePipesTurnedUprightOpenTheDoors()
    {
        Run("scene TexasScene1");
        for (int i = 1; i <= 23; i++) TurnUpright($"P{i}", $"P{i}");
        // Pipes P1 to P23 stand upright. A single click leaves P24 turned and the doors shut,
        // until it too is upright and Parts is hidden.
        Run("click P24", "wait 1.5");
        AssertDoorsShut();
        TurnUpright("P24", "P24");
        Run("wait 1");
        Assert.False(Active("Parts"));
        LeaveThroughDoors(1, "TexasScene2");
    }

    [Fact]
    public void Level2BottlesNeedTheLoadedRevolver()
    {
        // Without the revolver, Bottle1 stays up. With an unloaded revolver, all eight shots still
        // leave the doors shut.
        Run("scene TexasScene2", "click Bottle1");
        Assert.True(Active("Bottle1"));
        Run("click Revolver", "wait 1");
        for (int i = 1; i <= 8; i++) Run($"click Bottle{i}");
        AssertDoorsShut();
    }

    [Fact]
    public void Level3TheWheelSpokesTurnedIntoPlaceRepairTheCart()
    {
        Run("scene TexasScene3", "click Desk1");
        // Desk1 starts without a turn.
        Assert.DoesNotContain("turned", Line("Desk1"));
        Run("click WheelItem");
        for (int i = 1; i <= 10; i++)
        {
            // The spoke's end fits the hub and its slot a quarter turn on.
            PlaceOn("WheelTrigger", $"Desk{i}", -5);
            PlaceOn($"Desk{i}Trigger", $"Desk{i}", -5);
            Run($"click Desk{i}");
            Assert.False(Active($"Desk{i}Item"));
            // Clicks up to nine more times, stopping once the spoke's item appears.
            for (int c = 0; c < 9 && !Active($"Desk{i}Item"); c++) Run($"click Desk{i}");
        }
        Run("wait 2.5");
        Assert.False(Active("Cart"));
        LeaveThroughDoors(3, "TexasScene4");
    }

    [Fact]
    public void Level4TheGlassesPouredUnderTheVodkaOpenTheDoors()
    {
        Run("scene TexasScene4");
        // Pouring is refused until a glass is under the vodka.
        Refused("state whisky1 poured");
        // The glasses stand in a row on the table, the vodka over its end; a tilt slides them along.
        for (int i = 1; i <= 3; i++) Run($"place Glass{i} {500 + 3 * i} 500");
        Run("place VodkaTrigger 512 500");
        foreach (var glass in "321")
            Run("tilt 1 0", "wait 0.15", "tilt 0 0", $"state whisky{glass} poured");
        Run("wait 0.5");
        Assert.False(Active("Vodka"));
        LeaveThroughDoors(4, "TexasScene5");
    }

    [Fact]
    public void Level5TheSawCutsTheTreeOnceTheCowboySmokes()
    {
        Run("scene TexasScene5", "click Siggaret", "click Matches", "wait 0.5", "drag MatchesItem Cowboy");
        // Lighting the cowboy before he has the cigarette is refused, so the matches stay in hand.
        Assert.True(Active("MatchesItem"));
        Run("drag SiggaretItem Cowboy", "drag MatchesItem Cowboy", "wait 1", "click Saw", "wait 1");
        var at = Position("SawItem");
        // Places triggers 3 units either side of the saw. Fifteen rounds of tilting right and then
        // left, 0.4 s each, cut the tree.
        Run($"place Trigger1 {float.Parse(at[0]) + 3} {at[1]}", $"place Trigger2 {float.Parse(at[0]) - 3} {at[1]}");
        for (int i = 0; i < 15; i++) Run("tilt 1 0", "wait 0.4", "tilt -1 0", "wait 0.4");
        Run("tilt 0 0");
        Assert.False(Active("Tree"));
        LeaveThroughDoors(5, "TexasScene6");
    }

    [Fact]
    public void Level6FiftySheriffsShotOpenTheDoors()
    {
        Run("scene TexasScene6", "click Sheriff(Clone)");
        // The first click lands before the score starts, which still reads 0/50.
        Assert.Contains("text \"0/50\"", Line("Score"));
        for (int i = 0; i < 50; i++)
            Run("state Sheriff(Clone) SheriffAnimOff", "click Sheriff(Clone)", "state Sheriff(Clone) SheriffAnimOn");
        Assert.Contains("text \"50/50\"", Line("Score"));
        LeaveThroughDoors(6, "TexasScene7");
    }

    [Fact]
    public void Level7TheLoadedRevolverScaresTheCowboysOff()
    {
        Run("scene TexasScene7", "click Revolver", "wait 1", "drag RevolverItem CowboyTrigger", "wait 1");
        // An unloaded revolver leaves the cowboys in place; loading it with the bullet drives them
        // off.
        Assert.True(Active("Cowboys"));
        Run("click Bullet", "wait 1", "drag RevolverItem CowboyTrigger", "wait 1");
        Assert.False(Active("Cowboys"));
        Run("click Money");
        LeaveThroughDoors(7, "TexasScene8");
    }

    [Fact]
    public void Level8TheCupOverTheBallOpensTheDoors()
    {
        Run("scene TexasScene8", "call Texas8Controller Mixed", "wait 0.5");
        var ball = string.Join(" ", Position("Ball"));
        var cups = new[] { "Coup1", "Coup2", "Coup3" };
        // Picks the cup standing at exactly the ball's position by comparing the joined strings,
        // such as "3 1".
        var right = cups.First(c => string.Join(" ", Position(c)) == ball);
        // A wrong cup keeps the table. After mixing again, the cup over the ball removes it.
        Run($"click {cups.First(c => c != right)}", "wait 2");
        Assert.True(Active("Table"));
        Run("call Texas8Controller Mixed", "wait 0.5");
        ball = string.Join(" ", Position("Ball"));
        Run($"click {cups.First(c => string.Join(" ", Position(c)) == ball)}", "wait 2");
        Assert.False(Active("Table"));
        LeaveThroughDoors(8, "TexasScene9");
    }

    [Fact]
    public void Level10TheBoxesShotDropTheTrapOnTheCowboy()
    {
        Run("scene TexasScene10", "click Box1", "click Box2");
        // Two boxes are not enough for the trap; the third drops it.
        Assert.False(Active("trap"));
        Run("click Box3");
        Assert.True(Active("trap"));
        var x = float.Parse(Position("Cowboy")[0]);
        Run("click LeftSide");
        // Clicking LeftSide moves the cowboy toward larger x.
        Assert.True(float.Parse(Position("Cowboy")[0]) > x);
        // With the trap placed on the cowboy, he is gone two seconds later and the level returns
        // to the select scene.
        PlaceOn("trap", "Cowboy");
        Run("wait 2");
        Assert.False(Active("Cowboy"));
        LeaveThroughDoors(10, "TexasScenesSelect");
    }
}
