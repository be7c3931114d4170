using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AncientWars.Legacy;
using BepInEx;
using DM;
using HarmonyLib;
using UnityEngine;

// The plug-in, the loader and the content database keep static state, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace AncientWars.Tests
{
    /// <summary>
    /// A fresh game for one test: every object is destroyed, the static state of the plug-in, the
    /// loader and the content database is reset, the console is captured, and the plug-in folder
    /// is a new temporary one.
    /// </summary>
    internal sealed class Game : IDisposable
    {
        private readonly TextWriter console = Console.Out;
        internal readonly StringWriter Log;
        internal ContentDatabase Content;
        private GameObject host;

        internal Game(StringWriter log = null)
        {
            Console.SetOut(Log = log ?? new StringWriter());
            foreach (UnityEngine.Object obj in Resources.FindObjectsOfTypeAll<UnityEngine.Object>()) UnityEngine.Object.DestroyImmediate(obj);
            AccessTools.Field(typeof(ContentDatabase), "m_instance").SetValue(null, null);
            Plugin.Log = null; Plugin.Ready = false; Plugin.Attempted = false;
            ((HashSet<string>)AccessTools.Field(typeof(Plugin), "Errors").GetValue(null)).Clear();
            Loader.Content = null; Loader.Native = null; Loader.Assets = null;
            Loader.CreatedUnits.Clear(); Loader.CreatedFactions.Clear(); Loader.Names.Clear();
            LegacyTemplates.ClearCache();
            Paths.PluginPath = Path.Combine(Path.GetTempPath(), "aw-plugins-" + Guid.NewGuid().ToString("N"));
        }

        internal static string[] DefaultContent { get { return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "content.txt")); } }
        /// <summary>
        /// The default content without the lines that hold any of the names.
        /// </summary>
        internal static string[] ContentWithout(params string[] names) { return DefaultContent.Where(l => !names.Contains(l.Split('\t')[1])).ToArray(); }

        /// <summary>
        /// The game loads its content from a file holding the lines.
        /// </summary>
        internal ContentDatabase Load(IEnumerable<string> lines)
        {
            string file = Path.Combine(Path.GetTempPath(), "aw-content-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(file, lines);
            try { return Content = ContentDatabase.Load(file); }
            finally { File.Delete(file); }
        }
        /// <summary>
        /// Loads the content and indexes it, as Initialize does first.
        /// </summary>
        internal void Prepare(IEnumerable<string> lines) { Loader.Prepare(Load(lines)); }

        /// <summary>
        /// Adds the plug-in to a game object, as the mod loader does.
        /// </summary>
        internal Plugin Start()
        {
            host = new GameObject("BepInEx_Manager");
            return host.AddComponent<Plugin>();
        }
        /// <summary>
        /// One frame at a time when the plug-in polls again.
        /// </summary>
        internal void Poll()
        {
            AccessTools.Field(typeof(Plugin), "nextCheck").SetValue(host.GetComponent<Plugin>(), 0f);
            host.SendMessage("Update");
        }
        internal void Frame() { host.SendMessage("Update"); }
        internal int Count(string text)
        {
            string log = Log.ToString();
            int count = 0;
            for (int i = log.IndexOf(text, StringComparison.Ordinal); i >= 0; i = log.IndexOf(text, i + text.Length, StringComparison.Ordinal)) count++;
            return count;
        }

        public void Dispose()
        {
            Console.SetOut(console);
            if (Directory.Exists(Paths.PluginPath)) Directory.Delete(Paths.PluginPath, true);
        }
    }
}
