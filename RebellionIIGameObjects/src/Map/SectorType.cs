/*
 * Three sector bands a RebSystem records in its eSectorType.
 */
namespace RebellionII.GameObjects.Map
{
    public enum SectorType{Core,Mid,Rim};

}
