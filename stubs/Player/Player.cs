// Stand-in for the Unity player: loads the scenes that stubs/scenes.txt lists and runs frames,
// with the mouse, keys and tilt that typed commands give (see shared/STANDIN.md for the commands).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace StandIn
{
    public class Player
    {
        readonly StringBuilder output = new StringBuilder();

        public Player()
        {
            Engine.Reset();
            Engine.Scenes.Clear();
            foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "scenes.txt")))
            {
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words[0].StartsWith("#")) continue;
                if (!Engine.Scenes.TryGetValue(words[0], out var objects)) Engine.Scenes[words[0]] = objects = new List<string[]>();
                if (words.Length > 1) objects.Add(words.Skip(1).ToArray());
            }
            var game = typeof(ILevelControll).Assembly;
            Engine.ScriptType = name => game.GetType(name);
            Engine.Report = line => output.AppendLine(line);
        }

        // Runs one command and returns what it printed (what it did, the game's log and any errors).
        public string Run(string command)
        {
            output.Clear();
            var w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                Do(w);
                for (int i = 0; i < 10 && Engine.JustLoaded; i++) Engine.Frame();
            }
            catch (ArgumentException e) { output.AppendLine("error: " + e.Message); }
            catch (IndexOutOfRangeException) { output.AppendLine("error: missing words in: " + command); }
            catch (FormatException) { output.AppendLine("error: not a number in: " + command); }
            return output.ToString();
        }

        void Do(string[] w)
        {
            switch (w[0])
            {
                case "scene":
                    SceneManagementStart(w[1]);
                    break;
                case "click":
                    var at = Shown(w[1]).transform.position;
                    Mouse(at, true, true, false);
                    Mouse(at, false, false, true);
                    Say($"clicked {w[1]}");
                    break;
                case "drag":
                    var from = Shown(w[1]).transform.position;
                    var target = Named(w[2]);
                    Mouse(from, true, true, false);
                    // A hand moves the mouse a little each frame: steps of at most 0.4, at least four of them.
                    var way = target.transform.position - from;
                    int steps = Math.Max(4, (int)Math.Ceiling(Math.Max(Math.Abs(way.x), Math.Abs(way.y)) / 0.4));
                    for (int i = 1; i <= steps; i++)
                        Mouse(from + way * ((float)i / steps), false, true, false);
                    Mouse(target.transform.position, false, true, false); // a moment's rest on the target
                    Mouse(target.transform.position, false, false, true);
                    Say($"dragged {w[1]} onto {w[2]}");
                    break;
                case "hold":
                    var spot = Shown(w[1]).transform.position;
                    Mouse(spot, true, true, false);
                    for (int i = 1; i < Frames(w[2]); i++) Mouse(spot, false, true, false);
                    Mouse(spot, false, false, true);
                    Say($"held {w[1]} for {w[2]} s");
                    break;
                case "call":
                    var script = Named(w[1]).components.OfType<MonoBehaviour>()
                        .FirstOrDefault(m => m.GetType().GetMethod(w[2], Type.EmptyTypes) != null)
                        ?? throw new ArgumentException($"no script on {w[1]} has a method {w[2]}");
                    try { script.GetType().GetMethod(w[2], Type.EmptyTypes).Invoke(script, null); }
                    catch (TargetInvocationException e) { Say($"exception in {script.GetType().Name}.{w[2]}: {e.InnerException.Message}"); }
                    Engine.Frame();
                    Say($"called {w[1]}.{w[2]}");
                    break;
                case "key":
                    var key = Enum.Parse<KeyCode>(w[1]);
                    Input.keysDown.Add(key);
                    Input.keys.Add(key);
                    for (int i = 0; i < Frames(w[2]); i++) Engine.Frame();
                    Input.keys.Remove(key);
                    Say($"held key {w[1]} for {w[2]} s");
                    break;
                case "tilt":
                    Input.acceleration = new Vector3(Number(w[1]), Number(w[2]), 0);
                    Engine.Frame();
                    Say($"tilted to {w[1]} {w[2]}");
                    break;
                case "state":
                    // A paused animation stays where it is.
                    var animator = Named(w[1]).GetComponent<Animator>();
                    if (animator.speed == 0) throw new ArgumentException($"{w[1]}'s animation is paused");
                    animator.state = w[2];
                    Engine.Frame();
                    Say($"{w[1]} is in state {w[2]}");
                    break;
                case "place":
                    Named(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), 0);
                    Engine.Frame();
                    Say($"placed {w[1]} at {w[2]} {w[3]}");
                    break;
                case "wait":
                    for (int i = 0; i < Frames(w[1]); i++) Engine.Frame();
                    Say($"waited {w[1]} s");
                    break;
                case "show":
                    Engine.Frame();
                    Show();
                    break;
                default:
                    throw new ArgumentException("unknown command " + w[0]);
            }
        }

        void SceneManagementStart(string name)
        {
            if (!Engine.Scenes.ContainsKey(name)) throw new ArgumentException("no scene named " + name);
            UnityEngine.SceneManagement.SceneManager.LoadScene(name);
            Engine.Frame();
            Say($"loaded {name}");
        }

        void Mouse(Vector3 at, bool down, bool held, bool up)
        {
            Input.mousePosition = at;
            Input.down = down;
            Input.held = held;
            Input.up = up;
            Engine.Frame();
        }

        static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);
        static int Frames(string seconds) => Math.Max(1, (int)Math.Round(Number(seconds) * 60));

        static GameObject Named(string name) =>
            Engine.Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault()
            ?? throw new ArgumentException("no object named " + name);

        // A player presses only what is shown.
        static GameObject Shown(string name) =>
            Named(name) is var go && go.activeInHierarchy ? go : throw new ArgumentException(name + " is hidden");

        void Say(string line) => output.AppendLine(line);

        void Show()
        {
            Say("scene " + Engine.SceneName);
            Say("prefs" + string.Concat(PlayerPrefs.ints.Select(p => $" {p.Key}={p.Value}")));
            foreach (var o in Engine.Objects)
            {
                var line = new StringBuilder($"{o.name} {(o.activeInHierarchy ? "active" : "inactive")} at {o.transform.position}");
                if (o.transform.rotation.eulerAngles.z != 0) line.Append($" turned {o.transform.rotation.eulerAngles.z:0.##}");
                foreach (var c in o.components)
                    switch (c)
                    {
                        case Animator a:
                            if (a.bools.Count > 0) line.Append(" bools" + string.Concat(a.bools.Select(b => $" {b.Key}={b.Value}")));
                            break;
                        case AudioSource s:
                            line.Append($" audio {(s.played ? s.played.name : "none")}{(s.isPlaying ? " playing" : "")}{(s.mute ? " muted" : "")}");
                            break;
                        case SpriteRenderer r when r.sprite:
                            line.Append(" sprite " + r.sprite.name);
                            break;
                        case Image i when i.sprite:
                            line.Append(" sprite " + i.sprite.name);
                            break;
                        case Text t:
                            line.Append($" text \"{t.text}\"");
                            break;
                    }
                Say(line.ToString());
            }
        }
    }
}
