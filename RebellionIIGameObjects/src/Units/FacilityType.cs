/*
 * Kinds of Facility stored in eType; the default facility uses Ships.
 */
namespace RebellionII.GameObjects.Units
{
    public enum FacilityType { Ships, Troops, Facilities, Jedi, Shield, Ion, Defense, Research };
}
