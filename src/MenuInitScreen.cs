/*
 * Acts as the first menu screen. Its constructor hands the game's error flag to the screen
 * manager. LoadContent fills the manager's shared font and texture properties from the content
 * pipeline and restores the saved rotation, and choosing its one entry adds the main menu screen.
 * Game.Update picks up the restored rotation on the next frame and applies the rotated layout.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace ZuneTools
{
    /// <summary>
    /// Shown when loading is done; loads the shared fonts and textures
    /// and waits for the user to continue to the main menu.
    /// </summary>
    class MenuInitScreen : MenuScreen
    {
        /// <summary>
        /// Manager given to the constructor; Loader adds the main menu through it.
        /// </summary>
        ScreenManager myScreenManager;
        /// <summary>
        /// Every new instance starts false, so the constructor's guarded block runs once per
        /// screen.
        /// </summary>
        bool isinit = false;

        public MenuInitScreen(ScreenManager screenManager, bool haderror)
            : base("Loading Complete!", 3)
        {
            //Hook up menu event handlers
            MenuEntry start = new MenuEntry("Press Center\n To Continue");
            // Loader runs when the single entry is selected.
            start.Selected += Loader;
            // Add entries to the menu.
            MenuEntries.Add(start);

            if (!isinit)
            {
                myScreenManager = screenManager;
                // Copies the flag Game was started with onto the manager, where code outside this
                // screen can read it.
                myScreenManager.HadError = haderror;
                isinit = true;
            }
            
        }

        public override void LoadContent()
        {

            // Asset names are relative to the content root Game sets to "Content"; a missing asset
            // makes Load throw a ContentLoadException.
            ContentManager content = ScreenManager.Game.Content;
            ScreenManager.Font = content.Load<SpriteFont>("Spritefonts/gameFont");
            ScreenManager.menuFont = content.Load<SpriteFont>("Spritefonts/Segoe24");
            ScreenManager.Segoe16bold = content.Load<SpriteFont>("Spritefonts/Segoe16bold");
            ScreenManager.backupFont1 = content.Load<SpriteFont>("Spritefonts/backupfont1");
            ScreenManager.backupFont2 = content.Load<SpriteFont>("Spritefonts/backupfont2");
            ScreenManager.backupFont3 = content.Load<SpriteFont>("Spritefonts/backupfont3");
            ScreenManager.Segoe10 = content.Load<SpriteFont>("Spritefonts/Segoe10");
            ScreenManager.Segoe10bold = content.Load<SpriteFont>("Spritefonts/Segoe10bold");
            ScreenManager.Segoe12 = content.Load<SpriteFont>("Spritefonts/Segoe12");
            ScreenManager.Segoe12bold = content.Load<SpriteFont>("Spritefonts/Segoe12bold");
            ScreenManager.Segoe14 = content.Load<SpriteFont>("Spritefonts/Segoe14");
            ScreenManager.Segoe14bold = content.Load<SpriteFont>("Spritefonts/Segoe14bold");
            ScreenManager.Segoe16 = content.Load<SpriteFont>("Spritefonts/Segoe16");
            ScreenManager.Segoe8 = content.Load<SpriteFont>("Spritefonts/Segoe8");

            ScreenManager.Blank = content.Load<Texture2D>("Sprites/blank");
            ScreenManager.blackBackground = content.Load<Texture2D>("Sprites/black");
            ScreenManager.CFLogo = content.Load<Texture2D>("Sprites/cf");
            ScreenManager.WhiteBG = content.Load<Texture2D>("Sprites/whitebg");
            ScreenManager.PresetBackground = content.Load<Texture2D>("Sprites/background");
            ScreenManager.Mouse1 = content.Load<Texture2D>("Sprites/PhoneBook/selection2a");
            ScreenManager.Mouse2 = content.Load<Texture2D>("Sprites/PhoneBook/selection2b");
            ScreenManager.Mouse3 = content.Load<Texture2D>("Sprites/PhoneBook/selection2c");
            ScreenManager.Mouse4 = content.Load<Texture2D>("Sprites/PhoneBook/selection2d");
            ScreenManager.Mouse5 = content.Load<Texture2D>("Sprites/PhoneBook/selection2e");
            ScreenManager.Mobile = content.Load<Texture2D>("Sprites/PhoneBook/mobile");
            ScreenManager.Email = content.Load<Texture2D>("Sprites/PhoneBook/email");
            ScreenManager.BL_BatteryLow = content.Load<Texture2D>("Sprites/BatteryLow/batteryLow");
            ScreenManager.BL_BatteryCharging = content.Load<Texture2D>("Sprites/BatteryLow/batteryCharging");
            ScreenManager.BacklightShade = content.Load<Texture2D>("Sprites/backlight");
            ScreenManager.BacklightShade_Lite = content.Load<Texture2D>("Sprites/backlight_lite");
            ScreenManager.CalcShell = content.Load<Texture2D>("Sprites/Calculator/shell");
            ScreenManager.ZTLogo1 = content.Load<Texture2D>("Sprites/ztlogo1");
            ScreenManager.DefaultAlbumArt = content.Load<Texture2D>("Sprites/ShuffleByAlbum/StockImage");
            ScreenManager.HighlightAlbumArt = content.Load<Texture2D>("Sprites/ShuffleByAlbum/Highlight");
            ScreenManager.CursorTexture = content.Load<Texture2D>("Sprites/ShuffleByAlbum/cursor");
            ScreenManager.LoadingBar = content.Load<Texture2D>("Sprites/loadingbar");
            ScreenManager.LoadingBar2 = content.Load<Texture2D>("Sprites/loadingbar2");
            // Settings must already be filled when this runs; if userRotated is true, Game.Update
            // sees IsRotated differ from its last frame and switches to the rotated draw.
            ScreenManager.IsRotated = ScreenManager.Settings.userRotated;
        }

        private void Loader(object sender, System.EventArgs e)
        {
            // The main menu gets the same manager instance this screen was built with.
            myScreenManager.AddScreen(new MainMenuScreen(myScreenManager),this);
        }
    }
}
