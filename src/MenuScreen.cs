/*
 * Base for the menus. Subclasses fill MenuEntries. HandleInput moves the selection and the scroll,
 * Update passes each entry its selected flag and watches for a long hold of B, and Draw lays out
 * the entries from listTop. The constructors pick one of three modes. In the main menu a row is
 * twice the entry's own height, in submenus a row is 20 pixels, and a loader screen adds the main
 * menu on its first active input. HandleInput sets the layout constants and Draw sets lineheight,
 * so each method reads what the other last stored.
 */
namespace ZuneTools
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// Menu list that scrolls by shifting the starting Y (listTop). Only entries strictly between
    /// topnumber and bottomnumber are drawn, and the layout constants depend on screen rotation.
    /// </summary>
    abstract class MenuScreen : GameScreen
    {
        /// <summary>
        /// Index order is both the draw order and the selection index.
        /// </summary>
        List<MenuEntry> menuEntries = new List<MenuEntry>();

        /// <summary>
        /// Wraps at both ends in HandleInput. OnSelectEntry, OnLeftEntry and OnRightEntry index the
        /// list with it.
        /// </summary>
        int selectedEntry = 0;

        /// <summary>
        /// Passed to every MenuEntry.Draw call. Only the two-argument constructor sets it, and only
        /// for 1, 2 or 3, so it is 0 otherwise.
        /// </summary>
        int menunumber;
        /// <summary>
        /// Last index the selection can reach before each further step down scrolls the list, for
        /// submenus and the main menu respectively.
        /// </summary>
        int menubottomnumber;
        int mainmenubottomnumber;

        /// <summary>
        /// Value that listTop snaps back to once the selection is near the top.
        /// </summary>
        int menuListTop;
        int mainMenuListTop;

        /// <summary>
        /// How many indices above the selection still count as visible: topnumber is the selection
        /// minus this value.
        /// </summary>
        int menutopvisible;
        int mainmenutopvisible;

        /// <summary>
        /// Rotation seen on the previous HandleInput call, compared with the current one to detect
        /// a change.
        /// </summary>
        bool wasrotated = false;

        int varY = 0;
        /// <summary>
        /// Y of entry 0. It decreases as the selection moves down past the bottom number, which
        /// pushes the entries upward.
        /// </summary>
        int listTop = 40;

        /// <summary>
        /// Row height stored by the latest Draw and used for main-menu scrolling. It is 0 before
        /// the first Draw.
        /// </summary>
        int lineheight = 0;

        int topnumber = 0;

        /// <summary>
        /// Number of Update calls B has been held, counted from the first pressed call.
        /// </summary>
        int btimer = 0;

        /// <summary>
        /// Starts at 0, so Draw shows no entries until an active HandleInput sets it.
        /// </summary>
        int bottomnumber = 0;

        /// <summary>
        /// Cleared whenever rotation changes, so the next HandleInput recomputes the constants.
        /// </summary>
        bool rotatenumbersset = false;

        bool ismainmenu = false;
        bool isloaderscreen = false;

        /// <summary>
        /// Becomes true on the first Update that sees B pressed, and is cleared on the first Update
        /// that sees B released.
        /// </summary>
        bool bisheld = false;

        /// <summary>
        /// Set only by the three-argument constructor and cleared by the first HandleInput that
        /// applies it.
        /// </summary>
        bool scrollToSelection = false;

        ContentManager content;

        string menuTitle;

        public IList<MenuEntry> MenuEntries
        {
            get
            {
                return this.menuEntries;
            }
        }

        public int SelectedEntry
        {
            get
            {
                return this.selectedEntry;
            }
        }

        Texture2D hoverbartexture;

        /// <summary>
        /// Submenu mode with half-second transitions in both directions.
        /// </summary>
        public MenuScreen(string menuTitle)
        {
            this.menuTitle = menuTitle;
            this.TransitionOnTime = TimeSpan.FromSeconds(0.5f);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5f);
            this.ismainmenu = false;
        }

        /// <summary>
        /// 1 makes a main menu, 3 a loader screen, and 2 a submenu with menunumber 2. Any other
        /// value leaves a plain submenu with menunumber 0.
        /// </summary>
        public MenuScreen(string menuTitle, int MenuNumber)
        {
            this.menuTitle = menuTitle;
            this.TransitionOnTime = TimeSpan.FromSeconds(0.5f);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5f);
            if (MenuNumber == 1)
            {
                this.ismainmenu = true;
                this.menunumber = MenuNumber;
            }
            if (MenuNumber == 2)
            {
                this.menunumber = MenuNumber;
            }
            if (MenuNumber == 3)
            {
                this.isloaderscreen = true;
                this.menunumber = MenuNumber;
            }
        }

        /// <summary>
        /// EntryHighlighted is taken as the starting index without a range check, so it must be a
        /// valid index once entries are added.
        /// </summary>
        public MenuScreen(string menuTitle, bool extra, int EntryHighlighted)
        {
            this.menuTitle = menuTitle;
            this.TransitionOnTime = TimeSpan.FromSeconds(0.5f);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.5f);
            selectedEntry = EntryHighlighted;
            // The list is scrolled to the entry once the layout constants are known.
            scrollToSelection = true;
        }

        /// <summary>
        /// Resetting elapsed time keeps the loading time out of the next frame's elapsed time, so
        /// the fade-in does not skip ahead.
        /// </summary>
        public override void LoadContent()
        {
            if (this.content == null)
                this.content = new ContentManager(ScreenManager.Game.Services, "Content");
            hoverbartexture = this.content.Load<Texture2D>("Sprites/hoverbar");

            this.ScreenManager.Game.ResetElapsedTime();
        }

        public override void HandleInput(InputState input)
        {
            // Rotated layouts stop one row earlier and start 10 pixels higher than unrotated ones.
            if (!this.rotatenumbersset)
            {
                if (this.ScreenManager.IsRotated)
                {
                    this.mainmenubottomnumber = 3;
                    this.menubottomnumber = 7;
                    this.mainMenuListTop = 20;
                    this.menuListTop = 30;
                    this.mainmenutopvisible = 5;
                    this.menutopvisible = 8;
                }
                else
                {
                    this.mainmenubottomnumber = 4;
                    this.menubottomnumber = 8;
                    this.mainMenuListTop = 30;
                    this.menuListTop = 40;
                    this.mainmenutopvisible = 6;
                    this.menutopvisible = 10;
                }
                this.rotatenumbersset = true;
            }

            // Scrolls as far as stepping down to the preset entry would have.
            if (this.scrollToSelection)
            {
                // With menuListTop 40, menubottomnumber 8 and entry 12 preset, listTop becomes 40
                // - 20 * 4 = -40. Entries up to 8 leave it at 40.
                this.listTop = this.menuListTop - 20 * Math.Max(0, this.selectedEntry - this.menubottomnumber);
                this.scrollToSelection = false;
            }

            // A change in rotation in either direction clears the flag, and the constants are
            // rebuilt on the next call.
            if ((this.ScreenManager.IsRotated && !this.wasrotated && this.rotatenumbersset) ||
                (!this.ScreenManager.IsRotated && this.wasrotated && this.rotatenumbersset))
            {
                this.rotatenumbersset = false;
            }

            this.wasrotated = this.ScreenManager.IsRotated;

            // Input is ignored while the screen is inactive or the blade is open. The rotation
            // bookkeeping above still runs.
            if (IsActive && !this.ScreenManager.BladeActive)
            {
                if (input.MenuPause)
                {
                    LoadingScreen.Load(this.ScreenManager, true, new GameScreen[] { new NowPlayingScreen() });
                }

                if (input.MenuLeft)
                    OnLeftEntry(selectedEntry);

                if (input.MenuRight)
                    OnRightEntry(selectedEntry);

                if (input.MenuPause)
                {
                    LoadingScreen.Load(this.ScreenManager, true, new GameScreen[] { new NowPlayingScreen() });
                }

                // Select takes precedence, so select and cancel on the same call never both fire.
                if (input.MenuSelect)
                {

                    OnSelectEntry(selectedEntry);
                }
                else if (input.MenuCancel)
                {
                    OnCancel();
                }

                if (input.MenuPause)
                {
                    LoadingScreen.Load(this.ScreenManager, true, new GameScreen[] { new NowPlayingScreen() });
                }

                if (input.MenuUp)
                {
                    this.selectedEntry--;
                    if (ismainmenu)
                    {
                        // Wrapping up to the last main-menu entry scrolls to the bottom. With 10
                        // entries, bottom number 4 and lineheight 60, listTop drops by 60 * 5 =
                        // 300. The check just below then adds 60 back, for a net drop of 240.
                        if (this.selectedEntry < 0)
                        {
                            this.selectedEntry = this.menuEntries.Count - 1;
                            this.listTop -= this.lineheight * (this.selectedEntry - this.mainmenubottomnumber);
                        }
                        if (this.selectedEntry > this.mainmenubottomnumber)
                            this.listTop += this.lineheight;
                    }
                    else
                    {
                        if (this.selectedEntry < 0)
                        {
                            this.selectedEntry = this.menuEntries.Count - 1;
                            // Submenus use 20-pixel rows, and long lists shift by an amount based
                            // on a fraction of the count. With 25 entries, the wrap selects 24, 25
                            // / 4 is 6 in integer division, and listTop drops by 20 * (24 - 6) =
                            // 360.
                            if (this.menuEntries.Count > 20 && this.menuEntries.Count < 30)
                            {
                                this.listTop -= 20 * (this.selectedEntry - this.menuEntries.Count / 4);
                            }
                            else if (this.menuEntries.Count > 30 && this.menuEntries.Count < 40)
                            {
                                this.listTop -= 20 * (this.selectedEntry - this.menuEntries.Count / 5);
                            }
                            else if (this.menuEntries.Count > 40)
                            {
                                this.listTop -= 20 * (this.selectedEntry - this.menuEntries.Count / 6) - 10;
                            }
                            else
                            {
                                // Counts of 20 or fewer, and counts of exactly 30 or 40, match
                                // none of the ranged branches above and use this one. For 45
                                // entries the previous branch gives 20 * (44 - 7) - 10 = 730.
                                this.listTop -= (20 * (this.selectedEntry - this.menubottomnumber));
                            }
                        }
                        // This check also runs right after a wrap, so the shift from the wrap is
                        // reduced by 20. In the 25-entry example that makes the net drop 340.
                        if (this.selectedEntry > this.menubottomnumber)
                            this.listTop += 20;
                    }
                }

                if (input.MenuDown)
                {
                    this.selectedEntry++;
                    if (ismainmenu)
                    {
                        // Wrapping down to 0 does not touch listTop here. The block below resets
                        // it, because 0 is below the top-visible count.
                        if (this.selectedEntry >= this.menuEntries.Count)
                            this.selectedEntry = 0;
                        if (this.selectedEntry > this.mainmenubottomnumber)
                            this.listTop -= this.lineheight;
                    }
                    else
                    {
                        if (this.selectedEntry >= this.menuEntries.Count)
                            this.selectedEntry = 0;
                        if (this.selectedEntry > this.menubottomnumber)
                            this.listTop -= 20;
                    }
                }

                if (ismainmenu)
                {
                    if (this.selectedEntry < this.mainmenutopvisible)
                    {
                        this.listTop = this.mainMenuListTop;
                        this.bottomnumber = 13;
                    }
                    this.topnumber = this.selectedEntry - this.mainmenutopvisible;
                    if (this.selectedEntry > this.mainmenubottomnumber)
                        this.bottomnumber = this.selectedEntry + this.mainmenubottomnumber;
                }
                else
                {
                    // Near the top the scroll resets and the drawn range is indices 0 to 12. For
                    // selection 3, unrotated, topnumber becomes -7 and bottomnumber 13.
                    if (this.selectedEntry < this.menutopvisible)
                    {
                        this.listTop = this.menuListTop;
                        this.bottomnumber = 13;
                    }
                    this.topnumber = this.selectedEntry - this.menutopvisible;
                    // For selection 12, unrotated, the drawn range is 3 to 19: topnumber 2,
                    // bottomnumber 20.
                    if (this.selectedEntry > this.menubottomnumber)
                        this.bottomnumber = this.selectedEntry + this.menubottomnumber;
                }

                // Runs on the first active input only, because the flag is cleared after the main
                // menu is added.
                if (this.isloaderscreen)
                {
                    this.ScreenManager.AddScreen(new MainMenuScreen(this.ScreenManager), this);
                    this.isloaderscreen = false;
                }
            }
        }

        /// <summary>
        /// Acts on the current selection. HandleInput passes that same index as entryIndex.
        /// </summary>
        protected virtual void OnSelectEntry(int entryIndex)
        {
            this.menuEntries[this.selectedEntry].OnSelectEntry();
        }

        protected virtual void OnLeftEntry(int entryIndex)
        {
            this.menuEntries[this.selectedEntry].OnLeftEntry();
        }

        protected virtual void OnRightEntry(int entryIndex)
        {
            this.menuEntries[this.selectedEntry].OnRightEntry();
        }

        /// <summary>
        /// A submenu exits through the transition in ExitScreen, while the main menu loads the
        /// now-playing screen instead.
        /// </summary>
        protected virtual void OnCancel()
        {
            if (!this.ismainmenu)
            {
                this.ExitScreen();
            }
            else if (this.ismainmenu)
            {
                LoadingScreen.Load(this.ScreenManager, true, new GameScreen[] { new NowPlayingScreen() });
            }
        }

        /// <summary>
        /// Event-handler form, so cancel can be attached to a MenuEntry event.
        /// </summary>
        protected void OnCancel(object sender, EventArgs e)
        {
            OnCancel();
        }

        /// <summary>
        /// Copies the selected entry's NewString into its OldString. The entry is found by
        /// selectedEntry, not by the sender.
        /// </summary>
        protected void changeString(object sender, EventArgs e)
        {
            this.MenuEntries[this.selectedEntry].OldString = this.menuEntries[this.selectedEntry].NewString;
        }

        protected void changeNumber(object sender, EventArgs e)
        {
            this.MenuEntries[this.selectedEntry].OldNumber = this.menuEntries[this.selectedEntry].NewNumber;
        }

        /// <summary>
        /// Adds NumberInterval to the selected entry's ToggleNumber, with no bound, and traces the
        /// change. From 5 with interval 2 it writes "5 has been changed to 7 ( 5 + 2)".
        /// </summary>
        protected void increaseNumber(object sender, EventArgs e)
        {
            int previousnumber = this.MenuEntries[this.selectedEntry].ToggleNumber;
            this.MenuEntries[this.selectedEntry].ToggleNumber += this.menuEntries[this.selectedEntry].NumberInterval;
            System.Diagnostics.Trace.Write("\n\n" + previousnumber.ToString() + " has been changed to " + this.menuEntries[this.selectedEntry].ToggleNumber.ToString() + " ( " + previousnumber.ToString() + " + " + this.MenuEntries[this.selectedEntry].NumberInterval.ToString() + ")\n\n");
        }

        protected void decreaseNumber(object sender, EventArgs e)
        {
            int previousnumber = this.MenuEntries[this.selectedEntry].ToggleNumber;
            this.MenuEntries[this.selectedEntry].ToggleNumber -= this.menuEntries[this.selectedEntry].NumberInterval;
            System.Diagnostics.Trace.Write("\n\n" + previousnumber.ToString() + " has been changed to " + this.menuEntries[this.selectedEntry].ToggleNumber.ToString() + " ( " + previousnumber.ToString() + " - " + this.MenuEntries[this.selectedEntry].NumberInterval.ToString() + ")\n\n");
        }

        /// <summary>
        /// Runs the base transition before the entries, so IsActive already reflects this call's
        /// state.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            for (int i = 0; i < this.menuEntries.Count; i++)
            {
                bool isSelected = IsActive && (i == this.selectedEntry);

                this.menuEntries[i].Update(this, isSelected, gameTime);
            }

            // On the first pressed call both checks pass, so btimer is already 1 on that call.
            if (!this.bisheld && GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed)
            {
                this.bisheld = true;
            }
            if (this.bisheld && GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed)
            {
                this.btimer++;
            }

            if ((this.bisheld) && (GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Released))
            {
                // A release after 31 or more counted calls adds the main menu. A shorter press
                // only resets the counter.
                if (this.btimer > 30)
                {
                    this.ScreenManager.AddScreen(new MainMenuScreen(this.ScreenManager), this);
                }

                this.btimer = 0;
                this.bisheld = false;
            }
            
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;
            SpriteFont font = this.ScreenManager.Font;
            SpriteFont font14 = this.ScreenManager.Segoe14;
            Vector2 position = new Vector2(10f, listTop);
            // Squaring eases the slide: position 0.5 moves the menu 64 pixels left while fading
            // in, or 128 right while fading out.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            if (ScreenState == ScreenState.TransitionOn)
                position.X -= transitionOffset * 256;
            else
                position.X += transitionOffset * 512;

            spriteBatch.Begin();

            for (int i = 0; i < this.menuEntries.Count; i++)
            {
                MenuEntry menuEntry = menuEntries[i];

                bool isSelected = IsActive && (i == selectedEntry);

                // Main-menu rows are twice the entry's height. lineheight is stored here for
                // HandleInput to scroll by.
                if (ismainmenu)
                {
                    varY = i * menuEntry.GetHeight(this);
                    lineheight = menuEntry.GetHeight(this) * 2;
                }
                else
                {
                    varY = i * 20;
                    lineheight = 20;
                }
                // Entries outside the range are skipped, but Y still advances below, so skipped
                // entries keep their space.
                if (i > this.topnumber && i < this.bottomnumber)
                {
                    menuEntry.Draw(this, position, isSelected, this.ScreenManager.Settings.SelectColor, this.ScreenManager.Settings.MenuColor, this.ScreenManager.Settings.BarColor, gameTime, selectedEntry, hoverbartexture, menunumber, this.ScreenManager.Settings.userSettings, this.ScreenManager.Settings.randomColors);
                }
                if (ismainmenu)
                {
                    position.Y += menuEntry.GetHeight(this) * 2;
                }
                else
                {
                    position.Y += 20;
                }
            }

            Vector2 titlePosition = new Vector2(10f, 10f);
            Vector2 titleOrigin = font.MeasureString(menuTitle) / 2f;
            Color titleColor = new Color(192, 192, 192, TransitionAlpha);
            // The title slides up by as much as 100 pixels as the position nears 1.
            titlePosition.Y -= transitionOffset * 100;

            if (ismainmenu)
            {
                // The main menu shows its title only when the showHeaderOnMM setting is on. Other
                // menus always show it.
                if (this.ScreenManager.Settings.showHeaderOnMM)
                {
                    spriteBatch.DrawString(font14, menuTitle, titlePosition, this.ScreenManager.Settings.SelectColor);
                }
            }
            else
            {
                spriteBatch.DrawString(font14, menuTitle, titlePosition, this.ScreenManager.Settings.SelectColor);
            }

            spriteBatch.End();
        }
    }
}
