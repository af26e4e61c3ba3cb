namespace ZuneTools
{
    /// <summary>
    /// Describes the transition state of a screen.
    /// </summary>
    public enum ScreenState
    {
        /// <summary>
        /// The usual order is TransitionOn, then Active, then TransitionOff, then Hidden.
        /// </summary>
        TransitionOn,
        Active,
        TransitionOff,
        Hidden,
    }
}
