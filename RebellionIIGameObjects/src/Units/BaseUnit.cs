/*
 * Fields shared by the unit designs derived from it; UnitInstance copies iUniqueID as its
 * reference id.
 */
namespace RebellionII.GameObjects.Units
{
    public class BaseUnit
    {
        public int iUniqueID { get; set; }
        public string sName { get; set; }
        public string sTextureName { get; set; }
        public bool bIsEnabled { get; set; }
        public int iConstructionCost { get; set; }
        public int iMaintenanceCost { get; set; }
        public TeamName TheTeam { get; set; }
    }
}
