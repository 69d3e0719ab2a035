using System;
using Microsoft.Xna.Framework;
using RebEngine.Managers;

namespace RebEngine.GameComponents
{
    /// <summary>
    /// Where a screen stands in its transition.
    /// </summary>
    public enum ScreenState { TransitionOn, Active, TransitionOff, Hidden };

    /// <summary>
    /// One layer of the game; ScreenManager updates and draws it. It transitions on while
    /// uncovered, and off while covered or exiting.
    /// </summary>
    public abstract class GameScreen
    {
        /// <summary>
        /// 0 is fully on, 1 fully off.
        /// </summary>
        float fTransitionPosition = 1;
        bool bIsExiting;

        public TimeSpan TransitionOnTime { get; protected set; }
        public TimeSpan TransitionOffTime { get; protected set; }
        public ScreenState ScreenState { get; private set; }

        /// <summary>
        /// 255 fully on, 0 fully off, in between during a transition.
        /// </summary>
        public byte TransitionAlpha
        {
            get
            {
                return (byte)(255 - fTransitionPosition * 255);
            }
        }

        public virtual void Initialize()
        {
        }

        public virtual void LoadContent()
        {
        }

        public virtual void UnloadContent()
        {
        }

        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            if (bIsExiting)
            {
                // The screen leaves the manager when its transition off ends.
                ScreenState = ScreenState.TransitionOff;
                if (!UpdateTransition(gameTime, TransitionOffTime, 1))
                {
                    ScreenManager.RemoveScreen(this);
                }
            }
            else if (coveredByOtherScreen)
            {
                ScreenState = UpdateTransition(gameTime, TransitionOffTime, 1) ? ScreenState.TransitionOff : ScreenState.Hidden;
            }
            else
            {
                ScreenState = UpdateTransition(gameTime, TransitionOnTime, -1) ? ScreenState.TransitionOn : ScreenState.Active;
            }
        }

        /// <summary>
        /// Moves the transition by the frame's share of its time; false once it has ended.
        /// </summary>
        bool UpdateTransition(GameTime gameTime, TimeSpan time, int iDirection)
        {
            float fDelta = 1;
            if (time != TimeSpan.Zero)
            {
                fDelta = (float)(gameTime.ElapsedGameTime.TotalMilliseconds / time.TotalMilliseconds);
            }
            fTransitionPosition += fDelta * iDirection;

            if (fTransitionPosition <= 0 || fTransitionPosition >= 1)
            {
                fTransitionPosition = Math.Max(0, Math.Min(1, fTransitionPosition));
                return false;
            }
            return true;
        }

        public virtual void Draw(GameTime gameTime)
        {
        }

        /// <summary>
        /// Starts the transition off; with no TransitionOffTime the screen leaves at once.
        /// </summary>
        public void ExitScreen()
        {
            if (TransitionOffTime == TimeSpan.Zero)
            {
                ScreenManager.RemoveScreen(this);
            }
            else
            {
                bIsExiting = true;
            }
        }
    }
}
