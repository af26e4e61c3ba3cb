/*
 * Shows, on a black screen, a line naming the last input event recognised. HandleInput runs its
 * checks in a fixed order, and each match overwrites userInput. So when several flags are true in
 * one call, the later check wins: swipes beat holds, holds beat press-and-release, and that beats
 * plain presses. The text stays across frames until another event replaces it or B clears it. Back
 * loads the main menu over a background screen.
 */
namespace ZuneTools
{
    using System;
    using System.Threading;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    
    internal class ControllerTestScreen : GameScreen
    {
        /// <summary>
        /// Created only on the first LoadContent; a later call reuses it, and UnloadContent
        /// releases what it loaded.
        /// </summary>
        private ContentManager content;
        private SpriteFont gameFont;
        private string userInput = "";

        public ControllerTestScreen()
        {
            this.TransitionOnTime = TimeSpan.FromSeconds(1.5);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            if (this.content == null)
            {
                this.content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
            this.gameFont = this.content.Load<SpriteFont>(@"Spritefonts/gameFont");
            // Resetting the elapsed time after loading keeps the time spent here, the 50 ms pause
            // included, from being reported as one long frame on the next update.
            Thread.Sleep(50);
            base.ScreenManager.Game.ResetElapsedTime();
        }

        public override void UnloadContent()
        {
            this.content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        public override void HandleInput(InputState input)
        {
            if (input == null)
            {
                throw new ArgumentNullException("input");
            }
            // There is no return after the load, so the remaining checks still run and may set
            // userInput in this same call.
            if (input.Back_Pressed)
            {
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new MainMenuScreen(ScreenManager) });
            }
            if (input.Left_Pressed)
            {
                this.userInput = "Left Pressed";
            }
            if (input.Down_Pressed)
            {
                this.userInput = "Down Pressed";
            }
            if (input.Right_Pressed)
            {
                this.userInput = "Right Pressed";
            }
            if (input.Up_Pressed)
            {
                this.userInput = "Up Pressed";
            }
            if (input.Left_PressRelease)
            {
                this.userInput = "Left Pressed & Released";
            }
            if (input.Down_PressRelease)
            {
                this.userInput = "Down Pressed & Released";
            }
            if (input.Right_PressRelease)
            {
                this.userInput = "Right Pressed & Released";
            }
            if (input.Up_PressRelease)
            {
                this.userInput = "Up Pressed & Released";
            }
            if (input.Left_Held)
            {
                this.userInput = "Left Held";
            }
            if (input.Down_Held)
            {
                this.userInput = "Down Held";
            }
            if (input.Right_Held)
            {
                this.userInput = "Right Held";
            }
            if (input.Up_Held)
            {
                this.userInput = "Up Held";
            }
            if (input.Left_Swiped)
            {
                this.userInput = "Left Swiped";
            }
            if (input.Down_Swiped)
            {
                this.userInput = "Down Swiped";
            }
            if (input.Right_Swiped)
            {
                this.userInput = "Right Swiped";
            }
            if (input.Up_Swiped)
            {
                this.userInput = "Up Swiped";
            }
            // B is tested last, so it clears the text even if a direction matched earlier in the
            // same call.
            if (input.B_Pressed)
            {
                this.userInput = "";
            }
        }

        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0f, 0);
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            spriteBatch.Begin();
            // userInput starts empty, so until an event arrives only the label is drawn.
            spriteBatch.DrawString(base.ScreenManager.Segoe12, "Input = " + this.userInput, new Vector2(10f, 10f), Color.White);
            spriteBatch.End();
            // When TransitionPosition is above zero, the drawn frame is faded toward black by 255
            // minus TransitionAlpha; at zero nothing is faded.
            if (base.TransitionPosition > 0f)
            {
                ScreenManager.FadeBackBufferToBlack(255 - base.TransitionAlpha);
            }
        }
    }
}
