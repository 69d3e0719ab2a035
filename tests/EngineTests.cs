/*
 * Drives the static ScreenManager and Timer with hand-built GameTime values whose only nonzero
 * field is the elapsed time, so each update call advances exactly the given number of seconds. The
 * screen test takes one screen through transition on, full alpha, exit, transition off and unload.
 * It then checks that a screen with a zero transition time unloads as soon as ExitScreen is
 * called. The timer test compares a one-shot timer with a repeating one over three one-second
 * updates.
 */
using System;
using Microsoft.Xna.Framework;
using RebEngine.GameComponents;
using RebEngine.Managers;
using Xunit;

namespace RebellionII.Tests
{
    public class EngineTests
    {
        class TestScreen : GameScreen
        {
            /// <summary>
            /// Set by UnloadContent, so the test can see when the manager unloads the screen.
            /// </summary>
            public bool bUnloaded;

            /// <summary>
            /// On and off use the same length, so each 0.5 s step covers half of either fade.
            /// </summary>
            public TestScreen(TimeSpan transitionTime)
            {
                TransitionOnTime = transitionTime;
                TransitionOffTime = transitionTime;
            }

            public override void UnloadContent()
            {
                bUnloaded = true;
            }
        }

        static GameTime Elapsed(double dSeconds)
        {
            // Total and real times are zero; only the elapsed game time reaches the update code.
            return new GameTime(TimeSpan.Zero, TimeSpan.Zero, TimeSpan.Zero, TimeSpan.FromSeconds(dSeconds));
        }

        [Fact]
        public void ExitingScreenStaysUntilItsTransitionOffEnds()
        {
            ScreenManager.Initialize();
            TestScreen screen = new TestScreen(TimeSpan.FromSeconds(1));
            ScreenManager.AddScreen(screen);

            // Half of a 1 s fade-in should leave alpha strictly between 0 and 255.
            ScreenManager.Update(Elapsed(0.5));
            Assert.Equal(ScreenState.TransitionOn, screen.ScreenState);
            Assert.InRange(screen.TransitionAlpha, 1, 254);
            ScreenManager.Update(Elapsed(0.5));
            Assert.Equal(255, screen.TransitionAlpha);

            screen.ExitScreen();
            ScreenManager.Update(Elapsed(0.5));
            screen.ExitScreen();
            Assert.Equal(ScreenState.TransitionOff, screen.ScreenState);
            Assert.InRange(screen.TransitionAlpha, 1, 254);
            Assert.False(screen.bUnloaded);

            ScreenManager.Update(Elapsed(0.5));
            Assert.Equal(0, screen.TransitionAlpha);
            Assert.True(screen.bUnloaded);

            // With no transition time, the unload is expected inside ExitScreen itself, before any
            // Update.
            TestScreen instantScreen = new TestScreen(TimeSpan.Zero);
            ScreenManager.AddScreen(instantScreen);
            instantScreen.ExitScreen();
            Assert.True(instantScreen.bUnloaded);
        }

        [Theory]
        [InlineData(false, 1)]
        [InlineData(true, 3)]
        public void TimerFiresOnceOrRepeatedly(bool bRepeat, int iExpected)
        {
            int iFired = 0;
            Timer timer = new Timer();
            timer.TimerFinished += delegate { iFired++; };
            // Repeating uses a 1 s period, so it fires on each of the three updates (3); one-shot
            // uses 2 s, so it fires once on the second update and stays at 1.
            timer.Start(bRepeat ? 1 : 2, bRepeat);

            Timer.UpdateTimers(Elapsed(1));
            Assert.Equal(bRepeat ? 1 : 0, iFired);
            Timer.UpdateTimers(Elapsed(1));
            Timer.UpdateTimers(Elapsed(1));
            Assert.Equal(iExpected, iFired);
        }
    }
}
