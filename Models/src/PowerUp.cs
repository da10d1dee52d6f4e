/*
 * A 20 by 20 pickup that falls one unit per call faster than Woy enemies.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Models
{
    public class PowerUp
    {
        public const int Width = 20;
        public const int Height = 20;
        private Rectangle rectangle;
        public Vector2 Position;
        public Texture2D Texture;

        public PowerUp()
        {
        }

        public int CurrentItem { get; set; }

        public void Move()
        {
            // Reads Woy's static speed, so Woy.InitDiff must run first; at difficulty 2 it moves 3
            // + 1 = 4 per call.
            Position.Y += ((float) Woy.Speed + 1);
        }

        public Rectangle Rectangle
        {
            get { return new Rectangle(System.Convert.ToInt16(Position.X), System.Convert.ToInt16(Position.Y), Width, Height); }
            set { rectangle = value; }
        }
    }
}
