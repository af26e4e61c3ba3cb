#region File Description
#endregion

#region Using Statements
using System;
using System.Threading;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#if WINDOWS
using DeckLib;
#endif
using ZBlade;

#endregion

namespace ZuneTools
{
    class ZuneBladeOutScreen : GameScreen
    {

        int buttonsheld;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ZuneBladeOutScreen(ScreenManager screenManager)
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
            screenManager.IsRotated = false;
           
        }
        public override void LoadContent()
        {
            Thread.Sleep(50);

            ScreenManager.Game.ResetElapsedTime();
        }
        public override void UnloadContent()
        {
           
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {

            }
        }
        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed && GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed)
            {
                LoadingScreen.Load(ScreenManager, true, new BackgroundScreen(), new MainMenuScreen(this.ScreenManager));
                
                
            }
        }
        public override void Draw(GameTime gameTime)
        {
            string msg = "The ZuneBlade was entered, so this page has been activated to prevent " +
                "anything from being activated.\n\nOnce you exit the ZuneBlade, press Back and" +
                          " Play \n to return to the menu.";


           
                Vector2 screenSize = new Vector2(ScreenManager.ScreenWidth, ScreenManager.ScreenHeight);
                Vector2 msgpos = screenSize / 2.0f - ScreenManager.Segoe12bold.MeasureString(ScreenManager.wordwrap(msg, ScreenManager.Segoe12bold, ScreenManager.ScreenWidth - 20)) / 2.0f;

                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
                spriteBatch.Begin();

                spriteBatch.Draw(ScreenManager.BacklightShade, ScreenManager.BackgroundRectangle, Color.White);

                spriteBatch.DrawString(ScreenManager.Segoe12bold, ScreenManager.wordwrap(msg, ScreenManager.Segoe12bold, ScreenManager.ScreenWidth - 20), msgpos, Color.White);

                spriteBatch.End();

                if (TransitionPosition > 0)

                    ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
        }
        
    }
}
