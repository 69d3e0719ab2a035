/*
 * Categories a Message stores in its private type field.
 */
namespace RebellionII.GameObjects.Other
{
    public enum MessageType{PopularSupport,Fleet,Missions,Conflict, Manufacturing, Resources, Defense, Advice};
}
