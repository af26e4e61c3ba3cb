/*
 * Shows an on-screen keyboard that lets the player type one or two strings with directional input,
 * then sends the result to one of several destinations. The constructors record the mode
 * (keyboardsetting), the labels and the screen to return to. LoadContent prepares a text-file list
 * for the file-saving modes. HandleInput moves a cell cursor over the active key layout, appends
 * and deletes characters, scrolls the edited line and, on End, saves or forwards the text. Draw
 * renders the value lines, the current layout and the cursor from the same fields. The cursor is
 * stored both as a flat key index (numSel) and as pixel coordinates (xNum, yNum), and every move
 * updates both together so they stay in step.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace ZuneTools
{
	/// <summary>
	/// On-screen keyboard for entering one or two text values.
	/// </summary>
	class KeyBoardScreen : GameScreen
	{
		#region Fields

		/// <summary>
		/// Created in LoadContent and released in UnloadContent; the fonts and textures drawn by
		/// this screen are taken from ScreenManager instead.
		/// </summary>
		ContentManager content;
        /// <summary>
        /// The same list is passed to LoadPreTextFile in LoadContent and again to SaveTextFile when
        /// End is pressed in modes 1 and 2.
        /// </summary>
        List<string> textfilelist;
       
        /// <summary>
        /// File name and folder used by modes 1 and 2. The constructors without a file leave them
        /// unset, and LoadContent skips the file load for modes 3 and 5.
        /// </summary>
        string textfile;
	    string folder;

        /// <summary>
        /// Stored from the constructors; the text the player types is held in var1 and var2 further
        /// down.
        /// </summary>
        string variable1;
        string variable2;
        string title;
        /// <summary>
        /// Labels drawn in front of each value as "name: value". Mode 2 writes them to the file in
        /// the same form.
        /// </summary>
        string var1name;
        string var2name;

        /// <summary>
        /// Reloaded on Back, and after End in every mode except 5. Mode 3 casts it to
        /// SettingsMenuScreen, so in that mode it must be one.
        /// </summary>
        GameScreen returnscreen;

		/// <summary>
		/// Key labels of the large lowercase layout, read in rows of ten so that index = row * 10 +
		/// column. Its 58 entries fill rows 0 to 4 and columns 0 to 7 of row 5. The last two append
		/// " [Mobile]" or " [Email]" as whole words and are drawn as icons. Cells 58 and 59 are
		/// End, 60 to 65 are the scroll keys and 66 is the layout switch; none of these has an
		/// entry here.
		/// </summary>
		string[] chars1 =  new string[]{"1","2","3","a","b","c","d","e","f","g","4","5","6","h","i","j","k","l","m","n","7","8","9","o","p","q","r","s","t","u","0","-"," ","v","w","x","y","z",".","?","!","@","#","$","%","^","&","*","[","]","_","\\","/","(",")",":"," [Mobile]"," [Email]"};
        /// <summary>
        /// Upper-case twin of chars1 with the same indexes, read when keyboardChoice is 2.
        /// </summary>
        string[] chars2 =  new string[]{"1","2","3","A","B","C","D","E","F","G","4","5","6","H","I","J","K","L","M","N","7","8","9","O","P","Q","R","S","T","U","0","-"," ","V","W","X","Y","Z",".","?","!","@","#","$","%","^","&","*","[","]","_","\\","/","(",")",":"," [Mobile]"," [Email]"};
	    /// <summary>
	    /// Small layout read when keyboardChoice is 3. It has 38 entries: three full rows of ten
	    /// plus 8 in row 3. End therefore sits at 38 and 39, the scroll keys at 40 to 45 and the
	    /// layout switch at 46.
	    /// </summary>
	    string[] chars3 =  new string[]{"1","2","3","a","b","c","d","e","f","g","4","5","6","h","i","j","k","l","m","n","7","8","9","o","p","q","r","s","t","u","0","-"," ","v","w","x","y","z"};
        /// <summary>
        /// Upper-case twin of chars3, read when keyboardChoice is 4.
        /// </summary>
        string[] chars4 =  new string[]{"1","2","3","A","B","C","D","E","F","G","4","5","6","H","I","J","K","L","M","N","7","8","9","O","P","Q","R","S","T","U","0","-"," ","V","W","X","Y","Z"};
		/// <summary>
		/// Typed values. Both start empty, so the backspace path can read Length right away; the
		/// last constructor can preset var2.
		/// </summary>
		string var1 = "";
		string var2 = "";
		/// <summary>
		/// False while the first of two values is being typed. Once true, keys edit var2 and End
		/// finishes the screen. Every constructor except the two-value one starts it true.
		/// </summary>
		bool var1done = false;

		/// <summary>
		/// Pixel origin of the cursor. Column c has xNum = 14 + 20c (c from 0 to 9) and row r has
		/// yNum = 78 + 20r, which is 6 pixels left of and 2 above the label drawn at 20 + 20c, 80 +
		/// 20r.
		/// </summary>
		int xNum = 14;
		int yNum = 78;
		/// <summary>
		/// Left x of each value line while it is being edited. The scroll keys shift it by 60
		/// pixels so a long value can be slid across the screen; 5 is the home position.
		/// </summary>
		int x_var2 = 5;
		int x_var1 = 5;

        /// <summary>
        /// Flat index of the key under the cursor, row * 10 + column, matching the chars arrays and
        /// the special cells. For example, row 5, column 8 (xNum 174, yNum 178) is 58, the first
        /// End cell.
        /// </summary>
        int numSel = 0;
        /// <summary>
        /// Active layout: 1 is lowercase and 2 upper case with symbols, 3 is lowercase and 4 upper
        /// case without. It starts on 3, so the cursor starts in the 5-row grid.
        /// </summary>
        int keyboardChoice = 3;
        /// <summary>
        /// Finish mode: 1 saves var2 to the text file, 2 saves both values as labelled lines, 3
        /// stores var2 as the user name and 5 opens a picture search for var2. Any other value only
        /// returns to returnscreen on End.
        /// </summary>
        int keyboardsetting = 0;
		#endregion

		#region Initialization

        
		/// <summary>
		/// Single-value mode 1: only var2 is edited, and End writes it to TextFile in Folder.
		/// </summary>
		public KeyBoardScreen(string Title, string TextFile, string Folder, string Variable, string VarName, GameScreen ReturnScreen)
		{
			this.TransitionOnTime = TimeSpan.FromSeconds(1.5);
			this.TransitionOffTime = TimeSpan.FromSeconds(0.5);
            title = Title;
            textfile = TextFile;
			folder = Folder;
            variable2 = Variable;
            var2name = VarName;
            var1done = true;
            returnscreen = ReturnScreen;
            keyboardsetting = 1;
		}

         /// <summary>
         /// Two-value mode 2: var1 is typed first, the first End moves on to var2, and a second End
         /// saves both lines.
         /// </summary>
         public KeyBoardScreen(string Title, string TextFile, string Folder, string Variable1, string Var1Name, string Variable2, string Var2Name, GameScreen ReturnScreen)
		{
			this.TransitionOnTime = TimeSpan.FromSeconds(1.5);
			this.TransitionOffTime = TimeSpan.FromSeconds(0.5);
			title = Title;
            textfile = TextFile;
			folder = Folder;
            variable1 = Variable1;
            var1name = Var1Name;
            variable2 = Variable2;
            var2name = Var2Name;
            var1done = false;
            returnscreen = ReturnScreen;
            keyboardsetting = 2;
		}

         /// <summary>
         /// No file is given here. The caller picks the mode, and var1done starts true so only var2
         /// is edited.
         /// </summary>
         public KeyBoardScreen(string Title, string VarName, int KeyBoardSetting, GameScreen ReturnScreen)
         {
             this.TransitionOnTime = TimeSpan.FromSeconds(1.5);
             this.TransitionOffTime = TimeSpan.FromSeconds(0.5);
             title = Title;

             var2name = VarName;
             var1done = true;
             returnscreen = ReturnScreen;
             keyboardsetting =KeyBoardSetting;
         }

         /// <summary>
         /// Like the previous constructor, but var2 starts as VarValue so the player edits an
         /// existing value.
         /// </summary>
         public KeyBoardScreen(string Title, string VarName, string VarValue, int KeyBoardSetting, GameScreen ReturnScreen)
         {
             this.TransitionOnTime = TimeSpan.FromSeconds(1.5);
             this.TransitionOffTime = TimeSpan.FromSeconds(0.5);
             title = Title;

             var2name = VarName;
             var1done = true;
             var2 = VarValue;
             returnscreen = ReturnScreen;
             keyboardsetting = KeyBoardSetting;
         }
		public override void LoadContent()
		{
			if (content == null)
				content = new ContentManager(ScreenManager.Game.Services, "Content");

             textfilelist = new List<string>();

             // Modes 3 and 5 never call SaveTextFile, so they skip loading the file; every other
             // mode loads it into textfilelist.
             if (keyboardsetting != 3 && keyboardsetting != 5)
                this.ScreenManager.LoadPreTextFile(textfile, folder, textfilelist, false);
 
            // Resets the game clock so the time spent loading is not treated as elapsed game time
            // on the next frame.
            ScreenManager.Game.ResetElapsedTime();
		}


		public override void UnloadContent()
		{
			// Releases the manager created in LoadContent; it is not null here as long as
			// LoadContent ran first.
			content.Unload();
		}

		#endregion

		#region Update and Draw


		public override void Update(GameTime gameTime, bool otherScreenHasFocus,
													   bool coveredByOtherScreen)
		{
			// Only forwards to the base screen. All keyboard state changes in this screen happen
			// in HandleInput.
			base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

			if (IsActive)
			{
                
			}
		}


		/// <summary>
        /// Lets the game respond to player input. Unlike the Update method,
        /// this will only be called when the gameplay screen is active.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            #region main
            if (input == null)
                throw new ArgumentNullException("input");

            
            // Backspace. The held flag and the pressed flag are tested in two separate blocks, so
            // each one that is true in a frame removes one character.
            if (input.B_Held == true)
            {
                if (var1done == false)
                {
                    // Removes the last character of var1 while it is the value being edited.
                    if (var1.Length > 0)
                    {
                        var1 = var1.Substring(0, var1.Length - 1);
                    }
                    else
                    {
                        // On an empty var1 in mode 2, the value and its scroll position are reset
                        // and var1 remains the value being edited.
                        if (keyboardsetting == 2)
                        {
                            var1 = "";
                            var1done = false;
                            x_var1 = 5;
                        }
                    }
                }
                else
                {
                    // Removes the last character of var2, or of the only value in single-value
                    // modes.
                    if (var2.Length > 0)
                    {
                        var2 = var2.Substring(0, var2.Length - 1);
                    }

                    else
                    {
                        // On an empty var2 in mode 2, clearing var1done steps back to var1, so the
                        // next keys edit the first value again. In other modes an empty value is
                        // left as it is.
                        if (keyboardsetting == 2)
                        {
                            var2 = "";
                            x_var2 = 5;
                            var1done = false;
                        }
                    }
                }
            }

            // Same steps as the held block above, driven by the pressed flag.
            if (input.B_Pressed == true)
            {
                if (var1done == false)
                {
                    if (var1.Length > 0)
                    {
                        var1 = var1.Substring(0, var1.Length - 1);
                    }
                    else
                    {
                        if (keyboardsetting == 2)
                        {
                            var1 = "";
                            var1done = false;
                            x_var1 = 5;
                        }
                    }
                }
                else
                {
                    if (var2.Length > 0)
                    {
                        var2 = var2.Substring(0, var2.Length - 1);
                    }

                    else
                    {
                        if (keyboardsetting == 2)
                        {
                            var2 = "";
                            var1done = false;
                            x_var2 = 5;
                        }
                    }
                }
            }

            // Ten columns. Below xNum 176 (columns 0 to 8) the cursor steps one key right. From
            // column 9 (xNum 194) it wraps to column 0 by going back 9 keys and 180 pixels.
            if (input.Right_Held == true || input.Right_Pressed == true || input.Right_Swiped == true)
            {
                if (xNum < 176)
                {
                    numSel += 1;
                    xNum += 20;
                }

                else
                {
                    numSel = numSel - 9;
                    xNum = xNum - 180;
                }
            }

            // From column 0 (xNum 14) the cursor wraps to column 9 by adding 9 keys and 180
            // pixels, mirroring the right move.
            if (input.Left_Held == true || input.Left_Pressed == true || input.Left_Swiped == true)
            {
                if (xNum > 14)
                {
                    numSel = numSel - 1;
                    xNum -= 20;
                }
                else
                {
                    numSel = numSel + 9;
                    xNum = xNum + 180;
                }
            }

            // The large layouts have 7 rows (yNum 78 to 198) and the small ones have 5 (78 to
            // 158). Moving down from the last row wraps to row 0.
            if ((input.Down_Held == true || input.Down_Pressed == true || input.Down_Swiped == true))
            {
                if (keyboardChoice < 3)
                {
                    if (yNum < 198)
                    {
                        numSel = numSel + 10;
                        yNum = yNum + 20;
                    }
                    else
                    {
                        // Large layout wrap: 60 keys and 120 pixels back. For example, numSel 66
                        // at yNum 198 becomes 6 at yNum 78.
                        numSel = numSel - 60;
                        yNum = yNum - 120;
                    }
                }

                else if (keyboardChoice > 2)
                {
                    if (yNum < 158)
                    {
                        numSel = numSel + 10;
                        yNum = yNum + 20;
                    }
                    else
                    {
                        // Small layout wrap: 40 keys and 80 pixels back, so row 4 returns to row
                        // 0.
                        numSel = numSel - 40;
                        yNum = yNum - 80;
                    }
                }
            }

            if ((input.Up_Held == true || input.Up_Pressed == true || input.Up_Swiped == true))
            {
                if (keyboardChoice < 3)
                {
                    if (yNum > 78)
                    {
                        numSel = numSel - 10;
                        yNum = yNum - 20;
                    }
                    else
                    {
                        // Up from row 0 wraps to row 6 of the large layout by adding 60 keys and
                        // 120 pixels.
                        numSel = numSel + 60;
                        yNum = yNum + 120;
                    }
                }

                else if (keyboardChoice > 2)
                {
                    if (yNum > 78)
                    {
                        numSel = numSel - 10;
                        yNum = yNum - 20;
                    }
                    else
                    {
                        // Up from row 0 wraps to row 4 of the small layout by adding 40 keys and
                        // 80 pixels.
                        numSel = numSel + 40;
                        yNum = yNum + 80;
                    }
                }
            }

            if (input.Back_Pressed == true || input.Back_Held == true)
            {
                // Leaves without saving and reloads returnscreen behind a new BackgroundScreen.
                LoadingScreen.Load(this.ScreenManager, true,
                           new BackgroundScreen(), returnscreen);
            }

            // A acts on the key at numSel. The layout block is chosen once, before any switch, so
            // a layout change made by the KB key only takes effect on the next press.
            if (input.A_Pressed == true || input.A_Held == true)
            {

                #region chars 1
                if (keyboardChoice < 3)
                {
                    // Cells 0 to 57 append their label to var2 once the first value is done.
                    // keyboardChoice decides which array is read.
                    if (numSel < 58 && var1done == true)
                    {
                        if (keyboardChoice == 1)
                        {
                            var2 += chars1[numSel];
                        }
                        if (keyboardChoice == 2)
                        {
                            var2 += chars2[numSel];
                        }
                    }

                    // Left End cell. This check runs before the one that sets var1done further
                    // down, so pressing End while typing var1 only moves on to var2 and never
                    // saves in the same press.
                    if (numSel == 58 && var1done == true)
                    {
                        if (keyboardsetting == 1)
                            this.ScreenManager.SaveTextFile(textfile, folder, textfilelist, false, var2);
                        // Mode 2 writes two lines in "name: value" form, the first value and then
                        // the second.
                        if (keyboardsetting == 2)
                            this.ScreenManager.SaveTextFile(textfile, folder, textfilelist, false, var1name + ": " + var1, var2name + ": " + var2);

                        if (keyboardsetting == 3)
                        {
                            // Mode 3 sets the name in both Settings and ScreenManager, saves it
                            // with SaveData, then refreshes the settings screen's entry text. The
                            // cast throws if returnscreen is not a SettingsMenuScreen.
                            this.ScreenManager.Settings.userName = this.ScreenManager.userName = var2;
                            this.ScreenManager.SaveData();
                            
                            //update settings screen with new name!
                            SettingsMenuScreen temp = (SettingsMenuScreen)returnscreen;
                            temp.SetMenuEntryText();
                        }

                        if (keyboardsetting == 5)
                        {
                            // Mode 5 opens a search screen for var2 in place of this one, and
                            // returnscreen is not reloaded.
                            LoadingScreen.Load(this.ScreenManager, true,
                                new PictureScreen_Search(var2, this.ScreenManager));
                        }

                        if (keyboardsetting != 5)
                            LoadingScreen.Load(this.ScreenManager, false,
                                   new BackgroundScreen(), returnscreen);
                    }

                    // Right End cell. It runs the same finish steps as cell 58 because End spans
                    // two columns.
                    if (numSel == 59 && var1done == true)
                    {
                        if (keyboardsetting == 1)
                            this.ScreenManager.SaveTextFile(textfile, folder, textfilelist, false, var2);
                        if (keyboardsetting == 2)
                            this.ScreenManager.SaveTextFile(textfile, folder, textfilelist, false, var1name + ": " + var1, var2name + ": " + var2);

                        if (keyboardsetting == 3)
                        {
                            this.ScreenManager.Settings.userName = this.ScreenManager.userName = var2;
                            this.ScreenManager.SaveData();

                            //update settings screen with new name!
                            SettingsMenuScreen temp = (SettingsMenuScreen)returnscreen;
                            temp.SetMenuEntryText();
                        }

                        if (keyboardsetting == 5)
                        {
                            LoadingScreen.Load(this.ScreenManager, true,
                                new PictureScreen_Search(var2, this.ScreenManager));
                        }

                        if (keyboardsetting != 5)
                            LoadingScreen.Load(this.ScreenManager, false,
                                   new BackgroundScreen(), returnscreen);

                    }

                    // KB cell (row 6, column 6). Going from 1 to 2 keeps the cursor, since both
                    // layouts share a grid. Going from 2 to 3 moves the cursor up two rows onto
                    // the small layout's KB cell: 66 - 20 = 46 and yNum 198 - 40 = 158.
                    if (numSel == 66)
                    {
                        if (keyboardChoice == 1)
                        {
                            keyboardChoice = 2;
                        }
                        else if (keyboardChoice == 2)
                        {
                            keyboardChoice = 3;
                            yNum -= 40;
                            numSel -= 20;
                        }
                    }



                    // Either End cell finishes the first value, so later keys go to var2.
                    if (numSel == 58 && var1done == false)
                        var1done = true;

                    if (numSel == 59 && var1done == false)
                        var1done = true;

                    // While var1 is being typed, cells 0 to 57 append to it instead. After a
                    // switch to layout 3 in this same press, numSel is 46 and neither branch
                    // matches, so nothing is appended.
                    if (numSel < 58 && var1done == false)
                    {
                        if (keyboardChoice == 1)
                        {
                            var1 += chars1[numSel];
                        }

                        if (keyboardChoice == 2)
                        {
                            var1 += chars2[numSel];
                        }
                    }

                    if (numSel == 60 && var1done == true)
                    {
                        x_var2 -= 60;
                    }

                    if (numSel == 61 && var1done == true)
                    {
                        x_var2 -= 60;
                    }

                    if (numSel == 62 && var1done == true)
                    {
                        x_var2 = 5;
                    }

                    if (numSel == 63 && var1done == true)
                    {
                        x_var2 = 5;
                    }

                    if (numSel == 64 && var1done == true)
                    {
                        x_var2 += 60;
                    }

                    if (numSel == 65 && var1done == true)
                    {
                        x_var2 += 60;
                    }

                    // The same scroll keys act on var1 while it is the value being edited.
                    if (numSel == 60 && var1done == false)
                    {
                        x_var1 -= 60;
                    }

                    if (numSel == 61 && var1done == false)
                    {
                        x_var1 -= 60;
                    }

                    if (numSel == 62 && var1done == false)
                    {
                        x_var1 = 5;
                    }

                    if (numSel == 63 && var1done == false)
                    {
                        x_var1 = 5;
                    }

                    if (numSel == 64 && var1done == false)
                    {
                        x_var1 += 60;
                    }

                    if (numSel == 65 && var1done == false)
                    {
                        x_var1 += 60;
                    }
                }
                #endregion
                else if (keyboardChoice > 2)
                {
                    #region chars 2
                    // Cells 0 to 37 append from chars3 or chars4. The special cells start at 38
                    // because this layout has 20 fewer keys than the large one.
                    if (numSel < 38 && var1done == true)
                    {
                        if (keyboardChoice == 3)
                        {
                            var2 += chars3[numSel];
                        }
                        if (keyboardChoice == 4)
                        {
                            var2 += chars4[numSel];
                        }
                    }

                    // End on the small layout. It runs the same finish steps, in the same order
                    // relative to the var1done change, as on the large layout.
                    if (numSel == 38 && var1done == true)
                    {
                        if (keyboardsetting == 1)
                            this.ScreenManager.SaveTextFile(textfile, folder, textfilelist, false, var2);
                        if (keyboardsetting == 2)
                            this.ScreenManager.SaveTextFile(textfile, folder, textfilelist, false, var1name + ": " + var1, var2name + ": " + var2);

                        if (keyboardsetting == 3)
                        {
                            this.ScreenManager.Settings.userName = this.ScreenManager.userName = var2;
                            this.ScreenManager.SaveData();

                            //update settings screen with new name!
                            SettingsMenuScreen temp = (SettingsMenuScreen)returnscreen;
                            temp.SetMenuEntryText();
                        }

                        if (keyboardsetting == 5)
                        {
                            LoadingScreen.Load(this.ScreenManager, true,
                                new PictureScreen_Search(var2, this.ScreenManager));
                        }

                        if (keyboardsetting != 5)
                            LoadingScreen.Load(this.ScreenManager, false,
                                   new BackgroundScreen(), returnscreen);
                    }

                    // Right End cell of the small layout, with the same steps as cell 38.
                    if (numSel == 39 && var1done == true)
                    {
                        if (keyboardsetting == 1)
                            this.ScreenManager.SaveTextFile(textfile, folder, textfilelist, false, var2);
                        if (keyboardsetting == 2)
                            this.ScreenManager.SaveTextFile(textfile, folder, textfilelist, false, var1name + ": " + var1, var2name + ": " + var2);

                        if (keyboardsetting == 3)
                        {
                            this.ScreenManager.Settings.userName = this.ScreenManager.userName = var2;
                            this.ScreenManager.SaveData();

                            //update settings screen with new name!
                            SettingsMenuScreen temp = (SettingsMenuScreen)returnscreen;
                            temp.SetMenuEntryText();
                        }

                        if (keyboardsetting == 5)
                        {
                            LoadingScreen.Load(this.ScreenManager, true,
                                new PictureScreen_Search(var2, this.ScreenManager));
                        }

                        if (keyboardsetting != 5)
                            LoadingScreen.Load(this.ScreenManager, false,
                                   new BackgroundScreen(), returnscreen);
                    }

                    // KB on the small layout. Going from 3 to 4 keeps the cursor. Going from 4
                    // back to 1 moves it down two rows onto the large layout's KB cell: 46 + 20 =
                    // 66 and yNum 158 + 40 = 198.
                    if (numSel == 46)
                    {
                        if (keyboardChoice == 3)
                        {
                            keyboardChoice = 4;
                        }
                        else if (keyboardChoice == 4)
                        {
                            keyboardChoice = 1;
                            yNum += 40;
                            numSel += 20;
                        }
                    }

                    // Either End cell on the small layout finishes the first value.
                    if (numSel == 38 && var1done == false)
                        var1done = true;


                    if (numSel == 39 && var1done == false)
                        var1done = true;

                    // While var1 is being typed, cells 0 to 37 append to it. After a switch to
                    // layout 1 in this press, numSel is 66 and nothing matches.
                    if (numSel < 38 && var1done == false)
                    {
                        if (keyboardChoice == 3)
                        {
                            var1 += chars3[numSel];
                        }

                        if (keyboardChoice == 4)
                        {
                            var1 += chars4[numSel];
                        }
                    }

                    // Scroll keys at cells 40 to 45, with the same effect on var2 as cells 60 to
                    // 65 on the large layout.
                    if (numSel == 40 && var1done == true)
                    {
                        x_var2 -= 60;
                    }

                    if (numSel == 41 && var1done == true)
                    {
                        x_var2 -= 60;
                    }

                    if (numSel == 42 && var1done == true)
                    {
                        x_var2 = 5;
                    }

                    if (numSel == 43 && var1done == true)
                    {
                        x_var2 = 5;
                    }

                    if (numSel == 44 && var1done == true)
                    {
                        x_var2 += 60;
                    }

                    if (numSel == 45 && var1done == true)
                    {
                        x_var2 += 60;
                    }

                    // The same scroll keys act on var1 while it is the value being edited.
                    if (numSel == 40 && var1done == false)
                    {
                        x_var1 -= 60;
                    }

                    if (numSel == 41 && var1done == false)
                    {
                        x_var1 -= 60;
                    }

                    if (numSel == 42 && var1done == false)
                    {
                        x_var1 = 5;
                    }

                    if (numSel == 43 && var1done == false)
                    {
                        x_var1 = 5;
                    }

                    if (numSel == 44 && var1done == false)
                    {
                        x_var1 += 60;
                    }

                    if (numSel == 45 && var1done == false)
                    {
                        x_var1 += 60;
                    }
                    #endregion
                }
            }
            #endregion
        }


		public override void Draw(GameTime gameTime)
		{
			// Clears the target to black before anything else is drawn.
			this.ScreenManager.GraphicsDevice.Clear(ClearOptions.Target,
												Color.Black, 0, 0);



            #region spritebatch draw
            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;

			

			spriteBatch.Begin();

            // Draws the user's background if one is set, otherwise the black texture, with the
            // backlight shade over the whole background rectangle.
            spriteBatch.Draw(this.ScreenManager.UserBackground ?? this.ScreenManager.blackBackground, this.ScreenManager.BackgroundRectangle, Color.White);
            spriteBatch.Draw(this.ScreenManager.BacklightShade, this.ScreenManager.BackgroundRectangle, Color.White);
              
            // The value being edited is drawn bold in the select color at its scroll x; the other
            // stays at x 5 in white. Outside mode 2, the top line shows var1 with no label.
            if (var1done == true)
            {
               if(keyboardsetting == 2)
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, var1name + ": " + var1,
                        new Vector2(5, 40), Color.White);
                else
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, var1,
                        new Vector2(5, 40), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12bold, var2name + ": " + var2,
                    new Vector2(x_var2, 60), this.ScreenManager.Settings.SelectColor);
            }

            else
            {
                spriteBatch.DrawString(this.ScreenManager.Segoe12bold, var1name + ": " + var1,
                    new Vector2(x_var1, 40), this.ScreenManager.Settings.SelectColor);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, var2name + ": " + var2,
                    new Vector2(5, 60), Color.White);
            }

			
			

            // Layout 1: five full rows of ten at y 80 to 160, then six labels of row 5 at y 180.
            // Each label sits at 20 + 20 * column.
            if (keyboardChoice == 1)
            {
                for (int loop = 0; loop < 10; loop++)
                {
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars1[loop],
                        new Vector2(20 + (loop * 20), 80), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars1[loop + 10],
                        new Vector2(20 + (loop * 20), 100), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars1[loop + 20],
                        new Vector2(20 + (loop * 20), 120), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars1[loop + 30],
                        new Vector2(20 + (loop * 20), 140), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars1[loop + 40],
                        new Vector2(20 + (loop * 20), 160), Color.White);
                }

                for (int loop = 0; loop < 6; loop++)
                {
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars1[loop + 50],
                        new Vector2(20 + (loop * 20), 180), Color.White);
                }

                // "End" at x 180 covers columns 8 and 9 of row 5, which are cells 58 and 59.
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "End",
                        new Vector2(180, 180), Color.White);
                // Control row at y 200: "<<<" over cells 60 and 61, "___" over 62 and 63, ">>>"
                // over 64 and 65, and "KB" over cell 66 (column 6, x 140).
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "<<<",
                    new Vector2(20, 200), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "___",
                    new Vector2(60, 200), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, ">>>",
                    new Vector2(100, 200), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "KB",
                    new Vector2(135, 200), Color.White);
                // Cells 56 and 57 are shown as the Mobile and Email icons at x 136 and 156 rather
                // than as text.
                spriteBatch.Draw(this.ScreenManager.Mobile, new Rectangle(136, 180, 16, 16), Color.White);
                spriteBatch.Draw(this.ScreenManager.Email, new Rectangle(156, 180, 16, 16), Color.White);
            }

            // Layout 2 draws the same grid from chars2.
            if (keyboardChoice == 2)
            {
                for (int loop = 0; loop < 10; loop++)
                {
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars2[loop],
                        new Vector2(20 + (loop * 20), 80), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars2[loop + 10],
                        new Vector2(20 + (loop * 20), 100), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars2[loop + 20],
                        new Vector2(20 + (loop * 20), 120), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars2[loop + 30],
                        new Vector2(20 + (loop * 20), 140), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars2[loop + 40],
                        new Vector2(20 + (loop * 20), 160), Color.White);
                }

                for (int loop = 0; loop < 6; loop++)
                {
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars2[loop + 50],
                        new Vector2(20 + (loop * 20), 180), Color.White);
                }

                spriteBatch.DrawString(this.ScreenManager.Segoe12, "End",
                        new Vector2(180, 180), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "<<<",
                    new Vector2(20, 200), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "___",
                    new Vector2(60, 200), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, ">>>",
                    new Vector2(100, 200), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "KB",
                    new Vector2(135, 200), Color.White);
                spriteBatch.Draw(this.ScreenManager.Mobile, new Rectangle(136, 180, 16, 16), Color.White);
                spriteBatch.Draw(this.ScreenManager.Email, new Rectangle(156, 180, 16, 16), Color.White);
            }

            // Small layout 3: three rows of ten, then eight labels in row 3 at y 140, "End" at x
            // 180 on that row for cells 38 and 39, and the control row at y 160.
            if (keyboardChoice == 3)
            {
                for (int loop = 0; loop < 10; loop++)
                {
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars3[loop],
                        new Vector2(20 + (loop * 20), 80), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars3[loop + 10],
                        new Vector2(20 + (loop * 20), 100), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars3[loop + 20],
                        new Vector2(20 + (loop * 20), 120), Color.White);

                }

                for (int loop = 0; loop < 8; loop++)
                {
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars3[loop + 30],
                        new Vector2(20 + (loop * 20), 140), Color.White);
                }

                spriteBatch.DrawString(this.ScreenManager.Segoe12, "End",
                        new Vector2(180, 140), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "<<<",
                    new Vector2(20, 160), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "___",
                    new Vector2(60, 160), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, ">>>",
                    new Vector2(100, 160), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "KB",
                    new Vector2(135, 160), Color.White);

            }

            // Layout 4 draws the same small grid from chars4.
            if (keyboardChoice == 4)
            {
                for (int loop = 0; loop < 10; loop++)
                {
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars4[loop],
                        new Vector2(20 + (loop * 20), 80), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars4[loop + 10],
                        new Vector2(20 + (loop * 20), 100), Color.White);
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars4[loop + 20],
                        new Vector2(20 + (loop * 20), 120), Color.White);

                }

                for (int loop = 0; loop < 8; loop++)
                {
                    spriteBatch.DrawString(this.ScreenManager.Segoe12, chars4[loop + 30],
                        new Vector2(20 + (loop * 20), 140), Color.White);
                }

                spriteBatch.DrawString(this.ScreenManager.Segoe12, "End",
                        new Vector2(180, 140), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "<<<",
                    new Vector2(20, 160), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "___",
                    new Vector2(60, 160), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, ">>>",
                    new Vector2(100, 160), Color.White);
                spriteBatch.DrawString(this.ScreenManager.Segoe12, "KB",
                    new Vector2(135, 160), Color.White);
            }


			// The pointer is built from five textures offset from xNum and yNum, so it follows the
			// selected cell without any other state.
			spriteBatch.Draw(this.ScreenManager.Mouse1, new Rectangle(xNum + 10, yNum + 10, 2, 4), Color.White);
			spriteBatch.Draw(this.ScreenManager.Mouse2, new Rectangle(xNum + 10, yNum + 14, 4, 1), Color.White);
			spriteBatch.Draw(this.ScreenManager.Mouse3, new Rectangle(xNum + 10, yNum + 15, 7, 1), Color.White);
			spriteBatch.Draw(this.ScreenManager.Mouse4, new Rectangle(xNum + 10, yNum + 16, 9, 1), Color.White);
			spriteBatch.Draw(this.ScreenManager.Mouse5, new Rectangle(xNum + 5, yNum + 17, 14, 11), Color.White);

			
			
			// A black title bar covers the top 30 pixels, with the title drawn on it in the select
			// color.
			spriteBatch.Draw(this.ScreenManager.blackBackground, new Rectangle(0, 0, this.ScreenManager.ScreenWidth, 30), Color.White);
            spriteBatch.DrawString(this.ScreenManager.Segoe16bold, title, new Vector2(50, 5), this.ScreenManager.Settings.SelectColor);

			// A black footer bar covers the bottom 30 pixels, with the logo drawn on it at x 70.
			spriteBatch.Draw(this.ScreenManager.blackBackground, new Rectangle(0, this.ScreenManager.ScreenHeight - 30,
				this.ScreenManager.ScreenWidth, 30), Color.White);
            spriteBatch.Draw(this.ScreenManager.CFLogo, new Vector2(70, this.ScreenManager.ScreenHeight - 30), Color.White);

			
            // Ends the batch before the fade, which is drawn separately.
            spriteBatch.End();
            #endregion draw

			// If the game is transitioning on or off, fade it out to black.
			if (TransitionPosition > 0)
                this.ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
		}

		/// <summary>
		/// Loads PBMenuScreen behind a new BackgroundScreen. Its signature matches an EventHandler.
		/// </summary>
		private void ConfirmQuitMessageBoxAccepted(object sender, EventArgs e)
		{
			LoadingScreen.Load(this.ScreenManager, false,
							   new BackgroundScreen(), new PBMenuScreen());
		}

		/// <summary>
		/// Same screen change as the handler above.
		/// </summary>
		private void AddNumberFinished(object sender, EventArgs e)
		{
			LoadingScreen.Load(this.ScreenManager, false,
							   new BackgroundScreen(), new PBMenuScreen());
		}
		#endregion
	}
}
