/*
 * Stats for one character, built on BaseUnit. The long constructor sets name, texture and every
 * character stat but leaves costs, team and id at their defaults. The bool constructor ignores its
 * argument and builds a fixed Alliance character with 80 in each skill and loyalty 95. The
 * parameterless one sets nothing.
 */
namespace RebellionII.GameObjects.Units
{
    public class Character: BaseUnit
    {

        public int iDiplomacy { get; set; }
        public int iEspionage { get; set; }
        public int iCombat { get; set; }
        public int iLeadership { get; set; }
        public int iJediLevel { get; set; }
        public int iLoyalty { get; set; }
        public int iChanceOfJedi { get; set; }
        public bool bIsKnownJedi { get; set; }
        public bool bIsAdmiral { get; set; }
        public bool bIsCommander { get; set; }
        public bool bIsGeneral { get; set; }
        public bool bIsKeyCharacter { get; set; }
        public int iResearchSpeed { get; set; }


        /// <summary>
        /// jedi sets iJediLevel, isJedi sets bIsKnownJedi and jediChance sets iChanceOfJedi; adm,
        /// comm and gen set the admiral, commander and general flags.
        /// </summary>
        public Character(string name, string texture, int dip, int esp, int com, int lead,
                    int jedi, int loyalty, int jediChance, bool isJedi,
                    bool adm, bool comm, bool gen, bool key, int research)
        {
            sName = name;
            sTextureName = texture;
            iDiplomacy = dip;
            iEspionage = esp;
            iCombat = com;
            iLeadership = lead;
            iLoyalty = loyalty;
            iJediLevel = jedi;
            iChanceOfJedi = jediChance;
            bIsKnownJedi = isJedi;
            bIsAdmiral = adm;
            bIsCommander = comm;
            bIsGeneral = gen;
            bIsKeyCharacter = key;
            iResearchSpeed = research;
        }

        /// <summary>
        /// iUniqueID is not set here, so it stays 0.
        /// </summary>
        public Character(bool yes)
        {
            sName = "default";
            sTextureName = "default";
            iConstructionCost = 0;
            iMaintenanceCost = 0;
            iDiplomacy = 80;
            iEspionage = 80;
            iCombat = 80;
            iLeadership = 80;
            iLoyalty = 95;
            iJediLevel = 80;
            iChanceOfJedi = 0;
            bIsKnownJedi = false;
            bIsAdmiral = false;
            bIsCommander = false;
            bIsGeneral = false;
            bIsKeyCharacter = false;
            iResearchSpeed = 10;
            TheTeam = TeamName.Alliance;

        }

        public Character()
        {
        }
    }
}
