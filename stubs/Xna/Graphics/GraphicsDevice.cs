// Stand-in for XNA Framework 3.1 (not available here): the device, drawing with System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Draws into a back buffer bitmap the size of its Viewport; Present copies it into the
    /// control whose handle is PresentationParameters.DeviceWindowHandle.
    /// </summary>
    public class GraphicsDevice
    {
        private readonly PresentationParameters presentationParameters;
        private Viewport viewport;
        private Bitmap backBuffer;
        private Control target;

        internal GraphicsDevice(PresentationParameters presentationParameters, int width, int height)
        {
            this.presentationParameters = presentationParameters;
            RenderState = new RenderState();
            Viewport = new Viewport { Width = width, Height = height };
        }

        /// <summary>Setting a new size replaces the back buffer with a cleared one.</summary>
        public Viewport Viewport
        {
            get { return viewport; }
            set
            {
                if (backBuffer != null && value.Width == viewport.Width && value.Height == viewport.Height)
                {
                    return;
                }
                viewport = value;
                Release();
                backBuffer = new Bitmap(Math.Max(1, value.Width), Math.Max(1, value.Height));
                Graphics = System.Drawing.Graphics.FromImage(backBuffer);
                Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            }
        }

        public VertexDeclaration VertexDeclaration { get; set; }

        public RenderState RenderState { get; private set; }

        /// <summary>Drawing surface of the back buffer, used by SpriteBatch.</summary>
        internal System.Drawing.Graphics Graphics { get; private set; }

        /// <summary>The effect whose pass is begun; its matrices transform the primitives.</summary>
        internal BasicEffect ActiveEffect { get; set; }

        public void Clear(Color color)
        {
            Graphics.Clear(color.ToDrawing());
        }

        /// <summary>
        /// For LineList draws one line per index pair, through World * View * Projection of the
        /// active effect, clip space mapped to the viewport with y pointing down.
        /// </summary>
        public void DrawUserIndexedPrimitives<T>(PrimitiveType primitiveType, T[] vertexData, int vertexOffset, int numVertices, int[] indexData, int indexOffset, int primitiveCount) where T : struct
        {
            VertexPositionColor[] vertices = (object)vertexData as VertexPositionColor[];
            if (primitiveType != PrimitiveType.LineList || vertices == null)
            {
                return;
            }
            Matrix transform = ActiveEffect == null ? Matrix.Identity
                : ActiveEffect.World * ActiveEffect.View * ActiveEffect.Projection;
            for (int i = 0; i < primitiveCount; i++)
            {
                VertexPositionColor start = vertices[vertexOffset + indexData[indexOffset + 2 * i]];
                VertexPositionColor end = vertices[vertexOffset + indexData[indexOffset + 2 * i + 1]];
                using (Pen pen = new Pen(start.Color.ToDrawing()))
                {
                    Graphics.DrawLine(pen, ToPixels(transform, start.Position), ToPixels(transform, end.Position));
                }
            }
        }

        /// <summary>Shows the back buffer in the target control.</summary>
        public void Present()
        {
            if (target == null)
            {
                target = Control.FromHandle(presentationParameters.DeviceWindowHandle);
                if (target == null)
                {
                    return;
                }
                // Repaints (after being covered or shown) show the last presented frame.
                target.Paint += delegate(object sender, PaintEventArgs e)
                {
                    e.Graphics.DrawImageUnscaled(backBuffer, 0, 0);
                };
            }
            if (target.IsDisposed || !target.IsHandleCreated)
            {
                return;
            }
            using (System.Drawing.Graphics graphics = target.CreateGraphics())
            {
                graphics.DrawImageUnscaled(backBuffer, 0, 0);
            }
        }

        internal void Release()
        {
            if (Graphics != null)
            {
                Graphics.Dispose();
                backBuffer.Dispose();
            }
        }

        private PointF ToPixels(Matrix transform, Vector3 position)
        {
            Vector3 clip = transform.TransformCoordinate(position);
            return new PointF((clip.X + 1) / 2 * viewport.Width, (1 - clip.Y) / 2 * viewport.Height);
        }
    }

    public struct Viewport
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    /// <summary>Keeps the values set; they do not change the drawing.</summary>
    public class RenderState
    {
        public float PointSize { get; set; }
        public FillMode FillMode { get; set; }
    }

    public class PresentationParameters
    {
        /// <summary>The control the device presents into; by default the game window.</summary>
        public IntPtr DeviceWindowHandle { get; set; }
    }

    public class OutOfVideoMemoryException : Exception
    {
    }
}
