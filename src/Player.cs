/*
 * Plain data holder for a sprite, with public fields for position, velocity, texture, name and
 * size; the constructor sets only Position, turning its int arguments into floats.
 */
namespace ZuneTools
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    
    public class Player
    {
        public Vector2 Position;
        public int Pos;
        public int Pos2;
        public Vector2 Velocity;
        public Texture2D Texture;
        public string Name;
        public float Width;
        public float Height;

        public Player(int x, int y)
        {
            this.Position.X = x;
            this.Position.Y = y;
        }
    }
}
