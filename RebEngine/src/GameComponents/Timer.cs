using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RebEngine.GameComponents
{
    /// <summary>
    /// Counts game time and raises TimerFinished after its time, once or every time. The engine
    /// holds and updates every started timer until it is done.
    /// </summary>
    public class Timer
    {
        public delegate void Fire();
        public event Fire TimerFinished;

        static List<Timer> lActiveTimers = new List<Timer>();

        double dSeconds;
        double dElapsed;
        bool bRepeat;

        public void Start(double seconds, bool repeat)
        {
            dSeconds = seconds;
            bRepeat = repeat;
            dElapsed = 0;
            if (!lActiveTimers.Contains(this))
            {
                lActiveTimers.Add(this);
            }
        }

        /// <summary>
        /// Called by the engine each game update.
        /// </summary>
        public static void UpdateTimers(GameTime gameTime)
        {
            foreach (Timer timer in lActiveTimers.ToArray())
            {
                timer.Update(gameTime);
            }
        }

        void Update(GameTime gameTime)
        {
            dElapsed += gameTime.ElapsedGameTime.TotalSeconds;
            if (dElapsed < dSeconds)
            {
                return;
            }

            if (bRepeat)
            {
                dElapsed -= dSeconds;
            }
            else
            {
                lActiveTimers.Remove(this);
            }
            if (TimerFinished != null)
            {
                TimerFinished();
            }
        }
    }
}
