/*
 * Stores the reference id passed to its constructor and returns it through the read-only GetID;
 * the parameterless constructor leaves it 0. Its private character list starts empty.
 */
using System.Collections.Generic;
using RebellionII.GameObjects.Other;
using RebellionII.GameObjects.Units;

namespace RebellionII.GameObjects.Other.Instances
{
    public class MissionInstance
    {
        int iReferenceID;

        public int GetID
        {
            get
            {
                return iReferenceID;

            }
        }

        List<Character> lCharacters=new List<Character>();



        public MissionInstance(int referenceID)
        {
            iReferenceID = referenceID;
        }

        public MissionInstance()
        {
        }
    }
}
