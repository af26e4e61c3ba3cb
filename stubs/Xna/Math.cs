// Stand-in for the XNA Framework 3.1 maths types (Microsoft.Xna.Framework): only the members
// that the program calls, for running it headless on these machines.
using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// Only One is defined here; XNA's PlayerIndex also has Two, Three and Four.
    /// </summary>
    public enum PlayerIndex { One }

    public static class MathHelper
    {
        public const float PiOver2 = (float)(Math.PI / 2);

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }

    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y) { X = x; Y = y; }

        public static Vector2 Zero { get { return new Vector2(0, 0); } }

        public static Vector2 operator +(Vector2 value1, Vector2 value2) { return new Vector2(value1.X + value2.X, value1.Y + value2.Y); }
        public static Vector2 operator -(Vector2 value1, Vector2 value2) { return new Vector2(value1.X - value2.X, value1.Y - value2.Y); }
        public static Vector2 operator *(Vector2 value, float scaleFactor) { return new Vector2(value.X * scaleFactor, value.Y * scaleFactor); }
        public static Vector2 operator /(Vector2 value, float divider) { return new Vector2(value.X / divider, value.Y / divider); }
        public static bool operator ==(Vector2 value1, Vector2 value2) { return value1.X == value2.X && value1.Y == value2.Y; }
        public static bool operator !=(Vector2 value1, Vector2 value2) { return !(value1 == value2); }
        public override bool Equals(object obj) { return obj is Vector2 && (Vector2)obj == this; }
        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode(); }
        public override string ToString() { return "{X:" + X + " Y:" + Y + "}"; }
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }
    }

    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height) { X = x; Y = y; Width = width; Height = height; }

        public int Right { get { return X + Width; } }
        public int Bottom { get { return Y + Height; } }

        public bool Contains(int x, int y)
        {
            return x >= X && x < Right && y >= Y && y < Bottom;
        }
    }
}
