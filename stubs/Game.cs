// Stand-in for the game's content database (namespaces DM and Landfall.TABS): IDs and entities,
// unit blueprints, factions, the English names, and the tables that the plug-in registers into.
// The game's loading of its content is in ContentFile.cs; the parts its objects carry are in
// GameParts.cs.
using System;
using System.Collections.Generic;
using Landfall.TABS;
using UnityEngine;

namespace DM
{
    public sealed partial class ContentDatabase
    {
        /// <summary>
        /// Set once the game has loaded its content.
        /// </summary>
        private static ContentDatabase m_instance;

        private ContentDatabase(LandfallContentDatabase content, AssetLoader assets) { LandfallContentDatabase = content; AssetLoader = assets; }
        public LandfallContentDatabase LandfallContentDatabase { get; private set; }
        public AssetLoader AssetLoader { get; private set; }
    }

    /// <summary>
    /// The game's table of assets that are always loaded, by ID.
    /// </summary>
    public sealed class AssetLoader
    {
        internal readonly Dictionary<DatabaseID, UnityEngine.Object> m_nonStreamableAssets = new Dictionary<DatabaseID, UnityEngine.Object>();
    }
}

namespace Landfall.TABS
{
    /// <summary>
    /// The getters read the same tables that the plug-in writes by reflection.
    /// </summary>
    public sealed class LandfallContentDatabase
    {
        internal readonly Dictionary<DatabaseID, UnitBlueprint> m_unitBlueprints = new Dictionary<DatabaseID, UnitBlueprint>();
        internal readonly Dictionary<DatabaseID, Faction> m_factions = new Dictionary<DatabaseID, Faction>();
        internal readonly List<GameObject> m_weapons = new List<GameObject>();
        internal readonly List<GameObject> m_characterProps = new List<GameObject>();
        internal readonly List<GameObject> m_combatMoves = new List<GameObject>();
        internal readonly List<GameObject> m_unitBases = new List<GameObject>();

        public IEnumerable<UnitBlueprint> GetUnitBlueprints() { return m_unitBlueprints.Values; }
        public IEnumerable<Faction> GetFactions() { return m_factions.Values; }
        public IEnumerable<GameObject> GetWeapons() { return m_weapons; }
        public IEnumerable<GameObject> GetCharacterProps() { return m_characterProps; }
        public IEnumerable<GameObject> GetCombatMoves() { return m_combatMoves; }
        public IEnumerable<GameObject> GetUnitBases() { return m_unitBases; }
    }

    [Serializable]
    public struct DatabaseID : IEquatable<DatabaseID>
    {
        private static int lastId;
        public int modID;
        public int m_ID;

        public DatabaseID(int modID, int id) { this.modID = modID; m_ID = id; }
        /// <summary>
        /// A new ID of the game's own, never given before in this run.
        /// </summary>
        internal static DatabaseID NewID() { return new DatabaseID(0, ++lastId); }

        public bool Equals(DatabaseID other) { return modID == other.modID && m_ID == other.m_ID; }
        public override bool Equals(object obj) { return obj is DatabaseID && Equals((DatabaseID)obj); }
        public override int GetHashCode() { return modID * 397 ^ m_ID; }
        public static bool operator ==(DatabaseID a, DatabaseID b) { return a.Equals(b); }
        public static bool operator !=(DatabaseID a, DatabaseID b) { return !a.Equals(b); }
    }

    [Serializable]
    public class DatabaseEntity
    {
        public string Name;
        public DatabaseID GUID;
#pragma warning disable CS0414 // cleared by the plug-in through reflection
        private string m_unlockKey;
#pragma warning restore CS0414
        private Sprite m_spriteIcon;

        internal DatabaseEntity(string name, DatabaseID id) { Name = name; GUID = id; m_unlockKey = ""; }
        public DatabaseEntity ShallowCopy() { return (DatabaseEntity)MemberwiseClone(); }
        public void SetSpriteIcon(Sprite icon) { m_spriteIcon = icon; }
    }

    public interface IDatabaseEntity
    {
        DatabaseEntity Entity { get; }
    }

    public sealed class UnitBlueprint : ScriptableObject, IDatabaseEntity
    {
        private DatabaseEntity m_entity;
        public float health;
        public float costTweak;
        public bool useCustomCost;
        public int customCost;
        public float balanceMultiplier = 1f;
        public float movementSpeedMuiltiplier = 1f;
        public float turnSpeed = 1f;
        public float stepMultiplier = 1f;
        public float minSizeRandom = 1f;
        public float maxSizeRandom = 1f;
        public float massMultiplier = 1f;
        public float targetingPriorityMultiplier = 1f;
        public bool holdinigWithTwoHands;
        public bool excludeFromWinCondition;
        public GameObject UnitBase;
        public GameObject RightWeapon;
        public GameObject LeftWeapon;
        public GameObject[] objectsToSpawnAsChildren = new GameObject[0];
        public GameObject[] m_props = new GameObject[0];
        public PropItemData[] m_propData = new PropItemData[0];
        public VoiceBundle voiceBundle;
        // The plug-in writes these through reflection; the game's battle code would read them.
#pragma warning disable CS0169, CS0414
        private string footRef;
        private string vocalRef;
        private string deathRef;
        private UnitBlueprint[] Riders = new UnitBlueprint[0];
        private bool m_customRider;
#pragma warning restore CS0169, CS0414

        internal UnitBlueprint(DatabaseEntity entity) { m_entity = entity; }
        /// <summary>
        /// A copy of the template with an entity of its own and a new ID, so that it can be
        /// registered beside the template.
        /// </summary>
        public UnitBlueprint(UnitBlueprint template)
        {
            CopyFields(template, this, typeof(ScriptableObject), new Dictionary<UnityEngine.Object, UnityEngine.Object>());
            name = template.name;
            m_entity = template.Entity.ShallowCopy();
            m_entity.GUID = DatabaseID.NewID();
        }

        public DatabaseEntity Entity { get { return m_entity; } }
        /// <summary>
        /// The unit's riders are its own list, not a custom one chosen in the game.
        /// </summary>
        public void SetNoCustomRider() { m_customRider = false; }
    }

    public sealed class Faction : ScriptableObject, IDatabaseEntity
    {
        internal DatabaseEntity m_entity;
        public UnitBlueprint[] Units = new UnitBlueprint[0];
        public bool m_displayFaction;
        public int index;

        public DatabaseEntity Entity { get { return m_entity; } }
    }

    /// <summary>
    /// A unit's voice lines; the plug-in only copies it.
    /// </summary>
    public sealed class VoiceBundle : ScriptableObject { }

    public static class Localizer
    {
        public enum Language { English }

        private static readonly Dictionary<Language, Dictionary<string, string>> languages = new Dictionary<Language, Dictionary<string, string>>();

        /// <summary>
        /// Entity names to the language's names. A language that was never loaded throws.
        /// </summary>
        public static Dictionary<string, string> GetLanguage(Language language) { return languages[language]; }
        internal static void SetLanguage(Language language, Dictionary<string, string> names) { languages[language] = names; }
    }
}
