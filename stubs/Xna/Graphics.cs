// Stand-in for the XNA Framework 3.1 graphics (Microsoft.Xna.Framework.Graphics). Nothing is
// rendered: every sprite and string drawn is recorded for the Host's `screen` command.
using System;
using System.Globalization;

namespace Microsoft.Xna.Framework.Graphics
{
    public enum SurfaceFormat { Color }
    public enum SpriteBlendMode { AlphaBlend }
    public enum SpriteEffects { None }
    public enum ClearOptions { Target = 1 }

    public struct Color
    {
        public Color(byte r, byte g, byte b, byte a) : this()
        {
            R = r; G = g; B = b; A = a;
        }

        public Color(Vector3 vector) : this()
        {
            R = ToByte(vector.X); G = ToByte(vector.Y); B = ToByte(vector.Z); A = 255;
        }

        static byte ToByte(float value)
        {
            return (byte)Math.Round(MathHelper.Clamp(value, 0, 1) * 255);
        }

        // Public setters, so that the settings file (XmlSerializer) can read the colours back.
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public byte A { get; set; }

        public static Color Black { get { return new Color(0, 0, 0, 255); } }
        public static Color Blue { get { return new Color(0, 0, 255, 255); } }
        public static Color Brown { get { return new Color(165, 42, 42, 255); } }
        public static Color Cyan { get { return new Color(0, 255, 255, 255); } }
        public static Color DarkGray { get { return new Color(169, 169, 169, 255); } }
        public static Color Gold { get { return new Color(255, 215, 0, 255); } }
        public static Color Gray { get { return new Color(128, 128, 128, 255); } }
        public static Color Green { get { return new Color(0, 128, 0, 255); } }
        public static Color Lime { get { return new Color(0, 255, 0, 255); } }
        public static Color Magenta { get { return new Color(255, 0, 255, 255); } }
        public static Color Navy { get { return new Color(0, 0, 128, 255); } }
        public static Color Orange { get { return new Color(255, 165, 0, 255); } }
        public static Color Pink { get { return new Color(255, 192, 203, 255); } }
        public static Color Purple { get { return new Color(128, 0, 128, 255); } }
        public static Color Red { get { return new Color(255, 0, 0, 255); } }
        public static Color Turquoise { get { return new Color(64, 224, 208, 255); } }
        public static Color Violet { get { return new Color(238, 130, 238, 255); } }
        public static Color White { get { return new Color(255, 255, 255, 255); } }
        public static Color Yellow { get { return new Color(255, 255, 0, 255); } }

        public static bool operator ==(Color a, Color b) { return a.R == b.R && a.G == b.G && a.B == b.B && a.A == b.A; }
        public static bool operator !=(Color a, Color b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Color && (Color)obj == this; }
        public override int GetHashCode() { return (R << 24) | (G << 16) | (B << 8) | A; }

        public override string ToString()
        {
            // The text is #RRGGBBAA in hex here, whereas XNA's Color gives the form {R:r G:g B:b
            // A:a}.
            return "#" + R.ToString("X2") + G.ToString("X2") + B.ToString("X2") + A.ToString("X2");
        }
    }

    public struct Viewport
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class GraphicsDevice
    {
        int backWidth, backHeight;
        RenderTarget2D target;

        public GraphicsDevice(int width, int height)
        {
            SetBackBuffer(width, height);
        }

        internal void SetBackBuffer(int width, int height)
        {
            backWidth = width;
            backHeight = height;
        }

        /// <summary>
        /// The size of the current render target, else of the back buffer.
        /// </summary>
        public Viewport Viewport
        {
            get
            {
                return target != null ? new Viewport { Width = target.Width, Height = target.Height }
                    : new Viewport { Width = backWidth, Height = backHeight };
            }
        }

        /// <summary>
        /// Both Clear overloads do nothing here, whereas XNA fills the render target with the
        /// colour.
        /// </summary>
        public void Clear(Color color) { }

        public void Clear(ClearOptions options, Color color, float depth, int stencil) { }

        /// <summary>
        /// Any index replaces the one target here, whereas XNA sets the target at that index only.
        /// </summary>
        public void SetRenderTarget(int renderTargetIndex, RenderTarget2D renderTarget)
        {
            target = renderTarget;
        }
    }

    public class Texture2D : IDisposable
    {
        public Texture2D(string name, int width, int height)
        {
            Name = name;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// The asset name, the file's path in the device folder, or "render target".
        /// </summary>
        public string Name { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public bool IsDisposed { get; private set; }

        public void Dispose() { IsDisposed = true; }
    }

    public class RenderTarget2D
    {
        readonly Texture2D texture;

        public RenderTarget2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels, SurfaceFormat format)
        {
            texture = new Texture2D("render target", width, height);
        }

        public int Width { get { return texture.Width; } }
        public int Height { get { return texture.Height; } }

        public Texture2D GetTexture() { return texture; }
    }

    /// <summary>
    /// A font read from its .spritefont descriptor: every character advances by the same width, and
    /// both that width and the line spacing grow with the descriptor's Size.
    /// </summary>
    public class SpriteFont
    {
        internal SpriteFont(float size, float spacing)
        {
            CharacterWidth = (float)Math.Round(size * 0.6f) + spacing;
            LineSpacing = (int)Math.Ceiling(size * 1.35f);
        }

        internal float CharacterWidth { get; private set; }
        public int LineSpacing { get; set; }
        public char? DefaultCharacter { get; set; }

        /// <summary>
        /// Every character has the same width here, even one the font lacks; XNA measures each
        /// glyph with its kerning and throws for a missing character unless DefaultCharacter is
        /// set.
        /// </summary>
        public Vector2 MeasureString(string text)
        {
            if (text == null) throw new ArgumentNullException("text");
            string[] lines = text.Split('\n');
            int widest = 0;
            foreach (string line in lines)
                widest = Math.Max(widest, line.TrimEnd('\r').Length);
            return new Vector2(widest * CharacterWidth, lines.Length * LineSpacing);
        }
    }

    public class SpriteBatch
    {
        public SpriteBatch(GraphicsDevice graphicsDevice)
        {
            if (graphicsDevice == null) throw new ArgumentNullException("graphicsDevice");
        }

        /// <summary>
        /// No state is kept here, so drawing outside Begin and End or calling Begin twice does not
        /// throw as it does in XNA.
        /// </summary>
        public void Begin() { }
        public void Begin(SpriteBlendMode blendMode) { }
        public void End() { }

        static string At(float x, float y)
        {
            return ((int)Math.Round(x)).ToString(CultureInfo.InvariantCulture) + "," + ((int)Math.Round(y)).ToString(CultureInfo.InvariantCulture);
        }

        static void Check(Texture2D texture)
        {
            if (texture == null) throw new ArgumentNullException("texture");
            if (texture.IsDisposed) throw new ObjectDisposedException("Texture2D");
        }

        public void Draw(Texture2D texture, Rectangle destinationRectangle, Color color)
        {
            Check(texture);
            Host.Record("[" + texture.Name + "] " + At(destinationRectangle.X, destinationRectangle.Y) + " " + destinationRectangle.Width + "x" + destinationRectangle.Height);
        }

        /// <summary>
        /// The source rectangle, rotation, origin, effects and depth are ignored here; only the
        /// destination rectangle is recorded.
        /// </summary>
        public void Draw(Texture2D texture, Rectangle destinationRectangle, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, SpriteEffects effects, float layerDepth)
        {
            Draw(texture, destinationRectangle, color);
        }

        public void Draw(Texture2D texture, Vector2 position, Color color)
        {
            Check(texture);
            Host.Record("[" + texture.Name + "] " + At(position.X, position.Y));
        }

        /// <summary>
        /// Only position minus origin times scale is recorded here; rotation, source rectangle,
        /// effects and depth are ignored.
        /// </summary>
        public void Draw(Texture2D texture, Vector2 position, Rectangle? sourceRectangle, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            Draw(texture, position - origin * scale, color);
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color)
        {
            if (spriteFont == null) throw new ArgumentNullException("spriteFont");
            if (text == null) throw new ArgumentNullException("text");
            Host.Record("\"" + text.Replace("\r", "").Replace("\n", "\\n") + "\" " + At(position.X, position.Y) + " " + color);
        }

        public void DrawString(SpriteFont spriteFont, string text, Vector2 position, Color color, float rotation, Vector2 origin, float scale, SpriteEffects effects, float layerDepth)
        {
            DrawString(spriteFont, text, position - origin * scale, color);
        }
    }
}
