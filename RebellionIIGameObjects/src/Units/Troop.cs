/*
 * Stats for a troop design on top of BaseUnit: attack, defense, bombardment defense and detection.
 * The bool constructor ignores its argument and builds a fixed Alliance troop; the parameterless
 * one sets nothing.
 */
namespace RebellionII.GameObjects.Units
{
    public class Troop:BaseUnit
    {
        public int iAttack { get; set; }
        public int iDefense { get; set; }
        public int iBombardmentDefense { get; set; }
        public int iDetectionRating { get; set; }

        public Troop(bool yes)
        {
            sName = "default";
            sTextureName = "default";
            iConstructionCost =10;
            iMaintenanceCost=10;
            iAttack=10;
            iDefense=5;
            iBombardmentDefense=5;
            iDetectionRating=1;
            TheTeam=TeamName.Alliance;
        }

        public Troop()
        {
        }
    }
}
