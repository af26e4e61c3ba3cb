/*
 * Shows what the media player is doing and lets the user control it, with a clock, date, battery
 * level and a dimming and auto-shutdown cycle. Each Update polls MediaPlayer into display strings
 * and album art, which Draw then renders. Update also advances the idle, dimming, charging and
 * unplugged-countdown state kept on ScreenManager. HandleInput maps buttons to pause and resume,
 * volume, track changes, the music menu (the blade or the Guide) and a layout toggle, and any
 * input resets that shared state. Draw picks the classic bottom-bar layout or the centered layout,
 * then adds the dimming layers and the countdown warning on top. LoadContent must run before the
 * first Draw, because it fills the placeholder strings that Draw reads.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Threading;
using System.IO.IsolatedStorage;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;



#endregion

namespace ZuneTools
{
    /// <summary>
    /// The now playing screen shows the current song, album, artist,
    /// playback times, clock, date and battery level, and lets the user
    /// control playback and volume.
    /// </summary>
    internal class NowPlayingScreen : GameScreen
    {
        #region Fields
        /// <summary>
        /// While true, the centered layout draws the error text. A, a held B or any direction input
        /// clears it.
        /// </summary>
        bool isError = false;
        /// <summary>
        /// Holds the message drawn while isError is set; LoadContent replaces this empty value.
        /// </summary>
        string error = "";
        /// <summary>
        /// Created in LoadContent on first use and emptied by UnloadContent.
        /// </summary>
        ContentManager content;
        /// <summary>
        /// Latched to true by Draw when random font colors apply, and never set back to false here.
        /// Update picks and cycles random colors only once it is set, so randomcolor keeps its
        /// default value until the Update after the first Draw.
        /// </summary>
        bool colorinitgo = false;
        /// <summary>
        /// True while the music menu opened from this screen is up. It blocks the A, direction and
        /// wake checks in HandleInput and stops B from pausing or resuming.
        /// </summary>
        bool musicisup = false;
        /// <summary>
        /// Set by a volume change so Draw shows the volume line. Update clears it once the relevant
        /// timer passes 100.
        /// </summary>
        bool showvolume = false;
        /// <summary>
        /// True while the current random color is being held; Update clears it to request a new
        /// pick.
        /// </summary>
        bool iscolorinit = false;
        /// <summary>
        /// Guards the placeholder strings so a second LoadContent does not overwrite song
        /// information already shown.
        /// </summary>
        bool isinitialized = false;
        /// <summary>
        /// Counts Updates since the last random color pick; reset to 0 when it passes 100.
        /// </summary>
        int colorinittimer = 0;
        /// <summary>
        /// Null means no art, in which case Draw shows the logo (centered layout) or nothing
        /// (classic layout).
        /// </summary>
        Texture2D currentAlbumArt;
        /// <summary>
        /// Name of the album whose art is in currentAlbumArt. Update compares it with currentAlbum
        /// to decide whether to fetch art again; it starts null, so the first Playing or Paused
        /// update fetches.
        /// </summary>
        string artAlbum;
        /// <summary>
        /// Reassigned on every Draw; used only by the centered layout and the error and volume
        /// lines.
        /// </summary>
        Color fontcolor = Color.Black;

        /// <summary>
        /// Written only by the color switch in Update, which covers every value rnd.Next(10) can
        /// return.
        /// </summary>
        Color randomcolor;
        /// <summary>
        /// One generator per screen instance, reused for every color pick.
        /// </summary>
        Random rnd = new Random();
        /// <summary>
        /// Random index from 0 to 9 that selects one of the ten colors.
        /// </summary>
        int rndizer;

        /// <summary>
        /// Gamepad state from the previous HandleInput pass, kept so a press of A is counted once,
        /// on its Released-to-Pressed edge.
        /// </summary>
        GamePadState currentZuneState;

        /// <summary>
        /// The display strings below are written by LoadContent and Update and read by Draw.
        /// </summary>
        string currentAlbum;
        /// <summary>
        /// Drawn as the second line in the classic layout and the third line in the centered one.
        /// </summary>
        string currentArtist;
        /// <summary>
        /// Drawn in bold as the top text line in both layouts.
        /// </summary>
        string currentSong;
        /// <summary>
        /// Either "+" while charging is detected or empty; it is appended to the battery
        /// percentage.
        /// </summary>
        string pluggedplus;
        /// <summary>
        /// Formatted as "Vol: " followed by the volume times ten with one decimal place.
        /// </summary>
        string currentVolume;
        /// <summary>
        /// Formatted as two-digit minutes and seconds, e.g. "01:05".
        /// </summary>
        string currentElapsedTime;
        /// <summary>
        /// Same format as the elapsed time with a leading minus sign.
        /// </summary>
        string currentRemainingTime;
        /// <summary>
        /// Empty while playing, "-- paused --" while paused and "-- stopped --" otherwise.
        /// </summary>
        string currentState;
        /// <summary>
        /// Empty until a song has been playing or paused, then "Track: NN of NN".
        /// </summary>
        string currentTrack;
        #endregion

        #region Initialization
        /// <summary>
        /// Backing field for the screen's own TargetElapsedTime property, which LoadContent sets to
        /// 100 ms.
        /// </summary>
        TimeSpan targetElapsedTime;
        /// <summary>
        /// A property of this screen, separate from the Game's own setting of the same name.
        /// </summary>
        public TimeSpan TargetElapsedTime
        {
            get { return targetElapsedTime; }
            set { targetElapsedTime = value; }
        }

        /// <summary>
        /// Constructs the now playing screen.
        /// </summary>
        public NowPlayingScreen()
        {

            // set how long it takes for the screen to fade on and off
            // when you enter and leave it
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            // Draw uses the transition to fade the back buffer to black while the screen comes on
            // or goes off.
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }


        /// <summary>
        /// Load graphics content for the game.
        /// </summary>
        public override void LoadContent()
        {
            // Reuses the existing manager when LoadContent runs again on the same instance.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            // Sets the message shown whenever isError is true.
            error = "Error Saving or Loading Data";

            // The placeholder text stays until a song is Playing or Paused. It is set on load,
            // because a screen added during a frame is drawn before its first update.
            if (!isinitialized)
              {
                MediaLibrary library = new MediaLibrary();
                // The classic layout draws song, artist, album, so it reads "No Music Playing /
                // Press Center to / View Music Menu". The centered layout draws song, album,
                // artist instead.
                currentAlbum = "View Music Menu";
                currentArtist = "Press Center to";
                currentSong = "No Music Playing";
                currentVolume = "";
                // The zero times use the same "mm:ss" and "-mm:ss" shapes that Update produces, so
                // the layout does not jump once music starts.
                currentElapsedTime = "00:00";
                currentRemainingTime = "-00:00";
                currentTrack = "";
                currentState = "";
                pluggedplus = "";
                // No art yet; artAlbum stays unset, so the first Playing or Paused update fetches
                // art.
                currentAlbumArt = null;

                isinitialized = true;
              }

            // Sets the screen's own 100 ms property; the Game's timing is not changed here.
            TargetElapsedTime = TimeSpan.FromMilliseconds(100);
            // Blocks the calling thread for 50 ms before the elapsed-time reset below.
            System.Threading.Thread.Sleep(50);
            // Tells the game that loading took no time, so it does not run extra catch-up updates
            // for the time spent here and in the sleep above.
            ScreenManager.Game.ResetElapsedTime();

        }


        /// <summary>
        /// Unloads graphics content for the game.
        /// </summary>
        public override void UnloadContent()
        {
            // Releases what was loaded through this screen's ContentManager.
            content.Unload();
        }
        #endregion

        #region Handle Input

        /// <summary>
        /// Updates the playback information, the random font color, the idle
        /// dimming and the unplugged shutdown countdown.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // The base update runs first; it advances the transition state that Draw uses for the
            // fade.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Playing and Paused refresh the same information and differ only in the state label.
            // Any other state resets the times but keeps the last song text, track line and art.
            switch (MediaPlayer.State)
            {
                case (MediaState.Playing):
                    currentState = "";
                    // PlayPosition.Minutes is only the minutes part, so hours are dropped: 65 s
                    // gives "01:05", and 1:02:05 gives "02:05".
                    currentElapsedTime = String.Format("{0,2:00}:{1,2:00}", MediaPlayer.PlayPosition.Minutes, MediaPlayer.PlayPosition.Seconds);
                    // For a 3:30 song at 1:05, remaining is 2:25, which is formatted as "-02:25".
                    TimeSpan remaining = MediaPlayer.Queue.ActiveSong.Duration - MediaPlayer.PlayPosition;
                    currentRemainingTime = String.Format("-{0,2:00}:{1,2:00}", remaining.Minutes, remaining.Seconds);
                    // Names are read again on every update, so a track change shows up on the next
                    // frame.
                    currentSong = MediaPlayer.Queue.ActiveSong.Name;
                    currentAlbum = MediaPlayer.Queue.ActiveSong.Album.Name;
                    currentArtist = MediaPlayer.Queue.ActiveSong.Artist.Name;

                    // Art is fetched only when the album changes, so GetAlbumArt is not called on
                    // every update.
                    if (artAlbum != currentAlbum)
                    {
                        // Recorded before the fetch, so an album without art is not checked again
                        // on every update.
                        artAlbum = currentAlbum;
                        // Cleared first, so a new album without art does not keep showing the
                        // previous album's art.
                        currentAlbumArt = null;
                        // GetAlbumArt is only called when the album reports that it has art.
                        if (MediaPlayer.Queue.ActiveSong.Album.HasArt == true)
                            currentAlbumArt = MediaPlayer.Queue.ActiveSong.Album.GetAlbumArt(this.ScreenManager.Game.Services);
                    }

                    // ActiveSongIndex counts from zero, so the first of 12 songs shows "Track: 01
                    // of 12".
                    currentTrack = String.Format("Track: {0,2:00} of {1,2:00}", MediaPlayer.Queue.ActiveSongIndex + 1, MediaPlayer.Queue.Count );
                    

                    // Leaves the switch after the Playing refresh; the volume string below is
                    // updated in every state.
                    break;

                // Mirrors the Playing case so the display stays current while paused.
                case (MediaState.Paused):
                    // Drawn centered in the classic bar and not drawn at all in the centered
                    // layout.
                    currentState = "-- paused --";
                    // The position is frozen while paused, so this string stays the same each
                    // update.
                    currentElapsedTime = String.Format("{0,2:00}:{1,2:00}", MediaPlayer.PlayPosition.Minutes, MediaPlayer.PlayPosition.Seconds);
                    // Same remaining-time math as the Playing case.
                    TimeSpan remainingPaused = MediaPlayer.Queue.ActiveSong.Duration - MediaPlayer.PlayPosition;
                    currentRemainingTime = String.Format("-{0,2:00}:{1,2:00}", remainingPaused.Minutes, remainingPaused.Seconds);
                    // The names are refreshed so a track change made while paused is shown.
                    currentSong = MediaPlayer.Queue.ActiveSong.Name;
                    currentAlbum = MediaPlayer.Queue.ActiveSong.Album.Name;
                    currentArtist = MediaPlayer.Queue.ActiveSong.Artist.Name;

                    // Uses the same album-change check as the Playing case, sharing artAlbum.
                    if (artAlbum != currentAlbum)
                    {
                        artAlbum = currentAlbum;
                        currentAlbumArt = null;
                        if (MediaPlayer.Queue.ActiveSong.Album.HasArt == true)
                            currentAlbumArt = MediaPlayer.Queue.ActiveSong.Album.GetAlbumArt(this.ScreenManager.Game.Services);
                    }

                    // Same one-based track numbering as the Playing case.
                    currentTrack = String.Format("Track: {0,2:00} of {1,2:00}", MediaPlayer.Queue.ActiveSongIndex + 1, MediaPlayer.Queue.Count);

                    break;

                // Covers Stopped. Song, album, artist, track and art keep whatever they last held.
                default:

                    // Shown centered in the classic bar, like the paused label.
                    currentState = "-- stopped --";
                    // Matches the zero times that LoadContent sets.
                    currentElapsedTime = "00:00";
                    currentRemainingTime = "-00:00";

                    break;
            }
            // Volume runs from 0 to 1, so times ten it reads 0.0 to 10.0; a volume of 0.52 gives
            // "Vol: 05.2".
            currentVolume = String.Format("Vol: {0,2:00.0}", (MediaPlayer.Volume * 10));

            // Picks a new color only when none is being held and Draw has switched random colors
            // on.
            if (!iscolorinit && colorinitgo)
            {

                // Next(10) returns 0 to 9, and each value has a case below.
                rndizer = rnd.Next(10);

                switch (rndizer)
                {

                    case 0:
                        randomcolor = Color.Black;
                        break;

                    case 1:
                        randomcolor = Color.Blue;
                        break;

                    case 2:
                        randomcolor = Color.Brown;
                        break;

                    case 3:
                        randomcolor = Color.Green;
                        break;

                    case 4:
                        randomcolor = Color.Orange;
                        break;

                    case 5:
                        randomcolor = Color.Pink;
                        break;

                    case 6:
                        randomcolor = Color.Red;
                        break;

                    case 7:
                        randomcolor = Color.Violet;
                        break;

                    case 8:
                        randomcolor = Color.White;
                        break;

                    case 9:
                        randomcolor = Color.Yellow;
                        break;
                }

                // Holds this color until the timer below releases it.
                iscolorinit = true;
            }

            // Counts each update that holds the current color, starting on the same update as the
            // pick.
            if (iscolorinit && colorinitgo)
                colorinittimer += 1;

            // The pick update counts 1, so the count passes 100 one hundred updates later. A new
            // color is then picked on the following update, once every 101 updates.
            if (colorinittimer > 100 && colorinitgo)
            {
                // Clearing the flag is what lets the pick block above run again.
                iscolorinit = false;
                colorinittimer = 0;
            }

            // UnpluggedTimer only goes negative through the countdown further down, which runs
            // after this check, so the exit happens one update after the count drops below zero.
            if (ScreenManager.UnpluggedTimer < 0)
            {
                ScreenManager.Game.Exit();
            }

            // When the game is active again after being inactive, HoldTriggered marks that
            // transition: the idle count restarts and the flag is cleared.
            if (ScreenManager.Game.IsActive)
            {
                if (ScreenManager.HoldTriggered)
                {
                    ScreenManager.InactiveTimer = 0;
                    ScreenManager.HoldTriggered = false;
                }
            }

            // The first inactive update sets the idle count to 1999 and HoldTriggered, so the
            // dimming checks below compare against that value; later inactive updates leave the
            // count to the idle counter.
            if (!ScreenManager.Game.IsActive)
            {
                if (!ScreenManager.HoldTriggered)
                {
                    ScreenManager.InactiveTimer = 2000 - 1;
                    ScreenManager.HoldTriggered = true;
                }
            }

    // An update counts as idle only when Back, A, B and all four directions are released. Each
    // GetState call reads the pad again.
    if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Released &&
    GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Released &&
    GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Released &&
    GamePad.GetState(PlayerIndex.One).DPad.Left == ButtonState.Released &&
    GamePad.GetState(PlayerIndex.One).DPad.Right == ButtonState.Released &&
    GamePad.GetState(PlayerIndex.One).DPad.Up == ButtonState.Released &&
    GamePad.GetState(PlayerIndex.One).DPad.Down == ButtonState.Released)
            {
                ScreenManager.InactiveTimer += 1;
                // In debug mode VolumeTimer also counts idle updates, and it is what hides the
                // volume line there.
                if (ScreenManager.IsInDebugMode)
                    ScreenManager.VolumeTimer += 1;
            }

            // These checks run in order. For example, with idle1 = 300 and idle2 = 600, counts 301
            // to 900 give half dark and 901 or more give total dark.
            if (ScreenManager.InactiveTimer > ScreenManager.Settings.idle1)
            {
                ScreenManager.HalfDark = true;
                ScreenManager.TotalDark = false;
            }

            // Runs after the half-dark check, so total dark replaces half dark once both
            // thresholds are passed.
            if (ScreenManager.InactiveTimer > ScreenManager.Settings.idle1 + ScreenManager.Settings.idle2)
            {
                ScreenManager.HalfDark = false;
                ScreenManager.TotalDark = true;

            }
            // Below idle1 the screen is fully lit and all unplugged state is reset. When the count
            // equals idle1 exactly, none of the three checks fires and the flags keep their
            // previous values.
            if (ScreenManager.InactiveTimer < ScreenManager.Settings.idle1)
            {
                ScreenManager.TotalDark = false;
                ScreenManager.HalfDark = false;
                // 5000 is the starting value of the unplugged countdown that Draw shows.
                ScreenManager.UnpluggedTimer = 5000;
                ScreenManager.UnpluggedWarning = false;
                ScreenManager.IsPluggedIn = false;
                ScreenManager.WasPluggedIn = false;
                ScreenManager.CheckPlugged = false;
            }

            // In debug mode, Down or the P key marks the device as plugged in and Up or the U key
            // as unplugged. A new InputState is built here for those reads.
            if (ScreenManager.IsInDebugMode)
            {

                InputState input = new InputState(ScreenManager);

                if (input.Down_Pressed || Keyboard.GetState(PlayerIndex.One).IsKeyDown(Keys.P))
                {
                    ScreenManager.IsPluggedIn = true;
                    ScreenManager.WasPluggedIn = true;
                    ScreenManager.UnpluggedTimer = 10000;
                    pluggedplus = "+";
                }

                if (input.Up_Pressed || Keyboard.GetState(PlayerIndex.One).IsKeyDown(Keys.U))
                {
                    ScreenManager.IsPluggedIn = false;
                    pluggedplus = "";
                    
                }

            }


            // In debug mode the volume line hides once VolumeTimer passes 100; a volume change
            // resets that timer.
            if (ScreenManager.IsInDebugMode && showvolume && ScreenManager.VolumeTimer > 100)
            {
                showvolume = false;
            }

            // Outside debug mode the idle count decides instead. A volume change resets it to 0,
            // so the line stays for about 100 idle updates.
            if (!ScreenManager.IsInDebugMode && showvolume && ScreenManager.InactiveTimer > 100)
            {
                showvolume = false;
            }

            // Charging is detected by the text of the charge-status value containing "Charging".
            // While charging, the countdown is set back to 10000 on every update.
            if ((PowerStatus.BatteryChargeStatus).ToString().Contains("Charging"))
            {
                ScreenManager.IsPluggedIn = true;
                ScreenManager.WasPluggedIn = true;
                ScreenManager.UnpluggedTimer = 10000;
                pluggedplus = "+";
            }

            // This runs after the debug simulation above, so the real charge status decides
            // IsPluggedIn and pluggedplus on every update.
            if (!(PowerStatus.BatteryChargeStatus).ToString().Contains("Charging"))
            {
                ScreenManager.IsPluggedIn = false;
                pluggedplus = "";
            }

            // On the first total-dark update while plugged in, this records that the device was
            // plugged and sets the countdown to 5000. CheckPlugged keeps it from running again
            // until it is reset.
            if (ScreenManager.TotalDark && ScreenManager.IsPluggedIn && !ScreenManager.CheckPlugged)
            {
                ScreenManager.WasPluggedIn = true;
                ScreenManager.CheckPlugged = true;
                ScreenManager.UnpluggedTimer = 5000;
            }

            // Once it is totally dark and power has been removed after being present, the warning
            // is shown and the count drops by one per update. From 5000 it goes below zero after
            // 5001 updates, which triggers the exit check above.
            if (ScreenManager.TotalDark && !ScreenManager.IsPluggedIn && ScreenManager.WasPluggedIn)
            {
                ScreenManager.UnpluggedWarning = true;
                ScreenManager.UnpluggedTimer -= 1;
            }

            if (ScreenManager.TotalDark && !ScreenManager.TotalDark && ScreenManager.CheckPlugged)
            {
                ScreenManager.CheckPlugged = false;
            }

            // While totally dark, returning to an active game after being inactive restarts the
            // idle count, which wakes the screen on the next update.
            if (ScreenManager.TotalDark && ScreenManager.Game.IsActive && ScreenManager.HoldTriggered)
            {
                ScreenManager.InactiveTimer = 0;
                ScreenManager.HoldTriggered = false;
            }

            // With HadError the music menu is the Guide rather than the blade, so once this screen
            // is active again the menu counts as closed; otherwise it is closed with the blade.
            if (this.IsActive && (ScreenManager.HadError || !ScreenManager.MainBlade.IsActive) && musicisup)
                musicisup = false;


        }


        /// <summary>
        /// Lets the game respond to player input. Unlike the Update method,
        /// this will only be called when the gameplay screen is active.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // Guards the input reads below.
            if (input == null)
                throw new ArgumentNullException("input");

            // With the menu up, Back only clears musicisup once the blade is closed, so Back inside
            // a blade sub-menu leaves this screen alone. With no menu up, Back loads the main menu.
            if (input.Back_Held || input.Back_Pressed)
            {
                // With the menu up, Back never opens the main menu from here.
                if (musicisup)
                {
                    if (!ScreenManager.HadError)
                    {
                        if (!ScreenManager.MainBlade.IsActive)
                            musicisup = false;
                    }
                    else
                    {
                        if (!ScreenManager.MainBlade.IsActive)
                            musicisup = false;
                    }
                }
                else
                {
                    // Replaces the screens with a background screen and the main menu through the
                    // loading screen.
                    LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new MainMenuScreen(ScreenManager));
                }
                // Records on ScreenManager that Back was handled this frame.
                ScreenManager.BackIsDown = true;
            }

            // One B press can close a blade-opened menu and then toggle playback in the same pass,
            // because musicisup is checked again below. With HadError (the Guide) musicisup stays
            // set, so playback is left alone.
            if (input.B_Pressed)
            {
                if (musicisup && !ScreenManager.HadError)
                {
                    musicisup = false;
                }

                if (!musicisup && this.IsActive)
                {
                    switch (MediaPlayer.State)
                    {
                        case (MediaState.Playing):
                            MediaPlayer.Pause();
                            break;

                        case (MediaState.Paused):
                            MediaPlayer.Resume();
                            break;

                        // With nothing playing, B opens the Guide if it is not already showing.
                        case (MediaState.Stopped):
                            if (!Guide.IsVisible)
                                Guide.Show();
                            break;
                    }
                }
                // Outside debug mode, B also cancels any unplugged countdown and forgets the
                // plugged-in state.
                if (!ScreenManager.IsInDebugMode)
                {
                    ScreenManager.WasPluggedIn = false;
                    ScreenManager.IsPluggedIn = false;
                    ScreenManager.UnpluggedTimer = 5000;
                    ScreenManager.UnpluggedWarning = false;
                }

                // Records on ScreenManager that B was handled this frame.
                ScreenManager.BIsDown = true;

            }

            // A held B switches between the classic and centered layouts by flipping NPClassic.
            if (input.B_Held)
            {
                if (isError)
                    isError = false;

                if (ScreenManager.Settings.NPClassic)
                    ScreenManager.Settings.NPClassic = false;
                else
                    ScreenManager.Settings.NPClassic = true;

                // Outside debug mode, a held B also fully wakes the screen and resets the B timer.
                if (!ScreenManager.IsInDebugMode)
                {
                    ScreenManager.BTimer = 0;
                    ScreenManager.InactiveTimer = 0;
                    ScreenManager.TotalDark = false;
                    ScreenManager.HalfDark = false;
                    ScreenManager.WasPluggedIn = false;
                    ScreenManager.IsPluggedIn = false;
                    ScreenManager.UnpluggedTimer = 5000;
                    ScreenManager.UnpluggedWarning = false;
                }

            }


            // Playback, volume and the wake checks below apply only while this screen is active
            // and no menu is up.
            if (this.IsActive && !musicisup)
            {

                // On the first pass, previousZuneState is the default state, whose buttons read
                // Released, so a button already held counts as a new press.
                GamePadState previousZuneState = currentZuneState;
                currentZuneState = GamePad.GetState(PlayerIndex.One);

                // Acts only on the Released-to-Pressed edge, so holding A opens the menu once.
                if (currentZuneState.Buttons.A == ButtonState.Pressed && previousZuneState.Buttons.A == ButtonState.Released)
                {
                    if (isError)
                        isError = false;


                    // In setting mode A does not open a menu, but it still wakes the screen below.
                    if (!ScreenManager.IsInSettingMode)
                    {
                        // Set before the menu is shown so the other controls stop responding right
                        // away.
                        musicisup = true;
                        // With HadError the Guide serves as the music menu; otherwise the blade is
                        // activated if it is not already.
                        if (ScreenManager.HadError)
                        {
                            if (!Guide.IsVisible)
                                Guide.Show();
                        }
                        else 
                        {
                            if (!ScreenManager.MainBlade.IsActive)
                                ScreenManager.MainBlade.Status = ZBlade.BladeStatus.Active;
                        }
                    }
                    // Any new press of A wakes the screen and cancels the unplugged countdown.
                    ScreenManager.InactiveTimer = 0;
                    ScreenManager.TotalDark = false;
                    ScreenManager.HalfDark = false;
                    ScreenManager.WasPluggedIn = false;
                    ScreenManager.IsPluggedIn = false;
                    ScreenManager.UnpluggedTimer = 5000;
                    ScreenManager.UnpluggedWarning = false;

                }



                // Each qualifying pass raises the volume by 0.02, which shows as 0.2 in the "Vol"
                // text, e.g. 0.50 becomes "Vol: 05.2". Swipes count only when touch input is
                // enabled.
                if (input.Up_Held || input.Up_Pressed || (ScreenManager.Settings.Touch && input.Up_Swiped))
                {

                    if (isError)
                        isError = false;

                    MediaPlayer.Volume += .02f;
                    // In debug mode the volume line is timed by VolumeTimer, so it is restarted
                    // here.
                    if (ScreenManager.IsInDebugMode)
                        ScreenManager.VolumeTimer = 0;
                    showvolume = true;

                    // Outside debug mode a volume change always wakes the screen; in debug mode it
                    // does so only when NPButtonsActive is set.
                    if (!ScreenManager.IsInDebugMode || ScreenManager.Settings.NPButtonsActive)
                    {
                        ScreenManager.InactiveTimer = 0;
                        ScreenManager.TotalDark = false;
                        ScreenManager.HalfDark = false;
                        ScreenManager.WasPluggedIn = false;
                        ScreenManager.IsPluggedIn = false;
                        ScreenManager.UnpluggedTimer = 5000;
                        ScreenManager.UnpluggedWarning = false;
                    }


                }

                // Lowers the volume by 0.02 per qualifying pass, mirroring the Up handler.
                if (input.Down_Held || input.Down_Pressed || (ScreenManager.Settings.Touch && input.Down_Swiped))
                {
                    if (isError)
                        isError = false;

                    // The step is the same size as the Up handler's, so an equal number of Up and
                    // Down passes returns to the starting value when neither end of the range is
                    // reached.
                    MediaPlayer.Volume -= .02f;
                    showvolume = true;
                    if (ScreenManager.IsInDebugMode)
                        ScreenManager.VolumeTimer = 0;
                    // Same wake rule as the Up handler.
                    if (!ScreenManager.IsInDebugMode || ScreenManager.Settings.NPButtonsActive)
                    {
                        ScreenManager.InactiveTimer = 0;
                        ScreenManager.TotalDark = false;
                        ScreenManager.HalfDark = false;
                        ScreenManager.WasPluggedIn = false;
                        ScreenManager.IsPluggedIn = false;
                        ScreenManager.UnpluggedTimer = 5000;
                        ScreenManager.UnpluggedWarning = false;
                    }
                }

                // Skips to the next queued song. It wakes the screen only when NPButtonsActive is
                // set, in both normal and debug mode.
                if (input.Right_Held || input.Right_Pressed || (ScreenManager.Settings.Touch && input.Right_Swiped))
                {
                    if (isError)
                        isError = false;

                    // The Playing or Paused refresh in the next Update then picks up the new name,
                    // track number and, if the album changed, the new art.
                    MediaPlayer.MoveNext();
                    if (ScreenManager.Settings.NPButtonsActive)
                    {
                        ScreenManager.InactiveTimer = 0;
                        ScreenManager.TotalDark = false;
                        ScreenManager.HalfDark = false;
                        ScreenManager.WasPluggedIn = false;
                        ScreenManager.IsPluggedIn = false;
                        ScreenManager.UnpluggedTimer = 5000;
                        ScreenManager.UnpluggedWarning = false;
                    }
                }

                // Goes to the previous song, with the same wake rule as the Right handler.
                if (input.Left_Held || input.Left_Pressed || (ScreenManager.Settings.Touch && input.Left_Swiped))
                {
                    if (isError)
                        isError = false;

                    // As with the Right handler, the next Update refreshes the display for the new
                    // song.
                    MediaPlayer.MovePrevious();
                    if (ScreenManager.Settings.NPButtonsActive)
                    {
                        ScreenManager.InactiveTimer = 0;
                        ScreenManager.TotalDark = false;
                        ScreenManager.HalfDark = false;
                        ScreenManager.WasPluggedIn = false;
                        ScreenManager.IsPluggedIn = false;
                        ScreenManager.UnpluggedTimer = 5000;
                        ScreenManager.UnpluggedWarning = false;
                    }
                }

            // Still inside the active, no-menu block. It repeats the A-edge wake so it also
            // applies while in setting mode.
            if (currentZuneState.Buttons.A == ButtonState.Pressed && previousZuneState.Buttons.A == ButtonState.Released)
            {
                ScreenManager.InactiveTimer = 0;
                ScreenManager.TotalDark = false;
                ScreenManager.HalfDark = false;
                ScreenManager.WasPluggedIn = false;
                ScreenManager.IsPluggedIn = false;
                ScreenManager.UnpluggedTimer = 5000;
                ScreenManager.UnpluggedWarning = false;
            }

                // Unlike the edge check, this reads the pad directly and fires on every pass while
                // A is held, which keeps the screen awake.
                if (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed)
                {
                    ScreenManager.InactiveTimer = 0;
                    ScreenManager.TotalDark = false;
                    ScreenManager.HalfDark = false;
                    ScreenManager.WasPluggedIn = false;
                    ScreenManager.IsPluggedIn = false;
                    ScreenManager.UnpluggedTimer = 5000;
                    ScreenManager.UnpluggedWarning = false;
                }

                // A held B wakes the screen only when no debugger is attached.
                if (GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed)
                {
                    if (!Debugger.IsAttached)
                    {
                        ScreenManager.InactiveTimer = 0;
                        ScreenManager.TotalDark = false;
                        ScreenManager.HalfDark = false;
                        ScreenManager.WasPluggedIn = false;
                        ScreenManager.IsPluggedIn = false;
                        ScreenManager.UnpluggedTimer = 5000;
                        ScreenManager.UnpluggedWarning = false;
                    }
                }

                // A held Back wakes the screen on every pass while this screen is active and no
                // menu is up.
                if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                {
                    ScreenManager.InactiveTimer = 0;
                    ScreenManager.TotalDark = false;
                    ScreenManager.HalfDark = false;
                    ScreenManager.WasPluggedIn = false;
                    ScreenManager.IsPluggedIn = false;
                    ScreenManager.UnpluggedTimer = 5000;
                    ScreenManager.UnpluggedWarning = false;
                }
            }
        }

        #endregion
        #region Draw

        /// <summary>
        /// Draws the now playing screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Clears only the color target to black before anything is drawn.
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            // The single shared batch; all drawing below goes through it.
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // Random colors apply when there are no user settings or randomColors is on; this
            // latches colorinitgo for Update.
            if (!ScreenManager.Settings.userSettings || ScreenManager.Settings.randomColors)
                colorinitgo = true;

                
              // Picks the centered layout's text color on every frame, either the latest random
              // pick or the user's menu color.
              if (!ScreenManager.Settings.userSettings || ScreenManager.Settings.randomColors)
              {
                  fontcolor = randomcolor;
              }
              else
              {
                  fontcolor = ScreenManager.Settings.MenuColor;
              }

            // One Begin/End pair covers the whole screen, so layers stack in call order:
            // background, layout text, dimming, then the warning on top.
            spriteBatch.Begin();


            #region Status Bar

                // The user background is drawn only when it exists and has not been disposed.
                if (ScreenManager.UserBackground != null && !ScreenManager.UserBackground.IsDisposed)
                {
                    spriteBatch.Draw(ScreenManager.UserBackground, ScreenManager.BackgroundRectangle, Color.White);
                }

            // A light shade over the background, drawn in both layouts.
            spriteBatch.Draw(ScreenManager.BacklightShade_Lite, ScreenManager.BackgroundRectangle, Color.White);

            // NPClassic selects the bottom-bar layout with white text; otherwise the centered
            // layout with fontcolor is used.
            if (ScreenManager.Settings.NPClassic)
            {

                // Rotated, the bar sits 61 px above the bottom edge; unrotated, 99 px.
                if (ScreenManager.IsRotated)
                {
                    // A 2 px white line marks the top of the bar; the shade below it is the bar's
                    // background.
                    spriteBatch.Draw(ScreenManager.WhiteBG, new Rectangle(0, ScreenManager.ScreenHeight - 61, ScreenManager.ScreenWidth, 2), Color.White);
                    spriteBatch.Draw(ScreenManager.BacklightShade_Lite, new Rectangle(0, ScreenManager.ScreenHeight - 60, ScreenManager.ScreenWidth, 95), Color.White);


                    //Drawing Strings to bottom Bar
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentElapsedTime, new Vector2(2, ScreenManager.ScreenHeight - 63), Color.White);
                    // The remaining time is right-aligned by a fixed 63 px offset rather than by
                    // measuring its width.
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentRemainingTime, new Vector2(ScreenManager.ScreenWidth - 63, ScreenManager.ScreenHeight - 63), Color.White);
                    // Centered horizontally by subtracting half the label's measured width from
                    // the screen center.
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentState, new Vector2(ScreenManager.ScreenWidth / 2 - ScreenManager.Segoe12bold.MeasureString(currentState).X / 2, ScreenManager.ScreenHeight - 65), Color.White);
                    // The rotated bar fits song, artist and track lines but has no album line.
                    spriteBatch.DrawString(ScreenManager.Segoe12bold, currentSong, new Vector2(2, ScreenManager.ScreenHeight - 50), Color.White);
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentArtist, new Vector2(2, ScreenManager.ScreenHeight - 30), Color.White);
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentTrack, new Vector2(1, ScreenManager.ScreenHeight - 20), Color.White);
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentVolume, new Vector2(ScreenManager.ScreenWidth - 70, ScreenManager.ScreenHeight - 18), Color.White);

                    // Inside this rotated branch the inner IsRotated test is true, so the art is
                    // drawn at 140x140, centered near the top.
                    if (currentAlbumArt != null)
                    {
                        if (ScreenManager.IsRotated)
                        {

                            // Half of the 140 px width is subtracted from the screen center.
                            spriteBatch.Draw(currentAlbumArt, new Rectangle(ScreenManager.ScreenWidth / 2 - 70, 20, 140, 140), Color.White);
                        }
                        else
                        {

                            // A 180x180 square at a fixed (30, 20).
                            spriteBatch.Draw(currentAlbumArt, new Rectangle(30, 20, 180, 180), Color.White);
                        }

                    }


                    // The progress cursor is drawn only while playing, so it disappears when
                    // paused.
                    if (MediaPlayer.State == MediaState.Playing)
                    {
                        int cursorX = 0;
                        // Integer math: at 65 s of a 260 s song, 6500 / 260 = 25 percent; on a 240
                        // px width that gives 25 * 240 / 100 - 20 = 40. The 20 px cursor therefore
                        // ends at the 25 percent point and moves in whole-percent steps.
                        cursorX = (((int)MediaPlayer.PlayPosition.TotalSeconds * 100) / (int)MediaPlayer.Queue.ActiveSong.Duration.TotalSeconds) * ScreenManager.ScreenWidth / 100 - 20;
                        spriteBatch.Draw(ScreenManager.CursorTexture, new Rectangle(cursorX, ScreenManager.ScreenHeight - 61, 20, 6), Color.White);
                    }

                }

                else
                {
                    // The unrotated bar is placed higher, leaving room for an extra album line.
                    spriteBatch.Draw(ScreenManager.WhiteBG, new Rectangle(0, ScreenManager.ScreenHeight - 99, ScreenManager.ScreenWidth, 2), Color.White);
                    spriteBatch.Draw(ScreenManager.BacklightShade_Lite, new Rectangle(0, ScreenManager.ScreenHeight - 98, ScreenManager.ScreenWidth, 95), Color.White);


                    //Drawing Strings to bottom Bar
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentElapsedTime, new Vector2(2, ScreenManager.ScreenHeight - 98), Color.White);
                    // Right-aligned by a fixed 60 px offset.
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentRemainingTime, new Vector2(ScreenManager.ScreenWidth - 60, ScreenManager.ScreenHeight - 98), Color.White);
                    // The state label sits at a fixed x of 78 here instead of being centered.
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentState, new Vector2(78, ScreenManager.ScreenHeight - 98), Color.White);
                    spriteBatch.DrawString(ScreenManager.Segoe12bold, currentSong, new Vector2(2, ScreenManager.ScreenHeight - 70), Color.White);
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentArtist, new Vector2(2, ScreenManager.ScreenHeight - 50), Color.White);
                    // The album line appears only in the unrotated classic bar.
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentAlbum, new Vector2(2, ScreenManager.ScreenHeight - 30), Color.White);
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentTrack, new Vector2(1, ScreenManager.ScreenHeight - 18), Color.White);
                    spriteBatch.DrawString(ScreenManager.Segoe12, currentVolume, new Vector2(ScreenManager.ScreenWidth - 70, ScreenManager.ScreenHeight - 18), Color.White);

                    // Inside this unrotated branch the inner test is false, so the art is drawn
                    // 180x180 at (30, 20).
                    if (currentAlbumArt != null)
                    {
                        if (ScreenManager.IsRotated)
                        {

                            spriteBatch.Draw(currentAlbumArt, new Rectangle(ScreenManager.ScreenWidth / 2 - 70, 20, 140, 140), Color.White);
                        }
                        else
                        {

                            // The fixed 180 px square starts 30 px from the left edge.
                            spriteBatch.Draw(currentAlbumArt, new Rectangle(30, 20, 180, 180), Color.White);
                        }

                    }

                    if (MediaPlayer.State == MediaState.Playing)
                    {
                        int cursorX = 0;
                        // Same whole-percent cursor math as the rotated bar, drawn 2 px above this
                        // bar's top line.
                        cursorX = (((int)MediaPlayer.PlayPosition.TotalSeconds * 100) / (int)MediaPlayer.Queue.ActiveSong.Duration.TotalSeconds) * ScreenManager.ScreenWidth / 100 - 20;
                        spriteBatch.Draw(ScreenManager.CursorTexture, new Rectangle(cursorX, ScreenManager.ScreenHeight - 101, 20, 6), Color.White);
                    }
                }

            }

            else
            {
                //Main Stuff

                spriteBatch.DrawString(ScreenManager.Segoe12bold, currentSong, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 4 - 30), fontcolor, 0f, ScreenManager.Segoe12bold.MeasureString(currentSong) / 2, 1.0f, SpriteEffects.None, .5f);
                // Each centered line uses half its measured size as the origin, so its middle
                // lands on the given point. At a height of 320 the lines sit at y 50, 65, 80 and
                // 95.
                spriteBatch.DrawString(ScreenManager.Segoe10, currentAlbum, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 4 - 15), fontcolor, 0f, ScreenManager.Segoe10.MeasureString(currentAlbum) / 2, 1.0f, SpriteEffects.None, .5f);
                // The artist line sits exactly at a quarter of the height, between the album line
                // and the time line.
                spriteBatch.DrawString(ScreenManager.Segoe10, currentArtist, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 4), fontcolor, 0f, ScreenManager.Segoe10.MeasureString(currentArtist) / 2, 1.0f, SpriteEffects.None, .5f);
                // Elapsed and remaining times are joined with " -- " and centered together.
                spriteBatch.DrawString(ScreenManager.Segoe8, currentElapsedTime + " -- " + currentRemainingTime, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 4 + 15), fontcolor, 0f, ScreenManager.Segoe8.MeasureString(currentElapsedTime + " -- " + currentRemainingTime) / 2, 1.0f, SpriteEffects.None, .5f);

                // Art is shown only when ScreenManager.playing is set and art exists; otherwise
                // the ZTLogo1 texture fills the same square.
                if (ScreenManager.playing)
                {
                    // Album art takes the logo's place only when it was fetched.
                    if (currentAlbumArt != null)
                    {
                        if (ScreenManager.IsRotated)
                            spriteBatch.Draw(currentAlbumArt, new Rectangle(ScreenManager.ScreenWidth / 2 - 30, ScreenManager.ScreenHeight / 4 + 20, 60, 60), Color.White);
                        else
                            spriteBatch.Draw(currentAlbumArt, new Rectangle(ScreenManager.ScreenWidth / 2 - 40, ScreenManager.ScreenHeight / 4 + 20, 80, 80), Color.White);
                    }
                    else
                    {
                        // With no art, the logo is drawn at the same size the art would use.
                        if (ScreenManager.IsRotated)
                            spriteBatch.Draw(ScreenManager.ZTLogo1, new Rectangle(ScreenManager.ScreenWidth / 2 - 30, ScreenManager.ScreenHeight / 4 + 20, 60, 60), Color.White);
                        else
                            spriteBatch.Draw(ScreenManager.ZTLogo1, new Rectangle(ScreenManager.ScreenWidth / 2 - 40, ScreenManager.ScreenHeight / 4 + 20, 80, 80), Color.White);
                    }
                }
                else
                {
                    // When nothing is playing, the logo is drawn in the same square: 60 px when
                    // rotated, 80 px when not.
                    if (ScreenManager.IsRotated)
                        spriteBatch.Draw(ScreenManager.ZTLogo1, new Rectangle(ScreenManager.ScreenWidth / 2 - 30, ScreenManager.ScreenHeight / 4 + 20, 60, 60), Color.White);
                    else
                        spriteBatch.Draw(ScreenManager.ZTLogo1, new Rectangle(ScreenManager.ScreenWidth / 2 - 40, ScreenManager.ScreenHeight / 4 + 20, 80, 80), Color.White);

                }

                //Bottom Stuff

                spriteBatch.DrawString(ScreenManager.Segoe12bold, ScreenManager.Time, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 3 * 2), fontcolor, 0f, ScreenManager.Segoe12bold.MeasureString(ScreenManager.Time) / 2, 1.0f, SpriteEffects.None, .5f);
                // The date sits 15 px below the clock, which is centered at two-thirds of the
                // height.
                spriteBatch.DrawString(ScreenManager.Segoe10, ScreenManager.Date, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 3 * 2 + 15), fontcolor, 0f, ScreenManager.Segoe10.MeasureString(ScreenManager.Date) / 2, 1.0f, SpriteEffects.None, .5f);
                // The battery line ends in "+" while charging is detected.
                spriteBatch.DrawString(ScreenManager.Segoe10, "Battery Life %: " + PowerStatus.BatteryLifePercent.ToString() + pluggedplus, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 6 * 5 - 5), fontcolor, 0f, ScreenManager.Segoe10.MeasureString("Battery Life %: " + PowerStatus.BatteryLifePercent.ToString() + pluggedplus) / 2, 1.0f, SpriteEffects.None, .5f);

                // The error text is drawn at the same point as the artist line, on top of it.
                if (isError)
                {
                    // The error is drawn in fontcolor, centered like the other lines.
                    spriteBatch.DrawString(ScreenManager.Segoe10, error, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 4), fontcolor, 0f, ScreenManager.Segoe10.MeasureString(error) / 2, 1.0f, SpriteEffects.None, .5f);

                }

                // The volume line sits 30 px below the battery line's anchor.
                if (showvolume)
                    spriteBatch.DrawString(ScreenManager.Segoe10, currentVolume, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 6 * 5 + 30), fontcolor, 0f, ScreenManager.Segoe10.MeasureString(currentVolume) / 2, 1.0f, SpriteEffects.None, .5f);
                #endregion

            }

            #region Dark Pieces

            // The darker shade covers everything drawn so far, in either layout.
            if (ScreenManager.HalfDark)
            {
                // BacklightShade is the heavier shade, drawn in place of the earlier light one.
                spriteBatch.Draw(ScreenManager.BacklightShade, ScreenManager.BackgroundRectangle, Color.White);
            }

            // Total dark covers the whole screen, then draws any items the settings allow in a
            // fixed dim color, at the same positions as the centered layout.
            if (ScreenManager.TotalDark)
            {
                // The black layer hides all text and art drawn above it in this frame.
                spriteBatch.Draw(ScreenManager.blackBackground, ScreenManager.BackgroundRectangle, Color.White);

                // Song, album, artist and song time are shown only while ScreenManager.playing is
                // set. Clock, date and battery need only their own setting.
                if (ScreenManager.Settings.showSongOnBlackScreen)
                    if (ScreenManager.playing)
                        spriteBatch.DrawString(ScreenManager.Segoe12bold, currentSong, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 4 - 30), new Color(new Vector3(20, 20, 20)), 0f, ScreenManager.Segoe12bold.MeasureString(MediaPlayer.Queue.ActiveSong.Name.ToString()) / 2, 1.0f, SpriteEffects.None, .5f);
                // Each item is gated by its own setting, so any mix of them can show on the black
                // screen.
                if (ScreenManager.Settings.showAlbumOnBlackScreen)
                    if (ScreenManager.playing)
                        spriteBatch.DrawString(ScreenManager.Segoe10, currentAlbum, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 4 - 15), new Color(new Vector3(20, 20, 20)), 0f, ScreenManager.Segoe10.MeasureString(MediaPlayer.Queue.ActiveSong.Album.ToString()) / 2, 1.0f, SpriteEffects.None, .5f);
                // The artist line uses the same anchor as in the centered layout.
                if (ScreenManager.Settings.showArtistOnBlackScreen)
                    if (ScreenManager.playing)
                        spriteBatch.DrawString(ScreenManager.Segoe10, currentArtist, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 4), new Color(new Vector3(20, 20, 20)), 0f, ScreenManager.Segoe10.MeasureString(MediaPlayer.Queue.ActiveSong.Artist.ToString()) / 2, 1.0f, SpriteEffects.None, .5f);
                // The song time needs both its setting and playback, like the song, album and
                // artist lines.
                if (ScreenManager.Settings.showSongTimeOnBlackScreen)
                    if (ScreenManager.playing)
                        spriteBatch.DrawString(ScreenManager.Segoe8, currentElapsedTime + " -- " + currentRemainingTime, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 4 + 15), new Color(new Vector3(20, 20, 20)), 0f, ScreenManager.Segoe8.MeasureString(currentElapsedTime + " -- " + currentRemainingTime) / 2, 1.0f, SpriteEffects.None, .5f);
                // The clock needs only its setting, so it can show even when nothing is playing.
                if (ScreenManager.Settings.showTimeOnBlackScreen)
                    spriteBatch.DrawString(ScreenManager.Segoe12bold, ScreenManager.Time, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 3 * 2), new Color(new Vector3(20, 20, 20)), 0f, ScreenManager.Segoe12bold.MeasureString(ScreenManager.Time) / 2, 1.0f, SpriteEffects.None, .5f);
                // The date is drawn 15 px below the clock, as in the centered layout.
                if (ScreenManager.Settings.showDateOnBlackScreen)
                    spriteBatch.DrawString(ScreenManager.Segoe10, ScreenManager.Date, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 3 * 2 + 15), new Color(new Vector3(20, 20, 20)), 0f, ScreenManager.Segoe10.MeasureString(ScreenManager.Date) / 2, 1.0f, SpriteEffects.None, .5f);
                // The battery line keeps its charging "+" on the black screen.
                if (ScreenManager.Settings.showBatteryOnBlackScreen)
                    spriteBatch.DrawString(ScreenManager.Segoe10, "Battery Life %: " + PowerStatus.BatteryLifePercent.ToString() + pluggedplus, new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 6 * 5 - 5), new Color(new Vector3(20, 20, 20)), 0f, ScreenManager.Segoe10.MeasureString("Battery Life %: " + PowerStatus.BatteryLifePercent.ToString() + pluggedplus) / 2, 1.0f, SpriteEffects.None, .5f);

            }

            // Drawn after the dark layers so the countdown stays readable; the number is the live
            // UnpluggedTimer value, falling by one per update.
            if (ScreenManager.UnpluggedWarning)
            {
                // The heading is centered at one-sixth of the screen height.
                spriteBatch.DrawString(ScreenManager.menuFont, "UNPLUGGED", new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 6), Color.White, 0f, ScreenManager.menuFont.MeasureString("UNPLUGGED") / 2, 1.0f, SpriteEffects.None, .5f);
                // These three lines explain the countdown; each is centered on its own.
                spriteBatch.DrawString(ScreenManager.Segoe12bold, "To preserve battery,", new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 6 * 2 - 20), Color.White, 0f, ScreenManager.Segoe12bold.MeasureString("To preserve battery,") / 2, 1.0f, SpriteEffects.None, .5f);
                // This line is centered at one-third of the height, with the other two 20 px above
                // and below it.
                spriteBatch.DrawString(ScreenManager.Segoe12bold, "your Zune will", new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 6 * 2), Color.White, 0f, ScreenManager.Segoe12bold.MeasureString("your Zune will") / 2, 1.0f, SpriteEffects.None, .5f);
                // The last explanation line leads into the countdown number below.
                spriteBatch.DrawString(ScreenManager.Segoe12bold, "turn off in:", new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 6 * 2 + 20), Color.White, 0f, ScreenManager.Segoe12bold.MeasureString("turn off in:") / 2, 1.0f, SpriteEffects.None, .5f);
                // The remaining count is drawn in the large font at half the screen height.
                spriteBatch.DrawString(ScreenManager.menuFont, ScreenManager.UnpluggedTimer.ToString(), new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 6 * 3), Color.White, 0f, ScreenManager.menuFont.MeasureString(ScreenManager.UnpluggedTimer.ToString()) / 2, 1.0f, SpriteEffects.None, .5f);
                // The cancel hint is centered just above five-sixths of the height.
                spriteBatch.DrawString(ScreenManager.Segoe16bold, "Press any button", new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 6 * 5 - 20), Color.White, 0f, ScreenManager.Segoe16bold.MeasureString("Press any button") / 2, 1.0f, SpriteEffects.None, .5f);
                // Any input that resets the unplugged state in HandleInput ends this warning.
                spriteBatch.DrawString(ScreenManager.Segoe16bold, "to Cancel", new Vector2(ScreenManager.ScreenWidth / 2, ScreenManager.ScreenHeight / 6 * 5), Color.White, 0f, ScreenManager.Segoe16bold.MeasureString("to Cancel") / 2, 1.0f, SpriteEffects.None, .5f);
            }

            #endregion

            // Ends the batch so everything queued above is drawn.
            spriteBatch.End();

            // If the game is transitioning on or off, fade it out to black.
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);



        }


        #endregion

        #region Helper Methods for Handling Input

        /// <summary>
        /// Moves SMItemBeingSet forward by one, but any result above 0 becomes 0, so starting from
        /// 0 or higher the result is always 0.
        /// </summary>
        void NextSetting()
        {
            // Works on the enum's integer value so it can be stepped and range-checked.
            int iNewSetting = (int)ScreenManager.SMItemBeingSet;
            iNewSetting++;

            // Because the limit is 0, any value above it returns to 0.
            if (iNewSetting > 0)
            {
                iNewSetting = 0;
            }

            // The stepped value is written back to ScreenManager.
            ScreenManager.SMItemBeingSet = (SettingItem)iNewSetting;

        }

        /// <summary>
        /// Moves SMItemBeingSet back by one and never lets it go below 0: from 3 the result is 2,
        /// and from 0 it stays 0.
        /// </summary>
        void PreviousSetting()
        {
            // Steps the enum through its integer value, as NextSetting does.
            int iNewSetting = (int)ScreenManager.SMItemBeingSet;
            iNewSetting--;

            // Stops at the first item instead of wrapping around.
            if (iNewSetting < 0)
            {
                iNewSetting = 0;
            }

            // The stepped value is written back to ScreenManager.
            ScreenManager.SMItemBeingSet = (SettingItem)iNewSetting;

        }

    



        #endregion
    }
}
