using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ZuneTools
{
    /// <summary>
    /// This screen deliberately loads content that does not exist,
    /// so that the error screen can be tested.
    /// </summary>
    class BSODTestScreen : GameScreen
    {
        #region Fields

        ContentManager content;
        SpriteFont gameFont;

        Vector2 playerPosition = new Vector2(50, 50);
        Vector2 enemyPosition = new Vector2(50, 50);

        Random random = new Random();

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public BSODTestScreen()
        {
            // The transition times set how long the fade runs when the screen appears and
            // disappears.
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        /// <summary>
        /// Load graphics content for the game.
        /// </summary>
        public override void LoadContent()
        {
            // The manager is created only once, so calling LoadContent again reuses it and the
            // screen's content can be released together.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            //NONEXISTENT FILES FOR BLUE SCREEN OF DEATH!!!!!!
            gameFont = content.Load<SpriteFont>("THISDOESNTEXIST");

            //BUT JUST KNOWIN THIS DOESNT WORK!! FILE DOESNT EXIST
            //NOW, BRING THE BSOD

            System.Threading.Thread.Sleep(50); //just so its not too abrupt.

            // once the load has finished, we use ResetElapsedTime to tell the game's
            // timing mechanism that we have just finished a very long frame, and that
            // it should not try to catch up.
            ScreenManager.Game.ResetElapsedTime();
        }


        /// <summary>
        /// Unload graphics content used by the game.
        /// </summary>
        public override void UnloadContent()
        {
            // Releases only what was loaded through this screen's own manager, leaving shared game
            // content in place.
            content.Unload();
        }


        #endregion

        #region Update and Draw

        /// <summary>
        /// Updates the state of the screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // Nothing happens while active; the screen exists only to run its failing load.
            if (IsActive)
            {
            }
        }

        /// <summary>
        /// Lets the game respond to player input. Unlike the Update method,
        /// this will only be called when the gameplay screen is active.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // A null input state is rejected even though this screen reacts to no input.
            if (input == null)
                throw new ArgumentNullException("input");
        }

        /// <summary>
        /// Draws the test screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // This screen has a black background.
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            // The shared sprite batch is borrowed from the manager and is not owned or disposed
            // here.
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();
            spriteBatch.DrawString(gameFont, "This font doesnt exist", new Vector2(10, 10), Color.White);
            spriteBatch.DrawString(gameFont, "BRING THE BSOD!", new Vector2(10, 10), Color.White);
            spriteBatch.End();

            // If the game is transitioning on or off, fade it out to black.
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);

        }


        #endregion
    }
}
