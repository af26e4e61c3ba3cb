namespace ZuneTools
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// The crash screen: a game of its own that shows the exception that ended the program. A new
    /// press ends it, and Program then starts the program again in error mode.
    /// </summary>
    public class Error : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;
        SpriteFont titleFont;
        ScreenManager wrapper;
        Exception exception;
        GamePadState lastState;
        bool firstFrame = true;

        public Error(Exception ex)
        {
            exception = ex;
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 240;
            graphics.PreferredBackBufferHeight = 320;
            Content.RootDirectory = "Content";
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            font = Content.Load<SpriteFont>("Spritefonts/Segoe10");
            titleFont = Content.Load<SpriteFont>("Spritefonts/Segoe16bold");
            // Only its word wrap is used; it is not a component of this game.
            wrapper = new ScreenManager(this, true);
        }

        /// <summary>
        /// Ends on a button that goes down while the screen is shown; one still held from before
        /// the crash does not count.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.One);
            if (!firstFrame)
            {
                foreach (Buttons button in new[] { Buttons.A, Buttons.B, Buttons.Back, Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight })
                    if (state.IsButtonDown(button) && !lastState.IsButtonDown(button))
                        Exit();
            }
            firstFrame = false;
            lastState = state;
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Blue);
            spriteBatch.Begin();
            spriteBatch.DrawString(titleFont, "Error", new Vector2(10, 10), Color.White);
            spriteBatch.DrawString(font, wrapper.wordwrap("An error has occurred: " + exception.Message, font, 220), new Vector2(10, 50), Color.White);
            spriteBatch.DrawString(font, wrapper.wordwrap(exception.GetType().Name, font, 220), new Vector2(10, 250), Color.White);
            spriteBatch.DrawString(font, "Press any button to restart.", new Vector2(10, 290), Color.White);
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
