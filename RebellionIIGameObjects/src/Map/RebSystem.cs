/*
 * Models one star system on the map. Its position, name, texture, sector, key-system flag,
 * specials and assigned team are serializable content. Loyalty, visibility, counts and unit lists
 * are runtime state marked ContentSerializerIgnore. Both constructors take the id from the shared
 * static startID and then advance it, so ids follow the order in which instances are built.
 * Loyalty is split into three integer shares, for the Empire, the Alliance and the system itself.
 * SetDiplomacy assigns all three at once, and IncreaseDiplomacy moves points between them.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using RebellionII.GameObjects.Units.Instances;
using RebellionII.GameObjects.Other;
using RebellionII.GameObjects.Other.Instances;
using RebellionII.GameObjects.Units;

namespace RebellionII.GameObjects.Map
{
    public class RebSystem
    {
        /// <summary>
        /// Shared by every RebSystem and only ever incremented here, so ids keep counting across
        /// all systems built in the process; set it before building a map if ids must start from a
        /// known value.
        /// </summary>
        public static int startID;

      
        /// <summary>
        /// These three shares are read and written only inside this class and are ignored by the
        /// content serializer, so they stay 0 until SetDiplomacy or IncreaseDiplomacy runs.
        /// </summary>
        [ContentSerializerIgnore]
        int iLoyaltyEmpire;
        [ContentSerializerIgnore]
        int iLoyaltyAlliance;
        [ContentSerializerIgnore]
        int iLoyaltySystem;

        [ContentSerializerIgnore]
        public bool bIsVisible { get; set; }

        // Unique system id
        public int iRebSystemID { get; set; }

        // The map coordinate position of the system
        public Vector2 vPosition { get; set; }

        // The name of the system
        public string sName { get; set; }

        // The number of facilities in the system
        [ContentSerializerIgnore]
        public int iNumFacilities { get; set; }

        // The amount of energy currently available to the system
        [ContentSerializerIgnore]
        public int iNumEnergy { get; set; }

        // The texture name of the world
        public string sTextureName{ get;set;}
        
        // Ascribes the system to a type
        public SectorType eSectorType {get;set;}

        // What sector are we in? This is like Kuat, Alderan, Corellian Sector
        public string sSectorName{get;set;}
        
        
        // Meant to have a bunch of key systems. At the end of the game, both teams
        // should have to make a move to their key systems
        public bool bIsKeySystem{get;set;}
        
        [ContentSerializer]
        public TeamName AssignTo { get; set; }
        
        // If the system has any special features
        public SystemSpecials eSpecials {get;set;}

        [ContentSerializerIgnore]
        public List<UnitInstance> lTroop=new List<UnitInstance>();
        [ContentSerializerIgnore]
        public List<UnitInstance> lFighter=new List<UnitInstance>();
        
        [ContentSerializerIgnore]
        public List<MissionInstance> lMission=new List<MissionInstance>();
        [ContentSerializerIgnore]
        public List<Fleet> lFleet=new List<Fleet>();

        [ContentSerializerIgnore]
        public List<Character> lCharacter=new List<Character>();
        /// <summary>
        /// Unlike the lists above, this one is not ignored, so its integers are part of the
        /// serialized content.
        /// </summary>
        public List<int> lNeighbours = new List<int>();


        // CONSTRUCTORS

        public RebSystem()
        {
            // iRebSystemID is a public serialized property, so a value assigned after construction
            // replaces this one, but startID has still advanced.
            iRebSystemID = startID;
            startID++;
        }

        public RebSystem(Vector2 position, string name,string texture, 
                        SectorType eType, string sectorname, bool keysystem,
                        SystemSpecials specials, TeamName assignto)
        {
            iRebSystemID = startID;
            startID++;
            vPosition = position;
            sName = name;
            sTextureName = texture;
            eSectorType = eType;
            bIsKeySystem = keysystem;
            eSpecials = specials;
            sSectorName = sectorname;
            AssignTo = assignto;
        }



        /// <summary>
        /// Makes the amount even and uses half of it as the step. For Alliance or Empire, the
        /// opposing faction loses the step. Any part it cannot cover is taken from the gaining
        /// faction, and the opposing faction is clamped to 0. Then the gaining faction gains the
        /// step and the system share loses it. Example for Alliance with Empire at 10 and amount
        /// 30: the step is 15 and Empire would fall to -5, so Empire becomes 0 and Alliance first
        /// loses 5 before gaining 15.
        /// </summary>
        public void IncreaseDiplomacy(TeamName eTeamName, int amount)
        {
            // <<doing this to remove 1 hit, in case user enters odd number>> This includes putting a positive/negative sign 
            int iRemainder = amount % 2;
            // C# remainder keeps the sign of the dividend, so 7 becomes 6 and -7 becomes -6, and
            // the halves below are exact.
            amount -= iRemainder; 
            

            switch (eTeamName)
            {
                case TeamName.Alliance:
                    this.iLoyaltyEmpire -= (amount / 2);
                    if (this.iLoyaltyEmpire < 0)
                    {
                        int iTemp = -this.iLoyaltyEmpire;
                        this.iLoyaltyEmpire = 0;
                        this.iLoyaltyAlliance -= iTemp;
                    }
                    this.iLoyaltyAlliance += (amount / 2);
                    this.iLoyaltySystem -= amount / 2;
                    break;

                case TeamName.Empire:
                    this.iLoyaltyAlliance -= amount / 2;
                    if (this.iLoyaltyAlliance < 0)
                    {
                        int iTemp = -this.iLoyaltyAlliance;
                        this.iLoyaltyAlliance = 0;
                        this.iLoyaltyEmpire -= iTemp;
                    }
                    this.iLoyaltyEmpire += (amount / 2);
                    this.iLoyaltySystem -= amount / 2;
                    break;
                // Takes the step from both factions. Whatever either one cannot cover is added to
                // the system share and that faction is set to 0. Example: Alliance 4, Empire 20,
                // amount 20 leaves Alliance 0 and Empire 10, and the system gains 6.
                case TeamName.Default:
                    this.iLoyaltyAlliance -= amount / 2;
                    this.iLoyaltyEmpire -= amount / 2;

                    if (this.iLoyaltyAlliance < 0)
                    {
                        int iTemp = -this.iLoyaltyAlliance;
                        this.iLoyaltySystem += iTemp;
                        this.iLoyaltyAlliance = 0;
                    }
                    if(this.iLoyaltyEmpire <0)
                    {
                        int iTemp = -this.iLoyaltyEmpire;
                        this.iLoyaltySystem += iTemp;
                        this.iLoyaltyEmpire = 0;
                    }

                    break;

                // Hutts and Smugglers reach this branch; SetDiplomacy instead treats them like
                // Default.
                default:
                    throw (new NotImplementedException("Stop using broken stuff. " + 
                        "Check Rebsystem and what calls increasediplomacy"));
            }
        }

        /// <summary>
        /// Replaces all three shares. After the amount is made even, the named side gets it and the
        /// other two each get half of what remains of 100, so the shares total 100. Example: Empire
        /// with 61 gives Empire 60, Alliance 20 and system 20. The amount is not clamped, so 120
        /// leaves the other two at -10 each.
        /// </summary>
        public void SetDiplomacy(TeamName eTeamName, int amount)
        {
            int iRemainder = amount % 2;
            amount -= iRemainder;

            switch (eTeamName)
            {
                case TeamName.Alliance:
                    this.iLoyaltyAlliance = amount;
                    this.iLoyaltySystem = (100 - amount) / 2;
                    this.iLoyaltyEmpire = (100 - amount) / 2;
                    break;
                case TeamName.Empire:
                    this.iLoyaltyEmpire = amount;
                    this.iLoyaltySystem = (100 - amount) / 2;
                    this.iLoyaltyAlliance = (100 - amount) / 2;
                    break;
                default:

                    this.iLoyaltySystem = amount;
                    this.iLoyaltyAlliance = (100 - amount) / 2;
                    this.iLoyaltyEmpire = (100 - amount) / 2;
                    break;
            }
        }

        public void AddUnit()
        {

        }
    }
}
