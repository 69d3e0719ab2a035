/*
 * Loading screen with two-second transitions. It draws the "background" texture across the whole
 * viewport, with a white "Loading..." caption centred horizontally at a fixed height of 350.
 */
using System;
using RebEngine.GameComponents;
using RebEngine.Managers;
using Microsoft.Xna.Framework.Graphics;
using RebEngine;
using Microsoft.Xna.Framework;


namespace RebellionII.GameScreens
{
    public class LoadingScreen : GameScreen
    {
        public LoadingScreen()
            : base()
        {
            TransitionOnTime = TimeSpan.FromSeconds(2);
            TransitionOffTime = TimeSpan.FromSeconds(2);

            ScreenManager.RemoveScreen(this);
           
        }

        public override void Initialize()
        {
            
        }
        public override void Draw(GameTime gameTime)
        {
            Viewport view = RebEngine.RebEngine.Device.Viewport;
            Microsoft.Xna.Framework.Rectangle FullScreenRectangle = new Microsoft.Xna.Framework.Rectangle(0, 0, view.Width, view.Height);
            // Unlike the other screens, the transition alpha is not applied, so the background
            // draws at full brightness.

            ScreenManager.SpriteBatch.Begin();
            ScreenManager.SpriteBatch.Draw(TextureManager.GetTexture("background").BaseTexture as Texture2D, FullScreenRectangle, Microsoft.Xna.Framework.Graphics.Color.White);
            // The x position is half the viewport width minus half the measured text width: a
            // 1280-wide viewport and 200-wide text place the caption at 540.
            ScreenManager.SpriteBatch.DrawString(ScreenManager.Font, "Loading...",
                                         new Vector2(view.Width / 2 - ScreenManager.Font.MeasureString("Loading...").X / 2, 350),
                                         Microsoft.Xna.Framework.Graphics.Color.White);
            ScreenManager.SpriteBatch.End();
            // base.Draw comes after End, outside this batch, so anything it draws lands on top.
            base.Draw(gameTime);
        }
    }
}
