/*
 * Lets the player edit the solitaire options, which live as shared fields on ScreenManager. Each
 * option entry's left, right or select event changes one of those fields at once and then rewrites
 * that entry's label. The first Draw captures the storage device, reads the saved options from the
 * "ZuneSolitaire" container unless ScreenManager.solitaireoptionsloaded is already set, records
 * every value as a baseline and fills in all labels. Choosing Done compares each value with its
 * baseline and rewrites only the text files whose setting differs, setting the matching change
 * flag on ScreenManager. Changing the score mode also resets the cumulative score to -1000 and
 * saves it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using DeckLib;

using Microsoft.Xna.Framework.Storage;
using System.IO;
using System.Globalization;

namespace ZuneTools
{
    /// <summary>
    /// The options screen is brought up over the top of the main menu
    /// screen, and gives the user a chance to configure the game
    /// in various hopefully useful ways.
    /// </summary>
    class SolitaireSettings : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Entries are kept as fields so the update methods can rewrite their Text whenever the
        /// matching ScreenManager value changes.
        /// </summary>
        MenuEntry styleEntry;
        MenuEntry colorEntry;
        MenuEntry soundEntry;
        MenuEntry scoreEntry;
        MenuEntry timerEntry;
        MenuEntry drawEntry;
        MenuEntry moveEntry;

        /// <summary>
        /// Baselines taken on the first Draw (and also by each Load method); DoneActivated saves a
        /// setting only when its current value differs from these.
        /// </summary>
        int oristyle;
        bool oridraw3;
        bool orisound;
        int oriscore;
        /// <summary>
        /// Score mode at the first Draw, kept apart from oriscore because a difference here resets
        /// the cumulative score rather than just saving the mode.
        /// </summary>
        int showscorestart = 0;
        bool oritimer;
        bool orimove;
        int oricolor;
        /// <summary>
        /// Cumulative score at the first Draw; it is set only there, so a -1000 reset in
        /// DoneActivated is saved only if the score was not already -1000.
        /// </summary>
        int oricumscore;

        /// <summary>
        /// Null until the first Draw, and after it too when no storage device is available.
        /// </summary>
        StorageDevice device;
        /// <summary>
        /// Set by the first Draw, so the baselines are captured once even without a device.
        /// </summary>
        bool isinitialized = false;
        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public SolitaireSettings(ScreenManager screenManager) : base("Solitaire Settings")
        {
            // Create our menu entries.
            styleEntry = new MenuEntry("Style:");

            // Hook up menu event handlers.
            styleEntry.OptionLeft += new System.EventHandler<System.EventArgs>(StyleOptionLeft);
            // Left steps the style down and right steps it up, both wrapping inside 0..2.
            styleEntry.OptionRight += new System.EventHandler<System.EventArgs>(StyleOptionRight);
            
            // Add entries to the menu.
            MenuEntries.Add(styleEntry);

            // Create our menu entries.
            colorEntry = new MenuEntry("Background Color:");

            // Hook up menu event handlers.
            colorEntry.OptionLeft += new System.EventHandler<System.EventArgs>(ColorOptionLeft);
            // Left and right step the background index; the wrap into 1..17 happens later in
            // updateColor, not in these handlers.
            colorEntry.OptionRight += new System.EventHandler<System.EventArgs>(ColorOptionRight);

            // Add entries to the menu.
            MenuEntries.Add(colorEntry);

            // Create our menu entries.
            soundEntry = new MenuEntry("Sound:");
            // Hook up menu event handlers.
            soundEntry.OptionLeft += new System.EventHandler<System.EventArgs>(SoundOptionSelected);
            // Left, right and select are all wired to the same toggle, so any of the three flips
            // sound on or off.
            soundEntry.OptionRight += new System.EventHandler<System.EventArgs>(SoundOptionSelected);
            soundEntry.Selected += new System.EventHandler<System.EventArgs>(SoundOptionSelected);

            // Add entries to the menu.
            MenuEntries.Add(soundEntry);

            // Create our menu entries.
            scoreEntry = new MenuEntry("Score:");

            // Hook up menu event handlers.
            scoreEntry.OptionLeft += new System.EventHandler<System.EventArgs>(ScoreOptionLeft);
            // Score mode cycles through 0 (Off), 1 (On) and 2 (Vegas) in either direction.
            scoreEntry.OptionRight += new System.EventHandler<System.EventArgs>(ScoreOptionRight);
 
            // Add entries to the menu.
            MenuEntries.Add(scoreEntry);

            // Create our menu entries.
            timerEntry = new MenuEntry("Time:");
            // Hook up menu event handlers.
            timerEntry.OptionLeft += new System.EventHandler<System.EventArgs>(TimerOptionSelected);
            // Like sound, the timer toggles on left, right or select.
            timerEntry.OptionRight += new System.EventHandler<System.EventArgs>(TimerOptionSelected);
            timerEntry.Selected += new System.EventHandler<System.EventArgs>(TimerOptionSelected);

            // Add entries to the menu.
            MenuEntries.Add(timerEntry);

            // An entry with empty text and no handlers, so it shows as a blank row between Time
            // and Draw and does nothing when chosen.
            MenuEntry tempEntry = new MenuEntry("");
            MenuEntries.Add(tempEntry);

            // Create our menu entries.
            drawEntry = new MenuEntry("Draw:");

            // Hook up menu event handlers.
            drawEntry.OptionLeft += new System.EventHandler<System.EventArgs>(DrawOptionSelected);
            // Draw toggles between one-card and three-card draw on left, right or select.
            drawEntry.OptionRight += new System.EventHandler<System.EventArgs>(DrawOptionSelected);
            drawEntry.Selected += new System.EventHandler<System.EventArgs>(DrawOptionSelected);

            // Add entries to the menu.
            MenuEntries.Add(drawEntry);

            // Create our menu entries.
            moveEntry = new MenuEntry("Movement:");

            // Hook up menu event handlers.
            moveEntry.OptionLeft += new System.EventHandler<System.EventArgs>(MoveOptionSelected);
            // Movement toggles between fixed and free on left, right or select.
            moveEntry.OptionRight += new System.EventHandler<System.EventArgs>(MoveOptionSelected);
            moveEntry.Selected += new System.EventHandler<System.EventArgs>(MoveOptionSelected);

            // Add entries to the menu.
            MenuEntries.Add(moveEntry);

            // A second blank row with no handlers, separating the options from Done.
            tempEntry = new MenuEntry("");
            MenuEntries.Add(tempEntry);

            // Done handles only Selected; it is the one path in this screen that writes options to
            // storage.
            tempEntry = new MenuEntry("Done");
            tempEntry.Selected += new System.EventHandler<System.EventArgs>(DoneActivated);
            MenuEntries.Add(tempEntry);
        }

        #endregion

        #region Handle Input
        /// <summary>
        /// Event handler for when the Style menu entry is selected.
        /// </summary>
        void StyleOptionLeft(object sender, System.EventArgs e)
        {
            // Wraps downward: from 0 the value becomes -1, which the check turns into 2.
            ScreenManager.solitairegamestyle--;
            if (ScreenManager.solitairegamestyle < 0)
                ScreenManager.solitairegamestyle = 2;
            // The new value is live in ScreenManager at once; only the label is refreshed here,
            // and updateStyle also refreshes the color entry.
            updateStyle();
        }

        void StyleOptionRight(object sender, System.EventArgs e)
        {
            // Wraps upward: from 2 the value becomes 3, which the check turns back into 0.
            ScreenManager.solitairegamestyle++;
            if (ScreenManager.solitairegamestyle > 2)
                ScreenManager.solitairegamestyle = 0;
            updateStyle();
        }

        void MoveOptionSelected(object sender, System.EventArgs e)
        {
            // Flips the shared flag; the label is then rebuilt from the new value, not from the
            // old one.
            if (ScreenManager.solitairemove)
                ScreenManager.solitairemove = false;
            else
                ScreenManager.solitairemove = true;
            updateMove();
        }

        void DrawOptionSelected(object sender, System.EventArgs e)
        {
            if (ScreenManager.solitairedraw3)
                ScreenManager.solitairedraw3 = false;
            else
                ScreenManager.solitairedraw3 = true;
            updateDraw();
        }

        void SoundOptionSelected(object sender, System.EventArgs e)
        {
            if (ScreenManager.solitairesound)
                ScreenManager.solitairesound = false;
            else
                ScreenManager.solitairesound = true;
            updateSound();
        }

        void ScoreOptionLeft(object sender, System.EventArgs e)
        {
            // Same wrap as style: 0 goes to -1 and becomes 2 (Vegas).
            ScreenManager.solitairescore--;
            if (ScreenManager.solitairescore < 0)
                ScreenManager.solitairescore = 2;
            updateScore();
        }

        void ScoreOptionRight(object sender, System.EventArgs e)
        {
            // 2 (Vegas) goes to 3 and becomes 0 (Off).
            ScreenManager.solitairescore++;
            if (ScreenManager.solitairescore > 2)
                ScreenManager.solitairescore = 0;
            updateScore();
        }

        void TimerOptionSelected(object sender, System.EventArgs e)
        {
            if (ScreenManager.solitairetimer)
                ScreenManager.solitairetimer = false;
            else
                ScreenManager.solitairetimer = true;
            updateTimer();
        }

        void ColorOptionLeft(object sender, System.EventArgs e)
        {
            // No range check here: from 1 this gives 0, and updateColor then wraps it to 17
            // (Yellow).
            ScreenManager.solitairebgindex--;
            updateColor();
        }

        void ColorOptionRight(object sender, System.EventArgs e)
        {
            // From 17 this gives 18, which updateColor wraps to 1 (Black).
            ScreenManager.solitairebgindex++;
             updateColor();
        }
        #endregion
        #region Update style
        /// <summary>
        /// Maps the score mode 0, 1 or 2 to its label; any other value, such as one read from
        /// score.txt, leaves the label unchanged.
        /// </summary>
        void updateScore()
        {
            if (ScreenManager.solitairescore == 0)
                scoreEntry.Text = "Score: <Off>";
            else if (ScreenManager.solitairescore == 1)
                scoreEntry.Text = "Score: <On>";
            else if (ScreenManager.solitairescore == 2)
                scoreEntry.Text = "Score: <Vegas>";
        }

        /// <summary>
        /// Rebuilds the Time entry's label from ScreenManager.solitairetimer.
        /// </summary>
        void updateTimer()
        {
            if (ScreenManager.solitairetimer)
                timerEntry.Text = "Timer: On";
            else
                timerEntry.Text = "Timer: Off";
        }

        /// <summary>
        /// Rebuilds the Sound entry's label from ScreenManager.solitairesound.
        /// </summary>
        void updateSound()
        {
            if (ScreenManager.solitairesound)
                soundEntry.Text = "Sound: On";
            else
                soundEntry.Text = "Sound: Off";
        }

        /// <summary>
        /// Rebuilds the Draw entry's label from ScreenManager.solitairedraw3: true shows three-card
        /// draw, false one-card.
        /// </summary>
        void updateDraw()
        {
            if (ScreenManager.solitairedraw3)
                drawEntry.Text = "Draw: Three";
            else
                drawEntry.Text = "Draw: One";
        }

        /// <summary>
        /// Rebuilds the Movement entry's label from ScreenManager.solitairemove: true shows free,
        /// false fixed.
        /// </summary>
        void updateMove()
        {
            if (ScreenManager.solitairemove)
                moveEntry.Text = "Movement: Free";
            else
                moveEntry.Text = "Movement: Fixed";
        }

        /// <summary>
        /// Values 0 and 1 get their own labels; every other value, including out-of-range ones read
        /// from style.txt, shows as Custom.
        /// </summary>
        void updateStyle()
        {
            if (ScreenManager.solitairegamestyle == 0)
                styleEntry.Text = "Style: Default";
            else if (ScreenManager.solitairegamestyle == 1)
                styleEntry.Text = "Style: Big cards";
            else 
            {
                styleEntry.Text = "Style: Custom";
            }
          
            // Also refreshes the background color entry and ScreenManager.solitairebgcolor
            // whenever the style label is rebuilt.
            updateColor();
        }

        /// <summary>
        /// Clamps the background index into 1..17 and then sets both the shared color and the entry
        /// label, so a change shows on the game background at once, not only after Done. Any index
        /// below 1 becomes 17 and any above 17 becomes 1, so -5 turns into 17 (Yellow) and 40 into
        /// 1 (Black); after this every value matches a case in the switch.
        /// </summary>
        internal void updateColor()
        {
            if (ScreenManager.solitairebgindex < 1)
                ScreenManager.solitairebgindex = 17;
            if (ScreenManager.solitairebgindex > 17)
                ScreenManager.solitairebgindex = 1;

             // Each case writes the same color to ScreenManager.solitairebgcolor and to the label,
             // so the index, the color and the text stay in step.
             switch (ScreenManager.solitairebgindex) 
             {
                 case 1 : 
                        ScreenManager.solitairebgcolor = Color.Black;
                        colorEntry.Text = "Background Color: <Black>";
                        break;
                  case 2 : 
                        ScreenManager.solitairebgcolor = Color.Blue;
                        colorEntry.Text = "Background Color: <Blue>";
                        break;
                  case 3 : 
                        ScreenManager.solitairebgcolor = Color.Brown;
                        colorEntry.Text = "Background Color: <Brown>";
                        break;
                case 4 : 
                        ScreenManager.solitairebgcolor = Color.Cyan;
                        colorEntry.Text = "Background Color: <Cyan>";
                        break;
                  case 5 : 
                        ScreenManager.solitairebgcolor = Color.Gold;
                        colorEntry.Text = "Background Color: <Gold>";
                        break;
                  case 6 : 
                        ScreenManager.solitairebgcolor = Color.Gray;
                        colorEntry.Text = "Background Color: <Gray>";
                        break;
                  case 7 : 
                        ScreenManager.solitairebgcolor = Color.Green;
                        colorEntry.Text = "Background Color: <Green>";
                        break;
                  case 8 : 
                        ScreenManager.solitairebgcolor = Color.Lime;
                        colorEntry.Text = "Background Color: <Lime>";
                        break;
                  case 9 : 
                        ScreenManager.solitairebgcolor = Color.Magenta;
                        colorEntry.Text = "Background Color: <Magenta>";
                        break;
                  case 10 : 
                        ScreenManager.solitairebgcolor = Color.Navy;
                        colorEntry.Text = "Background Color: <Navy>";
                        break;
                  case 11 : 
                        ScreenManager.solitairebgcolor = Color.Orange;
                        colorEntry.Text = "Background Color: <Orange>";
                        break;
                  case 12 : 
                        ScreenManager.solitairebgcolor = Color.Pink;
                        colorEntry.Text = "Background Color: <Pink>";
                        break;
                  case 13 : 
                        ScreenManager.solitairebgcolor = Color.Purple;
                        colorEntry.Text = "Background Color: <Purple>";
                        break;
                  case 14 : 
                        ScreenManager.solitairebgcolor = Color.Red;
                        colorEntry.Text = "Background Color: <Red>";
                        break;
                  case 15 : 
                        ScreenManager.solitairebgcolor = Color.Turquoise;
                        colorEntry.Text = "Background Color: <Turquoise>";
                        break;
                  case 16 : 
                        ScreenManager.solitairebgcolor = Color.White;
                        colorEntry.Text = "Background Color: <White>";
                        break;
                  case 17 : 
                        ScreenManager.solitairebgcolor = Color.Yellow;
                        colorEntry.Text = "Background Color: <Yellow>";
                        break;
             }
        }
        #endregion

        #region Save and Load
        /// <summary>
        /// Writes the style number as decimal text, replacing style.txt. With no device nothing is
        /// written, but changestyle is still set so the new value in ScreenManager is still flagged
        /// as changed.
        /// </summary>
        private void SaveStyle()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");
                StreamWriter file = new StreamWriter(Path.Combine(container.Path, "style.txt"));
                file.Write(ScreenManager.solitairegamestyle.ToString());
                // The writer is flushed and closed before the container is disposed, so the text
                // is on disk by the time the container is released.
                file.Flush(); file.Close();
                container.Dispose();
            }
            ScreenManager.changestyle = true;
        }

        /// <summary>
        /// Writes the background index, not the color, so LoadColor can read it back as an integer
        /// and updateColor can rebuild the color from it.
        /// </summary>
        private void SaveColor()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");
                StreamWriter file = new StreamWriter(Path.Combine(container.Path, "color.txt"));
                file.Write(ScreenManager.solitairebgindex.ToString());
                file.Flush(); file.Close();
                container.Dispose();
            }
            ScreenManager.changecolor = true;
        }
        private void SaveDraw()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");
                StreamWriter file = new StreamWriter(Path.Combine(container.Path, "draw.txt"));
                // bool.ToString writes "True" or "False", the form bool.Parse in LoadDraw reads
                // back.
                file.Write(ScreenManager.solitairedraw3.ToString());
                file.Flush(); file.Close();
                container.Dispose();
            }
            ScreenManager.changedraw = true;
        }

        private void SaveMove()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");
                StreamWriter file = new StreamWriter(Path.Combine(container.Path, "move.txt"));
                file.Write(ScreenManager.solitairemove.ToString());
                file.Flush(); file.Close();
                container.Dispose();
            }
            ScreenManager.changemove = true;
        }

        /// <summary>
        /// Same pattern as SaveDraw, for sound.txt and changesound.
        /// </summary>
        private void SaveSound()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");
                StreamWriter file = new StreamWriter(Path.Combine(container.Path, "sound.txt"));
                file.Write(ScreenManager.solitairesound.ToString());
                file.Flush(); file.Close();
                container.Dispose();
            }
            ScreenManager.changesound = true;
        }

        /// <summary>
        /// Writes the score mode 0..2 to score.txt and sets changescore.
        /// </summary>
        private void SaveScore()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");
                StreamWriter file = new StreamWriter(Path.Combine(container.Path, "score.txt"));
                file.Write(ScreenManager.solitairescore.ToString());
                file.Flush(); file.Close();
                container.Dispose();
            }
            ScreenManager.changescore = true;
        }

        /// <summary>
        /// Writes the timer flag to timer.txt and sets changetimer.
        /// </summary>
        private void SaveTimer()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");
                StreamWriter file = new StreamWriter(Path.Combine(container.Path, "timer.txt"));
                file.Write(ScreenManager.solitairetimer.ToString());
                file.Flush(); file.Close();
                container.Dispose();
            }
            ScreenManager.changetimer = true;
        }

        /// <summary>
        /// With no device or no style.txt, the value already in ScreenManager is kept; only a file
        /// that exists but cannot be read or parsed forces the fallback.
        /// </summary>
        private void LoadStyle()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "style.txt")))
                {
                    StreamReader file = null;
                    try
                    {
                        file = new StreamReader(Path.Combine(container.Path, "style.txt"));
                        // Parsed with the invariant culture, matching the culture-neutral digits
                        // SaveStyle writes.
                        ScreenManager.solitairegamestyle = int.Parse(file.ReadToEnd(), CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        // An unreadable or non-numeric file falls back to 2, which updateStyle
                        // shows as Custom.
                        ScreenManager.solitairegamestyle = 2;
                    }                    
                    finally { if (file != null) { file.Close(); file.Dispose(); } }
                }
                container.Dispose();
            }

            // The baseline is taken whether or not a value was read, so Done saves style only if
            // it is changed afterwards.
            oristyle = ScreenManager.solitairegamestyle;
        }

        private void LoadColor()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                // Reads the background index; out-of-range stored values are accepted here and
                // only clamped when updateColor runs.
                if (File.Exists(Path.Combine(container.Path, "color.txt")))
                {
                    StreamReader file = null;
                    try
                    {
                        file = new StreamReader(Path.Combine(container.Path, "color.txt"));
                        ScreenManager.solitairebgindex = int.Parse(file.ReadToEnd(), CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        // Fallback index 7, which updateColor maps to green.
                        ScreenManager.solitairebgindex = 7;
                    }
                    finally { if (file != null) { file.Close(); file.Dispose(); } }
                }
                container.Dispose();
            }

            oricolor = ScreenManager.solitairebgindex;
        }

        private void LoadDraw()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "draw.txt")))
                {
                    StreamReader file = null;
                    try
                    {
                        file = new StreamReader(Path.Combine(container.Path, "draw.txt"));
                        // Anything other than "True" or "False", ignoring case and surrounding
                        // white space, makes bool.Parse throw and lands in the fallback below.
                        ScreenManager.solitairedraw3 = bool.Parse(file.ReadToEnd());
                    }
                    catch
                    {
                        // Fallback is one-card draw.
                        ScreenManager.solitairedraw3 = false;
                    }
                    finally { if (file != null) { file.Close(); file.Dispose(); } }
                }
                container.Dispose();
            }

            oridraw3 = ScreenManager.solitairedraw3;
        }

        private void LoadMove()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "move.txt")))
                {
                    StreamReader file = null;
                    try
                    {
                        file = new StreamReader(Path.Combine(container.Path, "move.txt"));
                        ScreenManager.solitairemove = bool.Parse(file.ReadToEnd());
                    }
                    catch
                    {
                        // Fallback is fixed movement.
                        ScreenManager.solitairemove = false;
                    }
                    finally { if (file != null) { file.Close(); file.Dispose(); } }
                }
                container.Dispose();
            }

            orimove = ScreenManager.solitairemove;
        }

        private void LoadSound()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "sound.txt")))
                {
                    StreamReader file = null;
                    try
                    {
                        file = new StreamReader(Path.Combine(container.Path, "sound.txt"));
                        ScreenManager.solitairesound = bool.Parse(file.ReadToEnd());
                    }
                    catch
                    {
                        // Fallback is sound off.
                        ScreenManager.solitairesound = false;
                    }
                    finally { if (file != null) { file.Close(); file.Dispose(); } }
                }
                container.Dispose();
            }

            orisound = ScreenManager.solitairesound;
        }

        private void LoadScore()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "score.txt")))
                {
                    StreamReader file = null;
                    try
                    {
                        file = new StreamReader(Path.Combine(container.Path, "score.txt"));
                        // Unlike LoadStyle and LoadColor, this parse passes no culture and uses
                        // the current one.
                        ScreenManager.solitairescore = int.Parse(file.ReadToEnd());
                    }
                    catch
                    {
                        // Fallback is score mode 1 (On).
                        ScreenManager.solitairescore = 1;
                    }
                    finally { if (file != null) { file.Close(); file.Dispose(); } }
                }
                container.Dispose();
            }

            oriscore = ScreenManager.solitairescore;
            // Both score baselines start equal; only a later change to the mode makes them differ
            // from the current value.
            showscorestart = ScreenManager.solitairescore;
        }

        private void LoadTimer()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "timer.txt")))
                {
                    StreamReader file = null;
                    try
                    {
                        file = new StreamReader(Path.Combine(container.Path, "timer.txt"));
                        ScreenManager.solitairetimer = bool.Parse(file.ReadToEnd());
                    }
                    catch
                    {
                        // Fallback is timer off.
                        ScreenManager.solitairetimer = false;
                    }
                    finally { if (file != null) { file.Close(); file.Dispose(); } }
                }
                container.Dispose();
            }

            oritimer = ScreenManager.solitairetimer;
        }

        /// <summary>
        /// Uses ScreenManager.Device as it is at call time rather than the device field, and sets
        /// no change flag, unlike the other save methods.
        /// </summary>
        void SaveCumScore()
        {
            if (ScreenManager.Device != null)
            {
                StorageContainer container = ScreenManager.Device.OpenContainer("ZuneSolitaire");
                StreamWriter file = new StreamWriter(Path.Combine(container.Path, "cumscore.txt"));
                file.Write(ScreenManager.solitairecumscore.ToString());
                file.Flush(); file.Close();
                container.Dispose();
            }
        }

        #endregion

        #region Handle Done
        /// <summary>
        /// Event handler for when the Done menu entry is selected.
        /// </summary>
        void DoneActivated(object sender, System.EventArgs e)
        {
            // Each setting is compared with its baseline, so an option changed and then changed
            // back is not rewritten.
            if (oristyle != ScreenManager.solitairegamestyle)
                SaveStyle();
            if (oricolor != ScreenManager.solitairebgindex)
                SaveColor();
            if (oridraw3 != ScreenManager.solitairedraw3)
                SaveDraw();
            if (orimove != ScreenManager.solitairemove)
                SaveMove();
            if (orisound != ScreenManager.solitairesound)
                SaveSound();
            if (oriscore != ScreenManager.solitairescore)
                SaveScore();
            if (oritimer != ScreenManager.solitairetimer)
                SaveTimer();
            // Any change of score mode resets the cumulative score to -1000. For example, with the
            // mode moved from 1 to 2 and a cumulative score of 250 at the first Draw, the score
            // becomes -1000, differs from oricumscore, and cumscore.txt is written.
            if (showscorestart != ScreenManager.solitairescore)
                ScreenManager.solitairecumscore = -1000;
            // Runs after the reset above so a reset score is picked up by this comparison.
            if (oricumscore != ScreenManager.solitairecumscore)
                SaveCumScore();
            // All saves finish before OnCancel is called; the handlers above already changed the
            // ScreenManager values, so storage is the only thing that waits for Done.
            OnCancel();
        }

        #endregion

        public override void Draw(GameTime gameTime)
        {
            // The device stays null until the first draw, and isinitialized keeps this block to
            // one run per screen when no device is available either. Until
            // a game has read the saved options, they are read from storage here; then the
            // current settings are copied as the baseline that DoneActivated compares against,
            // and every entry's text is filled in.
            if (device == null && !isinitialized)
            {
                isinitialized = true;
                device = ScreenManager.Device;
                if (!ScreenManager.solitaireoptionsloaded)
                {
                    LoadStyle(); LoadColor(); LoadDraw(); LoadMove(); LoadSound(); LoadScore(); LoadTimer();
                }
                // Baselines are set here as well as in the Load methods, so they are right even
                // when the loads are skipped because the options were read earlier.
                oristyle = ScreenManager.solitairegamestyle;
                oricolor = ScreenManager.solitairebgindex;
                oridraw3 = ScreenManager.solitairedraw3;
                orimove = ScreenManager.solitairemove;
                orisound = ScreenManager.solitairesound;
                oriscore = ScreenManager.solitairescore;
                oritimer = ScreenManager.solitairetimer;
                oricumscore = ScreenManager.solitairecumscore;
                showscorestart = ScreenManager.solitairescore;

                // updateStyle already calls updateColor, so the call after it only repeats the
                // same clamp and assignment.
                updateStyle();
                updateColor();
                updateSound();
                updateScore();
                updateTimer();
                updateDraw();
                updateMove();

            }
            
            
            // The base class draws the menu after the labels are filled in, so the first frame
            // already shows the loaded values.
            base.Draw(gameTime);
        }
    }
}
