/*
 * Checks start-up and the main menu from captured screens: entry order and colours, wrapping, the
 * sorry box, exit, running without pictures, the error screen and rotation. Each test runs a
 * script on a fresh Device and reads the screen text that Device.Screens splits out. entries lists
 * the main menu in the order it must be drawn.
 */
namespace ZuneTools.Tests;

/// <summary>
/// Issue: build, start and main menu.
/// </summary>
public class StartTests
{
    static readonly string[] entries = { "Now Playing", "Music", "Videos", "Pictures", "Social", "Podcasts", "Audiobooks", "Games", "Applications", "Marketplace", "Settings", "Exit" };

    [Fact]
    public void StartShowsTheMainMenuInReadableColours()
    {
        using var device = new Device();
        // The first wait lets the main menu appear before the screen is captured.
        string screen = Device.Screens(device.Run("wait 20; screen"))[0];
        Assert.Contains("\"Welcome, Bob Dole!\" 10,10", screen);
        int last = -1;
        foreach (string entry in entries)
        {
            // Single fails if an entry's line is missing or appears more than once.
            string line = screen.Split('\n').Single(l => l.StartsWith("\"" + entry + "\""));
            // Each entry line must end in FF, the last byte of its colour.
            Assert.EndsWith("FF", line);
            // Each entry must appear later in the screen text than the one before it.
            int at = screen.IndexOf(line);
            Assert.True(at > last, entry + " out of order");
            last = at;
        }
        // The bar of the selected first entry lies under it.
        Assert.Contains("[Sprites/hoverbar] 0,40 240x35\n\"Now Playing\" 10,30", screen);
    }

    [Fact]
    public void UpAndDownWrapAroundTheMainMenu()
    {
        using var device = new Device();
        // Up from the first entry wraps to Exit at y 200, and down from there wraps back to Now
        // Playing.
        var screens = Device.Screens(device.Run("wait 20; up; wait 5; screen; down; wait 5; screen"));
        Assert.Contains("[Sprites/hoverbar] 0,210 240x35\n\"Exit\" 10,200", screens[0]);
        Assert.Contains("[Sprites/hoverbar] 0,40 240x35\n\"Now Playing\" 10,30", screens[1]);
    }

    [Fact]
    public void ANotYetThereEntryOpensASorryBoxThatClosesAgain()
    {
        using var device = new Device();
        // Videos.
        var screens = Device.Screens(device.Run("wait 20; down; down; a; wait 10; screen; a; wait 10; screen; a; wait 10; back; wait 10; screen"));
        Assert.Contains("\"Sorry!\"", screens[0]);
        Assert.Contains("Media grabbing for videos", screens[0]);
        Assert.DoesNotContain("Sorry!", screens[1]);
        Assert.DoesNotContain("Sorry!", screens[2]);
        Assert.Contains("Welcome, Bob Dole!", screens[2]);
    }

    [Fact]
    public void ExitAsksFirstAndEndsOnlyOnA()
    {
        using var device = new Device();
        // Up and A ask to exit, and back cancels. A then asks again, and a second A ends the
        // program.
        var screens = Device.Screens(device.Run("wait 20; up; a; wait 10; screen; back; wait 10; screen; a; wait 10; a; wait 10; screen"));
        Assert.Contains("Are you sure you want to exit?", screens[0]);
        Assert.DoesNotContain("Are you sure", screens[1]);
        Assert.Contains("Welcome, Bob Dole!", screens[1]);
        // A ended the program before the last screen command.
        Assert.Equal(2, screens.Count);
    }

    [Fact]
    public void WithoutPicturesTheProgramStartsAndItsScreensDrawBlack()
    {
        // Each screen drawn without pictures starts with a black full-screen sprite in place of
        // its picture.
        using var device = new Device(withPicture: false);
        const string black = "[Sprites/black] 0,0 240x320\n";
        // The main menu, Pictures, Now Playing, the book reader and the phone book's contacts.
        var screens = Device.Screens(device.Run("wait 20; screen; down; down; down; a; wait 60; left; wait 2; screen; back; wait 40; a; wait 30; screen; back; wait 40; "
            + "up; up; up; up; a; wait 20; a; wait 60; screen; a; wait 40; down; a; wait 20; down; a; wait 60; screen"));
        Assert.StartsWith(black, screens[0]);
        Assert.Contains("Welcome, Bob Dole!", screens[0]);
        Assert.StartsWith(black, screens[1]);
        // Left on the empty grid leaves no picture chosen, and the logo of its tiles stays drawable.
        Assert.Contains("\"No picture chosen\"", screens[1]);
        Assert.Contains("\"No Music Playing\"", screens[2]);
        Assert.Contains("[Sprites/ztlogo1] 80,100 80x80", screens[2]);
        Assert.StartsWith(black, screens[3]);
        Assert.Contains("There are no files to view!", screens[3]);
        Assert.StartsWith(black, screens[4]);
        Assert.Contains("\"Contacts\"", screens[4]);
        // A credits page and the keyboard of Menu Name.
        screens = Device.Screens(device.Run("wait 20; up; up; a; wait 20; up; up; a; wait 20; down; down; a; wait 60; screen; back; wait 60; back; wait 60; "
            + "down; down; a; wait 5; down; a; wait 60; screen"));
        Assert.StartsWith(black, screens[0]);
        Assert.Contains("\"NowPlaying Instructions\"", screens[0]);
        Assert.StartsWith(black, screens[1]);
        Assert.Contains("\"Name: \"", screens[1]);
    }

    [Fact]
    public void ACrashShowsTheErrorScreenAndAPressStartsAgainInErrorMode()
    {
        // The error-screen test crashes on purpose; after it the music entry opens the guide.
        using var pictures = new Device();
        // Four ups and A open Games, and four downs and A choose the entry that fails to load. A
        // starts again, and down and A open the music entry.
        var screens = Device.Screens(pictures.Run("wait 20; up; up; up; up; a; wait 20; down; down; down; down; a; wait 30; screen; "
            + "a; wait 30; screen; down; a; wait 10; screen"));
        Assert.Contains("An error has occurred: Error loading", screens[0]);
        Assert.Contains("THISDOESNTEXIST", screens[0]);
        Assert.Contains("Welcome, Bob Dole!", screens[1]);
        // The screen separators are removed so that (guide) can be checked as the last output.
        Assert.EndsWith("(guide)\n", screens[2].Replace("---\n", ""));
    }

    [Fact]
    public void RotationTurnsTheScreenAndTheMenus()
    {
        using var device = new Device();
        // Key R rotates to landscape and rotates back. Pressing back and up together rotates
        // again.
        var screens = Device.Screens(device.Run("wait 20; key R; wait 20; screen; key R; wait 20; screen; back+up; wait 5; screen"));
        // In landscape the background and the hover bar are 320 wide, and the render target moves
        // to 40,40.
        Assert.Contains("[Pictures/Album/first.png] 0,0 320x240", screens[0]);
        Assert.Contains("[Sprites/hoverbar] 0,30 320x35", screens[0]);
        Assert.Contains("[render target] 40,40", screens[0]);
        Assert.Contains("[render target] 0,0", screens[1]);
        Assert.Contains("[Sprites/hoverbar] 0,40 240x35", screens[1]);
        Assert.Contains("[render target] 40,40", screens[2]);
    }
}
