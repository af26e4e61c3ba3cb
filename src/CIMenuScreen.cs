namespace ZuneTools
{
    using System;

    /// <summary>
    /// Menu of credits and instruction pages; entries appear in the order they are added.
    /// </summary>
    internal class CIMenuScreen : MenuScreen
    {
        /// <summary>
        /// Each entry's Selected event is bound to its own handler before being added to the list.
        /// </summary>
        public CIMenuScreen() : base("Credits and Instructions")
        {
            var menuEntry = new MenuEntry("Credits");
            var entry2 = new MenuEntry("General Instructions");
            var entry3 = new MenuEntry("Now Playing Instructions");
            var entry4 = new MenuEntry("PhoneBook Instructions");
            var entry5 = new MenuEntry("BatteryLow Instructions");
            var entry6 = new MenuEntry("Calculator Instructions");
            var entry7 = new MenuEntry("Magic Ball Instructions");
            var entry8 = new MenuEntry("Back");
            menuEntry.Selected += new EventHandler<EventArgs>(this.CreditsMenuEntry_Selected);
            entry2.Selected += new EventHandler<EventArgs>(this.instGenMenuEntry_Selected);
            entry3.Selected += new EventHandler<EventArgs>(this.instNPMenuEntry_Selected);
            entry4.Selected += new EventHandler<EventArgs>(this.instPBMenuEntry_Selected);
            entry5.Selected += new EventHandler<EventArgs>(this.instBLMenuEntry_Selected);
            entry6.Selected += new EventHandler<EventArgs>(this.instCAMenuEntry_Selected);
            entry7.Selected += new EventHandler<EventArgs>(this.instMBMenuEntry_Selected);
            entry8.Selected += new EventHandler<EventArgs>(this.backMenuEntry_Selected);
            MenuEntries.Add(menuEntry);
            MenuEntries.Add(entry2);
            MenuEntries.Add(entry3);
            MenuEntries.Add(entry4);
            MenuEntries.Add(entry5);
            MenuEntries.Add(entry6);
            MenuEntries.Add(entry7);
            MenuEntries.Add(entry8);
        }

        private void CreditsMenuEntry_Selected(object sender, EventArgs e)
        {
            // Each page screen gets a new CIMenuScreen to return to, so leaving a page rebuilds
            // this menu rather than reusing this instance.
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new TextFileWrapScreen("Credits", "credits", null, true, new CIMenuScreen()) });
        }

        private void instNPMenuEntry_Selected(object sender, EventArgs e)
        {
            // The second argument names the text resource to load; its title matches the menu
            // item's subject.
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
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new TextFileWrapScreen("MagicBall Instructions", "instMB", null, true, new CIMenuScreen()) });
        }

        /// <summary>
        /// Back adds the settings menu with this screen passed along, unlike the other entries
        /// which go through the loading screen.
        /// </summary>
        private void backMenuEntry_Selected(object sender, EventArgs e)
        {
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
