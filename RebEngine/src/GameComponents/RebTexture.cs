using Microsoft.Xna.Framework.Graphics;

namespace RebEngine.GameComponents
{
    /// <summary>
    /// A texture that TextureManager keeps.
    /// </summary>
    public class RebTexture
    {
        public Texture BaseTexture { get; set; }

        public RebTexture(Texture texture)
        {
            BaseTexture = texture;
        }
    }
}
