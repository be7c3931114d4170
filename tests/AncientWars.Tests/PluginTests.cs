using System.Collections;
using System.IO;
using System.Linq;
using BepInEx;
using DM;
using HarmonyLib;
using Landfall.TABS;
using UnityEngine;
using Xunit;

namespace AncientWars.Tests
{
    /// <summary>
    /// The plug-in as the mod loader joins it: added to a game object, then sent Update each frame.
    /// </summary>
    public class PluginTests
    {
        [Fact]
        public void AwakeLogsThatItWaitsAndAppliesItsPatches()
        {
            using (var game = new Game())
            {
                game.Start();
                Assert.Equal(1, game.Count("Ancient Wars port 1.0.1 loaded; waiting for native content."));
                Assert.Equal(0, game.Count("failed"));
            }
        }

        [Fact]
        public void WaitsForABlueprintAndADisplayFactionThenInitializesOnce()
        {
            using (var game = new Game())
            {
                game.Start();
                game.Poll();
                game.Load(new[] { "blueprints\tunit_a" });
                game.Poll();
                game.Load(new[] { "factions\tHome" });
                game.Poll();
                Assert.False(Plugin.Attempted);

                game.Load(new[] { "blueprints\tunit_a", "factions\tHome" });
                // The next poll is a second away.
                game.Frame();
                Assert.False(Plugin.Attempted);
                game.Poll();
                game.Poll();
                Assert.True(Plugin.Attempted);
                Assert.Equal(1, game.Count("Template index ready."));
            }
        }

        [Fact]
        public void MissingTemplatesAreListedAndTheIndexIsWritten()
        {
            using (var game = new Game())
            {
                game.Load(Game.ContentWithout("unit_knight", "Bow_1 Weapons_VB", "Kick_Harpooner_L", "CP_TribalWaist001"));
                game.Start();
                game.Poll();

                string[] missing = game.Log.ToString().Split('\n').Where(l => l.Contains("] [template] ") && !l.Contains("->"))
                    .Select(l => l.Substring(l.IndexOf("[template] ") + 11).Trim()).ToArray();
                Assert.Equal(new[]
                {
                    "Units[18] Knight", "Weapons[14] Bow_1", "CombatMoves[32] Kick_Harpooner_L", "CombatMoves[33] Kick_Harpooner_L",
                    "CombatMoves[34] Kick_Harpooner_L", "CombatMoves[35] Kick_Harpooner_L", "CharacterProps[0] CP_TribalWaist001",
                    "CharacterProps[3] CP_TribalWaist001"
                }, missing);
                Assert.Equal(1, game.Count("Ancient Wars: 8 templates missing."));
                string weapons = Path.Combine(Paths.PluginPath, "AncientWarsIndex", "weapons.txt");
                Assert.Equal("weapons count=" + Loader.VDic["weapons"].Count, File.ReadLines(weapons).First().Trim('\uFEFF'));
                Assert.Contains("KingSword_1Weapons_VB", File.ReadAllLines(weapons));
                Assert.Equal(6, Directory.GetFiles(Path.Combine(Paths.PluginPath, "AncientWarsIndex"), "*.txt").Length);
                // The units made from the missing Knight are built from the fallback template.
                Assert.Equal(2, game.Count("[create] no template for unit "));
                Assert.Equal(1, game.Count("[create] unit 戚家军神勇巨盾营 <- unit_halfling"));
                Assert.Equal(1, game.Count("ANCIENT WARS READY: 97 units, 4 factions."));
            }
        }

        [Fact]
        public void BuildsTheUnitsAndFactionsWithStableIds()
        {
            DatabaseID[] firstIds;
            using (var game = new Game())
            {
                game.Load(Game.DefaultContent);
                game.Start();
                game.Poll();

                Assert.Equal(1, game.Count("All 281 legacy template mappings resolved."));
                Assert.Equal(0, game.Count("[unit]"));
                Assert.Equal(1, game.Count("ANCIENT WARS READY: 97 units, 4 factions."));
                LandfallContentDatabase tables = game.Content.LandfallContentDatabase;
                Faction[] added = tables.GetFactions().Skip(11).ToArray();
                Assert.Equal(new[] { "Armers 25", "figure 24", "oldage qi 4", "oldage war 8" }, added.Select(f => f.Entity.Name + " " + f.Units.Length));
                Assert.Equal(17 + 97, tables.GetUnitBlueprints().Count());
                IDictionary assets = (IDictionary)AccessTools.Field(typeof(AssetLoader), "m_nonStreamableAssets").GetValue(game.Content.AssetLoader);
                Assert.All(Loader.CreatedUnits.Cast<Object>().Concat(added), x => Assert.Same(x, assets[((IDatabaseEntity)x).Entity.GUID]));

                UnitBlueprint thrower = added[0].Units.Single(u => u.Entity.Name == "巴伐利亚投矛手");
                Assert.Equal(new object[] { 260f, false, 120, -200f, 1.1f, "Footsteps/Small" }, new object[] { thrower.health, thrower.useCustomCost,
                    thrower.customCost, thrower.costTweak, thrower.movementSpeedMuiltiplier, AccessTools.Field(typeof(UnitBlueprint), "footRef").GetValue(thrower) });
                Assert.Equal("mao", thrower.RightWeapon.GetComponent<WeaponItem>().Entity.Name);
                CollisionWeapon shield = thrower.LeftWeapon.GetComponent<CollisionWeapon>();
                Assert.Equal(new[] { 160f, 180f, 2f }, new[] { shield.damage, shield.onImpactForce, shield.screenShakeMultiplier });
                // The copy's edits never reach the game's own weapon.
                GameObject template = tables.GetWeapons().Single(w => w.name == "BrawlerShield_1");
                Assert.Equal(0f, template.GetComponent<CollisionWeapon>().damage);
                firstIds = added.Select(f => f.Entity.GUID).ToArray();
            }
            using (var game = new Game())
            {
                game.Load(Game.DefaultContent);
                game.Start();
                game.Poll();
                Assert.Equal(firstIds, game.Content.LandfallContentDatabase.GetFactions().Skip(11).Select(f => f.Entity.GUID));
            }
        }

        /// <summary>
        /// A log that fails once the units are built, so that Initialize throws after registering.
        /// </summary>
        private sealed class FailingLog : StringWriter
        {
            public override void WriteLine(string value)
            {
                if (value.Contains("Units created")) throw new IOException("log full");
                base.WriteLine(value);
            }
        }

        [Fact]
        public void AFailedInitializationIsRolledBackAndNotRetried()
        {
            using (var game = new Game(new FailingLog()))
            {
                game.Load(Game.DefaultContent);
                game.Start();
                game.Poll();
                game.Poll();

                Assert.Equal(1, game.Count("Ancient Wars initialization rolled back: System.IO.IOException: log full"));
                Assert.Equal(1, game.Count("Template index ready."));
                Assert.False(Plugin.Ready);
                Assert.Empty(Loader.CreatedUnits);
                Assert.Equal(Game.DefaultContent.Where(l => l.StartsWith("factions")).Select(l => l.Split('\t')[1]), game.Content.LandfallContentDatabase.GetFactions().Select(f => f.Entity.Name));
                Assert.Equal(17, game.Content.LandfallContentDatabase.GetUnitBlueprints().Count());
                IDictionary assets = (IDictionary)AccessTools.Field(typeof(AssetLoader), "m_nonStreamableAssets").GetValue(game.Content.AssetLoader);
                Assert.Equal(28, assets.Count);
            }
            // Without prop 287 the unit build throws before any unit; that too is rolled back.
            using (var game = new Game())
            {
                game.Load(Game.ContentWithout("CP_Ancient_Skirt001"));
                game.Start();
                game.Poll();

                Assert.Equal(1, game.Count("Ancient Wars initialization rolled back: System.NullReferenceException"));
                Assert.False(Plugin.Ready);
                Assert.Equal(0, game.Count("ANCIENT WARS READY"));
            }
        }
    }
}
