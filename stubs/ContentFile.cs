// Stand-in for the game's loading of its content. It reads a text file, one object a line,
// "category<TAB>name[<TAB>English name]", with the categories blueprints, factions, weapons,
// clothes, moves, bases and sprites. Each line makes one object in the fixed shape of its
// category and puts it where the game keeps it; then the content database's instance is set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HighlightingSystem;
using Landfall.TABS;
using UnityEngine;

namespace DM
{
    public sealed partial class ContentDatabase
    {
        public static ContentDatabase Load(string path)
        {
            var content = new LandfallContentDatabase();
            var assets = new AssetLoader();
            var english = new Dictionary<string, string>();
            string[] lines = File.ReadAllLines(path);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0) continue;
                string[] parts = lines[i].Split('\t').Select(x => x.Trim()).ToArray();
                if (parts.Length < 2 || parts[1].Length == 0) throw new FormatException(path + ":" + (i + 1) + ": no name");
                string name = parts[1];
                if (parts.Length > 2 && parts[2].Length != 0) english[name] = parts[2];
                switch (parts[0])
                {
                    case "blueprints":
                        UnitBlueprint blueprint = ContentShapes.Blueprint(name);
                        content.m_unitBlueprints.Add(blueprint.Entity.GUID, blueprint);
                        assets.m_nonStreamableAssets.Add(blueprint.Entity.GUID, blueprint);
                        break;
                    case "factions":
                        Faction faction = ContentShapes.Faction(name, content.m_factions.Count);
                        content.m_factions.Add(faction.Entity.GUID, faction);
                        assets.m_nonStreamableAssets.Add(faction.Entity.GUID, faction);
                        break;
                    case "weapons": content.m_weapons.Add(ContentShapes.Weapon(name)); break;
                    case "clothes": content.m_characterProps.Add(ContentShapes.Prop(name)); break;
                    case "moves": content.m_combatMoves.Add(ContentShapes.Move(name)); break;
                    case "bases": content.m_unitBases.Add(ContentShapes.Base(name)); break;
                    case "sprites": new Sprite { name = name }; break;
                    default: throw new FormatException(path + ":" + (i + 1) + ": unknown category " + parts[0]);
                }
            }
            Localizer.SetLanguage(Localizer.Language.English, english);
            m_instance = new ContentDatabase(content, assets);
            return m_instance;
        }
    }
}

namespace Landfall.TABS
{
    /// <summary>
    /// One fixed shape a category, carrying every part that the plug-in reads or edits on objects
    /// of that category.
    /// </summary>
    internal static class ContentShapes
    {
        internal static UnitBlueprint Blueprint(string name)
        {
            return new UnitBlueprint(Entity(name))
            {
                name = name,
                health = 100f,
                UnitBase = Base(name + "_Base"),
                voiceBundle = new VoiceBundle { name = name + "_Voice" }
            };
        }

        internal static Faction Faction(string name, int index)
        {
            return new Faction { name = name, m_entity = Entity(name), m_displayFaction = true, index = index };
        }

        internal static GameObject Weapon(string name)
        {
            var weapon = new GameObject(name);
            weapon.AddComponent<WeaponItem>().m_entity = Entity(name);
            weapon.AddComponent<MeleeWeapon>();
            weapon.AddComponent<RangeWeapon>().ObjectToSpawn = Projectile(name + "_Projectile");
            weapon.AddComponent<CollisionWeapon>();
            weapon.AddComponent<CollisionSound>();
            weapon.AddComponent<MeleeWeaponStick>();
            weapon.AddComponent<TeamColor>();
            Child(weapon, "Mesh").AddComponent<MeshRenderer>().sharedMaterials = Materials(name, 4);
            foreach (string part in new[] { "ForcePoint", "RightHand", "LeftHand" }) Child(weapon, part);
            return weapon;
        }

        /// <summary>
        /// A projectile whose hit adds an effect; both are objects of their own, as the weapon
        /// only points at them.
        /// </summary>
        private static GameObject Projectile(string name)
        {
            var projectile = new GameObject(name);
            projectile.AddComponent<ProjectileHit>();
            var effect = new GameObject(name + "_Effect");
            projectile.AddComponent<ProjectileHitAddEffect>().EffectPrefab = effect.AddComponent<UnitEffectBase>();
            effect.AddComponent<Effect_IceArrow>();
            effect.AddComponent<PlaySoundEffect>();
            return projectile;
        }

        internal static GameObject Prop(string name)
        {
            var prop = new GameObject(name);
            PropItem item = prop.AddComponent<PropItem>();
            item.m_entity = Entity(name);
            item.PropData = new PropItemData();
            prop.AddComponent<TeamColor>();
            Child(prop, "Mesh").AddComponent<SkinnedMeshRenderer>().sharedMaterials = Materials(name, 4);
            return prop;
        }

        internal static GameObject Move(string name)
        {
            var move = new GameObject(name);
            move.AddComponent<SpawnObject>().objectToSpawn = new GameObject(name + "_Spawned");
            return move;
        }

        internal static GameObject Base(string name)
        {
            var body = new GameObject(name);
            Unit unit = body.AddComponent<Unit>();
            unit.m_entity = Entity(name);
            DataHandler data = unit.data = body.AddComponent<DataHandler>();
            data.torso = Child(body, "Torso").transform;
            data.hip = Child(body, "Hip").transform;
            data.head = Child(body, "Head").transform;
            data.rightArm = Child(body, "ArmRight").transform;
            data.leftArm = Child(body, "ArmLeft").transform;
            data.legLeft = Child(body, "LegLeft").transform;
            data.legRight = Child(body, "LegRight").transform;
            data.footLeft = Child(body, "FootLeft").transform;
            data.footRight = Child(body, "FootRight").transform;
            Child(body, "Body").AddComponent<SkinnedMeshRenderer>().sharedMaterials = Materials(name, 1);
            body.AddComponent<Highlighter>();
            var eye = new GameObject(name + "_Eye");
            eye.AddComponent<MeshRenderer>().sharedMaterials = Materials(eye.name, 1);
            body.AddComponent<EyeSpawner>().eyeObject = eye;
            return body;
        }

        private static DatabaseEntity Entity(string name) { return new DatabaseEntity(name, DatabaseID.NewID()); }

        private static GameObject Child(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }

        private static Material[] Materials(string name, int count)
        {
            return Enumerable.Range(0, count).Select(i => new Material { name = name + "_" + i }).ToArray();
        }
    }
}
