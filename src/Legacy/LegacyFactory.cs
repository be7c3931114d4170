/*
 * Builds game content by cloning templates from LegacyTemplates into one hidden, inactive pool
 * object, renaming the copies and registering them through Loader.Identity, then lets callers
 * adjust unit, weapon, projectile, clothing and faction data on them. The pool created in the
 * constructor is the parent of every clone, so it must exist before any Create method runs.
 * Clothing flows from CreateClothing or caller arrays into a blueprint's m_props, and
 * MirrorPropData then rebuilds m_propData from those props. Private blueprint fields are written
 * through Harmony reflection, and sprite names are resolved through Loader lookups with a suffix
 * fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using HighlightingSystem;
using Landfall.TABS;
using UnityEngine;

namespace AncientWars.Legacy
{
    internal sealed class LegacyFactory
    {
        /// <summary>
        /// Transform of the pool host; every clone is instantiated under it.
        /// </summary>
        private readonly Transform pool;

        internal LegacyFactory()
        {
            // One host per factory instance; each new factory makes its own pool object.
            var host = new GameObject("AncientWars/AssetPool");
            // Inactive, so clones parented here are inactive in the hierarchy and their components
            // do not wake up while they sit in the pool.
            host.SetActive(false);
            // DontSave keeps the pool out of saved scenes and from being unloaded as an unused
            // asset.
            host.hideFlags = HideFlags.DontSave;

            this.pool = host.transform;
            this.Pool = host;
        }

        /// <summary>
        /// The same host object as pool, exposed as a GameObject for callers.
        /// </summary>
        internal GameObject Pool { get; private set; }

        internal UnitBlueprint CreateUnit(int unitToCopy, string name, string spriteName)
        {
            UnitBlueprint template = LegacyTemplates.BlueprintByIndex(unitToCopy);
            if (!template)
            {
                Plugin.Warn("[create] no template for unit " + name + " (index " + unitToCopy + ")");
                // Fallback takes the first native blueprint with positive health; only when none
                // exists does creation fail with an exception.
                template = Loader.Native.GetUnitBlueprints().FirstOrDefault(u => u && u.health > 0f);
                if (!template) throw new InvalidOperationException("No unit template at all");
            }

            // The sprite may be null when ResolveSprite finds nothing under either name form.
            UnitBlueprint created = Loader.CreateUnit(name, template, null, ResolveSprite(spriteName));
            Plugin.Info("[create] unit " + name + " <- " + template.Entity.Name);
            return created;
        }

        internal GameObject CreateWeapon(int weaponIndexToClone, string name)
        {
            GameObject template = LegacyTemplates.WeaponByIndex(weaponIndexToClone);
            if (!template)
            {
                Plugin.Warn("[create] no weapon template for " + name + " (index " + weaponIndexToClone + ")");
                return null;
            }

            // worldPositionStays is false, so the copy keeps the template's local transform
            // relative to the pool.
            GameObject copy = UnityEngine.Object.Instantiate(template, this.pool, false);
            copy.name = "AncientWars/" + name;
            // Each node of the copy gets the flags, not just the root, because the recursion walks
            // the whole hierarchy.
            this.SetFlagsChildren(copy.transform, HideFlags.HideAndDontSave);

            // Inactive children are included, so every WeaponItem in the copy is registered under
            // the caller's name.
            foreach (WeaponItem weapon in copy.GetComponentsInChildren<WeaponItem>(true))
                Loader.Identity(weapon, "weapon", name);
            return copy;
        }

        internal GameObject CreateClothing(int clothingIndexToClone)
        {
            GameObject template = LegacyTemplates.ClothingByIndex(clothingIndexToClone);
            if (!template)
            {
                Plugin.Warn("[create] no clothing at index " + clothingIndexToClone);
                return null;
            }

            GameObject copy = UnityEngine.Object.Instantiate(template, this.pool, false);
            // The suffix marks the clone while the template's name is kept as its prefix.
            copy.name = template.name + "_AncientWars";
            this.SetFlagsChildren(copy.transform, HideFlags.HideAndDontSave);

            // the clone is identified by the source prop's native name,
            // not by our copy's "_AncientWars" suffix
            PropItem source = template.GetComponent<PropItem>();
            string nativeName = source && source.Entity != null ? source.Entity.Name : template.name;

            // Every PropItem in the copy, active or not, is registered with the same native name.
            foreach (PropItem prop in copy.GetComponentsInChildren<PropItem>(true))
                Loader.Identity(prop, "clothing", nativeName);
            return copy;
        }

        internal void SetClothing(UnitBlueprint unitBlueprint, int[] propList)
        {
            if (!unitBlueprint || propList == null) return;

            // A missing index yields a null entry, so m_props can hold nulls; for propList {3, 99}
            // with 99 missing, m_props is [clone, null] and m_propData has one entry.
            var props = new List<GameObject>();
            for (int i = 0; i < propList.Length; i++)
                props.Add(this.CreateClothing(propList[i]));

            unitBlueprint.m_props = props.ToArray();
            MirrorPropData(unitBlueprint);
        }

        internal void SetClothing2(UnitBlueprint unitBlueprint, GameObject[] propList)
        {
            if (!unitBlueprint) return;
            // Unlike SetClothing, the given objects are used as they are without cloning; a null
            // array becomes empty, giving an empty m_propData.
            unitBlueprint.m_props = propList ?? new GameObject[0];
            MirrorPropData(unitBlueprint);
        }

        /// <summary>
        /// Rebuilds the blueprint's m_propData from the PropItem data of
        /// each of its props.
        /// </summary>
        private static void MirrorPropData(UnitBlueprint unitBlueprint)
        {
            GameObject[] props = unitBlueprint.m_props;
            if (props == null) return;

            var data = new List<PropItemData>();
            foreach (GameObject prop in props)
            {
                // Null entries are skipped, so m_propData can be shorter than m_props and indices
                // need not line up.
                if (!prop) continue;
                // Includes inactive children, which matters for pooled clones that are inactive in
                // the hierarchy.
                PropItem propItem = prop.GetComponentInChildren<PropItem>(true);
                // A prop without PropItem or PropData still contributes a fresh default entry. The
                // data is read at this moment, so a later SetEquip, which replaces PropData with a
                // new object, shows here only if mirroring runs again.
                data.Add(propItem != null && propItem.PropData != null ? propItem.PropData : new PropItemData());
            }
            unitBlueprint.m_propData = data.ToArray();
        }

        internal GameObject CreateUnitBase(int unitBaseToCopy)
        {
            GameObject template = LegacyTemplates.BaseByIndex(unitBaseToCopy);
            if (!template)
            {
                Plugin.Warn("[create] no unit base at index " + unitBaseToCopy);
                return null;
            }

            // Same cloning path as weapons: parented to the pool, local transform kept, hidden
            // recursively.
            GameObject copy = UnityEngine.Object.Instantiate(template, this.pool, false);
            copy.name = template.name + "_AncientWars";
            this.SetFlagsChildren(copy.transform, HideFlags.HideAndDontSave);

            // the copy must not keep the template's highlighter
            Highlighter highlighter = copy.GetComponentInChildren<Highlighter>(true);
            // Only the first Highlighter found is removed, and Destroy takes effect at the end of
            // the frame rather than immediately.
            if (highlighter) UnityEngine.Object.Destroy(highlighter);

            foreach (Unit unit in copy.GetComponentsInChildren<Unit>(true))
                Loader.Identity(unit, "base", template.name);
            return copy;
        }

        internal GameObject CreateCombatMove(int moveIndexToCopy)
        {
            GameObject template = LegacyTemplates.MoveByIndex(moveIndexToCopy);
            if (!template)
            {
                Plugin.Warn("[create] no combat move at index " + moveIndexToCopy);
                return null;
            }

            GameObject copy = UnityEngine.Object.Instantiate(template, this.pool, false);
            copy.name = template.name + "_AncientWars";
            this.SetFlagsChildren(copy.transform, HideFlags.HideAndDontSave);
            // Unlike the other Create methods, combat moves are not passed to Loader.Identity.
            return copy;
        }

        internal GameObject CreateObject(GameObject objectToClone, string name)
        {
            // Caller supplies the source object directly instead of an index; a missing source
            // gives null.
            if (!objectToClone) return null;

            GameObject copy = UnityEngine.Object.Instantiate(objectToClone, this.pool, false);
            copy.name = "AncientWars/" + name;
            this.SetFlagsChildren(copy.transform, HideFlags.HideAndDontSave);
            return copy;
        }

        internal T CreateEffect<T>(T effectToClone, string name) where T : UnitEffectBase
        {
            if (!effectToClone) return default(T);

            // Instantiating a component clones its whole GameObject and returns the matching
            // component on the copy.
            T copy = UnityEngine.Object.Instantiate(effectToClone, this.pool, false);
            // Setting a component's name renames its GameObject.
            copy.name = "AncientWars/" + name;
            this.SetFlagsChildren(copy.transform, HideFlags.HideAndDontSave);
            return copy;
        }

        internal void UnitStats(UnitBlueprint unitBlueprint, float health, bool calCost, ushort cost,
            float bal, float speed, float turn, float step, float minSize, float maxSize,
            float mass, bool holding, string foot, string vocal, string death)
        {
            if (!unitBlueprint) return;
            unitBlueprint.health = health;
            // With calCost set, the game calculates the cost and the given cost is not used.
            unitBlueprint.useCustomCost = !calCost;
            // The ushort keeps the cost between 0 and 65535.
            unitBlueprint.customCost = cost;
            unitBlueprint.balanceMultiplier = bal;
            unitBlueprint.movementSpeedMuiltiplier = speed;
            unitBlueprint.turnSpeed = turn;
            unitBlueprint.stepMultiplier = step;
            unitBlueprint.minSizeRandom = minSize;
            unitBlueprint.maxSizeRandom = maxSize;
            unitBlueprint.massMultiplier = mass;
            unitBlueprint.holdinigWithTwoHands = holding;

            // These three are written by field name through reflection; a field that cannot be
            // found is skipped without a log entry.
            SetPrivate(unitBlueprint, "footRef", foot);
            SetPrivate(unitBlueprint, "vocalRef", vocal);
            SetPrivate(unitBlueprint, "deathRef", death);
        }

        private static void SetPrivate(object target, string field, object value)
        {
            try
            {
                // AccessTools.Field finds the field by name whether or not it is public.
                FieldInfo info = AccessTools.Field(target.GetType(), field);
                if (info != null) info.SetValue(target, value);
            }
            catch (Exception exception) { Plugin.Warn("[stats] cannot set " + field + ": " + exception.Message); }
        }

        internal void SetRiders(UnitBlueprint unitBlueprint, UnitBlueprint[] riders)
        {
            if (!unitBlueprint) return;
            // The riders array is stored as given, including null.
            SetPrivate(unitBlueprint, "Riders", riders);
        }

        internal Faction CreateFaction(int factionToCopy, string name, string spriteName)
        {
            // The template is the faction at factionToCopy, counted as FactionByIndex counts.
            Faction template = LegacyTemplates.FactionByIndex(factionToCopy);
            if (!template)
            {
                Plugin.Warn("[create] no faction template for " + name);
                return null;
            }

            // The new faction is built from the template with the given name and the resolved
            // sprite, which may be null.
            Faction created = Loader.CreateFaction(name, template, ResolveSprite(spriteName));
            Plugin.Info("[create] faction " + name);
            return created;
        }

        internal PropItemData SetEquip(GameObject prop)
        {
            if (!prop) return null;
            PropItem propItem = prop.GetComponentInChildren<PropItem>(true);
            if (!propItem) return null;

            // A new data object is built from the existing one, so the previous PropData object is
            // left unchanged.
            PropItemData data = propItem.PropData != null ? new PropItemData(propItem.PropData) : new PropItemData();
            UnitRig.EquipType equip = UnitRig.EquipType.Head;
            // The top object's name decides the slot: "Sword_Left" gives HandLeft, "Shield_Right"
            // gives HandRight, "Helmet" stays Head; "left" is checked first, so a name containing
            // both gives HandLeft.
            string lowered = prop.name.ToLowerInvariant();
            if (lowered.Contains("left")) equip = UnitRig.EquipType.HandLeft;
            else if (lowered.Contains("right")) equip = UnitRig.EquipType.HandRight;
            data.m_equip = equip;
            propItem.PropData = data;
            return data;
        }

        internal void EditMeleeWeapon(GameObject gameObject, float cooldown, float range, float damage,
            float force, float shake, float parry)
        {
            if (!gameObject) return;

            // Melee timing, range and parry sit on MeleeWeapon while damage, force and shake sit
            // on CollisionWeapon; each is set only if present.
            MeleeWeapon melee = gameObject.GetComponentInChildren<MeleeWeapon>(true);
            if (melee)
            {
                melee.internalCooldown = cooldown;
                melee.maxRange = range;
                melee.requiredPowerToParry = parry;
            }

            CollisionWeapon collision = gameObject.GetComponentInChildren<CollisionWeapon>(true);
            if (collision)
            {
                collision.damage = damage;
                collision.onImpactForce = force;
                collision.screenShakeMultiplier = shake;
            }
        }

        internal void EditRangeWeapon(GameObject gameObject, GameObject objectToSpawn, float cooldown,
            float range, float damage, float force, float shake, float block)
        {
            if (!gameObject) return;

            RangeWeapon ranged = gameObject.GetComponentInChildren<RangeWeapon>(true);
            if (ranged)
            {
                // A null objectToSpawn keeps the weapon's current spawn object.
                if (objectToSpawn) ranged.ObjectToSpawn = objectToSpawn;
                ranged.internalCooldown = cooldown;
                ranged.maxRange = range;
            }

            // Projectile stats go onto objectToSpawn when one is given, which may be a shared
            // object used by other weapons; otherwise the weapon itself is searched. This runs
            // even when no RangeWeapon was found.
            ProjectileHit projectile = (objectToSpawn ? objectToSpawn : gameObject).GetComponentInChildren<ProjectileHit>(true);
            if (projectile)
            {
                projectile.damage = damage;
                projectile.force = force;
                projectile.shakeAmount = shake;
                projectile.blockPoweredNeeded = block;
            }
        }

        internal void SetFlagsChildren(Transform child, HideFlags flag)
        {
            if (!child) return;
            // Depth-first: the node is set, then each child recursively, so every descendant ends
            // with the same flags.
            child.gameObject.hideFlags = flag;
            for (int i = 0; i < child.childCount; i++)
                this.SetFlagsChildren(child.GetChild(i), flag);
        }

        internal void PaintMaterial(Renderer renderer, int index, Color color)
        {
            if (!renderer) return;
            // Reading renderer.materials gives this renderer its own material instances, so the
            // color change does not reach other renderers that use the same material.
            Material[] materials = renderer.materials;
            if (materials == null || index < 0 || index >= materials.Length) return;
            materials[index].color = color;
        }

        internal T PropComp<T>(GameObject[] props, int index) where T : Component
        {
            GameObject gameObject = this.Prop(props, index);
            if (!gameObject) return default(T);
            // Returns the first T in the prop, searching inactive children as well.
            return gameObject.GetComponentInChildren<T>(true);
        }

        internal T[] PropComps<T>(GameObject[] props, int index) where T : Component
        {
            GameObject gameObject = this.Prop(props, index);
            if (!gameObject) return new T[0];
            return gameObject.GetComponentsInChildren<T>(true);
        }

        internal GameObject Prop(GameObject[] props, int index)
        {
            // Out-of-range or null input gives null instead of an exception.
            if (props == null || index < 0 || index >= props.Length) return null;
            return props[index];
        }

        internal Material SharedMaterial(GameObject[] props, int propIndex, int materialIndex)
        {
            Renderer renderer = this.PropComp<Renderer>(props, propIndex);
            if (!renderer) return null;
            // sharedMaterials are the assets used by every renderer with them, so the chosen one
            // is cloned and edits to the returned material leave the original untouched.
            Material[] materials = renderer.sharedMaterials;
            if (materials == null || materialIndex < 0 || materialIndex >= materials.Length) return null;
            Material original = materials[materialIndex];
            if (!original) return null;
            return UnityEngine.Object.Instantiate(original);
        }

        internal void AddToFaction(UnitBlueprint bp, Faction faction)
        {
            if (!bp || !faction) return;
            // The array is rebuilt with the unit appended; no duplicate check is made, so adding
            // the same blueprint twice lists it twice.
            var list = faction.Units == null ? new List<UnitBlueprint>() : faction.Units.ToList();
            list.Add(bp);
            faction.Units = list.ToArray();
        }

        private static Sprite ResolveSprite(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (Loader.Lookup("sprites", name) is Sprite direct) return direct;
            // retry with the part after the last underscore
            int cut = name.LastIndexOf('_');
            // For "AncientWars_Spearman" the full name is tried first, then "Spearman"; cut > 0
            // means a name starting with its only underscore is never trimmed.
            if (cut > 0 && Loader.Lookup("sprites", name.Substring(cut + 1)) is Sprite trimmed) return trimmed;
            return null;
        }
    }
}
