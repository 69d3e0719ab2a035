/*
 * Lists the five attributes a Mission can store in its eAttribute field.
 */
namespace RebellionII.GameObjects.Other
{
    public enum AttributeUsed{Combat, Leadership, Espionage, Diplomacy, Research};
}
