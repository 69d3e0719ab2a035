/*
 * Runtime copy of a capital ship design. Built from a CapitalShip, it records the design's id and
 * creates private troop and fighter lists only for capacities above 0, plus a character list with
 * initial capacity 5; these capacities are starting sizes, not limits. Built from an id alone, all
 * three lists stay null.
 */
using System.Collections.Generic;

namespace RebellionII.GameObjects.Units.Instances
{
    public class CapitalShipInstance:UnitInstance
    {
        List<UnitInstance> lTroops;
        List<UnitInstance> lFighters;
        List<Character> lCharacters;

        public CapitalShipInstance(int referenceID) : base (referenceID)
        {
            iReferenceID = referenceID;
        }

        public CapitalShipInstance(CapitalShip tempUnit):base(tempUnit)
        {
            iReferenceID=tempUnit.iUniqueID;
            if(tempUnit.iTroopCapacity>0)
            {
               lTroops=new List<UnitInstance>(tempUnit.iTroopCapacity);
            }
            if(tempUnit.iFighterCapacity>0)
            {
                lFighters=new List<UnitInstance>(tempUnit.iFighterCapacity);
            }
            lCharacters=new List<Character>(5);


        }
    }
}
