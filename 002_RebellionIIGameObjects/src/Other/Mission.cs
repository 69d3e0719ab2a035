using System;
using Microsoft.Xna.Framework.Content;

namespace RebellionII.GameObjects.Other
{
    [Flags]public enum TargetAction{Destroy, Recruit, Recon, JediTraining, Assasinate, Abduction, Espionage, Diplomacy, InciteUprising, Research, Rescue, SubdueUprising};
    [Flags]public enum TargetTeam{Own, Neutral, Enemy};
    [Flags]public enum TargetType{Unit, System, Character};

    public enum AttributeUsed{Combat, Leadership, Espionage, Diplomacy, Research};

    /// <summary>
    /// A mission type and its success roll.
    /// </summary>
    public class Mission
    {
        [ContentSerializerIgnore]
        public int iUniqueID { get; set; }

        public TeamName TheTeam { get; set; }

        /// <summary>
        /// Each Mission creates its own Random.
        /// </summary>
        [ContentSerializerIgnore]
        Random rollaRandom = new Random();

        TargetTeam eTeamTarget { get; set; }
        TargetAction eAction { get; set; }
        TargetType eTargetType { get; set; }
        bool bKeyCharacterMission { get; set; }
        bool bJediMission { get; set; }
        AttributeUsed eAttribute{get;set;}
        int iSuccessChance{get;set;}
        int iTickCount { get; set; }


        /// <summary>
        /// The roll is 0 to 99. The threshold a equals 0.95 divided by
        /// e^(0.03*(iSuccessChance-10)), and the mission succeeds when roll is not above a.
        /// Example: iSuccessChance 10 gives a = 0.95, so only a roll of 0 succeeds. iSuccessChance
        /// 0 gives a ≈ 1.28, so rolls 0 and 1 succeed.
        /// </summary>
        public bool PerformSuccessCalculation()
        {
            // Perform the mission given the probability of success. Return true if it is a success
            // false if otherwise

            int roll = rollaRandom.Next(100);
            double x = 0.03 * (iSuccessChance-10);
            double a = 0.95 / Math.Pow(2.718281828459045, x);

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
