/*
 * Draws a white rectangle centred on the point (120, 160) over a black clear, as a light whose
 * size and brightness the directions change. Up and Down step brightness, and Left and Right
 * shrink or grow both sides. Holding B sizes the light to the screen, and Back loads the main
 * menu. HandleInput only changes the fields; Draw reads them each frame and derives the offsets
 * from them.
 */
namespace ZuneTools
{
    using System;
    using System.Threading;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    
    internal class LightScreen : GameScreen
    {
        private int lightWidth = 10;
        private int lightHeight = 20;
        /// <summary>
        /// lightX and lightY start at 125 and 150, but Draw overwrites both with half the size
        /// before either is used.
        /// </summary>
        private int lightX = 125;
        private int lightY = 150;
        /// <summary>
        /// Changed only in steps of 2 and 6 from 50, so it stays even. The guards below hold it
        /// between 2 and 254, which fits the byte cast in Draw.
        /// </summary>
        private double brightness = 50d;

        public LightScreen()
        {
            this.TransitionOnTime = TimeSpan.FromSeconds(1.5);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            Thread.Sleep(50);
            base.ScreenManager.Game.ResetElapsedTime();
        }

        public override void UnloadContent()
        {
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
            // Worked case: at 246, a press and a hold in the same call give 248 and then 254; at
            // 254 both guards fail.
            if (input.Up_Pressed && (brightness <= 253.0))
            {
                brightness += 2.0;
            }
            if (input.Up_Held && (brightness <= 248.0))
            {
                brightness += 6.0;
            }
            if (input.Down_Pressed && (brightness >= 3.0))
            {
                brightness -= 2.0;
            }
            if (input.Down_Held && (brightness >= 7.0))
            {
                brightness -= 6.0;
            }
            if (input.Left_Pressed)
            {
                // Presses shrink no lower than 2 wide and 2 high. Holds stop once the width is
                // below 16 or the height below 24, leaving at least 8 and 12.
                if (lightWidth >= 6)
                {
                    lightWidth -= 4;
                }
                if (lightHeight >= 8)
                {
                    lightHeight -= 6;
                }
            }
            if (input.Left_Held)
            {
                if (lightWidth >= 0x10)
                {
                    lightWidth -= 8;
                }
                if (lightHeight >= 0x18)
                {
                    lightHeight -= 12;
                }
            }
            if (input.Right_Pressed)
            {
                // Growth is tested before adding, so the size can end up past the screen. A width
                // equal to ScreenWidth still gets 4 more here, and 8 more from a hold in the same
                // call.
                if (lightWidth <= ScreenManager.ScreenWidth)
                {
                    lightWidth += 4;
                }
                if (lightHeight <= ScreenManager.ScreenHeight)
                {
                    lightHeight += 6;
                }
            }
            if (input.Right_Held)
            {
                if (lightWidth <= ScreenManager.ScreenWidth)
                {
                    lightWidth += 8;
                }
                if (lightHeight <= ScreenManager.ScreenHeight)
                {
                    lightHeight += 12;
                }
            }
            // Holding B sizes the light to the screen, which covers it in either orientation.
            if (input.B_Held)
            {
                lightWidth = ScreenManager.ScreenWidth;
                lightHeight = ScreenManager.ScreenHeight;
            }
            if (input.Back_Pressed)
            {
                LoadingScreen.Load(ScreenManager, false, new GameScreen[] { new BackgroundScreen(), new MainMenuScreen(ScreenManager) });
            }
        }

        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0f, 0);
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Integer halves centre the rectangle. A 10 by 20 light gives offsets 5 and 10 and is
            // drawn from (115, 150); an odd width puts the extra pixel on the right.
            lightY = lightHeight / 2;
            lightX = lightWidth / 2;
            spriteBatch.Begin();
            // The centre is fixed at 120, 160 rather than taken from ScreenManager, and brightness
            // becomes the alpha byte of the white tint.
            spriteBatch.Draw(ScreenManager.WhiteBG, new Rectangle(120 - lightX, 160 - lightY, lightWidth, lightHeight), new Color((byte)0xff, (byte)0xff, (byte)0xff, (byte)brightness));
            spriteBatch.End();
            if (base.TransitionPosition > 0f)
            {
                ScreenManager.FadeBackBufferToBlack(255 - base.TransitionAlpha);
            }
        }
    }
}
