/*
 * Kinds of research a Research item stores in eType.
 */
using System;

namespace RebellionII.GameObjects.Other
{
    [Flags]
    public enum ResearchType { ConstructionCost, MaintenanceCost, Attack, Shield, Hull, SublightSpeed, HyperDriveSpeed, Defense, Design, Null };
}
