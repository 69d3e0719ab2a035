namespace RebellionII.GameObjects.Other
{
}
