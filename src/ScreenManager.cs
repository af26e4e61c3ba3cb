/*
 * Runs a stack of game screens as one drawable component and holds the fonts, textures, settings,
 * clock and input flags those screens share through its properties. Each Update reads input once
 * and then walks a copy of the stack from the top down. Only the first active screen handles
 * input, and every screen below an active non-popup is told it is covered. The same Update also
 * tracks focus and playback, rebuilds the offset clock and fixes the screen size for the current
 * orientation. Draw paints the visible screens from the bottom up and then lays the dim overlay
 * chosen in the settings over them. LoadContent reads the settings from an XML file in a storage
 * container before it scans the picture library, and the text-file helpers seed, read and rewrite
 * files in that same container.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace ZuneTools {
    // ScreenManager is a component which manages one or more GameScreen instances.
    // It maintains a stack of screens, calls their Update and Draw methods at the appropriate
    // times, and automatically routes input to the topmost active screen.
    public class ScreenManager : DrawableGameComponent
    {
        #region Fields

        /// <summary>
        /// Exposed through HadError. While it is true, ShowMusicScreen opens the system guide
        /// whatever music engine number the settings hold.
        /// </summary>
        private bool hadError = false;

        /// <summary>
        /// Filled on the first Update from the saved settings. A fixed default name is used when
        /// the saved name is null.
        /// </summary>
        string myUserName;

        /// <summary>
        /// Master screen stack, with index 0 at the bottom and the last element on top. Update
        /// walks it from the end and Draw walks it from the start, so later screens take input
        /// first and paint over earlier ones.
        /// </summary>
        List<GameScreen> screens = new List<GameScreen>();
        /// <summary>
        /// Scratch copy of the stack, rebuilt at the start of every Update and consumed from its
        /// end. RemoveScreen also removes from it, so a screen taken out while the loop runs is not
        /// updated later in that frame.
        /// </summary>
        List<GameScreen> screensToUpdate = new List<GameScreen>();

        InputState input;

        /// <summary>
        /// Set through IsRotated, which also clears screenset, so the next Update recomputes the
        /// width, the height and the background rectangle.
        /// </summary>
        bool isRotated = false;

        /// <summary>
        /// These start at 320 by 320 and are replaced on the first Update by 240 by 320 in portrait
        /// or 320 by 240 when rotated.
        /// </summary>
        int screenHeight = 320;
        int screenWidth = 320;
        /// <summary>
        /// False until Update has applied the size for the current orientation. Only the IsRotated
        /// setter clears it again.
        /// </summary>
        bool screenset = false;

        /// <summary>
        /// Index into pictures for the chosen background, where -1 means no background.
        /// AdjustSetting cycles it through -1 and then 0 up to Count - 1.
        /// </summary>
        int currentlySelectedBackgroundIndex = 0;


        /// <summary>
        /// Counter kept apart from screens.Count. Each AddScreen overload adds one and RemoveScreen
        /// subtracts one, including the overload that also drops a previous menu.
        /// </summary>
        private int screensActive = 0;

        /// <summary>
        /// Read by ShowMusicScreen for music engine 2, which starts it playing when it is not
        /// already active.
        /// </summary>
        ZBlade.ZuneBlade mainBlade;

        bool ispluggedin = false;
        bool waspluggedin = false;
        bool checkplugged = false;
        bool unpluggedwarning = false;
        /// <summary>
        /// Milliseconds, exposed through UnpluggedTimer. Within this class it is only stored.
        /// </summary>
        int unpluggedtimer = 5000;

        /// <summary>
        /// Frame counter for the playback re-check in Update. It is reset to 0 whenever the player
        /// is seen playing.
        /// </summary>
        int inittimer = 0;
        string song = "";
        string album = "";
        string artist = "";

        /// <summary>
        /// Created anew by InitializeMediaLibrary, which copies its pictures into the pictures
        /// list.
        /// </summary>
        MediaLibrary mediaLibrary = null;
        /// <summary>
        /// Set to an empty string by UpdateBackgroundPictureResource whenever no background is
        /// selected.
        /// </summary>
        string Background;

        bool totaldark = false;
        bool halfdark = false;

        SpriteBatch spriteBatch;
        SpriteFont font;
        SpriteFont segoe24;
        SpriteFont segoe8;
        SpriteFont backupfont1, backupfont2, backupfont3;
        SpriteFont segoe10, segoe10bold, segoe12, segoe12bold, segoe14, segoe14bold, segoe16, segoe16bold;
        Texture2D cardFont;
        /// <summary>
        /// black is what FadeBackBufferToBlack draws when no user background texture is loaded.
        /// </summary>
        Texture2D blank, black, cf, whiteBG;
        /// <summary>
        /// userbackground holds the texture of the selected picture.
        /// UpdateBackgroundPictureResource disposes it before it loads a replacement.
        /// </summary>
        Texture2D userbackground,presetbackground;
        Texture2D mobile, email, mouse1, mouse2, mouse3, mouse4, mouse5, bl_batteryLow, bl_batteryCharging, backlightShade, calcshell, ztlogo1, albumart;
        Texture2D cursorTexture, highlightAlbumArt, defaultAlbumArt, loadingbar, loadingbar2, backlightShade_Lite;

        /// <summary>
        /// Set on the first Update when a debugger is attached. SaveData traces the saved
        /// background only while this is true.
        /// </summary>
        bool isindebugmode = false;
        /// <summary>
        /// Copy of the media library's pictures, built by InitializeMediaLibrary.
        /// currentlySelectedBackgroundIndex indexes into this list.
        /// </summary>
        List<Picture> pictures;
        /// <summary>
        /// LoadSettings fills this during LoadContent and never leaves it null. Update, Draw and
        /// the background methods read it without a null check, so they depend on LoadContent
        /// having run first.
        /// </summary>
        ZTSettings settings;

        bool leftisdown = false;
        bool rightisdown = false;
        bool upisdown = false;
        bool downisdown = false;
        bool bisdown = false;
        bool aisdown = false;
        bool backisdown = false;

        int btimer = 0;
        /// <summary>
        /// Timers exposed to screens. Update sets inactivetimer to 1999 once when the game loses
        /// focus and back to 0 once when focus returns.
        /// </summary>
        int inactivetimer = 0;
        int volumetimer = 0;

        Color drawColor = Color.White;

        Vector2 position = new Vector2(120, 100);

        /// <summary>
        /// The last GameTime passed to Update, exposed as myGameTime for code that has no GameTime
        /// of its own.
        /// </summary>
        GameTime mygametime;

        /// <summary>
        /// Set at the end of the first Update's one-time setup. Until then AddScreen does not call
        /// LoadContent and RemoveScreen does not call UnloadContent. Screens already on the stack
        /// when LoadContent runs are loaded by its loop.
        /// </summary>
        bool isInitialized;

        bool isInSettingMode = false;

        /// <summary>
        /// Local time plus the clock offsets from the settings, rebuilt on every Update. The Time
        /// and Date properties format it.
        /// </summary>
        private DateTime dateTimeAdjusted;

        /// <summary>
        /// Stored for screens through SMItemBeingSet and SMDirection. The one-argument
        /// AdjustSetting reads ItemBeingSet to pick the category.
        /// </summary>
        private SettingItem ItemBeingSet;
        private SettingAdjustmentDirection direction;

        StorageContainer mycontainer;

        bool bladeActive = false;

        public float extendDraw = 0f;
        public int cumscore = 1;

        /// <summary>
        /// Covers the whole screen at the current orientation. It is recomputed together with the
        /// size whenever screenset is false.
        /// </summary>
        Rectangle backgroundRectangle;

        /// <summary>
        /// Edge flag for focus changes in Update. It stays true while the game is inactive, so each
        /// change resets inactivetimer only once and not on every frame.
        /// </summary>
        bool holdtriggered = false;

        /// <summary>
        /// Set whenever the media player is seen playing. Only the periodic re-check in Update
        /// clears it.
        /// </summary>
        public bool playing = false;
        public int playingSongIndex = -1;
        public int selectedCatIndex;
        public int selectedCat2Index;

        //added from Solitaire
        string battery = "";

        /// <summary>
        /// Static options shared by every instance. This class declares them but neither reads nor
        /// writes them.
        /// </summary>
        public static bool solitairemove = false;
        public static bool solitairedraw3 = false;
        public static bool solitairesound = false;
        public static bool solitairetimer = false;
        public static int solitairescore = 1;
        public static int solitairebgindex = 7;
        public static int solitairecumscore = 0;
        public static Microsoft.Xna.Framework.Graphics.Color solitairebgcolor;
        public static bool solitaireoptionsloaded = false;
        public static int solitairegamestyle = 2;
        /// <summary>
        /// When true, each Update writes the type names of all screens to the trace output after
        /// the screens have been updated.
        /// </summary>
        private bool traceEnabled;

        public bool changescore = false;
        public bool changetimer = false;
        public bool changestyle = false;
        public bool changemove = false;
        public bool changesound = false;
        public bool changecolor = false;
        public bool changedraw = false;

        public SolitaireState CurrentState;
        /// <summary>
        /// Cleared by GetDevice and filled when the selector callback runs. LoadContent passes it
        /// to LoadSettings, which waits for a device of its own if this is still null.
        /// </summary>
        StorageDevice device;
        /// <summary>
        /// State object handed to the selector. GetDeviceAsync does not read it.
        /// </summary>
        object stateobj;

        /// <summary>
        /// Read through gamebackground, which raises any value below 1 to 1.
        /// </summary>
        int mygamebackground;

        #endregion

        #region Properties

        public SpriteBatch SpriteBatch
        {
            get { return spriteBatch; }
        }

        /// <summary>
        /// The component's own property, not the Game's. LoadContent sets it to 100 milliseconds,
        /// and nothing in this class reads it back.
        /// </summary>
        public TimeSpan TargetElapsedTime { get; set; }

        public SpriteFont Font
        {
            get { return font; }
            set { font = value; }
        }

        /// <summary>
        /// gameFont shares its backing field with Font, so setting either one changes both.
        /// </summary>
        public SpriteFont gameFont
        {
            get { return font; }
            set { font = value; }
        }

        public SpriteFont menuFont
        {
            // menuFont reads and writes the same field as the 24-point font.
            get { return segoe24; }
            set { segoe24 = value; }
        }

        public Texture2D blackBackground
        {
            get { return black; }
            set { black = value; }
        }
        public Texture2D BacklightShade_Lite
        {
            get { return backlightShade_Lite; }
            set { backlightShade_Lite = value; }
        }
        public DateTime DateTimeAdjusted
        {
            get { return dateTimeAdjusted; }
            set { dateTimeAdjusted = value; }
        }

        public bool IsInSettingMode
        {
            get { return isInSettingMode; }
            set { isInSettingMode = value; }
        }

        public ZBlade.ZuneBlade MainBlade
        {
            get { return mainBlade; }
            set { mainBlade = value; }
        }

        public bool HadError
        {
            get { return hadError; }
            set { hadError = value; }
        }

        public bool IsRotated
        {
            get { return isRotated; }
            // Clearing screenset makes the next Update recompute the width, height and background
            // rectangle for the new orientation.
            set { screenset = false; isRotated = value; }
        }
        public StorageDevice Device
        {
            get { return device; }
            set { device = value; }
        }
        public Texture2D Blank
        {
            get { return blank; }
            set { blank = value; }
        }
        public Texture2D UserBackground
        {
            get { return userbackground; }
            set { userbackground = value; }
        }
        public Texture2D DefaultAlbumArt
        {
            get { return defaultAlbumArt; }
            set { defaultAlbumArt = value; }
        }
        public Texture2D HighlightAlbumArt
        {
            get { return highlightAlbumArt; }
            set { highlightAlbumArt = value; }
        }
        public Texture2D CursorTexture
        {
            get { return cursorTexture; }
            set { cursorTexture = value; }
        }
        public Texture2D CalcShell
        {
            get { return calcshell; }
            set { calcshell = value; }
        }
        public Texture2D BacklightShade
        {
            get { return backlightShade; }
            set { backlightShade = value; }
        }
        public Texture2D PresetBackground
        {
            get { return presetbackground; }
            set { presetbackground = value; }
        }
        public Texture2D BL_BatteryLow
        {
            get { return bl_batteryLow; }
            set { bl_batteryLow = value; }
        }
        public Texture2D BL_BatteryCharging
        {
            get { return bl_batteryCharging; }
            set { bl_batteryCharging = value; }
        }
        public Texture2D LoadingBar
        {
            get { return loadingbar; }
            set { loadingbar = value; }
        }
        public Texture2D LoadingBar2
        {
            get { return loadingbar2; }
            set { loadingbar2 = value; }
        }
        public SpriteFont Segoe16bold
        {
            get { return segoe16bold; }
            set { segoe16bold = value; }
        }
        public SpriteFont backupFont1
        {
            get { return backupfont1; }
            set { backupfont1 = value; }
        }
        public SpriteFont backupFont2
        {
            get { return backupfont2; }
            set { backupfont2 = value; }
        }
        public SpriteFont backupFont3
        {
            get { return backupfont3; }
            set { backupfont3 = value; }
        }
        public SpriteFont Segoe10
        {
            get { return segoe10; }
            set { segoe10 = value; }
        }
        public SpriteFont Segoe10bold
        {
            get { return segoe10bold; }
            set { segoe10bold = value; }
        }
        public SpriteFont Segoe12
        {
            get { return segoe12; }
            set { segoe12 = value; }
        }
        public SpriteFont Segoe12bold
        {
            get { return segoe12bold; }
            set { segoe12bold = value; }
        }
        public SpriteFont Segoe14
        {
            get { return segoe14; }
            set { segoe14 = value; }
        }
        public SpriteFont Segoe14bold
        {
            get { return segoe14bold; }
            set { segoe14bold = value; }
        }
        public SpriteFont Segoe16
        {
            get { return segoe16; }
            set { segoe16 = value; }
        }
        public SpriteFont Segoe8
        {
            get { return segoe8; }
            set { segoe8 = value; }
        }
        public Texture2D Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }
        public Texture2D Email
        {
            get { return email; }
            set { email = value; }
        }
        public Texture2D Mouse1
        {
            get { return mouse1; }
            set { mouse1 = value; }
        }
        public Texture2D Mouse2
        {
            get { return mouse2; }
            set { mouse2 = value; }
        }
        public StorageContainer MyContainer
        {
            get { return mycontainer; }
            set { mycontainer = value; }
        }
        public GameTime myGameTime
        {
            get { return mygametime; }
            set { mygametime = value; }
        }

        //used for Solitaire
        public SolitaireState solitaireState { get; set; }

        public Texture2D Mouse3
        {
            get { return mouse3; }
            set { mouse3 = value; }
        }
        public Texture2D AlbumArt
        {
            get { return albumart; }
            set { albumart = value; }
        }
        public Texture2D WhiteBG
        {
            get { return whiteBG; }
            set { whiteBG = value; }
        }
        public Texture2D CFLogo
        {
            get { return cf; }
            set { cf = value; }
        }
        public Texture2D CardFont
        {
            get { return cardFont; }
            set { cardFont = value; }
        }
        public ZTSettings Settings
        {
            get { return settings; }
            set { settings = value; }
        }
        public Texture2D Mouse4
        {
            get { return mouse4; }
            set { mouse4 = value; }
        }
        public Texture2D Mouse5
        {
            get { return mouse5; }
            set { mouse5 = value; }
        }
        public Texture2D ZTLogo1
        {
            get { return ztlogo1; }
            set { ztlogo1 = value; }
        }
        public Rectangle BackgroundRectangle
        {
            get { return backgroundRectangle; }
            set { backgroundRectangle = value; }
        }

        public List<Picture> Pictures
        {
            get { return pictures; }
            set { pictures = value; }
        }
         
        public String Time
        {
            // Both strings come from the adjusted clock, so they include the offsets from the
            // settings, and they are formatted for the current culture.
            get { return dateTimeAdjusted.ToLongTimeString(); }
        }

        public String Date
        {
            get { return dateTimeAdjusted.ToLongDateString(); }
        }

        public String userName
        {
            get { return myUserName; }
            set { myUserName = value; }
        }

        public bool BladeActive
        {
            get { return bladeActive; }
            set { bladeActive = value; }

        }
        public String Artist
        {
            get { return artist; }
            set { artist = value; }
        }
        public String Album
        {
            get { return album; }
            set { album = value; }
        }
        public String Song
        {
            get { return song; }
            set { song = value; }
        }

        public bool HoldTriggered
        {
            get { return holdtriggered; }
            set { holdtriggered = value; }
        }

        public bool CheckPlugged
        {
            get { return checkplugged; }
            set { checkplugged = value; }
        }
        public String Battery
        {
            get { return battery; }
            set { battery = value; }
        }

        public bool BackIsDown
        {
            get { return backisdown; }
            set { backisdown = value; }
        }

        public bool IsInDebugMode
        {
            get { return isindebugmode; }
            set { isindebugmode = value; }
        }

        public bool BIsDown
        {
            get { return bisdown; }
            set { bisdown = value; }
        }

        public bool AIsDown
        {
            get { return aisdown; }
            set { aisdown = value; }
        }

        public bool LeftIsDown
        {
            get { return leftisdown; }
            set { leftisdown = value; }
        }

        public bool DownIsDown
        {
            get { return downisdown; }
            set { downisdown = value; }
        }

        public bool RightIsDown
        {
            get { return rightisdown; }
            set { rightisdown = value; }
        }
        public bool UpIsDown
        {
            get { return upisdown; }
            set { upisdown = value; }
        }

        public int BTimer
        {
            get { return btimer; }
            set { btimer = value; }
        }
        public int InactiveTimer
        {
            get { return inactivetimer; }
            set { inactivetimer = value; }
        }
        public int VolumeTimer
        {
            get { return volumetimer; }
            set { volumetimer = value; }
        }

        public bool WasPluggedIn
        {
            get { return waspluggedin; }
            set { waspluggedin = value; }
        }

        public bool HalfDark
        {
            get { return halfdark; }
            set { halfdark = value; }
        }

        public bool TotalDark
        {
            get { return totaldark; }
            set { totaldark = value; }
        }

        public bool IsPluggedIn
        {
            get { return ispluggedin; }
            set { ispluggedin = value; }
        }

        public bool UnpluggedWarning
        {
            get { return unpluggedwarning; }
            set { unpluggedwarning = value; }
        }

        public int UnpluggedTimer
        {
            get { return unpluggedtimer; }
            set { unpluggedtimer = value; }
        }

        public int ScreensActive
        {
            get { return screensActive; }
            set { screensActive = value; }
        }

        public int ScreenHeight
        {
            get { return screenHeight; }
            set { screenHeight = value; }
        }

        public int ScreenWidth
        {
            get { return screenWidth; }
            set { screenWidth = value; }
        }

        public int CurrentlySelectedBackgroundIndex
        {
            get { return currentlySelectedBackgroundIndex; }
            set { currentlySelectedBackgroundIndex = value; } 
        }

        public SettingItem SMItemBeingSet
        {
            get { return ItemBeingSet; }
            set { ItemBeingSet = value; }
        }

        public SettingAdjustmentDirection SMDirection
        {
            get { return direction; }
            set { direction = value; }
        }

        public bool TraceEnabled
        {
            get { return traceEnabled; }
            set { traceEnabled = value; }
        }

        public int gamebackground
        {
            get {
                // Values below 1, including the default 0, are raised to 1 and stored when read,
                // so a reader never sees a value under 1.
                if (mygamebackground < 1)
                    mygamebackground = 1;
                return mygamebackground; }
            set { mygamebackground = value; }
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Parses an optional leading minus followed by decimal digits, skipping spaces and
        /// stopping at the first other character. For example, "-1 2x" reads 1, skips the space,
        /// makes 12 at the 2 and stops at x, giving -12. "abc" and a lone "-" give 0. An empty
        /// string throws because s[0] is read first. Digits beyond the int range wrap, because the
        /// arithmetic is unchecked by default.
        /// </summary>
        static public int StringToInt(string s)

        {
            int length = s.Length;
            int pos = 0, ret = 0;
            int dig = 0;
            bool neg = false;
            int sPos = 0;
            // A minus counts as a sign only in the first position. A leading plus stops parsing at
            // once and gives 0.
            if( s[0] == '-' ){
                neg = true;
                sPos = 1;  
            }
            pos = sPos;
            while (pos < length)
            {
                if( s[pos] == ' ')
                {}  else if (s[pos] >= '0' && s[pos] <= '9') {
                   dig = s[pos] - '0';
                   // The first digit needs no shift because ret is still 0. Each later digit
                   // shifts the total one decimal place first.
                   if (pos > sPos)
                      ret *= 10;
                   ret += dig;
              } else {
              break;
               }
               pos++;
               }
            if(neg)
                ret = -1 * ret;

            return ret;
        }

        /// <summary>
        /// InputState gets a reference to this manager. Content is not loaded here but in
        /// LoadContent, once the graphics device exists.
        /// </summary>
        public ScreenManager(Game game)
            : base(game)
        {
            // Create the input state manager.
            input = new InputState(this);
        }

        /// <summary>
        /// Builds the same state as the other constructor, for the error game type.
        /// </summary>
        public ScreenManager(ZuneTools.Error game, bool iserrorpage)
            : base(game)
        {
            // Create the input state manager.
            input = new InputState(this); 
        }

        /// <summary>
        /// Only the base initialization runs here. The one-time setup waits until the first Update,
        /// after the settings have been loaded.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
        }
 
        /// <summary>
        /// The order of calls matters. InitializeMediaLibrary matches each picture name against
        /// settings.Background, so LoadSettings has to run before it. The screens load last, once
        /// the sprite batch, the settings and the pictures exist.
        /// </summary>
        protected override void LoadContent()
        {
            GetDevice();

            ContentManager content = this.Game.Content;

            spriteBatch = new SpriteBatch(GraphicsDevice);
            
            // GetDevice above only requests the device asynchronously; LoadSettings waits for one
            // when it has not arrived yet.
            LoadSettings(device);

            InitializeMediaLibrary();

            this.TargetElapsedTime = TimeSpan.FromMilliseconds(100);

            // Screens pushed before this point get their content here, because AddScreen loads
            // content itself only after the first Update.
            foreach (GameScreen screen in screens)
                screen.LoadContent();

        }


        /// <summary>
        /// Unloads every screen still on the stack, in list order from bottom to top.
        /// </summary>
        protected override void UnloadContent()
        {

            foreach (GameScreen screen in screens)
            {
                screen.UnloadContent();
            }
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Runs once per frame in this order: input, one-time setup, the screen pass, focus timers,
        /// the playback check, the clock, and the screen size.
        /// </summary>
        public override void Update(GameTime gameTime)
        {

            mygametime = gameTime;
            
            // Read the keyboard and gamepad.
            input.Update();

            // This one-time setup runs on the first Update, after LoadContent has already loaded
            // the settings and the picture list, and before any screen updates, so a screen added
            // in this frame gets its content loaded and sees the user name.
            if (!isInitialized)
            {
                // Debug mode is taken from the debugger state on the first frame only. Later it
                // changes only through IsInDebugMode.
                if (Debugger.IsAttached) isindebugmode = true;
                GC.Collect();
                // A null saved name falls back to a fixed default. An empty string is kept as it
                // is.
                if (Settings.userName == null)
                {
                    myUserName = "Bob Dole";
                }
                else
                {
                    myUserName = Settings.userName;
                }
                // A saved "none" or an empty picture library leaves no background.
                UpdateBackgroundPictureResource();
                isInitialized = true;          
            }

            // Make a copy of the master screen list, to avoid confusion if
            // the process of updating one screen adds or removes others.
            screensToUpdate.Clear();

            foreach (GameScreen screen in screens)
                screensToUpdate.Add(screen);

            // Focus starts out taken when the game window is inactive, so no screen handles input
            // in that frame, though every screen still updates.
            bool otherScreenHasFocus = !this.Game.IsActive;
            bool coveredByOtherScreen = false;

            // Loop as long as there are screens waiting to be updated.
            while (screensToUpdate.Count > 0)
            {
                // Pop the topmost screen off the waiting list.
                GameScreen screen = screensToUpdate[screensToUpdate.Count - 1];

                screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

                // Update the screen.
                screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                // Screens that are transitioning off or hidden are still updated, but they neither
                // take input nor cover the screens below them.
                if (screen.ScreenState == ScreenState.TransitionOn ||
                    screen.ScreenState == ScreenState.Active)
                {

                    // If this is the first active screen we came across,
                    // give it a chance to handle input.
                    if (!otherScreenHasFocus)
                    {
                        screen.HandleInput(input);

                        // Marking focus as taken means only this topmost active screen sees input
                        // in this frame.
                        otherScreenHasFocus = true;
                    }

                    // If this is an active non-popup, inform any subsequent
                    // screens that they are covered by it.
                    if (!screen.IsPopup)
                        coveredByOtherScreen = true;
                }
            }

            // Print debug trace?
            if (traceEnabled)
                TraceScreens();

            // The two checks flip holdtriggered at each focus change. Losing focus sets
            // inactivetimer to 1999 once, and regaining it sets the timer back to 0 once.
            if (this.Game.IsActive)
            {
                if (holdtriggered)
                {
                    inactivetimer = 0;
                    holdtriggered = false;
                }
            }

            if (!this.Game.IsActive)
            {
                if (!holdtriggered)
                {
                    inactivetimer = 1999;
                    holdtriggered = true;
                }
            }



            // inittimer counts frames while the playing flag is set and is reset whenever playback
            // is seen. Once it passes 1000, the playing flag is re-read from the player state, so a
            // stop is only noticed after that many frames.
            if (playing)
                inittimer++;

            //Bgm
                if (MediaPlayer.State == MediaState.Playing)
                {
                    playing = true;
                    inittimer = 0;
                }
                    

                // Example: with playing true and the player paused, inittimer rises by 1 each
                // frame. At 1001 the state is read again, playing becomes false, and the counter
                // restarts at 0.
                if (inittimer > 1000)
                {
                    if (MediaPlayer.State == MediaState.Playing)
                    {
                        playing = true;
                    }
                    else
                    {
                        playing = false;
                    }
                inittimer = 0;
                }


            //End Music Reloading

            //Time Management

            dateTimeAdjusted = DateTime.Now;

            // Offsets apply from the largest unit down. AddMonths clamps the day, so one month
            // added to January 31 gives the last day of February. Any Add that leaves DateTime's
            // range throws.
            dateTimeAdjusted = dateTimeAdjusted.AddYears(settings.clockYears);
            dateTimeAdjusted = dateTimeAdjusted.AddMonths(settings.clockMonths);
            dateTimeAdjusted = dateTimeAdjusted.AddDays(settings.clockDays);
            dateTimeAdjusted = dateTimeAdjusted.AddHours(settings.clockHours);
            dateTimeAdjusted = dateTimeAdjusted.AddMinutes(settings.clockMinutes);
            dateTimeAdjusted = dateTimeAdjusted.AddSeconds(settings.clockSeconds);
            //End Time Managment

            if (!screenset)
            {
                // Rotated means landscape at 320 by 240. Otherwise the layout is portrait at 240
                // by 320.
                if (isRotated)
                {
                    screenWidth = 320;
                    screenHeight = 240;
                    backgroundRectangle = new Rectangle(0, 0, ScreenWidth, ScreenHeight);
                }
                else
                {
                    screenWidth = 240;
                    screenHeight = 320;
                    backgroundRectangle = new Rectangle(0, 0, ScreenWidth, ScreenHeight);
                }

                screenset = true;
            }

        }

        /// <summary>
        /// Cycles the background through -1, meaning none, and each picture index, then writes the
        /// picture name or an empty string into settings and reloads the texture. With 3 pictures,
        /// incrementing from 2 reaches 3, which wraps to -1. Decrementing from -1 reaches -2, which
        /// wraps to 2. getSettingCategory throws for any item other than Background. With no
        /// pictures the index stays as it is and only the reload runs.
        /// </summary>
        public void AdjustSetting(SettingAdjustmentDirection adjustmentDirection)
        {
            SettingCategory category = getSettingCategory(this.ItemBeingSet);

            switch (category)
            {
                case SettingCategory.Background:
                    if (pictures.Count > 0)
                    {
                        // The else branch covers any other item mapped to this category. It clears
                        // the saved background and sets the index to none.
                        if (this.ItemBeingSet == SettingItem.Background)
                        {
                            if (adjustmentDirection == SettingAdjustmentDirection.Increment)
                            {
                                currentlySelectedBackgroundIndex++;

                                if ((currentlySelectedBackgroundIndex >= pictures.Count))
                                {
                                    currentlySelectedBackgroundIndex = -1;
                                }
                            }
                            else
                            {
                                currentlySelectedBackgroundIndex--;

                                if (currentlySelectedBackgroundIndex < -1)
                                {
                                    currentlySelectedBackgroundIndex = pictures.Count - 1;
                                }
                            }

                            if (currentlySelectedBackgroundIndex == -1)
                            {
                                settings.Background = "";
                            }
                            else
                            {
                                settings.Background = pictures[currentlySelectedBackgroundIndex].Name;
                            }
                        }
                        else
                        {
                            settings.Background = "";
                            currentlySelectedBackgroundIndex = -1;
                        }

                    }
                    break;
            }
            // Runs even when nothing changed, so the current texture is always disposed and
            // fetched again.
            UpdateBackgroundPictureResource();
        }

        /// <summary>
        /// This is the same cycle as the other overload, but the category and the item come from
        /// the item passed in.
        /// </summary>
        public void AdjustSetting(SettingAdjustmentDirection adjustmentDirection, SettingItem myItemBeingSet)
        {
            SettingCategory category = getSettingCategory(myItemBeingSet);

            switch (category)
            {
                case SettingCategory.Background:
                    if (pictures.Count > 0)
                    {
                        if (myItemBeingSet == SettingItem.Background)
                        {
                            if (adjustmentDirection == SettingAdjustmentDirection.Increment)
                            {
                                currentlySelectedBackgroundIndex++;

                                if ((currentlySelectedBackgroundIndex >= pictures.Count))
                                {
                                    currentlySelectedBackgroundIndex = -1;
                                }
                            }
                            else
                            {
                                currentlySelectedBackgroundIndex--;

                                if (currentlySelectedBackgroundIndex < -1)
                                {
                                    currentlySelectedBackgroundIndex = pictures.Count - 1;
                                }
                            }

                            if (currentlySelectedBackgroundIndex == -1)
                            {
                                settings.Background = "";
                            }
                            else
                            {
                                settings.Background = pictures[currentlySelectedBackgroundIndex].Name;
                            }
                        }
                        else
                        {
                            settings.Background = "";
                            currentlySelectedBackgroundIndex = -1;
                        }

                    }
                    break;
            }
            // This overload reads only its argument and leaves the stored ItemBeingSet unchanged.
            UpdateBackgroundPictureResource();
        }

        /// <summary>
        /// Rebuilds pictures from a new MediaLibrary and points currentlySelectedBackgroundIndex at
        /// the picture whose name equals the saved background. If several pictures share that name,
        /// the last one wins. When no name matches, the index keeps whatever value it had. An empty
        /// or null saved name never matches.
        /// </summary>
        public void InitializeMediaLibrary()
        {
            mediaLibrary = new MediaLibrary();
            // The capacity is preset to the library count, so adding the pictures does not make
            // the list grow.
            pictures = new List<Picture>(mediaLibrary.Pictures.Count);

            int index = 0;
            foreach (Picture picture in mediaLibrary.Pictures)
            {
                pictures.Add(picture);

                if (settings.Background != null && settings.Background != "" && picture.Name == settings.Background)
                {
                    currentlySelectedBackgroundIndex = index;
                }

                index++;
            }
        }

        /// <summary>
        /// Releases the current background texture and loads the one at
        /// currentlySelectedBackgroundIndex. The index is first forced to -1 when the saved name is
        /// empty or there are no pictures. If the texture comes back already disposed, the library
        /// is rebuilt, which also matches the index by name again, and the texture is fetched one
        /// more time.
        /// </summary>
        public void UpdateBackgroundPictureResource()
        {
            // Setting the field to null after disposal lets FadeBackBufferToBlack fall back to
            // black when no new texture is loaded.
            if (userbackground != null)
            {
                userbackground.Dispose();
                userbackground = null;
            }

            if (settings.Background == "" || pictures.Count == 0)
            {
                currentlySelectedBackgroundIndex = -1;
            }
           
            if(currentlySelectedBackgroundIndex == -1)
            {
                Background = "";
            }
            
            if (currentlySelectedBackgroundIndex != -1)
            {

                userbackground = pictures[currentlySelectedBackgroundIndex].GetTexture(this.Game.Services);
                if (userbackground.IsDisposed)
                {
                    InitializeMediaLibrary();
                    GC.Collect();
                    userbackground = pictures[currentlySelectedBackgroundIndex].GetTexture(this.Game.Services);
                }
            }

        }

        /// <summary>
        /// Saves through SaveSettings first. In debug mode it then traces the background, and the
        /// catch handles a null Background, whose ToString throws.
        /// </summary>
        public void SaveData()
        {
            SaveSettings(device);

            if (isindebugmode)
            {
                try
                {
                    Trace.Write("Settings Saved\n\n"
                        + "Background: " + Settings.Background.ToString()
                        + "\n\n");
                }
                catch
                {
                    Trace.Write("Settings Saved\n\n"
                        +"Background: Error Grabbing Background "
                        +"\n\n");
                }

            }
        }

        /// <summary>
        /// Starts the storage device selector for player one unless the guide is already showing.
        /// device is cleared first, so null shows that no result has arrived. GetDeviceAsync stores
        /// the device when the selector finishes.
        /// </summary>
        public void GetDevice()
        {
            if (!Guide.IsVisible)
            {
                device = null;
                AsyncCallback x = new AsyncCallback(GetDeviceAsync);
                stateobj = "GetDevice for Player One";
                Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, x, stateobj);
            }
        }


        /// <summary>
        /// Completion callback for the selector started in GetDevice. The device it returns
        /// replaces the field.
        /// </summary>
        void GetDeviceAsync(IAsyncResult result)
        {
            device = Guide.EndShowStorageDeviceSelector(result);
        }

        #region Settings

        /// <summary>
        /// Deserializes ZTSettings from settings.xml in the container. A missing file or a parse
        /// failure leaves settings as it was, and defaults are created when nothing is loaded. The
        /// device argument is a local copy, so a device fetched here is not stored in the field.
        /// </summary>
        public void LoadSettings(StorageDevice device)
        {
            // The selector begun by GetDevice may not have completed yet, so the device is waited
            // on here, as SaveSettings does.
            if (device == null)
            {
                IAsyncResult async = Guide.BeginShowStorageDeviceSelector(null, null);
                // Polls until the selector reports completion and only then reads its result.
                while (!async.IsCompleted) { }
                device = Guide.EndShowStorageDeviceSelector(async);
            }

            //First open the save container.
            StorageContainer myContainer = device.OpenContainer("ZuneTools");

            //Now string together a path to the file.
            string filename = Path.Combine(myContainer.Path, "settings.xml");

            //If that (Bolded) file exists...
            if (File.Exists(filename))
            {
                //If we're debugging...
                if (Debugger.IsAttached)
                {
                    //Go through this process:

                    using (TextReader reader = new StreamReader(filename))
                    {
                        //DEBUGGING: We're writing out the text of the file to the console!
                        string fileContents = reader.ReadToEnd();
                        Trace.WriteLine(fileContents);
                    }
                }
                // A parse failure is only traced. settings keeps its previous value, and the null
                // check below supplies defaults when there was none. A result of another type also
                // yields null through the as cast.
                try
                {
                    //Open the file in question. The using block closes it when deserializing fails.
                    using (FileStream fileStream = File.Open(filename, FileMode.Open))
                    {
                        //We're using an XmlSerializer to help us get this thing done!
                        XmlSerializer serializer = new XmlSerializer(typeof(ZTSettings));

                        //WE're deserializing it, so we are getting our data from the stream, in general.
                        settings = serializer.Deserialize(fileStream) as ZTSettings;

                        //Finally, please close the stream, as I have things I need to do.
                        fileStream.Close();
                    }
                }
                catch(Exception e)
                {
                    //If something goes wrong, debug.
                    Trace.WriteLine(e.ToString());
                }
            }
            
            //I'm finally through with accessing this file.
            myContainer.Dispose();

            //If our settings are null...
            if (settings == null)
            {
                //Reinitialize the (Bolded) settings.
                settings = new ZTSettings();
            }
            
        }

        
        /// <summary>
        /// Serializes the current settings to settings.xml in the container. The device used is the
        /// one the selector returns here, not the argument passed in.
        /// </summary>
        public void SaveSettings(StorageDevice device)
        {

            IAsyncResult async = Guide.BeginShowStorageDeviceSelector(null, null);
            while (!async.IsCompleted) { }
            device = Guide.EndShowStorageDeviceSelector(async);

            //Open a StorageContainer.
            StorageContainer myContainer = device.OpenContainer("ZuneTools");

            //Construct a file path using Path.Combine.
            string filename = Path.Combine(myContainer.Path, "settings.xml");

            //Open (CREATE) the file.

            FileStream fileStream = new FileStream(filename, FileMode.Create);

            //Write the file. HOW?WITH THIS LITTLE GEM
            XmlSerializer serializer = new XmlSerializer(typeof(ZTSettings));
            // FileMode.Create truncates any existing file, so this XML replaces the earlier
            // contents entirely.
            serializer.Serialize(fileStream, settings);


            //Close the file.
            fileStream.Close();

            //Dispose the container.
            myContainer.Dispose();

        }

        public void NYEMessage()
        {
            AddScreen(new MessageBoxScreen("Sorry!", "This feature has not yet been\nimplemented.", false));
        }

        public void ZOMessage()
        {
            AddScreen(new MessageBoxScreen("Sorry!", "This feature is not available on x86.", false));
        }

        /// <summary>
        /// Chooses the music view from Settings.MusicEngineNumber. Engine 1, or any earlier error,
        /// opens the guide. Engine 2 starts the blade when it is inactive and pushes its screen,
        /// falling back to the guide if that throws. Engine 3 pushes the music menu. Any other
        /// number does nothing.
        /// </summary>
        public void ShowMusicScreen()
        {
            if (HadError || Settings.MusicEngineNumber == 1)
            {
                if (!Guide.IsVisible)
                    Guide.Show();
            }
            else if (Settings.MusicEngineNumber == 2)
            {
                try
                {
                    if (!MainBlade.IsActive)
                        MainBlade.Status = ZBlade.BladeStatus.Playing;

                    AddScreen(new ZuneBladeOutScreen(this));
                }
                catch
                {
                    if (!Guide.IsVisible)
                        Guide.Show();
                }
            }
            else if (Settings.MusicEngineNumber == 3)
            {
                AddScreen(new MusicMenuScreen());
            }
        }

        /// <summary>
        /// Background is the only item this maps, so any other value throws
        /// InvalidOperationException.
        /// </summary>
        public static SettingCategory getSettingCategory(SettingItem settingItem)
        {
            switch (settingItem)
            {
                case SettingItem.Background:
                    return SettingCategory.Background;
            }

            throw new InvalidOperationException("Unknown category for the specified setting");
        }

        /// <summary>
        /// Seeds the user copy from the title's Content/Textfiles when overwrite is set or when no
        /// copy exists yet, then appends each line of that copy to the caller's list. When
        /// containerfolder is non-null, the file lives in that subfolder of the container.
        /// Nothing happens when no device is returned.
        /// </summary>
        public void LoadPreTextFile(string textfile, string containerfolder, List<string> lines, bool overwrite)
        {

            IAsyncResult x = Guide.BeginShowStorageDeviceSelector(null, null);
            while (!x.IsCompleted) { }
            StorageDevice device = Guide.EndShowStorageDeviceSelector(x);

            string filePath = "";
            if (containerfolder != null)
            {
                // A forward slash joins folder and name here. Path.Combine then adds the container
                // path, and ".txt" is appended at each use.
                filePath = containerfolder + "/" + textfile;
            }
            else
            {
                filePath = textfile;
            }

            if (device != null)
            {
                StorageContainer myContainer = device.OpenContainer("ZuneTools");
                if (containerfolder != null)
                {
                    if (!Directory.Exists(Path.Combine(myContainer.Path, containerfolder)))
                    {
                        Directory.CreateDirectory(Path.Combine(myContainer.Path, containerfolder));
                    }
                }

                // With overwrite set, the bundled file replaces the user copy on every call and
                // discards edits. Otherwise it is copied only when no user copy exists.
                if (overwrite)
                    File.Copy(StorageContainer.TitleLocation + "/Content/Textfiles/" + textfile + ".txt", Path.Combine(myContainer.Path, filePath + ".txt"), true);
                else
                {
                    if (!File.Exists(Path.Combine(myContainer.Path, filePath + ".txt")))
                    {
                        File.Copy(StorageContainer.TitleLocation + "/Content/Textfiles/" + textfile + ".txt", Path.Combine(myContainer.Path, filePath + ".txt"), true);
                    }
                }

                StreamReader sr = null;

                sr = new StreamReader(Path.Combine(myContainer.Path, filePath + ".txt"));
                string line;

                // Lines are appended, so any entries already in the caller's list stay in front of
                // them.
                while ((line = sr.ReadLine()) != null)
                    lines.Add(line);

                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }

                myContainer.Dispose();
            }
        }

        /// <summary>
        /// Seeds the user copy the same way as LoadPreTextFile, then returns the whole file as one
        /// string with each line followed by a newline. A file with lines a and b gives "a\nb\n",
        /// and CRLF endings become plain newlines. Returns an empty string when no device is
        /// returned.
        /// </summary>
        public string LoadTextFile(string textfile, string containerfolder, bool overwrite)
        {
            IAsyncResult x = Guide.BeginShowStorageDeviceSelector(null, null);
            while (!x.IsCompleted) { }
            StorageDevice device = Guide.EndShowStorageDeviceSelector(x);

            string line;

            string filePath = "";

            string textdocument = "";

            if (containerfolder != null)
            {
                filePath = containerfolder + "/" + textfile;
            }
            else
            {
                filePath = textfile;
            }


            if (device != null)
            {
                StorageContainer myContainer = device.OpenContainer("ZuneTools");
                if (containerfolder != null)
                {
                    if (!Directory.Exists(Path.Combine(myContainer.Path, containerfolder)))
                    {
                        Directory.CreateDirectory(Path.Combine(myContainer.Path, containerfolder));
                    }
                }

                if (overwrite)
                    File.Copy(StorageContainer.TitleLocation + "/Content/Textfiles/" + textfile + ".txt", Path.Combine(myContainer.Path, filePath + ".txt"), true);
                else
                {
                    if (!File.Exists(Path.Combine(myContainer.Path, filePath + ".txt")))
                    {
                        File.Copy(StorageContainer.TitleLocation + "/Content/Textfiles/" + textfile + ".txt", Path.Combine(myContainer.Path, filePath + ".txt"), true);
                    }
                }

                StreamReader sr = null;

                sr = new StreamReader(Path.Combine(myContainer.Path, filePath + ".txt"));

                while ((line = sr.ReadLine()) != null)
                    textdocument = textdocument + line + "\n";

                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }

                myContainer.Dispose();

            }

            return textdocument;

        }

        /// <summary>
        /// The bundled file is seeded first, but the writer then truncates it. The result holds
        /// exactly the given lines, then savestring, then a dashed separator.
        /// </summary>
        public void SaveTextFile(string textfile, string containerfolder, List<string> lines, bool overwrite, string savestring)
        {

            IAsyncResult x = Guide.BeginShowStorageDeviceSelector(null, null);
            while (!x.IsCompleted) { }
            StorageDevice device = Guide.EndShowStorageDeviceSelector(x);

            string filePath = "";
            if (containerfolder != null)
            {
                filePath = containerfolder + "/" + textfile;
            }
            else
            {
                filePath = textfile;
            }

                if (device != null)
                {
                    StorageContainer myContainer = device.OpenContainer("ZuneTools");
                    if (containerfolder != null)
                    {
                        if (!Directory.Exists(Path.Combine(myContainer.Path, containerfolder)))
                        {
                            Directory.CreateDirectory(Path.Combine(myContainer.Path, containerfolder));
                        }
                    }

                    if (overwrite)
                        File.Copy(StorageContainer.TitleLocation + "/Content/Textfiles/" + textfile + ".txt", Path.Combine(myContainer.Path, filePath + ".txt"), true);
                    else
                    {
                        if (!File.Exists(Path.Combine(myContainer.Path, filePath + ".txt")))
                        {
                            File.Copy(StorageContainer.TitleLocation + "/Content/Textfiles/" + textfile + ".txt", Path.Combine(myContainer.Path, filePath + ".txt"), true);
                        }
                    }

                    // Opening a StreamWriter on a path truncates the file, so the bundled copy
                    // above only guarantees that the folder and file exist.
                    StreamWriter writer = new StreamWriter(Path.Combine(myContainer.Path, filePath + ".txt"));

                    for (int j = 0; j < lines.Count; j++)
                    {
                        writer.WriteLine(lines[j]);
                    }
                    // For example, with lines a and b and savestring s, the file reads a, b, s and
                    // then the dashed line.
                    writer.WriteLine(savestring);
                    writer.WriteLine("--------------------");
                    writer.Flush();
                    writer.Close();
                    myContainer.Dispose();
                }

        }

        /// <summary>
        /// Works like the other overload but writes two trailing strings, savestring and then
        /// savestring2, before the dashed separator.
        /// </summary>
        public void SaveTextFile(string textfile, string containerfolder, List<string> lines, bool overwrite, string savestring, string savestring2)
        {

            IAsyncResult x = Guide.BeginShowStorageDeviceSelector(null, null);
            while (!x.IsCompleted) { }
            StorageDevice device = Guide.EndShowStorageDeviceSelector(x);


            string filePath = "";
            if (containerfolder != null)
            {
                filePath = containerfolder + "/" + textfile;
            }
            else
            {
                filePath = textfile;
            }

                if (device != null)
                {
                    StorageContainer myContainer = device.OpenContainer("ZuneTools");
                    if (containerfolder != null)
                    {
                        if (!Directory.Exists(Path.Combine(myContainer.Path, containerfolder)))
                        {
                            Directory.CreateDirectory(Path.Combine(myContainer.Path, containerfolder));
                        }
                    }

                    if (overwrite)
                        File.Copy(StorageContainer.TitleLocation + "/Content/Textfiles/" + textfile + ".txt", Path.Combine(myContainer.Path, filePath + ".txt"), true);
                    else
                    {
                        if (!File.Exists(Path.Combine(myContainer.Path, filePath + ".txt")))
                        {
                            File.Copy(StorageContainer.TitleLocation + "/Content/Textfiles/" + textfile + ".txt", Path.Combine(myContainer.Path, filePath + ".txt"), true);
                        }
                    }

                    StreamWriter writer = new StreamWriter(Path.Combine(myContainer.Path, filePath + ".txt"));

                    for (int j = 0; j < lines.Count; j++)
                    {
                        writer.WriteLine(lines[j]);
                    }
                    writer.WriteLine(savestring);
                    writer.WriteLine(savestring2);
                    writer.WriteLine("--------------------");

                    writer.Flush();
                    writer.Close();
                    myContainer.Dispose();
                }

        }

        /// <summary>
        /// Rewrites the file from the given lines, leaving out every index j with firstLine &lt;= j
        /// &lt;= lastLine, inclusive. For example, with 5 lines and a range of 1..2, lines 0, 3 and
        /// 4 are kept. An empty range, where firstLine &gt; lastLine, keeps all the lines.
        /// </summary>
        public void removeLineFromTextFile(string textfile, string containerfolder, List<string> lines, bool overwrite,int firstLine, int lastLine)
        {

            IAsyncResult x = Guide.BeginShowStorageDeviceSelector(null, null);
            while (!x.IsCompleted) { }
            StorageDevice device = Guide.EndShowStorageDeviceSelector(x);

            string filePath = "";
            if (containerfolder != null)
            {
                filePath = containerfolder + "/" + textfile;
            }
            else
            {
                filePath = textfile;
            }



            if (device != null)
            {
                StorageContainer myContainer = device.OpenContainer("ZuneTools");
                if (containerfolder != null)
                {
                    if (!Directory.Exists(Path.Combine(myContainer.Path, containerfolder)))
                    {
                        Directory.CreateDirectory(Path.Combine(myContainer.Path, containerfolder));
                    }
                }

                if (overwrite)
                    File.Copy(StorageContainer.TitleLocation + "/Content/Textfiles/" + textfile + ".txt", Path.Combine(myContainer.Path, filePath + ".txt"), true);
                else
                {
                    if (!File.Exists(Path.Combine(myContainer.Path, filePath + ".txt")))
                    {
                        File.Copy(StorageContainer.TitleLocation + "/Content/Textfiles/" + textfile + ".txt", Path.Combine(myContainer.Path, filePath + ".txt"), true);
                    }
                }

                StreamWriter writer = new StreamWriter(Path.Combine(myContainer.Path, filePath + ".txt"));

                for (int j = 0; j < lines.Count; j++)
                {
                    // Both bounds are inclusive and are compared only against valid indices.
                    // Negative or oversized bounds just match fewer lines, so a range of -5 to 0
                    // drops only index 0.
                    if ((firstLine <= j) && (lastLine >= j))
                    { }
                    else
                    {
                        writer.WriteLine(lines[j]);
                    }

                }

                writer.Flush();
                writer.Close();
                myContainer.Dispose();
            }

        }

        #endregion

        /// <summary>
        /// Writes the type names of all screens, bottom first and separated by commas, as a single
        /// trace line.
        /// </summary>
        private void TraceScreens()
        {
            List<string> screenNames = new List<string>();

            foreach (GameScreen screen in screens)
                screenNames.Add(screen.GetType().Name);

            System.Diagnostics.Trace.WriteLine(string.Join(", ", screenNames.ToArray()));
        }


        /// <summary>
        /// Screens draw in stack order and hidden ones are skipped, so a screen pushed later
        /// appears over the ones below it. The overlay comes after all screens and dims the whole
        /// frame. DimLight 1 uses the light shade, 2 the full shade, 3 both, and 4 the full shade
        /// twice. Any other value draws no overlay.
        /// </summary>
        public override void  Draw(GameTime gameTime)
        {
            foreach (GameScreen screen in screens) 
            {
                if (screen.ScreenState == ScreenState.Hidden)
                    continue;

                else
                    screen.Draw(gameTime);
            }

            if (Settings.DimLight == 1)
            {
                //draw backlight_lite
                spriteBatch.Begin();
                spriteBatch.Draw(this.BacklightShade_Lite, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.End();
            }
            else if (Settings.DimLight == 2)
            {
                //draw backlightShade
                spriteBatch.Begin();
                spriteBatch.Draw(this.BacklightShade, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.End();
            }
            else if (Settings.DimLight == 3)
            {
                //draw backlight_lite, then Backlight
                spriteBatch.Begin();
                spriteBatch.Draw(this.BacklightShade, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.Draw(this.BacklightShade_Lite, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.End();
            }
            else if (Settings.DimLight == 4)
            {
                //draw backlight, then backlight again
                spriteBatch.Begin();
                spriteBatch.Draw(this.BacklightShade, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.Draw(this.BacklightShade, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.End();
            }
        }

        #region Word Wrap

        /// <summary>
        /// Breaks in_string into lines that fit the given width, or ScreenWidth when the width is
        /// 0, and splits only at spaces. For example, "aa bb cc dd" at a width that holds "aa bb"
        /// but not "aa bb cc" gives "aa bb\ncc dd". The last word is joined after a space without
        /// any width check, and no break is made inside a word wider than the limit.
        /// </summary>
        public String wordwrap(String in_string, SpriteFont in_font, int mywidth)
        {

            int x;
            int screenwidthint;

            string currentline = "";
            string worditer = "";
            string newstring = "";

            if (mywidth == 0)
            {
                screenwidthint = ScreenWidth;
            }
            else
            {
                screenwidthint = mywidth;
            }

            for (x = 0; x < in_string.Length; x++)
            {
                if (in_string[x].CompareTo(' ') == 0)
                { // increment whenever we see a space, so we can store the string and make a newline eventually
                    // The test adds the word's width to the width of the current line plus one
                    // space, each measured separately, and compares the sum against the limit.
                    if (in_font.MeasureString(worditer).X + in_font.MeasureString(currentline + " ").X > screenwidthint)
                    {
                        newstring = newstring + currentline + "\n";
                        currentline = worditer;
                        worditer = "";
                    }
                    else
                    {
                        if (currentline.Length > 0)
                        {
                            currentline = currentline + " " + worditer;
                            worditer = "";
                        }
                        else
                        {
                            currentline = worditer;
                            worditer = "";
                        }

                    }
                }
                else
                {
                    worditer = worditer + in_string[x];
                }
            }

            newstring = newstring + currentline + " " + worditer;

            return newstring;
        }
        #endregion

        #endregion

        #region Public Methods


        /// <summary>
        /// Adds a new screen to the screen manager.
        /// </summary>
        public void AddScreen(GameScreen screen)
        {
            // The screen goes on top of the stack, so on the next Update it is the first screen
            // offered input.
            screen.ScreenManager = this;
            screen.IsExiting = false;

            // If we have a graphics device, tell the screen to load content.
            if (isInitialized)
            {
                screen.LoadContent();
            }

            screens.Add(screen);
            screensActive = screensActive + 1;
        }

        /// <summary>
        /// Adds a new screen to the screen manager.
        /// </summary>
        public void AddScreen(GameScreen screen, GameScreen previousMenu)
        {
            // The previous menu is removed without UnloadContent and without decrementing
            // screensActive, unlike RemoveScreen. List.Remove does nothing if that menu is not in
            // the list.
            screen.ScreenManager = this;
            screen.IsExiting = false;

            // If we have a graphics device, tell the screen to load content.
            if (isInitialized)
            {
                screen.LoadContent();
            }

            screens.Add(screen);
            screens.Remove(previousMenu);
            screensActive = screensActive + 1;
        }

        /// <summary>
        /// Adds a new screen to the screen manager.
        /// </summary>
        public void AddScreen(GameScreen screen, bool isrotated)
        {
            screen.ScreenManager = this;
            screen.IsExiting = false;
            // Setting the property rather than the field clears screenset, so the next Update
            // recomputes the size for the new orientation.
            IsRotated = isrotated;

            // If we have a graphics device, tell the screen to load content.
            if (isInitialized)
            {
                screen.LoadContent();
            }

            screens.Add(screen);
            screensActive = screensActive + 1;
        }


        /// <summary>
        /// Removes a screen from the screen manager. You should normally
        /// use GameScreen.ExitScreen instead of calling this directly, so
        /// the screen can gradually transition off rather than just being
        /// instantly removed.
        /// </summary>
        public void RemoveScreen(GameScreen screen)
        {
            // If we have a graphics device, tell the screen to unload content.
            if (isInitialized)
            {
                screen.UnloadContent();
            }

            screens.Remove(screen);
            screensToUpdate.Remove(screen);
            screensActive = screensActive - 1;
        }


        /// <summary>
        /// Expose an array holding all the screens. We return a copy rather
        /// than the real master list, because screens should only ever be added
        /// or removed using the AddScreen and RemoveScreen methods.
        /// </summary>
        public GameScreen[] GetScreens()
        {
            return screens.ToArray();
        }


        #endregion

        #region Helper Drawing Methods

        /// <summary>
        /// Helper draws a translucent black fullscreen sprite, used for fading
        /// screens in and out, and for darkening the background behind popups.
        /// </summary>
        public void FadeBackBufferToBlack(int alpha)
        {
            // Despite its name, this draws the user background tinted with the given alpha (0 to
            // 255, cast to byte) and then applies the same dim overlay as Draw. With "none"
            // selected there is no user background, and the black texture is drawn instead.
            spriteBatch.Begin();

            // The alpha is cast to byte, so values outside 0 to 255 wrap, and 300 becomes 44. The
            // texture is drawn at the current width and height.
            spriteBatch.Draw(userbackground ?? black, new Rectangle(0, 0, ScreenWidth, ScreenHeight), new Color((byte)255, (byte)255, (byte)255, (byte)alpha));

            spriteBatch.End();

            // The DimLight cases match Draw, so the same overlay dims the faded background.
            if (Settings.DimLight == 1)
            {
                //draw backlight_lite
                spriteBatch.Begin();
                spriteBatch.Draw(this.BacklightShade_Lite, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.End();
            }
            else if (Settings.DimLight == 2)
            {
                //draw backlightShade
                spriteBatch.Begin();
                spriteBatch.Draw(this.BacklightShade, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.End();
            }
            else if (Settings.DimLight == 3)
            {
                //draw backlight_lite, then Backlight
                spriteBatch.Begin();
                spriteBatch.Draw(this.BacklightShade, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.Draw(this.BacklightShade_Lite, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.End();
            }
            else if (Settings.DimLight == 4)
            {
                //draw backlight, then backlight again
                spriteBatch.Begin();
                spriteBatch.Draw(this.BacklightShade, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.Draw(this.BacklightShade, new Rectangle(0, 0, ScreenWidth, ScreenHeight), Color.White);
                spriteBatch.End();
            }

        }
         
        #endregion

    }
}
