/*
 * Builds the game window at 240 by 320 and registers a screen manager that starts with a
 * background screen and the loading-complete menu. Unless started in error mode, it also adds a
 * blade overlay whose menu items drive the media player's volume, shuffle and repeat, the blade's
 * opacity and the system guide. Update flips the screen manager's rotated flag on an R key press
 * or a Back plus DPad Up chord, latching each so a held input toggles once, and on the frame the
 * flag changes it sets the angle and offsets used to draw. Draw renders every component into an
 * off-screen target, then draws that texture rotated onto the back buffer.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DeckLib;
using ZBlade;
using System.Diagnostics;

namespace ZuneTools
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;

        SpriteBatch spriteBatch;
        ScreenManager screenManager;
       
        /// <summary>
        /// Set on the first Update so the debug welcome text is traced at most once.
        /// </summary>
        bool isinit;
        /// <summary>
        /// Built only when iserror is false; the menu handlers reach it through
        /// screenManager.MainBlade.
        /// </summary>
        ZBlade.ZuneBlade mainBlade;

        Color drawColor = Color.White;
        Vector2 position = new Vector2(120, 100);
        /// <summary>
        /// True from the frame R is seen down until it is seen up, so holding R flips rotation once
        /// rather than every frame.
        /// </summary>
        bool keyrpressed = false;
        /// <summary>
        /// IsRotated as it stood at the end of the previous Update; comparing the two runs the
        /// layout change only on the frame the flag flips.
        /// </summary>
        bool wasrotated = false;
        /// <summary>
        /// Draw places the render target texture so its point (originX, originY) lands on screen
        /// point (targetX, targetY); with rotation 0 and both pairs at 120,160 the texture's
        /// top-left lands at 0,0.
        /// </summary>
        int targetX = 120;
        int targetY = 160;
        int originX = 120;
        int originY = 160;
        /// <summary>
        /// Radians: 0 in portrait, PiOver2 when rotated.
        /// </summary>
        float rotation = 0;
        RenderTarget2D renderTarget;
        /// <summary>
        /// When true, no blade or blade menu is built and Update leaves blade status alone.
        /// </summary>
        bool iserror;
        /// <summary>
        /// Latch for the Back plus DPad Up chord, doing for the gamepad what keyrpressed does for
        /// R.
        /// </summary>
        bool upback = false;

        public Game(bool iferror)
        {
            iserror = iferror;
            graphics = new GraphicsDeviceManager(this);

            // As a registered component the screen manager is updated and drawn through
            // base.Update and base.Draw.
            screenManager = new ScreenManager(this);
            Components.Add(screenManager);

            // Activate the first screens.
            screenManager.AddScreen(new BackgroundScreen());
            // The error flag travels on to the screen manager through this screen's constructor.
            screenManager.AddScreen(new MenuInitScreen(screenManager, iserror));

            Content.RootDirectory = "Content";

            // Portrait back buffer; changesize keeps the same size.
            graphics.PreferredBackBufferHeight = 320;
            graphics.PreferredBackBufferWidth = 240;
        }

        /// <summary>
        /// Sets the same 240 by 320 size whatever isrotated is, so orientation is shown by rotating
        /// the drawn texture, not by resizing; the values take effect at the graphics.ApplyChanges
        /// calls in Update.
        /// </summary>
        private void changesize(bool isrotated)
        {
            // Set our back buffer dimensions
            graphics.PreferredBackBufferWidth = 240;
            graphics.PreferredBackBufferHeight = 320;
        }

        protected override void Initialize()
        {
            if (!iserror)
            {
                
                // Everything in this block depends on the blade, so error mode skips the blade and
                // its whole menu.
                mainBlade = new ZuneBlade(this);
                mainBlade.Opacity = 1;
                mainBlade.Status = BladeStatus.Game;
                //Sets the game info for your game, the first 2 are strings which usually is your game's name in the topright, beside the ZuneTools color
                mainBlade.CurrentGameInfo = new GameInfo("ZuneTools", "", null);
                mainBlade.UserCanCloseMenu = true;
                mainBlade.UserCanNavigateMenu = true;
                this.Components.Add(mainBlade);


                //begin menu
                MenuItemTree menu = new MenuItemTree("MainMenu");
                MenuTextItem volumescreen = new MenuTextItem("Master Volume Screen");
                volumescreen.Activated +=
                new EventHandler(volumescreen_Activated);
                menu.Nodes.Add(volumescreen);


                menu.Nodes.Add(new MenuSongLibraryItem("Songs", menu));        
                // CurrentValue is set before the handler is attached, so MediaPlayer.Volume is
                // left as it is until the user moves the slider.
                MenuVisualSliderItem volume = new MenuVisualSliderItem("Volume", 0, 100);
                volume.CurrentValue = 100;
                volume.ValueChanged +=
                    new EventHandler(volumeSelect_onChanged);
                menu.Nodes.Add(volume);

                // Index 0 is "On" and 1 is "Off"; the handlers map them to true and false.
                var shuffletoggle = new MenuChoiceItem("Shuffle:",new[] {"On", "Off"});
                // The player starts with shuffle and repeat off.
                shuffletoggle.CurrentIndex = 1;
                shuffletoggle.ValueChanged +=
                    new EventHandler(shuffleToggle_onChanged);
                menu.Nodes.Add(shuffletoggle);

                var repeattoggle = new MenuChoiceItem("Repeat:", new[] { "On", "Off" });
                repeattoggle.CurrentIndex = 1;
                repeattoggle.ValueChanged +=
                    new EventHandler(repeatToggle_onChanged);
                menu.Nodes.Add(repeattoggle);


                // Likewise the blade keeps Opacity 1 until this slider moves, although the slider
                // shows 75.
                var opacity = new MenuVisualSliderItem("Opacity", 0, 100);
                opacity.CurrentValue = 75;
                opacity.ValueChanged +=
                    new EventHandler(opacitySelect_onChanged);
                menu.Nodes.Add(opacity);
                
                MenuTextItem songinfo = new MenuTextItem("View Song Info");
                songinfo.Activated +=
                new EventHandler(songInfo_Activated);

                menu.Nodes.Add(songinfo);

                MenuTextItem close = new MenuTextItem("Close");
                close.Activated += new EventHandler(close_onSelected);
                menu.Nodes.Add(close);            


                //end menu
                mainBlade.TopMenu = menu;

                //pass statement instances to screenmanager
                screenManager.MainBlade = mainBlade;



            }

            // Called last so components added above, the blade included, are initialized by the
            // base class.
            base.Initialize();
            
        }

        private void opacitySelect_onChanged(object sender, EventArgs unused)
        {
            // Slider range 0 to 100 becomes the blade's 0 to 1 opacity, e.g. 75 gives 0.75.
            screenManager.MainBlade.Opacity = (sender as MenuVisualSliderItem).CurrentValue / 100f;
        }

        private void volumescreen_Activated(object sender, EventArgs unused)
        {
            // Shows the system guide only when it is not already on screen.
            if (!Guide.IsVisible)
                Guide.Show();
        }

        private void volumeSelect_onChanged(object sender, EventArgs unused)
        {
            // Same scaling as opacity: 50 on the slider sets MediaPlayer.Volume to 0.5.
            MediaPlayer.Volume = (sender as MenuVisualSliderItem).CurrentValue / 100f;
        }

        private void close_onSelected(object sender, EventArgs e)
        {
            // Puts the blade back in the Game status it was given at startup.
            screenManager.MainBlade.Status = BladeStatus.Game;
        }


        private void songInfo_Activated(object sender, EventArgs e)
        {

            screenManager.MainBlade.Status = BladeStatus.Game;
            // The song screen is pushed only while the player is playing or paused; when stopped
            // the blade still returns to Game but no screen opens.
            if (MediaPlayer.State != MediaState.Stopped)
            {
                screenManager.AddScreen(new MDSongScreen());
            }
        }

        private void shuffleToggle_onChanged(object sender, EventArgs unused)
        {
            // Index 0 ("On") turns shuffle on, 1 ("Off") turns it off; any other index leaves it
            // unchanged.
            switch ((sender as MenuChoiceItem).CurrentIndex)
            {
                case 0:
                    MediaPlayer.IsShuffled = true;
                    break;
                case 1:
                    MediaPlayer.IsShuffled = false;
                    break;
                default:
                    break;

            }
        }

        private void repeatToggle_onChanged(object sender, EventArgs unused)
        {
            // Same mapping as shuffle, applied to MediaPlayer.IsRepeating.
            switch ((sender as MenuChoiceItem).CurrentIndex)
            {
                case 0:
                    MediaPlayer.IsRepeating = true;
                    break;
                case 1:
                    MediaPlayer.IsRepeating = false;
                    break;
                default:
                    break;

            }
        }





        protected override void LoadContent()
        {
            // Sized from the screen manager's width and height at load time; Draw copies a 320 by
            // 320 region of it to the screen.
            renderTarget = new RenderTarget2D(GraphicsDevice, screenManager.ScreenWidth, screenManager.ScreenHeight, 0, SurfaceFormat.Color);
        }


        protected override void UnloadContent()
        {
        }

        protected override void Update(GameTime gameTime)

        {
            if (!keyrpressed && Keyboard.GetState().IsKeyDown(Keys.R))
            {
                if (!keyrpressed)
                {
                    keyrpressed = true;
                    // Either branch only flips IsRotated; width and height are set to 320 by 320
                    // both ways.
                    if (screenManager.IsRotated)
                    {
                        screenManager.ScreenWidth = 320;
                        screenManager.ScreenHeight = 320;
                        screenManager.IsRotated = false;
                        changesize(false);
                    }
                    else
                    {
                        screenManager.ScreenWidth = 320;
                        screenManager.ScreenHeight = 320;
                        screenManager.IsRotated = true;
                        changesize(true);
                    }
                }
            }
           
            // Back and Up must both be down in the same frame; the else branch clears the latch
            // once either is released.
            if (!upback && (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed && GamePad.GetState(PlayerIndex.One).DPad.Up == ButtonState.Pressed))
            {
                if (!upback)
                {
                    upback = true;
                    
                        if (screenManager.IsRotated)
                        {
                            screenManager.ScreenWidth = 320;
                            screenManager.ScreenHeight = 320;
                            screenManager.IsRotated = false;
                            changesize(false);
                        }
                        else
                        {
                            screenManager.ScreenWidth = 320;
                            screenManager.ScreenHeight = 320;
                            screenManager.IsRotated = true;
                            changesize(true);
                        }
                    
                }
            }
            else if (upback && (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Released || GamePad.GetState(PlayerIndex.One).DPad.Up == ButtonState.Released))
            {
                upback = false;
            }

            if (keyrpressed && Keyboard.GetState().IsKeyUp(Keys.R))
            {
                keyrpressed = false;
            }



            // Orientation-dependent values are reset only on the frame IsRotated changes, detected
            // against wasrotated.
            if (screenManager.IsRotated)
            {
                if (!wasrotated)
                {
                    // With rotation PiOver2, texture point (120, 80) is placed at screen (160,
                    // 120) and the image is turned a quarter turn about it.
                    targetX = 160;
                    targetY = 120;
                    originX = 120;
                    originY = 80;
                    rotation = MathHelper.PiOver2;
                    Trace.Write("Screen has been rotated to Horizontal.\n\n");
                    // Apply our backbuffer changes
                    graphics.ApplyChanges();
                }
            }
            else
            {
                if (wasrotated)
                {
                    // Origin and position both at 0,0 with no rotation draw the texture from the
                    // top-left corner, the same placement as the starting 120,160 pair.
                    targetX = 0;
                    targetY = 0;
                    originX = 0;
                    originY = 0;
                    rotation = 0;
                    Trace.Write("Screen has been rotated to Vertical.\n\n");
                    // Apply our backbuffer changes
                    graphics.ApplyChanges();
                }

            }

            // Must follow both checks so the next frame compares against this frame's state.
            wasrotated = screenManager.IsRotated;

            if (!isinit)
            {
                // The text is traced only with a debugger attached, but isinit is set either way.
                if (Debugger.IsAttached) Trace.WriteLine("...\n\nWelcome To ZuneTools Debug Mode!\n\nSome of the features have been modified to be available in Debug mode.\nThese features are:\n - Unplug Countdown Simulation\n     Press down to \"Plug\", press up to \"Unplug\"\n - Inactive Timer Resetting\n     Pressing up or down will not simulate activity, to allow the uplug countdown simulation\n - Blue Screen Of Death\n     The error will also appear on the computer screen, allowing more information\n - Viewing Volume on Now Playing\n -   Since volume is only viewable during and after toggling volume, the volume works off a seperate timer than the inactivity timer.\n\n");
                isinit = true;
            }

            // MainBlade is assigned only on the non-error path of Initialize, hence the guard; any
            // Pause status is turned back into Game every frame.
            if (!iserror)
            {
                if (screenManager.MainBlade.Status == BladeStatus.Pause)
                {
                    screenManager.MainBlade.Status = BladeStatus.Game;
                }
            }


            // Runs the registered components, the screen manager and blade among them.
            base.Update(gameTime);








        }

        protected override void Draw(GameTime gameTime)
        {

            // The SpriteBatch is made on the first frame and kept for the frames after it.
            if (spriteBatch == null)
                spriteBatch = new Microsoft.Xna.Framework.Graphics.SpriteBatch(this.GraphicsDevice);
            // Order matters: components draw into the render target, then the device returns to
            // the back buffer before GetTexture reads the target.
            graphics.GraphicsDevice.SetRenderTarget(0, renderTarget);
            base.Draw(gameTime);
            graphics.GraphicsDevice.SetRenderTarget(0, null);
            spriteBatch.Begin();

            // Copies the 320 by 320 top-left region of the target, turned by rotation about the
            // origin; the white tint leaves colors unchanged.
            spriteBatch.Draw(renderTarget.GetTexture(), new Vector2(targetX, targetY), new Rectangle(0, 0, 320, 320), Color.White, rotation, new Vector2(originX, originY), 1, SpriteEffects.None, 0);


            spriteBatch.End();
        }
    }

}
