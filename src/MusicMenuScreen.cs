namespace ZuneTools
{
    using System;
    using System.Linq;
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

        static readonly string[] categories = { "Artists", "Albums", "Genres", "Playlists", "Songs" };

        MediaLibrary library = new MediaLibrary();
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
                int chosen = i;
                MenuEntry entry = new MenuEntry(categories[i]);
                entry.Selected += (sender, e) => ScreenManager.AddScreen(chosen == 4 ? new MusicMenuScreen(4, 0) : new MusicMenuScreen(chosen));
                MenuEntries.Add(entry);
            }
            AddBack();
        }

        /// <summary>
        /// The items of one category.
        /// </summary>
        MusicMenuScreen(int category)
            : base(categories[category])
        {
            this.category = category;
            string[] names = Names(category);
            for (int i = 0; i < names.Length; i++)
            {
                int chosen = i;
                MenuEntry entry = new MenuEntry(names[i]);
                entry.Selected += (sender, e) => ScreenManager.AddScreen(new MusicMenuScreen(this.category, chosen));
                MenuEntries.Add(entry);
            }
            AddBack();
        }

        /// <summary>
        /// The songs of one item of a category; Songs lists the whole library.
        /// </summary>
        MusicMenuScreen(int category, int item)
            : base(category == 4 ? "Songs" : Names(category)[item])
        {
            this.category = category;
            this.item = item;
            songs = Songs(library, category, item);
            for (int i = 0; i < songs.Count; i++)
            {
                int chosen = i;
                MenuEntry entry = new MenuEntry(songs[i].Name);
                entry.Selected += (sender, e) => PlaySong(chosen);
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

        static string[] Names(int category)
        {
            MediaLibrary library = new MediaLibrary();
            switch (category)
            {
                case 0: return library.Artists.Select(a => a.Name).ToArray();
                case 1: return library.Albums.Select(a => a.Name).ToArray();
                case 2: return library.Genres.Select(a => a.Name).ToArray();
                case 3: return library.Playlists.Select(a => a.Name).ToArray();
            }
            return new string[0];
        }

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

        void PlaySong(int index)
        {
            MediaPlayer.Play(songs[index]);
            ScreenManager.playing = true;
            ScreenManager.selectedCatIndex = category;
            ScreenManager.selectedCat2Index = item;
            ScreenManager.playingSongIndex = index;
        }

        #endregion
    }
}
