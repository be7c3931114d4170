using System.Collections.Generic;
using System.Linq;
using AncientWars.Legacy;
using Landfall.TABS;
using UnityEngine;
using Xunit;

namespace AncientWars.Tests
{
    /// <summary>
    /// The template index that Loader.Prepare builds, and the table lookups that rest on it.
    /// </summary>
    public class LookupTests
    {
        [Fact]
        public void FindsAnObjectByEachFormOfItsName()
        {
            using (var game = new Game())
            {
                game.Prepare(new[] { "blueprints\tunit_k\tThe Knight", "weapons\tW_Weapons_Long Sword\tGreat Blade", "weapons\tLong Sword", "sprites\tIcon_A" });
                GameObject sword = game.Content.LandfallContentDatabase.GetWeapons().First();

                foreach (string name in new[] { "W_Weapons_Long Sword", "Great Blade", "Long Sword", "LongSword", "W_Weapons_LongSword", "long sword", " LONGSWORD " })
                    Assert.Same(sword, Loader.Lookup("weapons", name));
                Assert.Same(game.Content.LandfallContentDatabase.GetUnitBlueprints().Single(), Loader.Lookup("blueprints", "the knight"));
                Assert.IsType<Sprite>(Loader.Lookup("sprites", "Icon_A"));
                Assert.True(Loader.Has("blueprints", "unit_k"));
                Assert.Null(Loader.Lookup("weapons", "Short Sword"));
                Assert.Null(Loader.Lookup("shields", "Long Sword"));
                Assert.Null(Loader.Lookup("weapons", ""));
                Assert.False(Loader.Has("weapons", null));
            }
        }

        [Fact]
        public void TableNamesFindTheGameNamesWithCatalogSuffixesAndOtherSpellings()
        {
            using (var game = new Game())
            {
                var names = new Dictionary<int, string>
                {
                    { 14, "Bow_1 Weapons_VB" }, { 19, "KingSword_1Weapons_VB" }, { 7, "Pitchfork" }, { 13, "TrainingSword_1 Weapons_VB" },
                    { 2, "Thrown Spear" }, { 33, "JarlAxe" }
                };
                game.Prepare(names.Values.Select(n => "weapons\t" + n).Concat(new[] { "bases\tHorse_1 UnitBases_VB" }));
                foreach (KeyValuePair<int, string> pair in names) Assert.Equal(pair.Value, LegacyTemplates.WeaponByIndex(pair.Key).name);
                Assert.Equal("Horse_1 UnitBases_VB", LegacyTemplates.BaseByIndex(10).name);
                Assert.Null(LegacyTemplates.WeaponByIndex(10));
                Assert.Null(LegacyTemplates.WeaponByIndex(1));
            }
        }

        [Fact]
        public void EveryTableEntryResolvesInTheDefaultContent()
        {
            using (var game = new Game())
            {
                game.Prepare(Game.DefaultContent);
                Assert.Empty(LegacyTemplates.Validate());
                Assert.Equal("unit_knight", LegacyTemplates.BlueprintByIndex(18).Entity.Name);
            }
        }
    }
}
