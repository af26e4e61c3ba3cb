/*
 * Shows the device's picture library as a grid of twenty tiles that starts at the selected
 * picture. It also offers a stretched full-screen view, an actual-size view panned in 20-pixel
 * steps, and a number keypad for jumping to a picture. LoadContent builds the pictures list from
 * the media library. The first active Update then loads the selected picture's texture and the
 * next nineteen thumbnails, and HandleInput reloads them through UpdateBackgroundPictureResource
 * whenever the selection changes. The page field decides both which input branches run and what
 * Draw shows: 1 is the grid, 2 the stretched view, 3 the panned view and 4 the keypad drawn over
 * the grid. Draw puts the shared logo texture into any slot left null, and holding B offers to
 * store the selected picture as the app background.
 */
#region Using Statements
using System;
using System.Threading;
using System.IO.IsolatedStorage;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace ZuneTools
{
    /// <summary>
    /// A screen run by the ScreenManager: it rebuilds its picture list on each LoadContent and
    /// keeps the visible textures in the twenty slot fields below, all of which are read by Draw
    /// every frame.
    /// </summary>
    internal class PictureScreen : GameScreen
    {
        #region Fields
        /// <summary>
        /// Holds the fonts and sprites loaded in LoadContent and is released in UnloadContent; it
        /// is created only when null, so a second LoadContent reuses it.
        /// </summary>
        ContentManager content;
        ContentManager contentx86;
        SpriteFont gameFont;
        Texture2D userbackground;
        Texture2D box;
        /// <summary>
        /// Label of the focused keypad key: a digit, "Keyboard" or "Search". Update recomputes it
        /// each frame while page is 4, and it stays null until that first happens.
        /// </summary>
        string keypadnumberselected;
        /// <summary>
        /// Keypad focus column, 0 to 2, moved by Left and Right with wrap-around at both ends.
        /// </summary>
        int keypadchoicex;
        /// <summary>
        /// Keypad focus row, 0 to 3, moved by Up and Down with wrap-around; row 3 holds 0, the
        /// keyboard search key and GO.
        /// </summary>
        int keypadchoicey;
        /// <summary>
        /// Zero-based jump target parsed from keypadnumber; TryParse sets it to 0 whenever parsing
        /// fails.
        /// </summary>
        int keypadindex;
        /// <summary>
        /// Digits typed on the keypad, one appended per A press. They are read as a one-based
        /// picture number and cleared only by Back while the keypad is open, so a jump leaves them
        /// in place.
        /// </summary>
        string keypadnumber = "";
        /// <summary>
        /// Starts null and is only ever set to the empty string, which
        /// UpdateBackgroundPictureResource ties to a selection of -1.
        /// </summary>
        string Background;
        MediaLibrary mediaLibrary;
        /// <summary>
        /// Every picture in the media library, in library order, in album mode as well; all
        /// selection indexes point into this list.
        /// </summary>
        List<Picture> pictures;
        List<PictureAlbum> albums;
        /// <summary>
        /// Full-size texture of the selected picture, used for the large grid tile and for pages 2
        /// and 3; it is the only slot loaded with GetTexture rather than GetThumbnail.
        /// </summary>
        Texture2D picture11;
        /// <summary>
        /// The nineteen fields from here to picture54 hold thumbnails of the pictures after the
        /// selection, in order: picture12 is the selection plus 1 and picture54 the selection plus
        /// 19. The two digits give row and column in the unrotated grid, with picture11 as the
        /// first cell.
        /// </summary>
        Texture2D picture12;
        Texture2D picture13;
        Texture2D picture14;
        Texture2D picture21;
        Texture2D picture22;
        Texture2D picture23;
        Texture2D picture24;
        Texture2D picture31;
        Texture2D picture32;
        Texture2D picture33;
        Texture2D picture34;
        Texture2D picture41;
        Texture2D picture42;
        Texture2D picture43;
        Texture2D picture44;
        Texture2D picture51;
        Texture2D picture52;
        Texture2D picture53;
        Texture2D picture54;
        /// <summary>
        /// Horizontal pan offset of the page 3 picture, moved in 20-pixel steps. While unrotated it
        /// stays at 0 or below; toggling rotation on page 2 shifts it by one screen width.
        /// </summary>
        int picx = 0;
        /// <summary>
        /// Vertical pan offset on page 3. It is reset to 0 together with picx when A wraps from
        /// page 3 back to the grid.
        /// </summary>
        int picy = 0;
        /// <summary>
        /// Extra offset added to the selected index when the slots are filled, doubled in most
        /// loads. It starts at 0, so the grid begins at the selection itself.
        /// </summary>
        int row2 = 0;
        Color pictureColor11 = Color.Gray;
        Color pictureColor12 = Color.Gray;
        Color pictureColor13 = Color.Gray;
        Color pictureColor14 = Color.Gray;
        Color pictureColor21 = Color.Gray;
        Color pictureColor22 = Color.Gray;
        Color pictureColor23 = Color.Gray;
        Color pictureColor24 = Color.Gray;
        Color pictureColor31 = Color.Gray;
        Color pictureColor32 = Color.Gray;
        Color pictureColor33 = Color.Gray;
        Color pictureColor34 = Color.Gray;
        Color pictureColor41 = Color.Gray;
        Color pictureColor42 = Color.Gray;
        Color pictureColor43 = Color.Gray;
        Color pictureColor44 = Color.Gray;
        Color pictureColor51 = Color.Gray;
        Color pictureColor52 = Color.Gray;
        Color pictureColor53 = Color.Gray;
        Color pictureColor54 = Color.Gray;
        #endregion
        #region Intialize Screen
        /// <summary>
        /// Default entry: the selection starts at index 0 with album mode off. All four
        /// constructors set the same 1.5-second on and 0.5-second off transitions and size
        /// BackgroundRectangle to the full screen.
        /// </summary>
        public PictureScreen(ScreenManager screenManager)
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
            BackgroundRectangle = new Rectangle(0, 0, screenManager.ScreenWidth, screenManager.ScreenHeight);
        }
        /// <summary>
        /// Opens with startnumber as the selection, and -1 means no picture chosen. An index past
        /// the end puts the logo in the slots and Name Unavailable in the caption, because those
        /// lookups are caught.
        /// </summary>
        public PictureScreen(int startnumber, ScreenManager screenManager)
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
            currentlySelectedPictureIndex = startnumber;
            BackgroundRectangle = new Rectangle(0, 0, screenManager.ScreenWidth, screenManager.ScreenHeight);        
        }
        /// <summary>
        /// Sets albumMode, which LoadContent passes on to InitializeMediaLibrary; the album name to
        /// match keeps its default.
        /// </summary>
        public PictureScreen(bool AlbumMode, ScreenManager screenManager)
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
            albumMode = AlbumMode;
            BackgroundRectangle = new Rectangle(0, 0, screenManager.ScreenWidth, screenManager.ScreenHeight);
        }
        /// <summary>
        /// Album mode with a name: once the library loads, the selection becomes the last picture,
        /// in library order, whose album has this name.
        /// </summary>
        public PictureScreen(bool AlbumMode, string AlbumNameString, ScreenManager screenManager)
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
            albumMode = AlbumMode;
            albumNameString = AlbumNameString;
            BackgroundRectangle = new Rectangle(0, 0, screenManager.ScreenWidth, screenManager.ScreenHeight);
        }
        Rectangle BackgroundRectangle;
        #endregion
        #region PictureIndexer
        /// <summary>
        /// Index into pictures of the selected picture, or -1 for none. The grid starts at it, so
        /// moving the selection scrolls the whole grid instead of moving a highlight.
        /// </summary>
        int currentlySelectedPictureIndex = 0;
        /// <summary>
        /// 1 is the grid, 2 the stretched picture, 3 actual-size panning and 4 the keypad over the
        /// grid. A cycles through 1 to 3, B on the grid opens 4, and Back steps down.
        /// </summary>
        int page = 1;
        /// <summary>
        /// Album name that InitializeMediaLibrary matches in album mode. It is set by a constructor
        /// or, on page 2, by Down from the picture being viewed.
        /// </summary>
        string albumNameString = "";
        bool albumMode = false;
        /// <summary>
        /// Quarter-turn toggle for pages 2 and 3, flipped only by Up on page 2. It survives page
        /// changes and is not reset when A wraps back to the grid.
        /// </summary>
        bool rotatepic = false;
        #endregion
        #region LoadContent
        /// <summary>
        /// Loads the assets and then reads the media library last, after the fonts and sprites;
        /// Update depends on pictures being filled here before its first active frame.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            if (contentx86 == null)
                contentx86 = new ContentManager(ScreenManager.Game.Services, "Content x86 Only");
            gameFont = content.Load<SpriteFont>("Spritefonts/gameFont");
            box = content.Load<Texture2D>("Sprites/blank");
            userbackground = content.Load<Texture2D>("Sprites/background");

            Thread.Sleep(50);

            // Tells the game loop that the time spent loading was not elapsed game time, so no
            // catch-up updates run after this frame.
            ScreenManager.Game.ResetElapsedTime();

            // Loads every library picture; in album mode the given album's picture is selected.
            InitializeMediaLibrary(albumMode);
        }
        /// <summary>
        /// Rebuilds pictures from a new MediaLibrary. Both branches add every picture, so havealbum
        /// only decides whether the selection moves. Example: for pictures A in Trip, B in Home and
        /// C in Trip with albumNameString Trip, the selection ends at 2. With no match, or with
        /// havealbum false, the selection keeps its current value.
        /// </summary>
        void InitializeMediaLibrary(bool havealbum)
        {
            // Counts every picture, not only album matches, so the value stored as the selection
            // indexes the full list.
            int index = 0;
            mediaLibrary = new MediaLibrary();
            pictures = new List<Picture>(mediaLibrary.Pictures.Count);
            albums = new List<PictureAlbum>(mediaLibrary.RootPictureAlbum.Albums.Count);
            foreach (Picture picture in mediaLibrary.Pictures)
            {
                if (havealbum)
                {
                    pictures.Add(picture);
                    // Later matches overwrite earlier ones, so the album's last picture in library
                    // order wins.
                    if (picture.Album.Name == albumNameString)
                    {
                        currentlySelectedPictureIndex = index;
                    }
                    index++;
                }
                else
                {
                    pictures.Add(picture);
                    index++;
                }
            }
        }
        /// <summary>
        /// Releases what content loaded. The slot textures come from the media library through
        /// GetTexture and GetThumbnail, not from this content manager.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }
        /// <summary>
        /// Reloads all twenty slots for the current selection. Counting picture11 as slot 0 and
        /// picture54 as slot 19, slot k gets pictures[selection + k + row2 * 2], with a full
        /// texture for slot 0 and thumbnails for the rest. Each load has its own try, so an index
        /// past the end only puts the logo in that slot. Example: selection 5 in a list of 10 fills
        /// picture11 through picture21 with pictures 5 to 9 and every later slot with the logo.
        /// </summary>
        void UpdateBackgroundPictureResource()
        {
            // Only picture11 is disposed here because it is the one full-size texture. The
            // thumbnail slots are simply reassigned below.
            // The shared logo that stands in for a missing picture is never disposed.
            if (picture11 != null && picture11 != ScreenManager.ZTLogo1)
            {
                picture11.Dispose();
                picture11 = null;
            }
            // Nothing in the class sets Background back from empty, so once it has been emptied
            // every later call forces the selection to -1 and loads nothing.
            if (Background == "")
            {
                currentlySelectedPictureIndex = -1;
            }
            // No selection empties Background. An empty library reaches this case, because
            // wrapping left from 0 gives Count - 1, which is -1.
            if (currentlySelectedPictureIndex == -1)
            {
                Background = "";
            }
            if (currentlySelectedPictureIndex > -1)
            {
                try
                {
                    picture11 = pictures[currentlySelectedPictureIndex + row2 * 2].GetTexture(ScreenManager.Game.Services);
                }
                catch
                {
                    // Any failure, including an index past the end of pictures, shows the shared
                    // logo; the nineteen thumbnail loads below use the same pattern.
                    picture11 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture12 = pictures[currentlySelectedPictureIndex + 1 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture12 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture13 = pictures[currentlySelectedPictureIndex + 2 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture13 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture14 = pictures[currentlySelectedPictureIndex + 3 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture14 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture21 = pictures[currentlySelectedPictureIndex + 4 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture21 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture22 = pictures[currentlySelectedPictureIndex + 5 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture22 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture23 = pictures[currentlySelectedPictureIndex + 6 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture23 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture24 = pictures[currentlySelectedPictureIndex + 7 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture24 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture31 = pictures[currentlySelectedPictureIndex + 8 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture31 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture32 = pictures[currentlySelectedPictureIndex + 9 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture32 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture33 = pictures[currentlySelectedPictureIndex + 10 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture33 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture34 = pictures[currentlySelectedPictureIndex + 11 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture34 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture41 = pictures[currentlySelectedPictureIndex + 12 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture41 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture42 = pictures[currentlySelectedPictureIndex + 13 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture42 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture43 = pictures[currentlySelectedPictureIndex + 14 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture43 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture44 = pictures[currentlySelectedPictureIndex + 15 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture44 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture51 = pictures[currentlySelectedPictureIndex + 16 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture51 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture52 = pictures[currentlySelectedPictureIndex + 17 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture52 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture53 = pictures[currentlySelectedPictureIndex + 18 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture53 = ScreenManager.ZTLogo1;
                }
                try
                {
                    picture54 = pictures[currentlySelectedPictureIndex + 19 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                }
                catch
                {
                    picture54 = ScreenManager.ZTLogo1;
                }
                // If the texture just loaded already reports being disposed, the library is
                // rebuilt once in non-album mode, which leaves the selection as it is, and every
                // slot is loaded again. This pass adds row2 once rather than doubled, and nothing
                // retries if picture11 fails again.
                if (picture11.IsDisposed)
                {
                    InitializeMediaLibrary(false);
                    GC.Collect();
                    try
                    {
                        picture11 = pictures[currentlySelectedPictureIndex + row2].GetTexture(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture11 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture12 = pictures[currentlySelectedPictureIndex + 1 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture12 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture13 = pictures[currentlySelectedPictureIndex + 2 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture13 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture14 = pictures[currentlySelectedPictureIndex + 3 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture14 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture21 = pictures[currentlySelectedPictureIndex + 4 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture21 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture22 = pictures[currentlySelectedPictureIndex + 5 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture22 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture23 = pictures[currentlySelectedPictureIndex + 6 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture23 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture24 = pictures[currentlySelectedPictureIndex + 7 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture24 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture31 = pictures[currentlySelectedPictureIndex + 8 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture31 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture32 = pictures[currentlySelectedPictureIndex + 9 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture32 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture33 = pictures[currentlySelectedPictureIndex + 10 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture33 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture34 = pictures[currentlySelectedPictureIndex + 11 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture34 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture41 = pictures[currentlySelectedPictureIndex + 12 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture41 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture42 = pictures[currentlySelectedPictureIndex + 13 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture42 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture43 = pictures[currentlySelectedPictureIndex + 14 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture43 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture44 = pictures[currentlySelectedPictureIndex + 15 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture44 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture51 = pictures[currentlySelectedPictureIndex + 16 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture51 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture52 = pictures[currentlySelectedPictureIndex + 17 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture52 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture53 = pictures[currentlySelectedPictureIndex + 18 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture53 = ScreenManager.ZTLogo1;
                    }
                    try
                    {
                        picture54 = pictures[currentlySelectedPictureIndex + 19 + row2].GetThumbnail(ScreenManager.Game.Services);
                    }
                    catch
                    {
                        picture54 = ScreenManager.ZTLogo1;
                    }
                }
            }
        }
        #endregion
        #region Update
        /// <summary>
        /// Set after the first active Update whether or not any slot was loaded, so each screen
        /// instance fills the slots this way only once.
        /// </summary>
        bool isinitialized = false;
        /// <summary>
        /// Does nothing while the screen is inactive. The first active frame fills the slots the
        /// way UpdateBackgroundPictureResource does, but it neither disposes picture11 nor checks
        /// Background first. On the keypad page it turns the focused cell into a key label every
        /// frame.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            if (IsActive)
            {
                #region Kick In Background per screen activation
                if (!isinitialized)
                {
                    // With no selection nothing is loaded, and Draw fills every slot with the
                    // logo.
                    if (currentlySelectedPictureIndex > -1)
                    {
                        GC.Collect();
                        try
                        {
                            // Slot k again gets pictures[selection + k + row2 * 2], and any index
                            // outside the list falls back to the logo.
                            picture11 = pictures[currentlySelectedPictureIndex + row2 * 2].GetTexture(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture11 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture12 = pictures[currentlySelectedPictureIndex + 1 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture12 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture13 = pictures[currentlySelectedPictureIndex + 2 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture13 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture14 = pictures[currentlySelectedPictureIndex + 3 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture14 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture21 = pictures[currentlySelectedPictureIndex + 4 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture21 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture22 = pictures[currentlySelectedPictureIndex + 5 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture22 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture23 = pictures[currentlySelectedPictureIndex + 6 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture23 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture24 = pictures[currentlySelectedPictureIndex + 7 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture24 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture31 = pictures[currentlySelectedPictureIndex + 8 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture31 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture32 = pictures[currentlySelectedPictureIndex + 9 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture32 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture33 = pictures[currentlySelectedPictureIndex + 10 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture33 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture34 = pictures[currentlySelectedPictureIndex + 11 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture34 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture41 = pictures[currentlySelectedPictureIndex + 12 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture41 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture42 = pictures[currentlySelectedPictureIndex + 13 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture42 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture43 = pictures[currentlySelectedPictureIndex + 14 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture43 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture44 = pictures[currentlySelectedPictureIndex + 15 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture44 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture51 = pictures[currentlySelectedPictureIndex + 16 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture51 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture52 = pictures[currentlySelectedPictureIndex + 17 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture52 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture53 = pictures[currentlySelectedPictureIndex + 18 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture53 = ScreenManager.ZTLogo1;
                        }
                        try
                        {
                            picture54 = pictures[currentlySelectedPictureIndex + 19 + row2 * 2].GetThumbnail(ScreenManager.Game.Services);
                        }
                        catch
                        {
                            picture54 = ScreenManager.ZTLogo1;
                        }
                    }
                    isinitialized = true;
                }
                // Maps the 3-by-4 keypad focus to its label: digits 1 to 9 in reading order, then
                // 0, the keyboard search key and GO, whose label is Search. Example: column 1, row
                // 2 gives 8.
                if (page == 4)
                {
                    if (keypadchoicex == 0 && keypadchoicey == 0) keypadnumberselected = "1";
                    if (keypadchoicex == 1 && keypadchoicey == 0) keypadnumberselected = "2";
                    if (keypadchoicex == 2 && keypadchoicey == 0) keypadnumberselected = "3";
                    if (keypadchoicex == 0 && keypadchoicey == 1) keypadnumberselected = "4";
                    if (keypadchoicex == 1 && keypadchoicey == 1) keypadnumberselected = "5";
                    if (keypadchoicex == 2 && keypadchoicey == 1) keypadnumberselected = "6";
                    if (keypadchoicex == 0 && keypadchoicey == 2) keypadnumberselected = "7";
                    if (keypadchoicex == 1 && keypadchoicey == 2) keypadnumberselected = "8";
                    if (keypadchoicex == 2 && keypadchoicey == 2) keypadnumberselected = "9";
                    if (keypadchoicex == 0 && keypadchoicey == 3) keypadnumberselected = "0";
                    if (keypadchoicex == 1 && keypadchoicey == 3) keypadnumberselected = "Keyboard";
                    if (keypadchoicex == 2 && keypadchoicey == 3) keypadnumberselected = "Search";
                }
                #endregion
            }
        }
        #endregion
        #region HandleInput
        /// <summary>
        /// Each direction is tested in separate blocks whose bodies depend on page, so one frame
        /// can act on several directions. On pages 1 and 2 a selection move reloads the slots. If
        /// that reload throws, picture11 is disposed unless it is the logo and left null for Draw
        /// to replace.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");
            // Left moves one picture back on pages 1 and 2 and wraps from 0 to the last picture;
            // with an empty list that wrap gives -1, no selection.
            if (input.Left_Pressed || input.Left_Held || input.Left_Swiped)
            {
                if (page == 1)
                {
                    if (currentlySelectedPictureIndex > 0)
                    {
                        currentlySelectedPictureIndex--;
                    }
                    else
                    {
                        // Count - 1 is -1 for an empty library, which
                        // UpdateBackgroundPictureResource then treats as no selection.
                        currentlySelectedPictureIndex = pictures.Count - 1;
                    }
                    try
                    {
                        GC.Collect();
                        UpdateBackgroundPictureResource();
                    }
                    catch
                    {
                        // The logo is a ScreenManager texture shared by every slot, so it is never
                        // disposed here.
                        if (picture11 != ScreenManager.ZTLogo1)
                            picture11.Dispose();
                        picture11 = null;
                        GC.Collect();
                    }
                }
                if (page == 2)
                {
                    if (currentlySelectedPictureIndex > 0)
                    {
                        currentlySelectedPictureIndex--;
                    }
                    else
                    {
                        currentlySelectedPictureIndex = pictures.Count - 1;
                    }
                    try
                    {
                        GC.Collect();
                        UpdateBackgroundPictureResource();
                    }
                    catch
                    {
                        if (picture11 != ScreenManager.ZTLogo1)
                            picture11.Dispose();
                        picture11 = null;
                        GC.Collect();
                    }
                }
                // Keypad columns wrap: moving left from column 0 lands on column 2.
                if (page == 4)
                {
                    if (keypadchoicex == 0) keypadchoicex = 2;
                    else keypadchoicex--;
                }
            }
            // Page 3 panning. Unrotated, the picture's left edge never moves right of the screen's
            // left edge: from picx -20 one press reaches 0, and further presses do nothing.
            // Rotated, there is no bound.
            if (input.Left_Pressed || input.Left_Held || input.Left_Swiped)
            {
                if (page == 3)
                {
                    if (rotatepic)
                    {
                        picx += 20;
                    }
                    else
                    {
                        if (picx < 0)
                        {
                            picx += 20;
                        }
                    }
                }
            }
            // Right moves one picture forward on pages 1 and 2 and wraps from the last picture to
            // 0.
            if (input.Right_Pressed || input.Right_Held || input.Right_Swiped)
            {
                if (page == 1)
                {
                    if (currentlySelectedPictureIndex < pictures.Count - 1)
                    {
                        currentlySelectedPictureIndex++;
                    }
                    else
                    {
                        currentlySelectedPictureIndex = 0;
                    }
                    try
                    {
                        GC.Collect();
                        UpdateBackgroundPictureResource();
                    }
                    catch
                    {
                        if (picture11 != ScreenManager.ZTLogo1)
                            picture11.Dispose();
                        picture11 = null;
                        GC.Collect();
                    }
                }
                if (page == 2)
                {
                    if (currentlySelectedPictureIndex < pictures.Count - 1)
                    {
                        currentlySelectedPictureIndex++;
                    }
                    else
                    {
                        currentlySelectedPictureIndex = 0;
                    }
                    try
                    {
                        GC.Collect();
                        UpdateBackgroundPictureResource();
                    }
                    catch
                    {
                        if (picture11 != ScreenManager.ZTLogo1)
                            picture11.Dispose();
                        picture11 = null;
                        GC.Collect();
                    }
                }
                // Keypad columns wrap from column 2 back to column 0.
                if (page == 4)
                {
                    if (keypadchoicex == 2) keypadchoicex = 0;
                    else keypadchoicex++;
                }
            }
            if (input.Right_Pressed || input.Right_Held || input.Right_Swiped)
            {
                if (page == 3)
                {
                    
                    if (rotatepic)
                    {
                        picx -= 20;
                    }
                    else
                    {
                    // Pans only while the picture's right edge is still beyond the screen's right
                    // edge. Example: a 240-pixel screen and a 400-pixel picture stop at picx -160,
                    // which shows the picture's columns 160 to 399.
                    if (-picx + ScreenManager.ScreenWidth < picture11.Width)
                    {
                        picx -= 20;
                    }
                }
                }
            }
            // Up on the grid steps back four pictures, one row of the unrotated layout, and stops
            // at 0; only from 0 itself does it wrap to the last picture. Example: selection 2 goes
            // to 0, and a second press goes to Count - 1.
            if (input.Up_Pressed || input.Up_Held || input.Up_Swiped)
            {
                if (page == 1)
                {
                    if (currentlySelectedPictureIndex > 0)
                    {
                        currentlySelectedPictureIndex = Math.Max(currentlySelectedPictureIndex - 4, 0);
                    }
                    else
                    {
                        currentlySelectedPictureIndex = pictures.Count - 1;
                    }
                    try
                    {
                        GC.Collect();
                        UpdateBackgroundPictureResource();
                    }
                    catch
                    {
                        if (picture11 != ScreenManager.ZTLogo1)
                            picture11.Dispose();
                        picture11 = null;
                        GC.Collect();
                    }
                }
                // Keypad rows wrap from row 0 to row 3.
                if (page == 4)
                {
                    if (keypadchoicey == 0) keypadchoicey = 3;
                    else keypadchoicey--;
                }
            }
            // Vertical counterpart of Left on page 3: unrotated, picy climbs back toward 0 and
            // stops there.
            if (input.Up_Pressed || input.Up_Held || input.Up_Swiped)
            {
                if (page == 3)
                {
                    
                    if (rotatepic)
                    {
                        picy += 20;
                    }
                    else
                    {
                        if (picy < 0)
                        {
                            picy += 20;
                        }
                    }
                }
            }
            // Swipes are not included here, so only a press or a hold toggles rotation on page 2.
            if (input.Up_Pressed || input.Up_Held)
            {
                if (page == 2)
                {
                    if (rotatepic)
                    {
                        rotatepic = false;
                        picx -= ScreenManager.ScreenWidth;
                    }
                    else
                    {
                        rotatepic = true;
                        // Shifting picx by one screen width puts the rotation origin at the right
                        // edge, which page 3 needs to keep the rotated picture visible. Toggling
                        // rotation off takes it back off.
                        picx += ScreenManager.ScreenWidth;
                    }
                }
            }
            // Down on the grid steps forward four pictures and stops at the last one; only from
            // the last does it wrap to 0. Example with 10 pictures: selection 7 goes to 9, and the
            // next press goes to 0.
            if (input.Down_Pressed || input.Down_Held || input.Down_Swiped)
            {
                if (page == 1)
                {
                    if (currentlySelectedPictureIndex < pictures.Count - 1)
                    {

                        currentlySelectedPictureIndex = Math.Min(currentlySelectedPictureIndex + 4, pictures.Count - 1);
                    }
                    else
                    {
                        currentlySelectedPictureIndex = 0;
                    }
                    try
                    {
                        GC.Collect();
                        UpdateBackgroundPictureResource();
                    }
                    catch
                    {
                        if (picture11 != ScreenManager.ZTLogo1)
                            picture11.Dispose();
                        picture11 = null;
                        GC.Collect();
                    }
                }
                // Down on page 2 switches to the album of the picture being viewed. It turns album
                // mode on, returns to the grid and reloads the library, so the selection jumps to
                // that album's last picture in library order, and then reloads the slots. The list
                // itself still holds every picture.
                if (page == 2)
                {
                    albumMode = true;
                    // Casting to object and calling ToString returns the album name string itself.
                    albumNameString = ((object)pictures[currentlySelectedPictureIndex].Album.Name).ToString();
                    // The page 1 branch above has already been passed in this block, so this press
                    // does not also step the selection by four.
                    page = 1;
                    InitializeMediaLibrary(true);
                    UpdateBackgroundPictureResource();
                }
                if (page == 3)
                {
                   
                    if (rotatepic)
                    {
                        picy -= 20;
                    }
                    else
                    {
                    // Pans down only while the picture's bottom edge is below the screen's bottom
                    // edge. Example: a 320-pixel screen and a 410-pixel picture stop at picy -100,
                    // the first 20-pixel step at or past -90.
                    if (-picy + ScreenManager.ScreenHeight < picture11.Height)
                    {
                        picy -= 20;
                    }
                }
                }
                // Keypad rows wrap from row 3 back to row 0.
                if (page == 4)
                {
                    if (keypadchoicey == 3) keypadchoicey = 0;
                    else keypadchoicey++;
                }
            }
            // On the keypad, A acts on the focused key. On other pages it cycles through pages 1,
            // 2 and 3 and back to 1, where the pan offsets reset but rotatepic does not.
            if (input.A_Pressed)
            {
                if (page == 4)
                {
                    // Keyboard is tested before Search, and both are matched with Contains; every
                    // other label is a single digit, so it is appended.
                    if (keypadnumberselected.Contains("Keyboard"))
                    {
                        // The keyboard screen is given a new PictureScreen built with the default
                        // constructor, so this screen's selection and album mode are not carried
                        // over to it.
                        LoadingScreen.Load(ScreenManager, false, new KeyBoardScreen("Search Images", "Search", 5, new PictureScreen(ScreenManager)));
                    }
                    else if (keypadnumberselected.Contains("Search"))
                    {
                        // The typed number counts from 1, as the grid's label does. A failed parse
                        // leaves keypadindex at 0, so an empty entry, like 0, jumps to the first
                        // picture.
                        int.TryParse(keypadnumber, out keypadindex);
                        keypadindex = Math.Max(keypadindex - 1, 0);
                        // The jump target is capped at Count - 20 so that a full grid of twenty
                        // pictures can follow it. With 50 pictures, typing 45 lands on index 30;
                        // a shorter library caps it at its last picture.
                        if (keypadindex > pictures.Count - 20) keypadindex = Math.Max(pictures.Count - 20, Math.Min(keypadindex, pictures.Count - 1));
                        // The jump target becomes the first grid cell, and the grid is shown at
                        // once with its slots reloaded.
                        currentlySelectedPictureIndex = keypadindex;
                        page = 1;
                        UpdateBackgroundPictureResource();
                    }
                    else
                    {
                        // Digits accumulate with no length limit. A number too large for int makes
                        // TryParse fail, so it lands on the first picture just like an empty
                        // entry.
                        keypadnumber += keypadnumberselected;

                    }
                }
                else
                {
                    page++;
                    if (page > 3)
                    {
                        // Wrapping back to the grid clears both pan offsets, so the next visit to
                        // page 3 starts from offset zero.
                        page = 1;
                        picx = 0;
                        picy = 0;
                    }
                }
            }
            // B on the keypad jumps exactly as GO does. B on the grid opens the keypad with any
            // earlier digits still shown.
            if (input.B_Pressed)
            {
                if (page == 4)
                {
                    int.TryParse(keypadnumber, out keypadindex);
                    keypadindex = Math.Max(keypadindex - 1, 0);
                    // Same clamp as GO: with fewer than 20 pictures the target is capped only at
                    // the last index, and an empty library gives -1, no selection.
                    if (keypadindex > pictures.Count - 20) keypadindex = Math.Max(pictures.Count - 20, Math.Min(keypadindex, pictures.Count - 1));
                    currentlySelectedPictureIndex = keypadindex;
                    page = 1;
                    UpdateBackgroundPictureResource();
                }
                else if (page == 1)
                {
                    page = 4;
                }
            }
            // Holding B on pages 1 to 3 asks to store the selection as the app background. On the
            // frame B goes down on page 1, the branch above has already moved to page 4, so that
            // frame shows no prompt.
            if (input.B_Held)
            {
                if (page != 4)
                    OverwriteBackground();
            }
            // Back leaves for the main menu from the grid, closes the keypad and clears its
            // digits, and otherwise steps from page 3 to 2 or from 2 to 1.
            if (input.Back_Pressed)
            {
                if (page == 1)
                {
                    LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new MainMenuScreen(ScreenManager));
                }
                else if (page == 4)
                {
                    page = 1;
                    keypadnumber = "";
                    keypadindex = 0;
                }
                else page--;
            }
        }
        #endregion
        #region Draw
        /// <summary>
        /// Clears to black and draws the page inside one sprite batch, then fades while a
        /// transition runs. On page 2 with rotation on, a rectangle as wide as the screen is tall
        /// is placed at the right edge and turned a quarter clockwise about its corner, so it
        /// covers the screen exactly.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            #region Default Values
            // Any slot still null, whether before the first load or after a failed reload, gets
            // the shared logo, so each Draw call below has a texture.
            if (picture11 == null)
            {
                picture11 = ScreenManager.ZTLogo1;
            }
            if (picture12 == null)
            {
                picture12 = ScreenManager.ZTLogo1;
            }
            if (picture13 == null)
            {
                picture13 = ScreenManager.ZTLogo1;
            }
            if (picture14 == null)
            {
                picture14 = ScreenManager.ZTLogo1;
            }
            if (picture21 == null)
            {
                picture21 = ScreenManager.ZTLogo1;
            }
            if (picture22 == null)
            {
                picture22 = ScreenManager.ZTLogo1;
            }
            if (picture23 == null)
            {
                picture23 = ScreenManager.ZTLogo1;
            }
            if (picture24 == null)
            {
                picture24 = ScreenManager.ZTLogo1;
            }
            if (picture31 == null)
            {
                picture31 = ScreenManager.ZTLogo1;
            }
            if (picture32 == null)
            {
                picture32 = ScreenManager.ZTLogo1;
            }
            if (picture33 == null)
            {
                picture33 = ScreenManager.ZTLogo1;
            }
            if (picture34 == null)
            {
                picture34 = ScreenManager.ZTLogo1;
            }
            if (picture41 == null)
            {
                picture41 = ScreenManager.ZTLogo1;
            }
            if (picture42 == null)
            {
                picture42 = ScreenManager.ZTLogo1;
            }
            if (picture43 == null)
            {
                picture43 = ScreenManager.ZTLogo1;
            }
            if (picture44 == null)
            {
                picture44 = ScreenManager.ZTLogo1;
            }
            if (picture51 == null)
            {
                picture51 = ScreenManager.ZTLogo1;
            }
            if (picture52 == null)
            {
                picture52 = ScreenManager.ZTLogo1;
            }
            if (picture53 == null)
            {
                picture53 = ScreenManager.ZTLogo1;
            }
            if (picture54 == null)
            {
                picture54 = ScreenManager.ZTLogo1;
            }
            #endregion
            spriteBatch.Begin();
            // The app background and the backlight shade are drawn first so every page lays its
            // pictures over them.
            // With "none" chosen there is no user background, and the black texture stands in.
            spriteBatch.Draw(ScreenManager.UserBackground ?? ScreenManager.blackBackground, ScreenManager.BackgroundRectangle, Color.White);
            spriteBatch.Draw(ScreenManager.BacklightShade, ScreenManager.BackgroundRectangle, Color.White);
            // The keypad page draws the whole grid first and then its panel on top.
            if (page == 1 || page == 4)
            {
                #region Drawing Thumbnails
                // Rotated layout: five columns by four rows of 50-pixel tiles at a 55-pixel pitch,
                // from x 12 to 232. The unrotated layout is four columns by five rows. Thumbnails
                // are tinted DarkGray and drawn first.
                if (ScreenManager.IsRotated)
                {
                    spriteBatch.Draw(picture12, new Rectangle(67, 12, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture13, new Rectangle(122, 12, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture14, new Rectangle(177, 12, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture21, new Rectangle(232, 12, 50, 50), Color.DarkGray);

                    spriteBatch.Draw(picture22, new Rectangle(12, 67, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture23, new Rectangle(67, 67, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture24, new Rectangle(122, 67, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture31, new Rectangle(177, 67, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture32, new Rectangle(232, 67, 50, 50), Color.DarkGray);

                    spriteBatch.Draw(picture33, new Rectangle(12, 122, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture34, new Rectangle(67, 122, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture41, new Rectangle(122, 122, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture42, new Rectangle(177, 122, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture43, new Rectangle(232, 122, 50, 50), Color.DarkGray);

                    spriteBatch.Draw(picture44, new Rectangle(12, 177, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture51, new Rectangle(67, 177, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture52, new Rectangle(122, 177, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture53, new Rectangle(177, 177, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture54, new Rectangle(232, 177, 50, 50), Color.DarkGray);
                    // The selected picture is drawn last, 75 by 75 and untinted, so it covers the
                    // first cell and overlaps its neighbors, which start at 67.
                    spriteBatch.Draw(picture11, new Rectangle(12, 12, 75, 75), Color.White);
                }
                else
                {
                    spriteBatch.Draw(picture12, new Rectangle(67, 12, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture13, new Rectangle(122, 12, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture14, new Rectangle(177, 12, 50, 50), Color.DarkGray);
                       
                    spriteBatch.Draw(picture21, new Rectangle(12, 67, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture22, new Rectangle(67, 67, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture23, new Rectangle(122, 67, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture24, new Rectangle(177, 67, 50, 50), Color.DarkGray);
                       
                    spriteBatch.Draw(picture31, new Rectangle(12, 122, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture32, new Rectangle(67, 122, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture33, new Rectangle(122, 122, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture34, new Rectangle(177, 122, 50, 50), Color.DarkGray);
                    
                    spriteBatch.Draw(picture41, new Rectangle(12, 177, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture42, new Rectangle(67, 177, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture43, new Rectangle(122, 177, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture44, new Rectangle(177, 177, 50, 50), Color.DarkGray);

                    spriteBatch.Draw(picture51, new Rectangle(12, 232, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture52, new Rectangle(67, 232, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture53, new Rectangle(122, 232, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture54, new Rectangle(177, 232, 50, 50), Color.DarkGray);
                    spriteBatch.Draw(picture11, new Rectangle(12, 12, 75, 75), Color.White);
                }
                // The caption shows the one-based position: selection 0 of 12 pictures reads
                // Picture: 1/12, and with no selection only Picture: is shown.
                StringBuilder strbuilder = new StringBuilder();
                strbuilder.Append("Picture:");
                if (!(currentlySelectedPictureIndex == -1))
                {
                    strbuilder.Append(String.Format(" {0}/{1}", currentlySelectedPictureIndex + 1, pictures.Count));
                }
                string string1 = ((object)strbuilder).ToString();
                // Half the measured size is passed as the origin, so the text is centered on x
                // 120.
                Vector2 vector2_1 = ScreenManager.Segoe10.MeasureString(string1) / 2f;
                spriteBatch.DrawString(ScreenManager.Segoe10, string1, new Vector2(120f, 291f), Color.White, 0.0f, vector2_1, 1f, SpriteEffects.None, 0.5f);
                // The default text remains only when a selection is set but the list is empty; a
                // name lookup that throws shows Name Unavailable.
                string string2 = "No pictures found";
                if (currentlySelectedPictureIndex == -1)
                {
                    string2 = "No picture chosen";
                }
                else
                {
                    if (pictures.Count > 0)
                    {
                        try
                        {
                            string2 = pictures[currentlySelectedPictureIndex].Name;
                        }
                        catch
                        {
                            string2 = "Name Unavailable";
                        }
                    }
                }
                Vector2 vector2_2 = ScreenManager.Segoe10.MeasureString(string2) / 2f;
                spriteBatch.DrawString(ScreenManager.Segoe10, string2, new Vector2(120f, 306f), Color.White, 0.0f, vector2_2, 1f, SpriteEffects.None, 0.5f);
                #endregion
                #region Draw Keypad
                if (page == 4)
                {
                    // The keypad layout uses integer fractions of the screen, with x in ninths and
                    // y in thirteenths. On a 240 by 320 screen the panel is 108 by 168 at (52,
                    // 72), the typed number is centered at (104, 86) and the total at (104, 106).
                    // Key columns sit at x 78, 104 and 130, and rows at y 120, 144, 168 and 192.
                    spriteBatch.Draw(ScreenManager.BacklightShade, new Rectangle(ScreenManager.ScreenWidth / 9 * 2, ScreenManager.ScreenHeight / 13 * 3, ScreenManager.ScreenWidth / 13 * 6, ScreenManager.ScreenHeight / 13 * 7), Color.White);
                    spriteBatch.DrawString(ScreenManager.Segoe12bold, keypadnumber, new Vector2(ScreenManager.ScreenWidth / 9 * 4, ScreenManager.ScreenHeight / 13 * 4 - 10), Color.White, 0, ScreenManager.Segoe12bold.MeasureString(keypadnumber) / 2, 1, SpriteEffects.None, 0.5f);
                    spriteBatch.DrawString(ScreenManager.Segoe10, "(" + pictures.Count + " Total)", new Vector2(ScreenManager.ScreenWidth / 9 * 4, ScreenManager.ScreenHeight / 13 * 4 + 10), Color.White, 0, ScreenManager.Segoe10.MeasureString("(" + pictures.Count + " Total)") / 2, 1, SpriteEffects.None, 0.5f);
                    // The focused key is drawn White and the rest Gray. Key labels are placed by
                    // their top-left corner, unlike the centered number above them.
                    if (keypadchoicex == 0 && keypadchoicey == 0) spriteBatch.DrawString(ScreenManager.Segoe12, "1", new Vector2(ScreenManager.ScreenWidth / 9 * 3, ScreenManager.ScreenHeight / 13 * 5), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "1", new Vector2(ScreenManager.ScreenWidth / 9 * 3, ScreenManager.ScreenHeight / 13 * 5), Color.Gray);
                    if (keypadchoicex == 1 && keypadchoicey == 0) spriteBatch.DrawString(ScreenManager.Segoe12, "2", new Vector2(ScreenManager.ScreenWidth / 9 * 4, ScreenManager.ScreenHeight / 13 * 5), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "2", new Vector2(ScreenManager.ScreenWidth / 9 * 4, ScreenManager.ScreenHeight / 13 * 5), Color.Gray);
                    if (keypadchoicex == 2 && keypadchoicey == 0) spriteBatch.DrawString(ScreenManager.Segoe12, "3", new Vector2(ScreenManager.ScreenWidth / 9 * 5, ScreenManager.ScreenHeight / 13 * 5), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "3", new Vector2(ScreenManager.ScreenWidth / 9 * 5, ScreenManager.ScreenHeight / 13 * 5), Color.Gray);
                    if (keypadchoicex == 0 && keypadchoicey == 1) spriteBatch.DrawString(ScreenManager.Segoe12, "4", new Vector2(ScreenManager.ScreenWidth / 9 * 3, ScreenManager.ScreenHeight / 13 * 6), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "4", new Vector2(ScreenManager.ScreenWidth / 9 * 3, ScreenManager.ScreenHeight / 13 * 6), Color.Gray);
                    if (keypadchoicex == 1 && keypadchoicey == 1) spriteBatch.DrawString(ScreenManager.Segoe12, "5", new Vector2(ScreenManager.ScreenWidth / 9 * 4, ScreenManager.ScreenHeight / 13 * 6), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "5", new Vector2(ScreenManager.ScreenWidth / 9 * 4, ScreenManager.ScreenHeight / 13 * 6), Color.Gray);
                    if (keypadchoicex == 2 && keypadchoicey == 1) spriteBatch.DrawString(ScreenManager.Segoe12, "6", new Vector2(ScreenManager.ScreenWidth / 9 * 5, ScreenManager.ScreenHeight / 13 * 6), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "6", new Vector2(ScreenManager.ScreenWidth / 9 * 5, ScreenManager.ScreenHeight / 13 * 6), Color.Gray);
                    if (keypadchoicex == 0 && keypadchoicey == 2) spriteBatch.DrawString(ScreenManager.Segoe12, "7", new Vector2(ScreenManager.ScreenWidth / 9 * 3, ScreenManager.ScreenHeight / 13 * 7), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "7", new Vector2(ScreenManager.ScreenWidth / 9 * 3, ScreenManager.ScreenHeight / 13 * 7), Color.Gray);
                    if (keypadchoicex == 1 && keypadchoicey == 2) spriteBatch.DrawString(ScreenManager.Segoe12, "8", new Vector2(ScreenManager.ScreenWidth / 9 * 4, ScreenManager.ScreenHeight / 13 * 7), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "8", new Vector2(ScreenManager.ScreenWidth / 9 * 4, ScreenManager.ScreenHeight / 13 * 7), Color.Gray);
                    if (keypadchoicex == 2 && keypadchoicey == 2) spriteBatch.DrawString(ScreenManager.Segoe12, "9", new Vector2(ScreenManager.ScreenWidth / 9 * 5, ScreenManager.ScreenHeight / 13 * 7), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "9", new Vector2(ScreenManager.ScreenWidth / 9 * 5, ScreenManager.ScreenHeight / 13 * 7), Color.Gray);
                    if (keypadchoicex == 0 && keypadchoicey == 3) spriteBatch.DrawString(ScreenManager.Segoe12, "0", new Vector2(ScreenManager.ScreenWidth / 9 * 3, ScreenManager.ScreenHeight / 13 * 8), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "0", new Vector2(ScreenManager.ScreenWidth / 9 * 3, ScreenManager.ScreenHeight / 13 * 8), Color.Gray);
                    // The keyboard search key uses the smallest font on two lines and is shifted
                    // 10 pixels left of its column.
                    if (keypadchoicex == 1 && keypadchoicey == 3) spriteBatch.DrawString(ScreenManager.Segoe8, "SRCH\nVia KB", new Vector2(ScreenManager.ScreenWidth / 9 * 4-10, ScreenManager.ScreenHeight / 13 * 8), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe8, "SRCH\nVia KB", new Vector2(ScreenManager.ScreenWidth / 9 * 4 - 10, ScreenManager.ScreenHeight / 13 * 8), Color.Gray);
                    if (keypadchoicex == 2 && keypadchoicey == 3) spriteBatch.DrawString(ScreenManager.Segoe12, "GO", new Vector2(ScreenManager.ScreenWidth / 9 * 5, ScreenManager.ScreenHeight / 13 * 8), Color.White);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "GO", new Vector2(ScreenManager.ScreenWidth / 9 * 5, ScreenManager.ScreenHeight / 13 * 8), Color.Gray);
                }
                #endregion
            }   
            else if (page == 2)
            {
                #region Display Picture
                // picture11 holds the selected picture at full size. Unrotated, it is stretched to
                // the whole screen without keeping its aspect ratio.
                if (!rotatepic)
                    spriteBatch.Draw(picture11, new Rectangle(0, 0, ScreenManager.ScreenWidth, ScreenManager.ScreenHeight), Color.White);
               
                else
                    spriteBatch.Draw(picture11, new Rectangle(ScreenManager.ScreenWidth, 0, ScreenManager.ScreenHeight, ScreenManager.ScreenWidth), null, Color.White, MathHelper.PiOver2, new Vector2(0, 0), SpriteEffects.None, 0f);
                #endregion
            }
            else if (page == 3)
            {
                #region Display Full Screen Picture
                // Drawn at native size with picx and picy as the top-left offset. With rotation
                // on, the picture turns a quarter clockwise about that same corner and keeps
                // panning without a bound.
                if (!rotatepic)
                    spriteBatch.Draw(picture11, new Vector2(picx, picy), Color.White);

                else
                    spriteBatch.Draw(picture11, new Vector2(picx, picy), null, Color.White, MathHelper.PiOver2, new Vector2(0, 0), 1f, SpriteEffects.None, 0f);

                #endregion
            }

            spriteBatch.End();
            // The fade is applied only while the screen is transitioning on or off, with its
            // strength taken from TransitionAlpha.
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
        }
        #endregion
        #region Overwrite
        /// <summary>
        /// Only queues a confirmation box above this screen; nothing changes unless the box raises
        /// Accepted.
        /// </summary>
        void OverwriteBackground()
        {
            var messageBox = new MessageBoxScreen("You are about to overwrite\nYour background, continue?", true);
            messageBox.Accepted += OverwriteBackgroundAccepted;
            ScreenManager.AddScreen(messageBox);
        }
        /// <summary>
        /// Reads the selection at the moment the box is accepted. It stores the picture's name in
        /// the settings and its index on the ScreenManager, and lets the manager reload its
        /// background texture. It then saves and loads the main menu.
        /// </summary>
        void OverwriteBackgroundAccepted(object sender, EventArgs e)
        {
            ScreenManager.Settings.Background = pictures[currentlySelectedPictureIndex].Name;
            ScreenManager.CurrentlySelectedBackgroundIndex = currentlySelectedPictureIndex;
            ScreenManager.UpdateBackgroundPictureResource();
            ScreenManager.SaveData();
            LoadingScreen.Load(ScreenManager, true, new BackgroundScreen(), new MainMenuScreen(ScreenManager));
        }  
        #endregion
    }
}
