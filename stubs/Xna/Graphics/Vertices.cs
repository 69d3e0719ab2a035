// Stand-in for XNA Framework 3.1 (not available here): vertices and vertex buffers.
using System;

namespace Microsoft.Xna.Framework.Graphics
{
    public struct VertexElement
    {
    }

    public class VertexDeclaration
    {
        public VertexDeclaration(GraphicsDevice graphicsDevice, VertexElement[] elements)
        {
        }
    }

    public struct VertexPositionColor
    {
        /// <summary>
        /// These are two default elements that describe nothing, unlike XNA's position and colour
        /// elements. VertexDeclaration ignores them.
        /// </summary>
        public static readonly VertexElement[] VertexElements = new VertexElement[2];
        public static readonly int SizeInBytes = 16;

        public Vector3 Position;
        public Color Color;

        public VertexPositionColor(Vector3 position, Color color)
        {
            Position = position;
            Color = color;
        }

        public override bool Equals(object obj)
        {
            return obj is VertexPositionColor && ((VertexPositionColor)obj).Position.Equals(Position)
                && ((VertexPositionColor)obj).Color.Equals(Color);
        }

        public override int GetHashCode()
        {
            return Position.GetHashCode() ^ Color.GetHashCode();
        }
    }

    /// <summary>Keeps nothing: the device draws from the user arrays it is given.</summary>
    public class VertexBuffer : IDisposable
    {
        public VertexBuffer(GraphicsDevice graphicsDevice, int sizeInBytes, BufferUsage usage)
        {
        }

        public void SetData<T>(T[] data) where T : struct
        {
        }

        /// <summary>Nothing to release.</summary>
        public void Dispose()
        {
        }
    }
}
