/*
 * Main menu that draws four options, pulses the selected one in yellow, and moves the selection
 * with Up and Down once a timer has fired. Enter on New opens a New/Join window. New initialises
 * the server side and shows team selection, whose first button generates the universe, connects
 * the client to the local machine and pushes the gameplay screen. Join asks for an address,
 * connects to it and shows team selection. The windows are kept in fields so MoveToGame can take
 * any that are still open off the GUI manager and detach the key handler when play begins.
 */
using System;
using System.Collections.Generic;
using RebEngine.GameComponents;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RebellionII.GUI;
using TomShane.Neoforce.Controls;

using RebellionII.GameObjects;

namespace RebellionII.GameScreens
{
    public class MainMenuScreen : GameScreen
    {
        #region Fields
        /// <summary>
        /// Built along with the screen; its constructor adds it to the game's components and hooks
        /// the network tick.
        /// </summary>
        GameClient gClient = new GameClient(RebEngine.Managers.EngineManager.Game);
        private const string texture = "background";
        SelectedOption currentSelection;
        Color cNew, cLoad, cOption, cExit;
        /// <summary>
        /// Set each Update to sin(4t)/4 + 0.75, so it swings between 0.5 and 1.0 about every 1.57
        /// seconds.
        /// </summary>
        float fHighlightAlpha;
        #endregion

        MessageWindow newWindow;
        TeamSelection teamSelection;

        public MainMenuScreen() : base()
        {
            RebEngine.GameComponents.Timer tTimer = new RebEngine.GameComponents.Timer();

            TransitionOnTime = TimeSpan.FromSeconds(1);
            TransitionOffTime = TimeSpan.FromSeconds(1);

            currentSelection = SelectedOption.New;

            // Keys are handled only after tTimer fires, because until then Input_KeyPress is not
            // subscribed.
            tTimer.Start(2, false);
            tTimer.TimerFinished += new RebEngine.GameComponents.Timer.Fire(tTimer_TimerFinished);
        }

        private void tTimer_TimerFinished()
        {
            RebEngine.Managers.InputManager.Manager.Input.KeyPress += new KeyEventHandler(Input_KeyPress);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            RebEngine.Managers.TextureManager.AddTexture(texture);
        }

        public override void UnloadContent()
        {
            base.UnloadContent();
        }

        #region Initialization
        public override void Initialize()
        {

        } 
        #endregion

        #region Update
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, false);

            // At t = 0 the sine is 0, giving 0.75; when the sine peaks at 1 the value is 1.0.
            fHighlightAlpha = (float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * 4.0f) / 4;
            fHighlightAlpha += .75f;

            // One option gets the pulsing yellow and the other three are reset to white, so the
            // old highlight is cleared when the selection moves.
            switch (currentSelection)
            {
                case SelectedOption.New:
                    cNew = new Color(Color.Yellow, fHighlightAlpha);
                    cOption = Color.White;
                    cLoad = Color.White;
                    cExit = Color.White;
                    break;
                case SelectedOption.Load:
                    cOption = Color.White;
                    cNew = Color.White;
                    cExit = Color.White;
                    cLoad = new Color(Color.Yellow, fHighlightAlpha);
                    break;
                case SelectedOption.Option:
                    cLoad = Color.White;
                    cNew = Color.White;
                    cExit = Color.White;
                    cOption = new Color(Color.Yellow, fHighlightAlpha);
                    break;
                case SelectedOption.Exit:
                    cOption = Color.White;
                    cNew = Color.White;
                    cLoad = Color.White;
                    cExit = new Color(Color.Yellow, fHighlightAlpha);
                    break;
                default:
                    break;
            }
        } 
        #endregion

        #region Input
        void Input_KeyPress(object sender, KeyEventArgs e)
        {
            if (e.Key == Microsoft.Xna.Framework.Input.Keys.Down)
            {
                // Stepping with += 1 and -= 1, and wrapping at Exit and at 0, rely on the enum's
                // values being consecutive, with New first as 0 and Exit last.
                if (currentSelection == SelectedOption.Exit)
                    currentSelection = SelectedOption.New;
                else
                    currentSelection += 1;
            }

            if (e.Key == Microsoft.Xna.Framework.Input.Keys.Up)
            {
                if (currentSelection == 0)
                    currentSelection = SelectedOption.Exit;
                else
                    currentSelection -= 1;
            }

            if (e.Key == Microsoft.Xna.Framework.Input.Keys.Enter)
            {
                switch (currentSelection)
                {
                    // Enter on Load or Options does nothing.
                    case SelectedOption.Load:
                        break;

                    case SelectedOption.Option:
                        break;

                    // Each Enter on New takes the earlier window off before building another.
                    case SelectedOption.New:
                        if (newWindow != null)
                            RebEngine.Managers.InputManager.Manager.Remove(newWindow.MainWindow);
                        // The first button, New, leads to NewGameGUI, and the second, Join, leads
                        // to JoinGameGUI.
                        newWindow = new MessageWindow("Would you like to start a new game or join someone?", "New", "Join");
                        newWindow.btn1.Click += new TomShane.Neoforce.Controls.EventHandler(NewGameGUI);

                        newWindow.btn2.Click += new TomShane.Neoforce.Controls.EventHandler(JoinGameGUI);
                        break;

                    case SelectedOption.Exit:
                        RebEngine.Managers.EngineManager.Game.Exit();
                        break;

                    default:
                        break;
                }
            }
        }

        

        private void NewGameGUI(object sender, TomShane.Neoforce.Controls.EventArgs e)
        {
            // The order is: start the server manager, open team selection with false, construct
            // the GameServer, then close the New/Join window.
            RebEngine.Managers.NetServerManager.Init();            
            teamSelection = new TeamSelection(false);
            GameServer gServer = new GameServer(RebEngine.Managers.EngineManager.Game);
            newWindow.MainWindow.Close();

            teamSelection.ButtonOne.Click += new TomShane.Neoforce.Controls.EventHandler(GenerateServer);
            // The lambda reads the teamSelection field when clicked, so it closes whichever
            // selection window is current at that moment.
            teamSelection.ButtonTwo.Click += (s, a) => teamSelection.MainWindow.Close();
        }

        private void GenerateServer(object sender, TomShane.Neoforce.Controls.EventArgs e)
        {
            GameServer gServer = new GameServer(RebEngine.Managers.EngineManager.Game);
            // The chosen team is written to the shared settings before GenerateUniverse runs.
            Properties.GameSettings.Default.TeamFavoured = teamSelection.TeamFavoured;
            GameServer.GenerateUniverse();
            RebEngine.Managers.NetClientManager.Init("127.0.0.1");

            RebEngine.Managers.ScreenManager.AddScreen(new GameplayScreen(true));
            // MoveToGame removes this handler again; removing a delegate that is no longer
            // subscribed does nothing.
            RebEngine.Managers.InputManager.Manager.Input.KeyPress -= Input_KeyPress;
            MoveToGame();
        }

        /// <summary>
        /// The address prompt, shared by JoinGameGUI, AttemptJoin and MoveToGame; it stays null
        /// until Join is chosen.
        /// </summary>
        InputWindow basicInputWindow;

        private void JoinGameGUI(object sender, TomShane.Neoforce.Controls.EventArgs e)
        {
            basicInputWindow = new InputWindow("Please enter the IP Address:", "Join", "Cancel");
            basicInputWindow.btn1.Click += new TomShane.Neoforce.Controls.EventHandler(AttemptJoin);
            basicInputWindow.btn2.Click += (s, a) => basicInputWindow.MainWindow.Close();

            // The new prompt is built and hooked before the New/Join window closes.
            newWindow.MainWindow.Close();
        }

        private void AttemptJoin(object sender, TomShane.Neoforce.Controls.EventArgs e)
        {
            // The text box contents go to the client manager exactly as typed.
            RebEngine.Managers.NetClientManager.Init(basicInputWindow.txtBox.Text);

            basicInputWindow.MainWindow.Close();

            // True here, against false on the host path.
            teamSelection = new TeamSelection(true);
            teamSelection.ButtonTwo.Click += (s, a) => teamSelection.MainWindow.Close();
        }

        

        #endregion

        #region Draw
        public override void Draw(GameTime gameTime)
        {            
            Viewport view = RebEngine.RebEngine.Device.Viewport;
            Microsoft.Xna.Framework.Rectangle FullScreenRectangle = new Microsoft.Xna.Framework.Rectangle(0, 0, view.Width, view.Height);
            // Only the background takes the transition fade; the option colours come from Update.
            byte i = this.TransitionAlpha;

            RebEngine.Managers.ScreenManager.SpriteBatch.Begin();
            RebEngine.Managers.ScreenManager.SpriteBatch.Draw(RebEngine.Managers.TextureManager.GetTexture(texture).BaseTexture as Texture2D, FullScreenRectangle, new Color(i, i, i));

                // Options stand 100 pixels apart at x 100, from y 350 for New to 650 for Exit.
                RebEngine.Managers.ScreenManager.SpriteBatch.DrawString(RebEngine.Managers.ScreenManager.Font, "New Game", new Vector2(100, 350), cNew);
                RebEngine.Managers.ScreenManager.SpriteBatch.DrawString(RebEngine.Managers.ScreenManager.Font, "Load Game", new Vector2(100, 450), cLoad);
                RebEngine.Managers.ScreenManager.SpriteBatch.DrawString(RebEngine.Managers.ScreenManager.Font, "Options", new Vector2(100, 550), cOption);
                RebEngine.Managers.ScreenManager.SpriteBatch.DrawString(RebEngine.Managers.ScreenManager.Font, "Exit", new Vector2(100, 650), cExit);
            

            RebEngine.Managers.ScreenManager.SpriteBatch.End();
        }
        #endregion

        void MoveToGame()
        {
            // Each window is created only on some paths (the address prompt only after Join), so
            // each is removed only when its field is set.
            if (basicInputWindow != null)
                RebEngine.Managers.InputManager.Manager.Remove(basicInputWindow.MainWindow);
            if (teamSelection != null)
                RebEngine.Managers.InputManager.Manager.Remove(teamSelection.MainWindow);
            if (newWindow != null)
                RebEngine.Managers.InputManager.Manager.Remove(newWindow.MainWindow);
            RebEngine.Managers.InputManager.Manager.Input.KeyPress -= Input_KeyPress;
        }
        
    }
}
