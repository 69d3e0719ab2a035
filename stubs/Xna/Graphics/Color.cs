// Stand-in for XNA Framework 3.1 (not available here): the Color struct.
using System;

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>An RGBA colour, one byte per channel.</summary>
    public struct Color
    {
        private readonly byte r, g, b, a;

        public Color(byte r, byte g, byte b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 255;
        }

        /// <summary>The colour's red, green and blue with the given alpha.</summary>
        public Color(Color rgb, byte alpha)
        {
            r = rgb.r;
            g = rgb.g;
            b = rgb.b;
            a = alpha;
        }

        /// <summary>The colour's red, green and blue with alpha given from 0 to 1.</summary>
        public Color(Color rgb, float alpha)
            : this(rgb, (byte)Math.Round(Math.Max(0f, Math.Min(1f, alpha)) * 255))
        {
        }

        public byte R { get { return r; } }
        public byte G { get { return g; } }
        public byte B { get { return b; } }
        public byte A { get { return a; } }

        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color Yellow { get { return new Color(255, 255, 0); } }
        public static Color GhostWhite { get { return new Color(248, 248, 255); } }
        public static Color Black { get { return new Color(0, 0, 0); } }

        internal System.Drawing.Color ToDrawing()
        {
            return System.Drawing.Color.FromArgb(a, r, g, b);
        }

        public override bool Equals(object obj)
        {
            return obj is Color && ((Color)obj).ToDrawing().ToArgb() == ToDrawing().ToArgb();
        }

        public override int GetHashCode()
        {
            return ToDrawing().ToArgb();
        }
    }
}
