/*
 * Tests the Japan area through the same command-driven Player. Japan keeps the default door object
 * Doors and its _doorsOpen flag, and levels are named JapanLevel followed by a number. Choosing an
 * unlocked level first sets a JL key and passes through a loading scene for four seconds.
 */
using Xunit;

public class JapanTests : Play
{
    protected override string Country => "Japan";

    [Fact]
    public void SelectOpensLevel1AfterEgyptThroughTheLoadingScreen()
    {
        // With no progress stored, level 1 is refused and the select scene stays.
        Run("scene JapanLevelsSelect", "call JapanLevelsSelect InputeLevel1");
        Assert.Equal("JapanLevelsSelect", Scene());
        Run("scene Menu", "call MenuControll OpenAll", "call MenuControll GoToJapanLevels");
        Assert.Contains("sprite MenuFolder/SceneLevels/EnvelopComplete", Line("Level10"));
        // Choosing level 7 stores JL7 = 1 and shows JapanLoading; after four seconds JapanLevel7
        // loads.
        Run("call JapanLevelsSelect InputeLevel7");
        Assert.Equal(1, Pref("JL7"));
        Assert.Equal("JapanLoading", Scene());
        Run("wait 4");
        Assert.Equal("JapanLevel7", Scene());
    }

    [Fact]
    public void SelectShowsTheNextLevelOpenAndSpaceClearsProgress()
    {
        Run("scene JapanLevel1");
        foreach (var card in new[] { "1", "2", "3", "4", "5", "6" })
            Run($"call Japan1Controller Card{card}", $"call Japan1Controller Card{card}Clone", "wait 0.5");
        Run("wait 0.1");
        LeaveThroughDoors(1, "JapanLevel2");
        Run("scene JapanLevelsSelect");
        Assert.Contains("EnvelopComplete", Line("Level1"));
        Assert.Contains("EnvelopOpen", Line("Level2"));
        // A locked level has no sprite at all on its line, unlike the complete and open envelopes.
        Assert.DoesNotContain("sprite", Line("Level3"));
        Run("call JapanLevelsSelect InputeLevel3");
        Assert.Equal("JapanLevelsSelect", Scene());
        // Space clears the stored progress, so Japan1 reads 0.
        Run("key Space 0.1", "call JapanLevelsSelect BackToMenu");
        Assert.Equal(0, Pref("Japan1"));
        Assert.Equal("Menu", Scene());
    }

    [Fact]
    public void MusicPlaysOnceAndOnlyInTheLevels() =>
        AssertMusicOnlyInTheLevels("JapanLevelsSelect", "JapanMusic", "JapanLevel4");

    [Fact]
    public void Level1TheSameCardTwiceIsNoPairAndAMismatchTurnsTheCardsBack()
    {
        // Clicking Card1 twice is not a pair, so its clone button stays active. A mismatch with
        // Card2Clone then turns Card1 back to the card-back sprite within 0.3 s.
        Run("scene JapanLevel1", "call Japan1Controller Card1", "call Japan1Controller Card1", "wait 0.3");
        Assert.True(Active("Card1CloneButton"));
        Run("call Japan1Controller Card2Clone", "wait 0.3");
        Assert.True(Active("Card1Button"));
        Assert.Contains("sprite JapanScene/Level1/CardBack", Line("Card1Button"));
        AssertDoorsShut();
    }

    [Fact]
    public void Level2TheArmourOnTheStandOpensTheDoors()
    {
        Run("scene JapanLevel2");
        foreach (var part in new[] { "Body", "Helmet", "LeftHand", "RightHand", "Sword" })
            Run($"drag {part} {part}TriggerGO");
        Run("wait 1");
        Assert.False(Active("ItemTriggers"));
        LeaveThroughDoors(2, "JapanLevel3");
    }

    [Fact]
    public void Level3TheDishesInOrderFillThePlate()
    {
        Run("scene JapanLevel3", "click Salat", "click Chicken", "click Sal", "click Pasta", "wait 1");
        // Sal cannot go on the plate first, so its item stays. The plate only takes the order
        // Pasta, Chicken, Salat, Sal.
        Run("drag SalItem PlateEmpty");
        Assert.True(Active("SalItem"));
        foreach (var dish in new[] { "Pasta", "Chicken", "Salat", "Sal" })
            Run($"drag {dish}Item PlateEmpty");
        Assert.False(Active("SalItem"));
        LeaveThroughDoors(3, "JapanLevel4");
    }

    [Fact]
    public void Level4TheButtonsInOrderOpenTheDoors()
    {
        Run("scene JapanLevel4", "call Japan4Controller Input5");
        // Starting with Input5 and then pressing 2 to 15 leaves the doors shut. Starting with
        // Input2 and then pressing 2 to 16 removes BodyGO and opens them.
        for (int i = 2; i <= 15; i++) Run($"call Japan4Controller Input{i}");
        AssertDoorsShut();
        Run("call Japan4Controller Input2");
        for (int i = 2; i <= 16; i++) Run($"call Japan4Controller Input{i}");
        Assert.False(Active("BodyGO"));
        LeaveThroughDoors(4, "JapanLevel5");
    }

    [Fact]
    public void Level5TheSwordsCountedOutOpenTheDoors()
    {
        Run("scene JapanLevel5");
        void Touch(int sword, int times) { for (int i = 0; i < times; i++) Run($"click Sword{sword}"); }
        // After these touch counts the doors stay shut; a seventh touch of sword 4 in the last
        // round opens them.
        Touch(1, 3); Touch(2, 5); Touch(4, 1);
        Touch(1, 3); Touch(2, 5); Touch(3, 2); Touch(4, 6);
        AssertDoorsShut();
        Touch(4, 1);
        LeaveThroughDoors(5, "JapanLevel6");
    }

    [Fact]
    public void Level6TheVasesOnTheirShelvesOpenTheDoors()
    {
        Run("scene JapanLevel6");
        foreach (var vase in new[] { "Blue", "Flower", "Red", "White" })
            Run($"click {vase}Vase", "wait 1", $"drag {vase}VaseItem {vase}VaseTrigger");
        LeaveThroughDoors(6, "JapanLevel7");
    }

    [Fact]
    public void Level7TheBoardButtonsSlidIntoPlaceOpenTheDoors()
    {
        Run("scene JapanLevel7", "click BoardPreview", "wait 1", "click BoardPreviewItem");
        Assert.True(Active("BoardPlay"));
        for (int i = 1; i <= 6; i++)
        {
            var at = Position($"BoardButton{i}");
            // Moves each button's trigger 2 units above the button before dragging: a button at
            // (100, 40) gets its trigger at (100, 42).
            Run($"place Button{i}Trigger {at[0]} {float.Parse(at[1]) + 2}", $"drag BoardButton{i} Button{i}Trigger");
        }
        Assert.False(Active("BoardPlay"));
        LeaveThroughDoors(7, "JapanLevel8");
    }

    [Fact]
    public void Level8ThePiecesInTheirPlacesOpenTheDoors()
    {
        Run("scene JapanLevel8");
        // P3 is placed on top of P2. Dragging P2 into place must leave P3 where it was, and the
        // remaining pieces then follow in order up to P6's clone.
        PlaceOn("P3", "P2");
        var p3 = Position("P3");
        Run("drag P2 P2Trigger");
        Assert.Equal(p3, Position("P3"));
        for (int i = 3; i <= 6; i++) Run($"drag P{i} P{i}Trigger");
        Assert.True(Active("P6Clone"));
        LeaveThroughDoors(8, "JapanLevel9");
    }

    [Fact]
    public void Level9TheSwordsInOrderOpenTheDoors()
    {
        Run("scene JapanLevel9", "click Small", "click Big");
        // Small followed by Big is the wrong order and shows no small sword. The full order is
        // Small, Middle, Big, Middle, Small.
        Assert.False(Active("SwordSmall1"));
        foreach (var sword in new[] { "Small", "Middle", "Big", "Middle", "Small" }) Run($"click {sword}");
        LeaveThroughDoors(9, "JapanLevel10");
    }

    [Fact]
    public void Level10TheBrushDrawsTheSign()
    {
        Run("scene JapanLevel10", "click PaperGround", "click BrushGround", "wait 1", "click PaperItem", "click BrushItem");
        // The brush is dragged through triggers 1 to 8 in order, and a second later the paper is
        // hidden.
        for (int i = 1; i <= 8; i++) Run($"drag Brush Trigger{i}");
        Run("wait 1");
        Assert.False(Active("Paper"));
        LeaveThroughDoors(10, "JapanLevelsSelect");
    }
}
