// Stand-in for the Zune device itself: it feeds the program one frame of input at a time from
// commands typed on standard input, and prints what a frame drew when asked (`screen`).
// See README.md for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.Xna.Framework.Input;

// The program's tests read what a frame recorded.
[assembly: InternalsVisibleTo("ZuneTools.Tests")]

namespace Microsoft.Xna.Framework
{
    /// <summary>
    /// What is pressed during one frame.
    /// </summary>
    internal class FrameInput
    {
        public HashSet<string> Buttons = new HashSet<string>();
        public HashSet<Keys> Keys = new HashSet<Keys>();
        public Vector2 Stick;
    }

    internal static class Host
    {
        static readonly Queue<FrameInput> pending = new Queue<FrameInput>();
        static readonly Queue<string> lines = new Queue<string>();
        static bool inputEnded;
        static bool readerStarted;
        static bool interactive;
        static List<string> current = new List<string>();
        static List<string> last = new List<string>();
        static int frameNumber;
        static int lastFrameNumber;

        public static FrameInput Input = new FrameInput();
        public static bool GuideVisible;
        public static int BatteryPercent = 100;
        public static bool Charging;

        /// <summary>
        /// The device folder: ZUNE_DEVICE, else "device" beside the working directory.
        /// </summary>
        public static string DevicePath
        {
            get { return Path.GetFullPath(Environment.GetEnvironmentVariable("ZUNE_DEVICE") ?? "device"); }
        }

        public static bool Interactive { get { StartReader(); return interactive; } }

        static void StartReader()
        {
            if (readerStarted) return;
            readerStarted = true;
            interactive = !Console.IsInputRedirected;
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                    lock (lines) { lines.Enqueue(line); Monitor.PulseAll(lines); }
                lock (lines) { inputEnded = true; Monitor.PulseAll(lines); }
            });
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>
        /// Sets the input of the next frame. Returns false once input has ended and every command's
        /// frames have run. At a terminal, an idle frame runs while nothing has been typed.
        /// </summary>
        public static bool NextFrame()
        {
            StartReader();
            while (pending.Count == 0)
            {
                string line;
                lock (lines)
                {
                    while (lines.Count == 0 && !inputEnded && !interactive)
                        Monitor.Wait(lines);
                    if (lines.Count == 0)
                    {
                        if (inputEnded) return false;
                        pending.Enqueue(new FrameInput());
                        break;
                    }
                    line = lines.Dequeue();
                }
                Execute(line);
            }

            Input = pending.Dequeue();
            // While the guide is shown the pad reads as released, and Back closes the guide.
            if (GuideVisible)
            {
                if (Input.Buttons.Contains("back"))
                    GuideVisible = false;
                Input = new FrameInput { Keys = Input.Keys };
            }
            return true;
        }

        static void Execute(string line)
        {
            int hash = line.IndexOf('#');
            if (hash >= 0) line = line.Substring(0, hash);
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            switch (words[0])
            {
                case "screen":
                    PrintScreen();
                    return;
                case "wait":
                    Repeat(new FrameInput(), Count(words, 1));
                    return;
                case "hold":
                    Repeat(Buttons(words[1]), Count(words, 2));
                    break;
                case "swipe":
                    Swipe(words[1]);
                    break;
                case "key":
                    var keys = new FrameInput();
                    // Only the keys that the program reads are known; any other presses nothing.
                    Keys key;
                    if (Enum.TryParse(words[1], true, out key)) keys.Keys.Add(key);
                    pending.Enqueue(keys);
                    break;
                case "battery":
                    BatteryPercent = Math.Max(0, Math.Min(100, Count(words, 1)));
                    return;
                case "charging":
                    Charging = words.Length > 1 && words[1] == "on";
                    return;
                case "guide":
                    GuideVisible = true;
                    break;
                default:
                    pending.Enqueue(Buttons(words[0]));
                    break;
            }
            // Between two commands every button is released for at least one frame.
            pending.Enqueue(new FrameInput());
        }

        static int Count(string[] words, int index)
        {
            return words.Length > index ? int.Parse(words[index], CultureInfo.InvariantCulture) : 1;
        }

        static void Repeat(FrameInput input, int frames)
        {
            for (int i = 0; i < frames; i++)
                pending.Enqueue(input);
        }

        static FrameInput Buttons(string names)
        {
            var input = new FrameInput();
            foreach (string name in names.Split('+'))
            {
                if (Array.IndexOf(new[] { "a", "b", "back", "up", "down", "left", "right" }, name) < 0)
                    throw new ArgumentException("unknown command or button: " + name);
                input.Buttons.Add(name);
            }
            return input;
        }

        /// <summary>
        /// A flick across the touch pad: the left thumbstick runs from one side to the other over
        /// four frames.
        /// </summary>
        static void Swipe(string direction)
        {
            Vector2 way;
            switch (direction)
            {
                case "up": way = new Vector2(0, 1); break;
                case "down": way = new Vector2(0, -1); break;
                case "left": way = new Vector2(-1, 0); break;
                case "right": way = new Vector2(1, 0); break;
                default: throw new ArgumentException("unknown swipe: " + direction);
            }
            foreach (float step in new[] { -0.6f, -0.2f, 0.2f, 0.6f })
                pending.Enqueue(new FrameInput { Stick = way * step });
        }

        public static void BeginFrame()
        {
            current = new List<string>();
            frameNumber++;
        }

        public static void EndFrame()
        {
            if (GuideVisible)
                current.Add("(guide)");
            last = current;
            lastFrameNumber = frameNumber;
        }

        internal static List<string> LastFrame { get { return last; } }

        public static void Record(string line)
        {
            current.Add(line);
        }

        static void PrintScreen()
        {
            var output = new System.Text.StringBuilder();
            output.Append("--- screen (frame " + lastFrameNumber + ") ---\n");
            foreach (string line in last)
                output.Append(line).Append('\n');
            output.Append("---\n");
            Console.Out.Write(output.ToString());
            Console.Out.Flush();
        }
    }
}
