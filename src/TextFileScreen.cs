/*
 * Loads a text file's lines into a list when the screen loads, then draws them each frame between
 * a title bar and a logo bar. HandleInput polls the first gamepad directly instead of the
 * InputState it is given. D-pad presses shift a draw offset, B resets that offset, A toggles
 * between two fonts, and Back loads the return screen. Input and drawing share only the offset
 * fields and the font flag.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace ZuneTools
{
    /// <summary>
    /// Shows the lines of a text file under a title,
    /// letting the user scroll them and toggle a larger font.
    /// </summary>
    class TextFileScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Created on first LoadContent and released in UnloadContent.
        /// </summary>
        ContentManager content;
        /// <summary>
        /// Filled by LoadPreTextFile in LoadContent. Draw reads it, so LoadContent must run before
        /// the first Draw.
        /// </summary>
        List<string> textfilelist;
        string title;
        string textfile;
        string folder;
        /// <summary>
        /// Passed through unchanged to LoadPreTextFile.
        /// </summary>
        bool overwrite;
        /// <summary>
        /// The screen that Back loads.
        /// </summary>
        GameScreen returnscreen;
        /// <summary>
        /// False draws lines with Segoe10, true with Segoe12.
        /// </summary>
        bool fontincrease = false;

        /// <summary>
        /// Draw offsets for every line. With textY at 10, the first line lands at y 50.
        /// </summary>
        int textX = 0;
        int textY = 10;

        /// <summary>
        /// Records that A is held, so one press toggles the font only once.
        /// </summary>
        bool aisdown = false;
        #endregion

        #region Initialization


        /// <summary>
        /// Constructor.
        /// </summary>
        public TextFileScreen(string Title, string TextFile, string Folder, bool OverWrite, GameScreen ReturnScreen)
        {
           

            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);

            title = Title;
            textfile = TextFile;
            folder = Folder;
            overwrite = OverWrite;

            returnscreen = ReturnScreen;
        }
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            textfilelist = new List<string>();
          
            ScreenManager.LoadPreTextFile(textfile, folder, textfilelist, overwrite);

            // Resetting elapsed time after the load keeps the time spent loading from being
            // counted as one long frame.
            Thread.Sleep(50);
            ScreenManager.Game.ResetElapsedTime();
        }
        public override void UnloadContent()
        {
            
            content.Unload();
        }
       
        #endregion

        #region Update and Handle Input

        /// <summary>
        /// Updates the screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime,
                              otherScreenHasFocus, coveredByOtherScreen);
        }
        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // Buttons are read as held rather than as new presses, so each call moves the text
            // while the button stays down. No bounds are applied, so the text can scroll fully off
            // screen. Up adds 2 to textY, which moves the text down.
            if( GamePad.GetState( PlayerIndex.One ).DPad.Up == ButtonState.Pressed ) {
                textY += 2;
            }
            if( GamePad.GetState( PlayerIndex.One ).DPad.Down == ButtonState.Pressed ) {
                textY -= 2;
            }
            // Left moves the text right by one pixel per call, and Right moves it left.
            if( GamePad.GetState( PlayerIndex.One ).DPad.Left == ButtonState.Pressed ) {
                textX++;
            }
            if( GamePad.GetState( PlayerIndex.One ).DPad.Right == ButtonState.Pressed ) {
                textX--;
            }
            // B sets both offsets to 1, not to their starting 0 and 10, so afterwards the first
            // line is drawn at y 41.
            if( GamePad.GetState( PlayerIndex.One ).Buttons.B == ButtonState.Pressed ) {
                textX = 1;
                textY = 1;
            }
            // Toggles once and sets aisdown. Further toggles are blocked until the release check
            // below clears it.
            if( !aisdown && GamePad.GetState( PlayerIndex.One ).Buttons.A == ButtonState.Pressed ) {
                if( fontincrease ) {
                    fontincrease = false;
                } else {
                    fontincrease = true;
                }
                aisdown = true;
            }
            if( aisdown && GamePad.GetState( PlayerIndex.One ).Buttons.A == ButtonState.Released ) {
                aisdown = false;
            }
            // Passes false as the loading flag when handing off to the return screen.
            if( GamePad.GetState( PlayerIndex.One ).Buttons.Back == ButtonState.Pressed ) {
                LoadingScreen.Load( ScreenManager, false, new BackgroundScreen(), returnscreen );
            }


        }
        #endregion

        #region Draw


        /// <summary>
        /// Draws the text file lines over the background,
        /// with a title bar on top and a logo bar at the bottom.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target,
                    Color.Black, 0, 0);
            

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            spriteBatch.Begin();

            // Uses the user's background when set, otherwise the black texture.
            spriteBatch.Draw(ScreenManager.UserBackground ?? ScreenManager.blackBackground, ScreenManager.BackgroundRectangle, Color.White);

            spriteBatch.Draw(ScreenManager.BacklightShade, ScreenManager.BackgroundRectangle, Color.White);

            // Each line sits 20 pixels below the previous one in either font. With textY at 10,
            // line 3 is drawn at 10 + 40 + 60 = 110.
            for( int i = 0 ; i < textfilelist.Count ; i++ ) {
                if( fontincrease ) {
                    spriteBatch.DrawString( ScreenManager.Segoe12, textfilelist[i],
                                    new Vector2( textX, textY + 40 + (i * 20) ), Color.White);
                } else {

                    spriteBatch.DrawString( ScreenManager.Segoe10, textfilelist[i],
                                      new Vector2( textX, textY + 40 + ( i * 20 ) ), Color.White );
                }
            }


            // The bars are drawn after the text, so lines scrolled into the top 30 rows or into
            // rows from 290 are hidden beneath them.
            spriteBatch.Draw( ScreenManager.blackBackground, new Rectangle( 0, 0, ScreenManager.ScreenWidth, 30 ), Color.White );
            spriteBatch.DrawString( ScreenManager.Segoe16bold, title, new Vector2( 50, 5 ),
                                ScreenManager.Settings.SelectColor );


            spriteBatch.Draw( ScreenManager.blackBackground, new Rectangle( 0, 290, ScreenManager.ScreenWidth, 30 ), Color.White );

           


            spriteBatch.Draw(ScreenManager.CFLogo, new Vector2(70, 290), Color.White);

            





            spriteBatch.End();

            // Fades the frame toward black while the screen transitions on or off.
            if (TransitionPosition > 0)
                
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
        }


        #endregion
    }
}
