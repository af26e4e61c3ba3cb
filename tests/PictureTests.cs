/*
 * Checks the picture browser: stepping through the grid, the full-screen views, the number pad,
 * keyboard search and setting a picture as the menu background. Pictures builds a device with no
 * default picture and two albums, five 400x500 pictures in Beach and four 300x200 pictures in
 * Cats. The grid therefore counts nine, with Beach first. Open reaches the grid from the main
 * menu; tests then append pad input and compare the dump's sprite lines, each giving a path, a
 * position and, when scaled, a size.
 */
namespace ZuneTools.Tests;

/// <summary>
/// Issue: pictures: browse, view, search and set as background.
/// </summary>
public class PictureTests
{
    /// <summary>
    /// Three downs and A from the main menu open the picture grid.
    /// </summary>
    const string Open = "wait 20; down; down; down; a; wait 60; ";
    // On the keypad from its first key: to "SRCH Via KB", then the letters c, a, t and End.
    const string SearchCat = "b; wait 2; right; up; a; wait 60; right; right; right; right; right; a; left; left; a; "
        + "down; down; right; right; right; right; right; a; down; a; wait 60; ";

    static Device Pictures()
    {
        var device = new Device(withPicture: false);
        for (int i = 0; i < 5; i++) device.Picture("Beach", "b" + i, 400, 500);
        for (int i = 0; i < 4; i++) device.Picture("Cats", "cat" + i, 300, 200);
        return device;
    }

    static string Selected(string screen) => screen.Split('\n').First(l => l.EndsWith(" 12,12 75x75"));

    [Fact]
    public void TheGridStepsOneOrFourAndNeverPastEitherEnd()
    {
        using var device = Pictures();
        // Traced: right gives 2/9, up gives 1/9, up from 1 gives 9/9, two ups give 1/9, down gives
        // 5/9 and down again 9/9. Left then gives 8, which is cat2, and two lefts give 6.
        var screens = Device.Screens(device.Run(Open + "screen; right; wait 2; screen; up; wait 2; screen; up; wait 2; screen; "
            + "up; up; wait 2; screen; down; wait 2; screen; down; wait 2; screen; left; wait 2; screen; left; left; down; wait 2; screen; back; wait 40; screen"));
        Assert.Contains("[Pictures/Beach/b0.png] 12,12 75x75", screens[0]);
        // The selected picture is drawn at 75x75 at 12,12, and its neighbour at 50x50.
        Assert.Contains("[Pictures/Beach/b1.png] 67,12 50x50", screens[0]);
        Assert.Contains("\"Picture: 1/9\"", screens[0]);
        Assert.Contains("\"b1\"", screens[1]);
        Assert.Contains("\"Picture: 1/9\"", screens[2]);
        Assert.Contains("\"Picture: 9/9\"", screens[3]);
        Assert.Contains("\"Picture: 1/9\"", screens[4]);
        Assert.Contains("\"Picture: 5/9\"", screens[5]);
        Assert.Contains("\"Picture: 9/9\"", screens[6]);
        Assert.Contains("\"cat2\"", screens[7]);
        // Down from the sixth picture stops at the last one.
        Assert.Contains("\"Picture: 9/9\"", screens[8]);
        Assert.Contains("Welcome, Bob Dole!", screens[9]);
    }

    [Fact]
    public void TheViewsFitTurnAndPanWithinThePicture()
    {
        using var device = Pictures();
        string pan = string.Concat(Enumerable.Repeat("right; down; ", 12));
        // A opens the fitted view and right steps to b1; up turns it to 320x240 drawn at 240,0,
        // and up then A shows it at its own size from 0,0.
        var screens = Device.Screens(device.Run(Open + "a; wait 2; screen; right; wait 2; screen; up; wait 2; screen; up; a; wait 2; screen; "
            + pan + "wait 2; screen; a; wait 2; screen"));
        Assert.Contains("[Pictures/Beach/b0.png] 0,0 240x320\n[render", screens[0]);
        Assert.Contains("[Pictures/Beach/b1.png] 0,0 240x320", screens[1]);
        Assert.Contains("[Pictures/Beach/b1.png] 240,0 320x240", screens[2]);
        Assert.Contains("[Pictures/Beach/b1.png] 0,0\n", screens[3]);
        // Twelve rights and downs stop at -160,-180, which is the 400x500 picture less the 240x320
        // screen, so panning stops at the picture's edge.
        Assert.Contains("[Pictures/Beach/b1.png] -160,-180\n", screens[4]);
        Assert.Contains("\"Picture: 2/9\"", screens[5]);
    }

    [Fact]
    public void DownOnTheFittedViewJumpsToTheAlbum()
    {
        using var device = Pictures();
        // Five rights select picture 6, cat0, and A opens it; down then returns to the grid on
        // cat3, the album's last picture.
        string screen = Device.Screens(device.Run(Open + "right; right; right; right; right; a; down; wait 2; screen"))[0];
        Assert.Contains("[Pictures/Cats/cat3.png] 12,12 75x75", screen);
    }

    [Fact]
    public void TheNumberPadJumpsToThePictureAndTheGridShowsIt()
    {
        using var device = Pictures();
        // 7, then GO; then, from GO, 6 and B.
        var screens = Device.Screens(device.Run(Open + "b; wait 2; down; down; a; right; right; down; a; wait 2; screen; "
            + "b; wait 2; back; b; wait 2; up; up; a; b; wait 2; screen"));
        // Entering 7 selects cat1, the seventh picture; screens[1], after 6, shows 6/9.
        Assert.Contains("[Pictures/Cats/cat1.png] 12,12 75x75", screens[0]);
        Assert.Contains("\"Picture: 7/9\"", screens[0]);
        Assert.Contains("\"Picture: 6/9\"", screens[1]);
    }

    [Fact]
    public void SearchListsTheMatchesAndOpensThem()
    {
        using var device = Pictures();
        // Screens in order: the four matches, the highlight two rows down at y 65, cat1 opened,
        // cat2 after right, cat2 panned after A and right, and the grid on cat2 after B.
        var screens = Device.Screens(device.Run(Open + SearchCat + "screen; down; down; wait 2; screen; a; wait 2; screen; right; wait 2; screen; "
            + "a; right; wait 2; screen; b; wait 60; screen"));
        Assert.Contains("\"Search: cat (4)\"", screens[0]);
        // The dump holds single backslashes; doubling them lets it match the escaped path literal.
        Assert.Contains("pictures\\\\cats\\\\cat0\" 20,45", screens[0].Replace("\\", "\\\\"));
        Assert.Contains("[Sprites/blank] 0,65 240x20", screens[1]);
        Assert.Contains("[Pictures/Cats/cat1.png] 0,0 240x320", screens[2]);
        Assert.Contains("[Pictures/Cats/cat2.png] 0,0 240x320", screens[3]);
        Assert.Contains("[Pictures/Cats/cat2.png] -20,0", screens[4]);
        Assert.Contains("[Pictures/Cats/cat2.png] 12,12 75x75", screens[5]);
    }

    [Fact]
    public void ASearchWithoutMatchesSaysSoAndOpensNothing()
    {
        using var device = Pictures();
        // "cd" and End.
        var screens = Device.Screens(device.Run(Open + "b; wait 2; right; up; a; wait 60; right; right; right; right; right; a; right; a; "
            + "down; down; down; right; right; a; wait 60; screen; down; b; wait 60; screen; back; wait 60; screen"));
        // Down and B leave the message in place, and back returns to the keypad with the typed
        // text.
        Assert.Contains("\"Search: cd (0)\"", screens[0]);
        Assert.Contains("\"No pictures found\"", screens[0]);
        Assert.Contains("\"No pictures found\"", screens[1]);
        Assert.Contains("\"Search: cd\"", screens[2]);
    }

    [Fact]
    public void HoldingBSetsTheBackgroundAtOnceAndAfterARestart()
    {
        using var device = Pictures();
        // Two rights select b2; holding B asks for confirmation and A confirms. The background is
        // drawn first on the menu, both at once and after a restart.
        var screens = Device.Screens(device.Run(Open + "right; right; a; hold b 20; wait 10; screen; a; wait 60; screen"));
        Assert.Contains("You are about to overwrite", screens[0]);
        Assert.StartsWith("[Pictures/Beach/b2.png] 0,0 240x320\n", screens[1]);
        Assert.StartsWith("[Pictures/Beach/b2.png] 0,0 240x320\n", Device.Screens(device.Run("wait 20; screen"))[0]);
    }

    [Fact]
    public void SettingsCyclesTheBackgroundThroughNoneAndSavesIt()
    {
        using var device = Pictures();
        // This setting shows the menu entries that the eight downs count through.
        device.Settings(s => s.Settings_MenuCustomVisible = true);
        // Save is the fourth entry from the end of the menu.
        string save = string.Concat(Enumerable.Repeat("up; ", 12)) + "a; wait 5; ";
        // Two ups and A open Settings, and eight downs reach Background. Left gives None, left
        // again wraps to cat3, and right returns to None, which is then saved.
        var screens = Device.Screens(device.Run("wait 20; up; up; a; wait 20; " + string.Concat(Enumerable.Repeat("down; ", 8))
            + "left; wait 2; screen; left; wait 2; screen; right; " + save + "back; wait 20; down; down; down; a; wait 60; screen"));
        Assert.Contains("\" Background: None\"", screens[0]);
        Assert.StartsWith("[Sprites/black] 0,0 240x320\n", screens[0]);
        Assert.Contains("\" Background: cat3\"", screens[1]);
        Assert.StartsWith("[Pictures/Cats/cat3.png] 0,0 240x320\n", screens[1]);
        Assert.StartsWith("[Sprites/black] 0,0 240x320\n", screens[2]);
        // The restart keeps the saved None background.
        Assert.StartsWith("[Sprites/black] 0,0 240x320\n", Device.Screens(device.Run("wait 20; screen"))[0]);
    }
}
