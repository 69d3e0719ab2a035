/*
 * Stats for a facility design: a process rate and a FacilityType on top of BaseUnit. The
 * two-argument constructor sets only those two; the bool one builds an Alliance Ships facility
 * with rate 5 and costs of 10.
 */
namespace RebellionII.GameObjects.Units
{
    public class Facility:BaseUnit
    {

        public int iProcessRate { get; set; }
        public FacilityType eType { get; set; }

        public Facility(int process, FacilityType type)
        {
            iProcessRate = process;
            eType = type;
        }

        public Facility(bool yes)
        {
            sName = "default";
            sTextureName = "default";
            iProcessRate = 5;
            eType = FacilityType.Ships;
            iConstructionCost =10;
            iMaintenanceCost = 10;
            TheTeam=TeamName.Alliance;
        }

        public Facility()
        {
        }
    }
}
