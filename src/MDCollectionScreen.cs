/*
 * Builds an information menu listing the media library's counts of songs, albums, artists, genres,
 * playlists and pictures. It also shows the total and free space of a storage device picked
 * through the Guide selector, and the battery charge status and percent. Each value becomes the
 * text of a menu entry. All values are read once in the constructor, so they stay unchanged while
 * the screen is open. The data rows share a handler that does nothing, which leaves Back, chosen
 * as an entry or through cancel, as the only action.
 */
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
    /// Uses the single-title MenuScreen constructor, so it lays out as a submenu with 20-pixel
    /// rows.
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

        MenuEntry totalSpaceMenuEntry;
        MenuEntry freeSpaceMenuEntry;

        MenuEntry batteryStatusMenuEntry;
        MenuEntry batteryPercentMenuEntry;

        public MDCollectionScreen()
            : base("Collection Data")
        {
            // The library must exist before the count rows below read from it.
            InitializeMediaLibrary();

            // The constructor waits in a loop until the selector finishes, so the device is known
            // before the space rows are built. The thread building the screen is held for that
            // whole time.
            IAsyncResult result = Guide.BeginShowStorageDeviceSelector(null, null);
            while (!result.IsCompleted) { }
            StorageDevice device = Guide.EndShowStorageDeviceSelector(result);

            // Each row text is the label followed by the collection's Count, as in "Songs: " plus
            // the count.
            songsMenuEntry = new MenuEntry("Songs: " + this.mediaLibrary.Songs.Count);
            albumsMenuEntry = new MenuEntry("Albums: " + this.mediaLibrary.Albums.Count);
            artistsMenuEntry = new MenuEntry("Artists: " + this.mediaLibrary.Artists.Count);
            genresMenuEntry = new MenuEntry("Genres: " + this.mediaLibrary.Genres.Count);
            playlistsMenuEntry = new MenuEntry("Playlists: " + this.mediaLibrary.Playlists.Count);
            picturesMenuEntry = new MenuEntry("Pictures: " + this.mediaLibrary.Pictures.Count);
            // The counts are all read, so the library is released.
            this.mediaLibrary.Dispose();

            // Without a chosen device the space rows stay empty.
            totalSpaceMenuEntry = new MenuEntry("Total Space: " + (device == null ? "" : device.TotalSpace.ToString()));
            freeSpaceMenuEntry = new MenuEntry("Free Space: " + (device == null ? "" : device.FreeSpace.ToString()));

            // Battery values come from the static PowerStatus and are read only here, so they are
            // a snapshot taken when the screen is built.
            batteryStatusMenuEntry = new MenuEntry("BatChargeStatus: " + PowerStatus.BatteryChargeStatus.ToString());
            batteryPercentMenuEntry = new MenuEntry("BatLifePercent: " + PowerStatus.BatteryLifePercent.ToString());

            MenuEntry backMenuEntry = new MenuEntry("Back");

            // Every data row gets the same empty handler, so selecting one changes nothing.
            songsMenuEntry.Selected += myMenuEntrySelected;
            albumsMenuEntry.Selected += myMenuEntrySelected;
            artistsMenuEntry.Selected += myMenuEntrySelected;
            genresMenuEntry.Selected += myMenuEntrySelected;
            playlistsMenuEntry.Selected += myMenuEntrySelected;
            picturesMenuEntry.Selected += myMenuEntrySelected;

            totalSpaceMenuEntry.Selected += myMenuEntrySelected;
            freeSpaceMenuEntry.Selected += myMenuEntrySelected;

            batteryStatusMenuEntry.Selected += myMenuEntrySelected;
            batteryPercentMenuEntry.Selected += myMenuEntrySelected;

            backMenuEntry.Selected += backMenuEntry_Selected;

            // Add order sets each entry's index for selection and drawing, with Back last at index
            // 10.
            this.MenuEntries.Add(this.songsMenuEntry);
            this.MenuEntries.Add(this.albumsMenuEntry);
            this.MenuEntries.Add(this.artistsMenuEntry);
            this.MenuEntries.Add(this.genresMenuEntry);
            this.MenuEntries.Add(this.playlistsMenuEntry);
            this.MenuEntries.Add(this.picturesMenuEntry);
            this.MenuEntries.Add(this.totalSpaceMenuEntry);
            this.MenuEntries.Add(this.freeSpaceMenuEntry);
            this.MenuEntries.Add(this.batteryStatusMenuEntry);
            this.MenuEntries.Add(this.batteryPercentMenuEntry);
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
            backMenuEntry_Selected(this, EventArgs.Empty);
        }
    }
}
