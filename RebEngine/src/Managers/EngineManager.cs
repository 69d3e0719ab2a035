using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using RebEngine.GameComponents;
using TomShane.Neoforce.Controls;

namespace RebEngine.Managers
{
    /// <summary>
    /// The game: owns the graphics, the content and, in editor mode, the editor's form, and
    /// updates and draws the screens each frame.
    /// </summary>
    public class EngineManager : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The running game; Program sets it before any screen is made.
        /// </summary>
        public static Microsoft.Xna.Framework.Game Game { get; set; }

        GraphicsDeviceManager graphics;
        bool bUniverseEditing;

        public EngineManager(string title, bool universeEditing)
        {
            bUniverseEditing = universeEditing;
            graphics = new GraphicsDeviceManager(this);
            // 1024x768, so that the menu's lowest entry (y 650) shows.
            graphics.PreferredBackBufferWidth = 1024;
            graphics.PreferredBackBufferHeight = 768;

            RebEngine.ContentManager = new ContentManager(Services, AppDomain.CurrentDomain.BaseDirectory);

            if (bUniverseEditing)
            {
                RebEngine.myForm = new UniverseEditorForm();
                RebEngine.myForm.Text = title;
                // The device presents into the editor's panel instead of the game window.
                graphics.PreparingDeviceSettings += delegate(object sender, PreparingDeviceSettingsEventArgs e)
                {
                    e.GraphicsDeviceInformation.PresentationParameters.DeviceWindowHandle = RebEngine.myForm.XNAPanel.Handle;
                };
                RebEngine.myForm.FormClosed += delegate { Exit(); };
            }
            else
            {
                Window.Title = title;
            }
        }

        protected override void Initialize()
        {
            RebEngine.Device = GraphicsDevice;
            RebEngine.Width = GraphicsDevice.Viewport.Width;
            RebEngine.Height = GraphicsDevice.Viewport.Height;
            ScreenManager.SpriteBatch = new SpriteBatch(GraphicsDevice);
            InputManager.Manager = new Manager(this, graphics, "Default");

            if (bUniverseEditing)
            {
                // The editor's form is the window the user sees; the game window stays hidden.
                Form fGameWindow = (Form)System.Windows.Forms.Control.FromHandle(Window.Handle);
                fGameWindow.Shown += delegate { fGameWindow.BeginInvoke(new MethodInvoker(fGameWindow.Hide)); };
                RebEngine.myForm.Show();
            }
            base.Initialize();
        }

        protected override void LoadContent()
        {
            ScreenManager.Font = RebEngine.ContentManager.Load<SpriteFont>("Content/Fonts/MenuFont");
            ScreenManager.Initialize();
        }

        protected override void Update(GameTime gameTime)
        {
            GameComponents.Timer.UpdateTimers(gameTime);
            NetClientManager.Update();
            ScreenManager.Update(gameTime);
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            ScreenManager.Draw(gameTime);
            base.Draw(gameTime);
        }
    }
}
