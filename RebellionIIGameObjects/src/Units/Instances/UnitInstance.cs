/*
 * Base for runtime units: iReferenceID names the design and is returned by GetID, while iUniqueID
 * names this copy. Only the parameterless and int constructors take iUniqueID from the shared
 * static lastIDAssigned and advance it. The two BaseUnit constructors leave iUniqueID at 0 and the
 * counter unchanged. The state field is set only by the BaseUnit constructors; otherwise it keeps
 * State's 0 value, IsTravelling.
 */
using System;
using RebellionII.GameObjects.Units;

namespace RebellionII.GameObjects.Units.Instances
{
    public class UnitInstance
    {
        public static int lastIDAssigned;

        protected int iUniqueID;
        protected int iReferenceID;
        
        public int GetID
        {
            get
            {
                return this.iReferenceID;
            }
        }
        
        State eCurrentState;
        protected int iExperience;

        public UnitInstance()
        {
            iUniqueID = lastIDAssigned;
            lastIDAssigned++;
        }

        public UnitInstance(BaseUnit item)
        {
            this.iReferenceID = item.iUniqueID;
            this.eCurrentState = State.Normal;
            iExperience = 0;
        }

        /// <summary>
        /// The copy refers to the unit type with that id and gets the next unique id.
        /// </summary>
        public UnitInstance(int referenceID)
        {
            iUniqueID = lastIDAssigned;
            iReferenceID = referenceID;
            lastIDAssigned++;
        }



        /// <summary>
        /// Rejects CapitalShip and any subclass through the is test; CapitalShipInstance instead
        /// calls the single-argument BaseUnit constructor.
        /// </summary>
        public UnitInstance(BaseUnit tempUnit, State eState)
        {
            if (tempUnit is CapitalShip)
            {
                throw(new NotSupportedException("Do not call UnitInstance with a CapitalShip. Use CapShipInstance"));
            }

            eCurrentState = eState;
            iReferenceID = tempUnit.iUniqueID;
        }

        public int Experience
        {
            get { return iExperience; }
            set { iExperience = value; }
        }
    }
}
