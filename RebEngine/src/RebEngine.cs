using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace RebEngine
{
    /// <summary>
    /// What every screen shares: the content, the device, the editor's form and the drawing size.
    /// </summary>
    public static class RebEngine
    {
        /// <summary>
        /// Loads and caches the assets; its root is the exe's folder.
        /// </summary>
        public static ContentManager ContentManager { get; set; }

        public static GraphicsDevice Device { get; set; }

        /// <summary>
        /// The universe editor's form; null when the game opens the menus.
        /// </summary>
        public static UniverseEditorForm myForm { get; set; }

        public static int Width { get; set; }
        public static int Height { get; set; }

        /// <summary>
        /// Sets Width and Height and the device's viewport to that size.
        /// </summary>
        public static void ApplyResolutionChange(int width, int height)
        {
            Width = width;
            Height = height;

            Viewport vViewport = Device.Viewport;
            vViewport.Width = width;
            vViewport.Height = height;
            Device.Viewport = vViewport;
        }
    }
}
