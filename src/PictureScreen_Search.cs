/*
 * Shows the results of a picture search as a scrolling list, and lets one result be viewed fitted
 * to the screen or at full size. The constructor lowercases the search term. LoadContent loads the
 * font and sprites and then calls InitializeMediaLibrary. Draw renders whichever of three pages is
 * current. Results sit in numbered field pairs: pictureNNN holds the text shown and mynumberNNN
 * the position in pictures, and Draw reads them by name through reflection for slots 1 to
 * totalnumber. The full-size texture is loaded in Draw and kept until a different selection needs
 * it.
 */
#region USING DIRECTIVES
using System;
using System.Collections.Generic;
using System.Reflection;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using ZBlade;
using Microsoft.Xna.Framework.Media;
#endregion

namespace ZuneTools
{
    internal partial class PictureScreen_Search : GameScreen
    {
        #region FIELDS
        /// <summary>
        /// Created in LoadContent only when still null, so a second LoadContent reuses the same
        /// manager.
        /// </summary>
        ContentManager content;
        private SpriteFont gameFont;
        private Texture2D userbackground;
        private Texture2D box;
        /// <summary>
        /// The picture that pages 2 and 3 show, at full size, and its position in pictures.
        /// </summary>
        private Texture2D fullpicture;
        /// <summary>
        /// -1 means no texture is loaded yet, so the first selection shown on page 2 or 3 always
        /// triggers a load in Draw.
        /// </summary>
        private int fullpictureindex = -1;

        private MediaLibrary mediaLibrary;
        /// <summary>
        /// Indexed by the values stored in the mynumber slots, not by slot number.
        /// </summary>
        private List<Picture> pictures;

        /// <summary>
        /// A 1-based slot number, not a position in pictures; the starting 0 matches no slot, so
        /// SlotIndex gives -1 and Draw shows the list whatever the page.
        /// </summary>
        private int currentlySelectedPictureIndex = 0;

        // helper stuff for code
        private bool isinitialized = false;
        /// <summary>
        /// Added to the x position of every list row, so changing it shifts the whole list
        /// sideways.
        /// </summary>
        private int scrollX = 10;
        /// <summary>
        /// 1 is the result list, 2 the picture stretched to the screen, 3 the picture at its own
        /// size; Draw ignores other values apart from the background.
        /// </summary>
        private int page = 1;

        /// <summary>
        /// When set, pages 2 and 3 draw the picture turned a quarter turn clockwise.
        /// </summary>
        private bool rotatepic = false;
        /// <summary>
        /// Screen position of the picture's top-left corner on page 3, used as the pan offset.
        /// </summary>
        private int picx = 0;
        private int picy = 0;

        /// <summary>
        /// Built once in the constructor from the screen size and reused for the background and the
        /// backlight shade.
        /// </summary>
        Rectangle backgroundRectangle;

        private string search;

        /// <summary>
        /// Number of filled slots; SlotIndex rejects slot numbers above it and Draw lists slots 1
        /// to this count.
        /// </summary>
        private int totalnumber = 0;

        /// <summary>
        /// Vertical scroll added to every list row; with the default 5, slot 1 sits at y = 5 + 20 +
        /// 20 = 45.
        /// </summary>
        private int scrollY = 5;

        /// <summary>
        /// Read by name through Slot, so the three-digit names must stay as they are even though
        /// nothing refers to them directly; 250 pairs cap the number of results that can be stored.
        /// </summary>
        private string picture001, picture002, picture003, picture004, picture005,
        picture006, picture007, picture008, picture009, picture010, picture011,
        picture012, picture013, picture014, picture015, picture016, picture017,
        picture018, picture019, picture020, picture021, picture022, picture023,
        picture024, picture025, picture026, picture027, picture028, picture029,
        picture030, picture031, picture032, picture033, picture034, picture035,
        picture036, picture037, picture038, picture039, picture040, picture041,
        picture042, picture043, picture044, picture045, picture046, picture047,
        picture048, picture049, picture050, picture051, picture052, picture053,
        picture054, picture055, picture056, picture057, picture058, picture059,
        picture060, picture061, picture062, picture063, picture064, picture065,
        picture066, picture067, picture068, picture069, picture070, picture071,
        picture072, picture073, picture074, picture075, picture076, picture077,
        picture078, picture079, picture080, picture081, picture082, picture083,
        picture084, picture085, picture086, picture087, picture088, picture089,
        picture090, picture091, picture092, picture093, picture094, picture095,
        picture096, picture097, picture098, picture099, picture100, picture101,
        picture102, picture103, picture104, picture105, picture106, picture107,
        picture108, picture109, picture110, picture111, picture112, picture113,
        picture114, picture115, picture116, picture117, picture118, picture119,
        picture120, picture121, picture122, picture123, picture124, picture125,
        picture126, picture127, picture128, picture129, picture130, picture131,
        picture132, picture133, picture134, picture135, picture136, picture137,
        picture138, picture139, picture140, picture141, picture142, picture143,
        picture144, picture145, picture146, picture147, picture148, picture149,
        picture150, picture151, picture152, picture153, picture154, picture155,
        picture156, picture157, picture158, picture159, picture160, picture161,
        picture162, picture163, picture164, picture165, picture166, picture167,
        picture168, picture169, picture170, picture171, picture172, picture173,
        picture174, picture175, picture176, picture177, picture178, picture179,
        picture180, picture181, picture182, picture183, picture184, picture185,
        picture186, picture187, picture188, picture189, picture190, picture191,
        picture192, picture193, picture194, picture195, picture196, picture197,
        picture198, picture199, picture200, picture201, picture202, picture203,
        picture204, picture205, picture206, picture207, picture208, picture209,
        picture210, picture211, picture212, picture213, picture214, picture215,
        picture216, picture217, picture218, picture219, picture220, picture221,
        picture222, picture223, picture224, picture225, picture226, picture227,
        picture228, picture229, picture230, picture231, picture232, picture233,
        picture234, picture235, picture236, picture237, picture238, picture239,
        picture240, picture241, picture242, picture243, picture244, picture245,
        picture246, picture247, picture248, picture249, picture250;

        /// <summary>
        /// The int partner of each pictureNNN field, read the same way and unboxed by SlotIndex.
        /// </summary>
        private int mynumber001, mynumber002, mynumber003, mynumber004, mynumber005,
        mynumber006, mynumber007, mynumber008, mynumber009, mynumber010, mynumber011,
        mynumber012, mynumber013, mynumber014, mynumber015, mynumber016, mynumber017,
        mynumber018, mynumber019, mynumber020, mynumber021, mynumber022, mynumber023,
        mynumber024, mynumber025, mynumber026, mynumber027, mynumber028, mynumber029,
        mynumber030, mynumber031, mynumber032, mynumber033, mynumber034, mynumber035,
        mynumber036, mynumber037, mynumber038, mynumber039, mynumber040, mynumber041,
        mynumber042, mynumber043, mynumber044, mynumber045, mynumber046, mynumber047,
        mynumber048, mynumber049, mynumber050, mynumber051, mynumber052, mynumber053,
        mynumber054, mynumber055, mynumber056, mynumber057, mynumber058, mynumber059,
        mynumber060, mynumber061, mynumber062, mynumber063, mynumber064, mynumber065,
        mynumber066, mynumber067, mynumber068, mynumber069, mynumber070, mynumber071,
        mynumber072, mynumber073, mynumber074, mynumber075, mynumber076, mynumber077,
        mynumber078, mynumber079, mynumber080, mynumber081, mynumber082, mynumber083,
        mynumber084, mynumber085, mynumber086, mynumber087, mynumber088, mynumber089,
        mynumber090, mynumber091, mynumber092, mynumber093, mynumber094, mynumber095,
        mynumber096, mynumber097, mynumber098, mynumber099, mynumber100, mynumber101,
        mynumber102, mynumber103, mynumber104, mynumber105, mynumber106, mynumber107,
        mynumber108, mynumber109, mynumber110, mynumber111, mynumber112, mynumber113,
        mynumber114, mynumber115, mynumber116, mynumber117, mynumber118, mynumber119,
        mynumber120, mynumber121, mynumber122, mynumber123, mynumber124, mynumber125,
        mynumber126, mynumber127, mynumber128, mynumber129, mynumber130, mynumber131,
        mynumber132, mynumber133, mynumber134, mynumber135, mynumber136, mynumber137,
        mynumber138, mynumber139, mynumber140, mynumber141, mynumber142, mynumber143,
        mynumber144, mynumber145, mynumber146, mynumber147, mynumber148, mynumber149,
        mynumber150, mynumber151, mynumber152, mynumber153, mynumber154, mynumber155,
        mynumber156, mynumber157, mynumber158, mynumber159, mynumber160, mynumber161,
        mynumber162, mynumber163, mynumber164, mynumber165, mynumber166, mynumber167,
        mynumber168, mynumber169, mynumber170, mynumber171, mynumber172, mynumber173,
        mynumber174, mynumber175, mynumber176, mynumber177, mynumber178, mynumber179,
        mynumber180, mynumber181, mynumber182, mynumber183, mynumber184, mynumber185,
        mynumber186, mynumber187, mynumber188, mynumber189, mynumber190, mynumber191,
        mynumber192, mynumber193, mynumber194, mynumber195, mynumber196, mynumber197,
        mynumber198, mynumber199, mynumber200, mynumber201, mynumber202, mynumber203,
        mynumber204, mynumber205, mynumber206, mynumber207, mynumber208, mynumber209,
        mynumber210, mynumber211, mynumber212, mynumber213, mynumber214, mynumber215,
        mynumber216, mynumber217, mynumber218, mynumber219, mynumber220, mynumber221,
        mynumber222, mynumber223, mynumber224, mynumber225, mynumber226, mynumber227,
        mynumber228, mynumber229, mynumber230, mynumber231, mynumber232, mynumber233,
        mynumber234, mynumber235, mynumber236, mynumber237, mynumber238, mynumber239,
        mynumber240, mynumber241, mynumber242, mynumber243, mynumber244, mynumber245,
        mynumber246, mynumber247, mynumber248, mynumber249, mynumber250;

        #endregion

        public PictureScreen_Search(string newsearch, ScreenManager screenManager)
        {
            // Fade in over 1.5 s and out over 0.5 s; Draw applies the fade while
            // TransitionPosition is above zero.
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
            // The term is stored lowercased and is shown that way in the title; a null term throws
            // here.
            search = newsearch.ToLower();
            backgroundRectangle = new Rectangle(0,0,screenManager.ScreenWidth,screenManager.ScreenHeight);
        }

        public override void LoadContent() {
            if (content==null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            // Content paths are relative to the Content root given to the manager.
            gameFont = content.Load<SpriteFont>("Spritefonts/gameFont");
            box = content.Load<Texture2D>("Sprites/blank");
            userbackground = content.Load<Texture2D>("Sprites/background");
            System.Threading.Thread.Sleep(50);
            // Resetting the elapsed time stops the game from treating the time spent loading as
            // lag to catch up on.
            ScreenManager.Game.ResetElapsedTime();
            // Runs last, after the font and sprites are loaded.
            InitializeMediaLibrary();
        }

        /// <summary>
        /// The position in pictures that a result slot (1 to totalnumber) holds; -1 for no result.
        /// </summary>
        private int SlotIndex(int slot)
        {
            // Guards the reflection lookup: slot 0 or a slot past the filled count never reaches a
            // field read.
            if (slot < 1 || slot > totalnumber)
                return -1;
            return (int)Slot("mynumber", slot);
        }

        /// <summary>
        /// The text that a result slot was matched on.
        /// </summary>
        private string SlotText(int slot)
        {
            // Unlike SlotIndex this has no range check, so the slot must be within 1 to 250 or the
            // field lookup finds nothing.
            return (string)Slot("picture", slot);
        }

        /// <summary>
        /// The numbered slot field, such as mynumber001 or picture001.
        /// </summary>
        private object Slot(string field, int slot)
        {
            // Pads the slot to three digits, so slot 7 with "mynumber" reads mynumber007; a name
            // with no matching field makes GetField return null and GetValue throw.
            return GetType().GetField(field + slot.ToString("000"), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
        }

        /// <summary>
        /// Page 1 lists the results with the selected one on a box, page 2 fits the selected
        /// picture to the screen and page 3 shows it at full size at the pan offset, as the picture
        /// screen does.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // -1 when nothing valid is selected, which sends Draw to the list below.
            int selected = SlotIndex(currentlySelectedPictureIndex);

            // The picture is loaded once for a new selection, and the one before it is released.
            if (page != 1 && selected != -1 && selected != fullpictureindex)
            {
                // Disposing the previous texture before replacing it stops a texture from being
                // kept for every picture viewed.
                if (fullpicture != null)
                    fullpicture.Dispose();
                // Runs only when leaving the list for a new selection; moving the selection on
                // page 1 loads nothing.
                fullpicture = pictures[selected].GetTexture(ScreenManager.Game.Services);
                fullpictureindex = selected;
            }

            spriteBatch.Begin();
            spriteBatch.Draw(userbackground, backgroundRectangle, Color.White);
            spriteBatch.Draw(ScreenManager.BacklightShade, backgroundRectangle, Color.White);

            // Falling back to the list when selected is -1 keeps pages 2 and 3 from drawing a null
            // texture.
            if (page == 1 || selected == -1)
            {
                if (totalnumber == 0)
                {
                    spriteBatch.DrawString(gameFont, "No pictures found", new Vector2(10, 40), Color.White);
                }

                // Rows sit 20 px apart below the title, scrolled by scrollY and, sideways, by
                // scrollX.
                for (int slot = 1; slot <= totalnumber; slot++)
                {
                    // Slot 1 with scrollX 10 and scrollY 5 lands at (20, 45), and each further
                    // slot sits 20 px lower.
                    Vector2 position = new Vector2(scrollX + 10, scrollY + 20 + slot * 20);
                    if (slot == currentlySelectedPictureIndex)
                    {
                        // The highlight spans the full screen width, so it does not scroll
                        // sideways with scrollX.
                        spriteBatch.Draw(box, new Rectangle(0, (int)position.Y, ScreenManager.ScreenWidth, 20), Color.DarkGray);
                    }
                    spriteBatch.DrawString(ScreenManager.Segoe10, SlotText(slot), position, Color.White);
                }

                // Drawn after the rows so the black title bar hides any row scrolled up under it.
                spriteBatch.Draw(box, new Rectangle(0, 0, ScreenManager.ScreenWidth, 30), Color.Black);
                spriteBatch.DrawString(ScreenManager.Segoe12bold, "Search: " + search + " (" + totalnumber + ")", new Vector2(10, 5), Color.White);
            }
            else if (page == 2)
            {
                if (!rotatepic)
                    spriteBatch.Draw(fullpicture, new Rectangle(0, 0, ScreenManager.ScreenWidth, ScreenManager.ScreenHeight), Color.White);
                else
                    spriteBatch.Draw(fullpicture, new Rectangle(ScreenManager.ScreenWidth, 0, ScreenManager.ScreenHeight, ScreenManager.ScreenWidth), null, Color.White, MathHelper.PiOver2, new Vector2(0, 0), SpriteEffects.None, 0f);
            }
            else if (page == 3)
            {
                if (!rotatepic)
                    spriteBatch.Draw(fullpicture, new Vector2(picx, picy), Color.White);
                else
                    spriteBatch.Draw(fullpicture, new Vector2(picx, picy), null, Color.White, MathHelper.PiOver2, new Vector2(0, 0), 1f, SpriteEffects.None, 0f);
            }

            spriteBatch.End();

            // The fade is drawn after the sprite batch has ended, over everything the screen drew,
            // and grows darker as TransitionAlpha falls.
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
        }
    }
}
