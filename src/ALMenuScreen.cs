/*
 * Builds the Applications menu and routes each selection to a screen. Four entries open their
 * screens through LoadingScreen.Load, and the phone book and metadata menus are added straight to
 * the ScreenManager. Back replaces this menu with a new main menu.
 */
namespace ZuneTools
{
    using System;

    /// <summary>
    /// The Applications menu: the book reader, phone book, flashlight, controller test, error-screen
    /// test and metadata. Back returns to the main menu, also when this menu was loaded on its own.
    /// </summary>
    internal class ALMenuScreen : MenuScreen
    {
        #region Initialization

        public ALMenuScreen(ScreenManager screenManager)
            : base("Applications")
        {
            MenuEntry bookReaderMenuEntry = new MenuEntry("Book Reader");
            MenuEntry phoneBookMenuEntry = new MenuEntry("PhoneBook");
            MenuEntry lightMenuEntry = new MenuEntry("Flashlight");
            MenuEntry controllerTestMenuEntry = new MenuEntry("Controller Test");
            MenuEntry errorTestMenuEntry = new MenuEntry("Error Screen Test");
            MenuEntry metadataMenuEntry = new MenuEntry("Metadata");
            MenuEntry backMenuEntry = new MenuEntry("Back");

            // Each handler is a separate method, so an entry's action can change without touching
            // the others. The only shared state is the ScreenManager that every handler reads.
            bookReaderMenuEntry.Selected += bookReaderMenuEntry_Selected;
            phoneBookMenuEntry.Selected += phoneBookMenuEntry_Selected;
            lightMenuEntry.Selected += lightMenuEntry_Selected;
            controllerTestMenuEntry.Selected += controllerTestMenuEntry_Selected;
            errorTestMenuEntry.Selected += errorTestMenuEntry_Selected;
            metadataMenuEntry.Selected += metadataMenuEntry_Selected;
            // Back has no handler of its own. The method group binds to an OnCancel overload that
            // takes the event's sender and arguments, not to the parameterless override below.
            backMenuEntry.Selected += OnCancel;

            // The Add calls set the order of MenuEntries, and so the order on screen. Back is
            // added last so it ends the list.
            MenuEntries.Add(bookReaderMenuEntry);
            MenuEntries.Add(phoneBookMenuEntry);
            MenuEntries.Add(lightMenuEntry);
            MenuEntries.Add(controllerTestMenuEntry);
            MenuEntries.Add(errorTestMenuEntry);
            MenuEntries.Add(metadataMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        #endregion

        #region Handle Input

        void bookReaderMenuEntry_Selected(object sender, EventArgs e)
        {
            // Only the book reader passes true as Load's second argument, and only it passes the
            // ScreenManager to its screen's constructor.
            LoadingScreen.Load(ScreenManager, true, new BookReaderScreen(ScreenManager));
        }

        void phoneBookMenuEntry_Selected(object sender, EventArgs e)
        {
            // The phone book menu is added with this as a second argument, as the main menu is on
            // Back. The metadata menu is added without it.
            ScreenManager.AddScreen(new PBMenuScreen(), this);
        }

        void lightMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, false, new LightScreen());
        }

        void controllerTestMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, false, new ControllerTestScreen());
        }

        void errorTestMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, false, new BSODTestScreen());
        }

        void metadataMenuEntry_Selected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new MDMenuScreen());
        }

        /// <summary>
        /// Back builds a fresh main menu in place of this one.
        /// </summary>
        protected override void OnCancel()
        {
            // Each Back builds a new MainMenuScreen instead of returning to an earlier one.
            ScreenManager.AddScreen(new MainMenuScreen(ScreenManager), this);
        }

        #endregion
    }
}
