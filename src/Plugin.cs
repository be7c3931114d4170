/*
 * Hooks the port into the game as a BepInEx plugin: Awake applies every Harmony patch class in the
 * assembly, and Update polls once per second until the native content database holds unit
 * blueprints and a display faction. It then makes a single initialization attempt that indexes
 * templates, validates the legacy mappings and builds units. Any exception during that attempt
 * rolls back everything created so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AncientWars.Legacy;
using BepInEx;
using BepInEx.Logging;
using DM;
using HarmonyLib;
using UnityEngine;

namespace AncientWars
{
    [BepInPlugin(Guid, "Ancient Wars", Version)]
    public sealed class Plugin : BaseUnityPlugin
    {
        public const string Guid = "ancientwars.port.bepinex"; public const string Version = "1.0.1";
        internal static ManualLogSource Log; internal static bool Ready; internal static bool Attempted; private float nextCheck;
        private static readonly HashSet<string> Errors = new HashSet<string>();

        internal static void Info(string message) { if (Log != null) Log.LogInfo(message); }
        internal static void Warn(string message) { if (Log != null) Log.LogWarning(message); }
        internal static void Error(string message) { if (Log != null) Log.LogError(message); }
        /// <summary>
        /// Errors remembers each context, so it is logged at most once and later reports under the
        /// same context are dropped.
        /// </summary>
        internal static void Report(string context, Exception exception) { if (Log != null && Errors.Add(context)) Log.LogError(context + ": " + exception); }

        private void Awake()
        {
            Log = Logger;
            Info("Ancient Wars port " + Version + " loaded; waiting for native content.");
            try { Harmony harmony = new Harmony(Guid);
                foreach (Type type in AccessTools.GetTypesFromAssembly(typeof(Plugin).Assembly))
                    if (type.IsDefined(typeof(HarmonyPatch), false))
                        try { harmony.CreateClassProcessor(type).Patch(); } catch (Exception e) { Report("Patch failed: " + type.Name, e); }
            } catch (Exception e) { Report("Harmony init failed", e); }
        }
        private void Update()
        {
            if (Attempted || Time.realtimeSinceStartup < nextCheck) return;
            nextCheck = Time.realtimeSinceStartup + 1F;
            // The database singleton is read from its private static field; until it exists, the
            // check simply repeats a second later.
            ContentDatabase content = (ContentDatabase)AccessTools.Field(typeof(ContentDatabase), "m_instance").GetValue(null);
            if (content == null || content.LandfallContentDatabase == null) return;
            if (!content.LandfallContentDatabase.GetUnitBlueprints().Any() ||
                !content.LandfallContentDatabase.GetFactions().Any(x => x && x.m_displayFaction)) return;
            // Set before the attempt, so a failed initialization is not retried on later frames.
            Attempted = true;
            try { Initialize(content); }
            catch (Exception e) { Ready = false; Loader.Rollback(); Report("Ancient Wars initialization rolled back", e); }
        }

        private void Initialize(ContentDatabase content)
        {
            Loader.Prepare(content);
            Info("Template index ready.");
            string[] missing = LegacyTemplates.Validate();
            // Missing templates do not stop initialization: they are logged, and the name index is
            // dumped to the plugin folder, where valid names can be looked up.
            if (missing.Length != 0)
            {
                foreach (string value in missing) Error("[template] " + value);
                Warn("Ancient Wars: " + missing.Length + " templates missing.");
                string indexDir = System.IO.Path.Combine(BepInEx.Paths.PluginPath, "AncientWarsIndex");
                Loader.DumpNames(indexDir);
            }
            else Info("All 281 legacy template mappings resolved.");
            UnitCatalog.Build();
            Ready = true;
            Info("ANCIENT WARS READY: " + Loader.CreatedUnits.Count + " units, " + Loader.CreatedFactions.Count + " factions.");
        }
    }
}
