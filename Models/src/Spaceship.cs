/*
 * The player ship, a 32 by 16 box moved by a fixed step per call within screen limits. The move
 * methods act on the spaceship passed in, reading its Position and Speed rather than this
 * instance's.
 */
using Microsoft.Xna.Framework;

namespace Models
{
    public class Spaceship
    {
        public const int Width = 32;
        public const int Height = 16;

        public Spaceship()
        {
        }

        public Spaceship(int speed)
        {
            Speed = speed;
        }

        public Vector2 Position { get; set; }
        public int Speed { get; set; }

        public Rectangle Rectangle
        {
            get { return new Rectangle(System.Convert.ToInt16(Position.X), System.Convert.ToInt16(Position.Y), Width, Height); }
        }

        /// <summary>
        /// The bound is checked before the step, so the ship can pass it: with width 800 and speed
        /// 5, X 767 passes the check and moves to 772.
        /// </summary>
        public void MoveRight(int SCREENWIDTH, Spaceship spaceship)
        {
            if (spaceship.Position.X < SCREENWIDTH - Width)
            {
                spaceship.Position = new Vector2(spaceship.Position.X + spaceship.Speed, spaceship.Position.Y);
            }
        }

        public void MoveLeft(int SCREENWIDTH, Spaceship spaceship)
        {
            if (spaceship.Position.X > 0)
            {
                spaceship.Position = new Vector2(spaceship.Position.X - spaceship.Speed, spaceship.Position.Y);
            }
        }

        public void MoveUp(int SCREENWIDTH, Spaceship spaceship)
        {
            // Only moves while Y exceeds 700, keeping the ship in the lower band; from 702 with
            // speed 5 it ends at 697.
            if (spaceship.Position.Y > 700)
            {
                spaceship.Position = new Vector2(spaceship.Position.X, spaceship.Position.Y - spaceship.Speed);
            }
        }

        public void MoveDown(int SCREENHEIGHT, Spaceship spaceship)
        {
            if (spaceship.Position.Y < SCREENHEIGHT - Height)
            {
                spaceship.Position = new Vector2(spaceship.Position.X, spaceship.Position.Y + spaceship.Speed);
            }
        }
    }
}
