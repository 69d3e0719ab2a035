// Stand-in for Neoforce Controls (served by no registry): the controls, each backed by
// the matching Windows Forms control.
using Microsoft.Xna.Framework.Graphics;
using WF = System.Windows.Forms;

namespace TomShane.Neoforce.Controls
{
    /// <summary>A control; its properties pass through to its Windows Forms control.</summary>
    public abstract class Control
    {
        internal readonly Manager Manager;
        internal readonly WF.Control Native;
        private Control parent;
        private Anchors anchor;

        internal Control(Manager manager, WF.Control native)
        {
            Manager = manager;
            Native = native;
        }

        /// <summary>Nothing to prepare: the Windows Forms control is ready when made.</summary>
        public void Init()
        {
        }

        /// <summary>The control's name.</summary>
        public string Name
        {
            get { return Native.Name; }
            set { Native.Name = value; }
        }

        /// <summary>The text the control shows.</summary>
        public string Text
        {
            get { return Native.Text; }
            set { Native.Text = value; }
        }

        /// <summary>Distance from the top of the parent.</summary>
        public int Top
        {
            get { return Native.Top; }
            set { Native.Top = value; }
        }

        /// <summary>Distance from the left of the parent.</summary>
        public int Left
        {
            get { return Native.Left; }
            set { Native.Left = value; }
        }

        /// <summary>The control's width.</summary>
        public int Width
        {
            get { return Native.Width; }
            set { Native.Width = value; }
        }

        /// <summary>The control's height.</summary>
        public int Height
        {
            get { return Native.Height; }
            set { Native.Height = value; }
        }

        /// <summary>The control this one sits in, at its Left and Top.</summary>
        public Control Parent
        {
            get { return parent; }
            set
            {
                parent = value;
                value.Native.Controls.Add(Native);
            }
        }

        /// <summary>False greys the control out and ignores the user.</summary>
        public bool Enabled
        {
            get { return Native.Enabled; }
            set { Native.Enabled = value; }
        }

        /// <summary>Which edges of its parent the control follows.</summary>
        public Anchors Anchor
        {
            get { return anchor; }
            set
            {
                anchor = value;
                Native.Anchor = value == Anchors.All
                    ? WF.AnchorStyles.Top | WF.AnchorStyles.Bottom | WF.AnchorStyles.Left | WF.AnchorStyles.Right
                    : WF.AnchorStyles.Top | WF.AnchorStyles.Left;
            }
        }

        /// <summary>Puts the control in front of its siblings.</summary>
        public void BringToFront()
        {
            Native.BringToFront();
        }
    }

    /// <summary>A framed window with its Text as caption.</summary>
    public class Window : Control
    {
        /// <summary>Makes a window for the manager.</summary>
        public Window(Manager manager)
            : base(manager, new WF.Form
            {
                TopLevel = false,
                FormBorderStyle = WF.FormBorderStyle.FixedSingle,
                ControlBox = false
            })
        {
        }

        /// <summary>Places the control inside the window.</summary>
        public void Add(Control control)
        {
            control.Parent = this;
        }

        /// <summary>Centres the window, at its current size, on the game window.</summary>
        public void Center()
        {
            Left = (Manager.ClientSize.Width - Width) / 2;
            Top = (Manager.ClientSize.Height - Height) / 2;
        }

        /// <summary>Hides the window.</summary>
        public void Close()
        {
            Native.Hide();
        }
    }

    /// <summary>A push button.</summary>
    public class Button : Control
    {
        /// <summary>Makes a button for the manager, its caption small enough for a 20 px button.</summary>
        public Button(Manager manager)
            : base(manager, new WF.Button { Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 7f) })
        {
            Native.Click += delegate
            {
                if (Click != null)
                {
                    Click(this, new EventArgs());
                }
            };
        }

        /// <summary>Raised when the button is clicked.</summary>
        public event EventHandler Click;
    }

    /// <summary>A line of text.</summary>
    public class Label : Control
    {
        /// <summary>Makes a label for the manager.</summary>
        public Label(Manager manager)
            : base(manager, new WF.Label())
        {
        }
    }

    /// <summary>A box the user types text into.</summary>
    public class TextBox : Control
    {
        /// <summary>Makes a text box for the manager.</summary>
        public TextBox(Manager manager)
            : base(manager, new WF.TextBox())
        {
        }

        /// <summary>True stops the user from changing the text.</summary>
        public bool ReadOnly
        {
            get { return ((WF.TextBox)Native).ReadOnly; }
            set { ((WF.TextBox)Native).ReadOnly = value; }
        }

        /// <summary>False draws the box without its border.</summary>
        public bool DrawBorders
        {
            get { return ((WF.TextBox)Native).BorderStyle != WF.BorderStyle.None; }
            set { ((WF.TextBox)Native).BorderStyle = value ? WF.BorderStyle.Fixed3D : WF.BorderStyle.None; }
        }
    }

    /// <summary>A drop-down list; Text is the item picked, or the text set before any pick.</summary>
    public class ComboBox : Control
    {
        /// <summary>Makes a drop-down list for the manager.</summary>
        public ComboBox(Manager manager)
            : base(manager, new WF.ComboBox())
        {
        }

        /// <summary>The items listed.</summary>
        public WF.ComboBox.ObjectCollection Items
        {
            get { return ((WF.ComboBox)Native).Items; }
        }
    }

    /// <summary>Shows a texture's picture.</summary>
    public class ImageBox : Control
    {
        private Texture2D image;
        private SizeMode sizeMode;

        /// <summary>Makes a image box for the manager.</summary>
        public ImageBox(Manager manager)
            : base(manager, new WF.PictureBox())
        {
        }

        /// <summary>The texture shown.</summary>
        public Texture2D Image
        {
            get { return image; }
            set
            {
                image = value;
                ((WF.PictureBox)Native).Image = value == null ? null : value.Bitmap;
            }
        }

        /// <summary>How the picture fits the box.</summary>
        public SizeMode SizeMode
        {
            get { return sizeMode; }
            set
            {
                sizeMode = value;
                ((WF.PictureBox)Native).SizeMode = value == SizeMode.Stretched
                    ? WF.PictureBoxSizeMode.StretchImage
                    : WF.PictureBoxSizeMode.Normal;
            }
        }
    }

    /// <summary>A plain box that holds other controls.</summary>
    public class Panel : Control
    {
        /// <summary>Makes a panel for the manager.</summary>
        public Panel(Manager manager)
            : base(manager, new WF.Panel { BorderStyle = WF.BorderStyle.FixedSingle })
        {
        }
    }
}
