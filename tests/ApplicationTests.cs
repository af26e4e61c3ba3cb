/*
 * Drives the device with scripted input strings and checks the text dump of each captured screen
 * for the Applications menu's entries. Each test builds a Device, then runs a semicolon-separated
 * script through Run, or through an interactive session from Start. Device.Screens splits the
 * output so that index n holds the nth "screen" command. ProgramWithBooks lays book files into the
 * device's program, and passing that returned program string to a second Run is how a restart with
 * kept state is tested.
 */
using System.Text.RegularExpressions;

namespace ZuneTools.Tests;

/// <summary>
/// Issue: the Applications menu: book reader, phone book, flashlight, controller test, error-screen
/// test and metadata.
/// </summary>
public class ApplicationTests
{
    /// <summary>
    /// From the main menu, four presses of up and then A reach Applications; the waits let each
    /// menu settle before the next input.
    /// </summary>
    const string Open = "wait 20; up; up; up; up; a; wait 20; ";
    // Enough frames for the book reader's loading thread.
    const string Load = "wait 20000; ";

    /// <summary>
    /// Builds a text of numbered lines joined with CRLF; seed offsets the numbers so that two books
    /// never share a line. For example, Book(3, 900000) yields line900000 to line900002, each
    /// followed by three words.
    /// </summary>
    static string Book(int lines, int seed) =>
        string.Join("\r\n", Enumerable.Range(0, lines).Select(i => "line" + (seed + i) + " word word word"));

    [Fact]
    public void TheMenuOffersTheApplicationsAndBackLeadsToTheMainMenu()
    {
        using var device = new Device();
        // screens[0] is the Applications menu and screens[1] is the screen shown after back.
        var screens = Device.Screens(device.Run(Open + "screen; back; wait 40; screen"));
        foreach (string entry in new[] { "Book Reader", "PhoneBook", "Flashlight", "Controller Test", "Error Screen Test", "Metadata", "Back" })
            Assert.Contains("\"" + entry + "\"", screens[0]);
        Assert.Contains("Welcome, Bob Dole!", screens[1]);
    }

    [Fact]
    public void WithNoBooksTheReaderSaysSo()
    {
        using var device = new Device();
        // The first A opens the book reader on an empty folder; the second A dismisses the message
        // and returns to Applications.
        var screens = Device.Screens(device.Run(Open + "a; wait 60; screen; a; wait 40; screen"));
        Assert.Contains("There are no files to view!", screens[0]);
        Assert.Contains("\"Applications\"", screens[1]);
    }

    [Fact]
    public void ABookOpensPagesAndKeepsItsBookmarkAfterARestart()
    {
        using var device = new Device();
        string program = device.ProgramWithBooks(("Novels/first.txt", Book(60, 0)));
        // Screens in order: the book list, the first page, one row down, the page after right, the
        // menu that Back opens, and the list again after three downs pick the exit entry and the
        // bookmark is stored.
        var screens = Device.Screens(device.Run(Open + "a; wait 60; screen; a; " + Load + "screen; down; wait 2; screen; right; wait 2; screen; "
            + "back; wait 2; screen; down; down; down; a; wait 60; a; wait 60; screen", program));
        Assert.Contains("\"(Novels)\"", screens[0]);
        Assert.Contains("\"first.txt\"", screens[0]);
        // The text flows into rows of the screen's width.
        Assert.Contains("\"line0 word word word line1\" 20,20", screens[1]);
        // Down moves by one row, so the first page's second row becomes the top.
        Assert.Contains("\"word word word line2 word\" 20,20", screens[2]);
        // Right turns a whole page, so the top row now holds line22.
        Assert.Contains("\"word word word line22 word\" 20,20", screens[3]);
        Assert.Contains("\"Exit after bookmarking\"", screens[4]);
        Assert.Contains("\"(70.2%) first.txt\" 60,66", screens[5]);
        // Running the same program string again acts as a restart: the list shows the saved
        // percentage, and opening the book lands on the bookmarked row.
        screens = Device.Screens(device.Run(Open + "a; wait 60; screen; a; " + Load + "screen", program));
        Assert.Contains("\"(70.2%) first.txt\" 60,66", screens[0]);
        Assert.Contains("\"word word word line22 word\" 20,20", screens[1]);
    }

    [Fact]
    public void ABookInTheMainFolderIsListedAboveTheFoldersAndOpens()
    {
        using var device = new Device();
        string program = device.ProgramWithBooks(("loose.txt", "hello there"), ("Novels/first.txt", Book(3, 0)));
        var screens = Device.Screens(device.Run(Open + "a; wait 60; screen; a; " + Load + "screen", program));
        // A book in the root folder is listed first, at y 42, with the folder below it at y 66.
        Assert.Contains("\"loose.txt\" 88,42", screens[0]);
        Assert.Contains("\"(Novels)\" 92,66", screens[0]);
        Assert.Contains("\"first.txt\"", screens[0]);
        Assert.Contains("\"hello there\" 20,20", screens[1]);
    }

    /// <summary>
    /// Reads the width of the loading bar sprite drawn at 26,110 from the dump; it returns an empty
    /// string when the bar is absent, and that empty string still compares as a value in the wait
    /// loop below.
    /// </summary>
    static string BarWidth(string screen) => Regex.Match(screen, @"\[Sprites/loadingbar2\] 26,110 (\d+)x").Groups[1].Value;

    [Fact]
    public void BackWhileABookLoadsCancelsItAndTheNextBookShowsOnlyItsOwnText()
    {
        using var device = new Device();
        // A 40000-line book takes long enough to lay out that Back lands mid-load; the short
        // book's seed of 900000 keeps its lines distinct from the big book's.
        string program = device.ProgramWithBooks(("Novels/big.txt", Book(40000, 0)), ("Novels/short.txt", Book(3, 900000)));
        using var reader = device.Start(program);
        string list = reader.Screen(Open + "a; wait 60");
        // The list order is read from the screen rather than assumed, and it decides which entry
        // to open and which way to move between them.
        bool bigFirst = list.IndexOf("\"big.txt\"") < list.IndexOf("\"short.txt\"");
        // Back once the words are being laid out into lines, after the file is read.
        string loading = reader.Screen(bigFirst ? "a" : "down; a");
        while (loading.Contains("Calculating")) loading = reader.Screen("wait 10");
        // The width is taken once the file has been read; the next loop waits for it to change, so
        // Back arrives while layout is under way.
        string read = BarWidth(loading);
        while (BarWidth(loading) == read) loading = reader.Screen("wait 10");
        // The long wait gives a cancelled load time to finish and show its text here if it were
        // still running.
        string back = reader.Screen("back; wait 20000");
        Assert.Contains("\"big.txt\"", back);
        Assert.DoesNotContain("line0 word", back);
        string book = reader.Screen((bigFirst ? "down; " : "up; ") + "a; " + Load);
        Assert.Contains("\"line900000 word word word\" 20,20", book);
        // Removing "line90000" turns line900000 to line900002 into 0, 1 and 2, so any "line1" left
        // over could only come from the big book's text leaking into the short one.
        Assert.DoesNotContain("line1", book.Replace("line90000", ""));
    }

    [Fact]
    public void ALongBookOpensInLandscape()
    {
        using var device = new Device();
        string program = device.ProgramWithBooks(("Novels/first.txt", Book(60, 0)));
        // With key R sent first, rows are placed at an offset of 15 rather than 20 and the page is
        // drawn through a render target at 40,40.
        string screen = Device.Screens(device.Run("key R; " + Open + "a; wait 60; a; " + Load + "screen", program))[0];
        Assert.Contains("\"line0 word word word line1\" 20,15", screen);
        Assert.Contains("[render target] 40,40", screen);
    }

    [Fact]
    public void ThePhoneBookAddsAContactAndShowsIt()
    {
        using var device = new Device();
        // The name "a", End, then End for the number.
        var screens = Device.Screens(device.Run(Open + "down; a; wait 20; a; wait 60; right; right; right; a; down; down; down; right; right; right; right; right; a; wait 5; "
            + "a; wait 60; screen; down; a; wait 60; screen; back; wait 60; back; wait 60; screen"));
        // screens[0] is the phone book's menu, screens[1] is the contact list, and screens[2] is
        // Applications after the two backs.
        Assert.Contains("\"View Contacts\"", screens[0]);
        Assert.Contains("\"Name: a\" 0,50", screens[1]);
        Assert.Contains("\"Number: \" 0,70", screens[1]);
        Assert.Contains("\"--------------------\" 0,90", screens[1]);
        Assert.Contains("\"Applications\"", screens[2]);
        // The contact is also written to storage as three lines; dropping carriage returns lets
        // the check hold for either line ending.
        Assert.Equal("Name: a\nNumber: \n--------------------\n", File.ReadAllText(device.PathOf("Storage/ZuneTools/PhoneBook/phonebook.txt")).Replace("\r", ""));
    }

    [Fact]
    public void TheFlashlightGrowsAndHoldingBFillsTheScreen()
    {
        using var device = new Device();
        var screens = Device.Screens(device.Run(Open + "down; down; a; wait 60; screen; right; up; wait 2; screen; hold b 20; screen; back; wait 60; screen"));
        // Right and up each grow the light: 10x20 at 115,150 becomes 14x26 at 113,147. Both stay
        // centred on 120,160, because x and y fall by half of the growth.
        Assert.Contains("[Sprites/whitebg] 115,150 10x20", screens[0]);
        Assert.Contains("[Sprites/whitebg] 113,147 14x26", screens[1]);
        // Holding B for 20 frames fills the whole 240x320 screen.
        Assert.Contains("[Sprites/whitebg] 0,0 240x320", screens[2]);
        Assert.Contains("Welcome, Bob Dole!", screens[3]);
    }

    [Fact]
    public void TheControllerTestNamesEachInput()
    {
        using var device = new Device();
        // Each input is followed by a short wait and a screen; screens[3] checks that B leaves the
        // label empty.
        var screens = Device.Screens(device.Run(Open + "down; down; down; a; wait 60; up; wait 1; screen; hold left 20; screen; swipe right; wait 1; screen; "
            + "b; wait 1; screen; back; wait 60; screen"));
        Assert.Contains("\"Input = Up Pressed & Released\"", screens[0]);
        Assert.Contains("\"Input = Left Held\"", screens[1]);
        Assert.Contains("\"Input = Right Swiped\"", screens[2]);
        Assert.Contains("\"Input = \"", screens[3]);
        Assert.Contains("Welcome, Bob Dole!", screens[4]);
    }
}
