/*
 * Holds one faction's name and its owned objects in seven int-keyed dictionaries: capital ships,
 * fighters, facilities, troops, characters, research and missions, all marked for content
 * serialization. The constructor creates every dictionary empty. Initialize replaces only those
 * that are null. Clear empties whichever exist while keeping the same dictionary objects, so
 * references held elsewhere see the emptied contents. Keys are whatever ints the caller adds with.
 */
using System;
using System.Collections.Generic;
using RebellionII.GameObjects.Units;
using Microsoft.Xna.Framework.Content;
using RebellionII.GameObjects.Other;
using RebellionII.GameObjects.Map;
using RebellionII.GameObjects;

namespace RebellionII.GameObjects
{
    /// <summary>
    /// Members take the implicit values 0 to 4, so Empire is also the value of any unset TeamName
    /// field, such as TheTeam on a CapitalShip, whose constructors never set it.
    /// </summary>
    [Flags]public enum TeamName{Empire, Alliance, Hutts, Smugglers, Default};

    public class Team
    {
        [ContentSerializer]
        public TeamName eName;
        [ContentSerializer]
        public Dictionary<int, CapitalShip> lCapShips;
        [ContentSerializer]
        public Dictionary<int, Fighter> lFighters;
        [ContentSerializer]
        public Dictionary<int, Facility> lFacilities;
        [ContentSerializer]
        public Dictionary<int, Troop> lTroops;
        [ContentSerializer]
        public Dictionary<int, Character> lCharacters;
        [ContentSerializer]
        public Dictionary<int, Research> lResearch;
        [ContentSerializer]
        public Dictionary<int, Mission> lMissions;

        public Team()
        {
            lMissions = new Dictionary<int, Mission>();
            lFacilities = new Dictionary<int, Facility>();
            lResearch = new Dictionary<int, Research>();
            lFighters = new Dictionary<int, Fighter>();
            lCharacters = new Dictionary<int, Character>();
            lCapShips = new Dictionary<int, CapitalShip>();
            lTroops = new Dictionary<int, Troop>();
        }

        /// <summary>
        /// Calling it again keeps existing dictionaries and their contents; only null ones are
        /// created.
        /// </summary>
        public void Initialize()
        {
            if(lMissions==null)
            {
                lMissions=new Dictionary<int,Mission>();
            }

            if(lResearch==null)
            {
                lResearch=new Dictionary<int,Research>();
            }

            if (lTroops == null)
            {
                lTroops = new Dictionary<int, Troop>();
            }

            if (lCapShips == null)
            {
                lCapShips = new Dictionary<int, CapitalShip>();
            }

            if (lCharacters == null)
            {
                lCharacters = new Dictionary<int, Character>();
            }

            if (lFacilities == null)
            {
                lFacilities = new Dictionary<int, Facility>();
            }

            if (lFighters == null)
            {
                lFighters = new Dictionary<int, Fighter>();
            }
        }

        public void LoadContent(string temp)
        {
        }

        /// <summary>
        /// Empties contents but leaves null dictionaries null, so call Initialize first if the
        /// dictionaries are used afterwards.
        /// </summary>
        public void Clear()
        {
            if (lMissions != null)
            {
                lMissions.Clear();
            }

            if (lResearch != null)
            {
                lResearch.Clear();
            }

            if (lTroops != null)
            {
                lTroops.Clear();
            }

            if (lCapShips != null)
            {
                lCapShips.Clear();
            }

            if (lCharacters != null)
            {
                lCharacters.Clear();
            }

            if (lFacilities != null)
            {
                lFacilities.Clear();
            }

            if (lFighters != null)
            {
                lFighters.Clear();
            }
        }
    }

}
