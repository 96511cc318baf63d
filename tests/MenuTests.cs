/*
 * Tests the menu scene: the arrow buttons move one selection across five countries, each country
 * button loads its select scene, and OpenAll fills the progress keys. The menu music is also
 * checked across scene changes, as is the start screen's slide speed. One test reads the project's
 * files and checks that every script a scene names has a source file of that name.
 */
using Xunit;

public class MenuTests : Play
{
    /// <summary>
    /// The order here is the arrow order: after RightButton i the country at index i is selected.
    /// </summary>
    static readonly string[] Countries = { "Egypt", "Japan", "India", "Texas", "Italy" };

    void AssertSelected(string country)
    {
        // For each country, its card, Select and Button objects must be active exactly when it is
        // the selected country.
        foreach (var c in Countries)
            foreach (var part in new[] { c + "Card", "Select" + c, c + "Button" })
                Assert.Equal(c == country, Active(part));
    }

    [Fact]
    public void ArrowsMoveTheSelectionAcrossTheCountries()
    {
        Run("scene Menu");
        AssertSelected("Egypt");
        for (int i = 1; i <= 4; i++)
        {
            Run($"call MenuControll RightButton{i}Void");
            AssertSelected(Countries[i]);
        }
        for (int i = 5; i >= 2; i--)
        {
            // LeftButton i moves to index i − 2; for example, LeftButton5 goes from Italy (4) to
            // Texas (3).
            Run($"call MenuControll LeftButton{i}Void");
            AssertSelected(Countries[i - 2]);
        }
    }

    [Theory]
    [InlineData("GoToEgyptLevels", "EgyptLevelsSelect")]
    [InlineData("GoToJapanLevels", "JapanLevelsSelect")]
    [InlineData("GoToIndiaLevels", "IndiaLevelsSelect")]
    [InlineData("GoToTexasLevels", "TexasScenesSelect")]
    [InlineData("GoToItalyLevels", "ItalyLevelsSelect")]
    public void CountryButtonsLoadTheirSelectScene(string method, string scene)
    {
        Run("scene Menu", $"call MenuControll {method}");
        Assert.Equal(scene, Scene());
    }

    [Fact]
    public void OpenAllSetsEveryProgressKey()
    {
        Run("scene Menu", "call MenuControll OpenAll");
        // Checks five countries by ten levels, fifty keys in all, from Egypt1 to Italy10.
        foreach (var c in Countries)
            for (int n = 1; n <= 10; n++)
                Assert.Equal(1, Pref(c + n));
    }

    [Fact]
    public void MenuMusicStaysOneAndIsMutedOutsideTheMenus()
    {
        Run("scene Menu");
        Assert.DoesNotContain("muted", Line("MenuMusic"));
        Run("scene Egypt1");
        Assert.Contains("muted", Line("MenuMusic"));
        Run("scene Menu");
        // Coming back to the menu keeps exactly one MenuMusic object, and it is unmuted again.
        Assert.Single(Show().Split('\n'), l => l.StartsWith("MenuMusic "));
        Assert.DoesNotContain("muted", Line("MenuMusic"));
    }

    // Unity attaches a script to a scene's object only from a file named after its class.
    [Fact]
    public void EveryScriptTheScenesNameStandsInAFileOfItsName()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "Escape.slnx"))) root = Path.GetDirectoryName(root);
        var files = Directory.GetFiles(Path.Combine(root, "src"), "*.cs", SearchOption.AllDirectories).Select(Path.GetFileNameWithoutExtension).ToHashSet();
        // Skips lines starting with #. In every other line the first two words are dropped, along
        // with any word containing =, and what remains are script names.
        var scripts = File.ReadLines(Path.Combine(root, "stubs", "scenes.txt")).Where(l => !l.StartsWith("#"))
            .SelectMany(l => l.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(2)).Where(w => !w.Contains('='));
        Assert.Empty(scripts.Where(s => !files.Contains(s)).Distinct());
    }

    [Fact]
    public void StartScreenSlidesLeftAtSevenUnitsASecond()
    {
        Run("scene Start");
        // The screen slides left, so the x before minus the x after one second is positive.
        var x = X("ScreensChange");
        Run("wait 1");
        Assert.InRange(x - X("ScreensChange"), 7f, 7.3f); // 60 frames of waiting and the show's own
    }
}
