/*
 * Builds all legacy units through LegacyUnits.Build with a fresh LegacyFactory and the shared
 * LegacyDatabase, then logs the unit and faction counts.
 */
using AncientWars.Legacy;

namespace AncientWars
{
    internal static class UnitCatalog
    {
        internal static void Build()
        {
            LegacyFactory factory = new LegacyFactory();
            LegacyDatabase database = LegacyDatabase.GetDatabase();
            try
            {
                LegacyUnits.Build(factory, database);
            }
            catch (System.Exception e) { Plugin.Report("AncientWars unit build aborted", e); throw; }
            Plugin.Info("Units created: " + Loader.CreatedUnits.Count + ", factions: " + Loader.CreatedFactions.Count);
        }
    }
}
