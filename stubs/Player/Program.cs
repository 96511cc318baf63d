// Stand-in for the Unity player's start: the game starts at the Menu unless the first command loads a scene.
using System;
using StandIn;

var player = new Player();
var first = Console.ReadLine();
if (first == null || !first.StartsWith("scene ")) Console.Write(player.Run("scene Menu"));
for (var line = first; line != null; line = Console.ReadLine())
    if (line.Trim().Length > 0) Console.Write(player.Run(line.Trim()));
