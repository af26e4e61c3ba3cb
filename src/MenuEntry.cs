using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using ZBlade;

namespace ZuneTools
{

    /// <summary>
    /// Helper class represents a single entry in a MenuScreen. By default this
    /// just draws the entry text string, but it can be customized to display menu
    /// entries in different ways. This also provides an event that will be raised
    /// when the menu entry is selected.
    /// </summary>
    class MenuEntry
    {
        #region Randomize Color
        private string text;
        private string oldstring;
        private string newstring;

        private int oldnumber;
        private int newnumber;
        private int togglenumber;
        private int numberinterval;
        private int inittimer;
        private int rndizer1;
        private int rndizer2;
        private int rndizer3;

        private bool oldbool;
        private bool newbool;

        // One generator for all three colours, so they never share a seed.
        static System.Random rnd1 = new System.Random();
        System.Random rnd2 = rnd1;
        System.Random rnd3 = rnd1;

        Color randomcolor1;
        Color randomcolor2;
        Color randomcolor3;
        Color color_bar;
        Color color_menu;
        Color color_hover;

        bool isinitialized = false;
        bool initgo = false;
        #endregion


        #region Properties
        /// <summary>
        /// Gets or sets the text of this menu entry.
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string OldString
        {
            get { return oldstring; }
            set { oldstring = value; }
        }

        public string NewString
        {
            get { return newstring; }
            set { newstring = value; }
        }
        public int OldNumber
        {
            get { return oldnumber; }
            set { oldnumber = value; }
        }

        public int NewNumber
        {
            get { return newnumber; }
            set { newnumber = value; }
        }

        public bool OldBool
        {
            get { return oldbool; }
            set { oldbool = value; }
        }

        public bool NewBool
        {
            get { return newbool; }
            set { newbool = value; }
        }

        public int ToggleNumber
        {
            get { return togglenumber; }
            set { togglenumber = value; }
        }

        public int NumberInterval
        {
            get { return numberinterval; }
            set { numberinterval = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event raised when the menu entry is selected.
        /// </summary>
        public event EventHandler<EventArgs> Selected;


        /// <summary>
        /// Event raised when the menu entry is moved to the left.
        /// </summary>
        public event EventHandler<EventArgs> OptionLeft;


        /// <summary>
        /// Event raised when the menu entry is moved to the right.
        /// </summary>
        public event EventHandler<EventArgs> OptionRight;


        /// <summary>
        /// Method for raising the Selected event.
        /// </summary>
        protected internal virtual void OnSelectEntry()
        {
            // The handler is invoked only when something is subscribed, so raising the event with
            // no listeners is a no-op.
            if (Selected != null)
                Selected(this, EventArgs.Empty);
        }


        /// <summary>
        /// Method for raising the Left event.
        /// </summary>
        protected internal virtual void OnLeftEntry()
        {
            if (OptionLeft != null)
                OptionLeft(this, EventArgs.Empty);
        }

        /// <summary>
        /// Method for raising the Right event.
        /// </summary>
        protected internal virtual void OnRightEntry()
        {
            if (OptionRight != null)
                OptionRight(this, EventArgs.Empty);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Constructs a new menu entry with the specified text.
        /// </summary>
        public MenuEntry(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// boolToggle is not stored. This constructor behaves the same as the single-argument one.
        /// </summary>
        public MenuEntry(string Text, bool boolToggle)
        {
            text = Text;
        }

        public void ChangeColor(int color)
        {
        }

        #endregion
        #region Update and Draw

        /// <summary>
        /// Updates the menu entry.
        /// </summary>
        public virtual void Update(MenuScreen screen, bool isSelected, GameTime gameTime)
        {
            #region Randomize Color codes
            // Re-rolls the three random colours when a cycle has ended (isinitialized false).
            // isinitialized starts false, so the first roll comes on the first update.
            if (!isinitialized && initgo)
            {

                // Next(10) returns 0 to 9, so each switch below always assigns a colour.
                rndizer1 = rnd1.Next(10);
                rndizer2 = rnd2.Next(10);
                rndizer3 = rnd3.Next(10);

                switch (rndizer1)
                {
                    case 0: randomcolor1 = Color.Black; break;
                    case 1: randomcolor1 = Color.Blue; break;
                    case 2: randomcolor1 = Color.Brown; break;
                    case 3: randomcolor1 = Color.Green; break;
                    case 4: randomcolor1 = Color.Orange; break;
                    case 5: randomcolor1 = Color.Pink; break;
                    case 6: randomcolor1 = Color.Red; break;
                    case 7: randomcolor1 = Color.Violet; break;
                    case 8: randomcolor1 = Color.White; break;
                    case 9: randomcolor1 = Color.Yellow; break;
                }

                switch (rndizer2)
                {
                    case 0: randomcolor2 = Color.Black; break;
                    case 1: randomcolor2 = Color.Blue; break;
                    case 2: randomcolor2 = Color.Brown; break;
                    case 3: randomcolor2 = Color.Green; break;
                    case 4: randomcolor2 = Color.Orange; break;
                    case 5: randomcolor2 = Color.Pink; break;
                    case 6: randomcolor2 = Color.Red; break;
                    case 7: randomcolor2 = Color.Violet; break;
                    case 8: randomcolor2 = Color.White; break;
                    case 9: randomcolor2 = Color.Yellow; break;
                }

                switch (rndizer3)
                {
                    case 0: randomcolor3 = Color.Black; break;
                    case 1: randomcolor3 = Color.Blue; break;
                    case 2: randomcolor3 = Color.Brown; break;
                    case 3: randomcolor3 = Color.Green; break;
                    case 4: randomcolor3 = Color.Orange; break;
                    case 5: randomcolor3 = Color.Pink; break;
                    case 6: randomcolor3 = Color.Red; break;
                    case 7: randomcolor3 = Color.Violet; break;
                    case 8: randomcolor3 = Color.White; break;
                    case 9: randomcolor3 = Color.Yellow; break;
                }

                isinitialized = true;
            }


            // The timer counts Update calls, not seconds. A cycle therefore lasts 101 frames, so
            // at 30 updates per second the colours change about every 3.4 seconds.
            if (isinitialized && initgo)
                inittimer++;

            // Setting isinitialized to false makes the next Update pick new colours, which gives
            // the automatic periodic randomizing.
            if (inittimer > 100 && initgo) //Allows for randomize to occur automatically
            {
                isinitialized = false;
                inittimer = 0;
            }
            #endregion

        }


        /// <summary>
        /// Draws the menu entry. This can be overridden to customize the appearance.
        /// </summary>
        public virtual void Draw(MenuScreen screen, Vector2 position, bool isSelected, Color hovercolor, Color menucolor, Color barcolor, GameTime gameTime, int select, Texture2D hoverbartext, int menunumber, bool userSettings, bool randomcolors)
        {
            bool bigEntry = false;
            bool biggerEntry = false;
            // menunumber 1 selects the large menu font and a 35-pixel bar. menunumber 3 selects a
            // 40-pixel bar. Any other value gives the standard 18-pixel bar with the Segoe font.
            if (menunumber == 1)
                bigEntry = true;

            if (menunumber == 3)
                biggerEntry = true;
            #region Randomize color codes :)
            // Draw is what enables randomizing. Once set, initgo is never cleared here, so the
            // timer keeps running even if the user later picks their own colours.
            if (userSettings == false || randomcolors == true)
                initgo = true;

            // Random colours are used when no user settings exist or when random colours are
            // requested. Otherwise the caller's hover, menu and bar colours are used as given.
            if (userSettings == false || randomcolors == true)
            {
                color_hover = randomcolor1;
            }
            else
            {
                color_hover = hovercolor;
            }

            if (userSettings == false || randomcolors == true)
            {
                color_menu = randomcolor2;
            }
            else
            {
                color_menu = menucolor;
            }
            if (userSettings == false || randomcolors == true)
            {
                color_bar = randomcolor3;
            }
            else
            {
                color_bar = barcolor;
            }
            #endregion

            Color color = isSelected ? color_hover : color_menu;

            ScreenManager screenManager = screen.ScreenManager;
            int entryTop = (int)position.Y;
            int bigBarTop = (int)position.Y + 10;
            // The bar spans the full screen width and is offset from the entry's top Y. For
            // example, Y = 100 gives an 18-pixel bar from 102, a big-entry bar from 110, and a
            // bigger-entry bar from 100.
            var barRectangle = new Rectangle(0, entryTop + 2, screenManager.ScreenWidth, 18);
            var bigEntryBarRectangle = new Rectangle(0, bigBarTop, screenManager.ScreenWidth, 35);
            var biggerEntryBarRectangle = new Rectangle(0, bigBarTop - 10, screenManager.ScreenWidth, 40);

            SpriteBatch spriteBatch = screenManager.SpriteBatch;
            SpriteFont segoeFont = screenManager.Segoe12;
            SpriteFont menufont = screenManager.menuFont;

            // The bar is drawn before the text so that the label is rendered on top of it.
            if (isSelected == true)
            {
                if (bigEntry == false && biggerEntry == false)
                {
                    spriteBatch.Draw(hoverbartext, barRectangle, color_bar);
                }
                else if(bigEntry == true)
                {
                    spriteBatch.Draw(hoverbartext, bigEntryBarRectangle, color_bar);
                }
                else if (biggerEntry == true)
                {
                    spriteBatch.Draw(hoverbartext, biggerEntryBarRectangle, color_bar);
                }
            }
            if (bigEntry == true)
            {
                spriteBatch.DrawString(menufont, text, position, color);

            }
            else
            {
                spriteBatch.DrawString(segoeFont, text, position, color);
            }

        }

        /// <summary>
        /// Queries how much space this menu entry requires.
        /// </summary>
        public virtual int GetHeight(MenuScreen screen)
        {
            // The height always comes from ScreenManager.Font, even when Draw renders with
            // menuFont or Segoe12, so the spacing may not match the font actually drawn.
            return screen.ScreenManager.Font.LineSpacing;
        }
        #endregion

    }
}
