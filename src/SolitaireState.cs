/*
 * Lists the solitaire states: main menu, options, playing and paused.
 */
namespace ZuneTools
{
    public enum SolitaireState
    {
        MainMenu,
        Options,
        Playing,
        Paused
    }
}
