using System;
using System.Collections;
using System.Linq;
using AncientWars.Legacy;
using HarmonyLib;
using Landfall.TABS;
using UnityEngine;
using Xunit;

namespace AncientWars.Tests
{
    /// <summary>
    /// The rules that the build of the units rests on: registering, the template fallback, props,
    /// and the stat and weapon edits.
    /// </summary>
    public class FactoryTests
    {
        private static IDictionary Table(object owner, string field) { return (IDictionary)AccessTools.Field(owner.GetType(), field).GetValue(owner); }

        [Fact]
        public void RegisterRefusesAnIdThatEitherTableHolds()
        {
            using (var game = new Game())
            {
                game.Prepare(new[] { "blueprints\tunit_a", "blueprints\tunit_b", "factions\tHome" });
                IDictionary blueprints = Table(Loader.Native, "m_unitBlueprints"), assets = Table(Loader.Assets, "m_nonStreamableAssets");
                UnitBlueprint[] native = Loader.Native.GetUnitBlueprints().ToArray();
                UnitBlueprint copy = new UnitBlueprint(native[0]);
                assets.Add(copy.Entity.GUID, copy);

                Assert.Throws<InvalidOperationException>(() => Loader.Register(native[1], native[1], "m_unitBlueprints"));
                Assert.Throws<InvalidOperationException>(() => Loader.Register(copy, copy, "m_unitBlueprints"));
                Assert.Equal(2, blueprints.Count);
                Assert.Equal(4, assets.Count);
            }
        }

        [Fact]
        public void AUnitWithoutItsTemplateIsBuiltFromTheFirstBlueprintWithHealth()
        {
            using (var game = new Game())
            {
                game.Start();
                game.Prepare(new[] { "blueprints\tunit_a", "blueprints\tunit_b", "sprites\tKnight" });
                UnitBlueprint[] native = Loader.Native.GetUnitBlueprints().ToArray();
                native[0].health = 0f;
                var factory = new LegacyFactory();

                UnitBlueprint unit = factory.CreateUnit(18, "knight", "AW_Knight");
                Assert.Equal(1, game.Count("[create] unit knight <- unit_b"));
                Assert.Same(native[1].UnitBase, unit.UnitBase);
                Assert.NotSame(native[1].voiceBundle, unit.voiceBundle);
                Assert.Same(Resources.FindObjectsOfTypeAll<Sprite>().Single(), AccessTools.Field(typeof(DatabaseEntity), "m_spriteIcon").GetValue(unit.Entity));
                Assert.Contains(unit, Loader.Native.GetUnitBlueprints());

                unit.health = native[1].health = 0f;
                Assert.Throws<InvalidOperationException>(() => factory.CreateUnit(18, "knight 2", null));
            }
        }

        [Fact]
        public void SetClothingClonesEachPropAndMirrorsTheirData()
        {
            using (var game = new Game())
            {
                game.Prepare(new[] { "blueprints\tunit_a", "clothes\tCP_Viking_Helmet005", "clothes\tCP_TribalWaist001" });
                GameObject helmet = Loader.Native.GetCharacterProps().First();
                helmet.GetComponent<PropItem>().PropData.m_equip = UnitRig.EquipType.HandLeft;
                var factory = new LegacyFactory();
                UnitBlueprint unit = new UnitBlueprint(Loader.Native.GetUnitBlueprints().Single());

                factory.SetClothing(unit, new[] { 291, 999, 291, 0 });
                Assert.Equal(4, unit.m_props.Length);
                Assert.Null(unit.m_props[1]);
                Assert.NotSame(unit.m_props[0], unit.m_props[2]);
                Assert.Equal("CP_Viking_Helmet005_AncientWars", unit.m_props[0].name);
                Assert.Equal(new[] { UnitRig.EquipType.HandLeft, UnitRig.EquipType.HandLeft, UnitRig.EquipType.Head }, unit.m_propData.Select(d => d.m_equip));
                Assert.NotSame(helmet.GetComponent<PropItem>().PropData, unit.m_propData[0]);
                Assert.Equal(unit.m_props[0].GetComponent<PropItem>().Entity.GUID, unit.m_props[2].GetComponent<PropItem>().Entity.GUID);
                Assert.NotEqual(helmet.GetComponent<PropItem>().Entity.GUID, unit.m_props[0].GetComponent<PropItem>().Entity.GUID);
            }
        }
    
        [Fact]
        public void StatAndWeaponEditsWriteTheFieldsTheyName()
        {
            using (var game = new Game())
            {
                game.Prepare(new[] { "blueprints\tunit_a", "weapons\tScythe_1", "weapons\tBow_1" });
                var factory = new LegacyFactory();
                UnitBlueprint unit = new UnitBlueprint(Loader.Native.GetUnitBlueprints().Single());
                factory.UnitStats(unit, 300f, false, 65535, 2f, 3f, 4f, 5f, 0.5f, 1.5f, 6f, true, "Footsteps/Small", "Vocals/A", "Death/A");
                Assert.Equal(new object[] { 300f, true, 65535, 2f, 3f, 4f, 5f, 0.5f, 1.5f, 6f, true },
                    new object[] { unit.health, unit.useCustomCost, unit.customCost, unit.balanceMultiplier, unit.movementSpeedMuiltiplier, unit.turnSpeed,
                        unit.stepMultiplier, unit.minSizeRandom, unit.maxSizeRandom, unit.massMultiplier, unit.holdinigWithTwoHands });
                Assert.Equal(new[] { "Footsteps/Small", "Vocals/A", "Death/A" }, new[] { "footRef", "vocalRef", "deathRef" }.Select(f => AccessTools.Field(typeof(UnitBlueprint), f).GetValue(unit)));

                GameObject scythe = factory.CreateWeapon(10, "sou");
                factory.EditMeleeWeapon(scythe, 1.2f, 1.6f, 250f, 100f, 2f, 10f);
                MeleeWeapon melee = scythe.GetComponent<MeleeWeapon>();
                CollisionWeapon collision = scythe.GetComponent<CollisionWeapon>();
                Assert.Equal(new[] { 1.2f, 1.6f, 10f, 250f, 100f, 2f }, new[] { melee.internalCooldown, melee.maxRange, melee.requiredPowerToParry,
                    collision.damage, collision.onImpactForce, collision.screenShakeMultiplier });

                GameObject bow = factory.CreateWeapon(14, "gong");
                RangeWeapon range = bow.GetComponent<RangeWeapon>();
                GameObject arrow = range.ObjectToSpawn;
                factory.EditRangeWeapon(bow, null, 3f, 40f, 90f, 5f, 1f, 2f);
                Assert.Same(arrow, range.ObjectToSpawn);
                Assert.Equal(new[] { 3f, 40f }, new[] { range.internalCooldown, range.maxRange });
                Assert.Equal(0f, arrow.GetComponent<ProjectileHit>().damage);

                GameObject bolt = factory.CreateObject(arrow, "bolt");
                factory.EditRangeWeapon(bow, bolt, 3f, 40f, 90f, 5f, 1f, 2f);
                ProjectileHit hit = bolt.GetComponent<ProjectileHit>();
                Assert.Same(bolt, range.ObjectToSpawn);
                Assert.Equal(new[] { 90f, 5f, 1f, 2f }, new[] { hit.damage, hit.force, hit.shakeAmount, hit.blockPoweredNeeded });
                Assert.Equal(0f, arrow.GetComponent<ProjectileHit>().damage);
            }
        }
    }
}
