/*
 * Tests the model classes without running a game frame: per-level difficulty of Woy and Greg,
 * including out-of-range levels, the ship's step size and bounds, and the range of
 * Calculations.RandomNumber.
 */
using System;
using Microsoft.Xna.Framework;
using Models;
using Persistance;
using Xunit;

namespace SpaceGame.Tests
{
    /// <summary>
    /// Shares the Game collection so xUnit runs these tests one at a time with GameTests, which
    /// also change the static Woy and Greg difficulty.
    /// </summary>
    [Collection("Game")]
    public class ModelTests
    {
        [Fact]
        public void InitDiffSetsEachTypesHealthAndSpeedPerLevel()
        {
            // Expected values per level 1 to 3.
            int[] health = { 50, 100, 150 };
            double[] woySpeed = { 1, 3, 4.5 };
            double[] gregSpeed = { 0.5, 1, 3 };
            for (int level = 1; level <= 3; level++)
            {
                Woy.InitDiff(level);
                // Greg gets the reversed level, so each pass checks the two types against
                // different rows, for example Woy level 1 (50, 1) against Greg level 3 (150, 3).
                Greg.InitDiff(4 - level);
                Assert.Equal(health[level - 1], Woy.MaxHealthPoints);
                Assert.Equal(woySpeed[level - 1], Woy.Speed);
                Assert.Equal(health[3 - level], Greg.MaxHealthPoints);
                Assert.Equal(gregSpeed[3 - level], Greg.Speed);
                // New enemies start at the current maximum health.
                Assert.Equal(health[level - 1], new Woy().CurrentHealthPoints);
                Assert.Equal(health[3 - level], new Greg().CurrentHealthPoints);
            }
            // Levels above 3 behave like 3, and levels below 1 behave like 1.
            Woy.InitDiff(7);
            Greg.InitDiff(0);
            Assert.Equal(150, Woy.MaxHealthPoints);
            Assert.Equal(4.5, Woy.Speed);
            Assert.Equal(50, Greg.MaxHealthPoints);
            Assert.Equal(0.5, Greg.Speed);
        }

        [Fact]
        public void ShipStepsBySpeedAndStopsAtItsBounds()
        {
            // Speed 5: right from 460 gives 465, but from 468 the ship does not move. Left gives
            // 463, then stops at 0.
            Spaceship ship = new Spaceship(5) { Position = new Vector2(460, 705) };
            ship.MoveRight(Game1.SCREENWIDTH, ship);
            Assert.Equal(new Vector2(465, 705), ship.Position);
            ship.Position = new Vector2(468, 705);
            ship.MoveRight(Game1.SCREENWIDTH, ship);
            Assert.Equal(468, ship.Position.X);

            ship.MoveLeft(Game1.SCREENWIDTH, ship);
            Assert.Equal(463, ship.Position.X);
            ship.Position = new Vector2(0, 705);
            ship.MoveLeft(Game1.SCREENWIDTH, ship);
            Assert.Equal(0, ship.Position.X);

            // Up from 705 gives 700 and stops there. Down gives 705, and from 784 the ship stays
            // put.
            ship.MoveUp(Game1.SCREENWIDTH, ship);
            Assert.Equal(700, ship.Position.Y);
            ship.MoveUp(Game1.SCREENWIDTH, ship);
            Assert.Equal(700, ship.Position.Y);

            ship.MoveDown(Game1.SCREENHEIGHT, ship);
            Assert.Equal(705, ship.Position.Y);
            ship.Position = new Vector2(0, 784);
            ship.MoveDown(Game1.SCREENHEIGHT, ship);
            Assert.Equal(784, ship.Position.Y);
        }

        [Fact]
        public void RandomNumberStaysFromFromToToMinusOneAndRejectsReversedBounds()
        {
            // Indexed by the drawn value. Seeing 1, 2 and 3 in 1000 draws, and never 4, shows that
            // the upper bound is exclusive.
            bool[] seen = new bool[4];
            for (int i = 0; i < 1000; i++)
            {
                int n = Calculations.RandomNumber(1, 4);
                Assert.InRange(n, 1, 3);
                seen[n] = true;
            }
            Assert.True(seen[1] && seen[2] && seen[3]);
            Assert.Throws<ArgumentOutOfRangeException>(() => Calculations.RandomNumber(5, 4));
        }
    }
}
