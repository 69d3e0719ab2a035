/*
 * Declares an empty class with no fields or methods.
 */
namespace RebellionII.GameObjects.Other
{
     public class Event
    {
    }
}
