/*
 * Builds the top-level menu from flags in the screen manager's settings, titled with the user's
 * name, and routes each selection to a screen, a loading sequence or a message box. Most entries
 * are added only when their flag is on, but Settings is added unconditionally. The flags are read
 * once, in the constructor, so a settings change shows only on a newly built main menu. Exit goes
 * through a confirmation box whose Accepted event ends the game.
 */
namespace ZuneTools
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;
    using DeckLib;
    
    class MainMenuScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// Reads userName and Settings directly from the passed manager, so it must be non-null.
        /// Every entry is created and wired, but it is added only when its flag is true. Added
        /// entries keep this order with no gaps: with only the music and exit flags on, the menu
        /// reads Music, Settings, Exit.
        /// </summary>
        public MainMenuScreen(ScreenManager myScreenManager)
            : base("Welcome, " + myScreenManager.userName + "!", 1)
        {
            //Establish items to go in menu based on whether or not they're turned on in settings.
            MenuEntry nowPlayingMenuEntry = new MenuEntry("Now Playing");
            nowPlayingMenuEntry.Selected += NPMenuEntry_Selected;
            if (myScreenManager.Settings.showNPOnMM) { MenuEntries.Add(nowPlayingMenuEntry); }

            MenuEntry musicMenuEntry = new MenuEntry("Music");
            musicMenuEntry.Selected += musicMenuEntry_Selected;
            if (myScreenManager.Settings.showMusicOnMM) { MenuEntries.Add(musicMenuEntry); }

            MenuEntry videosMenuEntry = new MenuEntry("Videos");
            videosMenuEntry.Selected += NAMenuEntry_Selected;
            if (myScreenManager.Settings.showVideosOnMM) { MenuEntries.Add(videosMenuEntry); }

            MenuEntry picturesMenuEntry = new MenuEntry("Pictures");
            picturesMenuEntry.Selected += PVMenuEntry_Selected;
            if (myScreenManager.Settings.showPicturesOnMM) { MenuEntries.Add(picturesMenuEntry); }

            MenuEntry socialMenuEntry = new MenuEntry("Social");
            // Social, Podcasts and Audiobooks all share the not-yet-implemented handler, so they
            // show the same message.
            socialMenuEntry.Selected += NYIMenuEntry_Selected;
            if (myScreenManager.Settings.showSocialOnMM) { MenuEntries.Add(socialMenuEntry); }

            MenuEntry podcastsMenuEntry = new MenuEntry("Podcasts");
            podcastsMenuEntry.Selected += NYIMenuEntry_Selected;
            if (myScreenManager.Settings.showPodcastsOnMM) { MenuEntries.Add(podcastsMenuEntry); }

            MenuEntry audiobooksMenuEntry = new MenuEntry("Audiobooks");
            audiobooksMenuEntry.Selected += NYIMenuEntry_Selected;
            if (myScreenManager.Settings.showABOnMM) { MenuEntries.Add(audiobooksMenuEntry); }

            MenuEntry gamesMenuEntry = new MenuEntry("Games");
            gamesMenuEntry.Selected += GLMenuEntry_Selected;
            if (myScreenManager.Settings.showGamesOnMM) { MenuEntries.Add(gamesMenuEntry); }

            MenuEntry appsMenuEntry = new MenuEntry("Applications");
            appsMenuEntry.Selected += ALMenuEntry_Selected;
            if (myScreenManager.Settings.showAppsOnMM) { MenuEntries.Add(appsMenuEntry); }

            MenuEntry MPMenuEntry = new MenuEntry("Marketplace");
            MPMenuEntry.Selected += MPMenuEntry_Selected;
            if (myScreenManager.Settings.showMPOnMM) { MenuEntries.Add(MPMenuEntry); }
            
            MenuEntry settingsMenuEntry = new MenuEntry("Settings");
            settingsMenuEntry.Selected += SettingsMenuEntry_Selected;
            MenuEntries.Add(settingsMenuEntry);

            MenuEntry exitMenuEntry = new MenuEntry("Exit");
            exitMenuEntry.Selected += exitMenuEntry_Selected;
            // When showExitOnMM is false, the confirmation box and Game.Exit cannot be reached
            // from this menu.
            if (myScreenManager.Settings.showExitOnMM) { MenuEntries.Add(exitMenuEntry); }
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Event handler for when the Exit menu entry is selected.
        /// </summary>
        void exitMenuEntry_Selected(object sender, EventArgs e)
        {
            const string message = "Are you sure you want to exit?";

            // Only Accepted is handled here; any other outcome leaves the game running.
            MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(message, true);

            confirmExitMessageBox.Accepted += confirmExitMessageBoxAccepted;
            ScreenManager.AddScreen(confirmExitMessageBox);
        }

        void NYIMenuEntry_Selected(object sender, EventArgs e)
        {
            MessageBoxScreen notYetImplementedMessageBox = new MessageBoxScreen("Sorry!"
                , "This feature has not yet been \n" + "implemented.", false);
            ScreenManager.AddScreen(notYetImplementedMessageBox);
        }

        void NAMenuEntry_Selected(object sender, EventArgs e)
        {
            MessageBoxScreen notAvailableMessageBox = new MessageBoxScreen("Sorry!"
                , "Media grabbing for videos is not yet supported in xna.", false);
            ScreenManager.AddScreen(notAvailableMessageBox);
        }

        void MPMenuEntry_Selected(object sender, EventArgs e)
        {
            MessageBoxScreen notAvailableMessageBox = new MessageBoxScreen("Sorry!"
                , "Microsoft, LOL!", false);
            ScreenManager.AddScreen(notAvailableMessageBox);
        }



        /// <summary>
        /// Event handler for when the user selects ok on the "are you sure
        /// you want to exit" message box.
        /// </summary>
        void confirmExitMessageBoxAccepted(object sender, EventArgs e)
        {
            ScreenManager.Game.Exit();
        }


        void PVMenuEntry_Selected(object sender, EventArgs e)
        {
            // PictureScreen receives the manager at construction, while NowPlayingScreen gets
            // none. Both are opened through LoadingScreen.Load rather than AddScreen.
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new PictureScreen(ScreenManager) });
        }

        void NPMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new NowPlayingScreen() });
        }

        void ALMenuEntry_Selected(object sender, EventArgs e)
        {
            // ALMenuScreen is given the manager in its constructor, while GLMenuScreen below is
            // not.
            ScreenManager.AddScreen(new ALMenuScreen(ScreenManager));
        }

        void GLMenuEntry_Selected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new GLMenuScreen());
        }
        
        void musicMenuEntry_Selected(object sender, EventArgs e)
        {
            // MDMenuScreen makes this same call when nothing is playing, so both menus lead to one
            // music screen.
            ScreenManager.ShowMusicScreen();
        }

        void SettingsMenuEntry_Selected(object sender, EventArgs e)
        {
            // Changes to the showXOnMM flags take effect only when a new MainMenuScreen is
            // constructed, since this one read them once.
            ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager));
        }

        #endregion
    }
}
