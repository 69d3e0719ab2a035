/*
 * Loads the universe from XML content and runs GameServer.GenerateUniverse against shared static
 * state. Each generation test first sets the engine's ContentManager and GameSettings.Default,
 * since GenerateUniverse reads those statics. It then checks the rolled facility and energy counts
 * per sector and the loyalty given to starting systems. The results come from
 * GameServer.serverUniverse, and loyalties are read from RebSystem's private fields by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using RebellionII.GameObjects;
using RebellionII.GameObjects.Map;
using RebellionII.Properties;
using Xunit;

namespace RebellionII.Tests
{
    public class GameServerTests
    {
        static ContentManager NewContent()
        {
            // As EngineManager sets it up: the exe's folder is the root.
            return new ContentManager(new GameServiceContainer(), AppDomain.CurrentDomain.BaseDirectory);
        }

        static int Loyalty(RebSystem system, string sField)
        {
            return (int)typeof(RebSystem).GetField(sField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
        }

        [Fact]
        public void UniverseLoadsWithEveryNeighbourAKey()
        {
            // The asset name has no extension and is resolved against the content root set in
            // NewContent.
            Universe universe = NewContent().Load<Universe>("Content/XML/Universe");

            Assert.NotEmpty(universe.dUniverse);
            foreach (var dPair in universe.dUniverse)
            {
                // Each system must be stored under its own ID, and every neighbour ID must be a
                // key, so neighbour lookups cannot miss.
                Assert.Equal(dPair.Key, dPair.Value.iRebSystemID);
                Assert.All(dPair.Value.lNeighbours, iNeighbour => Assert.True(universe.dUniverse.ContainsKey(iNeighbour)));
            }
        }

        /// <summary>
        /// The favoured side gets 13 systems at 70 or more loyalty and the other side 7; Default
        /// gives 10 each; DoubleStartingPlanets doubles every count (26/14, 20/20).
        /// </summary>
        [Theory]
        [InlineData(TeamName.Empire, false, 13, 7)]
        [InlineData(TeamName.Alliance, false, 7, 13)]
        [InlineData(TeamName.Default, false, 10, 10)]
        [InlineData(TeamName.Empire, true, 26, 14)]
        [InlineData(TeamName.Alliance, true, 14, 26)]
        [InlineData(TeamName.Default, true, 20, 20)]
        public void GenerateUniverseRollsSystemsAndDrawsStartingSystems(TeamName eFavoured, bool bDouble, int iEmpire, int iAlliance)
        {
            global::RebEngine.RebEngine.ContentManager = NewContent();
            GameSettings.Default.TeamFavoured = eFavoured;
            GameSettings.Default.DoubleStartingPlanets = bDouble;

            GameServer.GenerateUniverse();

            GameSettings settings = GameSettings.Default;
            foreach (RebSystem system in GameServer.serverUniverse.dUniverse.Values)
            {
                int iLow = system.eSectorType == SectorType.Core ? settings.CoreLow : system.eSectorType == SectorType.Mid ? settings.MidLow : settings.RimLow;
                int iHigh = system.eSectorType == SectorType.Core ? settings.CoreHigh : system.eSectorType == SectorType.Mid ? settings.MidHigh : settings.RimHigh;
                // Facilities must fall in [low, high − 1] for the system's sector type.
                Assert.InRange(system.iNumFacilities, iLow, iHigh - 1);
                // Energy is at least the low bound and below the facility count, unless it equals
                // the low bound.
                Assert.True(system.iNumEnergy >= iLow && (system.iNumEnergy < system.iNumFacilities || system.iNumEnergy == iLow));

                // A system assigned to a team must hold 100 loyalty on that team's side; Hutts and
                // Smugglers map to the System side.
                if (system.AssignTo == TeamName.Empire)
                    Assert.Equal(100, Loyalty(system, "iLoyaltyEmpire"));
                if (system.AssignTo == TeamName.Alliance)
                    Assert.Equal(100, Loyalty(system, "iLoyaltyAlliance"));
                if (system.AssignTo == TeamName.Hutts || system.AssignTo == TeamName.Smugglers)
                    Assert.Equal(100, Loyalty(system, "iLoyaltySystem"));
            }
            var lSystems = GameServer.serverUniverse.dUniverse.Values;
            // Counts every system at 70 or more loyalty, not just the assigned ones.
            Assert.Equal(iEmpire, lSystems.Count(system => Loyalty(system, "iLoyaltyEmpire") >= 70));
            Assert.Equal(iAlliance, lSystems.Count(system => Loyalty(system, "iLoyaltyAlliance") >= 70));
        }

        [Fact]
        public void GenerateUniverseThrowsForAnyOtherFavouredTeam()
        {
            global::RebEngine.RebEngine.ContentManager = NewContent();
            // Only Empire, Alliance and Default are handled as the favoured team; Hutts makes
            // generation throw NotImplementedException.
            GameSettings.Default.TeamFavoured = TeamName.Hutts;

            Assert.Throws<NotImplementedException>(() => GameServer.GenerateUniverse());
        }
    }
}
