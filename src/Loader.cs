/*
 * Indexes native game content by name and registers new units and factions in the game's content
 * tables. Prepare must run first: it fills VDic, one case-insensitive map per category keyed by
 * raw names, English display names and prefix-stripped or space-free variants, and Lookup and Has
 * read from it. CreateUnit and CreateFaction copy a template, record its identity in Names and
 * register it in both the content database and the asset loader. CreatedUnits and CreatedFactions
 * let Rollback undo all of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DM;
using HarmonyLib;
using Landfall.TABS;
using UnityEngine;

namespace AncientWars
{
    public static class Loader
    {
        internal static ContentDatabase Content;
        internal static LandfallContentDatabase Native;
        internal static AssetLoader Assets;
        internal static readonly List<UnitBlueprint> CreatedUnits = new List<UnitBlueprint>();
        internal static readonly List<Faction> CreatedFactions = new List<Faction>();
        /// <summary>
        /// Maps each created GUID to its mod name; Owns treats an entry here as ownership.
        /// </summary>
        internal static readonly Dictionary<DatabaseID, string> Names = new Dictionary<DatabaseID, string>();
        private static Dictionary<string, string> language;
        private const int ModId = 1459449911;
        public static Dictionary<string, Dictionary<string, object>> VDic { get; private set; }
        internal static bool Ready { get; private set; }

        internal static void Prepare(ContentDatabase content)
        {
            Content = content; Native = content.LandfallContentDatabase; Assets = content.AssetLoader;
            VDic = new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
            foreach (string c in new[] { "blueprints", "weapons", "clothes", "moves", "bases", "sprites" })
                VDic.Add(c, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase));
            try { language = Localizer.GetLanguage(Localizer.Language.English); }
            catch (Exception e) { Plugin.Warn("Localizer unavailable, name aliases disabled: " + e.Message); language = new Dictionary<string, string>(); }
            foreach (UnitBlueprint b in Native.GetUnitBlueprints())
                if (b)
                {
                    Add("blueprints", b.Entity.Name, b);
                    // A blueprint can also be found by its English display text when the localizer
                    // has an entry for its entity name.
                    string localized; if (language.TryGetValue(b.Entity.Name, out localized)) Add("blueprints", localized, b);
                }
            Index("weapons", Native.GetWeapons()); Index("clothes", Native.GetCharacterProps()); Index("moves", Native.GetCombatMoves()); Index("bases", Native.GetUnitBases());
            foreach (Sprite s in Resources.FindObjectsOfTypeAll<Sprite>()) if (s) Add("sprites", s.name, s);
            Ready = true; Plugin.Info("Template index built: " + string.Join(", ", VDic.Select(p => p.Key + "=" + p.Value.Count).ToArray()));
        }
        private static void Index(string category, IEnumerable<GameObject> objects)
        {
            foreach (GameObject o in objects)
            {
                if (!o) continue;
                Add(category, o.name, o);
                // The true argument includes inactive children, so database entities on disabled
                // sub-objects still add their names as keys for the root object.
                foreach (Component c in o.GetComponentsInChildren<Component>(true))
                {
                    IDatabaseEntity e = c as IDatabaseEntity;
                    if (e != null && e.Entity != null)
                    {
                        Add(category, e.Entity.Name, o);
                        string localized; if (language.TryGetValue(e.Entity.Name, out localized)) Add(category, localized, o);
                    }
                }
            }
        }
        private static void Add(string category, string key, object value)
        {
            Dictionary<string, object> d; if (string.IsNullOrEmpty(key) || !VDic.TryGetValue(category, out d)) return;
            // The first value added under a key wins, and later objects with the same cleaned name
            // are not stored.
            key = key.Replace("(Clone)", "").Trim(); if (!d.ContainsKey(key)) d.Add(key, value);
            string stripped = key;
            // Prefixes are stripped one per pass until none match, so stacked prefixes all go:
            // "WP_W_Sword" becomes "W_Sword" and then "Sword".
            bool changed; do { changed = false; string[] prefixes = { "CP_", "P_", "W_", "WP_", "Move_", "E_", "B_", "Weapons_" };
                foreach (string p in prefixes) if (stripped.StartsWith(p, StringComparison.OrdinalIgnoreCase)) { stripped = stripped.Substring(p.Length); changed = true; break; }
            } while (changed);
            // A name yields up to four keys; for "E_Long Bow" these are "E_Long Bow", "Long Bow",
            // "LongBow" and "E_LongBow".
            if (!d.ContainsKey(stripped)) d.Add(stripped, value);
            string noSpace = stripped.Replace(" ", "");
            if (!d.ContainsKey(noSpace)) d.Add(noSpace, value);
            string noSpaceKey = key.Replace(" ", "");
            if (!d.ContainsKey(noSpaceKey)) d.Add(noSpaceKey, value);
        }
        public static object Lookup(string category, string name)
        {
            // Returns null before Prepare has run, and for an empty name, an unknown category or a
            // name with no key. The name is trimmed and matched case-insensitively.
            if (string.IsNullOrEmpty(name) || VDic == null) return null; Dictionary<string, object> d; object v;
            return VDic.TryGetValue(category, out d) && d.TryGetValue(name.Trim(), out v) ? v : null;
        }
        public static bool Has(string category, string name) { return Lookup(category, name) != null; }

        internal static string[] NamesIn(string category)
        {
            Dictionary<string, object> d; return VDic.TryGetValue(category, out d) ? d.Keys.OrderBy(x => x).ToArray() : new string[0];
        }
        /// <summary>
        /// Writes one file per category, named after it, with a count header followed by the sorted
        /// keys. An IO failure is logged as a warning and not thrown.
        /// </summary>
        internal static void DumpNames(string directory)
        {
            try
            {
                Directory.CreateDirectory(directory);
                foreach (KeyValuePair<string, Dictionary<string, object>> category in VDic)
                {
                    var lines = new List<string> { category.Key + " count=" + category.Value.Count };
                    lines.AddRange(category.Value.Keys.OrderBy(x => x, StringComparer.OrdinalIgnoreCase));
                    File.WriteAllLines(Path.Combine(directory, category.Key + ".txt"), lines.ToArray(), Encoding.UTF8);
                }
                Plugin.Info("Index dumped to " + directory);
            } catch (Exception e) { Plugin.Warn("dump failed: " + e.Message); }
        }
        private static int StableId(string text)
        {
            // Computes a 32-bit FNV-1a hash over the UTF-16 characters and masks it to a
            // non-negative int, so the same text gives the same ID on every run.
            unchecked { uint h = 2166136261; foreach (char c in text) { h ^= c; h *= 16777619; } return (int)(h & 0x7fffffff); }
        }
        internal static void Identity(IDatabaseEntity owner, string kind, string name)
        {
            // The GUID pairs ModId with a hash of kind and name, so an object keeps its ID across
            // sessions. The modified copy, with its unlock key set to an empty string, is stored
            // back into the owner's private m_entity field.
            DatabaseEntity entity = owner.Entity.ShallowCopy(); entity.GUID = new DatabaseID(ModId, StableId(kind + "/" + name));
            entity.Name = name; AccessTools.Field(typeof(DatabaseEntity), "m_unlockKey").SetValue(entity, ""); AccessTools.Field(owner.GetType(), "m_entity").SetValue(owner, entity); Names[entity.GUID] = name;
        }
        internal static void Register(IDatabaseEntity entity, UnityEngine.Object obj, string field)
        {
            IDictionary native = (IDictionary)AccessTools.Field(typeof(LandfallContentDatabase), field).GetValue(Native), asset = (IDictionary)AccessTools.Field(typeof(AssetLoader), "m_nonStreamableAssets").GetValue(Assets);
            // A GUID already present in either table aborts registration. This also catches two
            // kind/name pairs whose hashes collide.
            if (native.Contains(entity.Entity.GUID) || asset.Contains(entity.Entity.GUID)) throw new InvalidOperationException("AncientWars ID already registered: " + entity.Entity.Name);
            native.Add(entity.Entity.GUID, obj);
            // If the asset table rejects the entry, the native entry is removed before rethrowing,
            // so neither table keeps half a registration.
            try { asset.Add(entity.Entity.GUID, obj); } catch { native.Remove(entity.Entity.GUID); throw; }
        }
        internal static void Rollback()
        {
            // There is nothing to undo when Prepare never ran. Otherwise each tracked unit and
            // faction is removed from both tables by GUID and destroyed if it is still alive.
            if (Native == null) return; IDictionary assets = (IDictionary)AccessTools.Field(typeof(AssetLoader), "m_nonStreamableAssets").GetValue(Assets);
            foreach (UnitBlueprint u in CreatedUnits) { ((IDictionary)AccessTools.Field(typeof(LandfallContentDatabase), "m_unitBlueprints").GetValue(Native)).Remove(u.Entity.GUID); assets.Remove(u.Entity.GUID); if (u) UnityEngine.Object.Destroy(u); }
            foreach (Faction f in CreatedFactions) { ((IDictionary)AccessTools.Field(typeof(LandfallContentDatabase), "m_factions").GetValue(Native)).Remove(f.Entity.GUID); assets.Remove(f.Entity.GUID); if (f) UnityEngine.Object.Destroy(f); }
            CreatedUnits.Clear(); CreatedFactions.Clear(); Names.Clear();
        }
        internal static bool Owns(UnitBlueprint blueprint) { return blueprint && blueprint.Entity != null && Names.ContainsKey(blueprint.Entity.GUID); }
        internal static bool Owns(Unit unit) { return unit && unit.unitBlueprint && Owns(unit.unitBlueprint); }
        internal static void SetIdentity(Unit unit) { if (Owns(unit)) AccessTools.Field(typeof(Unit), "m_entity").SetValue(unit, unit.unitBlueprint.Entity.ShallowCopy()); }
        internal static UnitBlueprint CreateUnit(string name, UnitBlueprint template, Faction faction, Sprite icon)
        {
            if (template == null) throw new ArgumentNullException("template", "No template for unit: " + name);
            UnitBlueprint b = new UnitBlueprint(template); b.name = "AncientWars/" + name; b.Entity.Name = name; Names[b.Entity.GUID] = name;
            // The cloned voice bundle gets DontSave, which keeps Unity from saving it with a scene
            // or unloading it as unused.
            if (template.voiceBundle) { b.voiceBundle = UnityEngine.Object.Instantiate(template.voiceBundle); b.voiceBundle.hideFlags = HideFlags.DontSave; }
            b.SetNoCustomRider(); if (icon) b.Entity.SetSpriteIcon(icon);
            Register(b, b, "m_unitBlueprints"); CreatedUnits.Add(b);
            // Units is an array, so it is copied to a list, extended and replaced; a null array
            // counts as empty.
            if (faction != null) { List<UnitBlueprint> units = faction.Units == null ? new List<UnitBlueprint>() : faction.Units.ToList(); units.Add(b); faction.Units = units.ToArray(); }
            return b;
        }
        internal static Faction CreateFaction(string name, Faction template, Sprite icon)
        {
            // Without a template, the first native display faction is used, and having none
            // throws.
            if (template == null) template = Native.GetFactions().FirstOrDefault(x => x && x.m_displayFaction);
            if (template == null) throw new MissingMemberException("No display faction available as template");
            // Identity must run before Register: the clone still carries the template's GUID, and
            // Register would throw on it.
            Faction f = UnityEngine.Object.Instantiate(template); f.name = "AncientWars/" + name; Identity(f, "faction", name); f.Units = new UnitBlueprint[0];
            // The index is the faction count before registration, so with 12 native factions the
            // new one gets index 12.
            f.m_displayFaction = true; f.index = Native.GetFactions().Count(); if (icon) f.Entity.SetSpriteIcon(icon); Register(f, f, "m_factions"); CreatedFactions.Add(f); return f;
        }
        internal static void SetFactionUnits(Faction faction, params UnitBlueprint[] units)
        {
            // Replaces the whole unit list. Null becomes an empty array, and a null or destroyed
            // faction is left alone.
            if (faction) faction.Units = units ?? new UnitBlueprint[0];
        }
    }
}
