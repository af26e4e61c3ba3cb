/*
 * Shows a menu with a credits entry, six instruction entries and a Back entry. Each page entry
 * passes the screen manager a TextFileWrapScreen through LoadingScreen.Load. That screen is built
 * from a page title and a short content name, and is given a new CIMenuScreen. Back, whether
 * chosen from the entry or through the cancel action, adds a SettingsMenuScreen instead.
 */
namespace ZuneTools
{
    using System;

    internal class CIMenuScreen : MenuScreen
    {
        public CIMenuScreen() : base("Credits and Instructions")
        {
            var creditsMenuEntry = new MenuEntry("Credits");
            var instGenMenuEntry = new MenuEntry("General Instructions");
            var instNPMenuEntry = new MenuEntry("Now Playing Instructions");
            var instPBMenuEntry = new MenuEntry("PhoneBook Instructions");
            var instBLMenuEntry = new MenuEntry("BatteryLow Instructions");
            var instCAMenuEntry = new MenuEntry("Calculator Instructions");
            var instMBMenuEntry = new MenuEntry("Magic Ball Instructions");
            var backMenuEntry = new MenuEntry("Back");
            creditsMenuEntry.Selected += CreditsMenuEntry_Selected;
            instGenMenuEntry.Selected += instGenMenuEntry_Selected;
            instNPMenuEntry.Selected += instNPMenuEntry_Selected;
            instPBMenuEntry.Selected += instPBMenuEntry_Selected;
            instBLMenuEntry.Selected += instBLMenuEntry_Selected;
            instCAMenuEntry.Selected += instCAMenuEntry_Selected;
            instMBMenuEntry.Selected += instMBMenuEntry_Selected;
            backMenuEntry.Selected += backMenuEntry_Selected;
            // MenuEntries takes the entries in the order of these Add calls, so Back stays last,
            // after the seven page entries.
            MenuEntries.Add(creditsMenuEntry);
            MenuEntries.Add(instGenMenuEntry);
            MenuEntries.Add(instNPMenuEntry);
            MenuEntries.Add(instPBMenuEntry);
            MenuEntries.Add(instBLMenuEntry);
            MenuEntries.Add(instCAMenuEntry);
            MenuEntries.Add(instMBMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        private void CreditsMenuEntry_Selected(object sender, EventArgs e)
        {
            // Every page handler has this same shape and differs only in the title and the short
            // content name. Each one builds a new CIMenuScreen rather than passing this instance.
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new TextFileWrapScreen("Credits", "credits", null, true, new CIMenuScreen()) });
        }

        private void instNPMenuEntry_Selected(object sender, EventArgs e)
        {
            // The page title is written NowPlaying, without the space the menu entry shows.
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new TextFileWrapScreen("NowPlaying Instructions", "instNP", null, true, new CIMenuScreen()) });
        }

        private void instGenMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new TextFileWrapScreen("General Instructions", "instGen", null, true, new CIMenuScreen()) });
        }

        private void instPBMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new TextFileWrapScreen("PhoneBook Instructions", "instPB", null, true, new CIMenuScreen()) });
        }

        private void instBLMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new TextFileWrapScreen("BatteryLow Instructions", "instBL", null, true, new CIMenuScreen()) });
        }

        private void instCAMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new TextFileWrapScreen("Calculator Instructions", "instCA", null, true, new CIMenuScreen()) });
        }

        private void instMBMenuEntry_Selected(object sender, EventArgs e)
        {
            // Like the Now Playing page, this title drops the space that the menu text has.
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new TextFileWrapScreen("MagicBall Instructions", "instMB", null, true, new CIMenuScreen()) });
        }

        private void backMenuEntry_Selected(object sender, EventArgs e)
        {
            // Unlike the page handlers, Back calls AddScreen directly, without LoadingScreen.Load,
            // and builds the settings menu with the ScreenManager this screen was given.
            this.ScreenManager.AddScreen(new SettingsMenuScreen(this.ScreenManager), this);
        }

        /// <summary>
        /// Back does what the Back entry does, so a menu loaded on its own, from a page or the
        /// pause menu, leads on.
        /// </summary>
        protected override void OnCancel()
        {
            this.backMenuEntry_Selected(this, EventArgs.Empty);
        }
    }
}
