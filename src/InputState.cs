namespace ZuneTools
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// Reads the pad once a frame and turns it into the events the screens ask for:
    /// new presses, holds that repeat after a delay, press-and-release taps, swipes across the touch
    /// pad, and the menu actions built from them.
    /// </summary>
    public class InputState
    {
        #region Fields

        /// <summary>
        /// Frames a button must stay down before it counts as held, and the frames between two
        /// repeats of a hold after that.
        /// </summary>
        public const int HoldDelay = 15;
        public const int HoldRepeat = 10;

        /// <summary>
        /// A B press released within this many frames is a short press (MenuPause); a longer one is
        /// left to the hold-B gesture of the menus.
        /// </summary>
        public const int ShortPress = 30;

        /// <summary>
        /// How far the thumb must travel across the touch pad to count as a swipe.
        /// </summary>
        const float SwipeDistance = 0.5f;

        public readonly GamePadState[] CurrentGamePadStates = new GamePadState[4];
        public readonly GamePadState[] LastGamePadStates = new GamePadState[4];

        static readonly Buttons[] watched = { Buttons.A, Buttons.B, Buttons.Back, Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight };
        int[] heldFrames = new int[watched.Length];
        int[] releasedAfter = new int[watched.Length];

        Vector2 touchStart;
        Vector2 touchLast;
        bool touching;
        Vector2 swipe;

        bool menuCancelSet;

        #endregion

        #region Initialization

        public InputState(ScreenManager screenManager)
        {
        }

        #endregion

        #region Update

        /// <summary>
        /// Reads the latest state of the pad.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < 4; i++)
            {
                LastGamePadStates[i] = CurrentGamePadStates[i];
                CurrentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);
            }
            menuCancelSet = false;

            // Count how long each button has been down, and remember how long it was down when it
            // comes up.
            for (int b = 0; b < watched.Length; b++)
            {
                releasedAfter[b] = 0;
                if (IsDown(watched[b]))
                {
                    heldFrames[b]++;
                }
                else
                {
                    releasedAfter[b] = heldFrames[b];
                    heldFrames[b] = 0;
                }
            }

            // A swipe is the travel of the thumb from where it touched the pad to where it left it.
            swipe = Vector2.Zero;
            Vector2 stick = CurrentGamePadStates[0].ThumbSticks.Left;
            if (stick != Vector2.Zero)
            {
                if (!touching)
                    touchStart = stick;
                touching = true;
                touchLast = stick;
            }
            else if (touching)
            {
                touching = false;
                swipe = touchLast - touchStart;
            }
        }

        bool IsDown(Buttons button)
        {
            return CurrentGamePadStates[0].IsButtonDown(button);
        }

        int Index(Buttons button)
        {
            return System.Array.IndexOf(watched, button);
        }

        #endregion

        #region Button Events

        /// <summary>
        /// True on the frame a button goes down.
        /// </summary>
        public bool IsNewButtonPress(Buttons button)
        {
            return IsDown(button) && !LastGamePadStates[0].IsButtonDown(button);
        }

        /// <summary>
        /// True while a button is held past the delay, once every few frames; never on the frame it
        /// goes down.
        /// </summary>
        bool IsHeld(Buttons button)
        {
            int frames = heldFrames[Index(button)];
            return frames > HoldDelay && (frames - HoldDelay) % HoldRepeat == 1;
        }

        /// <summary>
        /// True while a button has been down for longer than the delay, every frame.
        /// </summary>
        bool IsHeldDown(Buttons button)
        {
            return heldFrames[Index(button)] > HoldDelay;
        }

        /// <summary>
        /// True on the frame a button comes up after a press shorter than a hold.
        /// </summary>
        bool IsTap(Buttons button, int longest)
        {
            int frames = releasedAfter[Index(button)];
            return frames > 0 && frames <= longest;
        }

        bool IsSwiped(float x, float y)
        {
            return swipe.X * x + swipe.Y * y >= SwipeDistance;
        }

        public bool A_Pressed { get { return IsNewButtonPress(Buttons.A); } }
        public bool B_Pressed { get { return IsNewButtonPress(Buttons.B); } }
        public bool Back_Pressed { get { return IsNewButtonPress(Buttons.Back); } }
        public bool Up_Pressed { get { return IsNewButtonPress(Buttons.DPadUp); } }
        public bool Down_Pressed { get { return IsNewButtonPress(Buttons.DPadDown); } }
        public bool Left_Pressed { get { return IsNewButtonPress(Buttons.DPadLeft); } }
        public bool Right_Pressed { get { return IsNewButtonPress(Buttons.DPadRight); } }

        public bool A_Held { get { return IsHeld(Buttons.A); } }
        public bool B_Held { get { return IsHeld(Buttons.B); } }
        public bool Back_Held { get { return IsHeld(Buttons.Back); } }
        public bool Up_Held { get { return IsHeld(Buttons.DPadUp); } }
        public bool Down_Held { get { return IsHeld(Buttons.DPadDown); } }
        public bool Left_Held { get { return IsHeld(Buttons.DPadLeft); } }
        public bool Right_Held { get { return IsHeld(Buttons.DPadRight); } }

        public bool Up_PressRelease { get { return IsTap(Buttons.DPadUp, HoldDelay); } }
        public bool Down_PressRelease { get { return IsTap(Buttons.DPadDown, HoldDelay); } }
        public bool Left_PressRelease { get { return IsTap(Buttons.DPadLeft, HoldDelay); } }
        public bool Right_PressRelease { get { return IsTap(Buttons.DPadRight, HoldDelay); } }

        public bool Up_Swiped { get { return IsSwiped(0, 1); } }
        public bool Down_Swiped { get { return IsSwiped(0, -1); } }
        public bool Left_Swiped { get { return IsSwiped(-1, 0); } }
        public bool Right_Swiped { get { return IsSwiped(1, 0); } }

        #endregion

        #region Menu Actions

        public bool MenuSelect { get { return A_Pressed; } }

        /// <summary>
        /// Back, or set by a screen that wants the menu to cancel this frame.
        /// </summary>
        public bool MenuCancel
        {
            get { return menuCancelSet || Back_Pressed; }
            set { menuCancelSet = value; }
        }

        public bool MenuUp { get { return Up_Pressed || Up_Held || Up_Swiped; } }
        public bool MenuDown { get { return Down_Pressed || Down_Held || Down_Swiped; } }
        public bool MenuLeft { get { return Left_Pressed || Left_Held || Left_Swiped; } }
        public bool MenuRight { get { return Right_Pressed || Right_Held || Right_Swiped; } }

        /// <summary>
        /// A short press of B (Play/Pause), seen when it is released.
        /// </summary>
        public bool MenuPause { get { return IsTap(Buttons.B, ShortPress); } }

        #endregion

        #region Solitaire

        /// <summary>
        /// True while any button or direction other than A is down; A alone leaves open the
        /// window in which a second A press counts as a double press.
        /// </summary>
        public bool Pressed
        {
            get
            {
                foreach (Buttons button in watched)
                    if (button != Buttons.A && IsDown(button)) return true;
                return false;
            }
        }

        public bool HoldClick { get { return IsHeldDown(Buttons.A); } }
        public bool HoldUp { get { return IsHeldDown(Buttons.DPadUp); } }
        public bool HoldDown { get { return IsHeldDown(Buttons.DPadDown); } }
        public bool HoldLeft { get { return IsHeldDown(Buttons.DPadLeft); } }
        public bool HoldRight { get { return IsHeldDown(Buttons.DPadRight); } }

        /// <summary>
        /// B sends cards to the foundations.
        /// </summary>
        public bool SendCard { get { return B_Pressed; } }

        #endregion
    }
}
