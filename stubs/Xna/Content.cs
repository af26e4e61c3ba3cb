// Stand-in for the XNA Framework 3.1 content pipeline, audio, storage and guide
// (Microsoft.Xna.Framework.Content, .Audio, .Storage, .GamerServices). Assets are read from plain
// files beside the program; storage is the device folder's Storage/.
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentLoadException : Exception
    {
        public ContentLoadException(string message) : base(message) { }
    }

    public class ContentManager : IDisposable
    {
        public ContentManager(IServiceProvider serviceProvider) : this(serviceProvider, "") { }

        public ContentManager(IServiceProvider serviceProvider, string rootDirectory)
        {
            RootDirectory = rootDirectory;
        }

        public string RootDirectory { get; set; }

        /// <summary>
        /// Reads TitleLocation/root/asset plus .spritefont, .png or .wav.
        /// </summary>
        public virtual T Load<T>(string assetName)
        {
            // Each call builds a new asset object, whereas XNA's ContentManager caches assets by
            // name and returns the same instance when the same asset is loaded again.
            string path = Path.Combine(StorageContainer.TitleLocation, RootDirectory, assetName);
            string extension = typeof(T) == typeof(SpriteFont) ? ".spritefont"
                : typeof(T) == typeof(Texture2D) ? ".png"
                : typeof(T) == typeof(SoundEffect) ? ".wav" : null;
            if (extension == null || !File.Exists(path + extension))
                throw new ContentLoadException("Error loading \"" + assetName + "\". File not found.");
            path += extension;

            object asset;
            if (typeof(T) == typeof(SpriteFont))
            {
                XElement root = XDocument.Load(path).Root;
                asset = new SpriteFont(Number(root, "Size"), Number(root, "Spacing"));
            }
            else if (typeof(T) == typeof(Texture2D))
            {
                int width, height;
                ImageHeader.Read(path, out width, out height);
                asset = new Texture2D(assetName, width, height);
            }
            else
            {
                asset = new SoundEffect(assetName);
            }
            return (T)asset;
        }

        static float Number(XElement root, string name)
        {
            foreach (XElement element in root.Descendants())
                if (element.Name.LocalName == name)
                    return float.Parse(element.Value, CultureInfo.InvariantCulture);
            return 0;
        }

        /// <summary>
        /// Unload does nothing in this stub, whereas XNA's version disposes every asset the manager
        /// has loaded.
        /// </summary>
        public virtual void Unload() { }

        public void Dispose() { }
    }

    /// <summary>
    /// Reads the width and height from a PNG or JPEG header.
    /// </summary>
    internal static class ImageHeader
    {
        public static void Read(string path, out int width, out int height)
        {
            byte[] data = File.ReadAllBytes(path);
            width = height = 0;
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P')
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                return;
            }
            // JPEG: walk the segments to the first start-of-frame marker.
            int i = 2;
            while (i + 9 < data.Length && data[i] == 0xFF)
            {
                byte marker = data[i + 1];
                int length = (data[i + 2] << 8) | data[i + 3];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    height = (data[i + 5] << 8) | data[i + 6];
                    width = (data[i + 7] << 8) | data[i + 8];
                    return;
                }
                i += 2 + length;
            }
        }
    }
}

namespace Microsoft.Xna.Framework.Audio
{
    /// <summary>
    /// Playing records the sound's asset name in the frame.
    /// </summary>
    public class SoundEffect
    {
        readonly string name;

        internal SoundEffect(string name) { this.name = name; }

        public bool Play()
        {
            Host.Record("(sound " + name + ")");
            // Always reports success here, whereas XNA's Play returns false when the sound could
            // not be started.
            return true;
        }

        public void Play(float volume, float pitch, float pan, bool loop)
        {
            // Volume, pitch, pan and loop are ignored here, unlike XNA, which applies them to the
            // sound it plays.
            Play();
        }
    }
}

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        internal StorageDevice() { }

        static string Root { get { return Path.Combine(Host.DevicePath, "Storage"); } }

        public bool IsConnected { get { return Directory.Exists(Host.DevicePath); } }
        public long TotalSpace { get { return new DriveInfo(Path.GetPathRoot(Host.DevicePath)).TotalSize; } }
        public long FreeSpace { get { return new DriveInfo(Path.GetPathRoot(Host.DevicePath)).AvailableFreeSpace; } }

        public StorageContainer OpenContainer(string titleName)
        {
            string path = Path.Combine(Root, titleName);
            Directory.CreateDirectory(path);
            return new StorageContainer(path);
        }
    }

    public class StorageContainer : IDisposable
    {
        internal StorageContainer(string path) { Path = path + System.IO.Path.DirectorySeparatorChar; }

        /// <summary>
        /// The folder of the running program, where the build copies Content/.
        /// </summary>
        public static string TitleLocation { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }

        public string Path { get; private set; }

        public void Dispose() { }
    }
}

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        public static bool IsVisible { get { return Host.GuideVisible; } }

        /// <summary>
        /// Shows the system guide; the next Back closes it.
        /// </summary>
        public static void Show()
        {
            if (Host.GuideVisible) throw new InvalidOperationException("The guide is already visible.");
            Host.GuideVisible = true;
        }

        public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            var result = new SelectorResult(state);
            // The callback runs at once, before this method returns, whereas XNA calls it later,
            // once the device selector has finished.
            if (callback != null) callback(result);
            return result;
        }

        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return BeginShowStorageDeviceSelector(callback, state);
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return new StorageDevice();
        }

        class SelectorResult : IAsyncResult
        {
            public SelectorResult(object state) { AsyncState = state; }

            public object AsyncState { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }
}
