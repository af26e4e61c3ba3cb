/*
 * Base for screens run by a ScreenManager. Each screen keeps a transition position that Update
 * moves toward 0 (fully shown) or 1 (fully off), at a rate set by its on and off times, and its
 * ScreenState and TransitionAlpha follow from that position. Update takes flags saying whether
 * another screen has focus or covers this one. A covered or exiting screen fades toward 1, and any
 * other screen fades toward 0. ExitScreen either removes the screen at once or marks it so that
 * later Update calls fade it off and then remove it. Subclasses override the virtual load, input,
 * update and draw methods and set transition times and IsPopup through the protected setters.
 */
namespace ZuneTools
{
    using System;
    using DeckLib;
    using Microsoft.Xna.Framework;

    public abstract class GameScreen
    {
        public ModifyDeck deckMod;

        private bool isPopup = false;

        private TimeSpan transitionOnTime = TimeSpan.Zero;

        private TimeSpan transitionOffTime = TimeSpan.Zero;

        /// <summary>
        /// Progress runs from 0, fully on, to 1, fully off. It starts at 1, so a new screen fades
        /// in from fully off.
        /// </summary>
        private float transitionPosition = 1;

        private ScreenState screenState = ScreenState.TransitionOn;

        private bool isExiting = false;

        /// <summary>
        /// Copied from the Update argument on each call and read by IsActive.
        /// </summary>
        private bool otherScreenHasFocus;

        private ScreenManager screenManager;

        public bool IsPopup
        {
            get
            {
                return this.isPopup;
            }

            protected set
            {
                this.isPopup = value;
            }
        }

        public TimeSpan TransitionOnTime 
        {
            get
            {
                return this.transitionOnTime;
            }

            protected set
            {
                this.transitionOnTime = value;
            }
        }

        public TimeSpan TransitionOffTime
        {
            get
            {
                return this.transitionOffTime;
            }

            protected set
            {
                this.transitionOffTime = value;
            }
        }

        public float TransitionPosition
        {
            get
            {
                return this.transitionPosition;
            }

            protected set
            {
                this.transitionPosition = value;
            }
        }

        public byte TransitionAlpha
        {
            get
            {
                // Alpha is the inverse of the position. A position of 0 gives 255 and 1 gives 0,
                // while 0.5 gives 127.5, which the cast truncates to 127.
                return (byte)(255f - this.TransitionPosition * 255f);
            }
        }

        public ScreenState ScreenState
        {
            get
            {
                return this.screenState;
            }

            protected set
            {
                this.screenState = value;
            }
        }

        public bool IsExiting
        {
            get
            {
                return this.isExiting;
            }

            protected internal set
            {
                this.isExiting = value;
            }
        }

        public bool IsActive
        {
            get
            {
                // A screen that is still fading in counts as active, so it can take input during
                // its transition. TransitionOff and Hidden never count as active.
                return !this.otherScreenHasFocus && (this.screenState == ScreenState.TransitionOn || this.screenState == ScreenState.Active);
            }
        }

        public ScreenManager ScreenManager
        {
            get
            {
                return this.screenManager;
            }

            // Assigned only from within the assembly. Update and ExitScreen both call through it,
            // so it must be set before either runs.
            internal set
            {
                this.screenManager = value;
            }
        }

        public virtual void Initialize()
        {

        }

        public virtual void LoadContent()
        {
        }

        public virtual void UnloadContent()
        {
        }

        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            this.otherScreenHasFocus = otherScreenHasFocus;
            // An exiting screen keeps moving toward 1. It is removed through ScreenManager on the
            // call where UpdateTransition reports the fade finished.
            if (this.isExiting)
            {
                this.screenState = ScreenState.TransitionOff;
                if (!this.UpdateTransition(gameTime, this.transitionOffTime, 1))
                {
                    this.ScreenManager.RemoveScreen(this); 
                }
            }
            else if (coveredByOtherScreen)
            {
                // A covered screen reports TransitionOff while the fade runs and Hidden once the
                // position reaches 1.
                if (this.UpdateTransition(gameTime, this.transitionOffTime, 1))
                {
                    this.screenState = ScreenState.TransitionOff;
                }
                else
                {
                    this.screenState = ScreenState.Hidden;
                }
            }
            else
            {
                // When uncovered, the position runs back toward 0 and the state ends in Active.
                if (this.UpdateTransition(gameTime, this.transitionOnTime, -1))
                {
                    this.screenState = ScreenState.TransitionOn;
                }
                else
                {
                    this.screenState = ScreenState.Active;
                }
            }
        }

        /// <summary>
        /// Adds elapsed time divided by the transition length to transitionPosition, signed by
        /// direction, and returns false once either end is reached. With 500 ms and a 16 ms frame
        /// the step is 0.032, so the position crosses the range in 32 calls. A zero length steps by
        /// a full 1 and finishes on the first call.
        /// </summary>
        private bool UpdateTransition(GameTime gameTime, TimeSpan time, int direction)
        {
            float transitionDelta;

            if (time == TimeSpan.Zero)
            {
                transitionDelta = 1;
            }
            else
            {
                transitionDelta = (float)(gameTime.ElapsedGameTime.TotalMilliseconds / time.TotalMilliseconds);
            }

            this.transitionPosition += transitionDelta * direction;
            // Reaching or passing an end clamps the position into 0 to 1 and reports that the
            // transition is finished.
            if ((this.transitionPosition <= 0) || (this.transitionPosition >= 1))
            {
                this.transitionPosition = MathHelper.Clamp(this.transitionPosition, 0, 1);
                return false;
            }

            return true;
        }

        public virtual void HandleInput(InputState input)
        {
        }

        public virtual void Draw(GameTime gameTime)
        {
        }

        /// <summary>
        /// With no off time there is nothing to fade, so the screen is removed now. Otherwise
        /// Update runs the fade and removes the screen when it ends.
        /// </summary>
        public void ExitScreen()
        {
            if (this.TransitionOffTime == TimeSpan.Zero)
            {
                this.ScreenManager.RemoveScreen(this);
            }
            else
            {
                this.isExiting = true;
            }
        }
    }
}
