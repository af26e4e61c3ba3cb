/*
 * Browses the media library in three levels on the same screen class. The levels are the five
 * categories, then the items of one category, then the songs of one item. Each level is a new
 * MusicMenuScreen added to the ScreenManager, which carries the category and item indices down to
 * the next level. At the song level, choosing an entry plays that song with MediaPlayer and writes
 * the category, item and song index to fields on the ScreenManager.
 */
namespace ZuneTools
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Xna.Framework.Media;

    /// <summary>
    /// Music engine 3: Artists, Albums, Genres, Playlists and Songs, then that category's items,
    /// then their songs. Choosing a song plays it and records the choice in the screen manager
    /// (selectedCatIndex 0 artists .. 4 songs, selectedCat2Index, playingSongIndex), so the next
    /// song of the same list can follow.
    /// </summary>
    internal class MusicMenuScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// The array position is the category number used by the Names and Songs switches and by
        /// the check for 4 (Songs).
        /// </summary>
        static readonly string[] categories = { "Artists", "Albums", "Genres", "Playlists", "Songs" };

        /// <summary>
        /// Each screen has its own MediaLibrary, and the song level reads its songs collection from
        /// it.
        /// </summary>
        MediaLibrary library = new MediaLibrary();
        /// <summary>
        /// At the top level, category and item stay 0. At the item level, item stays 0 and only the
        /// song level sets both.
        /// </summary>
        int category;
        int item;
        SongCollection songs;

        #endregion

        #region Initialization

        /// <summary>
        /// The top level: the five categories.
        /// </summary>
        public MusicMenuScreen()
            : base("Music")
        {
            for (int i = 0; i < categories.Length; i++)
            {
                MenuEntry entry = new MenuEntry(categories[i]);
                entry.Selected += categoryMenuEntry_Selected;
                MenuEntries.Add(entry);
            }
            // Back is added after the categories, so entries 0 to 4 line up with the categories
            // array and SelectedEntry can be used as the category number.
            AddBack();
        }

        /// <summary>
        /// The items of one category.
        /// </summary>
        MusicMenuScreen(int category)
            : base(categories[category])
        {
            this.category = category;
            // Names lists the items in library order, so entry i is item i of the same collection
            // that Songs indexes.
            string[] names = Names(category);
            for (int i = 0; i < names.Length; i++)
            {
                MenuEntry entry = new MenuEntry(names[i]);
                entry.Selected += itemMenuEntry_Selected;
                MenuEntries.Add(entry);
            }
            // As at the top level, Back comes last, so item entries keep indices 0 to names.Length
            // - 1.
            AddBack();
        }

        /// <summary>
        /// The songs of one item of a category; Songs lists the whole library.
        /// </summary>
        MusicMenuScreen(int category, int item)
            : base(category == 4 ? "Songs" : Names(category)[item])
        {
            // The base call above uses "Songs" for category 4 because Names(4) returns an empty
            // array. Indexing it with item 0 would throw.
            this.category = category;
            this.item = item;
            // For category 4, Songs ignores item and returns every song in the library.
            songs = Songs(library, category, item);
            for (int i = 0; i < songs.Count; i++)
            {
                // Entry i is songs[i], which PlaySong relies on when it indexes songs with
                // SelectedEntry.
                MenuEntry entry = new MenuEntry(songs[i].Name);
                entry.Selected += songMenuEntry_Selected;
                MenuEntries.Add(entry);
            }
            AddBack();
        }

        void AddBack()
        {
            MenuEntry backMenuEntry = new MenuEntry("Back");
            backMenuEntry.Selected += OnCancel;
            MenuEntries.Add(backMenuEntry);
        }

        /// <summary>
        /// Static because it runs inside the base(...) argument, where no instance member can be
        /// used. That is why it builds its own MediaLibrary. Any category other than 0 to 3 falls
        /// through the switch and yields an empty array.
        /// </summary>
        static string[] Names(int category)
        {
            MediaLibrary library = new MediaLibrary();
            List<string> names = new List<string>();
            switch (category)
            {
                case 0: foreach (Artist artist in library.Artists) names.Add(artist.Name); break;
                case 1: foreach (Album album in library.Albums) names.Add(album.Name); break;
                case 2: foreach (Genre genre in library.Genres) names.Add(genre.Name); break;
                case 3: foreach (Playlist playlist in library.Playlists) names.Add(playlist.Name); break;
            }
            return names.ToArray();
        }

        /// <summary>
        /// Categories 0 to 3 index their collection with item. Any other value, including 4,
        /// returns the whole library's songs, and item is not used.
        /// </summary>
        static SongCollection Songs(MediaLibrary library, int category, int item)
        {
            switch (category)
            {
                case 0: return library.Artists[item].Songs;
                case 1: return library.Albums[item].Songs;
                case 2: return library.Genres[item].Songs;
                case 3: return library.Playlists[item].Songs;
            }
            return library.Songs;
        }

        #endregion

        #region Handle Input

        void categoryMenuEntry_Selected(object sender, EventArgs e)
        {
            // Songs skips the item level and goes straight to the song list with item 0.
            if (SelectedEntry == 4)
                ScreenManager.AddScreen(new MusicMenuScreen(4, 0));
            else
                ScreenManager.AddScreen(new MusicMenuScreen(SelectedEntry));
        }

        void itemMenuEntry_Selected(object sender, EventArgs e)
        {
            // The category is carried down from this screen, and the selected entry becomes the
            // item index.
            ScreenManager.AddScreen(new MusicMenuScreen(category, SelectedEntry));
        }

        void songMenuEntry_Selected(object sender, EventArgs e)
        {
            // Only song entries are wired here. Back's index, songs.Count, goes to OnCancel
            // instead.
            PlaySong(SelectedEntry);
        }

        void PlaySong(int index)
        {
            // The song is taken from this screen's songs, so the index recorded below refers to
            // that same collection.
            MediaPlayer.Play(songs[index]);
            ScreenManager.playing = true;
            // For the Songs category, selectedCat2Index is recorded as 0, the item value the song
            // level was built with.
            ScreenManager.selectedCatIndex = category;
            ScreenManager.selectedCat2Index = item;
            ScreenManager.playingSongIndex = index;
        }

        #endregion
    }
}
