// Stand-in for Neoforce Controls (served by no registry): the manager that shows the
// controls on the game window, and its keyboard input.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using WF = System.Windows.Forms;

namespace TomShane.Neoforce.Controls
{
    /// <summary>Shows controls over the game window and reports its key presses.</summary>
    public class Manager
    {
        private readonly WF.Control window;

        /// <summary>Makes the manager for the game's existing window; graphics and skin go unused.</summary>
        public Manager(Game game, GraphicsDeviceManager graphics, string skin)
        {
            window = WF.Control.FromHandle(game.Window.Handle);
            Input = new Input();
            WF.Application.AddMessageFilter(new KeyFilter(Input));
        }

        /// <summary>The keyboard input of the game window.</summary>
        public Input Input { get; private set; }

        /// <summary>The game window's client area, for centring windows.</summary>
        internal System.Drawing.Size ClientSize
        {
            get { return window.ClientSize; }
        }

        /// <summary>Shows the control on the game window, in front of the game's drawing.</summary>
        public void Add(Control control)
        {
            window.Controls.Add(control.Native);
            control.Native.Visible = true;
            control.Native.BringToFront();
        }

        /// <summary>Takes the control off the game window.</summary>
        public void Remove(Control control)
        {
            window.Controls.Remove(control.Native);
        }

        /// <summary>Nothing to do: Windows Forms paints the controls.</summary>
        public void Draw(GameTime gameTime)
        {
        }
    }

    /// <summary>Keyboard input of the game window.</summary>
    public class Input
    {
        internal Input()
        {
        }

        /// <summary>Raised for every key pressed, whichever control has the focus.</summary>
        public event KeyEventHandler KeyPress;

        internal void RaiseKeyPress(Keys key)
        {
            if (KeyPress != null)
            {
                KeyPress(this, new KeyEventArgs(key));
            }
        }
    }

    /// <summary>Catches key presses before the focused control handles them.</summary>
    internal class KeyFilter : WF.IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private readonly Input input;

        public KeyFilter(Input input)
        {
            this.input = input;
        }

        public bool PreFilterMessage(ref WF.Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_KEYUP)
            {
                return false;
            }

            // The Windows Forms key codes are XNA's.
            Keys key = (Keys)(int)m.WParam;
            if (m.Msg == WM_KEYDOWN)
            {
                input.RaiseKeyPress(key);
            }

            // A focused button would also take Enter or Space (on its release) as a click, and
            // arrows as a move to the next control, on top of the game's own handling: keep
            // them from it.
            bool button = WF.Control.FromHandle(m.HWnd) is WF.ButtonBase;
            return button && (key == Keys.Enter || key == Keys.Space
                || key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right);
        }
    }
}
