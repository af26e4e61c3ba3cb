using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

namespace ZuneTools
{
    /// <summary>
    /// The pause menu comes up over the top of the game,
    /// giving the player options to resume or quit.
    /// </summary>
    class PauseMenuScreen : MenuScreen
    {
        private bool isinit = false;

        #region Initialization
        /// <summary>
        /// Entry order sets the menu order: Resume, Music, Instructions, Go Back to Menu.
        /// </summary>
        private void initializeMenu()
        {
            // Create our menu entries.
            MenuEntry resumeGameMenuEntry = new MenuEntry("Resume");
            MenuEntry musicMenuEntry = new MenuEntry("Music");
            MenuEntry instMenuEntry = new MenuEntry("Instructions");
            MenuEntry quitGameMenuEntry = new MenuEntry("Go Back to Menu");


            // Hook up menu event handlers.
            resumeGameMenuEntry.Selected += OnCancel;
            musicMenuEntry.Selected += musicMenuEntrySelected;
            instMenuEntry.Selected += instMenuEntrySelected;
            quitGameMenuEntry.Selected += QuitGameMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(resumeGameMenuEntry);
            MenuEntries.Add(musicMenuEntry);
            MenuEntries.Add(instMenuEntry);
            MenuEntries.Add(quitGameMenuEntry);

        }

        /// <summary>
        /// Constructs a new pause menu.
        /// </summary>
        public PauseMenuScreen()
            : base("Paused")
        {
            // isinit is always false when the constructor runs, so the menu is always built here.
            if (!isinit)
            {
                initializeMenu();
                isinit = true;
            }
            
            IsPopup = true;
            // If Back is still held when the screen opens, it cancels right away, so the same
            // press cannot leave the pause menu showing.
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
            {
                backPressed();
            }
        }
        #endregion

        /// <summary>
        /// Builds the same menu entries as the other constructor. The InputState it builds is never
        /// passed to OnCancel.
        /// </summary>
        public PauseMenuScreen(ScreenManager screenManager)
            : base("Paused")
        {
            initializeMenu();
            isinit = true;

            // Flag that there is no need for the game to transition
            // off when the pause menu is on top of it.
            IsPopup = true;
            
            // Check for back button press
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
            {
                var input = new InputState(screenManager);
                input.MenuCancel = true;
                OnCancel();
            }
        }

        #region Handle Input
        void musicMenuEntrySelected(object sender, System.EventArgs e)
        {

            if (!Guide.IsVisible)
                Guide.Show();

        }
        public void backPressed()
        {
            var input = new InputState(this.ScreenManager);
            input.MenuCancel = true;
            OnCancel();

        }

        void instMenuEntrySelected(object sender, System.EventArgs e)
        {
            // The instructions are laid out in portrait.
            ScreenManager.IsRotated = false;
            LoadingScreen.Load(this.ScreenManager, true, new BackgroundScreen(), new CIMenuScreen());

        }

        /// <summary>
        /// Event handler for when the Quit Game menu entry is selected.
        /// </summary>
        void QuitGameMenuEntrySelected(object sender, System.EventArgs e)
        {
            // Puts the rotation back to the user's saved choice before going back to the main
            // menu.
            if (ScreenManager.IsRotated && !ScreenManager.Settings.userRotated) { ScreenManager.IsRotated = false; }
            if (!ScreenManager.IsRotated && ScreenManager.Settings.userRotated) { ScreenManager.IsRotated = true; }
            LoadingScreen.Load(this.ScreenManager, true, new BackgroundScreen(), new MainMenuScreen(this.ScreenManager));
        }
        #endregion

        #region Draw


        /// <summary>
        /// Draws the pause menu screen. This darkens down the gameplay screen
        /// that is underneath us, and then chains to the base MenuScreen.Draw.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Fades the screen below to about two thirds black, scaled by the transition progress.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            base.Draw(gameTime);
        }
        #endregion
    }
}
