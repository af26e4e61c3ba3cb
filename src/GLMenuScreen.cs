namespace ZuneTools
{
    using System;

    /// <summary>
    /// The Games menu. Solitaire turns the screen and paints the whole table itself, so it is
    /// loaded on its own.
    /// </summary>
    internal class GLMenuScreen : MenuScreen
    {
        public GLMenuScreen()
            : base("Games")
        {
            MenuEntry solitaireMenuEntry = new MenuEntry("Solitaire");
            MenuEntry backMenuEntry = new MenuEntry("Back");

            solitaireMenuEntry.Selected += solitaireMenuEntry_Selected;
            backMenuEntry.Selected += OnCancel;

            MenuEntries.Add(solitaireMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        void solitaireMenuEntry_Selected(object sender, EventArgs e)
        {
            LoadingScreen.Load(ScreenManager, true, new SolitaireScreen(ScreenManager));
        }
    }
}
