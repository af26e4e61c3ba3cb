/*
 * Checks Now Playing, the three music engines, the blade menu, the metadata screens and song
 * search. They run against a small library built by Library: three songs by two artists on two
 * albums in two genres, one album picture and one playlist. Songs is the script that starts the
 * first song; most tests append their own input to it and then read the dumped screens. Settings
 * edits the saved settings before a run, so the engine number, layout and idle timers are chosen
 * per test. The last test skips the screens entirely: it creates the search type by reflection and
 * reads its private fields.
 */
namespace ZuneTools.Tests;

/// <summary>
/// Issue: Now Playing, the music engines, the blade menu, metadata and song search.
/// </summary>
public class MusicTests
{
    /// <summary>
    /// The press sequence that, as the tests below show, leaves Song One playing with the menus
    /// closed behind it.
    /// </summary>
    const string Songs = "wait 20; a; wait 50; a; down; a; down; a; back; back; wait 5; ";

    static Device Library()
    {
        var device = new Device();
        // Each song string holds pipe-separated fields, beginning with title, artist, album, genre
        // and length.
        device.Songs("Song One|Artist A|Album X|Rock|0:10|1", "Song Two|Artist B|Album Y|Pop|2:00|2", "Song Three|Artist A|Album X|Rock|3:00|3");
        // The picture is stored under the album's name, so only Album X songs show art, and the
        // playlist lists Song Two before Song One.
        device.Picture("../Music/Art", "Album X", 100, 100);
        Directory.CreateDirectory(device.PathOf("Music/Playlists"));
        File.WriteAllLines(device.PathOf("Music/Playlists/Mix.txt"), new[] { "Song Two", "Song One" });
        return device;
    }

    /// <summary>
    /// Returns the first dump line that starts with the given text; First throws when no line
    /// matches, which fails the test.
    /// </summary>
    static string Line(string screen, string start) => screen.Split('\n').First(l => l.StartsWith(start));

    [Fact]
    public void NowPlayingShowsThePlaceholderBeforeAnythingPlays()
    {
        using var device = Library();
        string screen = Device.Screens(device.Run("wait 20; a; wait 20; screen"))[0];
        Assert.Contains("\"No Music Playing\"", screen);
        Assert.Contains("\"Press Center to\"", screen);
        // Pressing B once the placeholder is up opens the system guide, which appears in the dump
        // as (guide).
        Assert.Contains("(guide)", Device.Screens(device.Run("wait 20; a; wait 50; b; wait 5; screen"))[0]);
        // A short B on any menu opens Now Playing too.
        Assert.Contains("\"No Music Playing\"", Device.Screens(device.Run("wait 20; up; up; a; wait 20; b; wait 40; screen"))[0]);
    }

    [Fact]
    public void NowPlayingShowsTheSongAndItsAlbumArtAndFollowsThePad()
    {
        using var device = Library();
        // Screens in order: Song One playing, Song Two after right, Song One again after left, the
        // other layout after holding B, and the main menu after back.
        var screens = Device.Screens(device.Run(Songs + "wait 40; screen; b; wait 60; b; right; wait 5; screen; left; wait 5; screen; "
            + "hold b 20; wait 5; screen; back; wait 30; screen"));
        Assert.Contains("\"Song One\"", screens[0]);
        Assert.Contains("\"Artist A\"", screens[0]);
        Assert.Contains("\"Album X\"", screens[0]);
        Assert.Contains("[Music/Art/Album X.png]", screens[0]);
        Assert.Contains("\"Song Two\"", screens[1]);
        // Song Two's album has no picture, so the logo sprite takes its place.
        Assert.DoesNotContain("Album X.png", screens[1]);
        Assert.Contains("[Sprites/ztlogo1]", screens[1]);
        Assert.Contains("\"Song One\"", screens[2]);
        Assert.Contains("[Music/Art/Album X.png]", screens[2]);
        // The classic layout: a bar with the track of the queue.
        Assert.Contains("[Sprites/whitebg]", screens[3]);
        // The track line counts the queue of three songs.
        Assert.Contains("\"Track: 01 of 03\"", screens[3]);
        Assert.Contains("Welcome, Bob Dole!", screens[4]);
    }

    [Fact]
    public void PauseStopsTheClock()
    {
        using var device = Library();
        var screens = Device.Screens(device.Run(Songs + "b; wait 5; screen; wait 90; screen; b; wait 60; screen"));
        // The clock line starts with "00:0"; only the text between its first pair of quotes is
        // compared.
        string paused = Line(screens[0], "\"00:0");
        // Ninety frames later the paused clock is unchanged, and once B resumes playback it has
        // moved on.
        Assert.Equal(paused.Split('"')[1], Line(screens[1], "\"00:0").Split('"')[1]);
        Assert.NotEqual(paused.Split('"')[1], Line(screens[2], "\"00:0").Split('"')[1]);
    }

    [Fact]
    public void TheVolumeReadoutShowsDuringAndAfterAChangeThenHides()
    {
        using var device = Library();
        // Down lowers the volume; the readout appears only after the change and is gone 100 frames
        // later.
        var screens = Device.Screens(device.Run(Songs + "wait 40; screen; down; wait 30; screen; wait 100; screen"));
        Assert.DoesNotContain("Vol:", screens[0]);
        Assert.Contains("\"Vol: 09.8\"", screens[1]);
        Assert.DoesNotContain("Vol:", screens[2]);
    }

    [Fact]
    public void IdleDimsThenGoesBlackWithTheChosenItemsAndAPressWakesIt()
    {
        using var device = Library();
        device.Settings(s => { s.idle1 = 100; s.idle2 = 100; s.showDateOnBlackScreen = false; });
        // After 120 frames a full-screen backlight sprite dims the screen; with charging on, 100
        // more frames reach the black screen, and A wakes it.
        var screens = Device.Screens(device.Run(Songs + "wait 120; screen; charging on; wait 100; screen; a; wait 2; screen"));
        Assert.Contains("[Sprites/backlight] 0,0 240x320", screens[0]);
        // Only the dump after the black sprite is checked, so these texts must be drawn over the
        // black screen.
        string dark = screens[1].Substring(screens[1].IndexOf("[Sprites/black]"));
        Assert.Contains("\"Song One\"", dark);
        Assert.Contains("\"Album X\"", dark);
        Assert.Contains("\"Artist A\"", dark);
        Assert.Contains(" -- -0", dark);
        Assert.Contains("\"Battery Life %: 100+\"", dark);
        // With showDateOnBlackScreen false, no date text appears.
        Assert.DoesNotContain("2026", dark);
        Assert.DoesNotContain("[Sprites/black]", screens[2]);
    }

    [Fact]
    public void UnpluggedWhileDarkTheProgramCountsDownAndExitsUnlessAPressCancels()
    {
        using var device = Library();
        device.Settings(s => { s.idle1 = 50; s.idle2 = 50; });
        // Charging lets the 50-frame idle timers reach black, and then the device is unplugged.
        const string dark = Songs + "charging on; wait 150; charging off; wait 10; screen; ";
        var screens = Device.Screens(device.Run(dark + "wait 10010; screen"));
        Assert.Contains("\"UNPLUGGED\"", screens[0]);
        // The program exits during the 10010-frame wait, so the second screen is never taken.
        Assert.Single(screens);
        // B during the countdown cancels it, and the run reaches its second screen.
        screens = Device.Screens(device.Run(dark + "b; wait 10010; screen"));
        Assert.Equal(2, screens.Count);
    }

    [Fact]
    public void MusicEngineOneOpensTheGuide()
    {
        using var device = Library();
        // With the default engine, down and A from the main menu open the guide.
        Assert.Contains("(guide)", Device.Screens(device.Run("wait 20; down; a; wait 5; screen"))[0]);
    }

    [Fact]
    public void MusicEngineTwoOpensTheBladeOverItsShieldScreen()
    {
        using var device = Library();
        device.Settings(s => s.MusicEngineNumber = 2);
        // back+b presses both buttons at once, closing the blade and returning to the main menu.
        var screens = Device.Screens(device.Run("wait 20; down; a; wait 50; screen; back+b; wait 40; screen"));
        Assert.Contains("The ZuneBlade was entered", screens[0]);
        Assert.Contains("\"Master Volume Screen\"", screens[0]);
        Assert.Contains("Welcome, Bob Dole!", screens[1]);
        Assert.DoesNotContain("Master Volume Screen", screens[1]);
    }

    [Fact]
    public void MusicEngineThreeListsTheLibraryAndPlaysTheChosenSong()
    {
        using var device = Library();
        device.Settings(s => s.MusicEngineNumber = 3);
        // Screens in order: the categories, the playlists after three downs, Mix's songs, and Now
        // Playing after down and A choose Song One.
        var screens = Device.Screens(device.Run("wait 20; down; a; wait 20; screen; down; down; down; a; wait 20; screen; a; wait 20; screen; "
            + "down; a; wait 20; b; wait 60; screen"));
        foreach (string category in new[] { "Artists", "Albums", "Genres", "Playlists", "Songs" })
            Assert.Contains("\"" + category + "\"", screens[0]);
        Assert.Contains("\"Mix\"", screens[1]);
        Assert.Contains("\"Song Two\"", screens[2]);
        Assert.Contains("\"Song One\"", screens[2]);
        Assert.Contains("\"Song One\"", screens[3]);
        Assert.Contains("\"Artist A\"", screens[3]);
    }

    [Fact]
    public void BladeItemsSetThePlayerAndCloseHandsThePadBack()
    {
        using var device = Library();
        // The classic layout shows the volume and the player's state.
        device.Settings(s => s.NPClassic = true);
        // Volume to 90 and Repeat On, then Close; right then goes to the next song, and the queue
        // plays on past its end (5:10 in all).
        var screens = Device.Screens(device.Run(Songs + "a; down; down; left; left; down; down; right; down; down; down; a; wait 2; right; wait 5; screen; "
            + "wait 9500; screen"));
        // A volume of 90 reads 09.0, in the same form as the 09.8 in the volume test.
        Assert.Contains("\"Vol: 09.0\"", screens[0]);
        Assert.DoesNotContain("Master Volume Screen", screens[0]);
        Assert.Contains("\"Song Two\"", screens[0]);
        // With Repeat on, the 5:10 queue keeps playing past its end, so the stopped text never
        // appears.
        Assert.DoesNotContain("-- stopped --", screens[1]);
        // Without Repeat the player stops after the last song.
        Assert.Contains("\"-- stopped --\"", Device.Screens(device.Run(Songs + "wait 9500; screen"))[0]);
        // Master Volume Screen opens the system guide.
        Assert.Contains("(guide)", Device.Screens(device.Run(Songs + "a; wait 3; a; wait 2; screen"))[0]);
    }

    [Fact]
    public void ViewSongInfoClosesTheBladeAndShowsTheSong()
    {
        using var device = Library();
        // Two ups from the blade's first entry reach View Song Info; after back, right still
        // changes the song, so the pad went back to Now Playing.
        var screens = Device.Screens(device.Run(Songs + "a; up; up; a; wait 20; screen; back; wait 20; right; wait 5; screen"));
        Assert.Contains("\"Song: Song One\"", screens[0]);
        Assert.Contains("\"Genre: Rock\"", screens[0]);
        Assert.DoesNotContain("Master Volume Screen", screens[0]);
        Assert.Contains("\"Song Two\"", screens[1]);
        // The song screen's Back entry puts the metadata menu in its place; leaving that menu
        // comes back to Now Playing.
        screens = Device.Screens(device.Run(Songs + "a; up; up; a; wait 20; up; a; wait 20; screen; back; wait 20; screen"));
        Assert.Contains("\"Metadata\"", screens[0]);
        Assert.DoesNotContain("Now Playing Data", screens[1]);
        Assert.Contains("\"Song One\"", screens[1]);
    }

    [Fact]
    public void MetadataCountsTheCollection()
    {
        using var device = Library();
        // The script opens Metadata from Applications and then the statistics, followed by the two
        // back paths the comments below describe.
        var screens = Device.Screens(device.Run("wait 20; up; up; up; up; a; wait 20; up; up; a; wait 20; a; wait 20; screen; up; a; wait 20; back; wait 20; screen; a; wait 20; a; wait 20; back; wait 20; screen"));
        string screen = screens[0];
        // The counts follow Library: three songs, albums X and Y, artists A and B, genres Rock and
        // Pop, and the playlist Mix.
        Assert.Contains("\"Songs: 3\"", screen);
        Assert.Contains("\"Albums: 2\"", screen);
        Assert.Contains("\"Artists: 2\"", screen);
        Assert.Contains("\"Genres: 2\"", screen);
        Assert.Contains("\"Playlists: 1\"", screen);
        Assert.Contains("\"Pictures: 1\"", screen);
        Assert.Contains("\"BatLifePercent: 100\"", screen);
        // Back leads to a metadata menu in the statistics' place, so leaving it reaches Applications.
        Assert.Contains("\"Applications\"", screens[1]);
        // The pad's Back on the statistics leads to the metadata menu too.
        Assert.Contains("\"Metadata\" 10,10", screens[2]);
        // So does the pad's Back on the song data, while a song plays.
        screens = Device.Screens(device.Run(Songs + "back; wait 30; up; up; up; up; a; wait 20; up; up; a; wait 20; down; a; wait 20; back; wait 20; screen"));
        Assert.Contains("\"Metadata\" 10,10", screens[0]);
    }

    [Fact]
    public void AfterTheLastSongEndsNowPlayingShowsTheLogoAgain()
    {
        using var device = Library();
        device.Songs("Song One|Artist A|Album X|Rock|0:02|1");
        // The 0:02 Song One ends during the 1100-frame wait, after which the album art gives way
        // to the logo.
        var screens = Device.Screens(device.Run(Songs + "wait 20; screen; wait 1100; screen"));
        Assert.Contains("[Music/Art/Album X.png]", screens[0]);
        Assert.DoesNotContain("Album X.png", screens[1]);
        Assert.Contains("[Sprites/ztlogo1]", screens[1]);
    }

    [Fact]
    public void SongSearchRecordsEveryMatchFromTheFirstSlot()
    {
        using var device = Library();
        // Points ZUNE_DEVICE at this device's folder; it is set before the instance is created and
        // the library is initialised.
        Environment.SetEnvironmentVariable("ZUNE_DEVICE", device.Path);
        var type = typeof(ZTSettings).Assembly.GetType("ZuneTools.mypodcastscreen")!;
        // The search text "Song T" matches Song Two and Song Three but not Song One.
        object search = Activator.CreateInstance(type, "Song T")!;
        type.GetMethod("InitializeMediaLibrary")!.Invoke(search, null);
        // Reads a private instance field by name; a missing field ends in an exception that fails
        // the test.
        object Field(string name) => type.GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.GetValue(search)!;
        // The matches fill the slots from 001 upward, paired with the numbers 1 and 2.
        Assert.Equal("Song Two", Field("podcast001"));
        Assert.Equal(1, Field("mynumber001"));
        Assert.Equal("Song Three", Field("podcast002"));
        Assert.Equal(2, Field("mynumber002"));
    }
}
