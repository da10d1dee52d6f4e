/*
 * An enemy that drifts straight down at a static speed chosen by difficulty. InitDiff must run
 * before construction, because the constructor copies the static max health, and otherwise new
 * instances start at 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Models
{
    public class Greg : Enemy
    {
        public const int Width = 32;
        public const int Height = 32;
        /// <summary>
        /// These hide Enemy's statics, so Greg's settings leave Enemy.MaxHealthPoints and
        /// Enemy.Speed unchanged.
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
            // Values other than 1 to 3 match no case, so the previous health and speed stay in
            // force, though Difficulty is still stored.
            switch (Difficulty)
            {
                case 1:
                    Init(50, 0.5);
                    break;
                case 2:
                    Init(100, 1);
                    break;
                case 3:
                    Init(150, 3);
                    break;
            }
        }
        public Greg()
        {
            CurrentHealthPoints = maxHealthPoints;
            ToBeDeletedIn = 20;
        }
        public void Move()
        {
            Move(Speed);
        }
        public void Move(double Speed)
        {
            // Vector2 is a struct returned by value from the property, so a copy is changed and
            // then written back.
            Vector2 position = Position;
            position.Y += (float)Speed;
            Position = position;
        }
        public bool HiddenBy(Rectangle rectangle)
        {
            return Rectangle.Intersects(rectangle);
        }

        public Rectangle Rectangle
        {
            get { return new Rectangle(System.Convert.ToInt16(Position.X), System.Convert.ToInt16(Position.Y), Width, Height); }
        }
    }
}
