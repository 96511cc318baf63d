using System.Text.RegularExpressions;
using StandIn;
using Xunit;

// The engine stand-in is shared static state: one test at a time, each on a new Player.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test has its own Player.
    /// </summary>
    readonly Player player = new Player();

    // Plays the commands and fails on any error the Player or a script reported.
    protected string Run(params string[] commands)
    {
        var said = string.Concat(commands.Select(player.Run));
        // Any output line from any of the commands that starts with error or exception fails the
        // test.
        Assert.DoesNotMatch("(?m)^(error|exception)", said);
        return said;
    }

    // Plays a command that the Player refuses, as it refuses what a user cannot do.
    protected void Refused(string command) => Assert.StartsWith("error", player.Run(command));

    protected string Show() => Run("show");

    protected string Scene() => Regex.Match(Show(), "(?m)^scene (\\S+)").Groups[1].Value;

    protected int Pref(string key)
    {
        // An absent key reads as 0, the same as a cleared one. The = after the key keeps Japan1
        // from matching Japan10.
        var m = Regex.Match(Show(), $"(?m)^prefs.* {key}=(-?\\d+)");
        return m.Success ? int.Parse(m.Groups[1].Value) : 0;
    }

    // The show line of the object of that name.
    protected string Line(string name) =>
        Show().Split('\n').FirstOrDefault(l => l.StartsWith(name + " ")) ?? "";

    protected bool Active(string name) => Line(name).StartsWith(name + " active");

    protected float X(string name) => float.Parse(Position(name)[0], System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// The coordinates stay strings so positions compare exactly. An object with no position fails
    /// the test.
    /// </summary>
    protected string[] Position(string name) =>
        Regex.Match(Line(name), @" at \((-?[\d.]+), (-?[\d.]+)\)") is var m && m.Success
            ? new[] { m.Groups[1].Value, m.Groups[2].Value } : throw new Xunit.Sdk.XunitException("no object " + name);

    // The country's progress key prefix, its doors' animated object and that animator's open flag.
    protected virtual string Country => "";
    protected virtual string Door => "Doors";
    protected virtual string DoorOpen => "_doorsOpen";

    // Opens the doors of a solved level, walks through, and checks the progress key and the next scene.
    protected void LeaveThroughDoors(int level, string next)
    {
        // The door flag is read after a one-second wait. After NextLevel the key is Country
        // followed by the level, as in India3.
        Run("click Doors", "wait 1");
        Assert.Contains(DoorOpen + "=True", Line(Door));
        Run("click NextLevel");
        Assert.Equal(1, Pref(Country + level));
        Assert.Equal(next, Scene());
    }

    protected void AssertDoorsShut()
    {
        Run("click Doors", "wait 1");
        // The flag's name must not appear on the door's line at all.
        Assert.DoesNotContain(DoorOpen, Line(Door));
    }

    // The area's music plays from its select scene on, stays one, and is heard only in its levels.
    protected void AssertMusicOnlyInTheLevels(string select, string music, string level)
    {
        Run("scene " + select);
        Assert.Contains("playing muted", Line(music));
        Run("scene " + level);
        Assert.DoesNotContain("muted", Line(music));
        Run("scene " + select);
        // Coming back to the select scene must not add a second music object.
        Assert.Single(Show().Split('\n'), l => l.StartsWith(music + " "));
        Assert.Contains("muted", Line(music));
    }

    protected float Y(string name) => float.Parse(Position(name)[1], System.Globalization.CultureInfo.InvariantCulture);

    // Puts an object where the scene's layout would bring it: onto another object, or that far from it.
    protected void PlaceOn(string name, string target, float dx = 0, float dy = 0) =>
        Run(FormattableString.Invariant($"place {name} {X(target) + dx} {Y(target) + dy}"));

    // Clicks a piece's button a quarter turn at a time until the piece stands upright.
    protected void TurnUpright(string button, string piece)
    {
        // This makes at most four quarter turns. A piece still turned after them is left so, and
        // the later door check fails.
        for (int i = 0; i < 4 && Line(piece).Contains(" turned "); i++) Run("click " + button);
    }
}
