namespace ZuneTools
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// Draws the user's background under every other screen. It is never covered, so it stays
    /// drawn while menus come and go above it.
    /// </summary>
    class BackgroundScreen : GameScreen
    {
        public BackgroundScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        /// <summary>
        /// With "none" chosen as background the screen is black.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Texture2D background = ScreenManager.UserBackground ?? ScreenManager.blackBackground;

            spriteBatch.Begin();
            spriteBatch.Draw(background, new Rectangle(0, 0, ScreenManager.ScreenWidth, ScreenManager.ScreenHeight), new Color(255, 255, 255, TransitionAlpha));
            spriteBatch.End();
        }
    }
}
