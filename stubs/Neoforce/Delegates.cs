// Stand-in for Neoforce Controls (served by no registry): the event delegates, their
// arguments and the enums that the game uses.
using Microsoft.Xna.Framework.Input;

namespace TomShane.Neoforce.Controls
{
    /// <summary>Handles a control's event, such as a button's Click.</summary>
    public delegate void EventHandler(object sender, EventArgs e);

    /// <summary>Handles a key press reported by the manager's Input.</summary>
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    /// <summary>Arguments of a control's event.</summary>
    public class EventArgs : System.EventArgs
    {
    }

    /// <summary>Arguments of a key press: the XNA key.</summary>
    public class KeyEventArgs : EventArgs
    {
        internal KeyEventArgs(Keys key)
        {
            Key = key;
        }

        /// <summary>The key that was pressed.</summary>
        public Keys Key { get; private set; }
    }

    /// <summary>How an ImageBox fits its picture.</summary>
    public enum SizeMode
    {
        /// <summary>The picture at its own size, from the top left corner.</summary>
        Normal,

        /// <summary>The picture stretched over the whole box.</summary>
        Stretched
    }

    /// <summary>Which edges of its parent a control keeps its distance to.</summary>
    public enum Anchors
    {
        /// <summary>Stays at its Left and Top.</summary>
        None,

        /// <summary>Keeps all four edges, so it grows and shrinks with its parent.</summary>
        All
    }
}
