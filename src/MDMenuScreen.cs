/*
 * Shows a three-entry metadata menu. Its choices open a collection data screen, a now-playing data
 * screen or a fresh main menu, and each new screen is passed to the screen manager together with
 * this menu. The now-playing choice depends on XNA's media player state: when nothing is playing
 * or paused it opens the music screen instead.
 */
namespace ZuneTools
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;
    using DeckLib;

    class MDMenuScreen : MenuScreen
    {
        #region Initialization

        public MDMenuScreen()
            : base("Metadata")
        {
            // Create our menu entries.
            MenuEntry MDCollectionMenuEntry = new MenuEntry("Collection Data");
            MenuEntry MDSongMenuEntry = new MenuEntry("Now Playing Data");
            MenuEntry backMenuEntry = new MenuEntry("Back");

            // Hook up menu event handlers.
            MDCollectionMenuEntry.Selected += MDCollectionMenuEntry_Selected;
            MDSongMenuEntry.Selected += MDSongMenuEntry_Selected;
            backMenuEntry.Selected += backMenuEntry_Selected;

            // Add entries to the menu.
            MenuEntries.Add(MDCollectionMenuEntry);
            MenuEntries.Add(MDSongMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        #endregion

        #region Handle Input

        void MDCollectionMenuEntry_Selected(object sender, EventArgs e)
        {
            // Each data screen takes this menu's place, and its Back brings a new menu.
            ScreenManager.AddScreen(new MDCollectionScreen(), this);
        }
        void MDSongMenuEntry_Selected(object sender, EventArgs e)
        {
            // XNA's MediaState has only Stopped, Playing and Paused, so every state is handled.
            // Paused falls through to the Playing case, so both open the song screen.
            switch (Microsoft.Xna.Framework.Media.MediaPlayer.State)
            {
                case Microsoft.Xna.Framework.Media.MediaState.Playing:
                case Microsoft.Xna.Framework.Media.MediaState.Paused:
                    MDSongScreen songScreen = new MDSongScreen();
                    // The flag is set before AddScreen, so it is already in place when the manager
                    // receives the screen; the collection screen is added without it.
                    songScreen.ReplacesMetadataMenu = true;
                    ScreenManager.AddScreen(songScreen, this);
                    break;
                case Microsoft.Xna.Framework.Media.MediaState.Stopped:
                    ScreenManager.ShowMusicScreen();
                    break;
            }
        }
        
        void backMenuEntry_Selected(object sender, EventArgs e)
        {
            // A new MainMenuScreen is built here, so its entries reflect the current settings,
            // which its constructor reads from the manager passed in.
            ScreenManager.AddScreen(new MainMenuScreen(this.ScreenManager), this);
        }


        #endregion
    }
}
