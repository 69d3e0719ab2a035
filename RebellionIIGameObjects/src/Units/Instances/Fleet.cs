/*
 * Groups capital ship instances in one list. A Fleet is itself a UnitInstance, so its
 * parameterless constructor draws a unique id from lastIDAssigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RebellionII.GameObjects.Units.Instances
{
    public class Fleet:UnitInstance
    {
        /// <summary>
        /// Returns the internal list itself, so changes made through it change the fleet.
        /// </summary>
        public List<CapitalShipInstance> CapShipsList 
        {
            get
            {
                return this.capShips;
            }
        }
        List<CapitalShipInstance> capShips=new List<CapitalShipInstance>();

        public Fleet()
        {
 
        }

        public void AddShips(CapitalShipInstance ship)
        {
            capShips.Add(ship);
        }

        /// <summary>
        /// Copies the other fleet's ship references without removing them there and without
        /// skipping ships already present; RemoveShips then drops only the first matching
        /// reference.
        /// </summary>
        public void AddShips(Fleet secondFleet)
        {
            capShips.AddRange(secondFleet.CapShipsList);
        }

        public void RemoveShips(CapitalShipInstance ship)
        {
            // Find out if the ship is in the list of ships for this fleet and remove it

            if (capShips.Contains(ship))
            {
                capShips.Remove(ship);
            }
        }

    }
}
