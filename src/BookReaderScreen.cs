/*
 * Builds a list of the text files deployed under the title's Content/Textfiles/BookReader folder
 * and its subfolders, lets the user pick one, word-wraps it into display lines and pages through
 * it with the pad. The constructor scans the folders and loads each book's saved percentage. An A
 * press in the list calls LoadBook, which starts ReadBook on a worker thread; ReadBook fills
 * finalLines and switches State to read. HandleInput drives a state machine covering the list,
 * reading, the options and exit menus and three message screens, while Draw renders the current
 * state or a progress bar during loading. The static Loading, Options and Buttons members are
 * shared between the input loop and the worker thread, and options and per-book percentages are
 * kept in a BookReader storage container.
 */
namespace ZuneTools
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using Microsoft.Xna.Framework.Storage;
    using System.Xml.Serialization;
    using System.Threading;

    /// <summary>
    /// Lists the text files deployed with the title, loads the chosen one on a background
    /// thread and lets the user page through it. Bookmarks and reading options are kept
    /// in device storage.
    /// </summary>
    class BookReaderScreen : GameScreen
    {
        #region Fields
        ContentManager Content;
        Vector2 playerPosition = new Vector2(50, 50);
        Vector2 enemyPosition = new Vector2(50, 50);
        bool isinitialized = false;

        Random random = new Random();
        MediaLibrary library = new MediaLibrary();

        /// <summary>
        /// Saved by Update each frame because HandleInput receives no GameTime; HandleInput reads
        /// its elapsed and total times from here.
        /// </summary>
        GameTime gameTime;

        /// <summary>
        /// Capacity of files, fileName and fileRef; the constructor writes one slot per file and
        /// one per folder header row into these arrays.
        /// </summary>
        int maxfiles = 512;
        FileInfo[] files;
        /// <summary>
        /// index is the selected row in whichever list or menu is shown, and lastindex keeps the
        /// open book's list row while a menu reuses index; filecount is the last valid row of
        /// fileName, not a count.
        /// </summary>
        int filecount = 0, spacing = 25, index = 0, lastindex = 0;
        /// <summary>
        /// NumLinesStart and NumLinesEnd bound the window of finalLines that is drawn, both
        /// inclusive, and are kept numlines apart; numlines depends on orientation, and length is
        /// the wrap width in pixels that ReadBook picks from the font size.
        /// </summary>
        int numlines = 0, NumLinesStart = 0, NumLinesEnd, length = 100;
        SpriteFont current;
        /// <summary>
        /// Set above zero by key presses and auto-scroll; Draw returns without drawing while it is
        /// below zero.
        /// </summary>
        float drawAll;
        bool iserror = false, subdirs;
        string errorstring;
        int screenx = 0, screeny = 0, totalfiles = 0;
        /// <summary>
        /// Display names indexed by Options.FontSize, which stays in the range 0 to 3.
        /// </summary>
        string[] font = new string[] { "Super Small", "Small", "Medium", "Large" };
        /// <summary>
        /// Reading options held in static fields; each setter raises changed only when the value
        /// really differs, and the exit paths save options only while changed is set.
        /// </summary>
        struct Options
        {
            static public bool changed;
            static int fontSize = 1;
            static float scroll;
            static int skipStep = 10;
            static public int FontSize { get { return fontSize; } set { if (fontSize != value) changed = true; fontSize = value; } }
            static public float Scroll { get { return scroll; } set { if (scroll != value) changed = true; scroll = value; } }
            static public int SkipStep { get { return skipStep; } set { if (skipStep != value) changed = true; skipStep = value; } }
        }
        /// <summary>
        /// Static press flags that give edge detection on raw GamePad state: a flag is set when its
        /// button goes down and cleared when it comes up, so a held button acts once. All states
        /// share them, so setting one during a state change stops the same press from acting again
        /// in the new state.
        /// </summary>
        struct Buttons { public static bool back, down, up, right, left, play, abutton; }
        /// <summary>
        /// Order matches the options menu rows from top to bottom; index is compared with these
        /// values and wraps at percentscroll.
        /// </summary>
        enum MenuChoice { fontsize, autoscroll, music, bookmark, delbookmark, skipstep, percentscroll }
        MenuChoice Menu = MenuChoice.fontsize;
        /// <summary>
        /// Row y positions for landscape and portrait; each array holds numlines + 1 entries
        /// because the reading view draws NumLinesStart through NumLinesEnd inclusive.
        /// </summary>
        float[] horipos = { 15f, 30f, 45f, 60f, 75f, 90f, 105f, 120f, 135f, 150f, 165f, 180f, 195f, 210f, 225f };
        float[] portpos = { 20f, 35f, 50f, 65f, 80f, 95f, 110f, 125f, 140f, 155f, 170f, 185f, 200f, 215f, 230f, 245f, 260f };
        float[] pos;
        bool ready;
        string bookPath, bookName;
        string textFile;
        /// <summary>
        /// Wrapped lines built by ReadBook, filled from index 0 to total; unused slots stay null
        /// and Draw skips null lines.
        /// </summary>
        string[] finalLines = new string[500000];
        string finalText;
        /// <summary>
        /// fileName is the text of each list row, and fileRef holds the index into files of that
        /// row's book, or -1 for a folder header row, which list navigation skips.
        /// </summary>
        string[] fileName;
        string[] words;
        int[] fileRef;
        /// <summary>
        /// total is the index of the last wrapped line, cur is the top line used by the percent
        /// scroll, and percent is NumLinesEnd / total, the value a bookmark stores.
        /// </summary>
        double total, cur, percent, scrollpercent;
        double sec = 0;
        double timer = 0, timer2 = 0;
        /// <summary>
        /// Saved reading fraction for each list row, 0 when the book has no bookmark; the list
        /// shows it beside the name.
        /// </summary>
        float[] filePercent;
        /// <summary>
        /// choose is the book list, read is the page view, options and exit are the two menus, and
        /// the last three show a message until a button is pressed.
        /// </summary>
        enum BookState { choose, read, options, exit, nofiles, filetoolarge, problem }
        BookState State = BookState.choose;
        /// <summary>
        /// Progress shared with the ReadBook thread. book is the path being loaded and is set to
        /// null to cancel; reading is true during the file read and loading until the layout is
        /// done; percent runs from 0 to 1 for the bar; remaining is the estimated seconds, negative
        /// before the first estimate.
        /// </summary>
        struct Loading
        {
            static public float remaining;
            static public double percent;
            static public string book;
            static public bool loading, reading;
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Picks the row layout for the orientation, loads saved options, scans the book folders
        /// into files, and builds the list rows with their bookmark percentages. Each storage step
        /// here waits on the storage device selector.
        /// </summary>
        public BookReaderScreen(ScreenManager myScreenManager)
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);

            if (myScreenManager.IsRotated) 
            { 
                pos = horipos; 
                NumLinesEnd = 14; numlines = 14; 
            }
            else 
            { 
                pos = portpos; 
                NumLinesEnd = 16; numlines = 16; 
            }
            LoadOptions();

            files = new FileInfo[maxfiles];
            DirectoryInfo myDirInfo = new DirectoryInfo(Path.Combine(StorageContainer.TitleLocation, @"Content/Textfiles/BookReader"));

            // Subfolders are walked from last to first and their files appended, then the
            // top-level files follow, so files holds the subfolder books before the root books;
            // empty subfolders add nothing.
            DirectoryInfo[] subDirsInfo = myDirInfo.GetDirectories();
            int i = 0;
            FileInfo[] dirInfo;
            if (subDirsInfo.Length != 0)
            {
                subdirs = true;
                for (int j = subDirsInfo.Length - 1; j >= 0; j--)
                {
                    dirInfo = subDirsInfo[j].GetFiles();
                    if (dirInfo.Length == 0)
                    {
                        continue;
                    }
                    for (int k = 0; k < dirInfo.Length; k++)
                    {
                        files[i] = dirInfo[k];
                        i++;
                    }
                }
            }
            dirInfo = myDirInfo.GetFiles();
            foreach (FileInfo file in dirInfo)
            {
                if (file == null) { break; }
                files[i] = file;
                i++;
            }

            fileName = new string[maxfiles];
            fileRef = new int[maxfiles];

            i = 0;

            // Example: with root file a.txt and subfolders X and Y returned in that order, files
            // is [y1, x1, a]. The rows become a (ref 2), Y header (-1), y1 (ref 0), X header (-1),
            // x1 (ref 1), with filecount 4.
            if (subdirs)
            {
                // Books in the main folder come first, above the folders.
                for (int k = 0; k < files.Length; k++)
                {
                    if (files[k] == null) { break; }
                    if (files[k].DirectoryName == myDirInfo.FullName)
                    {
                        fileName[i] = files[k].Name;
                        fileRef[i] = k;
                        i++;
                    }
                }
                for (int j = subDirsInfo.Length - 1; j >= 0; j--)
                {
                    // A folder without files gets no header row, matching the scan above.
                    if (subDirsInfo[j].GetFiles().Length == 0)
                    {
                        continue;
                    }
                    fileName[i] = subDirsInfo[j].Name;
                    fileRef[i] = -1;
                    i++;
                    for (int k = 0; k < files.Length; k++)
                    {
                        if (files[k] == null) { break; }
                        if (files[k] != null) totalfiles++;
                        // A book is matched to its folder by directory name only.
                        if (subDirsInfo[j].Name == files[k].Directory.Name)
                        {
                            fileName[i] = files[k].Name;
                            fileRef[i] = k;
                            i++;
                        }
                        else fileRef[i] = -1;
                    }
                }
                // i is one past the last row, so filecount becomes the index of the last valid
                // row.
                filecount = i - 1;
            }
            else
            {
                // Without subfolders each row maps straight to the same slot of files.
                for (int k = 0; k < files.Length; k++)
                {
                    if (files[k] == null) { break; }
                    if (files[k] != null) totalfiles++;
                    fileName[k] = files[k].Name;
                    fileRef[k] = k;
                    filecount = k;
                }
            }

            // An empty folder tree leaves files[0] null and shows the no-files message;
            // filePercent is not created in that case.
            if (files[0] == null) State = BookState.nofiles;
            else
            {
                // Header rows are skipped. Each book's key is its full path with backslashes
                // turned into '-', the same form ReadBook, Bookmark and DeleteBookmark pass, so
                // the stored percentage is found again. A storage failure only flags the on-screen
                // error and leaves that book at 0.
                filePercent = new float[filecount + 1];
                for (int j = 0; j <= filecount; j++)
                {
                    if (fileRef[j] < 0) continue;
                    bookPath = Path.Combine(files[fileRef[j]].DirectoryName, fileName[j]);
                    try { filePercent[j] = (float)LoadBookmark(bookPath.Replace(@"\", "-")); }
                    catch { iserror = true; errorstring = "Bookmark Error"; }
                }
            }
        }



        public override void LoadContent()
        {
            if (Content == null) Content = new ContentManager(ScreenManager.Game.Services, "Content");

            SpriteFont Seg8bold = ScreenManager.Segoe12, Seg8 = ScreenManager.Segoe12bold, Seg10 = ScreenManager.Segoe8, Seg12 = ScreenManager.Segoe10, Seg14 = ScreenManager.Segoe12, Seg18bold = ScreenManager.Segoe14;
            // MeasureString and DrawString throw on characters a SpriteFont lacks unless
            // DefaultCharacter is set. With an apostrophe as the fallback, book text containing
            // any character can be wrapped and drawn.
            Seg18bold.DefaultCharacter = Seg14.DefaultCharacter = Seg12.DefaultCharacter = Seg10.DefaultCharacter = Seg8.DefaultCharacter = Seg8bold.DefaultCharacter = '\'';
            // ResetElapsedTime after the pause keeps the time spent loading from being counted as
            // one long frame.
            Thread.Sleep(50);
            ScreenManager.Game.ResetElapsedTime();
        }


        public override void UnloadContent() { Content.Unload(); }
        #endregion


        #region Book Logic and IO
        /// <summary>
        /// Names a book's bookmark file. string.GetHashCode changes from run to run on this
        /// runtime, so the hash is worked out here and stays the same.
        /// </summary>
        static int PathHash(string path)
        {
            int hash = 0;
            // The sum wraps on overflow instead of throwing. For example "ab" gives 97 * 31 + 98 =
            // 3105, so its bookmark file is named 3105.book.
            foreach (char c in path) hash = unchecked(hash * 31 + c);
            return hash;
        }

        /// <summary>
        /// Runs on the worker thread started by LoadBook. It reads the whole file, splits it into
        /// words, wraps them into finalLines by measured pixel width, then opens the book at its
        /// bookmark. It checks Loading.book as it goes and quits once the screen no longer points
        /// at its book.
        /// </summary>
        private void ReadBook()
        {
            // The book this thread reads; Back while loading, or another book, ends it.
            string book = Loading.book;
            if (book == null) return;
            FileInfo BookInfo = new FileInfo(book);
            TextReader trdr = new StreamReader(book);
            // Wrap width in pixels for each font size; words are measured with current, which
            // HandleInput sets from the same option.
            switch (Options.FontSize)
            {
                case 0: length = 146; break;
                case 1: length = 150; break;
                case 2: length = 160; break;
                case 3: length = 180; break;
            }

            finalText = "";
            textFile = "";

            try
            {
                Loading.reading = true;
                textFile = trdr.ReadToEnd();
                Loading.reading = false;
            }
            catch
            {
                // When ReadToEnd throws, the file size picks the message: a file longer than the
                // fixed byte limit gets the too-large screen, and any other file gets the
                // bad-character screen.
                if (BookInfo.Length > 0x000C3500) State = BookState.filetoolarge;
                else State = BookState.problem;
                Loading.loading = Loading.reading = false;
                trdr.Close();
                return;
            }
            Loading.reading = false;

            // HandleInput raises Loading.percent while the file is being read, so layout progress
            // starts from that value and the bar does not jump back.
            double storedPercent = Loading.percent;
            Vector2 wordSize = new Vector2();
            float wordWidth = 0;
            bool singleBook = false;
            // ready stays true after a layout until the exit menu's return to the list clears it,
            // so lines are built once per opened book. A font change in the menu changes drawing
            // only, not the line breaks.
            if (!ready)
            {
                // The lines of a book whose loading was cancelled are cleared first.
                Array.Clear(finalLines, 0, finalLines.Length);
                // Splitting on space and LF leaves the CR of each CRLF at the end of a word or as
                // a word "\r" by itself; for "Hello\r\n\r\nWorld" the words are "Hello\r", "\r"
                // and "World".
                char[] charsToRemove = { ' ', '\n' };
                try { words = textFile.Split(charsToRemove); }
                catch { Loading.loading = false; trdr.Close(); return; }
                textFile = "";
                // A first word starting with the marker turns on single mode, where every line end
                // starts a new paragraph; the marker's eight characters are cut from that word.
                if (words[0].StartsWith("<single>")) { singleBook = true; words[0] = words[0].Remove(0, 8); }
                int j = 0;
                int startTimer = Environment.TickCount;
                for (int i = 0; i < words.Length; i++)
                {
                    // Back set Loading.book to null or another book was chosen, so this thread
                    // stops without touching the screen state.
                    if (Loading.book != book) { trdr.Close(); return; }
                    // The bar fills from the stored start value to 1 in step with the word index.
                    Loading.percent = storedPercent + ((1.0 - storedPercent) * ((float)i / (float)words.Length));
                    // Remaining words times milliseconds per word so far, in seconds: with 10000
                    // words and 2500 done in 500 ms, that is 7500 * 500 / 2500 / 1000 = 1.5
                    // seconds.
                    Loading.remaining = ((float)words.Length - (float)i) * ((float)Environment.TickCount - (float)startTimer) / (float)i / 1000;
                    if (words[i] == null)
                    {
                        total = j;
                        break;
                    }
                    if (words[i] == "") continue;
                    // Two line ends in a row, meaning a "\r" followed by an empty word or another
                    // "\r", close the current line and add a blank line of one space; i++ also
                    // consumes the second word.
                    if (i + 1 < words.Length)
                        if (words[i] == "\r" && (words[i + 1] == "" || words[i + 1] == "\r"))
                        {
                            finalLines[j] = finalLines[j] + finalText;
                            finalText = "";
                            wordWidth = 0;
                            j++;
                            finalLines[j] = " ";
                            j++;
                            i++;
                            continue;
                        }
                    // In single mode, a word carrying the CR ends its paragraph: it is appended to
                    // the line, which is closed and followed by a blank line.
                    if (singleBook)
                    {
                        if (words[i].EndsWith("\r"))
                        {
                            finalLines[j] = finalLines[j] + finalText + " " + words[i];
                            finalText = "";
                            wordWidth = 0;
                            j++;
                            finalLines[j] = " ";
                            j++;
                            continue;
                        }
                    }
                    else
                    {
                        // Otherwise, a line end followed by a lone CR, an empty word or a space
                        // counts as a paragraph break, and a single line end is joined into the
                        // running text like a space. In the example above, the "\r" after
                        // "Hello\r" yields the line "Hello\r", then a blank line, then "World".
                        if (i > 0)
                            if ((words[i - 1].EndsWith("\r") || finalText.EndsWith("\r")) && (words[i] == "\r" || words[i] == "" || words[i] == " "))
                            {
                                finalLines[j] = finalLines[j] + finalText;
                                finalText = "";
                                wordWidth = 0;
                                j++;
                                finalLines[j] = " ";
                                j++;
                                continue;
                            }
                    }
                    // A lone CR that opened no break is dropped.
                    if (words[i] == "\r") continue;
                    wordSize = current.MeasureString(words[i]);
                    // The word is added while the running width stays under length; gaps between
                    // words are not counted. With length 150 and 40-pixel words, three words fit
                    // (120) and the fourth (160) starts a new line.
                    if (wordWidth + wordSize.X < length)
                    {
                        wordWidth += wordSize.X;
                        if (i == 0) finalText += words[i];
                        else
                        {
                            if (finalText == "") finalText = words[i];
                            else finalText = finalText + " " + words[i];
                        }
                    }
                    else
                    {
                        if (words[i] == null && finalText == "")
                        {
                            total = j;
                            break;
                        }
                        // A word wider than a whole line gets a line of its own without a retry,
                        // so the i-- below cannot repeat one word forever.
                        if (finalText == "")
                        {
                            finalLines[j] = finalLines[j] + words[i];
                            j++;
                            wordWidth = 0;
                        }
                        else
                        {
                            // The full line is stored, and i-- makes the next pass take the same
                            // word again at the start of the empty line.
                            finalLines[j] = finalLines[j] + finalText;
                            i--;
                            finalText = "";
                            j++;
                            wordWidth = 0;
                        }
                    }
                }
                finalLines[j] = finalText;
                finalText = "";
                ready = true;
                total = j;
            }
            // Held while the book is shown, so a Back that cancels it comes before or after, not
            // between the check and the read state.
            lock (this)
            {
                if (Loading.book != book) { trdr.Close(); return; }
                // The bookmark key comes from the bookPath field set by the list's A press and
                // uses the same form as the constructor.
                percent = LoadBookmark(bookPath.Replace(@"\", "-"));
                // The saved fraction picks the last shown line, raised to at least numlines, and
                // the window starts numlines above it. With total 1000, a bookmark of 0.25 and 14
                // lines, NumLinesEnd is 250 and NumLinesStart is 236; a book with no bookmark
                // opens at 14 and 0.
                NumLinesEnd = (int)((double)percent * (double)total);
                if (NumLinesEnd < numlines) { NumLinesEnd = numlines; }
                cur = NumLinesStart = NumLinesEnd - numlines;
                // loading is cleared in the same step that switches State to read, after the
                // position has been set.
                Loading.loading = false;
                trdr.Close();
                State = BookState.read;
            }
            // Once the lines exist, the word array is emptied so its strings are no longer held.
            Array.Clear(words, 0, words.Length);
        }

        /// <summary>
        /// Loading is set up before the thread starts because ReadBook takes its book from
        /// Loading.book; a remaining value of -1 shows "Calculating..." until the first estimate.
        /// </summary>
        private void LoadBook(string FileName)
        {
            Loading.loading = true;
            Loading.book = FileName;
            Loading.percent = 0;
            Loading.remaining = -1;
            new Thread(new ThreadStart(ReadBook)).Start();
        }

        /// <summary>
        /// Writes the current position as one double, NumLinesEnd / total, to the book's hash-named
        /// file in the BookReader container, replacing any earlier one. It also updates row
        /// lastindex so the new percentage shows on return to the list, and writes nothing when the
        /// chosen device is not connected.
        /// </summary>
        void Bookmark(string fullPath, double Percent)
        {
            IAsyncResult result = Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, null, null);
            // Wait for the user to choose a device.
            StorageDevice device = Guide.EndShowStorageDeviceSelector(result);
            // Make sure they chose a device.
            if (device.IsConnected)
            {
                // Open a storage container.
                StorageContainer container = device.OpenContainer("BookReader");

                // The file name is PathHash of the key plus .book; the StreamWriter only supplies
                // its stream, and BinaryWriter writes the raw double.
                BinaryWriter settingsFile = new BinaryWriter(new StreamWriter(container.Path + PathHash(fullPath) + ".book", false).BaseStream);

                percent = (double)NumLinesEnd / (double)total;
                filePercent[lastindex] = (float)percent;
                settingsFile.Write(percent);

                settingsFile.Close();
                container.Dispose();
            }
        }

        /// <summary>
        /// Returns the stored fraction for the key. When no device is connected, no file exists or
        /// the read fails, it returns 0, so the book opens at its start.
        /// </summary>
        double LoadBookmark(string fullPath)
        {
            double Percent = 0;
            IAsyncResult result = Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, null, null);
            // Wait for the user to choose a device.
            StorageDevice device = Guide.EndShowStorageDeviceSelector(result);
            // Make sure they chose a device.
            if (device.IsConnected)
            {
                // Open a storage container.
                StorageContainer container = device.OpenContainer("BookReader");
                try
                {
                    if (File.Exists(container.Path + PathHash(fullPath) + ".book"))
                    {
                        BinaryReader settingsFile = new BinaryReader(new StreamReader(container.Path + PathHash(fullPath) + ".book").BaseStream);
                        Percent = settingsFile.ReadDouble();
                        settingsFile.Close();
                    }
                }
                catch { }
                container.Dispose();
            }
            return Percent;
        }

        /// <summary>
        /// Deletes the book's .book file if present and resets row lastindex to 0, so the list
        /// shows no percentage.
        /// </summary>
        private void DeleteBookmark(string BookFullPath)
        {
            IAsyncResult result = Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, null, null);
            // Wait for the user to choose a device.
            StorageDevice device = Guide.EndShowStorageDeviceSelector(result);
            // Make sure they chose a device.
            if (device.IsConnected)
            {
                // Open a storage container.
                StorageContainer container = device.OpenContainer("BookReader");
                if (File.Exists(container.Path + PathHash(BookFullPath) + ".book")) File.Delete(container.Path + PathHash(BookFullPath) + ".book");
                filePercent[lastindex] = 0f;
                container.Dispose();
            }
        }


        /// <summary>
        /// Writes the book's FileInfo string, length-prefixed, to a file named after the book in
        /// the container, then clears Options.changed.
        /// </summary>
        void SaveBook(FileInfo book)
        {
            IAsyncResult result = Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, null, null);
            // Wait for the user to choose a device.
            StorageDevice device = Guide.EndShowStorageDeviceSelector(result);
            // Make sure they chose a device.
            if (device.IsConnected)
            {
                // Open a storage container.
                StorageContainer container = device.OpenContainer("BookReader");

                BinaryWriter settingsFile = new BinaryWriter(new StreamWriter(container.Path + book.Name, false).BaseStream);

                settingsFile.Write(book.ToString());


                settingsFile.Close();
                container.Dispose();
                Options.changed = false;
            }
        }

        /// <summary>
        /// Writes each option as a length-prefixed name followed by its binary value and ends with
        /// a '$' char, which LoadOptions treats as the end mark; then clears Options.changed.
        /// </summary>
        void SaveOptions()
        {
            IAsyncResult result = Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, null, null);
            // Wait for the user to choose a device.
            StorageDevice device = Guide.EndShowStorageDeviceSelector(result);
            // Make sure they chose a device.
            if (device.IsConnected)
            {
                // Open a storage container.
                StorageContainer container = device.OpenContainer("BookReader");

                BinaryWriter settingsFile = new BinaryWriter(new StreamWriter(container.Path + "UserOptions.dat", false).BaseStream);

                settingsFile.Write("Font Size");
                settingsFile.Write(Options.FontSize);
                settingsFile.Write("Autoscroll");
                settingsFile.Write(Options.Scroll);
                settingsFile.Write("Skipstep");
                settingsFile.Write(Options.SkipStep);


                settingsFile.Write('$');
                settingsFile.Close();
                container.Dispose();
                Options.changed = false;
            }
        }

        /// <summary>
        /// Each known name is followed by a value in the type SaveOptions wrote: Int32 for Font
        /// Size and Skipstep, Single for Autoscroll. A failed read keeps what was read so far and
        /// the defaults for the rest.
        /// </summary>
        void LoadOptions()
        {
            IAsyncResult result = Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, null, null);
            // Wait for the user to choose a device.
            StorageDevice device = Guide.EndShowStorageDeviceSelector(result);
            // Make sure they chose a device.
            if (device.IsConnected)
            {
                // Open a storage container.
                StorageContainer container = device.OpenContainer("BookReader");
                if (File.Exists(container.Path + "UserOptions.dat"))
                {
                    BinaryReader settingsFile = new BinaryReader(new StreamReader(container.Path + "UserOptions.dat", false).BaseStream);

                    try
                    {
                        while (settingsFile.PeekChar() != '$')
                        {
                            switch (settingsFile.ReadString())
                            {
                                // Setting through the properties marks Options.changed whenever a
                                // loaded value differs from the default, so such options are
                                // written again on the next exit.
                                case "Font Size": Options.FontSize = settingsFile.ReadInt32(); break;
                                case "Autoscroll": Options.Scroll = settingsFile.ReadSingle(); break;
                                case "Skipstep": Options.SkipStep = settingsFile.ReadInt32(); break;
                            }
                        }
                    }
                    catch { }
                    settingsFile.Close();

                }
                container.Dispose();
            }
        }
        #endregion

        #region Update and Draw


        /// <summary>
        /// Updates the state of the screen.
        /// </summary>
        public override void Update(GameTime gameTime1, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            this.gameTime = gameTime1;
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (!isinitialized)
            {
                isinitialized = true;
            }
        }


        /// <summary>
        /// This method scans the input buffer for key presses. If it finds a new key
        /// press, it handles the corresponding action.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // No layout progress exists while the file itself is read, so each call adds 0.0002 to
            // the bar; A opens the Guide and Back cancels.
            if (Loading.reading)
            {
                Loading.percent += 0.0002;
                if (input.A_Pressed)
                {
                    if (!Guide.IsVisible) Guide.Show();
                }
                if (input.Back_Pressed)
                {
                    // Clearing Loading.book makes the worker stop at its next check and returns to
                    // the list; Buttons.back keeps the held Back from acting again.
                    lock (this)
                    {
                        Loading.percent = 0;
                        Loading.book = null;
                        Loading.remaining = 0;
                        Loading.loading = false;
                        Loading.reading = false;
                        State = BookState.choose;
                        Buttons.back = true;
                    }
                    return;
                }
            }

            // While lines are being built, input goes only to the Guide and to cancel, and the
            // rest of HandleInput is skipped until loading ends.
            if (Loading.loading)
            {
                if (input.A_Pressed)
                {
                    if (!Guide.IsVisible) Guide.Show();
                }
                if (input.Back_Pressed)
                {
                    lock (this)
                    {
                        Loading.percent = 0;
                        Loading.book = null;
                        Loading.remaining = 0;
                        Loading.loading = false;
                        Loading.reading = false;
                        State = BookState.choose;
                    }
                }
                return;
            }

            GamePadState padState = GamePad.GetState(PlayerIndex.One);
            // current follows Options.FontSize on each call, so ReadBook measures and Draw renders
            // with the size chosen in the menu.
            if (Options.FontSize == 0 && current != ScreenManager.Segoe8) current = ScreenManager.Segoe8;
            else if (Options.FontSize == 1 && current != ScreenManager.Segoe10) current = ScreenManager.Segoe10;
            else if (Options.FontSize == 2 && current != ScreenManager.Segoe12) current = ScreenManager.Segoe12;
            else if (Options.FontSize == 3 && current != ScreenManager.Segoe14) current = ScreenManager.Segoe14;

            timer2 += gameTime.ElapsedRealTime.TotalSeconds;
            // Any of these presses sets drawAll above zero so Draw keeps drawing.
            if ((input.A_Pressed || input.B_Pressed || input.Back_Pressed || input.Up_Pressed || input.Right_Pressed || input.Left_Pressed || input.Down_Pressed)) drawAll = 0.2f;
            switch (State)
            {
                case BookState.choose:
                    // When the top row of the list is a folder header, the selection moves down to
                    // the first book.
                    if (index == 0 && fileRef[0] == -1) do { index++; } while (fileRef[index] == -1);
                    // Right jumps to the next folder header, wrapping past the last row, then to
                    // the first book after it.
                    if (subdirs && input.Right_Pressed && subdirs) { do { index++; if (index > filecount) index = 0; } while (!(fileRef[index] == -1)); index++; Buttons.right = true; }
                    // Left steps back past the current row to the nearest header above, then onto
                    // the row after it. That is the first book of the current folder, or of the
                    // previous folder when the selection is already there.
                    if (subdirs && input.Left_Pressed) { index--; do { index--; if (index < 0) index = filecount - 1; } while (!(fileRef[index] == -1)); index++; Buttons.left = true; }
                    // Down and Up step one row, wrapping at either end and skipping header rows.
                    if (input.Down_Pressed) { do { index++; if (index > filecount) index = 0; } while (fileRef[index] == -1); Buttons.down = true; timer = 0; }
                    else { timer += gameTime.ElapsedGameTime.TotalSeconds / 2; }
                    if (input.Up_Pressed) { do { index--; if (index < 0) index = filecount; } while (fileRef[index] == -1); Buttons.up = true; timer = 0; }
                    else { timer += gameTime.ElapsedGameTime.TotalSeconds / 2; }
                    // A on a book row stores the row for the bookmark calls, builds the full path
                    // and starts loading. Buttons.abutton is set so the same press does not open
                    // the options menu once the read state starts.
                    if (input.A_Pressed && fileRef[index] != -1)
                    {
                        lastindex = index;
                        bookPath = Path.Combine(files[fileRef[index]].DirectoryName, fileName[index]);
                        bookName = fileName[index];
                        LoadBook(bookPath);
                        Buttons.abutton = true;
                    }
                    if (input.Back_Pressed) { LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new ALMenuScreen(ScreenManager)); }
                    break;
                case BookState.read:
                    // Holding Down moves one line at once, then again once more than 0.5 s have
                    // passed since timer, and each repeat adds 0.4 s to timer. Pressed at 10.0 s,
                    // the window moves at 10.0, 10.5, 10.9, 11.3 and so on, and stops when the
                    // last line reaches the bottom.
                    if (Buttons.down && padState.DPad.Down == ButtonState.Pressed && gameTime.TotalGameTime.TotalSeconds - timer > 0.500) { if (NumLinesStart < total - numlines) { NumLinesStart++; NumLinesEnd++; timer += 0.4; } }
                    else if (!Buttons.down && padState.DPad.Down == ButtonState.Pressed) { if (NumLinesStart < total - numlines) { NumLinesStart++; NumLinesEnd++; } timer = gameTime.TotalGameTime.TotalSeconds; Buttons.down = true; }
                    else if (Buttons.down && padState.DPad.Down == ButtonState.Released) Buttons.down = false;

                    // Up mirrors Down with the same timing and stops at the first line, keeping
                    // NumLinesEnd at numlines or more.
                    if (Buttons.up && padState.DPad.Up == ButtonState.Pressed && gameTime.TotalGameTime.TotalSeconds - timer > 0.500) { if (NumLinesStart > 0) NumLinesStart--; if (NumLinesEnd > numlines) NumLinesEnd--; timer += 0.4; }
                    else if (!Buttons.up && padState.DPad.Up == ButtonState.Pressed) { if (NumLinesStart > 0) NumLinesStart--; if (NumLinesEnd > numlines) NumLinesEnd--; timer = gameTime.TotalGameTime.TotalSeconds; Buttons.up = true; }
                    else if (Buttons.up && padState.DPad.Up == ButtonState.Released) Buttons.up = false;

                    // A opens the options menu at its first row.
                    if (!Buttons.abutton && padState.Buttons.A == ButtonState.Pressed)
                    {
                        index = 0;
                        State = BookState.options;
                        Buttons.abutton = true;
                    }
                    else if (Buttons.abutton && padState.Buttons.A == ButtonState.Released) Buttons.abutton = false;

                    if (!Buttons.play && padState.Buttons.B == ButtonState.Pressed)
                    {
                        // Show the guide when B is pressed
                        if (!Guide.IsVisible) Guide.Show();
                    }
                    else if (Buttons.play && padState.Buttons.B == ButtonState.Released) Buttons.play = false;

                    // Back opens the exit menu at Resume.
                    if (!Buttons.back && padState.Buttons.Back == ButtonState.Pressed)
                    {
                        index = 0;
                        State = BookState.exit;
                    }
                    else if (Buttons.back && padState.Buttons.Back == ButtonState.Released) Buttons.back = false;

                    // Left and Right page by numlines. Right moves only when a full page remains:
                    // with total 100 and numlines 14, NumLinesStart 72 goes to 86, but 86 stays.
                    if (!Buttons.left && padState.DPad.Left == ButtonState.Pressed)
                    {
                        if (NumLinesStart >= numlines) NumLinesStart -= numlines;
                        if (NumLinesEnd >= numlines * 2) NumLinesEnd -= numlines;
                        Buttons.left = true;
                    }
                    else if (Buttons.left && padState.DPad.Left == ButtonState.Released) Buttons.left = false;

                    if (!Buttons.right && padState.DPad.Right == ButtonState.Pressed)
                    {
                        if (NumLinesStart <= total - (numlines * 2)) NumLinesStart += numlines;
                        if (NumLinesEnd <= total - numlines) NumLinesEnd += numlines;
                        Buttons.right = true;
                    }
                    else if (Buttons.right && padState.DPad.Right == ButtonState.Released) Buttons.right = false;

                    // Auto-scroll adds one line each time more than Options.Scroll seconds of game
                    // time have passed; a setting of 0.25 gives about four lines a second, and 0
                    // turns it off.
                    if (Options.Scroll > 0)
                    {
                        sec += gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (sec > Options.Scroll * 1000)
                        {
                            if (NumLinesEnd < total) NumLinesEnd += 1;
                            if (NumLinesStart < total - numlines) { NumLinesStart++; }
                            sec = 0;
                            drawAll = .3f;
                        }
                    }

                    break;
                case BookState.options:
                    // Back returns to reading and sets Buttons.back so the held button does not
                    // open the exit menu.
                    if (padState.Buttons.Back == ButtonState.Pressed) { State = BookState.read; Buttons.back = true; }

                    // On the percent row, holding Right past its first frame moves the window
                    // SkipStep lines every frame, clamped so the last page ends at total. With
                    // total 1000, numlines 14 and cur 990, cur becomes 986, NumLinesEnd 1000 and
                    // NumLinesStart 986.
                    if (Buttons.right && padState.DPad.Right == ButtonState.Pressed) { if (index == (int)MenuChoice.percentscroll) { cur += Options.SkipStep; if (cur + numlines > total) cur = total - numlines; NumLinesEnd = (int)cur + numlines; NumLinesStart = NumLinesEnd - numlines; } }
                    else if (!Buttons.right && padState.DPad.Right == ButtonState.Pressed)
                    {
                        // The first Right press changes the selected setting: the font rises to at
                        // most 3, auto-scroll grows by 0.25 s, and the skip step grows by 1.
                        if (index == (int)MenuChoice.fontsize) if (Options.FontSize < 3) Options.FontSize++;
                        if (index == (int)MenuChoice.autoscroll) Options.Scroll += 0.25f;
                        // With no active song the Guide opens; otherwise the player moves to the
                        // next song, and a paused player is paused again so skipping does not
                        // start playback.
                        if (index == (int)MenuChoice.music) { if (MediaPlayer.Queue.ActiveSongIndex == -1) { if (!Guide.IsVisible) Guide.Show(); } else if (MediaPlayer.State == MediaState.Paused) { MediaPlayer.MoveNext(); MediaPlayer.Pause(); } else MediaPlayer.MoveNext(); }
                        if (index == (int)MenuChoice.skipstep) Options.SkipStep++;
                        Buttons.right = true;
                    }
                    else if (Buttons.right && padState.DPad.Right == ButtonState.Released) Buttons.right = false;

                    // Left mirrors Right. The percent row moves back SkipStep lines a frame down
                    // to 0, and the other rows step down while keeping the font at 0 or more,
                    // auto-scroll at 0 or more and the skip step at 1 or more.
                    if (Buttons.left && padState.DPad.Left == ButtonState.Pressed) { if (index == (int)MenuChoice.percentscroll)  { cur -= Options.SkipStep; if (cur < 0) cur = 0; NumLinesEnd = (int)cur + numlines; NumLinesStart = NumLinesEnd - numlines; } }
                    else if (!Buttons.left && padState.DPad.Left == ButtonState.Pressed)
                    {
                        if (index == (int)MenuChoice.fontsize) if (Options.FontSize > 0) Options.FontSize--;
                        if (index == (int)MenuChoice.autoscroll) if (Options.Scroll > 0) Options.Scroll -= 0.25f;
                        if (index == (int)MenuChoice.music) if (MediaPlayer.Queue.ActiveSongIndex == -1) { if (!Guide.IsVisible) Guide.Show(); }
                            else 
                            {
                                if (MediaPlayer.State == MediaState.Paused) { MediaPlayer.MovePrevious(); MediaPlayer.Pause(); }
                                else if (MediaPlayer.State == MediaState.Playing) MediaPlayer.MovePrevious();
                            }
                        if (index == (int)MenuChoice.skipstep) if (Options.SkipStep > 1) Options.SkipStep--;
                        Buttons.left = true;
                    }
                    else if (Buttons.left && padState.DPad.Left == ButtonState.Released) Buttons.left = false;


                    // Down and Up move through the seven rows, wrapping between fontsize and
                    // percentscroll.
                    if (!Buttons.down && padState.DPad.Down == ButtonState.Pressed) { if (index < (int)MenuChoice.percentscroll) index++; else index = 0; Buttons.down = true; }
                    else if (Buttons.down && padState.DPad.Down == ButtonState.Released) Buttons.down = false;
                    if (!Buttons.up && padState.DPad.Up == ButtonState.Pressed) { if (index > 0) index--; else index = (int)MenuChoice.percentscroll; Buttons.up = true; }
                    else if (Buttons.up && padState.DPad.Up == ButtonState.Released) Buttons.up = false;

                    // A on the bookmark rows saves or removes the bookmark for the open book; a
                    // storage failure only shows the error line.
                    if (!Buttons.abutton && padState.Buttons.A == ButtonState.Pressed)
                    {
                        if (index == (int)MenuChoice.bookmark)
                        {
                            try { Bookmark(bookPath.Replace(@"\", "-"), percent); }
                            catch { iserror = true; errorstring = "Bookmark Error"; }
                        }
                        if (index == (int)MenuChoice.delbookmark)
                        {
                            try { DeleteBookmark(bookPath.Replace(@"\", "-")); }
                            catch { iserror = true; errorstring = "Bookmark Error"; }
                        }
                        if (index == (int)MenuChoice.music && !Guide.IsVisible)
                            if (!Guide.IsVisible) Guide.Show();
                        Buttons.abutton = true;
                    }
                    else if (Buttons.abutton && padState.Buttons.A == ButtonState.Released) Buttons.abutton = false;

                    // B on the music row toggles between pause and play.
                    if (!Buttons.play && padState.Buttons.B == ButtonState.Pressed)
                    {
                        if (index == (int)MenuChoice.music)
                        {
                            if (MediaPlayer.State == MediaState.Paused) MediaPlayer.Resume(); 
                            else if (MediaPlayer.State == MediaState.Playing) MediaPlayer.Pause(); 
                        }
                        Buttons.play = true;
                    }
                    else if (Buttons.play && padState.Buttons.B == ButtonState.Released) Buttons.play = false;
                    break;
                case BookState.exit:
                    // Exit menu rows are 0 resume, 1 back to the list, 2 leave without saving a
                    // bookmark, and 3 save then leave; options are saved on the way out only when
                    // changed.
                    if (!Buttons.abutton && padState.Buttons.A == ButtonState.Pressed)
                    {
                        if (index == 0) State = BookState.read;
                        else if (index == 1)
                        {
                            // Returning to the list restores the book's row as the selection and
                            // clears the layout, so the next book is built from scratch.
                            index = lastindex;
                            textFile = "";
                            total = cur = percent = NumLinesStart = NumLinesEnd = 0;
                            ready = false;
                            Array.Clear(finalLines, 0, finalLines.Length);
                            Array.Clear(words, 0, words.Length);
                            State = BookState.choose;
                            if (Options.changed) SaveOptions();
                        }
                        else if (index == 2) { if (Options.changed) SaveOptions(); LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new ALMenuScreen(ScreenManager)); }
                        else if (index == 3) 
                        {
                            try { Bookmark(bookPath.Replace(@"\", "-"), percent); }
                            catch { iserror = true; errorstring = "Bookmark Error"; }
                            if (Options.changed) SaveOptions();
                            LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new ALMenuScreen(ScreenManager)); 
                        }
                        Buttons.abutton = true;
                    }
                    else if (Buttons.abutton && padState.Buttons.A == ButtonState.Released) Buttons.abutton = false;
                    // Up and Down wrap over the four rows.
                    if (!Buttons.up && padState.DPad.Up == ButtonState.Pressed) { if (index > 0) index--; else index = 3; Buttons.up = true; }
                    else if (Buttons.up && padState.DPad.Up == ButtonState.Released) Buttons.up = false;
                    if (!Buttons.down && padState.DPad.Down == ButtonState.Pressed) { if (index < 3) index++; else index = 0; Buttons.down = true; }
                    else if (Buttons.down && padState.DPad.Down == ButtonState.Released) Buttons.down = false;
                    break;
                case BookState.nofiles:
                    // Any of A, B or Back leaves the no-files message for the main menu.
                    if (padState.Buttons.A != ButtonState.Pressed && padState.Buttons.B != ButtonState.Pressed && padState.Buttons.Back != ButtonState.Pressed) { }
                    else { LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new ALMenuScreen(ScreenManager)); }
                    break;
                case BookState.filetoolarge:
                    // Any of A, B or Back returns to the list, and a held A is marked for the
                    // states that test Buttons.abutton.
                    if (padState.Buttons.A != ButtonState.Pressed && padState.Buttons.B != ButtonState.Pressed && padState.Buttons.Back != ButtonState.Pressed) { }
                    else State = BookState.choose;
                    if (padState.Buttons.A == ButtonState.Pressed) Buttons.abutton = true;
                    break;
                case BookState.problem:
                    if (padState.Buttons.A != ButtonState.Pressed && padState.Buttons.B != ButtonState.Pressed && padState.Buttons.Back != ButtonState.Pressed) { }
                    else State = BookState.choose;
                    if (padState.Buttons.A == ButtonState.Pressed) Buttons.abutton = true;
                    break;
            }
        }

        /// <summary>
        /// Draws the gameplay screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black,
                                               0, 0);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            if (drawAll >= 0) drawAll -= (gameTime.ElapsedGameTime.Seconds);
            if (drawAll < 0)
            {
                return; 
            }

            int j;

            spriteBatch.Begin();

            spriteBatch.Draw(ScreenManager.UserBackground ?? ScreenManager.blackBackground, ScreenManager.BackgroundRectangle, Color.White);
            spriteBatch.Draw(ScreenManager.BacklightShade, ScreenManager.BackgroundRectangle, Color.White);
            // Position as a fraction for the menu's percent row, capped at 1.
            scrollpercent = (double)NumLinesEnd / (double)total;
            if (scrollpercent > 1) scrollpercent = 1;
            int i = 0, l;
            // While loading, only the progress screen is drawn, whatever State holds.
            if (Loading.loading)
            {
                spriteBatch.Draw(ScreenManager.UserBackground ?? ScreenManager.blackBackground, ScreenManager.BackgroundRectangle, Color.White);
                spriteBatch.Draw(ScreenManager.BacklightShade, ScreenManager.BackgroundRectangle, Color.White);

                spriteBatch.DrawString(ScreenManager.Segoe12bold, "Loading... Please wait.", new Vector2(screenx + 120 - (ScreenManager.Segoe12bold.MeasureString("Loading... Please wait.").X / 2), 75), ScreenManager.Settings.MenuColor);

                spriteBatch.Draw(ScreenManager.LoadingBar, new Vector2(screenx + 26, 110), Color.White);
                // The filled part is Loading.percent of 180 pixels, so 0.5 gives 90.
                spriteBatch.Draw(ScreenManager.LoadingBar2, new Rectangle(screenx + 26, 110, (int)(Loading.percent * 180), 20), Color.White);

                // A negative remaining time, as LoadBook sets it, reads as Calculating.
                spriteBatch.DrawString(ScreenManager.Segoe10, "Time Remaining: " + (Loading.remaining < 0 ? "Calculating..." : Math.Round(Loading.remaining, 1) + " seconds"), new Vector2(screenx + 26, 134), ScreenManager.Settings.MenuColor);
            }
            else switch (State)
            {
                case BookState.choose:
                    spriteBatch.DrawString(ScreenManager.Segoe12bold, "[Books]", new Vector2(screenx + 120, screeny + 10), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12bold.MeasureString("[Books]") / 2, 1, SpriteEffects.None, 0);

                    // Rows end at the first null or empty name.
                    for (l = 0; l < fileName.Length; l++)
                    {
                        if (fileName[l] == null || fileName[l] == "") break;
                        // Once the selection passes row 3, rows shift up so the selected row stays
                        // in the fourth slot at y 125: with index 10, row 10 is at (10 - 7) * 25 +
                        // 50 = 125. Other rows are drawn only between y 40 and 275.
                        if (index > 3) i = ((l - (index - 3)) * spacing) + 50;
                        else i = (l * spacing) + 50;
                        // Header rows are drawn in brackets and never highlighted.
                        if (fileRef[l] == -1 && i >= 40 && i < 275) spriteBatch.DrawString(ScreenManager.Segoe12bold, "(" + fileName[l] + ")", new Vector2(screenx + 120, screeny + i), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12bold.MeasureString("(" + fileName[l] + ")") / 2, 1, SpriteEffects.None, 0);
                        else
                        {
                            // The selected row is always drawn highlighted, with its saved
                            // percentage in front when it is not 0; for example, 0.25 shows as
                            // (25%).
                            if (index == l)
                                if (filePercent[l] != 0) spriteBatch.DrawString(ScreenManager.Segoe12bold, "(" + Math.Round(filePercent[l] * 100, 1) + "%) " + fileName[l], new Vector2(screenx + 120, screeny + i), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12bold.MeasureString("(" + Math.Round(filePercent[l] * 100, 1) + "%) " + fileName[l]) / 2, 1, SpriteEffects.None, 0);
                                else spriteBatch.DrawString(ScreenManager.Segoe12bold, fileName[l], new Vector2(screenx + 120, screeny + i), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12bold.MeasureString(fileName[l]) / 2, 1, SpriteEffects.None, 0);
                            else
                                if (index != l && i >= 40 && i < 275)
                                    if (filePercent[l] != 0) spriteBatch.DrawString(ScreenManager.Segoe12, "(" + Math.Round(filePercent[l] * 100, 1) + "%) " + fileName[l], new Vector2(screenx + 120, screeny + i), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("(" + Math.Round(filePercent[l] * 100, 1) + "%) " + fileName[l]) / 2, 1, SpriteEffects.None, 0);
                                    else spriteBatch.DrawString(ScreenManager.Segoe12, fileName[l], new Vector2(screenx + 120, screeny + i), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString(fileName[l]) / 2, 1, SpriteEffects.None, 0);
                        }
                    }
                    break;

                case BookState.read:
                    l = 0;
                    // Nothing is drawn until ReadBook has finished the layout.
                    if (ready)
                    {
                        // A negative start is reset to the first page.
                        if (NumLinesStart < 0) { NumLinesStart = 0; NumLinesEnd = numlines; }
                        // Lines NumLinesStart to NumLinesEnd inclusive go to pos[0], pos[1] and
                        // onward; null lines past the end of a short book leave their rows empty.
                        for (j = NumLinesStart; j <= NumLinesEnd; j++)
                        {
                            if (finalLines[j] != null)
                            {
                                if (Options.FontSize != 3) spriteBatch.DrawString(current, finalLines[j], new Vector2(20, pos[l]), Color.White);
                                else spriteBatch.DrawString(current, finalLines[j], new Vector2(00, pos[l]), Color.White);
                            }
                            l++;
                        }
                        cur = NumLinesStart;
                        // cur and percent follow the shown window every frame, so the menu and
                        // Bookmark start from the current position. The corner shows percent
                        // rounded to a whole percent, so 0.2547 shows as 25%.
                        percent = (double)NumLinesEnd / (double)total;
                        if (percent > 1) percent = 1;
                        spriteBatch.DrawString(current, 100 * Math.Round((double)percent, 2) + "%", Vector2.Zero, Color.White);
                    }
                    break;

                case BookState.options:
                    // Menu rows sit 20 pixels apart from y 65 in MenuChoice order, and the
                    // selected row is drawn in angle brackets in the select color.
                    if (index == (int)MenuChoice.fontsize) spriteBatch.DrawString(ScreenManager.Segoe12, "<Font: " + font[Options.FontSize] + ">", new Vector2(screenx + 120, screeny + 65), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<Font: " + font[Options.FontSize] + ">") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "Font: " + font[Options.FontSize], new Vector2(screenx + 120, screeny + 65), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("Font: " + font[Options.FontSize]) / 2, 1, SpriteEffects.None, 0);

                    if (index == (int)MenuChoice.autoscroll) spriteBatch.DrawString(ScreenManager.Segoe12, "<Auto Scroll: " + (Options.Scroll == 0 ? "Off" : Options.Scroll.ToString()) + ">", new Vector2(screenx + 120, screeny + 85), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<Auto Scroll: " + (Options.Scroll == 0 ? "Off" : Options.Scroll.ToString()) + ">") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "Auto Scroll: " + (Options.Scroll == 0 ? "Off" : Options.Scroll.ToString()), new Vector2(screenx + 120, screeny + 85), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("Auto Scroll: " + (Options.Scroll == 0 ? "Off" : Options.Scroll.ToString())) / 2, 1, SpriteEffects.None, 0);

                    if (index == (int)MenuChoice.music) spriteBatch.DrawString(ScreenManager.Segoe12, "<" + (MediaPlayer.Queue.ActiveSongIndex == -1 ? "Music" : MediaPlayer.Queue.ActiveSong.Name) + ">", new Vector2(screenx + 120, screeny + 105), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<" + (MediaPlayer.Queue.ActiveSongIndex == -1 ? "Music" : MediaPlayer.Queue.ActiveSong.Name) + ">") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, (MediaPlayer.Queue.ActiveSongIndex == -1 ? "Music" : MediaPlayer.Queue.ActiveSong.Name), new Vector2(screenx + 120, screeny + 105), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString((MediaPlayer.Queue.ActiveSongIndex == -1 ? "Music" : MediaPlayer.Queue.ActiveSong.Name)) / 2, 1, SpriteEffects.None, 0);

                    if (index == (int)MenuChoice.bookmark) spriteBatch.DrawString(ScreenManager.Segoe12, "<Bookmark>", new Vector2(screenx + 120, screeny + 125), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<Bookmark>") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "Bookmark", new Vector2(screenx + 120, screeny + 125), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("Bookmark") / 2, 1, SpriteEffects.None, 0);

                    if (index == (int)MenuChoice.delbookmark) spriteBatch.DrawString(ScreenManager.Segoe12, "<Remove Bookmark>", new Vector2(screenx + 120, screeny + 145), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<Remove Bookmark>") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "Remove Bookmark", new Vector2(screenx + 120, 145), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("Remove Bookmark") / 2, 1, SpriteEffects.None, 0);

                    if (index == (int)MenuChoice.skipstep) spriteBatch.DrawString(ScreenManager.Segoe12, "<Percent skip speed: " + Options.SkipStep.ToString() + ">", new Vector2(screenx + 120, screeny + 165), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<Percent skip speed: " + Options.SkipStep.ToString() + ">") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "Percent skip speed: " + Options.SkipStep.ToString(), new Vector2(screenx + 120, screeny + 165), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("Percent skip speed: " + Options.SkipStep.ToString()) / 2, 1, SpriteEffects.None, 0);

                    // The label is centered on the width of a fixed sample string, so it does not
                    // move as the digits change.
                    if (index == (int)MenuChoice.percentscroll) spriteBatch.DrawString(ScreenManager.Segoe12, "<Percent: " + 100 * Math.Round(scrollpercent, 5) + "%>", new Vector2(screenx + 120, screeny + 185), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<Percent: 00.000%>") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "Percent: " + 100 * Math.Round(scrollpercent, 5) + "%", new Vector2(screenx + 120, screeny + 185), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("Percent: 00.000%") / 2, 1, SpriteEffects.None, 0);
                    break;

                case BookState.exit:
                    // Exit menu rows sit 20 pixels apart from y 85 in the order HandleInput uses
                    // for index 0 to 3.
                    if (index == 0) spriteBatch.DrawString(ScreenManager.Segoe12, "<Resume>", new Vector2(screenx + 120, screeny + 85), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<Resume>") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "Resume", new Vector2(screenx + 120, screeny + 85), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("Resume") / 2, 1, SpriteEffects.None, 0);

                    if (index == 1) spriteBatch.DrawString(ScreenManager.Segoe12, "<Return to book list>", new Vector2(screenx + 120, screeny + 105), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<Return to book list>") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "Return to book list", new Vector2(screenx + 120, screeny + 105), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("Return to book list") / 2, 1, SpriteEffects.None, 0);

                    if (index == 2) spriteBatch.DrawString(ScreenManager.Segoe12, "<Exit without bookmarking>", new Vector2(screenx + 120, screeny + 125), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<Exit without bookmarking>") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "Exit without bookmarking", new Vector2(screenx + 120, screeny + 125), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("Exit without bookmarking") / 2, 1, SpriteEffects.None, 0);

                    if (index == 3) spriteBatch.DrawString(ScreenManager.Segoe12, "<Exit after bookmarking>", new Vector2(screenx + 120, screeny + 145), ScreenManager.Settings.SelectColor, 0, ScreenManager.Segoe12.MeasureString("<Exit after bookmarking>") / 2, 1, SpriteEffects.None, 0);
                    else spriteBatch.DrawString(ScreenManager.Segoe12, "Exit after bookmarking", new Vector2(screenx + 120, screeny + 145), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("Exit after bookmarking") / 2, 1, SpriteEffects.None, 0);
                    break;
                case BookState.nofiles:
                    if (!(current == ScreenManager.Segoe12)) current = ScreenManager.Segoe12;
                    spriteBatch.DrawString(ScreenManager.Segoe12bold, "There are no files to view!\n(Add a text file to the Books\nfolder before deploying...)", new Vector2(screenx + 109, screeny + 120), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("There are no files to view!\n(Add a text file to the Books\nfolder before deploying...)") / 2, 1, SpriteEffects.None, 0);
                    break;
                case BookState.filetoolarge:
                    spriteBatch.DrawString(ScreenManager.Segoe12bold, "That file is too large.\nPlease split the file up\nand deploy again.", new Vector2(screenx + 109, screeny + 120), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("That file is too large.\nPlease split the file up\nand deploy again.") / 2, 1, SpriteEffects.None, 0);
                    break;
                case BookState.problem:
                    spriteBatch.DrawString(ScreenManager.Segoe12bold, "That file has a really bad\ncharacter in it, so the\n Book Reader can not read it.", new Vector2(screenx + 109, screeny + 120), ScreenManager.Settings.MenuColor, 0, ScreenManager.Segoe12.MeasureString("That file has a really bad\ncharacter in it, so the\n Book Reader can not read it.") / 2, 1, SpriteEffects.None, 0);
                    break;
            }
            // Storage errors from the bookmark calls set iserror, and the message stays on every
            // later frame of this screen.
            if (iserror)
            {
                spriteBatch.DrawString(ScreenManager.Segoe10, "Error:" + errorstring, new Vector2(100, 280), Color.White);
            }

            spriteBatch.End();

            base.Draw(gameTime);

            // During a transition the whole back buffer is faded by the screen's transition alpha.
            if (TransitionPosition > 0)
                ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
        }

        #endregion
    }
}
