namespace RebEngine.GameComponents
{
    /// <summary>
    /// The game's tick: a Timer.
    /// </summary>
    public class TickTimer : Timer
    {
    }
}
