/*
 * Tests Game1's gameplay rules by reaching into its private fields and methods through reflection
 * and calling the same steps Update uses, one at a time. Each test seeds the lists, state and
 * difficulty it needs, runs a step such as a collision check or RemoveModels, and then asserts on
 * score, lives, textures, game state or list contents. Woy and Greg difficulty is static, so tests
 * call InitDiff before adding enemies, because new enemies take their health from it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Models;
using Xunit;

namespace SpaceGame.Tests
{
    /// <summary>
    /// Drives a real Game1 (it needs a display: run under xvfb-run -a) through its private
    /// fields and steps, as Update calls them.
    /// </summary>
    [Collection("Game")]
    public class GameTests : IDisposable
    {
        /// <summary>
        /// Binding flags that reach Game1's non-public instance members, shared by the reflection
        /// helpers below.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// xUnit builds a new test class instance for each test, so every test gets its own Game1,
        /// and Dispose releases it.
        /// </summary>
        readonly Game1 game = new Game1();

        public GameTests()
        {
            // Runs one frame so the game is initialised and its content is loaded before any test
            // reads textures or state.
            game.RunOneFrame();
        }

        public void Dispose()
        {
            game.Dispose();
        }

        /// <summary>
        /// A misspelt field name makes GetField return null and GetValue throw, and a wrong T makes
        /// the cast throw.
        /// </summary>
        T Get<T>(string field)
        {
            return (T)typeof(Game1).GetField(field, Private).GetValue(game);
        }

        void Set(string field, object value)
        {
            typeof(Game1).GetField(field, Private).SetValue(game, value);
        }

        /// <summary>
        /// Exceptions thrown inside the invoked method arrive wrapped in a
        /// TargetInvocationException.
        /// </summary>
        void Call(string method, params object[] args)
        {
            typeof(Game1).GetMethod(method, Private).Invoke(game, args);
        }

        /// <summary>
        /// Reads the field on every access, so after RestartGame it returns whatever ship the field
        /// now holds.
        /// </summary>
        Spaceship Ship
        {
            get { return Get<Spaceship>("spaceship"); }
        }

        /// <summary>
        /// The enemy's health comes from the current Woy difficulty, so InitDiff must run before
        /// this.
        /// </summary>
        Woy AddWoy(Vector2 position)
        {
            Woy woy = new Woy { Position = position };
            Get<List<Woy>>("woyList").Add(woy);
            return woy;
        }

        Greg AddGreg(Vector2 position)
        {
            Greg greg = new Greg { Position = position };
            Get<List<Greg>>("gregList").Add(greg);
            return greg;
        }

        [Fact]
        public void StartLoadsContentShowsIntroThenMenuAfter300Updates()
        {
            // Every private Texture2D or SpriteFont field must be non-null after the first frame.
            foreach (FieldInfo field in typeof(Game1).GetFields(Private))
            {
                if (field.FieldType == typeof(Texture2D) || field.FieldType == typeof(SpriteFont))
                {
                    Assert.True(field.GetValue(game) != null, field.Name + " did not load");
                }
            }
            Assert.Equal(Game1.GameState.Intro, Get<Game1.GameState>("gameState"));
            // Zeroes the counter so the count starts at a known point whatever the first frame
            // did: 299 updates stay in Intro, and the 300th switches to Menu.
            Set("counterGetToMenue", 0);
            for (int i = 0; i < 299; i++)
            {
                // A default GameTime has zero elapsed time, so only the number of calls moves the
                // counter.
                Call("Update", new GameTime());
            }
            Assert.Equal(Game1.GameState.Intro, Get<Game1.GameState>("gameState"));
            Call("Update", new GameTime());
            Assert.Equal(Game1.GameState.Menu, Get<Game1.GameState>("gameState"));
        }

        [Fact]
        public void SpaceFiresOneLaserPerPressAndHitsScore()
        {
            Set("gameState", Game1.GameState.Playing);
            // The public list itself, so lasers added by StartLaser show up here.
            List<Laser> lasers = game.laserList;
            KeyboardState space = new KeyboardState(Keys.Space);
            // Holding Space over two calls fires once. An empty KeyboardState releases the key,
            // and the next press fires again.
            Call("StartLaser", space);
            Call("StartLaser", space);
            Assert.Single(lasers);
            Assert.Equal(new Vector2(262, 740), lasers[0].Position);
            Call("StartLaser", new KeyboardState());
            Call("StartLaser", space);
            Assert.Equal(2, lasers.Count);

            // Level 2 gives Woy 100 health, so one 50-damage hit leaves 50 and swaps in the broken
            // texture.
            Woy.InitDiff(2);
            Woy woy = AddWoy(new Vector2(100, 100));
            // Only the first laser overlaps the Woy at (100, 100). The one at (300, 300) misses.
            lasers[0].Position = new Vector2(110, 110);
            lasers[1].Position = new Vector2(300, 300);
            Call("CollisionLaserWoy");
            Assert.Equal(50, woy.CurrentHealthPoints);
            Assert.Same(Get<Texture2D>("brokenUfoTexture"), woy.Texture);
            // The laser that hit is removed, leaving one.
            Call("RemoveModels");
            Assert.Single(lasers);

            lasers[0].Position = new Vector2(110, 110);
            Call("CollisionLaserWoy");
            Assert.Same(Get<Texture2D>("ufo_explosion"), woy.Texture);
            Assert.Equal(10.0, Get<double>("currentScore"));
            // A second check adds no score and does not list the Woy twice.
            Call("CollisionLaserWoy");
            Assert.Equal(10.0, Get<double>("currentScore"));
            Assert.Single(Get<List<Woy>>("explodingWoys"));

            // Level 1 gives Greg 50 health, so one hit destroys it and the score rises by 5 to 15.
            Greg.InitDiff(1);
            AddGreg(new Vector2(300, 300));
            // Release, then press, to fire again. The new laser is lasers[1] because the earlier
            // one is still listed.
            Call("StartLaser", new KeyboardState());
            Call("StartLaser", space);
            lasers[1].Position = new Vector2(310, 310);
            Call("CollisionLaserGreg");
            Assert.Equal(15.0, Get<double>("currentScore"));
            Call("CollisionLaserGreg");
            Assert.Equal(15.0, Get<double>("currentScore"));
            Assert.Single(Get<List<Greg>>("explodingGregs"));

            // Counting the one below, exploding enemies leave their lists on the 20th RemoveModels
            // call after exploding, while the lasers are already gone before that.
            for (int i = 0; i < 19; i++)
            {
                Call("RemoveModels");
            }
            Assert.Empty(lasers);
            Assert.Contains(woy, Get<List<Woy>>("woyList"));
            Call("RemoveModels");
            Assert.Empty(Get<List<Woy>>("woyList"));
            Assert.Empty(Get<List<Greg>>("gregList"));
        }

        [Fact]
        public void EnemiesBelowTheScreenCostLivesAndTouchingTheShipEndsTheGame()
        {
            Woy.InitDiff(1);
            Greg.InitDiff(1);
            Set("gameState", Game1.GameState.Playing);
            // At y = 769 the Woy counts as out of space. Together with RemoveModels this costs a
            // life (3 to 2) and drops the enemy.
            AddWoy(new Vector2(100, 769));
            Call("RemoveWoyOutOfSpace");
            Call("RemoveModels");
            Assert.Equal(2, Get<int>("currentLives"));
            Assert.Empty(Get<List<Woy>>("woyList"));
            AddGreg(new Vector2(100, 769));
            Call("RemoveGregOutOfSpace");
            Call("RemoveModels");
            Assert.Equal(1, Get<int>("currentLives"));
            Assert.Empty(Get<List<Greg>>("gregList"));
            Assert.Equal(Game1.GameState.Playing, Get<Game1.GameState>("gameState"));
            // With one life left, the third escape ends the game before RemoveModels runs.
            AddWoy(new Vector2(100, 769));
            Call("RemoveWoyOutOfSpace");
            Assert.Equal(Game1.GameState.GameOver, Get<Game1.GameState>("gameState"));

            // The test sets Playing again itself after RestartGame.
            Call("RestartGame");
            Set("gameState", Game1.GameState.Playing);
            // An enemy on the ship's position ends the game at once, whatever the lives.
            AddWoy(Ship.Position);
            Call("CollisionUfoSpaceship");
            Assert.Equal(Game1.GameState.GameOver, Get<Game1.GameState>("gameState"));

            Call("RestartGame");
            Set("gameState", Game1.GameState.Playing);
            AddGreg(Ship.Position);
            Call("CollisionGregSpaceship");
            Assert.Equal(Game1.GameState.GameOver, Get<Game1.GameState>("gameState"));
        }

        [Fact]
        public void PowerUpAppliesItsEffectFor900Updates()
        {
            // Item 1 raises damage to 100, item 2 sets speed 10 and item 3 sets speed 2. Each
            // effect lasts through 899 StopPowerUpEffect calls and ends on the 900th, restoring
            // damage 50 and speed 5 before the next item is tried.
            for (int item = 1; item <= 3; item++)
            {
                Set("powerUp", new PowerUp { CurrentItem = item, Position = Ship.Position });
                Call("CollisionPowerupSpaceship");
                Assert.Null(Get<PowerUp>("powerUp"));
                Assert.Equal(item == 1 ? 100 : 50, Get<int>("laserDamage"));
                Assert.Equal(item == 2 ? 10 : item == 3 ? 2 : 5, Ship.Speed);
                for (int i = 0; i < 899; i++)
                {
                    Call("StopPowerUpEffect");
                }
                Assert.Equal(item, Get<int>("currentPowerup"));
                Call("StopPowerUpEffect");
                Assert.Equal(50, Get<int>("laserDamage"));
                Assert.Equal(5, Ship.Speed);
                Assert.Equal(0, Get<int>("currentPowerup"));
            }
        }

        [Fact]
        public void RestartGameClearsTheFieldAndResetsScoreLivesAndShip()
        {
            Woy.InitDiff(1);
            Greg.InitDiff(1);
            AddWoy(new Vector2(10, 10));
            AddGreg(new Vector2(50, 10));
            // Fills every list and value RestartGame must reset.
            game.laserList.Add(new Laser(50));
            Set("powerUp", new PowerUp());
            Set("currentScore", 40.0);
            Set("currentLives", 1);
            Ship.Position = new Vector2(20, 720);

            Call("RestartGame");

            Assert.Empty(Get<List<Woy>>("woyList"));
            Assert.Empty(Get<List<Greg>>("gregList"));
            Assert.Empty(game.laserList);
            Assert.Null(Get<PowerUp>("powerUp"));
            Assert.Equal(0.0, Get<double>("currentScore"));
            Assert.Equal(3, Get<int>("currentLives"));
            Assert.Equal(new Vector2(250, 750), Ship.Position);
        }
    }
}
