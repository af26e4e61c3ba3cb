/*
 * Holds the user's preferences as public fields with initializers, grouped by area. The class has
 * no methods or checks, so other code reads and writes the fields directly, and each initializer
 * is the only place a default is defined.
 */
namespace ZuneTools
{
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// The user's settings, saved as settings.xml in the program's storage container. The defaults
    /// are those of a fresh install: every main-menu link shown, music engine 1 (the guide), touch on.
    /// </summary>
    public class ZTSettings
    {
        #region User
        /// <summary>
        /// These two strings have no initializer, so both start as null; code that shows or loads
        /// them must handle null.
        /// </summary>
        public string userName;
        public string Background;
        public bool userRotated = false;
        public bool userSettings = false;
        public bool randomColors = false;
        public bool Touch = true;
        /// <summary>
        /// DimLight starts at 0, and nothing here limits its range.
        /// </summary>
        public int DimLight = 0;
        #endregion

        #region Colors
        /// <summary>
        /// Each colour is stored three ways (the Color value, a number and a display name) in
        /// separate fields that nothing here ties together. Changing one of them without the other
        /// two leaves them out of step.
        /// </summary>
        public Color MenuColor = Color.White;
        public int MenuColorNum = 17;
        public string MenuColorName = "White";
        public Color SelectColor = Color.Yellow;
        public int SelectColorNum = 18;
        public string SelectColorName = "Yellow";
        public Color BarColor = Color.Blue;
        public int BarColorNum = 2;
        public string BarColorName = "Blue";
        #endregion

        #region Music
        /// <summary>
        /// The engine number and its name form a pair in the same way, so update them together.
        /// </summary>
        public int MusicEngineNumber = 1;
        public string MusicEngineString = "Guide";
        #endregion

        #region Clock
        /// <summary>
        /// The clock fields have no initializer, so each starts at 0.
        /// </summary>
        public int clockYears;
        public int clockMonths;
        public int clockDays;
        public int clockHours;
        public int clockMinutes;
        public int clockSeconds;
        #endregion

        #region Now Playing
        public bool NPClassic = false;
        public bool NPButtonsActive = true;
        /// <summary>
        /// As ushort, both idle values can only hold 0 through 65535; both start at 300.
        /// </summary>
        public ushort idle1 = 300;
        public ushort idle2 = 300;
        public bool showSongOnBlackScreen = true;
        public bool showAlbumOnBlackScreen = true;
        public bool showArtistOnBlackScreen = true;
        public bool showSongTimeOnBlackScreen = true;
        public bool showTimeOnBlackScreen = true;
        public bool showDateOnBlackScreen = true;
        public bool showBatteryOnBlackScreen = true;
        #endregion

        #region Main Menu Links
        public bool showHeaderOnMM = true;
        public bool showNPOnMM = true;
        public bool showMusicOnMM = true;
        public bool showVideosOnMM = true;
        public bool showPicturesOnMM = true;
        public bool showSocialOnMM = true;
        public bool showPodcastsOnMM = true;
        public bool showABOnMM = true;
        public bool showGamesOnMM = true;
        public bool showAppsOnMM = true;
        public bool showMPOnMM = true;
        public bool showExitOnMM = true;
        public bool DYK_ExitSetting = false;
        #endregion

        #region Settings Menu Groups
        /// <summary>
        /// Every settings-menu group starts hidden.
        /// </summary>
        public bool Settings_GlobalSetVisible = false;
        public bool Settings_MenuCustomVisible = false;
        public bool Settings_DateAndTimeVisible = false;
        public bool Settings_NowPlayingVisible = false;
        public bool Settings_NowPlayingBLVisible = false;
        public bool Settings_MMLinksVisible = false;
        public bool Settings_GameSetVisible = false;
        public bool Settings_MiscVisible = false;
        #endregion
    }
}
