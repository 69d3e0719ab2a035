// Stand-in for XNA Framework 3.1 (not available here): textures, fonts and the sprite batch.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Wraps System.Drawing bitmaps and fonts so that SpriteBatch paints straight into the device's
    /// back buffer, measuring and drawing text with the same StringFormat.
    /// </summary>
    public abstract class Texture
    {
    }

    /// <summary>A bitmap image.</summary>
    public class Texture2D : Texture
    {
        internal Texture2D(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        internal Bitmap Bitmap { get; private set; }

        public int Width
        {
            get { return Bitmap.Width; }
        }

        public int Height
        {
            get { return Bitmap.Height; }
        }
    }

    /// <summary>A System.Drawing font.</summary>
    public class SpriteFont
    {
        private static readonly System.Drawing.Graphics measuring = System.Drawing.Graphics.FromImage(new Bitmap(1, 1));

        internal SpriteFont(Font font)
        {
            Font = font;
        }

        internal Font Font { get; private set; }

        /// <summary>Layout used both to measure and to draw text.</summary>
        internal static StringFormat Format
        {
            get
            {
                StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
                format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                return format;
            }
        }

        /// <summary>Width and height in pixels of the text at scale 1.</summary>
        public Vector2 MeasureString(string text)
        {
            using (StringFormat format = Format)
            {
                SizeF size = measuring.MeasureString(text, Font, PointF.Empty, format);
                return new Vector2(size.Width, size.Height);
            }
        }
    }

    /// <summary>Draws sprites and text straight into the device's back buffer.</summary>
    public class SpriteBatch
    {
        private readonly GraphicsDevice device;

        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            device = graphicsDevice;
        }

        /// <summary>
        /// Begin and End do nothing in this stub, so their arguments are ignored and each Draw or
        /// DrawString call paints at once, unlike XNA, which collects sprites after Begin and, in
        /// Deferred mode, draws them at End.
        /// </summary>
        public void Begin()
        {
        }

        public void Begin(SpriteBlendMode blendMode, SpriteSortMode sortMode, SaveStateMode stateMode)
        {
        }

        public void End()
        {
        }

        /// <summary>Stretches the texture over the rectangle, its channels multiplied by color.</summary>
        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
            System.Drawing.Rectangle destination = new System.Drawing.Rectangle(destinationRectangle.X,
                destinationRectangle.Y, destinationRectangle.Width, destinationRectangle.Height);
            if (color.Equals(Color.White))
            {
                device.Graphics.DrawImage(texture.Bitmap, destination);
                return;
            }
            ColorMatrix tint = new ColorMatrix();
            tint.Matrix00 = color.R / 255f;
            tint.Matrix11 = color.G / 255f;
            tint.Matrix22 = color.B / 255f;
            tint.Matrix33 = color.A / 255f;
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(tint);
                device.Graphics.DrawImage(texture.Bitmap, destination, 0, 0, texture.Width, texture.Height,
                    GraphicsUnit.Pixel, attributes);
            }
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
        {
            DrawString(spriteFont, text, position, color, 0, Vector2.Zero, new Vector2(1, 1), SpriteEffects.None, 0);
        }

        /// <summary>
        /// Writes the text with its origin point at position, scaled, then rotated (radians)
        /// about that point; effects and layer depth are ignored.
        /// </summary>
        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation, Vector2 origin, Vector2 scale, SpriteEffects effects, float layerDepth)
        {
            System.Drawing.Graphics graphics = device.Graphics;
            GraphicsState state = graphics.Save();
            graphics.TranslateTransform(position.X, position.Y);
            graphics.RotateTransform((float)(rotation * 180 / Math.PI));
            graphics.ScaleTransform(scale.X, scale.Y);
            using (SolidBrush brush = new SolidBrush(color.ToDrawing()))
            using (StringFormat format = SpriteFont.Format)
            {
                graphics.DrawString(text, spriteFont.Font, brush, -origin.X, -origin.Y, format);
            }
            graphics.Restore(state);
        }
    }
}
