// Stand-in for the XNA Framework 3.1 input on the Zune (Microsoft.Xna.Framework.Input): the pad
// and keyboard read what the Host's current frame presses.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState { Released, Pressed }

    [Flags]
    public enum Buttons
    {
        DPadUp = 1,
        DPadDown = 2,
        DPadLeft = 4,
        DPadRight = 8,
        Back = 32,
        A = 4096,
        B = 8192
    }

    public enum Keys { P = 80, R = 82, U = 85 }

    public struct GamePadButtons
    {
        internal GamePadButtons(ButtonState a, ButtonState b, ButtonState back) : this()
        {
            A = a; B = b; Back = back;
        }

        public ButtonState A { get; private set; }
        public ButtonState B { get; private set; }
        public ButtonState Back { get; private set; }
    }

    public struct GamePadDPad
    {
        internal GamePadDPad(ButtonState up, ButtonState down, ButtonState left, ButtonState right) : this()
        {
            Up = up; Down = down; Left = left; Right = right;
        }

        public ButtonState Up { get; private set; }
        public ButtonState Down { get; private set; }
        public ButtonState Left { get; private set; }
        public ButtonState Right { get; private set; }
    }

    public struct GamePadThumbSticks
    {
        internal GamePadThumbSticks(Vector2 left) : this() { Left = left; }

        /// <summary>
        /// Where the thumb touches the touch pad, -1 to 1 each way (up is positive); zero when
        /// untouched.
        /// </summary>
        public Vector2 Left { get; private set; }
    }

    public struct GamePadState
    {
        internal GamePadState(FrameInput input) : this()
        {
            Buttons = new GamePadButtons(Of(input, "a"), Of(input, "b"), Of(input, "back"));
            DPad = new GamePadDPad(Of(input, "up"), Of(input, "down"), Of(input, "left"), Of(input, "right"));
            ThumbSticks = new GamePadThumbSticks(input.Stick);
        }

        static ButtonState Of(FrameInput input, string name)
        {
            return input.Buttons.Contains(name) ? ButtonState.Pressed : ButtonState.Released;
        }

        public GamePadButtons Buttons { get; private set; }
        public GamePadDPad DPad { get; private set; }
        public GamePadThumbSticks ThumbSticks { get; private set; }

        /// <summary>
        /// A combination of flags always gives false here, whereas XNA's IsButtonDown is true when
        /// all the given buttons are down.
        /// </summary>
        public bool IsButtonDown(Buttons button)
        {
            switch (button)
            {
                case Input.Buttons.A: return Buttons.A == ButtonState.Pressed;
                case Input.Buttons.B: return Buttons.B == ButtonState.Pressed;
                case Input.Buttons.Back: return Buttons.Back == ButtonState.Pressed;
                case Input.Buttons.DPadUp: return DPad.Up == ButtonState.Pressed;
                case Input.Buttons.DPadDown: return DPad.Down == ButtonState.Pressed;
                case Input.Buttons.DPadLeft: return DPad.Left == ButtonState.Pressed;
                case Input.Buttons.DPadRight: return DPad.Right == ButtonState.Pressed;
            }
            return false;
        }
    }

    public static class GamePad
    {
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            return playerIndex == PlayerIndex.One ? new GamePadState(Host.Input) : new GamePadState(new FrameInput());
        }
    }

    public struct KeyboardState
    {
        readonly HashSet<Keys> down;

        internal KeyboardState(HashSet<Keys> down) { this.down = down; }

        public bool IsKeyDown(Keys key) { return down != null && down.Contains(key); }
        public bool IsKeyUp(Keys key) { return !IsKeyDown(key); }
    }

    public static class Keyboard
    {
        public static KeyboardState GetState() { return new KeyboardState(Host.Input.Keys); }
        public static KeyboardState GetState(PlayerIndex playerIndex) { return GetState(); }
    }
}

namespace Microsoft.Xna.Framework.Input.Touch
{
    // The namespace is imported by the program; nothing in it is used on the Zune.
    internal static class TouchNamespace { }
}
