/*
 * IsTravelling is value 0, so unset unit states read as travelling.
 */
namespace RebellionII.GameObjects.Units
{
    public enum State { IsTravelling, Damaged, Normal };
}
