using System.Text.RegularExpressions;
using StandIn;
using Xunit;

// The engine stand-in is shared static state: one test at a time, each on a new Player.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    readonly Player player = new Player();

    // Plays the commands and fails on any error the Player or a script reported.
    protected string Run(params string[] commands)
    {
        var said = string.Concat(commands.Select(player.Run));
        Assert.DoesNotMatch("(?m)^(error|exception)", said);
        return said;
    }

    protected string Show() => Run("show");

    protected string Scene() => Regex.Match(Show(), "(?m)^scene (\\S+)").Groups[1].Value;

    protected int Pref(string key)
    {
        var m = Regex.Match(Show(), $"(?m)^prefs.* {key}=(-?\\d+)");
        return m.Success ? int.Parse(m.Groups[1].Value) : 0;
    }

    // The show line of the object of that name.
    protected string Line(string name) =>
        Show().Split('\n').FirstOrDefault(l => l.StartsWith(name + " ")) ?? "";

    protected bool Active(string name) => Line(name).StartsWith(name + " active");

    protected float X(string name) => float.Parse(Position(name)[0], System.Globalization.CultureInfo.InvariantCulture);

    protected string[] Position(string name) =>
        Regex.Match(Line(name), @" at \((-?[\d.]+), (-?[\d.]+)\)") is var m && m.Success
            ? new[] { m.Groups[1].Value, m.Groups[2].Value } : throw new Xunit.Sdk.XunitException("no object " + name);

    // Puts an object where the scene's layout would bring it: onto another object.
    protected string PlaceOn(string name, string target) => Run($"place {name} {string.Join(" ", Position(target))}");
}
