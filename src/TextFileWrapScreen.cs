/*
 * Shows a text file in a scrollable page. LoadContent gets the text through ScreenManager, and
 * Draw word-wraps it to 220 pixels on every call in one of two font sizes. HandleInput reads the
 * gamepad directly. The pad moves the text, B resets its offset, A toggles the font size, and Back
 * reloads a background screen plus the screen given at construction through LoadingScreen. Black
 * title and status bars are drawn over the text, so text scrolled under them is hidden.
 */
namespace ZuneTools
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Storage;

    class TextFileWrapScreen : GameScreen
    {
        ContentManager content;

        List<string> textfilelist;

        string textfilestring;

        /// <summary>
        /// Chooses Segoe12 when true and Segoe10 when false.
        /// </summary>
        bool fontincrease = false;

        /// <summary>
        /// Draw offset of the text. Draw adds a further 40 pixels to textY.
        /// </summary>
        int textX = 0;
        int textY = 10;
        /// <summary>
        /// Tracks A between calls, so one press toggles the font size only once however long A is
        /// held.
        /// </summary>
        bool aisdown = false;

        string title;

        string textfile;
        string folder;
        bool overwrite;

        /// <summary>
        /// Loaded again when Back is pressed.
        /// </summary>
        GameScreen returnscreen;

        public TextFileWrapScreen(string Title, string TextFile, string Folder, bool OverWrite, GameScreen ReturnScreen)
        {
            this.TransitionOnTime = TimeSpan.FromSeconds(0.5f);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5f);

            this.title = Title;

            this.textfile = TextFile;
            this.folder = Folder;
            this.overwrite = OverWrite;

            this.returnscreen = ReturnScreen;
        }

        public override void LoadContent()
        {
            if (this.content == null)
                this.content = new ContentManager(ScreenManager.Game.Services, "Content");

            textfilelist = new List<string>();
            this.ScreenManager.LoadPreTextFile(this.textfile, this.folder, textfilelist, this.overwrite);
            // The string returned here is what Draw wraps and shows.
            this.textfilestring = this.ScreenManager.LoadTextFile(this.textfile, this.folder, this.overwrite);

            Thread.Sleep(50);

            // Keeps the load time out of the next frame's elapsed time, so the fade-in starts from
            // its beginning.
            ScreenManager.Game.ResetElapsedTime();
        }

        public override void UnloadContent()
        {
            // Releases what the ContentManager created in LoadContent has loaded.
            this.content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // Held buttons keep moving the text on every call: 2 pixels vertically and 1
            // horizontally. Up raises textY, which moves the text down.
            if (GamePad.GetState(PlayerIndex.One).DPad.Up == ButtonState.Pressed)
            {
                this.textY += 2;
            }
            if (GamePad.GetState(PlayerIndex.One).DPad.Down == ButtonState.Pressed)
            {
                this.textY -= 2;
            }
            if (GamePad.GetState(PlayerIndex.One).DPad.Left == ButtonState.Pressed)
            {
                this.textX += 1;
            }
            if (GamePad.GetState(PlayerIndex.One).DPad.Right == ButtonState.Pressed)
            {
                this.textX -= 1;
            }

            // B sets both offsets to 1, not to the starting 0 and 10.
            if (GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed)
            {
                this.textX = 1;
                this.textY = 1;
            }

            if ((!this.aisdown) && (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed))
            {
                if (this.fontincrease)
                {
                    this.fontincrease = false;
                }
                else
                {
                    this.fontincrease = true;
                }

                this.aisdown = true;
            }
            if ((this.aisdown) && (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Released))
            {
                this.aisdown = false;
            }

            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
            {
                LoadingScreen.Load(this.ScreenManager, false, new GameScreen[] { new BackgroundScreen(), this.returnscreen });
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // Clears to black before the backgrounds are drawn.
            this.ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;

            spriteBatch.Begin();

            // Uses the user's background if set, otherwise the black texture, and then draws
            // BacklightShade over it.
            spriteBatch.Draw(this.ScreenManager.UserBackground ?? this.ScreenManager.blackBackground, this.ScreenManager.BackgroundRectangle, Color.White);
            spriteBatch.Draw(this.ScreenManager.BacklightShade, this.ScreenManager.BackgroundRectangle, Color.White);

            if (this.fontincrease)
            {
                // The text starts 40 pixels below textY. At the initial value of 10 it begins at y
                // = 50, below the 30-pixel title bar drawn afterwards. The wrap is recomputed on
                // every draw.
                spriteBatch.DrawString(this.ScreenManager.Segoe12, this.ScreenManager.wordwrap(this.textfilestring, this.ScreenManager.Segoe12, 220), new Vector2((float)this.textX, (float)(this.textY + 40)), Color.White);
            }
            else
            {
                // Same placement with the smaller font. The wrap width stays 220 for both fonts.
                spriteBatch.DrawString(this.ScreenManager.Segoe10, this.ScreenManager.wordwrap(this.textfilestring, this.ScreenManager.Segoe10, 220), new Vector2((float)this.textX, (float)(this.textY + 40)), Color.White);
            }

            // text fake grand title box
            spriteBatch.Draw(this.ScreenManager.blackBackground, new Rectangle(0, 0, this.ScreenManager.ScreenWidth, 30), Color.White);

            // The title is drawn after the black bar so it sits on top of it.
            spriteBatch.DrawString(this.ScreenManager.Segoe16bold, this.title, new Vector2(50f, 5f), this.ScreenManager.Settings.SelectColor);

            // grand title fake status bar
            spriteBatch.Draw(this.ScreenManager.blackBackground, new Rectangle(0, 290, this.ScreenManager.ScreenWidth, 30), Color.White);
            // Drawn after its bar, which spans y 290 to 320, so the logo shows over it and over
            // any text scrolled that far down.
            spriteBatch.Draw(this.ScreenManager.CFLogo, new Vector2(70f, 290f), Color.White);
            
            spriteBatch.End();

            // If the game is transitioning on or off, fade it out to black.
            if (this.TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
        }
    }
}
