/*
 * Starts the engine in the universe editor by default, or with the main menu and splash screens
 * when the process is launched with --menus, and shows any startup failure in a message box
 * instead of letting it escape.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows.Forms;
using RebEngine.Managers;
using RebEngine;
using RebellionII.GameScreens;
using RebEngine.GameComponents;



namespace RebellionII
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            StartGame();

        }

        private static void StartGame()
        {

            bool UniverseEditing = true;
            // Reads the process arguments through Environment rather than args; the flag must
            // match exactly, case included.
            if (Array.IndexOf(Environment.GetCommandLineArgs(), "--menus") >= 0) UniverseEditing = false;

            // Set [True] to open game in the Universe Editor.

            try
            {

                using (EngineManager game = new EngineManager("Rebellion II", UniverseEditing))
                {
                    // Set before any screen is added or the game runs, since components such as
                    // GameServer reach the game through this static.
                    EngineManager.Game = game;

                    if (UniverseEditing == true)
                    {
                        ScreenManager.AddScreen(new UniverseEditingScreen());
                    }
                    else
                    {
                        ScreenManager.AddScreen(new MainMenuScreen());
                        ScreenManager.AddScreen(new SplashScreen());
                    }
                    // Blocks until the game exits; leaving the using block then disposes the
                    // engine.
                    game.Run();
                }

            }
            #region catch
            catch (Microsoft.Xna.Framework.NoSuitableGraphicsDeviceException)
            {

                // The specific graphics exceptions sit before the general catch, which C# requires
                // for them to be reachable.
                MessageBox.Show("Pixel and vertex shaders 2.0 or greater are required.", "Rebellion II", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (OutOfVideoMemoryException)
            {

                MessageBox.Show("Insufficent video memory.\n\nThe graphics settings have been reconfigured to the minimum. Please restart the application. \n\nIf you continue to receive this error message, your system may not meet the minimum requirements.  \n\nCheck documentation for minimum requirements.", "Rebellion II", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            catch (Exception e)
            {

                // Any other exception ends here, and its full ToString text, stack trace included,
                // is shown.
                MessageBox.Show(e.ToString(), "Rebellion II", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            #endregion
        }

    }
}
