// Stand-in for XNA Framework 3.1 (not available here): the game, its window, clock and services.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Runs the game loop on a Windows Forms timer: Update, Draw, then Present, about every 16 ms.
    /// </summary>
    public class Game : IDisposable
    {
        private readonly Form form;
        private Timer timer;
        private Stopwatch clock;
        private TimeSpan lastTick;
        private Exception pendingError;
        private bool componentsInitialized;
        private bool inTick;
        private bool exitRequested;
        private List<IGameComponent> tickComponents;
        internal GraphicsDeviceManager graphicsDeviceManager;

        public Game()
        {
            form = new Form();
            Window = new GameWindow(form);
            Services = new GameServiceContainer();
            Components = new GameComponentCollection(this);
        }

        public GameComponentCollection Components { get; private set; }

        public GameServiceContainer Services { get; private set; }

        public GameWindow Window { get; private set; }

        public GraphicsDevice GraphicsDevice
        {
            get { return graphicsDeviceManager == null ? null : graphicsDeviceManager.GraphicsDevice; }
        }

        /// <summary>True while one of this application's forms is the active window.</summary>
        public bool IsActive
        {
            get { return Form.ActiveForm != null; }
        }

        /// <summary>
        /// Creates the device, initializes, shows the window and runs the loop until the window
        /// closes. An exception thrown during the loop leaves Run.
        /// </summary>
        public void Run()
        {
            clock = Stopwatch.StartNew();
            if (graphicsDeviceManager != null)
            {
                graphicsDeviceManager.CreateDevice();
                form.ClientSize = new Size(graphicsDeviceManager.PreferredBackBufferWidth,
                    graphicsDeviceManager.PreferredBackBufferHeight);
            }
            Initialize();

            timer = new Timer();
            timer.Interval = 16;
            timer.Tick += Tick;
            Application.ThreadException += OnThreadException;
            try
            {
                timer.Start();
                Application.Run(form);
            }
            finally
            {
                timer.Stop();
                Application.ThreadException -= OnThreadException;
            }
            if (pendingError != null)
            {
                Exception error = pendingError;
                pendingError = null;
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Closes the window, so that Run returns.</summary>
        public void Exit()
        {
            exitRequested = true;
            if (timer != null)
            {
                timer.Stop();
            }
            form.Close();
        }

        public void Dispose()
        {
            if (timer != null)
            {
                timer.Dispose();
            }
            if (GraphicsDevice != null)
            {
                GraphicsDevice.Release();
            }
            form.Dispose();
        }

        /// <summary>Initializes the components added so far, then calls LoadContent.</summary>
        protected virtual void Initialize()
        {
            for (int i = 0; i < Components.Count; i++)
            {
                Components[i].Initialize();
            }
            componentsInitialized = true;
            LoadContent();
        }

        protected virtual void LoadContent()
        {
        }

        /// <summary>Updates the components that were registered when this tick began.</summary>
        protected virtual void Update(GameTime gameTime)
        {
            foreach (IGameComponent component in tickComponents ?? new List<IGameComponent>(Components))
            {
                GameComponent updateable = component as GameComponent;
                if (updateable != null)
                {
                    updateable.Update(gameTime);
                }
            }
        }

        protected virtual void Draw(GameTime gameTime)
        {
        }

        /// <summary>A component added after Initialize is initialized when added, as in XNA.</summary>
        internal void ComponentAdded(IGameComponent component)
        {
            if (componentsInitialized)
            {
                component.Initialize();
            }
        }

        private void Tick(object sender, EventArgs e)
        {
            // A modal dialog opened during a tick runs its own message loop; skip ticks meanwhile.
            if (inTick || pendingError != null || exitRequested)
            {
                return;
            }
            inTick = true;
            try
            {
                TimeSpan now = clock.Elapsed;
                GameTime gameTime = new GameTime(now, now - lastTick, now, now - lastTick);
                lastTick = now;
                tickComponents = new List<IGameComponent>(Components);
                Update(gameTime);
                if (!exitRequested)
                {
                    Draw(gameTime);
                    if (GraphicsDevice != null)
                    {
                        GraphicsDevice.Present();
                    }
                }
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
            finally
            {
                tickComponents = null;
                inTick = false;
            }
        }

        private void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Fail(e.Exception);
        }

        /// <summary>Keeps the first error, closes the window, and lets Run rethrow it.</summary>
        private void Fail(Exception error)
        {
            if (pendingError == null)
            {
                pendingError = error;
            }
            timer.Stop();
            form.Close();
        }
    }

    /// <summary>The game's window: a Windows Forms form.</summary>
    public class GameWindow
    {
        private readonly Form form;

        internal GameWindow(Form form)
        {
            this.form = form;
        }

        public string Title
        {
            get { return form.Text; }
            set { form.Text = value; }
        }

        /// <summary>The form's handle; Control.FromHandle gives the form.</summary>
        public IntPtr Handle
        {
            get { return form.Handle; }
        }
    }

    /// <summary>Nothing registers services here, so GetService returns null.</summary>
    public class GameServiceContainer : IServiceProvider
    {
        public object GetService(Type serviceType)
        {
            return null;
        }
    }

    public class GameTime
    {
        public GameTime(TimeSpan totalRealTime, TimeSpan elapsedRealTime, TimeSpan totalGameTime, TimeSpan elapsedGameTime)
        {
            TotalGameTime = totalGameTime;
            ElapsedGameTime = elapsedGameTime;
        }

        /// <summary>Time since Run began.</summary>
        public TimeSpan TotalGameTime { get; private set; }

        /// <summary>Time since the previous tick.</summary>
        public TimeSpan ElapsedGameTime { get; private set; }
    }
}
