/*
 * Gameplay screen that fades over one second each way, adds and selects camera One, and scrolls
 * that camera on Up and Down key presses. Each frame it draws the star background tinted by the
 * transition alpha, followed by the GUI.
 */
using System;
using RebEngine.GameComponents;
using RebEngine.Managers;
using Microsoft.Xna.Framework.Graphics;
using RebEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;


namespace RebellionII.GameScreens
{
    public class GameplayScreen :GameScreen
    {
        bool isHost;
        public GameplayScreen(bool isServer) : base()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1);
            TransitionOffTime = TimeSpan.FromSeconds(1);

            isHost = isServer;

            // The key handler is attached here and detached when the screen unloads.
            InputManager.Manager.Input.KeyPress += new TomShane.Neoforce.Controls.KeyEventHandler(HandleInput);
            // The camera is added under slot One before SetActiveCamera selects that slot.
            CameraManager.AddCamera(new Camera(), CameraManager.CameraNumber.One);
            CameraManager.SetActiveCamera(CameraManager.CameraNumber.One);
        }

        private void HandleInput(object sender, TomShane.Neoforce.Controls.KeyEventArgs e)
        {
            // Down moves the active camera 5 units along positive Y and Up moves it 5 along
            // negative Y; any other key leaves it where it is.
            if (e.Key == Keys.Down)
            {
                CameraManager.ActiveCamera.Translate(new Vector3(0, 5, 0));
            }

            if (e.Key == Keys.Up)
            {
                CameraManager.ActiveCamera.Translate(new Vector3(0, -5, 0));
            }
        }

        public override void LoadContent()
        {
            base.LoadContent();
            
        }

        public override void Initialize()
        {
            
        }

        public override void UnloadContent()
        {
            InputManager.Manager.Input.KeyPress -= HandleInput;
            base.UnloadContent();
        }

       

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // False replaces coveredByOtherScreen, so the base update is always told this screen
            // is uncovered, whatever the manager reports.
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            Viewport view = RebEngine.RebEngine.Device.Viewport;
            byte i = this.TransitionAlpha;
            Rectangle FullScreenRectangle = new Rectangle(0,0,view.Width, view.Height);
            
            ScreenManager.SpriteBatch.Begin();
            // TransitionAlpha tints the texture grey: 0 draws black, 255 draws full colour, and
            // 128 gives about half brightness.
            ScreenManager.SpriteBatch.Draw(TextureManager.GetTexture("starbackground").BaseTexture as Texture2D, FullScreenRectangle, new Color(i,i,i));
            ScreenManager.SpriteBatch.End();

            // The GUI manager draws after SpriteBatch.End, so its windows appear over the
            // background.
            InputManager.Manager.Draw(gameTime);
        }
        
    }
}
