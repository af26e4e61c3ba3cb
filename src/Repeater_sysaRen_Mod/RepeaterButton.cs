/*
 * Models a textured button that plays a shared sound effect at its own pitch when pressed and
 * draws itself while held. Draw keeps the first sprite batch it is given and the latest position,
 * and Press(bool) reuses them, so Draw must run before Press or mySpriteBatch is null. Drawing and
 * pressing block the calling thread with Thread.Sleep for 50 ms plus extraTime. Press marks the
 * button pressed until Release is called, and only the first Press in that span draws or plays
 * sound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using System.Threading;

namespace Repeater_sysaRen_Mod
{
    public class RepeaterButton
    {
        /// <summary>
        /// isDown buttons draw twice per Draw while pressed and also draw at Press time.
        /// </summary>
        private bool isDown = false;
        /// <summary>
        /// Extra milliseconds added to each 50 ms sleep; 30 gives sleeps of 80 ms.
        /// </summary>
        private int extraTime = 0;

        public RepeaterButton(Texture2D texture, float pitch, bool isdown)
        {
            Texture = texture;
            Pitch = pitch;
            isDown = isdown;
            extraTime = 0;
        }
        public RepeaterButton(Texture2D texture, float pitch, bool isdown, int extratime)
        {
            Texture = texture;
            Pitch = pitch;
            isDown = isdown;
            extraTime = extratime;
        }
        public RepeaterButton(Texture2D texture, float pitch)
        {
            Texture = texture;
            Pitch = pitch;
            isDown = false;
            extraTime = 0;
        }

        

        bool isPressed = false;

        float Pitch;
        /// <summary>
        /// Shared by every button; must be assigned before any Press with isSound true.
        /// </summary>
        public static SoundEffect Sound;

        Texture2D Texture;

        Vector2 myPosition;
        SpriteBatch mySpriteBatch;


        public void Draw(SpriteBatch spriteBatch, Vector2 position)
        {
            if (mySpriteBatch == null)
                mySpriteBatch = spriteBatch;
            myPosition = position;

            if (isPressed)
            {
                if (isDown)
                {
                    spriteBatch.Draw(Texture, position, Color.Red);
                    Thread.Sleep(50 + extraTime);
                    spriteBatch.Draw(Texture, position, Color.Red);
                    Thread.Sleep(50 + extraTime);
                }
                else
                {
                    spriteBatch.Draw(Texture, position, Color.White);
                    Thread.Sleep(50 + extraTime);
                }
            }
        }

        /// <summary>
        /// The per-call extratime adds to the stored one: 20 stored plus 30 passed gives sleeps of
        /// 100 ms.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Vector2 position, int extratime)
        {
            if (mySpriteBatch == null)
                mySpriteBatch = spriteBatch;
            myPosition = position;

            if (isPressed)
            {
                if (isDown)
                {
                    spriteBatch.Draw(Texture, position, Color.White);
                    Thread.Sleep(50 + extraTime + extratime);
                    spriteBatch.Draw(Texture, position, Color.White);
                    Thread.Sleep(50 + extraTime + extratime);
                }
                else
                {
                    spriteBatch.Draw(Texture, position, Color.White);
                    Thread.Sleep(50 + extraTime + extratime);
                }
            }
        }

        public void Press(bool isSound)
        {
            if (!isPressed)
            {
                if (isDown)
                {
                    // This overload opens and closes its own Begin/End on the remembered batch.
                    mySpriteBatch.Begin();
                    mySpriteBatch.Draw(Texture, myPosition, Color.White);
                    Thread.Sleep(50 + extraTime);
                    mySpriteBatch.End();
                }
                
                
                // Volume 1, centered pan, no loop; Pitch must lie in SoundEffect's -1 to 1 range.
                if (isSound)
                    Sound.Play(1, Pitch, 0, false);
            }
            isPressed = true;
        }

        /// <summary>
        /// Draws with the remembered batch, not the spriteBatch argument, and without Begin/End, so
        /// the caller must already be inside a Begin/End pair.
        /// </summary>
        public void Press(SpriteBatch spriteBatch, bool isSound)
        {
            if (!isPressed)
            {
                if (isDown)
                {
                    mySpriteBatch.Draw(Texture, myPosition, Color.White);
                    Thread.Sleep(50 + extraTime);
                }

                if (isSound)
                    Sound.Play(1, Pitch, 0, false);

                if (isDown)
                    Thread.Sleep(50 + extraTime);
            }
            isPressed = true;
        }

        public void Release()
        {
            isPressed = false;
        }

    }
}
