/*
 * Checks Solitaire by reading the card sprites from captured screens: the deal, the stock, legal
 * tableau moves, foundations, a won game, pausing, saved options and the music link. Card and Pile
 * parse sprite lines into names and positions. Tableau pile p is found by its x of 5 + 45·p and a
 * y of at least 70, while the stock, waste and foundations sit at y 10. Tests that need a
 * particular layout either fix DECKLIB_SEED or deal up to 40 times on one device until a deal
 * offers the case. A last test drives a RepeaterButton directly and records its frames.
 */
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Repeater_sysaRen_Mod;

namespace ZuneTools.Tests;

/// <summary>
/// Issue: the Games menu and Solitaire.
/// </summary>
public class SolitaireTests
{
    /// <summary>
    /// From the main menu, five ups and A open Games, and A starts Solitaire. The long wait lets
    /// the deal finish.
    /// </summary>
    const string Deal = "wait 20; up; up; up; up; up; a; wait 20; a; wait 90";

    /// <summary>
    /// One card sprite as drawn: the name from the sprite path and its top-left position.
    /// </summary>
    record Card(string Name, int X, int Y)
    {
        /// <summary>
        /// Takes the first number in the name, so heart12 gives 12. Back and blank have none, so
        /// Rank is only read on face-up cards.
        /// </summary>
        public int Rank => int.Parse(Regex.Match(Name, "\\d+").Value);
        public bool Red => Name.StartsWith("heart") || Name.StartsWith("diamond");
        public bool FaceUp => Name != "back" && Name != "blank";
    }

    /// <summary>
    /// Only lines that are exactly a card sprite followed by a position match, one per line, and
    /// negative coordinates are kept.
    /// </summary>
    static List<Card> Cards(string screen) => Regex.Matches(screen, @"^\[Sprites/Solitaire/Custom Cards/(\w+)\] (-?\d+),(-?\d+)$", RegexOptions.Multiline)
        .Select(m => new Card(m.Groups[1].Value, int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value))).ToList();

    /// <summary>
    /// The cards of a tableau pile (0 to 6), bottom first.
    /// </summary>
    static List<Card> Pile(string screen, int pile) => Cards(screen).Where(c => c.X == 5 + 45 * pile && c.Y >= 70).ToList();

    [Fact]
    public void TheDealLaysSevenPilesWithOnlyTheTopCardFaceUp()
    {
        using var device = new Device();
        string screen = Device.Screens(device.Run(Deal + "; screen"))[0];
        for (int pile = 0; pile < 7; pile++)
        {
            var cards = Pile(screen, pile);
            // Pile p holds p + 1 cards, so the seven piles hold 28 cards in all.
            Assert.Equal(pile + 1, cards.Count);
            Assert.All(cards.Take(pile), c => Assert.Equal("back", c.Name));
            Assert.True(cards.Last().FaceUp);
        }
        // The stock at 5,10 shows a card back while it still has cards.
        Assert.Contains("[Sprites/Solitaire/Custom Cards/back] 5,10", screen);
        Assert.Contains("\"Score: 0\" 245,220", screen);
        Assert.Contains("[render target] 40,40", screen);
    }

    [Fact]
    public void TheStockTurnsOneCardAtATimeAndTurnsBackWhenEmpty()
    {
        using var device = new Device();
        // Start keeps one game open, so each Screen call continues from where the previous one
        // stopped.
        using var game = device.Start();
        game.Screen(Deal);
        var turned = new List<string>();
        // 52 cards less the 28 dealt leave 24 in the stock. Each A turns one card onto the waste
        // at 50,10, and all 24 names must differ.
        for (int i = 0; i < 24; i++)
            turned.Add(Cards(game.Screen("a; wait 2")).Single(c => c.X == 50 && c.Y == 10).Name);
        Assert.Equal(24, turned.Distinct().Count());
        string empty = game.Screen("wait 2");
        // An empty stock shows a blank.
        Assert.Contains("[Sprites/Solitaire/Custom Cards/blank] 5,10", empty);
        string back = game.Screen("a; wait 2");
        Assert.Contains("[Sprites/Solitaire/Custom Cards/back] 5,10", back);
        // Turning the waste back restores the order, so the next turn shows the first card again.
        Assert.Equal(turned[0], Cards(game.Screen("a; wait 2")).Single(c => c.X == 50 && c.Y == 10).Name);
    }

    /// <summary>
    /// Deals until a tableau top card can go on another, moves it there and checks the piles.
    /// </summary>
    [Fact]
    public void ACardMovesOnlyWhereKlondikeAllowsAndTheCardBelowTurnsUp()
    {
        using var device = new Device();
        // A deal with no legal move is skipped, and a new game is started. Only after 40 such
        // deals does the test fail.
        for (int attempt = 0; attempt < 40; attempt++)
        {
            using var game = device.Start();
            string screen = game.Screen(Deal);
            var tops = Enumerable.Range(0, 7).Select(p => Pile(screen, p).Last()).ToList();
            // Piles 1 to 6 are the only sources, so a card is left below the lifted one to be
            // turned up. Pile 0 has a single card. A legal target is one rank higher and of the
            // other colour.
            var move = (from lifted in Enumerable.Range(1, 6) from onto in Enumerable.Range(0, 7)
                        where tops[lifted].Rank == tops[onto].Rank - 1 && tops[lifted].Red != tops[onto].Red
                        select (source: lifted, target: onto)).FirstOrDefault();
            // The default tuple is (0, 0), and no source is 0, so default means no move was found.
            if (move == default) continue;
            // This is the lowest pile that is neither source nor target.
            int wrong = Enumerable.Range(0, 7).First(p => p != move.source && p != move.target);

            // Lifted and offered to a pile that does not take it, the card goes back.
            string steps = "right; " + string.Concat(Enumerable.Repeat("down; ", move.source)) + "a; "
                + string.Concat(Enumerable.Repeat("down; ", (wrong - move.source + 7) % 7)) + "a; wait 2";
            screen = game.Screen(steps);
            Assert.Equal(tops[move.source], Pile(screen, move.source).Last());

            // The cursor is now on the other pile. It comes back to the source the same wrapping
            // way, lifts the card, and moves to the target.
            steps = string.Concat(Enumerable.Repeat("down; ", (move.source - wrong + 7) % 7)) + "a; "
                + string.Concat(Enumerable.Repeat("down; ", (move.target - move.source + 7) % 7)) + "a; wait 2";
            screen = game.Screen(steps);
            var pileTo = Pile(screen, move.target);
            Assert.Equal(tops[move.source].Name, pileTo.Last().Name);
            Assert.Equal(tops[move.target].Name, pileTo[^2].Name);
            var source = Pile(screen, move.source);
            // The source had move.source + 1 cards and gave up one.
            Assert.Equal(move.source, source.Count);
            Assert.True(source.Last().FaceUp);
            return;
        }
        Assert.Fail("no deal offered a move");
    }

    [Fact]
    public void SendingFromTheStockPlaysEveryAceToTheFoundations()
    {
        using var device = new Device();
        for (int attempt = 0; attempt < 40; attempt++)
        {
            using var game = device.Start();
            string screen = game.Screen(Deal);
            // Only aces lying face up on top of a tableau pile are noted.
            var aces = Enumerable.Range(0, 7).Select(p => Pile(screen, p).Last()).Where(c => c.Rank == 1).ToList();
            if (aces.Count == 0) continue;
            // B sends from the stock, and every playable ace is expected on a foundation
            // afterwards.
            screen = game.Screen("b; wait 2");
            // A foundation shows its top card, which is of the ace's suit.
            var foundations = Cards(screen).Where(c => c.Y == 10 && c.X >= 140 && c.FaceUp).Select(c => Regex.Replace(c.Name, "\\d", "")).ToList();
            Assert.All(aces, ace => Assert.Contains(Regex.Replace(ace.Name, "\\d", ""), foundations));
            Assert.DoesNotContain(Enumerable.Range(0, 7).SelectMany(p => Pile(screen, p)), c => c.FaceUp && c.Rank == 1);
            return;
        }
        Assert.Fail("no deal showed an ace");
    }

    /// <summary>
    /// The moves of a game won on the deal of seed 26, found by playing it from its screens.
    /// </summary>
    [Fact]
    public void AWonGameSaysSoAndADealsAFreshOne()
    {
        using var device = new Device();
        device.Variables["DECKLIB_SEED"] = "26";
        // The move script is read from the test output's Data folder and ends in a win. The deal
        // matches it only under seed 26.
        string moves = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", "solitaire-win-seed26.txt"));
        var screens = Device.Screens(device.Run(moves + "\nwait 5; screen; a; wait 60; screen"));
        Assert.Contains("\"Your time: ", screens[0]);
        // "You win!" is centred like the score under it.
        var content = new ContentManager(null, "Content");
        var win = Regex.Match(screens[0], "\"You win!\" (\\d+),");
        var line = Regex.Match(screens[0], "\"(Your score: \\d+)\" (\\d+),");
        // A centre is the left x plus half the measured width. The two centres may differ by at
        // most one pixel.
        float winCentre = int.Parse(win.Groups[1].Value) + content.Load<SpriteFont>("Spritefonts/Segoe14").MeasureString("You win!").X / 2;
        float lineCentre = int.Parse(line.Groups[2].Value) + content.Load<SpriteFont>("Spritefonts/Segoe12").MeasureString(line.Groups[1].Value).X / 2;
        Assert.InRange(winCentre - lineCentre, -1, 1);
        // A won game shows the four kings on top of the foundations.
        Assert.Equal(4, Cards(screens[0]).Count(c => c.Y == 10 && c.X >= 140 && c.Rank == 13));
        Assert.DoesNotContain("You win!", screens[1]);
        for (int pile = 0; pile < 7; pile++)
            Assert.Equal(pile + 1, Pile(screens[1], pile).Count);
    }

    [Fact]
    public void TheGuidePausesTheGameAndThePauseMenuLeadsOn()
    {
        using var device = new Device();
        // Guide then back shows the pause menu, and A resumes the game. Two ups and A open the
        // credits, and back leads to Settings. After a new deal, one up and A go back to the main
        // menu.
        var screens = Device.Screens(device.Run(Deal + "; guide; wait 5; back; wait 20; screen; a; wait 20; screen; "
            + "guide; wait 3; back; wait 20; up; up; a; wait 40; screen; back; wait 40; screen; "
            + "back; wait 40; up; up; up; up; up; a; wait 20; a; wait 90; guide; wait 3; back; wait 20; up; a; wait 60; screen"));
        Assert.Contains("\"Paused\"", screens[0]);
        Assert.Contains("\"Go Back to Menu\"", screens[0]);
        Assert.DoesNotContain("Paused", screens[1]);
        Assert.Contains("\"Score: 0\" 245,220", screens[1]);
        Assert.Contains("\"Credits and Instructions\"", screens[2]);
        // The credits page draws the render target at 0,0, not at the 40,40 the game uses.
        Assert.Contains("[render target] 0,0", screens[2]);
        Assert.Contains("Global Settings:", screens[3]);
        Assert.Contains("Welcome, Bob Dole!", screens[4]);
        Assert.Contains("[render target] 0,0", screens[4]);
    }

    [Fact]
    public void OptionsAreSavedShownAfterARestartAndTheNextGameUsesThem()
    {
        using var device = new Device();
        device.Settings(s => s.Settings_GameSetVisible = true);
        // Thirteen downs in Settings open the Solitaire options.
        const string options = "wait 20; up; up; a; wait 20; " + "down; down; down; down; down; down; down; down; down; down; down; down; down; a; wait 30; ";
        // On a fresh device the options screen shows the score that the game plays with.
        // Then: score to Vegas, time on, draw three, and Done.
        var screens = Device.Screens(device.Run(options + "screen; down; down; down; right; down; right; down; down; right; down; down; down; a; wait 30"));
        Assert.Contains("\"Score: <On>\"", screens[0]);
        // A second Run reopens the options to show that the changes were kept.
        string shown = Device.Screens(device.Run(options + "screen"))[0];
        Assert.Contains("\"Score: <Vegas>\"", shown);
        Assert.Contains("\"Timer: On\"", shown);
        Assert.Contains("\"Draw: Three\"", shown);
        screens = Device.Screens(device.Run(Deal + "; screen; a; wait 2; screen"));
        // Under Vegas scoring the first deal shows a balance of 52 in brackets.
        Assert.Contains("\"Balance: ($52)\"", screens[0]);
        Assert.Contains("\"Time: ", screens[0]);
        // Draw three fans three cards on the waste.
        Assert.Equal(3, Cards(screens[1]).Count(c => c.Y == 10 && c.X >= 50 && c.X <= 80 && c.FaceUp));
        // Options left as they were keep the Vegas balance for the next deal.
        screens = Device.Screens(device.Run(Deal + "; guide; wait 3; back; wait 20; up; a; wait 60; " + options.Substring(8)
            + "down; down; down; down; down; down; down; down; down; a; wait 30; back; wait 60; up; up; up; up; up; a; wait 20; a; wait 90; screen"));
        Assert.Contains("\"Balance: ($104)\"", screens[0]);
    }

    [Fact]
    public void HoldingAPausesAndResumesTheMusic()
    {
        using var device = new Device();
        // Each song is given as fields split by bars, with the length in minutes and seconds.
        device.Songs("Song One|Artist A|Album X|Rock|3:00|1");
        // Plays the library from the blade, then holds A in the game, leaves it and opens Now Playing.
        const string play = "wait 20; a; wait 50; a; down; a; down; a; back; back; wait 5; back; wait 30; up; up; up; up; up; a; wait 20; a; wait 90; ";
        const string leave = "guide; wait 3; back; wait 20; up; a; wait 40; a; wait 60; screen; wait 60; screen";
        var screens = Device.Screens(device.Run(play + "hold a 100; " + leave));
        // Reads the mm:ss before " -- " on Now Playing.
        string Clock(string screen) => Regex.Match(screen, "\"(\\d\\d:\\d\\d) -- ").Groups[1].Value;
        // After one hold of A the clock is the same on two screens 60 apart, so the music is
        // paused. After a second hold it moves again.
        Assert.Equal(Clock(screens[0]), Clock(screens[1]));
        screens = Device.Screens(device.Run(play + "hold a 100; hold a 100; " + leave));
        Assert.NotEqual(Clock(screens[0]), Clock(screens[1]));
    }

    [Fact]
    public void ASecondAWithinASecondSendsTheCardToAFoundation()
    {
        using var device = new Device();
        // This deal has the ace of spades on the third pile.
        device.Variables["DECKLIB_SEED"] = "5";
        // Right and two downs reach pile 2, where this seed puts the ace. A, a long wait and A
        // leave it on its pile, while two quick presses send it to the foundation at 140,10.
        var screens = Device.Screens(device.Run(Deal + "; right; down; down; a; wait 40; a; wait 2; screen; a; a; wait 2; screen"));
        Assert.Equal("spade1", Pile(screens[0], 2).Last().Name);
        Assert.Contains("[Sprites/Solitaire/Custom Cards/spade1] 140,10", screens[1]);
        Assert.NotEqual("spade1", Pile(screens[1], 2).Last().Name);
    }

    [Fact]
    public void TheGamePlaysTheNextSongOfTheChosenList()
    {
        using var device = new Device();
        device.Songs("Song One|Artist A|Album X|Rock|0:02|1", "Song Two|Artist B|Album Y|Pop|2:00|2", "Song Three|Artist A|Album X|Rock|3:00|3",
            "Song Four|Artist A|Album X|Rock|3:00|4");
        // MusicEngineNumber 3 is the setting under which the test expects the game to follow the
        // chosen list.
        device.Settings(s => s.MusicEngineNumber = 3);
        // Artists, Artist A, Song One; then the game, and later Now Playing.
        const string play = "wait 20; down; a; wait 20; a; wait 20; a; wait 20; a; wait 5; back; wait 20; back; wait 20; back; wait 20; "
            + "up; up; up; up; up; up; a; wait 20; a; wait 90; ";
        const string nowPlaying = "guide; wait 3; back; wait 20; up; a; wait 40; a; wait 60; screen";
        // Once Song One has ended during the game, the next song of that list, Song Three, is
        // playing.
        Assert.Contains("\"Song Three\"", Device.Screens(device.Run(play + "wait 60; " + nowPlaying))[0]);
        // Holding right goes on to the next song as well.
        Assert.Contains("\"Song Four\"", Device.Screens(device.Run(play + "wait 60; hold right 100; " + nowPlaying))[0]);
    }

    [Fact]
    public void ARepeaterPadSoundsOncePerPressAndDrawsOnlyWhilePressed()
    {
        // Press plays this static sound, so it is set before any pad is pressed.
        RepeaterButton.Sound = new ContentManager(null, "Content").Load<SoundEffect>("Sounds/select");
        var batch = new SpriteBatch(new GraphicsDevice(240, 320));
        var pad = new RepeaterButton(new Texture2D("pad", 40, 40), 0.5f);
        // Stand.Frame gives what the action drew or played, in order. An unpressed pad draws
        // nothing.
        var drawn = Stand.Frame(() => pad.Draw(batch, new Vector2(30, 60)));
        Assert.Empty(drawn);
        // Two presses in one frame sound only once, and the pad then draws where asked.
        drawn = Stand.Frame(() => { pad.Press(true); pad.Press(true); pad.Draw(batch, new Vector2(30, 60)); });
        Assert.Equal(new[] { "(sound Sounds/select)", "[pad] 30,60" }, drawn);
        pad.Release();
        Assert.Empty(Stand.Frame(() => pad.Draw(batch, new Vector2(30, 60))));
        // A down-style pad draws itself on the press, where it was last drawn.
        var down = new RepeaterButton(new Texture2D("down", 40, 40), 0.5f, true);
        Stand.Frame(() => down.Draw(batch, new Vector2(70, 20)));
        Assert.Equal(new[] { "[down] 70,20" }, Stand.Frame(() => down.Press(false)));
    }
}
