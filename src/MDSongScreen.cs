/*
 * Shows the details of the song that is active in the media player's queue as a menu: one entry
 * per field, then entries for the music screen and for going back. The constructor reads every
 * field once, so the text is a snapshot and stays the same if the song changes while the screen is
 * open. Only the Music Menu and Back entries lead anywhere. What the pad's Back does depends on
 * ReplacesMetadataMenu, which is read only when a cancel arrives, so it may be set at any point
 * after construction.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZuneTools
{
    class MDSongScreen : MenuScreen
    {
        /// <summary>
        /// Set by the Metadata menu, whose place this screen takes; the blade opens it over
        /// another screen.
        /// </summary>
        public bool ReplacesMetadataMenu;

        /// <summary>
        /// Every entry label is built from MediaPlayer.Queue.ActiveSong. A song must therefore be
        /// active when this screen is created, because a null ActiveSong would make the first
        /// property read throw.
        /// </summary>
        public MDSongScreen()
            : base("Now Playing Data")
        {


            // Each label comes from string concatenation, which calls the value's ToString. A
            // duration of 3 minutes 25 seconds reads "Duration: 00:03:25", and the bool fields
            // show "True" or "False", as in "DRM: True".
            MenuEntry songNameMenuEntry = new MenuEntry("Song: "+MediaPlayer.Queue.ActiveSong.Name);
            MenuEntry albumNameMenuEntry = new MenuEntry("Album: "+MediaPlayer.Queue.ActiveSong.Album);
            MenuEntry artistNameMenuEntry = new MenuEntry("Artist: "+MediaPlayer.Queue.ActiveSong.Artist);
            MenuEntry durationMenuEntry = new MenuEntry("Duration: " + MediaPlayer.Queue.ActiveSong.Duration);
            MenuEntry genreMenuEntry = new MenuEntry("Genre: " + MediaPlayer.Queue.ActiveSong.Genre);
            MenuEntry isProtectedMenuEntry = new MenuEntry("DRM: "+MediaPlayer.Queue.ActiveSong.IsProtected);
            MenuEntry isRatedMenuEntry = new MenuEntry("Rated: " + MediaPlayer.Queue.ActiveSong.IsRated);
            MenuEntry playCountMenuEntry = new MenuEntry("Play Count: "+MediaPlayer.Queue.ActiveSong.PlayCount);
            MenuEntry ratingMenuEntry = new MenuEntry("Rating: " + MediaPlayer.Queue.ActiveSong.Rating);
            MenuEntry trackNumberMenuEntry = new MenuEntry("Track #: " + MediaPlayer.Queue.ActiveSong.TrackNumber);
            MenuEntry musicMenuEntry = new MenuEntry("Music Menu");
            MenuEntry backMenuEntry = new MenuEntry("Back");

            // Each entry gets its own handler, so changing one row's action touches only that
            // handler.
            songNameMenuEntry.Selected += songNameMenuEntrySelected;
            albumNameMenuEntry.Selected += albumNameMenuEntrySelected;
            artistNameMenuEntry.Selected += artistNameMenuEntrySelected;
            durationMenuEntry.Selected += durationMenuEntrySelected;
            genreMenuEntry.Selected += genreMenuEntrySelected;
            isProtectedMenuEntry.Selected += isProtectedMenuEntrySelected;
            isRatedMenuEntry.Selected += isRatedMenuEntrySelected;
            playCountMenuEntry.Selected += playCountMenuEntrySelected;
            ratingMenuEntry.Selected += ratingMenuEntrySelected;
            trackNumberMenuEntry.Selected += trackNumberMenuEntrySelected;
            musicMenuEntry.Selected += musicMenuEntrySelected;
            backMenuEntry.Selected += backMenuEntry_selected;

            // The order of these calls is the order of MenuEntries, with the field rows first and
            // Back last.
            MenuEntries.Add(songNameMenuEntry);
            MenuEntries.Add(albumNameMenuEntry);
            MenuEntries.Add(artistNameMenuEntry);
            MenuEntries.Add(durationMenuEntry);
            MenuEntries.Add(genreMenuEntry);
            MenuEntries.Add(isProtectedMenuEntry);
            MenuEntries.Add(isRatedMenuEntry);
            MenuEntries.Add(playCountMenuEntry);
            MenuEntries.Add(ratingMenuEntry);
            MenuEntries.Add(trackNumberMenuEntry);
            MenuEntries.Add(musicMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        private void songNameMenuEntrySelected(object sender, EventArgs e)
        {
            
        }

        private void albumNameMenuEntrySelected(object sender, EventArgs e)
        {
           
        }

        private void artistNameMenuEntrySelected(object sender, EventArgs e)
        {
         
        }

        private void durationMenuEntrySelected(object sender, EventArgs e)
        {
         
        }

        private void genreMenuEntrySelected(object sender, EventArgs e)
        {
           
        }

        private void isProtectedMenuEntrySelected(object sender, EventArgs e)
        {
           
        }

        private void isRatedMenuEntrySelected(object sender, EventArgs e)
        {
         
        }

        private void playCountMenuEntrySelected(object sender, EventArgs e)
        {
    
        }

        private void ratingMenuEntrySelected(object sender, EventArgs e)
        {
           
        }

        private void trackNumberMenuEntrySelected(object sender, EventArgs e)
        {
          
        }

        private void musicMenuEntrySelected(object sender, EventArgs e)
        {
            // Leaves the choice and display of the music screen to ScreenManager, and this screen
            // does nothing else here.
            ScreenManager.ShowMusicScreen();        
        }

      

        private void backMenuEntry_selected(object sender, EventArgs e)
        {
            // Back puts a fresh MDMenuScreen in place of this screen.
            ScreenManager.AddScreen(new MDMenuScreen(), this);
        }

        /// <summary>
        /// In the Metadata menu's place, the pad's Back does what the Back entry does; over
        /// another screen, it leaves this one and the screen under it takes the pad again.
        /// </summary>
        protected override void OnCancel()
        {
            // The field defaults to false, so a screen opened without setting it takes the base
            // cancel path. With the field set to true, Back on the pad builds a new MDMenuScreen
            // just as the Back entry does.
            if (ReplacesMetadataMenu)
                backMenuEntry_selected(this, EventArgs.Empty);
            else
                base.OnCancel();
        }
    }

}
