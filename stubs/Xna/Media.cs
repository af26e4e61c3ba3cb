// Stand-in for the XNA Framework 3.1 media library and player on the Zune
// (Microsoft.Xna.Framework.Media). The library is read from the device folder: Music/library.txt
// (one song a line: name, artist, album, genre, m:ss, track, separated by tabs),
// Music/Playlists/<name>.txt, Music/Art/<album>.png, and Pictures/<album>/<file>.png|.jpg.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    public enum MediaState { Stopped, Playing, Paused }

    public class MediaCollection<T> : IEnumerable<T>
    {
        internal readonly List<T> items;

        internal MediaCollection(IEnumerable<T> items) { this.items = items.ToList(); }

        public T this[int index] { get { return items[index]; } }
        public int Count { get { return items.Count; } }

        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SongCollection : MediaCollection<Song> { internal SongCollection(IEnumerable<Song> s) : base(s) { } }
    public class AlbumCollection : MediaCollection<Album> { internal AlbumCollection(IEnumerable<Album> s) : base(s) { } }
    public class ArtistCollection : MediaCollection<Artist> { internal ArtistCollection(IEnumerable<Artist> s) : base(s) { } }
    public class GenreCollection : MediaCollection<Genre> { internal GenreCollection(IEnumerable<Genre> s) : base(s) { } }
    public class PlaylistCollection : MediaCollection<Playlist> { internal PlaylistCollection(IEnumerable<Playlist> s) : base(s) { } }
    public class PictureCollection : MediaCollection<Picture> { internal PictureCollection(IEnumerable<Picture> s) : base(s) { } }
    public class PictureAlbumCollection : MediaCollection<PictureAlbum> { internal PictureAlbumCollection(IEnumerable<PictureAlbum> s) : base(s) { } }

    public class Song
    {
        internal int plays;

        public string Name { get; internal set; }
        public Artist Artist { get; internal set; }
        public Album Album { get; internal set; }
        public Genre Genre { get; internal set; }
        public TimeSpan Duration { get; internal set; }
        public int TrackNumber { get; internal set; }
        /// <summary>
        /// These three are fixed here, whereas XNA reads protection and rating from the device
        /// library.
        /// </summary>
        public bool IsProtected { get { return false; } }
        public bool IsRated { get { return false; } }
        public int Rating { get { return 0; } }

        /// <summary>
        /// How often the song has started playing in this run.
        /// </summary>
        public int PlayCount { get { return plays; } }

        public override string ToString() { return Name; }
    }

    public class Artist
    {
        internal readonly List<Song> songs = new List<Song>();
        public string Name { get; internal set; }
        public SongCollection Songs { get { return new SongCollection(songs); } }
        public override string ToString() { return Name; }
    }

    public class Album
    {
        internal readonly List<Song> songs = new List<Song>();
        public string Name { get; internal set; }
        public SongCollection Songs { get { return new SongCollection(songs); } }

        string ArtPath { get { return Path.Combine("Music", "Art", Name + ".png"); } }

        public bool HasArt { get { return File.Exists(Path.Combine(Host.DevicePath, ArtPath)); } }

        public Texture2D GetAlbumArt(IServiceProvider serviceProvider)
        {
            if (!HasArt) return null;
            int width, height;
            ImageHeader.Read(Path.Combine(Host.DevicePath, ArtPath), out width, out height);
            return new Texture2D(ArtPath.Replace('\\', '/'), width, height);
        }

        public override string ToString() { return Name; }
    }

    public class Genre
    {
        internal readonly List<Song> songs = new List<Song>();
        public string Name { get; internal set; }
        public SongCollection Songs { get { return new SongCollection(songs); } }
        public override string ToString() { return Name; }
    }

    public class Playlist
    {
        internal readonly List<Song> songs = new List<Song>();
        public string Name { get; internal set; }
        public SongCollection Songs { get { return new SongCollection(songs); } }
        public override string ToString() { return Name; }
    }

    public class PictureAlbum
    {
        internal readonly List<PictureAlbum> albums = new List<PictureAlbum>();
        public string Name { get; internal set; }
        public PictureAlbum Parent { get; internal set; }
        public PictureAlbumCollection Albums { get { return new PictureAlbumCollection(albums); } }
        public override string ToString() { return Name; }
    }

    public class Picture : IDisposable
    {
        internal string path;

        public string Name { get; internal set; }
        public PictureAlbum Album { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public DateTime Date { get; internal set; }

        public Texture2D GetTexture(IServiceProvider serviceProvider)
        {
            return new Texture2D(path, Width, Height);
        }

        /// <summary>
        /// The picture scaled to fit 64x64.
        /// </summary>
        public Texture2D GetThumbnail(IServiceProvider serviceProvider)
        {
            float scale = Math.Min(1f, Math.Min(64f / Math.Max(1, Width), 64f / Math.Max(1, Height)));
            return new Texture2D(path, (int)(Width * scale), (int)(Height * scale));
        }

        public void Dispose() { }

        public override string ToString() { return Name; }
    }

    /// <summary>
    /// The device's library, read once a run from the device folder.
    /// </summary>
    public class MediaLibrary : IDisposable
    {
        static MediaLibrary loaded;
        List<Song> songs = new List<Song>();
        List<Album> albums = new List<Album>();
        List<Artist> artists = new List<Artist>();
        List<Genre> genres = new List<Genre>();
        List<Playlist> playlists = new List<Playlist>();
        List<Picture> pictures = new List<Picture>();
        PictureAlbum root;

        public MediaLibrary()
        {
            if (loaded == null)
            {
                loaded = this;
                Read();
            }
            else
            {
                songs = loaded.songs; albums = loaded.albums; artists = loaded.artists;
                genres = loaded.genres; playlists = loaded.playlists; pictures = loaded.pictures; root = loaded.root;
            }
        }

        public SongCollection Songs { get { return new SongCollection(songs); } }
        public AlbumCollection Albums { get { return new AlbumCollection(albums); } }
        public ArtistCollection Artists { get { return new ArtistCollection(artists); } }
        public GenreCollection Genres { get { return new GenreCollection(genres); } }
        public PlaylistCollection Playlists { get { return new PlaylistCollection(playlists); } }
        public PictureCollection Pictures { get { return new PictureCollection(pictures); } }
        public PictureAlbum RootPictureAlbum { get { return root; } }

        /// <summary>
        /// The library read from the device folder holds nothing to release.
        /// </summary>
        public void Dispose() { }

        static T Named<T>(List<T> list, string name, Func<T, string> nameOf, Func<T> make)
        {
            foreach (T item in list)
                if (nameOf(item) == name) return item;
            T added = make();
            list.Add(added);
            return added;
        }

        void Read()
        {
            string music = Path.Combine(Host.DevicePath, "Music");
            string libraryFile = Path.Combine(music, "library.txt");
            if (File.Exists(libraryFile))
            {
                foreach (string line in File.ReadAllLines(libraryFile))
                {
                    string[] f = line.Split('\t');
                    if (f.Length < 6) continue;
                    string[] time = f[4].Split(':');
                    var song = new Song
                    {
                        Name = f[0],
                        Artist = Named(artists, f[1], a => a.Name, () => new Artist { Name = f[1] }),
                        Album = Named(albums, f[2], a => a.Name, () => new Album { Name = f[2] }),
                        Genre = Named(genres, f[3], a => a.Name, () => new Genre { Name = f[3] }),
                        Duration = new TimeSpan(0, int.Parse(time[0], CultureInfo.InvariantCulture), int.Parse(time[1], CultureInfo.InvariantCulture)),
                        TrackNumber = int.Parse(f[5], CultureInfo.InvariantCulture)
                    };
                    song.Artist.songs.Add(song);
                    song.Album.songs.Add(song);
                    song.Genre.songs.Add(song);
                    songs.Add(song);
                }
            }
            string lists = Path.Combine(music, "Playlists");
            if (Directory.Exists(lists))
            {
                foreach (string file in Directory.GetFiles(lists, "*.txt").OrderBy(p => p, StringComparer.Ordinal))
                {
                    var playlist = new Playlist { Name = Path.GetFileNameWithoutExtension(file) };
                    foreach (string name in File.ReadAllLines(file))
                    {
                        Song song = songs.FirstOrDefault(s => s.Name == name);
                        if (song != null) playlist.songs.Add(song);
                    }
                    playlists.Add(playlist);
                }
            }

            string picturesFolder = Path.Combine(Host.DevicePath, "Pictures");
            root = new PictureAlbum { Name = "Pictures" };
            if (!Directory.Exists(picturesFolder)) return;
            foreach (string folder in Directory.GetDirectories(picturesFolder).OrderBy(p => p, StringComparer.Ordinal))
            {
                var album = new PictureAlbum { Name = Path.GetFileName(folder), Parent = root };
                root.albums.Add(album);
                foreach (string file in Directory.GetFiles(folder).OrderBy(p => p, StringComparer.Ordinal))
                {
                    string extension = Path.GetExtension(file).ToLowerInvariant();
                    if (extension != ".png" && extension != ".jpg") continue;
                    int width, height;
                    ImageHeader.Read(file, out width, out height);
                    var picture = new Picture
                    {
                        Name = Path.GetFileNameWithoutExtension(file),
                        Album = album,
                        Width = width,
                        Height = height,
                        Date = File.GetLastWriteTime(file),
                        path = Path.GetRelativePath(Host.DevicePath, file).Replace('\\', '/')
                    };
                    pictures.Add(picture);
                }
            }
        }
    }

    public class MediaQueue
    {
        internal List<Song> songs = new List<Song>();
        internal int index = -1;

        public Song ActiveSong { get { return index >= 0 && index < songs.Count ? songs[index] : null; } }
        public int ActiveSongIndex { get { return index; } }
        public int Count { get { return songs.Count; } }
    }

    /// <summary>
    /// Plays the queue in game time: the play position moves while playing, and at a song's end the
    /// next one plays; after the last the player stops, unless it repeats.
    /// </summary>
    public static class MediaPlayer
    {
        static readonly MediaQueue queue = new MediaQueue();
        static readonly Random random = new Random();
        static float volume = 1;

        public static MediaQueue Queue { get { return queue; } }
        public static MediaState State { get; private set; }
        public static TimeSpan PlayPosition { get; private set; }
        public static bool IsRepeating { get; set; }
        public static bool IsShuffled { get; set; }

        public static float Volume
        {
            get { return volume; }
            set { volume = MathHelper.Clamp(value, 0, 1); }
        }

        /// <summary>
        /// Unlike XNA, no ActiveSongChanged or MediaStateChanged event is raised here when the song
        /// or state changes.
        /// </summary>
        public static void Play(Song song)
        {
            Start(new List<Song> { song }, 0);
        }

        public static void Play(SongCollection songs)
        {
            Start(songs.items, 0);
        }

        static void Start(List<Song> songs, int index)
        {
            queue.songs = new List<Song>(songs);
            Begin(index);
        }

        static void Begin(int index)
        {
            queue.index = index;
            PlayPosition = TimeSpan.Zero;
            if (queue.ActiveSong == null)
            {
                State = MediaState.Stopped;
                return;
            }
            queue.ActiveSong.plays++;
            State = MediaState.Playing;
        }

        static int Other(int step)
        {
            int count = queue.songs.Count;
            if (IsShuffled && count > 1)
            {
                int next;
                do { next = random.Next(count); } while (next == queue.index);
                return next;
            }
            return ((queue.index + step) % count + count) % count;
        }

        public static void MoveNext()
        {
            if (queue.songs.Count > 0) Begin(Other(1));
        }

        public static void MovePrevious()
        {
            if (queue.songs.Count > 0) Begin(Other(-1));
        }

        public static void Pause()
        {
            if (State == MediaState.Playing) State = MediaState.Paused;
        }

        public static void Resume()
        {
            if (State == MediaState.Paused) State = MediaState.Playing;
        }

        public static void Stop()
        {
            State = MediaState.Stopped;
            PlayPosition = TimeSpan.Zero;
        }

        /// <summary>
        /// Playback advances only when this is called with elapsed game time; XNA's player runs in
        /// real time on its own and has no such member.
        /// </summary>
        internal static void Advance(TimeSpan elapsed)
        {
            if (State != MediaState.Playing) return;
            PlayPosition += elapsed;
            if (PlayPosition < queue.ActiveSong.Duration) return;
            if (IsShuffled || queue.index + 1 < queue.songs.Count)
                Begin(Other(1));
            else if (IsRepeating)
                Begin(0);
            else
                Stop();
        }
    }
}
