using System;
using RebEngine.GameComponents;
using RebEngine.Managers;
using Microsoft.Xna.Framework.Graphics;
using RebEngine;
using Microsoft.Xna.Framework;


namespace RebellionII.GameScreens
{
    /// <summary>
    /// Splash screen that leaves after 8 seconds of game time or on Enter or Space.
    /// </summary>
    public class SplashScreen : GameScreen
    {
        /// <summary>
        /// Seconds of game time since this screen first updated, not since game start.
        /// </summary>
        double dElapsed;

        public SplashScreen()
            : base()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1);
            TransitionOffTime = TimeSpan.FromSeconds(1);
        }

        
        
        public override void LoadContent()
        {
            base.LoadContent();
            TextureManager.AddTexture("splash");
            TextureManager.AddTexture("starbackground");
        }


        public override void Initialize()
        {
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            dElapsed += gameTime.ElapsedGameTime.TotalSeconds;

            // The exit is at 8 seconds, and the caption counts down the same 8 seconds.
            if (dElapsed > 8)
                ExitScreen();

            // Removing and then re-adding each frame keeps exactly one subscription, because
            // delegate equality matches the same target and method. Once the screen is leaving it
            // is not re-added, so no key reaches it after it is gone.
            InputManager.Manager.Input.KeyPress -= new TomShane.Neoforce.Controls.KeyEventHandler(Input_KeyPress);
            if (ScreenState != ScreenState.TransitionOff)
                InputManager.Manager.Input.KeyPress += new TomShane.Neoforce.Controls.KeyEventHandler(Input_KeyPress);
        }

        void Input_KeyPress(object sender, TomShane.Neoforce.Controls.KeyEventArgs e)
        {
            if (e.Key == Microsoft.Xna.Framework.Input.Keys.Space || e.Key == Microsoft.Xna.Framework.Input.Keys.Enter)
            {
                ExitScreen();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);


            byte i = this.TransitionAlpha;
            FullscreenRectangle = new Rectangle(0, 0, RebEngine.RebEngine.Device.Viewport.Width, 
                RebEngine.RebEngine.Device.Viewport.Height);

            // Example: at 3.4 seconds the caption shows 4.6 rounded up, which is 5.
            string messageToDisplay = "Press Enter/Space to Continue or wait " + (int)Math.Ceiling(8 - dElapsed) + " seconds";

            // The SaveState mode restores the device render state after End; Deferred draws in the
            // order submitted, so the caption lies over the splash.
            ScreenManager.SpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);
            ScreenManager.SpriteBatch.Draw(TextureManager.GetTexture("splash").BaseTexture as Texture2D, FullscreenRectangle, new Color(i, i, i));
            ScreenManager.SpriteBatch.DrawString(ScreenManager.Font, messageToDisplay,                                         
                                         new Vector2(RebEngine.RebEngine.Device.Viewport.Width / 2 - ScreenManager.Font.MeasureString(messageToDisplay).X / 2 ,
                                         RebEngine.RebEngine.Device.Viewport.Height - 40),
                                         Color.White);

             ScreenManager.SpriteBatch.End();
        }

        Microsoft.Xna.Framework.Rectangle FullscreenRectangle;

    }
}
