/*
 * An enemy that falls straight down at a static speed set per difficulty, faster than Greg at each
 * level. The constructor copies Woy's static max health, so InitDiff must run before instances are
 * made, or their health starts at 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Models
{
    public class Woy : Enemy
    {
        public const int Width = 32;
        public const int Height = 32;
        /// <summary>
        /// These hide Enemy's statics, so Woy keeps its own health and speed apart from Greg and
        /// Enemy; PowerUp.Move also reads this speed.
        /// </summary>
        private static int maxHealthPoints;
        private static double speed;

        public Texture2D Texture { get; set; }

        public static new int MaxHealthPoints
        {
            get { return maxHealthPoints; }
            set { maxHealthPoints = value; }
        }

        public static new double Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public new static void Init(int maxHP, double speed)
        {
            MaxHealthPoints = maxHP;
            Speed = speed;
        }

        public static void InitDiff(int diff)
        {
            Difficulty = diff;
            // There is no default case: values outside 1 to 3 store Difficulty but leave health
            // and speed unchanged.
            switch (Difficulty)
            {
                case 1:
                    Init(50, 1);
                    break;
                case 2:
                    Init(100, 3);
                    break;
                case 3:
                    Init(150, 4.5);
                    break;
            }
        }

        public Woy()
        {
            CurrentHealthPoints = MaxHealthPoints;
            ToBeDeletedIn = 20;
        }

        public void Move()
        {
            Move(Speed);
        }

        public void Move(double Speed)
        {
            Vector2 position = Position;
            position.Y += (float) Speed;
            Position = position;
        }

        public bool HiddenBy(Rectangle rectangle)
        {
            return Rectangle.Intersects(rectangle);
        }

        public Rectangle Rectangle
        {
            // Convert.ToInt16 rounds to the nearest integer with ties to even, so X 10.5 gives 10,
            // and it throws OverflowException outside the Int16 range.
            get { return new Rectangle(System.Convert.ToInt16(Position.X), System.Convert.ToInt16(Position.Y), Width, Height); }
        }
    }
}
