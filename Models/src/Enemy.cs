/*
 * Holds the state common to enemies: per-instance health, name, position and deletion countdown,
 * plus static max health, speed and difficulty that every instance shares.
 */
using Microsoft.Xna.Framework;

namespace Models
{
    public class Enemy
    {
        private static int maxHealthPoints;
        private static double speed;
        private int currentHealthPoints;

        public static int MaxHealthPoints
        {
            get { return maxHealthPoints; }
            set { maxHealthPoints = value; }
        }

        public static double Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public static void Init(int maxHP, double speed)
        {
            MaxHealthPoints = maxHP;
            Speed = speed;
        }

        public int CurrentHealthPoints
        {
            get { return currentHealthPoints; }
            set { currentHealthPoints = value; }
        }

        public string Name { get; set; }
        public Vector2 Position { get; set; }
        /// <summary>
        /// Static and shared: Greg.InitDiff and Woy.InitDiff both overwrite it, so the last call
        /// wins.
        /// </summary>
        public static int Difficulty { get; set; }
        public int ToBeDeletedIn { get; set; }
    }
}
