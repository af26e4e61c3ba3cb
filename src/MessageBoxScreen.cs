/*
 * Shows a popup with a title, a message and a question, and reports the user's answer through the
 * Accepted and Cancelled events. The constructors fill empty strings for the parts they leave out,
 * and Draw skips empty parts. HandleInput raises an event and closes the box. Draw word-wraps the
 * text to the screen width and sizes a box around it, centred vertically.
 */
namespace ZuneTools
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// A popup with a title, a message and a question. A accepts and Back cancels, each raising its
    /// event before the box closes; includeUsageText adds a line that tells the two buttons.
    /// </summary>
    class MessageBoxScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// An empty title or question means that part is left out. Draw compares both against ""
        /// before it measures or draws them.
        /// </summary>
        string title;
        string message;
        string question;
        bool includeUsageText;

        /// <summary>
        /// Appended after the wrapped text without passing through wordwrap, so it is drawn exactly
        /// as written.
        /// </summary>
        const string usageText = "A = ok, Back = cancel";

        #endregion

        #region Events

        public event EventHandler<EventArgs> Accepted;
        public event EventHandler<EventArgs> Cancelled;

        #endregion

        #region Initialization

        /// <summary>
        /// The title and question are passed as empty strings, so Draw shows the message and, if
        /// asked, the usage line.
        /// </summary>
        public MessageBoxScreen(string message, bool includeUsageText)
            : this("", message, "", includeUsageText)
        {
        }

        /// <summary>
        /// The question is passed as an empty string, so no question block is added after the
        /// message.
        /// </summary>
        public MessageBoxScreen(string title, string message, bool includeUsageText)
            : this(title, message, "", includeUsageText)
        {
        }

        public MessageBoxScreen(string title, string message, string question, bool includeUsageText)
        {
            this.title = title;
            this.message = message;
            this.question = question;
            this.includeUsageText = includeUsageText;

            // Transitions take 0.2 seconds each way, and TransitionAlpha in Draw changes over that
            // time.
            IsPopup = true;
            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }

        #endregion

        #region Handle Input

        public override void HandleInput(InputState input)
        {
            // Select is tested first, so if one call reports both select and cancel, only Accepted
            // is raised.
            if (input.MenuSelect)
            {
                // With no subscribers, nothing is raised, but the box still closes below.
                if (Accepted != null)
                    Accepted(this, EventArgs.Empty);

                ExitScreen();
            }
            else if (input.MenuCancel)
            {
                if (Cancelled != null)
                    Cancelled(this, EventArgs.Empty);

                ExitScreen();
            }
        }

        #endregion

        #region Draw

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont titleFont = ScreenManager.Segoe14bold;
            SpriteFont font = ScreenManager.Segoe12;
            // The box is 20 narrower than the screen and the text is inset 10 inside it, which
            // leaves 40 for the text. With a width of 240, the box runs from 10 to 230 and the
            // text wraps at 200.
            int width = ScreenManager.ScreenWidth - 40;

            // Darken whatever lies under the popup.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            // Each wrapped part is trimmed before joining, so the "\n\n" separators leave exactly
            // one blank line between message, question and usage text.
            string text = ScreenManager.wordwrap(message, font, width).Trim();
            if (question != "")
                text += "\n\n" + ScreenManager.wordwrap(question, font, width).Trim();
            if (includeUsageText)
                text += "\n\n" + usageText;

            // With no title the title height is zero, so the text starts 10 below the box's top
            // edge.
            Vector2 titleSize = title != "" ? titleFont.MeasureString(title) : Vector2.Zero;
            Vector2 textSize = font.MeasureString(text);
            // The extra 20 gives 10 of padding above and 10 below. A 20-high title and 60-high
            // text give a box 100 high.
            int boxHeight = (int)(titleSize.Y + textSize.Y) + 20;
            // Centred vertically: on a 320-high screen, a 100-high box starts at (320 - 100) / 2 =
            // 110.
            Rectangle box = new Rectangle(10, (ScreenManager.ScreenHeight - boxHeight) / 2, ScreenManager.ScreenWidth - 20, boxHeight);
            Color color = new Color(255, 255, 255, TransitionAlpha);

            spriteBatch.Begin();
            // The box is drawn first, at three quarters of TransitionAlpha, so the text is drawn
            // over it. At full alpha 255 this gives 191.
            spriteBatch.Draw(ScreenManager.blackBackground, box, new Color(255, 255, 255, (byte)(TransitionAlpha * 3 / 4)));
            if (title != "")
                spriteBatch.DrawString(titleFont, title, new Vector2(box.X + 10, box.Y + 10), color);
            spriteBatch.DrawString(font, text, new Vector2(box.X + 10, box.Y + 10 + titleSize.Y), color);
            spriteBatch.End();
        }

        #endregion
    }
}
