/*
 * Tests RebSystem loyalty arithmetic, Fleet ship lists, UnitInstance, Team table setup and Mission
 * success rolls. RebSystem keeps its three loyalties in private fields, so the tests read them by
 * reflection in Empire, Alliance, System order. Mission's randomness is replaced by a Random
 * subclass with a fixed roll, written into a private field along with the private success chance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using RebellionII.GameObjects;
using RebellionII.GameObjects.Map;
using RebellionII.GameObjects.Other;
using RebellionII.GameObjects.Units;
using RebellionII.GameObjects.Units.Instances;
using Xunit;

namespace RebellionII.Tests
{
    public class GameObjectsTests
    {
        /// <summary>
        /// Empire, Alliance and System loyalty, read from the private fields.
        /// </summary>
        static int[] Loyalties(RebSystem system)
        {
            // If a field is renamed, GetField returns null and the read throws
            // NullReferenceException instead of failing an assertion.
            Func<string, int> Read = sField => (int)typeof(RebSystem).GetField(sField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            return new[] { Read("iLoyaltyEmpire"), Read("iLoyaltyAlliance"), Read("iLoyaltySystem") };
        }

        static RebSystem SystemWith(TeamName eTeam, int amount)
        {
            RebSystem system = new RebSystem();
            system.SetDiplomacy(eTeam, amount);
            return system;
        }

        [Fact]
        public void SetDiplomacyGivesOneSideTheAmountAndSplitsTheRest()
        {
            // Everything not given to the named side is split between the other two: Empire 60
            // leaves 40, so 20 and 20; Default maps to the System side, so 40 leaves 30 and 30;
            // Hutts 100 also lands on the System side.
            Assert.Equal(new[] { 20, 60, 20 }, Loyalties(SystemWith(TeamName.Alliance, 61)));
            Assert.Equal(new[] { 60, 20, 20 }, Loyalties(SystemWith(TeamName.Empire, 60)));
            Assert.Equal(new[] { 30, 30, 40 }, Loyalties(SystemWith(TeamName.Default, 40)));
            Assert.Equal(new[] { 0, 0, 100 }, Loyalties(SystemWith(TeamName.Hutts, 100)));
        }

        [Fact]
        public void IncreaseDiplomacyMovesLoyaltyTowardsTheTeam()
        {
            RebSystem system = SystemWith(TeamName.Default, 40);
            // From 30, 30, 40, half of 11 (5) goes to Alliance and 5 comes off each other side,
            // giving 25, 35, 35.
            system.IncreaseDiplomacy(TeamName.Alliance, 11);
            Assert.Equal(new[] { 25, 35, 35 }, Loyalties(system));

            system = SystemWith(TeamName.Default, 40);
            // Half of −7 truncates to −3, so Empire drops 3 and the other two each gain 3: 27, 33,
            // 43.
            system.IncreaseDiplomacy(TeamName.Empire, -7);
            Assert.Equal(new[] { 27, 33, 43 }, Loyalties(system));

            system = SystemWith(TeamName.Default, 40);
            // For Default the System side stays at 40 while Empire and Alliance each lose 5.
            system.IncreaseDiplomacy(TeamName.Default, 10);
            Assert.Equal(new[] { 25, 25, 40 }, Loyalties(system));
        }

        [Fact]
        public void IncreaseDiplomacySpillsWhenASideWouldGoBelowZero()
        {
            // Alliance 94 starts at 3, 94, 3; a gain of 10 would push Empire to −2, and the test
            // expects Empire at 0, Alliance at 97 and System at −2.
            RebSystem system = SystemWith(TeamName.Alliance, 94);
            system.IncreaseDiplomacy(TeamName.Alliance, 10);
            Assert.Equal(new[] { 0, 97, -2 }, Loyalties(system));

            system = SystemWith(TeamName.Empire, 94);
            system.IncreaseDiplomacy(TeamName.Empire, 10);
            Assert.Equal(new[] { 97, 0, -2 }, Loyalties(system));

            system = SystemWith(TeamName.Empire, 94);
            // From 94, 3, 3, raising Default by 10 is expected to give 89, 0, 5, with Alliance
            // held at 0.
            system.IncreaseDiplomacy(TeamName.Default, 10);
            Assert.Equal(new[] { 89, 0, 5 }, Loyalties(system));
        }

        [Theory]
        [InlineData(TeamName.Hutts)]
        [InlineData(TeamName.Smugglers)]
        public void IncreaseDiplomacyThrowsForOtherTeams(TeamName eTeam)
        {
            Assert.Throws<NotImplementedException>(() => new RebSystem().IncreaseDiplomacy(eTeam, 10));
        }

        [Fact]
        public void FleetAddsMergesAndRemovesShips()
        {
            CapitalShipInstance first = new CapitalShipInstance(new CapitalShip(true));
            CapitalShipInstance second = new CapitalShipInstance(new CapitalShip(true));
            Fleet fleet = new Fleet();
            Fleet secondFleet = new Fleet();
            fleet.AddShips(first);
            secondFleet.AddShips(second);

            // Merging a fleet appends its capital ships after the existing ones, keeping their
            // order.
            fleet.AddShips(secondFleet);
            Assert.Equal(new[] { first, second }, fleet.CapShipsList);

            fleet.RemoveShips(first);
            // Removing a ship that is no longer in the fleet is expected to do nothing rather than
            // throw.
            fleet.RemoveShips(first);
            Assert.Equal(new[] { second }, fleet.CapShipsList);
        }

        [Fact]
        public void UnitInstanceRefusesACapitalShip()
        {
            // Capital ships go through CapitalShipInstance; a plain UnitInstance rejects them with
            // NotSupportedException.
            Assert.Throws<NotSupportedException>(() => new UnitInstance(new CapitalShip(true), State.Normal));

            Troop troop = new Troop(true);
            troop.iUniqueID = 7;
            // GetID is expected to return the wrapped unit's iUniqueID.
            Assert.Equal(7, new UnitInstance(troop, State.Damaged).GetID);
        }

        [Fact]
        public void TeamInitializeFillsNullTablesAndClearEmptiesTheRest()
        {
            Team team = new Team();
            Dictionary<int, Troop> lTroops = team.lTroops;
            team.lTroops.Add(1, new Troop(true));
            team.lMissions = null;

            // Clear empties tables in place and leaves a null table null.
            team.Clear();
            Assert.Empty(team.lTroops);
            Assert.Null(team.lMissions);

            team.Initialize();
            Assert.NotNull(team.lMissions);
            Assert.Same(lTroops, team.lTroops);
        }

        class FixedRandom : Random
        {
            public int iRoll;

            /// <summary>
            /// Only Next(int) is overridden, so the fixed roll takes effect only if Mission rolls
            /// through that overload.
            /// </summary>
            public override int Next(int maxValue)
            {
                return iRoll;
            }
        }

        /// <summary>
        /// Boundaries: at 10% chance a roll of 47 succeeds and 48 fails; at 100% a roll of 89
        /// succeeds and 90 fails.
        /// </summary>
        [Theory]
        [InlineData(10, 47, true)]
        [InlineData(10, 48, false)]
        [InlineData(100, 89, true)]
        [InlineData(100, 90, false)]
        public void MissionSucceedsWhenTheRollIsWithinTheChance(int iSuccessChance, int iRoll, bool bExpected)
        {
            Mission mission = new Mission();
            typeof(Mission).GetField("rollaRandom", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mission, new FixedRandom { iRoll = iRoll });
            typeof(Mission).GetProperty("iSuccessChance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mission, iSuccessChance);

            Assert.Equal(bExpected, mission.PerformSuccessCalculation());
        }
    }
}
