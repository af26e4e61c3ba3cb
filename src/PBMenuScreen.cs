namespace ZuneTools
{
    using System;

    /// <summary>
    /// The phone book: contacts are "Name: ..." and "Number: ..." lines, each contact closed by a
    /// separator line, in the phonebook text file of the program's storage.
    /// </summary>
    internal class PBMenuScreen : MenuScreen
    {
        const string textFile = "phonebook";
        const string folder = "PhoneBook";

        public PBMenuScreen()
            : base("PhoneBook")
        {
            MenuEntry addMenuEntry = new MenuEntry("Add Contact");
            MenuEntry viewMenuEntry = new MenuEntry("View Contacts");
            MenuEntry backMenuEntry = new MenuEntry("Back");

            addMenuEntry.Selected += addMenuEntry_Selected;
            viewMenuEntry.Selected += viewMenuEntry_Selected;
            backMenuEntry.Selected += OnCancel;

            MenuEntries.Add(addMenuEntry);
            MenuEntries.Add(viewMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        void addMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, false, new KeyBoardScreen("Add Contact", textFile, folder, "", "Name", "", "Number", new PBMenuScreen()));
        }

        void viewMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, true, new TextFileScreen("Contacts", textFile, folder, false, new PBMenuScreen()));
        }

        /// <summary>
        /// Back returns to the Applications menu, also when the phone book was loaded on its own.
        /// </summary>
        protected override void OnCancel()
        {
            LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new ALMenuScreen(ScreenManager));
        }
    }
}
