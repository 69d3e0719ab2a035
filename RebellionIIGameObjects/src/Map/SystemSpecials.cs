/*
 * Bit flags with power-of-two values, so specials can combine; None is 0.
 */
using System;

namespace RebellionII.GameObjects.Map
{
    [Flags]public enum SystemSpecials{None = 0,FacilityBonus = 1,ShipBonus = 2,TroopBonus = 4,JediBonus = 8};

}
