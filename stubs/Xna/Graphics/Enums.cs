// Stand-in for XNA Framework 3.1 (not available here): the graphics enums, with the values used.
namespace Microsoft.Xna.Framework.Graphics
{
    public enum PrimitiveType
    {
        LineList = 2,
    }

    public enum FillMode
    {
        Solid = 3,
    }

    public enum BufferUsage
    {
        None = 0,
    }

    public enum SpriteBlendMode
    {
        AlphaBlend = 1,
    }

    public enum SpriteSortMode
    {
        Deferred = 0,
        Texture = 2,
    }

    public enum SaveStateMode
    {
        SaveState = 1,
    }

    public enum SpriteEffects
    {
        None = 0,
    }
}
