/*
 * Builds the shared starting state of a game: GenerateUniverse loads the universe and the four
 * team definitions from content, rolls facilities, energy and special bonuses for each system,
 * then hands out starting systems. Systems preset in the data keep their owner at allegiance 100
 * and reduce their side's quota. The rest of each quota is drawn at random, without repeats, from
 * per-sector pools of unassigned systems, Empire first and Alliance second. Results go into static
 * fields, so GenerateUniverse must run before anything reads serverUniverse or theTeams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RebEngine.GameComponents;
using Microsoft.Xna.Framework;
using RebEngine.Managers;
using RebEngine;
using RebellionII.GameObjects.Map;

namespace RebellionII.GameObjects
{
    /// <summary>
    /// Registers itself with the running game in its constructor, so creating one is enough to have
    /// it in the game's component list.
    /// </summary>
    public class GameServer : GameComponent
    {
        /// <summary>
        /// Indexed by casting a TeamName to int; GenerateUniverse fills the Empire, Alliance, Hutts
        /// and Smugglers slots.
        /// </summary>
        public static Team[] theTeams = new Team[4];
        /// <summary>
        /// One generator shared by every roll, created once with the default time-based seed.
        /// </summary>
        private static Random rRandomMe = new Random();
        public static GameObjects.Map.Universe serverUniverse;
        public static TickTimer GameTickTimer;

        public GameServer(Game game)
            : base(game)
        {
            // Adds this instance to the engine's component list, so EngineManager.Game must
            // already be set when a GameServer is created.
            EngineManager.Game.Components.Add(this);
        }

        public static void GenerateUniverse()
        {
            int iCoreNum = 0, iMidNum = 0, iRimNum = 0;
            serverUniverse = RebEngine.RebEngine.ContentManager.Load<GameObjects.Map.Universe>("Content/XML/Universe");
            theTeams[(int)TeamName.Empire] = RebEngine.RebEngine.ContentManager.Load<Team>("Content/XML/Empire");
            theTeams[(int)TeamName.Alliance] = RebEngine.RebEngine.ContentManager.Load<Team>("Content/XML/Alliance");
            theTeams[(int)TeamName.Hutts] = RebEngine.RebEngine.ContentManager.Load<Team>("Content/XML/Hutts");
            theTeams[(int)TeamName.Smugglers] = RebEngine.RebEngine.ContentManager.Load<Team>("Content/XML/Smugglers");

            // Quotas are floats but hold only whole numbers here, and they are compared with the
            // int loop counters below.
            float fStartingAlliance, fStartingEmpire;
            // Keys of systems with no preset owner, one pool per sector; each draw removes its
            // key, so no system is handed out twice.
            List<int> lUnassignedCore = new List<int>();
            List<int> lUnassignedMid = new List<int>();
            List<int> lUnassignedRim = new List<int>();
            int j, i, k;

            // Starting quotas are 13/7 for the favoured side and 10/10 for Default, or 26/14 and
            // 20/20 when doubled. Any other setting throws.
            switch (Properties.GameSettings.Default.TeamFavoured)
            {
                case TeamName.Alliance:
                    fStartingAlliance = 13.0f;
                    fStartingEmpire = 7.0f;
                    break;
                case TeamName.Empire:
                    fStartingAlliance = 7.0f;
                    fStartingEmpire = 13.0f;
                    break;
                case TeamName.Default:
                    fStartingAlliance = 10.0f;
                    fStartingEmpire = 10.0f;
                    break;
                default:
                    fStartingAlliance = 10.0f;
                    fStartingEmpire = 10.0f;
                    throw new NotImplementedException("You Should Not Play with the settings. Return to Default, Alliance or Empire. Will cause unknown results to continue");
            }
            // For example, an Empire-favoured game with doubling starts at 26 Empire and 14
            // Alliance before presets are subtracted.
            if (Properties.GameSettings.Default.DoubleStartingPlanets)
            {
                fStartingAlliance *= 2;
                fStartingEmpire *= 2;
            }

            foreach (var x in serverUniverse.dUniverse)
            {
                if (x.Value.eSectorType == SectorType.Core)
                {
                    // Random.Next excludes its upper bound, so with CoreLow 2 and CoreHigh 6 a
                    // system gets 2 to 5 facilities, and CoreHigh below CoreLow throws. Energy
                    // runs from CoreLow to one less than the facility count: 4 facilities gives 2
                    // or 3 energy, and a facility count equal to CoreLow gives exactly CoreLow.
                    x.Value.iNumFacilities = rRandomMe.Next(Properties.GameSettings.Default.CoreLow, Properties.GameSettings.Default.CoreHigh);
                    x.Value.iNumEnergy = rRandomMe.Next(Properties.GameSettings.Default.CoreLow, x.Value.iNumFacilities);
                    iCoreNum++;
                }
                // Mid and Rim follow the same rule with their own bounds; a system of any other
                // sector type gets no facilities or energy rolled and enters no pool.
                if (x.Value.eSectorType == SectorType.Mid)
                {
                    x.Value.iNumFacilities = rRandomMe.Next(Properties.GameSettings.Default.MidLow, Properties.GameSettings.Default.MidHigh);
                    x.Value.iNumEnergy = rRandomMe.Next(Properties.GameSettings.Default.MidLow, x.Value.iNumFacilities);
                    iMidNum++;
                }
                if (x.Value.eSectorType == SectorType.Rim)
                {
                    x.Value.iNumFacilities = rRandomMe.Next(Properties.GameSettings.Default.RimLow, Properties.GameSettings.Default.RimHigh);
                    x.Value.iNumEnergy = rRandomMe.Next(Properties.GameSettings.Default.RimLow, x.Value.iNumFacilities);
                    iRimNum++;
                }
                // Next(100) yields 0..99, so a chance c passes c times in 100. A chance of 0
                // never passes, and 100 always passes.
                if (Properties.GameSettings.Default.ChanceJediBonus > rRandomMe.Next(100) && (x.Value.eSpecials & SystemSpecials.JediBonus) != SystemSpecials.JediBonus)
                {
                    x.Value.eSpecials |= SystemSpecials.JediBonus;
                }
                if (Properties.GameSettings.Default.ChanceShipBonus > rRandomMe.Next(100) && (x.Value.eSpecials & SystemSpecials.ShipBonus) != SystemSpecials.ShipBonus)
                {
                    x.Value.eSpecials |= SystemSpecials.ShipBonus;
                }
                if (Properties.GameSettings.Default.ChanceTroopBonus > rRandomMe.Next(100) && (x.Value.eSpecials & SystemSpecials.TroopBonus) != SystemSpecials.TroopBonus)
                {
                    x.Value.eSpecials |= SystemSpecials.TroopBonus;
                }
                if (Properties.GameSettings.Default.ChanceFacilityBonus > rRandomMe.Next(100) && (x.Value.eSpecials & SystemSpecials.FacilityBonus) != SystemSpecials.FacilityBonus)
                {
                    x.Value.eSpecials |= SystemSpecials.FacilityBonus;
                }

                // Preset systems get allegiance 100 and use up their side's quota; Hutts and
                // Smugglers have no quota. Only unassigned systems enter the per-sector pools.
                switch (x.Value.AssignTo)
                {
                    case TeamName.Alliance:
                        x.Value.SetDiplomacy(TeamName.Alliance, 100);
                        fStartingAlliance--;
                        break;
                    case TeamName.Empire:
                        x.Value.SetDiplomacy(TeamName.Empire, 100);
                        fStartingEmpire--;
                        break;
                    case TeamName.Hutts:
                        x.Value.SetDiplomacy(TeamName.Hutts, 100);
                        break;
                    case TeamName.Smugglers:
                        x.Value.SetDiplomacy(TeamName.Smugglers, 100);
                        break;
                    case TeamName.Default:
                        if (x.Value.eSectorType == SectorType.Core)
                        {
                            lUnassignedCore.Add(x.Key);
                        }
                        if (x.Value.eSectorType == SectorType.Mid)
                        {
                            lUnassignedMid.Add(x.Key);
                        }
                        if (x.Value.eSectorType == SectorType.Rim)
                        {
                            lUnassignedRim.Add(x.Key);
                        }
                        break;
                }
            }
            
            // Runs while i is below the quota left after presets, so a quota at or below zero
            // draws nothing. Two of every three Empire draws come from Core and every third (i =
            // 2, 5, 8, ...) from Mid: a quota of 13 with no presets takes 9 Core and 4 Mid
            // systems, each at allegiance 70 to 99. An empty pool makes Next return 0 and the list
            // lookup throw.
            for (i = 0; i < fStartingEmpire; i++)                                                       // Empire stuff
            {
                if (i % 3 != 2)
                {
                    j = rRandomMe.Next(lUnassignedCore.Count);
                    serverUniverse.dUniverse[lUnassignedCore[j]].SetDiplomacy(TeamName.Empire, rRandomMe.Next(70, 100));
                    lUnassignedCore.RemoveAt(j);
                }
                else
                {
                    j = rRandomMe.Next(lUnassignedMid.Count);
                    serverUniverse.dUniverse[lUnassignedMid[j]].SetDiplomacy(TeamName.Empire, rRandomMe.Next(70, 100));
                    lUnassignedMid.RemoveAt(j);
                }
            }
            // Runs after the Empire loop, so it draws from the Mid systems the Empire left behind.
            // The first system comes from Rim at allegiance 100 and the rest from Mid at 70 to 99;
            // a quota of 7 takes 1 Rim and 6 Mid systems.
            for (k = 0; k < fStartingAlliance; k++)                                                     // Alliance stuff
            {
                if (k == 0)
                {
                    j = rRandomMe.Next(lUnassignedRim.Count);
                    serverUniverse.dUniverse[lUnassignedRim[j]].SetDiplomacy(TeamName.Alliance, 100);
                    lUnassignedRim.RemoveAt(j);
                }
                else
                {
                    j = rRandomMe.Next(lUnassignedMid.Count);
                    serverUniverse.dUniverse[lUnassignedMid[j]].SetDiplomacy(TeamName.Alliance, rRandomMe.Next(70, 100));
                    lUnassignedMid.RemoveAt(j);
                }
            }
        }

        public override void Update(GameTime gameTime)
        {

            base.Update(gameTime);
        }

        public void AddUnit(RebellionII.GameObjects.Map.RebSystem planet, int refID)
        {

        }
    }


}
