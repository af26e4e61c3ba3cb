/*
 * Drives the Settings screens through scripted button presses and checks the captured screens for
 * labels, sprite positions and colours. Each test makes a fresh Device, sets Settings flags on it
 * where a hidden group must be shown, and passes Run a script. Device.Screens turns Run's output
 * into a list with one entry per screen command, in script order. A later Run on the same device
 * sees what the earlier one left, which the save and name tests rely on.
 */
using System.Text.RegularExpressions;

namespace ZuneTools.Tests;

/// <summary>
/// Issue: settings, user name, and the credits and instructions pages.
/// </summary>
public class SettingsTests
{
    /// <summary>
    /// Up twice from the first main menu entry wraps past Exit onto Settings, and A opens it.
    /// </summary>
    const string Open = "wait 20; up; up; a; wait 20; ";

    /// <summary>
    /// Builds a run of down presses for the script, so Downs(3) gives "down; down; down; ".
    /// </summary>
    static string Downs(int count) => string.Concat(Enumerable.Repeat("down; ", count));

    [Fact]
    public void AGroupHeaderUnfoldsInPlaceAndStaysInView()
    {
        using var device = new Device();
        // Twelve downs reach the Game Settings header, and A unfolds it. Six ups then reach the
        // Now Playing header, which shows that the header lines above it are not shifted by the
        // unfolding.
        var screens = Device.Screens(device.Run(Open + Downs(12) + "a; wait 20; screen; " + "up; up; up; up; up; up; a; wait 20; screen"));
        // The hover bar is drawn two pixels below the text it marks, so it still lies under the
        // unfolded header.
        Assert.Contains("[Sprites/hoverbar] 0,202 240x18\n\"+ Game Settings:\" 10,200", screens[0]);
        Assert.Contains("\" Solitaire\"", screens[0]);
        // The Now Playing header rebuilds the same way.
        Assert.Contains("[Sprites/hoverbar] 0,162 240x18\n\"+ Now Playing:\" 10,160", screens[1]);
    }

    [Fact]
    public void GlobalEntriesChangeTheirSettingsAndLabels()
    {
        using var device = new Device();
        device.Settings(s => s.Settings_GlobalSetVisible = true);
        // Each screen command follows one press group: A toggles Touch, two rights raise DimLight,
        // and lefts cycle Music Engine. Its order is Default Menu, then two lefts to Guide, then
        // one left back to Default Menu. Up, up and A switch rotation.
        var screens = Device.Screens(device.Run(Open + "down; a; wait 2; screen; down; down; right; right; wait 2; screen; "
            + "down; left; wait 2; screen; left; left; wait 2; screen; left; wait 2; screen; up; up; a; wait 20; screen"));
        Assert.Contains("\" Touch: Disabled\"", screens[0]);
        Assert.Contains("\" Global DimLight: 2\"", screens[1]);
        // DimLight draws a full-screen backlight sprite just before the render target.
        Assert.Contains("[Sprites/backlight] 0,0 240x320\n[render target]", screens[1]);
        Assert.Contains("\" Music Engine: Default Menu (in progress)\"", screens[2]);
        Assert.Contains("\" Music Engine: Guide\"", screens[3]);
        Assert.Contains("\" Music Engine: Default Menu (in progress)\"", screens[4]);
        Assert.Contains("\"Rotation: Landscape\"", screens[5]);
        // Landscape moves the render target to 40,40.
        Assert.Contains("[render target] 40,40", screens[5]);
    }

    [Fact]
    public void TheClockOffsetStaysWithinItsRangeAndMovesTheClock()
    {
        using var device = new Device();
        device.Settings(s => s.Settings_DateAndTimeVisible = true);
        // The offset starts at 0, and one left gives -1. Ten more give -11, and one more wraps to
        // 12. Two rights then step 12 to -11 to -10. Back and A open the clock so its hour can be
        // read.
        var screens = Device.Screens(device.Run(Open + Downs(5) + "left; wait 2; screen; "
            + string.Concat(Enumerable.Repeat("left; ", 10)) + "wait 2; screen; left; wait 2; screen; right; right; wait 2; screen; "
            + "back; wait 30; a; wait 60; screen"));
        Assert.Contains("\" Hours:-1\"", screens[0]);
        Assert.Contains("\" Hours:-11\"", screens[1]);
        Assert.Contains("\" Hours:12\"", screens[2]);
        Assert.Contains("\" Hours:-10\"", screens[3]);
        // Takes the hour from the first h:mm:ss text on the screen.
        int hour = int.Parse(Regex.Match(screens[4], "\"(\\d{1,2}):\\d\\d:\\d\\d").Groups[1].Value);
        // Modulo 12 makes the check match either a 12-hour or a 24-hour display. The minute before
        // is also accepted in case the clock turned a minute between the run and this check.
        Assert.Contains(hour % 12, new[] { DateTime.Now.AddHours(-10).Hour % 12, DateTime.Now.AddHours(-10).AddMinutes(-1).Hour % 12 });
    }

    [Fact]
    public void MainMenuLinksHideTheirEntriesAndHidingExitAsksFirst()
    {
        using var device = new Device();
        device.Settings(s => s.Settings_MMLinksVisible = true);
        // Fourteen downs and A hide Videos. Eight more downs and A reach Exit, which asks before
        // it is hidden. A confirms, and two backs return to the main menu.
        var screens = Device.Screens(device.Run(Open + Downs(14) + "a; wait 2; screen; " + Downs(8) + "a; wait 10; screen; a; wait 10; back; wait 10; "
            + "back; wait 40; screen"));
        Assert.Contains("\" Videos: hide\"", screens[0]);
        Assert.Contains("You are about to remove Exit", screens[1]);
        Assert.DoesNotContain("\"Videos\"", screens[2]);
        Assert.DoesNotContain("\"Exit\"", screens[2]);
        Assert.Contains("\"Settings\"", screens[2]);
    }

    [Fact]
    public void SaveKeepsTheSettingsForTheNextStart()
    {
        using var device = new Device();
        device.Settings(s => s.Settings_GlobalSetVisible = true);
        // A toggles Touch, and five ups reach the entry that saves. The second Run on the same
        // device must show the saved value.
        device.Run(Open + "down; a; up; up; up; up; up; a; wait 5");
        Assert.Contains("\" Touch: Disabled\"", Device.Screens(device.Run(Open + "screen"))[0]);
    }

    [Fact]
    public void RandomColorsCanBeTurnedOffOnAFreshInstall()
    {
        using var device = new Device();
        device.Settings(s => s.Settings_MenuCustomVisible = true);
        // Seven downs reach the colour entry, and A is pressed twice. After back, the main menu
        // entries must be drawn white.
        string screen = Device.Screens(device.Run(Open + Downs(7) + "a; a; back; wait 40; screen"))[0];
        foreach (string entry in new[] { "Music", "Videos", "Pictures", "Games" })
            Assert.Matches("\"" + entry + "\" 10,\\d+ #FFFFFFFF\n", screen);
        // Every quoted text line except the greeting and Now Playing must end in white.
        Assert.All(screen.Split('\n').Where(l => l.StartsWith("\"") && !l.Contains("Welcome") && !l.Contains("Now Playing")), l => Assert.EndsWith("#FFFFFFFF", l));
    }

    // From "1", the letters a, n, n and End.
    const string TypeAnn = "right; right; right; a; wait 2; down; right; right; right; right; right; right; a; a; down; down; left; a; wait 60; ";

    [Fact]
    public void ANewNameShowsInSettingsAndTheGreetingAndStays()
    {
        using var device = new Device();
        device.Settings(s => s.Settings_MenuCustomVisible = true);
        // Three downs and A open the Menu Name keyboard. TypeAnn enters the name, the settings
        // list shows it, and back shows the greeting built from it.
        var screens = Device.Screens(device.Run(Open + "down; down; down; a; wait 60; " + TypeAnn + "screen; back; wait 60; screen"));
        Assert.Contains("\" Menu Name: ann\"", screens[0]);
        Assert.Contains("\"Welcome, ann!\"", screens[1]);
        // A further Run that only waits still greets with the name, so the name outlasts the run
        // that typed it.
        Assert.Contains("\"Welcome, ann!\"", Device.Screens(device.Run("wait 20; screen"))[0]);
        // Back on the keyboard keeps the name.
        screens = Device.Screens(device.Run(Open + "down; down; down; a; wait 60; a; back; wait 60; screen"));
        Assert.Contains("\" Menu Name: ann\"", screens[0]);
    }

    [Fact]
    public void CreditsPagesShowTheirTextAndBackLeadsOn()
    {
        using var device = new Device();
        // Up twice from Settings' first entry reaches Credits and Instructions, and two downs
        // reach the Now Playing page. Each back then steps one screen out: first to the credits
        // list, then to Settings.
        var screens = Device.Screens(device.Run(Open + "up; up; a; wait 20; down; down; a; wait 60; screen; back; wait 60; screen; back; wait 60; screen"));
        Assert.Contains("\"Now Playing Instructions\\n\\nPlay pauses", screens[0]);
        Assert.Contains("\"NowPlaying Instructions\" 50,5", screens[0]);
        Assert.Contains("\"Credits and Instructions\"", screens[1]);
        Assert.Contains("\"Settings\" 10,10", screens[2]);
        Assert.Contains("Global Settings:", screens[2]);
    }
}
