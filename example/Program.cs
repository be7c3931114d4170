// The host's part: the mod loader adds every plug-in of the assembly to a game object (Awake runs
// then), the engine runs frames about 60 a second, each sending Update, and after about half a
// second the game loads its content from the file named on the command line, or the default one.
// It stops once the plug-in has initialized or rolled back, or after about 10 seconds.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using AncientWars;
using BepInEx;
using DM;
using Landfall.TABS;
using UnityEngine;

string contentFile = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "content.txt");
Paths.PluginPath = Path.Combine(Directory.GetCurrentDirectory(), "BepInEx", "plugins");

var host = new GameObject("BepInEx_Manager");
foreach (Type type in typeof(Plugin).Assembly.GetTypes().Where(t => t.IsDefined(typeof(BepInPlugin), false)))
    host.AddComponent(type);

Stopwatch clock = Stopwatch.StartNew();
ContentDatabase content = null;
for (int frame = 1; !Plugin.Attempted && clock.Elapsed.TotalSeconds < 10; frame++)
{
    if (content == null && clock.Elapsed.TotalSeconds >= 0.5) content = ContentDatabase.Load(contentFile);
    host.SendMessage("Update");
    Thread.Sleep(Math.Max(0, (int)(frame * 1000 / 60 - clock.ElapsedMilliseconds)));
}

foreach (Faction faction in content.LandfallContentDatabase.GetFactions())
    Console.WriteLine("Faction " + faction.index + " " + faction.Entity.Name + " (" + faction.Units.Length + " units): "
        + string.Join(", ", faction.Units.Where(u => u).Select(u => u.Entity.Name)));
Console.WriteLine("Unit blueprints in the game's table: " + content.LandfallContentDatabase.GetUnitBlueprints().Count());
