/*
 * Runs a vertical space shooter on the XNA framework, where both Update and Draw switch on the
 * gameState field: Intro leads to Menu, Menu leads to Playing or to the Controls screen, and
 * Playing ends in GameOver. While playing, each Update reads the keyboard once and then calls, in
 * a fixed order, the steps that fire and move lasers, move and spawn Woy, Greg and power-up
 * objects, drop objects that leave the screen, apply queued removals and test collisions. The
 * collision steps do not remove anything from the lists they are looping over. Instead they fill
 * the exploding and delete side lists, and RemoveModels applies those on its next run. All timing
 * is counted in Update calls through integer counters, not read from GameTime, and RestartGame
 * clears the lists and resets score, lives and several counters before a new round.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Persistance;
using Models;

namespace SpaceGame
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Its preferred back buffer size is set in the constructor, so it must exist before the
        /// game window is created.
        /// </summary>
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Used both for the back buffer size and as the horizontal bound for spawning and ship
        /// movement; spawn X ranges subtract the object width so sprites start inside the 500-pixel
        /// width.
        /// </summary>
        public const int SCREENWIDTH = 500;
        public const int SCREENHEIGHT = 800;
        SpriteFont highscoreFont;
        SpriteFont introFont;
        private Texture2D spaceshipTexture;
        private Texture2D laserTexture;
        private Texture2D ufoTexture;
        private Texture2D ufo_explosion;
        private Texture2D spaceBackgroundTexture;
        private Texture2D brokenUfoTexture;
        private Texture2D moreDamageTexture;
        private Texture2D fasterTexture;
        private Texture2D slowerTexture;
        private Texture2D gregTexture;
        private Texture2D introBackgroundTexture;
        private Texture2D mainmenuTexture;
        private Texture2D gameoverTexture;
        private Texture2D controlsTexture;
        /// <summary>
        /// Holds at most one power-up on screen at a time; null means none is falling. Update, Draw
        /// and the collision step all check for null before using it.
        /// </summary>
        private PowerUp powerUp;
        /// <summary>
        /// Records which power-up effect is active: 0 means none, and 1, 2 and 3 match the
        /// CurrentItem values handled in CollisionPowerupSpaceship and undone in StopPowerUpEffect.
        /// </summary>
        private int currentPowerup = 0;
        private Laser laser;
        public List<Laser> laserList = new List<Laser>();
        private List<Woy> woyList = new List<Woy>();
        private List<PowerUp> powerList = new List<PowerUp>();
        private List<Greg> gregList = new List<Greg>();
        private Spaceship spaceship = new Spaceship(5);
        /// <summary>
        /// Template instances that receive their textures in LoadContent; SpawnWoys and SpawnGregs
        /// replace them with a fresh object each time they spawn one.
        /// </summary>
        private Woy woy = new Woy();
        private Greg greg = new Greg();
        private int currentLives = 3;
        /// <summary>
        /// Damage given to each new Laser when it is fired; the damage power-up raises it by 50 and
        /// StopPowerUpEffect lowers it again, so lasers already in flight keep the value they were
        /// created with.
        /// </summary>
        private int laserDamage = 50;
        private double currentScore = 0;
        public enum GameState { Intro, Menu, Controls, Playing, GameOver };
        GameState gameState;
        /// <summary>
        /// Each counter is raised once per Update call and compared against a fixed count. At XNA's
        /// default fixed step of 60 updates per second, 300 updates is about five seconds.
        /// </summary>
        private int counterOfUpdates = 0;
        private int counterSpawnWoys = 0;
        private int counterExplosionIntervall = 0;
        private int counterSpawnPowerUps = 0;
        private int counterDeletePopUps = 0;
        private int counterSpawnLaser = 0;
        private int counterGetToMenue =0;
        private int counterSpawnGregs = 0;
        /// <summary>
        /// Key latch shared by the Controls, Playing and GameOver states. It is set when a key
        /// press is acted on and cleared when Space is released, so holding a key down triggers the
        /// action only once.
        /// </summary>
        private bool TastenSperre ;
        /// <summary>
        /// Side lists filled during collision and off-screen checks. RemoveModels reads them to
        /// take objects out of the main lists, so those lists are not changed while other loops are
        /// walking them.
        /// </summary>
        List<Woy> explodingWoys = new List<Woy>();
        List<Woy> deleteWoys = new List<Woy>();
        List<Laser> deleteLaser = new List<Laser>();
        List<Greg> explodingGregs = new List<Greg>();
        List<Greg> deleteGregs = new List<Greg>();

        public Game1()
        {
            graphics = new GraphicsDeviceManager( this );
            graphics.PreferredBackBufferHeight = SCREENHEIGHT;
            graphics.PreferredBackBufferWidth = SCREENWIDTH;
            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            // base.Initialize calls LoadContent, so all textures are loaded before Reset places
            // the ship.
            base.Initialize();
            Reset();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch( GraphicsDevice );
            spaceshipTexture = Content.Load<Texture2D>( "spaceship" );
            laserTexture = Content.Load<Texture2D>( "laser_red" );
            ufoTexture = Content.Load<Texture2D>( "enemy_ufo" );
            ufo_explosion = Content.Load<Texture2D>( "ufo_explosion" );
            spaceBackgroundTexture = Content.Load<Texture2D>( "space_background" );
            brokenUfoTexture = Content.Load<Texture2D>( "broken_ufo" );
            fasterTexture = Content.Load<Texture2D>( "powerup_faster" );
            moreDamageTexture = Content.Load<Texture2D>( "powerup_damage" );
            slowerTexture = Content.Load<Texture2D>( "powerup_slower" );
            gregTexture = Content.Load<Texture2D>("Greg");
            introBackgroundTexture = Content.Load<Texture2D>("firstpage");
            mainmenuTexture = Content.Load<Texture2D>("mainmenue");
            gameoverTexture = Content.Load<Texture2D>("gameover");
            controlsTexture = Content.Load<Texture2D>("controls");
            highscoreFont = Content.Load<SpriteFont>( "highscore" );
            introFont = Content.Load<SpriteFont>( "intro" );
            // Gives the template instances their textures so they never reach Draw without one.
            woy.Texture = ufoTexture;
            greg.Texture = gregTexture;
            gameState = GameState.Intro;
        }

        protected override void UnloadContent()
        {
        }

        protected override void Update( GameTime gameTime )
        {
            KeyboardState keyboardState = Keyboard.GetState();
            switch (gameState)
            {
                case GameState.Intro:
                    // The intro screen stays up for 300 updates and then switches to the menu; the
                    // counter is reset so that a later return to Intro would wait the full time
                    // again.
                    counterGetToMenue++;
                    if (counterGetToMenue == 300)
                    {
                        gameState = GameState.Menu;
                        counterGetToMenue = 0;
                    }
                    break;
                
                case GameState.Menu:
                    // Keys 1, 2 and 3 are checked in that order, so if several are held the lowest
                    // wins; each sets the static difficulty on both Woy and Greg before play
                    // starts.
                    if (keyboardState.IsKeyDown(Keys.D1))
                    {
                        Woy.InitDiff(1);
                        Greg.InitDiff(1);
                        gameState = GameState.Playing;
                    }
                    else if (keyboardState.IsKeyDown(Keys.D2))
                    {
                        Woy.InitDiff(2);
                        Greg.InitDiff(2);
                        gameState = GameState.Playing;
                    }
                    else if (keyboardState.IsKeyDown(Keys.D3))
                    {
                        Woy.InitDiff(3);
                        Greg.InitDiff(3);
                        gameState = GameState.Playing;
                    }
                    // This is checked separately from the difficulty keys, so holding C together
                    // with a number key ends this update in Controls.
                    if (keyboardState.IsKeyDown(Keys.C))
                    {
                        gameState = GameState.Controls;
                    }
                    break;

                case GameState.Controls:
                    // Space returns to the menu only on a fresh press, and the latch is set so the
                    // same press does not fire a laser once play begins.
                    if (keyboardState.IsKeyDown(Keys.Space) && !TastenSperre)
                    {
                        gameState = GameState.Menu;
                        TastenSperre = true;
                    }
                    if (keyboardState.IsKeyUp(Keys.Space) && TastenSperre)
                    {
                        TastenSperre = false;
                    }
                    break;

                case GameState.Playing:
                    if (keyboardState.IsKeyDown(Keys.Right))
                    {
                        spaceship.MoveRight(SCREENWIDTH, spaceship);
                    }
                    if (keyboardState.IsKeyDown(Keys.Left))
                    {
                        spaceship.MoveLeft(SCREENWIDTH, spaceship);
                    }
                    if (keyboardState.IsKeyDown(Keys.Up))
                    {
                        spaceship.MoveUp(SCREENWIDTH,spaceship);
                    }
                    if (keyboardState.IsKeyDown(Keys.Down))
                    {
                        spaceship.MoveDown(SCREENHEIGHT, spaceship);
                    }
                    // RestartGame runs before the state change, so the next round from the menu
                    // starts with cleared lists and full lives; the return skips all the other
                    // steps of this update.
                    if (keyboardState.IsKeyDown(Keys.Escape))
                    {
                        RestartGame();
                        gameState = GameState.Menu;
                        return;
                    }
                    // The order matters: objects move and spawn, off-screen objects are queued for
                    // deletion, RemoveModels applies every queue, and only then do collisions run.
                    // Lasers and enemies marked in a collision step are therefore removed at the
                    // start of the next update's RemoveModels.
                    StartLaser(keyboardState);
                    MoveLaser();
                    MoveWoys();
                    MovePowerUps();
                    MoveGregs();
                    SpawnWoys();
                    SpawnPowerUps();
                    SpawnGregs();
                    RemoveLaserOutOfSpace();
                    RemoveWoyOutOfSpace();
                    RemoveGregOutOfSpace();
                    RemoveModels();
                    CollisionLaserWoy();
                    CollisionUfoSpaceship();
                    CollisionPowerupSpaceship();
                    CollisionGregSpaceship();
                    CollisionLaserGreg();
                    StopPowerUpEffect();
                    if (keyboardState.IsKeyDown(Keys.Escape))
                    {
                        this.Exit();
                    }
                    break;
  
                case GameState.GameOver:
                    // Enter restarts straight into Playing and sets the latch, which stays set
                    // until Space is released.
                    if (keyboardState.IsKeyDown(Keys.Enter) && !TastenSperre)
                    {
                        RestartGame();
                        gameState = GameState.Playing;
                        TastenSperre = true;
                    }
                    if (keyboardState.IsKeyUp(Keys.Space) && TastenSperre)
                    {
                        TastenSperre = false;
                    }
                    if (keyboardState.IsKeyDown(Keys.Escape))
                    {
                        this.Exit();
                    }
                    // M also restarts the round, but returns to the menu so a new difficulty can
                    // be chosen.
                    if (keyboardState.IsKeyDown(Keys.M))
                    {
                        RestartGame();
                        gameState = GameState.Menu;
                    }
                    break;

                default:
                    break;
            }
            base.Update( gameTime );
        }

        protected override void Draw(GameTime gameTime)
        {
            // Only one full-screen background or state screen is drawn for each state; in Playing
            // the sprites follow in list order, so Greg objects are drawn over Woy objects and the
            // power-up over both.
            GraphicsDevice.Clear(Color.CornflowerBlue);

            spriteBatch.Begin();
          
            switch (gameState)
            {
                case GameState.Intro:
                    spriteBatch.Draw(introBackgroundTexture, new Vector2(0, 0), Color.White);
                    break;
                case GameState.Menu:
                    spriteBatch.Draw(mainmenuTexture, new Vector2(0, 0), Color.White);
                    break;
                case GameState.Controls:
                    spriteBatch.Draw(controlsTexture, new Vector2(0, 0), Color.White);
                    break;
                case GameState.Playing:
                    spriteBatch.Draw(spaceBackgroundTexture, new Vector2(0, 0), Color.White);
                    spriteBatch.Draw(spaceshipTexture, spaceship.Position, Color.White);
                    foreach (Laser laser in laserList)
                    {
                        spriteBatch.Draw(laserTexture, laser.Position, Color.White);
                    }
                    foreach (Woy woy in woyList)
                    {
                        spriteBatch.Draw(woy.Texture, woy.Position, Color.White);
                    }
                    foreach (Greg greg in gregList)
                    {
                        spriteBatch.Draw(greg.Texture, greg.Position, Color.White);
                    }
                    if (powerUp != null)
                    {
                        spriteBatch.Draw(powerUp.Texture, powerUp.Position, Color.White);
                    }
                    // The score is a double, so it is shown through its default string form.
                    spriteBatch.DrawString(highscoreFont, "Points: " + currentScore, new Vector2(5, 5), Color.Red);
                    spriteBatch.DrawString(highscoreFont, "Lives: " + currentLives, new Vector2(5, 20), Color.Red);
                    break;
            
                case GameState.GameOver:
                    spriteBatch.Draw(gameoverTexture, new Vector2(0, 0), Color.White);
                    // The final score is written at a fixed spot on the game-over image.
                    spriteBatch.DrawString(introFont, currentScore.ToString(), new Vector2(310, 300), Color.White);
                    break;

            default:
                    break;
            }
            spriteBatch.End();

            base.Draw(gameTime);
        }
            
        private void RemoveGregOutOfSpace()
        {
            foreach (Greg greg in gregList)
            {
                // A Greg is removed once its top edge passes Y 768 and costs one life; it is only
                // queued here and is removed by RemoveModels later in the same update.
                if (greg.Position.Y > 768)
                {
                    deleteGregs.Add(greg);
                    currentLives--;
                    if (currentLives == 0)
                    {
                        gameState = GameState.GameOver;
                    }
                }
            }
        }

        private void Reset()
        {
            // This is the only ship placement, used both at start-up and on every restart; it puts
            // the ship near the bottom centre of the 500 by 800 screen.
            spaceship.Position = new Vector2(250, 750);
        }

        /// <summary>
        /// Clears every game list, including the pending delete and exploding lists, so no queued
        /// removal carries over into the new round.
        /// </summary>
        private void RestartGame()
        {
            currentScore = 0;
            Reset();
            laserList.Clear();
            woyList.Clear();
            explodingWoys.Clear();
            deleteLaser.Clear();
            deleteWoys.Clear();
            deleteGregs.Clear();
            gregList.Clear();
            explodingGregs.Clear();
            powerUp = null;
            counterExplosionIntervall = 0;
            counterOfUpdates = 0;
            counterSpawnPowerUps = 0;
            counterSpawnWoys = 0;
            currentLives = 3;
        }

        private void StartLaser( KeyboardState keyboard )
        {
            // Fires one laser per press of Space: the latch is set here and cleared only when
            // Space is up.
            if ( keyboard.IsKeyDown( Keys.Space ) && !TastenSperre)
            {
                TastenSperre = true;
                Laser laser = new Laser(laserDamage);

                // The laser starts 12 pixels right of the ship's left edge and 10 pixels above it.
                // With the ship at its reset position (250, 750), the laser appears at (262, 740).
                laser.Position = new Vector2( spaceship.Position.X + 16 - 4,
                                                        spaceship.Position.Y - 10 );
                laserList.Add( laser );
            }
            if ( keyboard.IsKeyUp( Keys.Space ) && TastenSperre )
            {
                TastenSperre = false;
            }
        }

        private void SpawnWoys()
        {
            // The check runs before the increment, so the first Woy appears on the 101st call.
            // After the reset to 0 the counter reaches 1 at once, so later spawns come every 100
            // updates.
            if ( counterSpawnWoys == 100 )
            {
                woy = new Woy();
                // Woy objects spawn at Y -50, above the visible area, so they slide in from the
                // top.
                woy.Position = new Vector2(Calculations.RandomNumber(0, SCREENWIDTH - Woy.Width), -50);
                woy.Texture = ufoTexture;
                woyList.Add( woy );
                counterSpawnWoys = 0;
            }
            counterSpawnWoys++;
        }
         
        private void RemoveLaserOutOfSpace()
        {
            // Removes at most one laser per update. The break is required because Remove changes
            // the list the foreach is walking, and continuing would throw.
            foreach ( Laser laser in laserList )
            {
                if ( laser.Position.Y < 10 )
                {
                    laserList.Remove( laser );
                    break;
                }
            }
        }

        private void RemoveWoyOutOfSpace()
        {
            foreach (Woy woy in woyList)
            {
                // Same rule as for Greg objects: passing Y 768 costs a life and queues the Woy,
                // and RemoveModels drops it later in this update so the life is taken only once.
                if (woy.Position.Y > 768)
                {
                    deleteWoys.Add(woy);
                    currentLives--;
                    if (currentLives==0)
                    {
                        gameState = GameState.GameOver;
                    }
                }
            }
        }

        private void RemoveModels()
        {
            // Each exploding object counts down ToBeDeletedIn once per update, so the explosion
            // texture stays visible until the count reaches zero and the object is queued for
            // deletion.
            foreach ( Woy woy in explodingWoys )
            {
                woy.ToBeDeletedIn--;
                if ( woy.ToBeDeletedIn <= 0 )
                {
                    deleteWoys.Add( woy );
                }
            }
            foreach(Greg greg in explodingGregs)
            {
                greg.ToBeDeletedIn--;
                if (greg.ToBeDeletedIn <= 0)
                {
                    deleteGregs.Add(greg);
                }
            }
            // Lasers queued by the collision steps are removed here; Remove does nothing for one
            // that is already gone.
            foreach ( Laser laser in deleteLaser )
            {
                laserList.Remove( laser );
            }
            // Deleted objects are taken out of both the exploding list and the main list, so they
            // are neither drawn nor counted down again.
            foreach ( Woy woy in deleteWoys )
            {
                explodingWoys.Remove( woy );
                woyList.Remove( woy );
            }
            foreach (Greg greg in deleteGregs)
            {
                explodingGregs.Remove(greg);
                gregList.Remove(greg);
            }
        }           

        private void CollisionLaserWoy()
        {
            foreach ( Laser laser in laserList )
            {
                foreach ( Woy woy in woyList )
                {
                    // Objects that are already exploding are skipped, so a dying Woy cannot be hit
                    // again or score twice. A laser overlapping two Woy objects damages both in
                    // the same pass.
                    if ( woy.HiddenBy(laser.Rectangle) && !explodingWoys.Contains(woy))
                    {
                        // For example, a Woy with 100 health hit by a 50-damage laser drops to 50
                        // and shows the broken texture; a second hit brings it to 0, switches it
                        // to the explosion texture and adds 10 points. Every hit queues the laser
                        // for deletion.
                        woy.CurrentHealthPoints -= laser.Damage;
                            if ( woy.CurrentHealthPoints <= 0 )
                            {
                                woy.Texture = ufo_explosion;
                                deleteLaser.Add(laser);
                                explodingWoys.Add(woy);
                                currentScore = currentScore + 10;
                            }
                            else if (woy.CurrentHealthPoints == 50)
                            {
                                woy.Texture = brokenUfoTexture;
                                deleteLaser.Add(laser);
                            }
                            else
                            {
                                deleteLaser.Add(laser);
                            }
                    }
                }
            }
        }

        private void CollisionUfoSpaceship()
        {
            // Any overlap between a Woy and the ship ends the game at once, whatever lives remain.
            foreach (Woy woy in woyList)
            {
                if (woy.HiddenBy(spaceship.Rectangle))
                {
                    gameState = GameState.GameOver;
                }
            }
        }


        private void MoveLaser()
        {
            // Lasers move 10 pixels up on every fifth update, about 2 pixels per update on
            // average. A laser fired from Y 740 falls below Y 10 after 74 steps, or 370 updates.
            counterOfUpdates++;
            if (counterOfUpdates == 5)
            {
                foreach ( Laser l in laserList )
                {
                    l.Position = new Vector2( l.Position.X, l.Position.Y - 10 );
                }
                counterOfUpdates = 0;
            }
        }

        private void StopPowerUpEffect()
        {
            // While an effect is active it lasts 900 updates, about 15 seconds at 60 updates per
            // second, and then is undone.
            if (currentPowerup > 0)
            {
                counterDeletePopUps++;
                if (counterDeletePopUps == 900)
                {
                    counterDeletePopUps = 0;
                    // Undoes the pickup effect: case 1 takes back the 50 extra damage, and cases 2
                    // and 3 set the ship's speed back to 5.
                    switch (currentPowerup)
                    {
                        case 1:
                            laserDamage -= 50;
                            break;
                        case 2:
                            spaceship.Speed = 5;
                            break;
                        case 3:
                            spaceship.Speed = 5;
                            break;
                        default:
                            break;
                    }
                    currentPowerup = 0;
                }
            }
        }

        private void CollisionPowerupSpaceship()
        {
            if (powerUp != null)
            {
                // On contact the effect is applied at once and the power-up is cleared, so it is
                // neither drawn nor collected again.
                if (spaceship.Rectangle.Intersects(powerUp.Rectangle))
                {
                    switch (powerUp.CurrentItem)
                    {
                        case 1:
                            //More Damage
                            laserDamage += 50;
                            break;
                        case 2:
                            spaceship.Speed = 10;
                            break;
                        case 3:
                            spaceship.Speed = 2;
                            break;
                        default:
                            break;
                    }
                    // currentPowerup is overwritten with the new item, and StopPowerUpEffect later
                    // undoes the effect for whichever item it holds at that time.
                    currentPowerup = powerUp.CurrentItem;
                    powerUp = null;
                }
            }
        }

        private void SpawnPowerUps()
        {
            counterSpawnPowerUps++;
            // The increment comes before the check here, so a power-up appears on exactly every
            // 2700th update, about every 45 seconds at 60 updates per second; it replaces any
            // power-up already falling.
            if (counterSpawnPowerUps == 2700)
            {
                powerUp = new PowerUp();
                powerUp.Position = new Vector2(Calculations.RandomNumber(0, SCREENWIDTH - PowerUp.Width), -50);
                int random = Calculations.RandomNumber(1, 4);           //Number of PowerUps!!!!!
                // Item numbers 1, 2 and 3 choose the damage, faster and slower textures and are
                // stored as CurrentItem for the pickup switch.
                switch (random)
                {
                    case 1:
                        powerUp.Texture = moreDamageTexture;
                        powerUp.CurrentItem = random;
                        break;
                    case 2:
                        powerUp.Texture = fasterTexture;
                        powerUp.CurrentItem = random;
                        break;
                    case 3:
                        powerUp.Texture = slowerTexture;
                        powerUp.CurrentItem = random;
                        break;
                    default:
                        break;
                }
                counterSpawnPowerUps = 0;
            }
        }

        private void MovePowerUps()
        {
            if (powerUp != null)
            {
                powerUp.Move();
            }
        }

        private void MoveGregs()
        {
            foreach(Greg greg in gregList)
            {
                // Woy and Greg each move by their own static Speed, which InitDiff sets from the
                // chosen difficulty.
                greg.Move(Greg.Speed);
            }
        }

        private void MoveWoys()
        {
            foreach (Woy woy in woyList)
            {
                woy.Move(Woy.Speed);
            }
        }

        private void SpawnGregs()
        {
            // Works like SpawnWoys but with twice the interval, so the first Greg appears on the
            // 201st call and later ones every 200 updates.
            if (counterSpawnGregs == 200)
            {
                greg = new Greg();
                greg.Position = new Vector2(Calculations.RandomNumber(0, SCREENWIDTH - Greg.Width), -50);
                greg.Texture = gregTexture;
                gregList.Add(greg);
                counterSpawnGregs = 0;
            }
            counterSpawnGregs++;
        }

        private void CollisionLaserGreg()
        {
            foreach (Laser laser in laserList)
            {
                foreach (Greg greg in gregList)
                {
                    // Greg objects have no broken stage: each hit queues the laser, and a Greg at
                    // or below zero health switches to the explosion texture and adds 5 points.
                    if (greg.HiddenBy(laser.Rectangle) && !explodingGregs.Contains(greg))
                    {
                        greg.CurrentHealthPoints -= laser.Damage;
                        if (greg.CurrentHealthPoints <= 0)
                        {
                            greg.Texture = ufo_explosion;
                            deleteLaser.Add(laser);
                            explodingGregs.Add(greg);
                            currentScore = currentScore + 5;
                        }
                        else
                        {
                            deleteLaser.Add(laser);
                        }
                    }
                }
            }
        }

        private void CollisionGregSpaceship()
        {
            foreach (Greg greg in gregList)
            {
                // As with Woy objects, touching the ship ends the game at once.
                if (greg.HiddenBy(spaceship.Rectangle))
                {
                    gameState = GameState.GameOver;
                }
            }
        }
    }
}
