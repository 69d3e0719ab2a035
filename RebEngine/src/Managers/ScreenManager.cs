using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RebEngine.GameComponents;

namespace RebEngine.Managers
{
    /// <summary>
    /// Keeps the screens in the order added, the last on top, and updates and draws them.
    /// </summary>
    public static class ScreenManager
    {
        static List<GameScreen> lScreens = new List<GameScreen>();
        static bool bIsInitialized;

        public static SpriteBatch SpriteBatch { get; set; }
        public static SpriteFont Font { get; set; }

        /// <summary>
        /// Called when the engine starts: initializes the screens added before it.
        /// </summary>
        public static void Initialize()
        {
            bIsInitialized = true;
            foreach (GameScreen screen in lScreens.ToArray())
            {
                screen.Initialize();
                screen.LoadContent();
            }
        }

        /// <summary>
        /// Puts the screen on top; it is initialized at once when the engine runs.
        /// </summary>
        public static void AddScreen(GameScreen screen)
        {
            lScreens.Add(screen);
            if (bIsInitialized)
            {
                screen.Initialize();
                screen.LoadContent();
            }
        }

        /// <summary>
        /// Unloads the screen and takes it out; a screen not in the list is ignored.
        /// </summary>
        public static void RemoveScreen(GameScreen screen)
        {
            if (lScreens.Remove(screen) && bIsInitialized)
            {
                screen.UnloadContent();
            }
        }

        /// <summary>
        /// Runs from the top screen down; each screen below an active one is told that it is
        /// covered.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            bool bCovered = false;
            GameScreen[] aScreens = lScreens.ToArray();

            for (int i = aScreens.Length - 1; i >= 0; i--)
            {
                aScreens[i].Update(gameTime, bCovered, bCovered);
                if (aScreens[i].ScreenState == ScreenState.TransitionOn || aScreens[i].ScreenState == ScreenState.Active)
                {
                    bCovered = true;
                }
            }
        }

        /// <summary>
        /// Draws from the bottom up, skipping hidden screens.
        /// </summary>
        public static void Draw(GameTime gameTime)
        {
            foreach (GameScreen screen in lScreens.ToArray())
            {
                if (screen.ScreenState != ScreenState.Hidden)
                {
                    screen.Draw(gameTime);
                }
            }
        }
    }
}
