/*
 * A projectile with public mutable position and velocity fields, a damage value, and a 5 by 10 hit
 * box built from the rounded position.
 */
using Microsoft.Xna.Framework;

namespace Models
{
    public class Laser
    {
        public const int Width = 5;
        public const int Height = 10;
        private int damage;
        public Vector2 Position;
        public Vector2 Speed;

        /// <summary>
        /// Leaves damage at 0 until Damage or ChangeDamage sets it.
        /// </summary>
        public Laser()
        {
        }

        public Laser(int damage)
        {
            Damage = damage;
        }

        public int Damage
        {
            get { return damage; }
            set { damage = value; }
        }

        public Rectangle Rectangle
        {
            get
            {
                return new Rectangle(System.Convert.ToInt16(Position.X), System.Convert.ToInt16(Position.Y), Width,
                                     Height);
            }
        }

        public void ChangeDamage(int newDamage)
        {
            Damage = newDamage;
        }
    }
}
