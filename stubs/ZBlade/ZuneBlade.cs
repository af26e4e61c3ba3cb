// Replacement for the ZBlade menu-overlay library, written from the program's calls: a menu that
// slides over the game while its status is Active or Playing, reads the pad itself, and raises
// events on its items.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ZBlade
{
    public enum BladeStatus { Inactive, Active, Game, Pause, Running, Playing }

    public class GameInfo
    {
        public GameInfo(string title, string subtitle, Texture2D icon)
        {
            Title = title;
        }

        public string Title { get; private set; }
    }

    public abstract class MenuItem
    {
        protected MenuItem(string text) { Text = text; }

        public string Text { get; set; }

        internal virtual string Label { get { return Text; } }
        internal virtual void Change(int step) { }
    }

    public class MenuItemTree : MenuItem
    {
        public MenuItemTree(string name) : base(name)
        {
            Nodes = new List<MenuItem>();
        }

        public List<MenuItem> Nodes { get; private set; }
    }

    public class MenuTextItem : MenuItem
    {
        public MenuTextItem(string text) : base(text) { }

        public event EventHandler Activated;

        internal void Activate()
        {
            if (Activated != null) Activated(this, EventArgs.Empty);
        }
    }

    public class MenuChoiceItem : MenuItem
    {
        readonly string[] choices;

        public MenuChoiceItem(string text, string[] choices) : base(text)
        {
            this.choices = choices;
        }

        public int CurrentIndex { get; set; }

        public event EventHandler ValueChanged;

        internal override string Label { get { return Text + " " + choices[CurrentIndex]; } }

        internal override void Change(int step)
        {
            CurrentIndex = (CurrentIndex + step + choices.Length) % choices.Length;
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }
    }

    public class MenuVisualSliderItem : MenuItem
    {
        readonly int minimum, maximum;

        public MenuVisualSliderItem(string text, int minimum, int maximum) : base(text)
        {
            this.minimum = minimum;
            this.maximum = maximum;
            CurrentValue = minimum;
        }

        public int CurrentValue { get; set; }

        public event EventHandler ValueChanged;

        internal override string Label { get { return Text + ": " + CurrentValue; } }

        internal override void Change(int step)
        {
            int value = Math.Max(minimum, Math.Min(maximum, CurrentValue + step * Math.Max(1, (maximum - minimum) / 20)));
            if (value == CurrentValue) return;
            CurrentValue = value;
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A sub-menu built from the media library: Stop Music, Play All, and for each artist a
    /// sub-menu with Play All and each of its songs.
    /// </summary>
    public class MenuSongLibraryItem : MenuItemTree
    {
        public MenuSongLibraryItem(string text, MenuItemTree parent) : base(text)
        {
            var library = new MediaLibrary();
            var stop = new MenuTextItem("Stop Music");
            stop.Activated += (s, e) => MediaPlayer.Stop();
            Nodes.Add(stop);
            Nodes.Add(PlayAll(library.Songs));
            foreach (Artist artist in library.Artists)
            {
                var songs = artist.Songs;
                var tree = new MenuItemTree(artist.Name);
                tree.Nodes.Add(PlayAll(songs));
                foreach (Song song in songs)
                {
                    Song chosen = song;
                    var item = new MenuTextItem(song.Name);
                    item.Activated += (s, e) => MediaPlayer.Play(chosen);
                    tree.Nodes.Add(item);
                }
                Nodes.Add(tree);
            }
        }

        static MenuTextItem PlayAll(SongCollection songs)
        {
            var item = new MenuTextItem("Play All");
            item.Activated += (s, e) => { if (songs.Count > 0) MediaPlayer.Play(songs); };
            return item;
        }
    }

    public class ZuneBlade : DrawableGameComponent
    {
        const int RepeatDelay = 10;
        readonly Stack<MenuItemTree> path = new Stack<MenuItemTree>();
        readonly Stack<int> selections = new Stack<int>();
        readonly SpriteFont font = new SpriteFont(12, 0);
        readonly Texture2D shade = new Texture2D("blade", 240, 320);
        BladeStatus status = BladeStatus.Inactive;
        MenuItemTree top;
        int selected;
        bool waitForRelease;
        GamePadState previous;
        int heldFrames;

        public ZuneBlade(Game game) : base(game) { }

        public float Opacity { get; set; }
        public GameInfo CurrentGameInfo { get; set; }
        public bool UserCanCloseMenu { get; set; }
        public bool UserCanNavigateMenu { get; set; }

        public MenuItemTree TopMenu
        {
            get { return top; }
            set { top = value; Reset(); }
        }

        /// <summary>
        /// Open while Active or Playing; any other status closes it at once.
        /// </summary>
        public BladeStatus Status
        {
            get { return status; }
            set
            {
                bool wasOpen = IsActive;
                status = value;
                if (IsActive && !wasOpen)
                {
                    Reset();
                    waitForRelease = true;
                }
            }
        }

        public bool IsActive { get { return status == BladeStatus.Active || status == BladeStatus.Playing; } }

        MenuItemTree Current { get { return path.Count > 0 ? path.Peek() : top; } }

        void Reset()
        {
            path.Clear();
            selections.Clear();
            selected = 0;
        }

        void Close()
        {
            Status = BladeStatus.Game;
        }

        public override void Update(GameTime gameTime)
        {
            GamePadState state = GamePad.GetState(PlayerIndex.One);
            GamePadState last = previous;
            previous = state;
            if (!IsActive || top == null) return;
            bool any = false;
            foreach (Buttons b in Enum.GetValues(typeof(Buttons)))
                any |= state.IsButtonDown(b);
            if (waitForRelease)
            {
                waitForRelease = any;
                return;
            }
            heldFrames = any ? heldFrames + 1 : 0;
            Func<Buttons, bool> pressed = b => state.IsButtonDown(b) && (!last.IsButtonDown(b) || (heldFrames > RepeatDelay && heldFrames % 2 == 0));
            Func<Buttons, bool> fresh = b => state.IsButtonDown(b) && !last.IsButtonDown(b);
            List<MenuItem> nodes = Current.Nodes;
            if (nodes.Count == 0) return;
            selected = Math.Min(selected, nodes.Count - 1);
            MenuItem item = nodes[selected];

            if (UserCanNavigateMenu && pressed(Buttons.DPadUp))
                selected = (selected + nodes.Count - 1) % nodes.Count;
            else if (UserCanNavigateMenu && pressed(Buttons.DPadDown))
                selected = (selected + 1) % nodes.Count;
            else if (pressed(Buttons.DPadLeft))
                item.Change(-1);
            else if (pressed(Buttons.DPadRight))
                item.Change(1);
            else if (fresh(Buttons.A))
            {
                if (item is MenuItemTree)
                {
                    path.Push((MenuItemTree)item);
                    selections.Push(selected);
                    selected = 0;
                }
                else if (item is MenuTextItem)
                    ((MenuTextItem)item).Activate();
            }
            else if (fresh(Buttons.Back))
            {
                if (path.Count > 0)
                {
                    path.Pop();
                    selected = selections.Pop();
                }
                else if (UserCanCloseMenu)
                    Close();
            }
            else if (fresh(Buttons.B) && UserCanCloseMenu)
                Close();
        }

        public override void Draw(GameTime gameTime)
        {
            if (!IsActive || top == null) return;
            var spriteBatch = new SpriteBatch(GraphicsDevice);
            spriteBatch.Begin();
            spriteBatch.Draw(shade, new Rectangle(0, 0, 240, 320), new Color(0, 0, 0, (byte)(MathHelper.Clamp(Opacity, 0, 1) * 255)));
            string title = Current == top && CurrentGameInfo != null ? CurrentGameInfo.Title : Current.Text;
            spriteBatch.DrawString(font, title, new Vector2(10, 10), Color.White);
            for (int i = 0; i < Current.Nodes.Count; i++)
            {
                Vector2 at = new Vector2(20, 40 + i * font.LineSpacing);
                if (i == selected)
                    spriteBatch.Draw(shade, new Rectangle(0, (int)at.Y, 240, font.LineSpacing), Color.White);
                spriteBatch.DrawString(font, Current.Nodes[i].Label, at, i == selected ? Color.Black : Color.White);
            }
            spriteBatch.End();
        }
    }
}
