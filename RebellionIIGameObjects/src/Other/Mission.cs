using System;
using Microsoft.Xna.Framework.Content;

namespace RebellionII.GameObjects.Other
{
    [Flags]public enum TargetAction{Destroy, Recruit, Recon, JediTraining, Assasinate, Abduction, Espionage, Diplomacy, InciteUprising, Research, Rescue, SubdueUprising};
    [Flags]public enum TargetTeam{Own, Neutral, Enemy};
    [Flags]public enum TargetType{Unit, System, Character};

    /// <summary>
    /// A mission type and its success roll.
    /// </summary>
    public class Mission
    {
        [ContentSerializerIgnore]
        public int iUniqueID { get; set; }

        public TeamName TheTeam { get; set; }

        /// <summary>
        /// Each Mission creates its own Random, seeded apart from the clock so that missions made
        /// in the same tick roll differently.
        /// </summary>
        [ContentSerializerIgnore]
        Random rollaRandom = new Random(Guid.NewGuid().GetHashCode());

        [ContentSerializer]
        TargetTeam eTeamTarget { get; set; }
        [ContentSerializer]
        TargetAction eAction { get; set; }
        [ContentSerializer]
        TargetType eTargetType { get; set; }
        [ContentSerializer]
        bool bKeyCharacterMission { get; set; }
        [ContentSerializer]
        bool bJediMission { get; set; }
        [ContentSerializer]
        AttributeUsed eAttribute{get;set;}
        [ContentSerializer]
        int iSuccessChance{get;set;}
        [ContentSerializer]
        int iTickCount { get; set; }


        /// <summary>
        /// The roll is 0 to 99. The threshold a, in percent, equals 95 divided by
        /// 1 + e^(-0.03*(iSuccessChance-10)), so it rises with iSuccessChance and stays below 95,
        /// and the mission succeeds when roll is not above a.
        /// Example: iSuccessChance 10 gives a = 47.5, so rolls 0 to 47 succeed. iSuccessChance
        /// 100 gives a ≈ 89.0, so rolls 0 to 89 succeed.
        /// </summary>
        public bool PerformSuccessCalculation()
        {
            // Perform the mission given the probability of success. Return true if it is a success
            // false if otherwise

            int roll = rollaRandom.Next(100);
            double x = 0.03 * (iSuccessChance-10);
            double a = 95 / (1 + Math.Pow(Math.E, -x));

            if(roll > a)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
