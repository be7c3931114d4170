/*
 * Maps legacy integer indices to live game objects: an index becomes a name through a LegacyTables
 * table, the name is expanded into spelling variants tried against Loader.Lookup, and the first
 * match of the right type is cached. Blueprints use their own cache, and factions are picked by
 * position from Loader.Native's faction list, not by name. Failures go through Warn, which reports
 * each distinct message once. Validate runs every table entry through the same lookups, and
 * ClearCache empties all four stores, so lookups and warnings start fresh.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Landfall.TABS;
using UnityEngine;

namespace AncientWars.Legacy
{
    /// <summary>
    /// The middle of the translation chain: catalog entry → prefab. Legacy gives us an index, the
    /// tables give us the Unity object name, and <see cref="Loader"/> holds the live prefabs.
    /// </summary>
    internal static class LegacyTemplates
    {
        /// <summary>
        /// Keyed "category#index", e.g. "weapons#3". Only hits are stored, so a miss is retried on
        /// every call.
        /// </summary>
        private static readonly Dictionary<string, GameObject> cache = new Dictionary<string, GameObject>();
        private static readonly Dictionary<int, UnitBlueprint> units = new Dictionary<int, UnitBlueprint>();
        private static readonly Dictionary<int, Faction> factions = new Dictionary<int, Faction>();
        /// <summary>
        /// Holds "what:index:detail" keys already logged, so repeated misses warn once.
        /// </summary>
        private static readonly HashSet<string> reported = new HashSet<string>();

        // ------------------------------------------------------------------
        // Lookups by legacy index, used by LegacyDatabase and LegacyFactory
        // ------------------------------------------------------------------

        internal static UnitBlueprint BlueprintByIndex(int index)
        {
            // Only non-null blueprints are cached, so an unresolved index repeats the name lookup
            // each time.
            if (units.TryGetValue(index, out var hit)) return hit;

            var name = Name(LegacyTables.UnitNames, index, "Units");
            if (name == null) return null;

            hit = Lookup<UnitBlueprint>("blueprints", name);
            if (hit) units[index] = hit;
            return hit;
        }

        internal static GameObject WeaponByIndex(int index) =>
            Resolve("weapons", LegacyTables.WeaponNames, index, "Weapon");

        internal static GameObject BaseByIndex(int index) =>
            Resolve("bases", LegacyTables.BaseNames, index, "UnitBase");

        internal static GameObject MoveByIndex(int index) =>
            Resolve("moves", LegacyTables.MoveNames, index, "CombatMove");

        internal static GameObject ClothingByIndex(int index) =>
            Resolve("clothes", LegacyTables.ClothingNames, index, "Clothing");

        internal static Faction FactionByIndex(int index)
        {
            if (factions.TryGetValue(index, out var hit)) return hit;

            // A missing Native or a null list returns null with no warning and nothing cached.
            var all = Loader.Native?.GetFactions();
            if (all == null) return null;

            // Null or destroyed factions are dropped before indexing, so with [A, null, B] index 1
            // gives B.
            var ordered = new List<Faction>();
            foreach (var f in all)
            {
                if (f) ordered.Add(f);
            }

            if (index < 0 || index >= ordered.Count)
            {
                Warn("Factions", index, $"out of range ({ordered.Count})");
                return null;
            }

            hit = ordered[index];
            factions[index] = hit;
            return hit;
        }

        // ------------------------------------------------------------------
        // The name → prefab bridge
        // ------------------------------------------------------------------

        private static GameObject Resolve(string category, Dictionary<int, string> table, int index, string label)
        {
            // Separate categories share one dictionary, so the key includes the category to keep
            // "weapons#3" and "bases#3" apart.
            var key = category + "#" + index;
            if (cache.TryGetValue(key, out var hit)) return hit;

            var name = Name(table, index, label);
            if (name == null) return null;

            hit = Lookup<GameObject>(category, name);
            if (hit)
            {
                cache[key] = hit;
            }
            else
            {
                // Lookup has already warned by category with no index; this adds a warning tied to
                // the label and index.
                Warn(label, index, name);
            }
            return hit;
        }

        private static string Name(Dictionary<int, string> table, int index, string label)
        {
            // A null table, absent key and empty name all give the same "no mapping" warning and a
            // null result.
            if (table == null || !table.TryGetValue(index, out var name) || string.IsNullOrEmpty(name))
            {
                Warn(label, index, "no mapping");
                return null;
            }
            return name;
        }

        /// <summary>
        /// <see cref="Loader.Lookup"/> is an exact Unity-name match, and the real names may carry
        /// suffixes the table names lack. Try the name verbatim first, then the suffix-restored forms.
        /// </summary>
        private static T Lookup<T>(string category, string name) where T : UnityEngine.Object
        {
            foreach (var candidate in Candidates(name))
            {
                // The type test means an object of another type under a matching name is skipped
                // and the next candidate tried.
                if (Loader.Lookup(category, candidate) is T hit) return hit;
            }

            Warn(category, -1, name);
            return null;
        }

        private static IEnumerable<string> Candidates(string name)
        {
            if (string.IsNullOrEmpty(name)) yield break;

            // For "Sword_1 Weapons_VB": stripped is "Sword_1" and bare is "Sword", so the order
            // starts "Sword_1 Weapons_VB", "Sword_1", "Sword", then "Sword Weapons_VB" and
            // "SwordWeapons_VB". The suffix needs leading whitespace to be removed.
            var stripped = Regex.Replace(name, @"\s+(Weapons|Prefabs|UnitBases|Clothing|Sprites)_VB$",
                "", RegexOptions.IgnoreCase);
            var bare = Regex.Replace(stripped, @"_1$", "");
            yield return name;

            if (stripped != name) yield return stripped;

            // When there is no "_1" to remove, forms with "_1" put back are tried before the plain
            // suffixed ones.
            if (bare == stripped)
            {
                foreach (var suffix in new[] { "Weapons_VB", "Prefabs_VB", "UnitBases_VB", "Clothing_VB" })
                {
                    yield return stripped + "_1 " + suffix;
                    yield return stripped + "_1" + suffix;
                }
            }

            if (bare != stripped) yield return bare;

            // Each suffix is tried with and without a space, on bare first. Some candidates can
            // repeat, but the first hit returns.
            foreach (var stem in new[] { bare, stripped })
            {
                if (string.IsNullOrEmpty(stem)) continue;
                foreach (var suffix in new[] { "Weapons_VB", "Prefabs_VB", "UnitBases_VB", "Clothing_VB" })
                {
                    yield return stem + " " + suffix;
                    yield return stem + suffix;
                }
            }

            // Legacy's constants separate words with underscores where the game name uses spaces.
            var spaced = bare.Replace('_', ' ');
            // E.g. "Long_Bow" becomes "Long Bow".
            if (spaced != bare) yield return spaced;

            // ...and some were never separated at all.
            string joined = bare.Replace("_", "").Replace(" ", "");
            // E.g. "Long_Bow" becomes "LongBow".
            if (joined != bare) yield return joined;

            var squashed = spaced.Replace(" ", "");
            if (squashed != spaced) yield return squashed;
        }

        private static void Warn(string what, int index, string detail)
        {
            var key = what + ":" + index + ":" + detail;
            if (!reported.Add(key)) return;
            // An index of -1 leaves out the bracketed index, as when Lookup warns by category.
            Plugin.Warn($"[template] {what}" + (index >= 0 ? $"[{index}]" : "") + $" -> {detail}");
        }

        // ------------------------------------------------------------------
        // Diagnostics
        // ------------------------------------------------------------------

        /// <summary>Table entries that the live catalogs cannot supply.</summary>
        internal static string[] Validate()
        {
            var missing = new List<string>();

            // These calls go through the normal lookups, so Validate also fills the caches and
            // logs warnings.
            Collect(missing, "Units", LegacyTables.UnitNames, i => BlueprintByIndex(i) != null);
            Collect(missing, "Weapons", LegacyTables.WeaponNames, i => WeaponByIndex(i) != null);
            Collect(missing, "UnitBases", LegacyTables.BaseNames, i => BaseByIndex(i) != null);
            Collect(missing, "CombatMoves", LegacyTables.MoveNames, i => MoveByIndex(i) != null);
            Collect(missing, "CharacterProps", LegacyTables.ClothingNames, i => ClothingByIndex(i) != null);

            return missing.ToArray();
        }

        private static void Collect(List<string> missing, string label, Dictionary<int, string> table, Func<int, bool> resolve)
        {
            foreach (var kv in table)
            {
                // Entries look like "Units[4] SomeName", using the table's own name and not a
                // resolved one.
                if (!resolve(kv.Key)) missing.Add($"{label}[{kv.Key}] {kv.Value}");
            }
        }

        internal static void ClearCache()
        {
            cache.Clear();
            units.Clear();
            factions.Clear();
            // Clearing the reported set lets warnings already shown appear again after a reload.
            reported.Clear();
        }
    }
}
