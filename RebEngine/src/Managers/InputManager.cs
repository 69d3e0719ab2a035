using TomShane.Neoforce.Controls;

namespace RebEngine.Managers
{
    /// <summary>
    /// Holds the GUI manager of the game window; its Input raises the key presses.
    /// </summary>
    public static class InputManager
    {
        public static Manager Manager { get; set; }
    }
}
