namespace ZuneTools
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using Microsoft.Xna.Framework.Storage;

    /// <summary>
    /// Statistics screen. Each row shows a count or value captured when the screen is constructed,
    /// and only Back does anything when selected.
    /// </summary>
    class MDCollectionScreen : MenuScreen
    {
        MenuEntry songsMenuEntry;
        MenuEntry albumsMenuEntry;
        MenuEntry artistsMenuEntry;
        MenuEntry genresMenuEntry;
        MenuEntry playlistsMenuEntry;
        MenuEntry picturesMenuEntry;

        MediaLibrary mediaLibrary;

        MenuEntry extra1MenuEntry;
        MenuEntry extra2MenuEntry;

        MenuEntry extra3MenuEntry;
        MenuEntry extra4MenuEntry;

        public MDCollectionScreen()
            : base("Collection Data")
        {
            InitializeMediaLibrary();

            // Waits for the storage device selector to finish, because the space rows below read
            // from the chosen device.
            IAsyncResult result = Guide.BeginShowStorageDeviceSelector(null, null);
            while (!result.IsCompleted) { }
            StorageDevice device = Guide.EndShowStorageDeviceSelector(result);

            // Library counts are read once here and do not refresh while the screen stays open.
            songsMenuEntry = new MenuEntry("Songs: " + this.mediaLibrary.Songs.Count);
            albumsMenuEntry = new MenuEntry("Albums: " + this.mediaLibrary.Albums.Count);
            artistsMenuEntry = new MenuEntry("Artists: " + this.mediaLibrary.Artists.Count);
            genresMenuEntry = new MenuEntry("Genres: " + this.mediaLibrary.Genres.Count);
            playlistsMenuEntry = new MenuEntry("Playlists: " + this.mediaLibrary.Playlists.Count);
            picturesMenuEntry = new MenuEntry("Pictures: " + this.mediaLibrary.Pictures.Count);
            // The counts are all read, so the library is released.
            this.mediaLibrary.Dispose();

            // Without a chosen device the space rows stay empty.
            extra1MenuEntry = new MenuEntry("Total Space: " + (device == null ? "" : device.TotalSpace.ToString()));
            extra2MenuEntry = new MenuEntry("Free Space: " + (device == null ? "" : device.FreeSpace.ToString()));

            // Battery values are likewise a snapshot taken when the screen is constructed.
            extra3MenuEntry = new MenuEntry("BatChargeStatus: " + PowerStatus.BatteryChargeStatus.ToString());
            extra4MenuEntry = new MenuEntry("BatLifePercent: " + PowerStatus.BatteryLifePercent.ToString());

            MenuEntry backMenuEntry = new MenuEntry("Back");

            // Selecting a stat row runs an empty handler, so the row does nothing.
            songsMenuEntry.Selected += myMenuEntrySelected;
            albumsMenuEntry.Selected += myMenuEntrySelected;
            artistsMenuEntry.Selected += myMenuEntrySelected;
            genresMenuEntry.Selected += myMenuEntrySelected;
            playlistsMenuEntry.Selected += myMenuEntrySelected;
            picturesMenuEntry.Selected += myMenuEntrySelected;

            extra1MenuEntry.Selected += myMenuEntrySelected;
            extra2MenuEntry.Selected += myMenuEntrySelected;

            extra3MenuEntry.Selected += myMenuEntrySelected;
            extra4MenuEntry.Selected += myMenuEntrySelected;

            backMenuEntry.Selected += backMenuEntry_Selected;

            this.MenuEntries.Add(this.songsMenuEntry);
            this.MenuEntries.Add(this.albumsMenuEntry);
            this.MenuEntries.Add(this.artistsMenuEntry);
            this.MenuEntries.Add(this.genresMenuEntry);
            this.MenuEntries.Add(this.playlistsMenuEntry);
            this.MenuEntries.Add(this.picturesMenuEntry);
            this.MenuEntries.Add(this.extra1MenuEntry);
            this.MenuEntries.Add(this.extra2MenuEntry);
            this.MenuEntries.Add(this.extra3MenuEntry);
            this.MenuEntries.Add(this.extra4MenuEntry);
            this.MenuEntries.Add(backMenuEntry);
        }

        void InitializeMediaLibrary()
        {
            this.mediaLibrary = new MediaLibrary();
        }

        void myMenuEntrySelected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Back puts a new MDMenuScreen in place of this screen.
        /// </summary>
        void backMenuEntry_Selected(object sender, EventArgs e)
        {
            this.ScreenManager.AddScreen(new MDMenuScreen(), this);
        }

        /// <summary>
        /// The pad's Back does what the Back entry does.
        /// </summary>
        protected override void OnCancel()
        {
            this.ScreenManager.AddScreen(new MDMenuScreen(), this);
        }
    }
}
