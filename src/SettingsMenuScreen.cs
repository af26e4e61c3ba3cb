#region File Description
//-----------------------------------------------------------------------------
// SettingsMenuScreen.cs
//
// Settings Menu class. It builds the settings menu and handles its events.
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
#endregion

namespace ZuneTools
{
    /// <summary>
    /// The settings menu screen.
    /// </summary>
    class SettingsMenuScreen : MenuScreen
    {
        #region Variables
        /// <summary>
        /// Variables for whole menu.
        /// </summary>
        private MenuEntry nameMenuEntry;
        /// <summary>
        /// The three colour entries step a colour number through 1 to 18 on each press. They store
        /// both the Color and its name in the shared settings, and their labels read the stored
        /// names back.
        /// </summary>
        private MenuEntry hoverColorMenuEntry;
        private MenuEntry menuColorMenuEntry;
        private MenuEntry barColorMenuEntry;
        /// <summary>
        /// Flips randomColors and also sets all three colour numbers back to 0, so each colour
        /// cycle starts over.
        /// </summary>
        private MenuEntry randomMenuEntry;
        /// <summary>
        /// Changed with left and right presses rather than Selected. It steps the engine number
        /// through 1 to 3 and writes the engine's label string into the settings.
        /// </summary>
        private MenuEntry musicEngineMenuEntry;

        /// <summary>
        /// Seven entries, each flipping one show/hide flag in the settings for the black-screen
        /// display. Their labels read "show" or "hide" from those same flags.
        /// </summary>
        private MenuEntry showSongOnBlackScreenMenuEntry;
        private MenuEntry showAlbumOnBlackScreenMenuEntry;
        private MenuEntry showArtistOnBlackScreenMenuEntry;
        private MenuEntry showSongTimeOnBlackScreenMenuEntry;
        private MenuEntry showTimeOnBlackScreenMenuEntry;
        private MenuEntry showDateOnBlackScreenMenuEntry;
        private MenuEntry showBatteryOnBlackScreenMenuEntry;
        

        /// <summary>
        /// Twelve entries for the main menu's header and links. Each one flips one flag in the
        /// settings; the Exit entry asks for confirmation before it hides Exit.
        /// </summary>
        private MenuEntry showNPOnMMMenuEntry;
        private MenuEntry showMusicOnMMMenuEntry;
        private MenuEntry showVideosOnMMMenuEntry;
        private MenuEntry showPicturesOnMMMenuEntry;
        private MenuEntry showSocialOnMMMenuEntry;
        private MenuEntry showPodcastsOnMMMenuEntry;
        private MenuEntry showABOnMMMenuEntry;
        private MenuEntry showGamesOnMMMenuEntry;
        private MenuEntry showAppsOnMMMenuEntry;
        private MenuEntry showMPOnMMMenuEntry;
        private MenuEntry showExitOnMMMenuEntry;
        private MenuEntry showHeaderOnMMMenuEntry;

        /// <summary>
        /// Left and right presses clamp DimLight between 0 and 4 and do not wrap.
        /// </summary>
        private MenuEntry DimLightMenuEntry;       


        /// <summary>
        /// Flips NPClassic. Its label reads "Classic Zune" when the flag is set and "ZuneTools"
        /// otherwise.
        /// </summary>
        private MenuEntry NPClassicMenuEntry;

        /// <summary>
        /// Left and right presses wrap the clock hour offset through the 24 values from -11 to 12.
        /// </summary>
        private MenuEntry hoursMenuEntry;
        private MenuEntry menuTouchMenuEntry;
        /// <summary>
        /// Steps the background through the screen manager, and counts the steps so that the
        /// picture-section tip can be offered.
        /// </summary>
        private MenuEntry backgroundMenuEntry;
        /// <summary>
        /// Flips userRotated and the screen manager's IsRotated together, then adds a rebuilt
        /// settings screen.
        /// </summary>
        private MenuEntry userRotateMenuEntry;

        /// <summary>
        /// Two timer values that change in steps of 100 with left and right presses. The second
        /// entry's label also shows the first value.
        /// </summary>
        private MenuEntry idle1MenuEntry;
        private MenuEntry idle2MenuEntry;

        /// <summary>
        /// Toggles IsInDebugMode on the screen manager itself, not a value in its Settings.
        /// </summary>
        private MenuEntry debugSimMenuEntry;

        /// <summary>
        /// Flips NPButtonsActive. The label switches between any button cancelling the backlight
        /// and only Back, Center and Play cancelling it.
        /// </summary>
        private MenuEntry backLightCancelMenuEntry;

        /// <summary>
        /// Group headers. Selecting one flips that group's visibility flag and adds a new
        /// SettingsMenuScreen, because entries are only put into MenuEntries by initializeMenu. The
        /// label's + or - prefix mirrors the flag.
        /// </summary>
        private MenuEntry dateAndTimeTitle;
        private MenuEntry nowPlayingTitle;
        private MenuEntry globalSetTitle;
        private MenuEntry menuCustomTitle;
        private MenuEntry MiscTitle;
        private MenuEntry NowPlayingBLTitle;
        private MenuEntry GameSetTitle;
        private MenuEntry MMLinksTitle;


        /// <summary>
        /// Set only in the constructors. initializeMenu, SetMenuEntryText and the value handlers
        /// read settings through this field, while the group and toggle handlers go through the
        /// base class's ScreenManager property. It must be assigned before initializeMenu runs,
        /// because that method reads clockHours and the group flags through it.
        /// </summary>
        private ScreenManager myScreenManager;
        private bool zberrorwasshown = false; //this is for ZuneBlade, so it doesn't recreate a new ZuneBlade over and over, and it only shows the message once.
        /// <summary>
        /// A new instance always starts with this false. Each constructor call therefore assigns
        /// myScreenManager and runs initializeMenu once for that instance.
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// Counts background steps on this instance only. It goes back to 0 each time the
        /// picture-section tip opens, and a rebuilt screen starts again from 0.
        /// </summary>
        private int backgroundchanged = 0;
        #endregion

        #region Initialization
        /// <summary>
        /// Used by the rotation toggle and by the name keyboard handler, which need no entry kept
        /// highlighted. It assigns the screen manager, builds every entry and its handler through
        /// initializeMenu, and then refreshes the labels from the current settings.
        /// </summary>
        public SettingsMenuScreen(ScreenManager thisScreenManager)
            : base("Settings", 2)
        {
            if (!isInit)
            {
                myScreenManager = thisScreenManager;
                    // initializeMenu reads settings through myScreenManager, so the assignment on
                    // the line above has to come first.
                    initializeMenu();
                isInit = true;
            }
            // initializeMenu already fills the labels. This extra call keeps them matching the
            // settings as they stand when construction ends.
            SetMenuEntryText();


        }
        /// <summary>
        /// Same build steps as the other constructor, but passes entryHighlighted to the base
        /// constructor. Every group toggle uses this one and passes SelectedEntry.
        /// </summary>
        public SettingsMenuScreen(ScreenManager thisScreenManager, int entryHighlighted)
            : base("Settings", true, entryHighlighted)
        {
            if (!isInit)
            {
                myScreenManager = thisScreenManager;
                initializeMenu();
                isInit = true;
            }
            SetMenuEntryText();
        }
        
        /// <summary>
        /// This builds the menu.
        /// </summary>
        private void initializeMenu()
        {
            // Create our menu entries.
            nameMenuEntry = new MenuEntry(string.Empty);       //this will set the name on the main menu.
            // Each value entry starts with empty text. SetMenuEntryText fills every one of them
            // from the settings before the entry is added to MenuEntries.
            hoverColorMenuEntry = new MenuEntry(string.Empty); //this will set the highlight color
            menuColorMenuEntry = new MenuEntry(string.Empty);  //this will set the text color
            barColorMenuEntry = new MenuEntry(string.Empty);   //this will set the bar color
            randomMenuEntry = new MenuEntry(string.Empty);     //toggles whether random colors are enabled. (toggle)
            showSongOnBlackScreenMenuEntry = new MenuEntry(string.Empty);           //Shows song on the black screen screensaver. (toggle)
            showAlbumOnBlackScreenMenuEntry = new MenuEntry(string.Empty);          //Shows album on the black screen screensaver. (toggle)
            showArtistOnBlackScreenMenuEntry = new MenuEntry(string.Empty);          //Shows artist on the black screen screensaver. (toggle)
            showSongTimeOnBlackScreenMenuEntry = new MenuEntry(string.Empty);       //Shows song's remaning time. (toggle)
            showTimeOnBlackScreenMenuEntry = new MenuEntry(string.Empty);           //Shows time on the black screen screensaver. (toggle)
            showDateOnBlackScreenMenuEntry = new MenuEntry(string.Empty);           //Shows date on the black screen screensaver. (toggle)
            showBatteryOnBlackScreenMenuEntry = new MenuEntry(string.Empty); //Shows battery on the black screem screensaver. (toggle)
            // The engine entry gets no Selected handler. Its OptionLeft and OptionRight events are
            // hooked further down.
            musicEngineMenuEntry = new MenuEntry(string.Empty);


            showNPOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Now Playing Link in the main menu. (toggle)
            showMusicOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Music Link in the main menu. (toggle)
            showVideosOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Videos Link in the main menu. (toggle)
            showPicturesOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Pictures Link in the main menu. (toggle)
            showSocialOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Social Link in the main menu. (toggle)
            showPodcastsOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Podcasts Link in the main menu. (toggle)
            showABOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows AudioBooks Link in the main menu. (toggle)
            showGamesOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Games Link in the main menu. (toggle)
            showAppsOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Applications Link in the main menu. (toggle)
            showMPOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Marketplace Link in the main menu. (toggle)
            showExitOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Exit Link in the main menu. (toggle)
            showHeaderOnMMMenuEntry = new MenuEntry(string.Empty);      //Shows Header in the main menu. (toggle)

            DimLightMenuEntry = new MenuEntry(string.Empty); //Dim light setting

            NPClassicMenuEntry = new MenuEntry(string.Empty); //toggles Now Playing between new(default) and Classic. (toggle)

            hoursMenuEntry = new MenuEntry(string.Empty);      //clock hours setting
            // Both numbers are seeded from the saved clock hour offset. The hours handlers change
            // clockHours directly, and the label is rebuilt from clockHours rather than from these
            // two fields.
            hoursMenuEntry.ToggleNumber = myScreenManager.Settings.clockHours;
            hoursMenuEntry.NumberInterval = myScreenManager.Settings.clockHours;
            
            menuTouchMenuEntry = new MenuEntry(String.Empty);   //toggles Touch controls (toggle)
            backgroundMenuEntry = new MenuEntry(string.Empty);      //background setting
            userRotateMenuEntry = new MenuEntry(String.Empty);

            idle1MenuEntry = new MenuEntry(String.Empty);
            idle2MenuEntry = new MenuEntry(String.Empty);

            backLightCancelMenuEntry = new MenuEntry(String.Empty);
            debugSimMenuEntry = new MenuEntry(String.Empty);

            // The titles start empty as well. Their text, including the + or - prefix, comes from
            // SetMenuEntryText.
            dateAndTimeTitle = new MenuEntry(string.Empty);
            nowPlayingTitle = new MenuEntry(string.Empty);
            globalSetTitle = new MenuEntry(string.Empty);
            menuCustomTitle = new MenuEntry(string.Empty);
            NowPlayingBLTitle = new MenuEntry(string.Empty);
            MiscTitle = new MenuEntry(string.Empty);
            GameSetTitle = new MenuEntry(string.Empty);
            MMLinksTitle = new MenuEntry(string.Empty);

            // Filling the labels here means every entry already has text when it is added to
            // MenuEntries below.
            SetMenuEntryText();
                
            // Fixed-label entries held only in local variables. After this method they can be
            // reached only through MenuEntries and their handlers.
            MenuEntry saveMenuEntry = new MenuEntry("Save Settings");
            MenuEntry solMenuEntry = new MenuEntry(" Solitaire");
            // This single spacer object is put into MenuEntries eight times, once between each
            // group. No handler is attached to it.
            MenuEntry spacer = new MenuEntry("");
            MenuEntry cimenuEntry = new MenuEntry("Credits And Instructions");
            MenuEntry backMenuEntry = new MenuEntry("Back");


            // Hook up menu event handlers.
            dateAndTimeTitle.Selected += dateAndTimeTitle_Selected;
            nowPlayingTitle.Selected += nowPlayingTitle_Selected;
            globalSetTitle.Selected += globalSetTitle_Selected;
            menuCustomTitle.Selected += menuCustomTitle_Selected;
            NowPlayingBLTitle.Selected += NowPlayingBLTitle_Selected;
            // The engine entry is hooked with the explicit EventHandler<EventArgs> form. The other
            // option entries bind by method group, which in C# subscribes the same way.
            musicEngineMenuEntry.OptionLeft += new EventHandler<EventArgs>(musicEngineMenuEntry_Left);
            musicEngineMenuEntry.OptionRight += new EventHandler<EventArgs>(musicEngineMenuEntry_Right);
            MiscTitle.Selected += MiscTitle_Selected;
            GameSetTitle.Selected += GameSetTitle_Selected;
            MMLinksTitle.Selected += MMLinksTitle_Selected;
            // The three colour entries and the name entry react to Selected. Each colour press
            // moves one step forward through its cycle; there is no backward step.
            nameMenuEntry.Selected += nameMenuEntrySelected;
            hoverColorMenuEntry.Selected += hoverColorMenuEntrySelected;
            menuColorMenuEntry.Selected += menuColorMenuEntrySelected; 
            barColorMenuEntry.Selected += BarColorMenuEntrySelected; 
            randomMenuEntry.Selected += randomMenuEntry_Selected;
            showSongOnBlackScreenMenuEntry.Selected += showSongOnBlackScreenMenuEntry_Selected;
            showAlbumOnBlackScreenMenuEntry.Selected += showAlbumOnBlackScreenMenuEntry_Selected;
            showArtistOnBlackScreenMenuEntry.Selected += showArtistOnBlackScreenMenuEntry_Selected;
            showSongTimeOnBlackScreenMenuEntry.Selected += showSongTimeOnBlackScreenMenuEntry_Selected;
            showTimeOnBlackScreenMenuEntry.Selected += showTimeOnBlackScreenMenuEntry_Selected;
            showDateOnBlackScreenMenuEntry.Selected += showDateOnBlackScreenMenuEntry_Selected;
            showBatteryOnBlackScreenMenuEntry.Selected += showBatteryOnBlackScreenMenuEntry_Selected;
            showNPOnMMMenuEntry.Selected += showNPOnMMMenuEntry_Selected;
            showMusicOnMMMenuEntry.Selected += showMusicOnMMMenuEntry_Selected;
            showVideosOnMMMenuEntry.Selected += showVideosOnMMMenuEntry_Selected;
            showPicturesOnMMMenuEntry.Selected += showPicturesOnMMMenuEntry_Selected;
            showSocialOnMMMenuEntry.Selected += showSocialOnMMMenuEntry_Selected;
            showPodcastsOnMMMenuEntry.Selected += showPodcastsOnMMMenuEntry_Selected;
            showABOnMMMenuEntry.Selected += showABOnMMMenuEntry_Selected;
            showGamesOnMMMenuEntry.Selected += showGamesOnMMMenuEntry_Selected;
            showAppsOnMMMenuEntry.Selected += showAppsOnMMMenuEntry_Selected;
            showMPOnMMMenuEntry.Selected += showMPOnMMMenuEntry_Selected;
            showExitOnMMMenuEntry.Selected += showExitOnMMMenuEntry_Selected;
            showHeaderOnMMMenuEntry.Selected += showHeaderOnMMMenuEntry_Selected;
            menuTouchMenuEntry.Selected += menuTouchMenuEntry_Selected;
            NPClassicMenuEntry.Selected += NPClassicMenuEntry_Selected;
            userRotateMenuEntry.Selected += userRotateMenuEntry_Selected;
            debugSimMenuEntry.Selected += debugSimMenuEntry_Selected;
            // The background, hours, idle and DimLight entries answer left and right presses.
            // Selected is not hooked for any of them.
            backgroundMenuEntry.OptionLeft += backgroundMenuEntry_Left;
            backgroundMenuEntry.OptionRight += backgroundMenuEntry_Right;
            // hoursMenuEntry_Left/Right keep clockHours inside -11..12.
            hoursMenuEntry.OptionLeft += hoursMenuEntry_Left;
            hoursMenuEntry.OptionRight += hoursMenuEntry_Right;
            idle1MenuEntry.OptionLeft += idle1MenuEntry_Left;
            idle1MenuEntry.OptionRight += idle1MenuEntry_Right;
            idle2MenuEntry.OptionLeft += idle2MenuEntry_Left;
            idle2MenuEntry.OptionRight += idle2MenuEntry_Right;
            DimLightMenuEntry.OptionLeft += DimLightMenuEntry_Left;
            DimLightMenuEntry.OptionRight += DimLightMenuEntry_Right; 
            backLightCancelMenuEntry.Selected += backLightCancelMenuEntry_Selected;
            // The action entries at the end of the list: save, credits and instructions, Solitaire
            // settings, and back.
            saveMenuEntry.Selected += SaveMenuEntry_Selected;
            cimenuEntry.Selected += CIMenuEntry_Selected;
            solMenuEntry.Selected += SolMenuEntry_Selected;
            backMenuEntry.Selected += BackMenuEntry_Selected;            

            // Add entries to the menu.
            MenuEntries.Add(globalSetTitle);
            // Every group follows one pattern. Its title is always added, and its entries are
            // added only when the group's visibility flag is true. If reading the flag throws, the
            // catch adds the entries anyway, so that group appears expanded.
            try
            {
                // Global settings: touch, rotation, DimLight, music engine and debug sim, in that
                // order.
                if (myScreenManager.Settings.Settings_GlobalSetVisible)
                {
                    MenuEntries.Add(menuTouchMenuEntry);
                    MenuEntries.Add(userRotateMenuEntry);
                    MenuEntries.Add(DimLightMenuEntry);
                    MenuEntries.Add(musicEngineMenuEntry);
                    MenuEntries.Add(debugSimMenuEntry);
                }
            }
            catch
            {
                // The same five entries as the true branch, used when the flag cannot be read.
                MenuEntries.Add(menuTouchMenuEntry);
                MenuEntries.Add(userRotateMenuEntry);
                MenuEntries.Add(DimLightMenuEntry);
                MenuEntries.Add(musicEngineMenuEntry);
                MenuEntries.Add(debugSimMenuEntry);
            }
            // The order of Add calls sets the on-screen order: global, menu customization, date
            // and time, now playing, idle backlight, main menu links and games, then save, credits
            // and back.
            MenuEntries.Add(spacer);
            MenuEntries.Add(menuCustomTitle);
            try
            {
                // Menu customization: name, main colour, selected colour, bar colour, random
                // colours and background.
                if (myScreenManager.Settings.Settings_MenuCustomVisible)
                {
                    MenuEntries.Add(nameMenuEntry);
                    MenuEntries.Add(menuColorMenuEntry);
                    MenuEntries.Add(hoverColorMenuEntry);
                    MenuEntries.Add(barColorMenuEntry);
                    MenuEntries.Add(randomMenuEntry);
                    MenuEntries.Add(backgroundMenuEntry);
                }
            }
            catch
            {
                MenuEntries.Add(nameMenuEntry);
                MenuEntries.Add(menuColorMenuEntry);
                MenuEntries.Add(hoverColorMenuEntry);
                MenuEntries.Add(barColorMenuEntry);
                MenuEntries.Add(randomMenuEntry);
                MenuEntries.Add(backgroundMenuEntry);
            }

            MenuEntries.Add(spacer);
            MenuEntries.Add(dateAndTimeTitle);
            try
            {
                // Date and time holds only the clock hours entry.
                if (myScreenManager.Settings.Settings_DateAndTimeVisible)
                {
                    MenuEntries.Add(hoursMenuEntry);
                }
            }
            catch
            {
                MenuEntries.Add(hoursMenuEntry);
            }

            MenuEntries.Add(spacer);
            MenuEntries.Add(nowPlayingTitle);
            try
            {
                // Now Playing: style, the two idle timers and the backlight cancel rule.
                if (myScreenManager.Settings.Settings_NowPlayingVisible)
                {
                    MenuEntries.Add(NPClassicMenuEntry);
                    MenuEntries.Add(idle1MenuEntry);
                    MenuEntries.Add(idle2MenuEntry);
                    MenuEntries.Add(backLightCancelMenuEntry);
                }
            }
            catch
            {
                MenuEntries.Add(NPClassicMenuEntry);
                MenuEntries.Add(idle1MenuEntry);
                MenuEntries.Add(idle2MenuEntry);
                MenuEntries.Add(backLightCancelMenuEntry);
            }
            
            MenuEntries.Add(spacer);
            MenuEntries.Add(NowPlayingBLTitle);
            try
            {
                // Idle backlight display: the seven show/hide toggles for song, album, artist,
                // song time, time, date and battery.
                if (myScreenManager.Settings.Settings_NowPlayingBLVisible)
                {
                    MenuEntries.Add(showSongOnBlackScreenMenuEntry);
                    MenuEntries.Add(showAlbumOnBlackScreenMenuEntry);
                    MenuEntries.Add(showArtistOnBlackScreenMenuEntry);
                    MenuEntries.Add(showSongTimeOnBlackScreenMenuEntry);
                    MenuEntries.Add(showTimeOnBlackScreenMenuEntry);
                    MenuEntries.Add(showDateOnBlackScreenMenuEntry);
                    MenuEntries.Add(showBatteryOnBlackScreenMenuEntry);
                }
            }
            catch
            {
                MenuEntries.Add(showSongOnBlackScreenMenuEntry);
                MenuEntries.Add(showAlbumOnBlackScreenMenuEntry);
                MenuEntries.Add(showArtistOnBlackScreenMenuEntry);
                MenuEntries.Add(showSongTimeOnBlackScreenMenuEntry);
                MenuEntries.Add(showTimeOnBlackScreenMenuEntry);
                MenuEntries.Add(showDateOnBlackScreenMenuEntry);
                MenuEntries.Add(showBatteryOnBlackScreenMenuEntry);
            }

            MenuEntries.Add(spacer);
            MenuEntries.Add(MMLinksTitle);
            try
            {
                // Main menu links: the header first, then the twelve link toggles ending with
                // Exit.
                if (myScreenManager.Settings.Settings_MMLinksVisible)
                {
                    MenuEntries.Add(showHeaderOnMMMenuEntry);
                    MenuEntries.Add(showNPOnMMMenuEntry);
                    MenuEntries.Add(showMusicOnMMMenuEntry);
                    MenuEntries.Add(showVideosOnMMMenuEntry);
                    MenuEntries.Add(showPicturesOnMMMenuEntry);
                    MenuEntries.Add(showSocialOnMMMenuEntry);
                    MenuEntries.Add(showPodcastsOnMMMenuEntry);
                    MenuEntries.Add(showABOnMMMenuEntry);
                    MenuEntries.Add(showGamesOnMMMenuEntry);
                    MenuEntries.Add(showAppsOnMMMenuEntry);
                    MenuEntries.Add(showMPOnMMMenuEntry);
                    MenuEntries.Add(showExitOnMMMenuEntry);
                }
            }
            catch
            {
                MenuEntries.Add(showHeaderOnMMMenuEntry);
                MenuEntries.Add(showNPOnMMMenuEntry);
                MenuEntries.Add(showMusicOnMMMenuEntry);
                MenuEntries.Add(showVideosOnMMMenuEntry);
                MenuEntries.Add(showPicturesOnMMMenuEntry);
                MenuEntries.Add(showSocialOnMMMenuEntry);
                MenuEntries.Add(showPodcastsOnMMMenuEntry);
                MenuEntries.Add(showABOnMMMenuEntry);
                MenuEntries.Add(showGamesOnMMMenuEntry);
                MenuEntries.Add(showAppsOnMMMenuEntry);
                MenuEntries.Add(showMPOnMMMenuEntry);
                MenuEntries.Add(showExitOnMMMenuEntry);
            }

            MenuEntries.Add(spacer);
            MenuEntries.Add(GameSetTitle);
            try
            {
                // Game settings holds only the Solitaire entry.
                if (myScreenManager.Settings.Settings_GameSetVisible)
                {
                    MenuEntries.Add(solMenuEntry);
                }
            }
            catch
            {
                MenuEntries.Add(solMenuEntry);
            }

            MenuEntries.Add(spacer);
            // Save, credits and back are added whatever the group flags are, so they stay
            // reachable when every group is collapsed.
            MenuEntries.Add(saveMenuEntry);

            MenuEntries.Add(spacer);
            MenuEntries.Add(cimenuEntry);
            MenuEntries.Add(backMenuEntry);
            // A last refresh once every entry is in the list, matching the refresh the
            // constructors run.
            SetMenuEntryText();
        }
        #endregion

        #region Set Menu Text
        /// <summary>
        /// setMenuEntryText. This should be called every time the menu changes settings so the text is upto date. 
        /// </summary>
        public void SetMenuEntryText()
        {
            //toggle settings
            try
            {
                // Each label is set inside its own try, so a failing read only turns that one
                // entry into its fallback text. For titles the prefix is + when the group is
                // expanded and - when it is collapsed. For example, a true
                // Settings_DateAndTimeVisible gives "+ Date And Time:".
                dateAndTimeTitle.Text = (myScreenManager.Settings.Settings_DateAndTimeVisible ? "+" : "-") + " Date And Time:";
            }
            catch
            {
                // The fallback keeps the group name but drops the + or - prefix.
                dateAndTimeTitle.Text = "Date And Time:";
            }
            try
            {
                // A true userRotated gives "Rotation: Landscape" and a false one gives "Rotation:
                // Portrait".
                userRotateMenuEntry.Text = "Rotation: " + (myScreenManager.Settings.userRotated ? "Landscape" : "Portrait");
            }
            catch
            {
                userRotateMenuEntry.Text = "Rotation: Error";
            }
            try
            {
                nowPlayingTitle.Text = (myScreenManager.Settings.Settings_NowPlayingVisible ? "+" : "-") + " Now Playing:";
            }
            catch
            {
                nowPlayingTitle.Text = "Now Playing:";
            }
            try
            {
                globalSetTitle.Text = (myScreenManager.Settings.Settings_GlobalSetVisible ? "+" : "-") + " Global Settings:";
            }
            catch
            {
                globalSetTitle.Text = "Global Settings:";
            }
            try
            {
                menuCustomTitle.Text = (myScreenManager.Settings.Settings_MenuCustomVisible ? "+" : "-") + " Menu Customization:";
            }
            catch
            {
                menuCustomTitle.Text = "Menu Customization";
            }
            try
            {
                NowPlayingBLTitle.Text = (myScreenManager.Settings.Settings_NowPlayingBLVisible ? "+" : "-") + " Now Playing Idle Backlight:";
            }
            catch
            {
                NowPlayingBLTitle.Text = "Now Playing Idle Backlight:";
            }
            try
            {
                // MiscTitle's text follows Settings_MiscVisible in the same way as the other
                // titles do.
                MiscTitle.Text = (myScreenManager.Settings.Settings_MiscVisible ? "+" : "-") + " Miscellaneous:";
            }
            catch
            {
                MiscTitle.Text = "Miscellaneous:";
            }
            try
            {
                GameSetTitle.Text = (myScreenManager.Settings.Settings_GameSetVisible ? "+" : "-") + " Game Settings:";
            }
            catch
            {
                GameSetTitle.Text = "Game Settings:";
            }
            try
            {
                MMLinksTitle.Text = (myScreenManager.Settings.Settings_MMLinksVisible ? "+" : "-") + " Main Menu Links:";
            }
            catch
            {
                MMLinksTitle.Text = "Main Menu Links:";
            }

            //text fields
            try
            {
                // The name entered through the keyboard screen is shown right after the label
                // text.
                nameMenuEntry.Text = " Menu Name: " + myScreenManager.Settings.userName;
            }
            catch
            {
                nameMenuEntry.Text = " Menu Name: Error";
            }
            try
            {
                // An index of -1 shows "None". Any other index is looked up in Pictures and that
                // picture's Name is shown, so an index outside the list throws and the catch shows
                // "Error".
                backgroundMenuEntry.Text = " Background: " + (myScreenManager.CurrentlySelectedBackgroundIndex == -1 ? "None" : myScreenManager.Pictures[myScreenManager.CurrentlySelectedBackgroundIndex].Name);
            }
            catch
            {
                backgroundMenuEntry.Text = " Background: Error";

            }
            try
            {
                // clockHours is appended straight after the colon, so an offset of -5 reads "
                // Hours:-5".
                hoursMenuEntry.Text = " Hours:" + myScreenManager.Settings.clockHours;
            }
            catch
            {
                hoursMenuEntry.Text = " Hours: Error";
            }
            try
            {
                // The three colour labels show the names that the colour handlers store next to
                // each Color value.
                menuColorMenuEntry.Text = " Main Color: " + myScreenManager.Settings.MenuColorName; 
            }
            catch
            {
                menuColorMenuEntry.Text = " Main Color: Error";
            }
            try
            {
                // DimLight is shown as its number; its handlers keep it between 0 and 4.
                DimLightMenuEntry.Text = " Global DimLight: " + myScreenManager.Settings.DimLight;
            }
            catch
            {
                DimLightMenuEntry.Text = " Global DimLight: Error";
            }
            try
            {
                hoverColorMenuEntry.Text = " Selected Color: " + myScreenManager.Settings.SelectColorName; 
            }
            catch
            {
                hoverColorMenuEntry.Text = " Selected Color: Error";
            }
            try
            {
                barColorMenuEntry.Text = " Selected Bar Color: " + myScreenManager.Settings.BarColorName; 
            }
            catch
            {
                barColorMenuEntry.Text = " Selected Bar Color: Error";
            }
            try
            {
                // MusicEngineString is written by the engine handlers, so this label shows
                // whatever they last chose, including "ZuneBlade (Disabled)".
                musicEngineMenuEntry.Text = " Music Engine: " + myScreenManager.Settings.MusicEngineString;
            }
            catch
            {
                musicEngineMenuEntry.Text = " Music Engine: Error";
            }
            try
            {
                // randomColors is flipped as a bool by its handler, so this label shows its string
                // form, True or False.
                randomMenuEntry.Text = " Random Colors: " + myScreenManager.Settings.randomColors; 
            }
            catch
            {
                randomMenuEntry.Text = " Random Colors: Error";
            }
            try
            {
                showSongOnBlackScreenMenuEntry.Text = " Song: " + (myScreenManager.Settings.showSongOnBlackScreen ? "show" : "hide");
            }
            catch
            {
                showSongOnBlackScreenMenuEntry.Text = " Song: Error";
            }
            try
            {
                showAlbumOnBlackScreenMenuEntry.Text = " Album: " + (myScreenManager.Settings.showAlbumOnBlackScreen ? "show" : "hide");
            }
            catch
            {
                showAlbumOnBlackScreenMenuEntry.Text = " Album: Error";
            }
            try
            {
                showArtistOnBlackScreenMenuEntry.Text = " Artist: " + (myScreenManager.Settings.showArtistOnBlackScreen ? "show" : "hide");
            }
            catch
            {
                showArtistOnBlackScreenMenuEntry.Text = " Artist: Error";
            }
            try
            {
                showSongTimeOnBlackScreenMenuEntry.Text = " Song Time: " + (myScreenManager.Settings.showSongTimeOnBlackScreen ? "show" : "hide");
            }
            catch
            {
                showSongTimeOnBlackScreenMenuEntry.Text = " Song Time: Error";
            }
            try
            {
                showTimeOnBlackScreenMenuEntry.Text = " Time: " + (myScreenManager.Settings.showTimeOnBlackScreen ? "show" : "hide");
            }
            catch
            {
                showTimeOnBlackScreenMenuEntry.Text = " Time: Error";
            }
            try
            {
                showDateOnBlackScreenMenuEntry.Text = " Date: " + (myScreenManager.Settings.showDateOnBlackScreen ? "show" : "hide");
            }
            catch
            {
                showDateOnBlackScreenMenuEntry.Text = " Date: Error";
            }
            try
            {
                // NPClassic chooses between the two Now Playing style names shown here.
                NPClassicMenuEntry.Text = " Now Playing Style: " + (myScreenManager.Settings.NPClassic ? "Classic Zune" : "ZuneTools");
            }
            catch
            {
                NPClassicMenuEntry.Text = "  Now Playing Style: Error";
            }
            try
            {
                showBatteryOnBlackScreenMenuEntry.Text = " Battery: " + (myScreenManager.Settings.showBatteryOnBlackScreen ? "show" : "hide");
            }
            catch
            {
                showBatteryOnBlackScreenMenuEntry.Text = " Battery: Error";
            }
            try
            {
                showHeaderOnMMMenuEntry.Text = " Header: " + (myScreenManager.Settings.showHeaderOnMM ? "show" : "hide");
            }
            catch
            {
                showHeaderOnMMMenuEntry.Text = " Header: Error";
            }
            try
            {
                showNPOnMMMenuEntry.Text = " Now Playing: " + (myScreenManager.Settings.showNPOnMM ? "show" : "hide");
            }
            catch
            {
                showNPOnMMMenuEntry.Text = " Now Playing: Error";
            }
            try
            {
                showMusicOnMMMenuEntry.Text = " Music: " + (myScreenManager.Settings.showMusicOnMM ? "show" : "hide");
            }
            catch
            {
                showMusicOnMMMenuEntry.Text = " Music: Error";
            }
            try
            {
                showVideosOnMMMenuEntry.Text = " Videos: " + (myScreenManager.Settings.showVideosOnMM ? "show" : "hide");
            }
            catch
            {
                showVideosOnMMMenuEntry.Text = " Videos: Error";
            }
            try
            {
                showPicturesOnMMMenuEntry.Text = " Pictures: " + (myScreenManager.Settings.showPicturesOnMM ? "show" : "hide");
            }
            catch
            {
                showPicturesOnMMMenuEntry.Text = " Pictures: Error";
            }
            try
            {
                showSocialOnMMMenuEntry.Text = " Social: " + (myScreenManager.Settings.showSocialOnMM ? "show" : "hide");
            }
            catch
            {
                showSocialOnMMMenuEntry.Text = " Social: Error";
            }
            try
            {
                showPodcastsOnMMMenuEntry.Text = " Podcasts: " + (myScreenManager.Settings.showPodcastsOnMM ? "show" : "hide");
            }
            catch
            {
                showPodcastsOnMMMenuEntry.Text = " Podcasts: Error";
            }
            try
            {
                showABOnMMMenuEntry.Text = " AudioBooks: " + (myScreenManager.Settings.showABOnMM ? "show" : "hide");
            }
            catch
            {
                showABOnMMMenuEntry.Text = " AudioBooks: Error";
            }
            try
            {
                showGamesOnMMMenuEntry.Text = " Games: " + (myScreenManager.Settings.showGamesOnMM ? "show" : "hide");
            }
            catch
            {
                showGamesOnMMMenuEntry.Text = " Games: Error";
            }
            try
            {
                showAppsOnMMMenuEntry.Text = " Applications: " + (myScreenManager.Settings.showAppsOnMM ? "show" : "hide");
            }
            catch
            {
                showAppsOnMMMenuEntry.Text = " Applications: Error";
            }
            try
            {
                showMPOnMMMenuEntry.Text = " Marketplace: " + (myScreenManager.Settings.showMPOnMM ? "show" : "hide");
            }
            catch
            {
                showMPOnMMMenuEntry.Text = " Marketplace: Error";
            }
            try
            {
                // This label changes to "hide" only after the removal is confirmed, because the
                // flag is set in the confirm handler.
                showExitOnMMMenuEntry.Text = " Exit: " + (myScreenManager.Settings.showExitOnMM ? "show" : "hide");
            }
            catch
            {
                showExitOnMMMenuEntry.Text = " Exit: Error";
            }
            try
            {
                // The Touch flag is shown as Enabled or Disabled.
                menuTouchMenuEntry.Text = " Touch: " + (myScreenManager.Settings.Touch ? "Enabled" : "Disabled");
            }
            catch
            {
                menuTouchMenuEntry.Text = " Touch: Error";
            }
            try
            {
                // idle1 is shown as a raw number, in the steps of 100 its handlers use.
                idle1MenuEntry.Text = " Dim Light: " + myScreenManager.Settings.idle1;
            }
            catch
            {
                idle1MenuEntry.Text = " Dim Light: Error";
            }
            try
            {
                // The label shows both values. For example, idle2 of 1500 with idle1 of 3000 reads
                // " Black Light: 1500 + Dim Light(3000)".
                idle2MenuEntry.Text = " Black Light: " + myScreenManager.Settings.idle2 + " + Dim Light(" + myScreenManager.Settings.idle1 + ")";
            }
            catch
            {
                idle2MenuEntry.Text = " Black Light: Error";
            }
            try
            {
                // NPButtonsActive chooses between the two cancel rules described in the label.
                backLightCancelMenuEntry.Text = " Cancel Backlight: " + (myScreenManager.Settings.NPButtonsActive ? "Any Button Cancels" : "Only Back, Center, and Play Cancel");
            }
            catch
            {
                backLightCancelMenuEntry.Text = " Backlight: Error";
            }
            try
            {
                // Reads IsInDebugMode from the screen manager itself, not from its Settings.
                debugSimMenuEntry.Text = " Debug Sim: " + (myScreenManager.IsInDebugMode ? "Enabled" : "Disabled");
            }
            catch
            {
                debugSimMenuEntry.Text = " Debug Sim: Error";
            }
        }
        #endregion 

        #region Handle Input
        /// <summary>
        /// Event handler for when the User uses a group of settings (hide selection)
        /// </summary>
        void dateAndTimeTitle_Selected(object sender, EventArgs e)
        {
            // Flips the flag, then adds a new SettingsMenuScreen built from the flipped flag,
            // because MenuEntries is only filled in initializeMenu. Group visibility changes do
            // not set userSettings.
            if (ScreenManager.Settings.Settings_DateAndTimeVisible)
                ScreenManager.Settings.Settings_DateAndTimeVisible = false;
            else
                ScreenManager.Settings.Settings_DateAndTimeVisible = true;

            ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager, SelectedEntry), this);//this removes the need to redo stuff
        }
        void nowPlayingTitle_Selected(object sender, EventArgs e)
        {
            // Same flip-and-rebuild as the date and time title, on Settings_NowPlayingVisible.
            if (ScreenManager.Settings.Settings_NowPlayingVisible)
                ScreenManager.Settings.Settings_NowPlayingVisible = false;
            else
                ScreenManager.Settings.Settings_NowPlayingVisible = true;

            // Passes SelectedEntry so the rebuilt screen keeps the same entry highlighted and in
            // view, as every group toggle does.
            ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager, SelectedEntry), this);//this removes the need to redo stuff
        }



        /// <summary>
        /// Event handler for when the Music Engine is toggled.
        /// </summary>
        void musicEngineMenuEntry_Right(Object sender, EventArgs e)
        {
            // Engine numbers run 1 (Guide), 2 (ZuneBlade), 3 (Default Menu). The number is stepped
            // first, folded back into the cycle, and then the switch labels the new value.
            myScreenManager.Settings.MusicEngineNumber += 1;
            // Keeps the number in the cycle before it is labelled. Stepping right from 3 gives 4,
            // which is set back to 1.
            if (myScreenManager.Settings.MusicEngineNumber > 3)
                myScreenManager.Settings.MusicEngineNumber = 1;
                // A number below 1 wraps to 3. After the +1 step, this only happens when the
                // number started below 0.
                if (myScreenManager.Settings.MusicEngineNumber < 1)
                myScreenManager.Settings.MusicEngineNumber = 3;
            // After the range checks the number is 1, 2 or 3. Case 2 depends on HadError: without
            // an error the label is "ZuneBlade", and after one ZuneBlade is skipped as described
            // below.
            switch(myScreenManager.Settings.MusicEngineNumber)
            {
                case 1:
                    {
                        myScreenManager.Settings.MusicEngineString = "Guide";
                        break;
                    }
                case 2:
                    // The first time 2 is reached after an error, the label shows ZuneBlade as
                    // disabled and a message box opens. Both Accepted and Cancelled call this
                    // handler again. That second call starts from 2 and steps to 3, so closing the
                    // box lands on "Default Menu (in progress)".
                    if (myScreenManager.HadError)
                    {
                        if (!zberrorwasshown)//its only shows once
                        {
                            myScreenManager.Settings.MusicEngineString = "ZuneBlade (Disabled)";
                            MessageBoxScreen messageBox = new MessageBoxScreen("Unable to create a second ZuneBlade after an error has occured. (hopefully this will soon get fixed)", false);
                            messageBox.Cancelled += musicEngineMenuEntry_Right;
                            messageBox.Accepted += musicEngineMenuEntry_Right;
                            ScreenManager.AddScreen(messageBox);
                            zberrorwasshown = true;
                        }
                        else
                        {
                            // Once the box has been shown, later visits to 2 move straight on:
                            // increaseMusicEngine_ZBError takes 2 to 3.
                            increaseMusicEngine_ZBError();
                        }
                    }
                    else
                    {
                        myScreenManager.Settings.MusicEngineString = "ZuneBlade";
                    }
                    break;
                case 3:
                    {
                        myScreenManager.Settings.MusicEngineString = "Default Menu (in progress)";
                        break;
                    }
            }
            

            // Every engine change sets userSettings before the labels are refreshed.
            if (!myScreenManager.Settings.userSettings)
                myScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }
        /// <summary>
        /// Mirror of the right handler; closing the error box steps on to the left.
        /// </summary>
        void musicEngineMenuEntry_Left(Object sender, EventArgs e)
        {
            // The number is stepped down first, then checked for range and labelled in the same
            // way as the right handler.
            myScreenManager.Settings.MusicEngineNumber -= 1;
            // Range checks match the right handler, before the label is chosen.
            if (myScreenManager.Settings.MusicEngineNumber > 3)
                myScreenManager.Settings.MusicEngineNumber = 1;
            if (myScreenManager.Settings.MusicEngineNumber < 1)
                myScreenManager.Settings.MusicEngineNumber = 3;
            switch (myScreenManager.Settings.MusicEngineNumber)
            {
                case 1:
                    {
                        myScreenManager.Settings.MusicEngineString = "Guide";
                        break;
                    }
                case 2:
                    // Same HadError branch as the right handler, but the message box calls this
                    // left handler. Closing it therefore steps 2 down to 1 and shows "Guide".
                    if (myScreenManager.HadError)
                    {
                        if (!zberrorwasshown)//its only shows once
                        {
                            myScreenManager.Settings.MusicEngineString = "ZuneBlade (Disabled)";
                            MessageBoxScreen messageBox = new MessageBoxScreen("Unable to create a second ZuneBlade after an error has occured. (hopefully this will soon get fixed)", false);
                            messageBox.Cancelled += musicEngineMenuEntry_Left;
                            messageBox.Accepted += musicEngineMenuEntry_Left;
                            ScreenManager.AddScreen(messageBox);
                            zberrorwasshown = true;
                        }
                        else
                        {
                            // decreaseMusicEngine_ZBError takes 2 down to 1, which is "Guide".
                            decreaseMusicEngine_ZBError();
                        }
                    }
                    else
                    {
                        myScreenManager.Settings.MusicEngineString = "ZuneBlade";
                    }
                    break;
                case 3:
                    {
                        myScreenManager.Settings.MusicEngineString = "Default Menu (in progress)";
                        break;
                    }
            }

            if (!myScreenManager.Settings.userSettings)
                myScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Called only from the right handler, once the number has already reached 2 and the error
        /// box has been shown. It adds 1, and case 3 stores 3 with the Default Menu label. A start
        /// of 0 would give 1 and "Guide", and a number that matches no case is left unchanged.
        /// </summary>
        void increaseMusicEngine_ZBError()
        {
            myScreenManager.Settings.MusicEngineNumber += 1;
            switch (myScreenManager.Settings.MusicEngineNumber)
            {
                case 1:
                    myScreenManager.Settings.MusicEngineNumber = 1;
                    myScreenManager.Settings.MusicEngineString = "Guide";         
                    break;
                case 2:
                case 3:
                    myScreenManager.Settings.MusicEngineNumber = 3;
                    myScreenManager.Settings.MusicEngineString = "Default Menu (in progress)"; 
                    break;
            }
            if (myScreenManager.Settings.MusicEngineNumber == 2)
                myScreenManager.Settings.MusicEngineNumber = 3;
            // Refreshes the labels here; the calling handler refreshes them again after setting
            // userSettings.
            SetMenuEntryText();
        }
        /// <summary>
        /// Called only from the left handler with the number at 2, so the step gives 1 and the
        /// Guide label. If it started at 3 or 4 instead, the step would give 2 or 3, and both of
        /// those cases store 3.
        /// </summary>
        void decreaseMusicEngine_ZBError()
        {
            myScreenManager.Settings.MusicEngineNumber -= 1;
            switch (myScreenManager.Settings.MusicEngineNumber)
            {
                case 1:
                    myScreenManager.Settings.MusicEngineNumber = 1;
                    myScreenManager.Settings.MusicEngineString = "Guide";
                    break;
                case 2:
                case 3:
                    myScreenManager.Settings.MusicEngineNumber = 3;
                    myScreenManager.Settings.MusicEngineString = "Default Menu (in progress)";
                    break;
            }
            if (myScreenManager.Settings.MusicEngineNumber == 2)
                myScreenManager.Settings.MusicEngineNumber = 3;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the User uses a group of settings (hide selection)
        /// </summary>
        void globalSetTitle_Selected(object sender, EventArgs e)
        {
            // Flip-and-rebuild for Global Settings. Collapsing it takes touch, rotation, DimLight,
            // engine and debug out of the rebuilt list.
            if (ScreenManager.Settings.Settings_GlobalSetVisible)
                ScreenManager.Settings.Settings_GlobalSetVisible = false;
            else
                ScreenManager.Settings.Settings_GlobalSetVisible = true;

            ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager, SelectedEntry), this);//this removes the need to redo stuff
        }
        void menuCustomTitle_Selected(object sender, EventArgs e)
        {
            // Flip-and-rebuild for Menu Customization, which holds the name, colour and background
            // entries.
            if (ScreenManager.Settings.Settings_MenuCustomVisible)
                ScreenManager.Settings.Settings_MenuCustomVisible = false;
            else
                ScreenManager.Settings.Settings_MenuCustomVisible = true;

            ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager, SelectedEntry), this);//this removes the need to redo stuff
        }
        void NowPlayingBLTitle_Selected(object sender, EventArgs e)
        {
            // Flip-and-rebuild for the idle backlight display group.
            if (ScreenManager.Settings.Settings_NowPlayingBLVisible)
                ScreenManager.Settings.Settings_NowPlayingBLVisible = false;
            else
                ScreenManager.Settings.Settings_NowPlayingBLVisible = true;

            ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager, SelectedEntry), this);//this removes the need to redo stuff
        }
        void MiscTitle_Selected(object sender, EventArgs e)
        {
            // Flips Settings_MiscVisible, which sets the + or - on MiscTitle's label in the
            // rebuilt screen.
            if (ScreenManager.Settings.Settings_MiscVisible)
                ScreenManager.Settings.Settings_MiscVisible = false;
            else
                ScreenManager.Settings.Settings_MiscVisible = true;

            ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager, SelectedEntry), this);//this removes the need to redo stuff
        }
        void GameSetTitle_Selected(object sender, EventArgs e)
        {
            // Flip-and-rebuild for Game Settings, which holds only the Solitaire entry.
            if (ScreenManager.Settings.Settings_GameSetVisible)
                ScreenManager.Settings.Settings_GameSetVisible = false;
            else
                ScreenManager.Settings.Settings_GameSetVisible = true;
            ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager, SelectedEntry), this);//this removes the need to redo stuff
        }
        void MMLinksTitle_Selected(object sender, EventArgs e)
        {
            // Flip-and-rebuild for the main menu link group.
            if (ScreenManager.Settings.Settings_MMLinksVisible)
                ScreenManager.Settings.Settings_MMLinksVisible = false;
            else
                ScreenManager.Settings.Settings_MMLinksVisible = true;
            ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager, SelectedEntry), this);//this removes the need to redo stuff
        }

        void BGMenuEntry_Selected(Object sender, EventArgs e)
        {
        }

        void hoursMenuEntry_Left(Object sender, EventArgs e)
        {
            // Left from -11 wraps to 12, and any other value goes down by 1, so 0 becomes -1.
            // These hour changes do not set userSettings.
            if (myScreenManager.Settings.clockHours == -11)
            {
                myScreenManager.Settings.clockHours = 12;
            }
            else
            {
                myScreenManager.Settings.clockHours -= 1;
            }
            
            SetMenuEntryText();
        }
        void idle1MenuEntry_Left(Object sender, EventArgs e)
        {
            // The value moves in steps of 100. For example, 350 becomes 250, while 50 stays 50.
            if (myScreenManager.Settings.idle1 >= 100)//because it is unsigned, can't go below 0, so if it is just above 0, there is no change
                myScreenManager.Settings.idle1 -= 100;

            SetMenuEntryText();
        }
        void idle1MenuEntry_Right(Object sender, EventArgs e)
        {
            // Adds 100 only from 60000 or less, so the highest value reachable this way is 60100.
            if (myScreenManager.Settings.idle1 <= 60000)//max is 65535
                myScreenManager.Settings.idle1 += 100;

            SetMenuEntryText();
        }
        void DimLightMenuEntry_Left(Object sender, EventArgs e)
        {
            // Clamps rather than wraps, so a left press at 0 stays at 0.
            if (myScreenManager.Settings.DimLight > 0)
                myScreenManager.Settings.DimLight -= 1;

            SetMenuEntryText();
        }
        void DimLightMenuEntry_Right(Object sender, EventArgs e)
        {
            // A right press at 4 stays at 4, so together with the left handler DimLight runs from
            // 0 to 4.
            if (myScreenManager.Settings.DimLight < 4)
                myScreenManager.Settings.DimLight += 1;

            SetMenuEntryText();
        }
        void idle2MenuEntry_Left(Object sender, EventArgs e)
        {
            // Same 100-step rule as idle1: 250 becomes 150, while 80 is left as it is.
            if (myScreenManager.Settings.idle2 >= 100)//because it is unsigned, can't go below 0, so if it is just above 0, there is no change
                myScreenManager.Settings.idle2 -= 100;

            SetMenuEntryText();
        }
        void idle2MenuEntry_Right(Object sender, EventArgs e)
        {
            // Same ceiling as idle1: at most 60100 can be reached.
            if (myScreenManager.Settings.idle2 <= 60000)//max is 65535
                myScreenManager.Settings.idle2 += 100;

            SetMenuEntryText();
        }

        void hoursMenuEntry_Right(Object sender, EventArgs e)
        {
            // Right from 12 wraps to -11, the other end of the same 24-value range the left
            // handler uses. Every other value goes up by 1.
            if (myScreenManager.Settings.clockHours == 12)
            {
                myScreenManager.Settings.clockHours = -11;
            }
            else
            {
                myScreenManager.Settings.clockHours += 1;
            }
            SetMenuEntryText(); 
        }

        void backgroundMenuEntry_Left(Object sender, EventArgs e)
        {
            // The screen manager steps through the pictures and "none" (-1), records the choice in
            // the settings and reloads the background before the label is refreshed.
            myScreenManager.AdjustSetting(SettingAdjustmentDirection.Decrement);
            // The counter grows by 1 per step, and the tip opens on the step that takes it past
            // 15. Starting from 0, the 16th step makes it 16, opens the tip and resets it to 0.
            if (backgroundchanged <= 15)
                backgroundchanged++;
            // The labels refresh before the tip opens, so the entry already names the new
            // background.
            SetMenuEntryText();
            if (backgroundchanged > 15)
            {
                DYKbgnote_activate();
                backgroundchanged = 0;
            }
        }
        void backgroundMenuEntry_Right(Object sender, EventArgs e)
        {
            // Same counting as the left handler. Both directions share one counter, so mixed left
            // and right steps add up toward the tip.
            myScreenManager.AdjustSetting(SettingAdjustmentDirection.Increment);
            if (backgroundchanged <= 15)
                backgroundchanged++;
            SetMenuEntryText();
            if (backgroundchanged > 15)
            {
                DYKbgnote_activate();
                backgroundchanged = 0;
            }
        }

        /// <summary>
        /// Event-handler wrapper around DYKbgnote_activate, with the (sender, EventArgs) shape that
        /// screen events expect.
        /// </summary>
        void DYKbgnoteMessageBoxActivate(Object sender, EventArgs e)
        {
            DYKbgnote_activate(); 
        }
        void DYKbgnote_activate()
        {
            // Only Accepted is hooked, so declining leads nowhere from this code and the settings
            // screen stays as it is.
            MessageBoxScreen messageBox = new MessageBoxScreen("DID YOU KNOW:", "You can change your background quicker and easier in the pictures section by holding play?","Would you like to go to the picture section now?", true);
            messageBox.Accepted += DYKbgnoteMessageBoxAccepted;
            ScreenManager.AddScreen(messageBox);
        }
        void DYKbgnoteMessageBoxAccepted(Object sender, EventArgs e)
        {
            // Opens the picture section through LoadingScreen, passing the index of the background
            // now in use.
            LoadingScreen.Load(ScreenManager, true,
                new PictureScreen(myScreenManager.CurrentlySelectedBackgroundIndex, this.ScreenManager));
        }

        void nameMenuEntrySelected(Object sender, EventArgs e)
        {
            // Opens the keyboard through LoadingScreen and hands it a new SettingsMenuScreen. That
            // screen is built at this moment, before any name is typed.
            LoadingScreen.Load(ScreenManager, true, new KeyBoardScreen("Change Name", "Name", 3, new SettingsMenuScreen(myScreenManager)));
        }

        void hoverColorMenuEntrySelected(Object sender, EventArgs e)
        {
            // The number is stepped first and then labelled. Cases 1 to 18 run Black, Blue, Brown,
            // Cyan, Gold, Gray, Green, Lime, Magenta, Navy, Orange, Pink, Purple, Red, Turquoise,
            // Violet, White, Yellow.
            myScreenManager.Settings.SelectColorNum += 1;
            switch (myScreenManager.Settings.SelectColorNum)
            {
                case 1:
                    {
                        myScreenManager.Settings.SelectColor = Color.Black;
                        myScreenManager.Settings.SelectColorName = "Black";
                        break;
                    }
                case 2:
                    {
                        myScreenManager.Settings.SelectColor = Color.Blue;
                        myScreenManager.Settings.SelectColorName = "Blue";
                        break;
                    }
                case 3:
                    {
                        myScreenManager.Settings.SelectColor = Color.Brown;
                        myScreenManager.Settings.SelectColorName = "Brown";
                        break;
                    }
                case 4:
                    {
                        myScreenManager.Settings.SelectColor = Color.Cyan;
                        myScreenManager.Settings.SelectColorName = "Cyan";
                        break;
                    }
                case 5:
                    {
                        myScreenManager.Settings.SelectColor = Color.Gold;
                        myScreenManager.Settings.SelectColorName = "Gold";
                        break;
                    }
                case 6:
                    {
                        myScreenManager.Settings.SelectColor = Color.Gray;
                        myScreenManager.Settings.SelectColorName = "Gray";
                        break;
                    }
                case 7:
                    {
                        myScreenManager.Settings.SelectColor = Color.Green;
                        myScreenManager.Settings.SelectColorName = "Green";
                        break;
                    }
                case 8:
                    {
                        myScreenManager.Settings.SelectColor = Color.Lime;
                        myScreenManager.Settings.SelectColorName = "Lime";
                        break;
                    }
                case 9:
                    {
                        myScreenManager.Settings.SelectColor = Color.Magenta;
                        myScreenManager.Settings.SelectColorName = "Magenta";
                        break;
                    }
                case 10:
                    {
                        myScreenManager.Settings.SelectColor = Color.Navy;
                        myScreenManager.Settings.SelectColorName = "Navy";
                        break;
                    }
                case 11:
                    {
                        myScreenManager.Settings.SelectColor = Color.Orange;
                        myScreenManager.Settings.SelectColorName = "Orange";
                        break;
                    }
                case 12:
                    {
                        myScreenManager.Settings.SelectColor = Color.Pink;
                        myScreenManager.Settings.SelectColorName = "Pink";
                        break;
                    }
                case 13:
                    {
                        myScreenManager.Settings.SelectColor = Color.Purple;
                        myScreenManager.Settings.SelectColorName = "Purple";
                        break;
                    }
                case 14:
                    {
                        myScreenManager.Settings.SelectColor = Color.Red;
                        myScreenManager.Settings.SelectColorName = "Red";
                        break;
                    }
                case 15:
                    {
                        myScreenManager.Settings.SelectColor = Color.Turquoise;
                        myScreenManager.Settings.SelectColorName = "Turquoise";
                        break;
                    }
                case 16:
                    {
                        myScreenManager.Settings.SelectColor = Color.Violet;
                        myScreenManager.Settings.SelectColorName = "Violet";
                        break;
                    }
                case 17:
                    {
                        myScreenManager.Settings.SelectColor = Color.White;
                        myScreenManager.Settings.SelectColorName = "White";
                        break;
                    }
                case 18:
                    {
                        myScreenManager.Settings.SelectColor = Color.Yellow;
                        myScreenManager.Settings.SelectColorName = "Yellow";
                        break;
                    }
            }
            
            // A press from 18 gives 19, which matches no case. The colour stays Yellow and the
            // number is reset to 0, so the next press gives 1, Black.
            if (myScreenManager.Settings.SelectColorNum > 18)
                myScreenManager.Settings.SelectColorNum = 0;
            if (myScreenManager.Settings.SelectColorNum < 0)
                myScreenManager.Settings.SelectColorNum = 18;

            // Each colour change sets userSettings before the labels are refreshed.
            if (!myScreenManager.Settings.userSettings)
                myScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Menu Color is toggled.
        /// </summary>
        void menuColorMenuEntrySelected(Object sender, EventArgs e)
        {
            // Same stepping and colour order as the selected colour, applied to MenuColorNum,
            // MenuColor and MenuColorName.
            myScreenManager.Settings.MenuColorNum += 1;
            switch (myScreenManager.Settings.MenuColorNum)
            {
                case 1:
                    {
                        myScreenManager.Settings.MenuColor = Color.Black;
                        myScreenManager.Settings.MenuColorName = "Black";
                        break;
                    }
                case 2:
                    {
                        myScreenManager.Settings.MenuColor = Color.Blue;
                        myScreenManager.Settings.MenuColorName = "Blue";
                        break;
                    }
                case 3:
                    {
                        myScreenManager.Settings.MenuColor = Color.Brown;
                        myScreenManager.Settings.MenuColorName = "Brown";
                        break;
                    }
                case 4:
                    {
                        myScreenManager.Settings.MenuColor = Color.Cyan;
                        myScreenManager.Settings.MenuColorName = "Cyan";
                        break;
                    }
                case 5:
                    {
                        myScreenManager.Settings.MenuColor = Color.Gold;
                        myScreenManager.Settings.MenuColorName = "Gold";
                        break;
                    }
                case 6:
                    {
                        myScreenManager.Settings.MenuColor = Color.Gray;
                        myScreenManager.Settings.MenuColorName = "Gray";
                        break;
                    }
                case 7:
                    {
                        myScreenManager.Settings.MenuColor = Color.Green;
                        myScreenManager.Settings.MenuColorName = "Green";
                        break;
                    }
                case 8:
                    {
                        myScreenManager.Settings.MenuColor = Color.Lime;
                        myScreenManager.Settings.MenuColorName = "Lime";
                        break;
                    }
                case 9:
                    {
                        myScreenManager.Settings.MenuColor = Color.Magenta;
                        myScreenManager.Settings.MenuColorName = "Magenta";
                        break;
                    }
                case 10:
                    {
                        myScreenManager.Settings.MenuColor = Color.Navy;
                        myScreenManager.Settings.MenuColorName = "Navy";
                        break;
                    }
                case 11:
                    {
                        myScreenManager.Settings.MenuColor = Color.Orange;
                        myScreenManager.Settings.MenuColorName = "Orange";
                        break;
                    }
                case 12:
                    {
                        myScreenManager.Settings.MenuColor = Color.Pink;
                        myScreenManager.Settings.MenuColorName = "Pink";
                        break;
                    }
                case 13:
                    {
                        myScreenManager.Settings.MenuColor = Color.Purple;
                        myScreenManager.Settings.MenuColorName = "Purple";
                        break;
                    }
                case 14:
                    {
                        myScreenManager.Settings.MenuColor = Color.Red;
                        myScreenManager.Settings.MenuColorName = "Red";
                        break;
                    }
                case 15:
                    {
                        myScreenManager.Settings.MenuColor = Color.Turquoise;
                        myScreenManager.Settings.MenuColorName = "Turquoise";
                        break;
                    }
                case 16:
                    {
                        myScreenManager.Settings.MenuColor = Color.Violet;
                        myScreenManager.Settings.MenuColorName = "Violet";
                        break;
                    }
                case 17:
                    {
                        myScreenManager.Settings.MenuColor = Color.White;
                        myScreenManager.Settings.MenuColorName = "White";
                        break;
                    }
                case 18:
                    {
                        myScreenManager.Settings.MenuColor = Color.Yellow;
                        myScreenManager.Settings.MenuColorName = "Yellow";
                        break;
                    }
            }
            
            // Same wrap as the selected colour: the press after Yellow resets MenuColorNum to 0
            // without changing the colour.
            if (myScreenManager.Settings.MenuColorNum > 18)
                myScreenManager.Settings.MenuColorNum = 0;
            if (myScreenManager.Settings.MenuColorNum < 0)
                myScreenManager.Settings.MenuColorNum = 18;

            if (!myScreenManager.Settings.userSettings)
                myScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Menu Selected Bar Color is toggled.
        /// </summary>
        void BarColorMenuEntrySelected(Object sender, EventArgs e)
        {
            // Same stepping and colour order again, for the selected bar: BarColorNum, BarColor
            // and BarColorName.
            myScreenManager.Settings.BarColorNum += 1;
            switch (myScreenManager.Settings.BarColorNum)
            {
                case 1:
                    {
                        myScreenManager.Settings.BarColor = Color.Black;
                        myScreenManager.Settings.BarColorName = "Black"; 
                        break;
                    }
                case 2:
                    { 
                        myScreenManager.Settings.BarColor = Color.Blue;
                        myScreenManager.Settings.BarColorName = "Blue"; 
                        break;
                    }
                case 3:
                    {
                        myScreenManager.Settings.BarColor = Color.Brown;
                        myScreenManager.Settings.BarColorName = "Brown"; 
                        break;
                    }
                case 4:
                    {
                        myScreenManager.Settings.BarColor = Color.Cyan;
                        myScreenManager.Settings.BarColorName = "Cyan"; 
                        break;
                    }
                case 5:
                    {
                        myScreenManager.Settings.BarColor = Color.Gold;
                        myScreenManager.Settings.BarColorName = "Gold"; 
                        break;
                    }
                case 6:
                    {
                        myScreenManager.Settings.BarColor = Color.Gray;
                        myScreenManager.Settings.BarColorName = "Gray"; 
                        break;
                    }
                case 7:
                    {
                        myScreenManager.Settings.BarColor = Color.Green;
                        myScreenManager.Settings.BarColorName = "Green"; 
                        break;
                    }
                case 8:
                    {
                        myScreenManager.Settings.BarColor = Color.Lime;
                        myScreenManager.Settings.BarColorName = "Lime"; 
                        break;
                    }
                case 9:
                    {
                        myScreenManager.Settings.BarColor = Color.Magenta;
                        myScreenManager.Settings.BarColorName = "Magenta"; 
                        break;
                    }
                case 10:
                    {
                        myScreenManager.Settings.BarColor = Color.Navy;
                        myScreenManager.Settings.BarColorName = "Navy"; 
                        break;
                    }
                case 11:
                    {
                        myScreenManager.Settings.BarColor = Color.Orange;
                        myScreenManager.Settings.BarColorName = "Orange"; 
                        break;
                    }
                case 12:
                    {
                        myScreenManager.Settings.BarColor = Color.Pink;
                        myScreenManager.Settings.BarColorName = "Pink"; 
                        break;
                    }
                case 13:
                    {
                        myScreenManager.Settings.BarColor = Color.Purple;
                        myScreenManager.Settings.BarColorName = "Purple";
                        break;
                    }
                case 14:
                    {
                        myScreenManager.Settings.BarColor = Color.Red;
                        myScreenManager.Settings.BarColorName = "Red";
                        break;
                    }
                case 15:
                    {
                        myScreenManager.Settings.BarColor = Color.Turquoise;
                        myScreenManager.Settings.BarColorName = "Turquoise"; 
                        break;
                    }
                case 16:
                    {
                        myScreenManager.Settings.BarColor = Color.Violet;
                        myScreenManager.Settings.BarColorName = "Violet"; 
                        break;
                    }
                case 17:
                    {
                        myScreenManager.Settings.BarColor = Color.White;
                        myScreenManager.Settings.BarColorName = "White"; 
                        break;
                    }
                case 18:
                    {
                        myScreenManager.Settings.BarColor = Color.Yellow;
                        myScreenManager.Settings.BarColorName = "Yellow"; 
                        break;
                    }
            }
            
            // The press after Yellow resets BarColorNum to 0 and leaves BarColor as it was.
            if (myScreenManager.Settings.BarColorNum > 18)
                myScreenManager.Settings.BarColorNum = 0;
            if (myScreenManager.Settings.BarColorNum < 0)
                myScreenManager.Settings.BarColorNum = 18;

            if (!myScreenManager.Settings.userSettings)
                myScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Touch is toggled.
        /// </summary>
        void menuTouchMenuEntry_Selected(Object sender, EventArgs e)
        {
            // Flips Touch, sets userSettings, and refreshes the label to Enabled or Disabled.
            if (ScreenManager.Settings.Touch)
                ScreenManager.Settings.Touch = false;
            else
                ScreenManager.Settings.Touch = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }


        /// <summary>
        /// Event handler for when the NPMain Link on the main menu is toggled.
        /// </summary>
        void showNPOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            // Each main menu link toggle flips its own flag, sets userSettings and refreshes the
            // labels.
            if (ScreenManager.Settings.showNPOnMM)
                ScreenManager.Settings.showNPOnMM = false;
            else
                ScreenManager.Settings.showNPOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }


        /// <summary>
        /// Event handler for when the Music Link on the main menu is toggled.
        /// </summary>
        void showMusicOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showMusicOnMM)
                ScreenManager.Settings.showMusicOnMM = false;
            else
                ScreenManager.Settings.showMusicOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Pictures Link on the main menu is toggled.
        /// </summary>
        void showPicturesOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showPicturesOnMM)
                ScreenManager.Settings.showPicturesOnMM = false;
            else
                ScreenManager.Settings.showPicturesOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Social Link on the main menu is toggled.
        /// </summary>
        void showSocialOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showSocialOnMM)
                ScreenManager.Settings.showSocialOnMM = false;
            else
                ScreenManager.Settings.showSocialOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Podcast Link on the main menu is toggled.
        /// </summary>
        void showPodcastsOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showPodcastsOnMM)
                ScreenManager.Settings.showPodcastsOnMM = false;
            else
                ScreenManager.Settings.showPodcastsOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Game Link on the main menu is toggled.
        /// </summary>
        void showGamesOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showGamesOnMM)
                ScreenManager.Settings.showGamesOnMM = false;
            else
                ScreenManager.Settings.showGamesOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Apps Link on the main menu is toggled.
        /// </summary>
        void showAppsOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showAppsOnMM)
                ScreenManager.Settings.showAppsOnMM = false;
            else
                ScreenManager.Settings.showAppsOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Header is toggled on the main menu.
        /// </summary>
        void showHeaderOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showHeaderOnMM)
                ScreenManager.Settings.showHeaderOnMM = false;
            else
                ScreenManager.Settings.showHeaderOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Videos Link on the main menu is toggled.
        /// </summary>
        void showVideosOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showVideosOnMM)
                ScreenManager.Settings.showVideosOnMM = false;
            else
                ScreenManager.Settings.showVideosOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Audio Books Link on the main menu is toggled.
        /// </summary>
        void showABOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showABOnMM)
                ScreenManager.Settings.showABOnMM = false;
            else
                ScreenManager.Settings.showABOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }


        /// <summary>
        /// Event handler for when the Marketplace Link on the main menu is toggled.
        /// </summary>
        void showMPOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showMPOnMM)
                ScreenManager.Settings.showMPOnMM = false;
            else
                ScreenManager.Settings.showMPOnMM = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();

        }

        void userRotateMenuEntry_Selected(Object sender, EventArgs e)
        {
            // Both branches set userRotated and IsRotated to the same new value, then add a
            // rebuilt screen through the constructor that takes no highlighted entry.
            if (ScreenManager.Settings.userRotated)
            {
                ScreenManager.Settings.userRotated = false;
                ScreenManager.IsRotated = false;
                ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager), this);//this removes the need to redo stuff
            }
            else
            {
                ScreenManager.Settings.userRotated = true;
                ScreenManager.IsRotated = true; 
                ScreenManager.AddScreen(new SettingsMenuScreen(ScreenManager), this);//this removes the need to redo stuff
            }
            // These lines still run on this instance after the new screen is added. They set
            // userSettings and refresh this instance's labels.
            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Exit Link on the main menu is toggled.
        /// </summary>
        void showExitOnMMMenuEntry_Selected(Object sender, EventArgs e)
        {
            // The confirmation box is built on every press but only shown when Exit is currently
            // visible.
            MessageBoxScreen messageBox = new MessageBoxScreen("Are You Sure?", "You are about to remove Exit from the main menu, leaving the only way to exit the game is by holding back.", "Are you sure you want continue?", true);
            messageBox.Accepted += removeExitConfirmBox_Confirmed;
            // Hiding Exit waits for the Accepted event, while showing it again is set at once.
            if (ScreenManager.Settings.showExitOnMM)
            {
                ScreenManager.AddScreen(messageBox);
            }
            else
                ScreenManager.Settings.showExitOnMM = true;


            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            // This runs before the box is answered, so while the box is open the label still reads
            // "show". The confirm handler refreshes it afterwards.
            SetMenuEntryText();
        }
        void removeExitConfirmBox_Confirmed(Object sender, EventArgs e)
        {
            // DYK_ExitSetting records that the follow-up note was shown. While it stays set, later
            // removals skip the note.
            ScreenManager.Settings.showExitOnMM = false;
            if (!ScreenManager.Settings.DYK_ExitSetting)
            {
                MessageBoxScreen messageBox = new MessageBoxScreen("Although the exit has been removed from the main menu, You can still exit the game by holding back.", false);
                ScreenManager.AddScreen(messageBox);
                ScreenManager.Settings.DYK_ExitSetting = true;
            }
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Now Playing Style is toggled.
        /// </summary>
        void NPClassicMenuEntry_Selected(Object sender, EventArgs e)
        {
            // Flips NPClassic, sets userSettings and refreshes the style label.
            if (ScreenManager.Settings.NPClassic)
                ScreenManager.Settings.NPClassic = false;

            else
                ScreenManager.Settings.NPClassic = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }



        /// <summary>
        /// Event handler for when the Now Playing Back Light Off Settings are toggled.
        /// </summary>
        void backLightCancelMenuEntry_Selected(Object sender, EventArgs e)
        {
            // Flips NPButtonsActive, sets userSettings and refreshes the cancel-rule label.
            if (myScreenManager.Settings.NPButtonsActive)
                myScreenManager.Settings.NPButtonsActive = false;

            else
                myScreenManager.Settings.NPButtonsActive = true;

            if (!myScreenManager.Settings.userSettings)
                myScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }
        /// <summary>
        /// Event handler for when the Debug Sim is toggled.
        /// </summary>
        void debugSimMenuEntry_Selected(Object sender, EventArgs e)
        {
            // Changes the screen manager's own IsInDebugMode and does not set userSettings.
            if (myScreenManager.IsInDebugMode)
                myScreenManager.IsInDebugMode = false;

            else
                myScreenManager.IsInDebugMode = true;

            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the random color is toggled.
        /// </summary>
        void randomMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.randomColors)
                ScreenManager.Settings.randomColors = false;

            else
                ScreenManager.Settings.randomColors = true;

            // Besides flipping randomColors, all three colour numbers go back to 0. The next press
            // on any colour entry therefore gives 1, Black, while the stored colours and names
            // stay as they were.
            ScreenManager.Settings.MenuColorNum = 0;
            ScreenManager.Settings.SelectColorNum = 0;
            ScreenManager.Settings.BarColorNum = 0;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Black Screen Show song key is toggled.
        /// </summary>
        void showSongOnBlackScreenMenuEntry_Selected(Object sender, EventArgs e)
        {
            // This toggle and the time toggle refresh the label without setting userSettings; the
            // other black-screen toggles set it.
            if (ScreenManager.Settings.showSongOnBlackScreen)
                ScreenManager.Settings.showSongOnBlackScreen = false;
            else
                ScreenManager.Settings.showSongOnBlackScreen = true;

            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Black Screen Show album key is toggled.
        /// </summary>
        void showAlbumOnBlackScreenMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showAlbumOnBlackScreen)
                ScreenManager.Settings.showAlbumOnBlackScreen = false;
            else
                ScreenManager.Settings.showAlbumOnBlackScreen = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Black Screen Show artist key is toggled.
        /// </summary>
        void showArtistOnBlackScreenMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showArtistOnBlackScreen)
                ScreenManager.Settings.showArtistOnBlackScreen = false;
            else
                ScreenManager.Settings.showArtistOnBlackScreen = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Black Screen Show time key is toggled.
        /// </summary>
        void showTimeOnBlackScreenMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showTimeOnBlackScreen)
                ScreenManager.Settings.showTimeOnBlackScreen = false;
            else
                ScreenManager.Settings.showTimeOnBlackScreen = true;

            SetMenuEntryText();
        }
    
        /// <summary>
        /// Event handler for when the Black Screen Show date key is toggled.
        /// </summary>
        void showDateOnBlackScreenMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showDateOnBlackScreen)
                ScreenManager.Settings.showDateOnBlackScreen = false;
            else
                ScreenManager.Settings.showDateOnBlackScreen = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Black Screen Show battery key is toggled.
        /// </summary>
        void showBatteryOnBlackScreenMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showBatteryOnBlackScreen)
                ScreenManager.Settings.showBatteryOnBlackScreen = false;
            else
                ScreenManager.Settings.showBatteryOnBlackScreen = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Black Screen Song Time is toggled.
        /// </summary>
        void showSongTimeOnBlackScreenMenuEntry_Selected(Object sender, EventArgs e)
        {
            if (ScreenManager.Settings.showSongTimeOnBlackScreen)
                ScreenManager.Settings.showSongTimeOnBlackScreen = false;
            else
                ScreenManager.Settings.showSongTimeOnBlackScreen = true;

            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            SetMenuEntryText();
        }



        /// <summary>
        /// Event handler for when the user selects ok on the "save" menu entry.
        /// </summary>
        void SaveMenuEntry_Selected(Object sender, EventArgs e)
        {
            // Sets userSettings first, then calls SaveData, then shows the confirmation. No result
            // from SaveData is checked before the message appears.
            if (!ScreenManager.Settings.userSettings)
                ScreenManager.Settings.userSettings = true;
            ScreenManager.SaveData();
            ScreenManager.AddScreen(new MessageBoxScreen("Settings saved successfully!", false));
        }

        /// <summary>
        /// Event handler for when the user selects ok on the "credits and instructions" menu entry.
        /// </summary>
        void CIMenuEntry_Selected(Object sender, EventArgs e)
        {
            // Adds the credits and instructions screen.
            ScreenManager.AddScreen(new CIMenuScreen());
        }

        /// <summary>
        /// Event handler for when the user selects ok on the "sol" menu entry.
        /// </summary>
        void SolMenuEntry_Selected(Object sender, EventArgs e)
        {
            // Solitaire settings open as their own screen and are given the screen manager.
            ScreenManager.AddScreen(new SolitaireSettings(ScreenManager));
        }

        /// <summary>
        /// Event handler for when the user selects ok on the "back" menu entry.
        /// </summary>
        void BackMenuEntry_Selected(Object sender, EventArgs e)
        {
            // Adds a new main menu through AddScreen directly, without LoadingScreen.
            ScreenManager.AddScreen(new MainMenuScreen(ScreenManager));
        }

        /// <summary>
        /// Back leads to a fresh main menu, also when this screen was loaded on its own, as after
        /// the name keyboard.
        /// </summary>
        protected override void OnCancel()
        {
            // Unlike the Back entry, this goes through LoadingScreen.Load and also supplies a new
            // BackgroundScreen alongside the main menu.
            LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new MainMenuScreen(ScreenManager));
        }
        #endregion
    }
}
