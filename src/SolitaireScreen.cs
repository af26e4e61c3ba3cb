#region File Description
//-----------------------------------------------------------------------------
// SolitaireScreen.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
#endregion

namespace ZuneTools
{
    /// <summary>
    /// Runs one game of Klondike-style solitaire on a rotated 320x240 screen, plus music controls
    /// for the media library. Thirteen card arrays form the table, reached by index through
    /// intToDeck: 0 is the stock, 1 the waste, 2 to 8 the seven tableau piles and 9 to 12 the
    /// foundations. Each array is 1-based, and value 0 in slot 1 means the pile is empty.
    /// HandleInput turns buttons into cursor moves, picks and drops: setSelected lifts cards into
    /// SelCard and SelPile, and cardsBack puts them down and scores the move; positions are then
    /// refreshed and checkWin runs. LoadContent must run first, because it loads the textures and
    /// calls Start, which reads saved options and deals. Options, song state and the carried Vegas
    /// balance are kept on ScreenManager, where they outlast this screen.
    /// </summary>
    internal class SolitaireScreen : GameScreen
    {
        // Declare some basic variables/objects
        Rectangle worldBounds = new Rectangle(0, 0, 320, 240);

        /// <summary>
        /// In fixed movement mode, Pos is the slot index used by intToDeck and Pos2 is the 1-based
        /// row within a pile. In free mode, Position and Velocity are used, and the slot is worked
        /// out from coordinates.
        /// </summary>
        Player cursor;
        /// <summary>
        /// The card carried under the cursor. Its oripos records the slot it came from, so a
        /// refused drop can put it back.
        /// </summary>
        SelectedCard SelCard = new SelectedCard();
        /// <summary>
        /// When a run is lifted, SelPile[0] is the same card as SelCard and the rest follow it in
        /// order. SelPile[1].active is the test used throughout for a held run. Thirteen slots fit
        /// the longest possible face-up run.
        /// </summary>
        SelectedCard[] SelPile = new SelectedCard[13];

        /// <summary>
        /// True while cards are being sent to foundations automatically, which keeps playSound
        /// silent. sendCard(0) sets it and never clears it; HandleInputs clears it after its sweep
        /// loop.
        /// </summary>
        bool sendAll = false;

        /// <summary>
        /// True only until the first Start of this screen instance, so the opening score or Vegas
        /// stake is applied once per deal.
        /// </summary>
        bool gameOver = true;
        int score = 0;

        /// <summary>
        /// Source of the song collections that AdvanceSong, PreviousSong and PlaySong index into.
        /// </summary>
        MediaLibrary library = new MediaLibrary();

        /// <summary>
        /// Stock pile. Slot 0 is unused, and slots 1 to 52 hold the whole deck before the deal;
        /// every other pile array uses the same 1-based layout.
        /// </summary>
        DeckLib.ModifyDeck.card[] deck;
        /// <summary>
        /// Tableau pile n has 13 + n slots: the unused slot 0, up to n - 1 face-down cards from the
        /// deal, and up to 13 face-up cards. For pile1 that is 1 + 0 + 13 = 14; for pile7 it is 1 +
        /// 6 + 13 = 20.
        /// </summary>
        DeckLib.ModifyDeck.card[] pile1;
        DeckLib.ModifyDeck.card[] pile2;
        DeckLib.ModifyDeck.card[] pile3;
        DeckLib.ModifyDeck.card[] pile4;
        DeckLib.ModifyDeck.card[] pile5;
        DeckLib.ModifyDeck.card[] pile6;
        DeckLib.ModifyDeck.card[] pile7;

        /// <summary>
        /// Waste pile. After the deal, 52 - 28 = 24 cards remain in the stock, so 25 slots can hold
        /// all of them here.
        /// </summary>
        DeckLib.ModifyDeck.card[] draw;

        /// <summary>
        /// Each foundation holds one suit of 13 cards plus the unused slot 0.
        /// </summary>
        DeckLib.ModifyDeck.card[] foundation1;
        DeckLib.ModifyDeck.card[] foundation2;
        DeckLib.ModifyDeck.card[] foundation3;
        DeckLib.ModifyDeck.card[] foundation4;

        /// <summary>
        /// Set from checkWin after each refresh. It stops play time and cursor drawing, and makes A
        /// start a new deal.
        /// </summary>
        bool win;

        bool playedWinSound = false;

        /// <summary>
        /// Set when the pause menu opens. Update then applies the changed options once this screen
        /// has focus again.
        /// </summary>
        bool resumeFromPause = false;

        /// <summary>
        /// How many waste cards are shown fanned out, from 0 to 3. Dealing raises it, lifting a
        /// waste card lowers it and returning that card raises it again. It sets the waste's x (50,
        /// 60 or 70) for drawing, hit-testing and the fixed cursor.
        /// </summary>
        int draw3status = 0;

        /// <summary>
        /// Cycles from 0 to 2 seconds after a win and picks the flashing colour of the win text.
        /// </summary>
        float wintimer=0;
        /// <summary>
        /// Seconds of active play before the win. It drives the HUD clock and the hold and
        /// double-press timing in HandleInputs.
        /// </summary>
        float timer=0;

        /// <summary>
        /// The value of timer when the idle screen was last made visible; HandleInput compares the
        /// whole seconds of both.
        /// </summary>
        float drawtimer = 0;

        /// <summary>
        /// The Current textures are the ones drawn. ApplyStyle points them at the Normal, Big or
        /// Custom set chosen by solitairegamestyle.
        /// </summary>
        Texture2D cursorNormalTexture;
        Texture2D cursorBigTexture;
        Texture2D cursorCustomTexture;
        Texture2D cursorCurrentTexture;

        Texture2D blankNormalTexture;
        Texture2D blankBigTexture;
        Texture2D blankCustomTexture;
        Texture2D blankCurrentTexture;

        /// <summary>
        /// Indexed by card value. Slot 0 is the card back, 1 to 13 are hearts, 14 to 26 diamonds,
        /// 27 to 39 clubs and 40 to 52 spades, as the Load methods fill them.
        /// </summary>
        Texture2D[] cardNormalTexture;
        Texture2D[] cardBigTexture;
        Texture2D[] cardCustomTexture;
        Texture2D[] cardCurrentTexture;

        /// <summary>
        /// Loaded only with the custom style. DrawBackground uses a plain colour while it is null.
        /// </summary>
        Texture2D customBackground;

        /// <summary>
        /// One flag for each style index from 0 to 2, so switching back to a style already loaded
        /// skips reloading its textures.
        /// </summary>
        bool[] styleLoaded = new bool[3];

        /// <summary>
        /// Asks HandleInput for one refresh of positions and visibility; Draw clears it.
        /// </summary>
        bool queueDraw = true;

        SoundEffect soundwin;
        SoundEffect soundselect;
        SoundEffect soundcantselect;

        /// <summary>
        /// Storage device taken from ScreenManager in Start. The Load methods skip their file reads
        /// when it is null.
        /// </summary>
        StorageDevice device;

        /// <summary>
        /// Start times of timed inputs: 0 click hold, 1 down, 2 left, 3 right, 4 up, and 5 the last
        /// A press for a double press. Zero means nothing is being timed.
        /// </summary>
        float[] lasttimer = new float[6];

        Random random = new Random();

        /// <summary>
        /// Sets up an empty table for one deal. Textures, options and the deal itself wait for
        /// LoadContent and Start, which use the ScreenManager content.
        /// </summary>
        public SolitaireScreen(ScreenManager screenManager)
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);

            // In free mode the cursor starts in the middle of the play area, at (160, 120).
            cursor = new Player(worldBounds.Width / 2, worldBounds.Height / 2);

            cursor.Pos2 = 1;

            styleLoaded[0] = false;
            styleLoaded[1] = false;
            styleLoaded[2] = false;

            for (int x = 0; x < 13; x++)
            {
                SelPile[x] = new SelectedCard();
                SelPile[x].active = false;
            }

            deck = new DeckLib.ModifyDeck.card[53];
            draw = new DeckLib.ModifyDeck.card[25];

            pile1 = new DeckLib.ModifyDeck.card[14];
            pile2 = new DeckLib.ModifyDeck.card[15];
            pile3 = new DeckLib.ModifyDeck.card[16];
            pile4 = new DeckLib.ModifyDeck.card[17];
            pile5 = new DeckLib.ModifyDeck.card[18];
            pile6 = new DeckLib.ModifyDeck.card[19];
            pile7 = new DeckLib.ModifyDeck.card[20];

            foundation1 = new DeckLib.ModifyDeck.card[14];
            foundation2 = new DeckLib.ModifyDeck.card[14];
            foundation3 = new DeckLib.ModifyDeck.card[14];
            foundation4 = new DeckLib.ModifyDeck.card[14];

            deckMod = new DeckLib.ModifyDeck();

            screenManager.IsRotated = true;

            // The screen enters play as soon as it is built.
            screenManager.solitaireState = SolitaireState.Playing;
            // Options changed before this game are already in force, so none asks for a redeal.
            screenManager.changecolor = screenManager.changedraw = screenManager.changemove = screenManager.changescore =
                screenManager.changesound = screenManager.changestyle = screenManager.changetimer = false;

            // Clears any leftover velocity so the cursor starts still.
            if (cursor.Velocity != new Vector2(0, 0))
                queueDraw = true;

            cursor.Velocity.X = 0;
            cursor.Velocity.Y = 0;
        }

        /// <summary>
        /// Tries to move the top card of slot deck to a foundation, and returns true when it moved.
        /// Slot 0 means the waste and every tableau pile in turn; it returns true if at least one
        /// card moved, so callers repeat it until a sweep moves nothing. When a card is already
        /// held, that card is dropped on the first foundation that takes it, and false is returned
        /// either way.
        /// </summary>
        private bool sendCard(int deck)
        {
            int count = 0;

            // A negative slot, such as -1 from getSelDeck when the cursor is off the table, moves
            // nothing.
            if (deck < 0)
                return false;

            if (deck == 0)
            {
                // Mutes sounds for the whole sweep. Nested calls save and restore this flag, and
                // the caller turns it off at the end.
                sendAll = true;

                // Slots 1 to 8 are the waste and the seven tableau piles.
                for (int x = 1; x < 9; x++) 
                    if (sendCard(x)) 
                        count++;

                if (count > 0)
                    return true;
                else return false;
            }
            else
            {
                if (!SelCard.active)
                {
                    // Only a face-up top card can be sent, and nothing is sent from a foundation
                    // (above 8).
                    if (!intToDeck(deck)[deckMod.getTopCard(intToDeck(deck)).index].visible || deck > 8) 
                        return false;
                    
                    // Passing false makes setSelected lift only the top card, never a run, so a
                    // single card is tested against the foundations.
                    setSelected(deck, deckMod.getTopCard(intToDeck(deck)).index, false);

                    if (!SelCard.active) 
                        return false;

                    // Foundations are tried in order from 9 to 12, and the first one canSet
                    // accepts takes the card. cardsBack then clears SelCard.active and adds the
                    // score.
                    for (int x = 9; x < 13; x++)
                    {
                        if (canSet(x))
                        {
                            cardsBack(x);
                            break;
                        }
                    }

                    // No foundation took the card, so it goes back where it was lifted from.
                    if (SelCard.active) 
                    {
                        // Muted while it goes back, then the sounds are as they were.
                        bool sending = sendAll;
                        sendAll = true;
                        
                        cardsBack(deck);
                        sendAll = sending;
                        return false;
                    }
                    else return true;
                }
                else
                {
                    // The held card is dropped on the first foundation that accepts it. The result
                    // is false either way, so repeat loops stop here.
                    if (SelCard.active)
                        for (int x = 9; x < 13; x++)
                            if (canSet(x))
                            {
                                cardsBack(x);
                                return false;
                            }
                    return false;
                }
            }
        }

        /// <summary>
        /// Lifts the card at row selected of slot deckindex into SelCard, or the top card when
        /// selected is -1. When pile is true and the chosen card lies below the top, that card and
        /// every card above it move into SelPile and leave the slot. Face-down and empty rows lift
        /// nothing, and SelCard.active is then left as it was.
        /// </summary>
        private void setSelected(int deckindex, int selected, bool pile)
        {
            DeckLib.ModifyDeck.card[] deck = intToDeck(deckindex);
            int selnum = 0;

            if (selected == -1) selected = deckMod.getTopCard(deck).index;
            // Value 0 marks an empty slot, so there is nothing to lift.
            if (deck[selected].value == 0) return;

            if (deck[selected].visible)
            {
                SelCard = new SelectedCard(deck[selected]);
                
                // The chosen card is the top card (compared by value), or a single card was asked
                // for; either way only one card leaves the slot.
                if (deckMod.getTopCard(deck).value == deck[selected].value || !pile)
                {
                    // Lifting from the waste narrows its shown fan. cardsBack widens it again if
                    // the card returns there.
                    if (deckindex == 1) 
                        draw3status--;

                    // Lifting from a foundation undoes its points: -5 in Vegas scoring and -10
                    // otherwise. This balances the +5 or +10 given when the card is put back
                    // there.
                    if (deckindex > 8)
                    {
                        if (ScreenManager.solitairescore == 2)
                            addScore(-5);
                        else addScore(-10);
                    }

                    deckMod.removeTopCard(deck);
                }
                else
                {
                    selnum = 0;

                    // Copies cards from the chosen row up to the first empty slot. Example: rows 4
                    // to 6 face up with row 4 chosen gives selnum 3, with SelPile[0] to [2] placed
                    // 10 pixels apart.
                    for (; selected + selnum < deck.Length; selnum++)
                    {
                        if (deck[selected + selnum].value == 0) 
                            break;

                        SelPile[selnum] = new SelectedCard(deck[selected + selnum]);

                        // These are starting offsets only; updateCards places the run relative to
                        // the cursor on the next refresh.
                        SelPile[selnum].Position.X = (int)cursor.Position.X - 20;
                        SelPile[selnum].Position.Y = (int)cursor.Position.Y - 25 + (10 * selnum);
                    }

                    // Removes selnum cards from the top. These are exactly the cards just copied,
                    // because the copy ran to the end of the pile.
                    for (int x = 0; x < selnum; x++)
                        deckMod.removeTopCard(deck);
                }

                SelCard.active = true;
                // oripos is the slot cardsBack returns the cards to when a drop is refused.
                SelCard.oripos = deckindex;
                SelCard.Texture = cardCurrentTexture[SelCard.index];
            }
        }

        /// <summary>
        /// Handles a first A press. With nothing held, it deals from the stock, recycles the waste,
        /// or lifts a card or run. With a card held, it drops the card on the slot under the cursor
        /// when canSet allows, and otherwise sends it back where it came from.
        /// </summary>
        private void checkSelectCard()
        {
            int deckindex = getSelDeck();
            int selected = getSelCard(deckindex);

            // In free mode, getSelCard returns 0 when the cursor is over a tableau column but on
            // no card and outside the empty-pile band, so the press has no target.
            if (selected == 0)
            {
                selected = -1;
                deckindex = -1;
            }

            if (!SelCard.active)
            {
                // Pressing an empty waste acts like pressing the stock.
                if (deckindex == 0 || (deckindex == 1 && intToDeck(1)[1].value == 0))
                {
                    draw3status = 0;

                    // The stock is empty, so the waste is turned back over into the stock.
                    if (deck[1].value == 0)
                    {
                        // In Vegas scoring with single-card draw, the stock is gone through only
                        // once, so nothing happens here.
                        if (ScreenManager.solitairescore == 2 && !ScreenManager.solitairedraw3)
                            return;

                        // Other modes charge 100 points for each recycle, floored at 0 by
                        // addScore; recycling an empty waste is free. Example: a score of 60
                        // becomes 0.
                        if (draw[1].value != 0 && ScreenManager.solitairescore != 2)
                            addScore(-100);

                        // Moves cards one at a time until the waste's first slot is empty.
                        while (draw[1].value != 0)
                            deckMod.transferCard(draw, deck, false);
                    }
                    else
                    {
                        playSound(soundselect);
                     
                        // Each dealt card is turned face up and widens the fan by one.
                        deckMod.transferCard(deck, draw);
                        deckMod.flipCard(deckMod.getTopCard(draw).index, draw);
                      
                        draw3status++;
                  
                        // Draw-three deals up to two more cards and stops early when the stock
                        // runs out, so draw3status ends between 1 and 3.
                        if (ScreenManager.solitairedraw3)
                        {
                            if (deck[1].value == 0) return;
                            deckMod.transferCard(deck, draw);
                            deckMod.flipCard(deckMod.getTopCard(draw).index, draw);
                            
                            draw3status++;

                            if (deck[1].value == 0) return;
                            deckMod.transferCard(deck, draw);
                            deckMod.flipCard(deckMod.getTopCard(draw).index, draw);

                            draw3status++;
                        }
                    }

                }
                else
                {
                    // No target, so there is nothing to lift.
                    if (deckindex == -1)
                        return;

                    if (intToDeck(deckindex)[1].value == 0)
                        return;

                    // Passing true allows a whole run to be lifted when the row is below the top
                    // card.
                    setSelected(deckindex, selected, true);
                    playSound(soundselect);
                }
            }
            else
            {
                // selected is -1 for the stock, the waste and no target, all below 9, so the card
                // goes home. Foundations also give -1, but they are tested with canSet below.
                if (selected == -1 && deckindex < 9) 
                    cardsBack(SelCard.oripos);

                else if (canSet(deckindex)) 
                    cardsBack(deckindex);
                else cardsBack(SelCard.oripos);
            }
        }

        /// <summary>
        /// Reports a win when the stock, the waste and all seven tableau piles are empty, which
        /// leaves all 52 cards on the foundations. The win sound plays once per screen.
        /// </summary>
        private bool checkWin()
        {
            // The last card still held is not on a foundation yet.
            if (SelCard.active)
                return false;

            // Checks slots 0 to 8; the foundations are not checked.
            for (int x = 0; x < 9; x++)
                if (!isDeckEmpty(intToDeck(x)))
                    return false;

            if (!playedWinSound)
            {
                playedWinSound = true;
                playSound(soundwin);
            }
            return true;
        }

        /// <summary>
        /// Returns the row the cursor points at in tableau slot deckindex, or -1 for any other
        /// slot. Fixed mode uses Pos2. Free mode finds the card whose 50-pixel-tall face covers the
        /// cursor's y, returning -2 for the empty-pile band and 0 for nothing.
        /// </summary>
        private int getSelCard(int deckindex)
        {
            if (deckindex < 2 || deckindex > 8) return -1;

            if (!ScreenManager.solitairemove) return cursor.Pos2;

            int num = 0;

            // Cards overlap 10 pixels apart, so several can match, and the last match (the one
            // drawn on top) wins. Example: with cards at y 70, 80 and 90 and the cursor at 95, all
            // three match and the card at 90 is chosen; at 75, only the card at 70 matches.
            foreach (DeckLib.ModifyDeck.card c in intToDeck(deckindex))
            {
                if (c.value == 0) continue;
                if (cursor.Position.Y > c.position.Y && cursor.Position.Y < c.position.Y + 50) num = c.index;
            }

            // No card matched, but the cursor is in the band where an empty pile's blank is drawn,
            // between y 70 and 120.
            if (num == 0 && cursor.Position.Y > 70 && cursor.Position.Y < 70 + 50) num = -2;

            return num;
        }

        /// <summary>
        /// Maps the cursor to a slot index, or -1. Fixed mode returns Pos directly. Free mode first
        /// tests the cursor's horizontal centre and top edge against the 40x50 card areas of the
        /// top row, then against the tableau columns' x ranges.
        /// </summary>
        private int getSelDeck()
        {
            if (!ScreenManager.solitairemove) return cursor.Pos;

            // The horizontal centre of the cursor.
            int pos = (int)cursor.Position.X + (int)cursor.Width / 2;
            int posY = (int)cursor.Position.Y;

            if (isInside(pos, posY, 5, 10)) return 0;

            // The waste's hit area follows its top card as the fan grows: x 50 for up to one card,
            // 60 for two and 70 for three, matching where DrawCards draws it.
            if (draw3status == 0 || draw3status == 1)
                if (isInside(pos, posY, 50, 10)) return 1;

            if (draw3status == 2)
                if (isInside(pos, posY, 50 + 10, 10)) return 1;

            if (draw3status == 3)
                if (isInside(pos, posY, 50 + 20, 10)) return 1;

            if (isInside(pos, posY, 140, 10)) return 9;
            if (isInside(pos, posY, 185, 10)) return 10;
            if (isInside(pos, posY, 230, 10)) return 11;
            if (isInside(pos, posY, 275, 10)) return 12;

            // Columns are tested on x alone, so any point outside the top-row areas falls through
            // to the column below it. Example: a centre x of 120 at y 15 misses the waste and the
            // foundations, so the result is 4.
            if (isBetween(pos, 5, 45)) return 2;
            if (isBetween(pos, 50, 90)) return 3;
            if (isBetween(pos, 95, 135)) return 4;
            if (isBetween(pos, 140, 180)) return 5;
            if (isBetween(pos, 185, 225)) return 6;
            if (isBetween(pos, 230, 265)) return 7;
            if (isBetween(pos, 275, 305)) return 8;

            return -1;
        }

        /// <summary>
        /// Drops SelCard, and any run in SelPile, onto slot deckindex without checking the rules;
        /// callers test canSet first or pass the origin slot. It scores the move, turns up a newly
        /// exposed card on the origin pile, and clears SelCard and SelPile.
        /// </summary>
        private void cardsBack(int deckindex)
        {
            DeckLib.ModifyDeck.card[] deck = intToDeck(deckindex);

            // A return to the origin plays the refusal sound, unless the fixed cursor is on that
            // slot, in which case the normal select sound plays.
            if (deckindex == SelCard.oripos)
            {
                if (SelCard.oripos != cursor.Pos) playSound(soundcantselect);
                else playSound(soundselect);
            }
            else playSound(soundselect);

            deckMod.addCard(deck, SelCard.info);

            if (deckindex != SelCard.oripos)
            {
                // A move to a foundation earns +5 in Vegas scoring and +10 otherwise.
                if (deckindex > 8) 
                { 
                    if (ScreenManager.solitairescore == 2)
                        addScore(+5);
                    else addScore(+10); 
                }
                else if (SelCard.oripos == 1) 
                    if (ScreenManager.solitairescore != 2)
                        addScore(+5);
            }
            else if (deckindex > 8)
                if (ScreenManager.solitairescore == 2) 
                    addScore(+5); 
                else addScore(+10);

            
            // Starts at 1 because SelPile[0] is the same card as SelCard, which was already added
            // above.
            for (int x = 1; x < 13; x++) 
                if (SelPile[x].active) 
                    deckMod.addCard(deck, SelPile[x].info);

            // Restores the fan width that was lowered when the card was lifted from the waste.
            if (deckindex == 1) 
                draw3status++;

            SelCard.active = false;

            // Moving the last face-up card off a pile turns the next one up, for +5 outside Vegas.
            // For a card put back on its own pile, the top card is already face up, and a pile
            // left empty has nothing to turn.
            if (!deckMod.getTopCard(intToDeck(SelCard.oripos)).visible && deckMod.getTopCard(intToDeck(SelCard.oripos)).value != 0)
            {
                if (ScreenManager.solitairescore != 2)
                    addScore(5);
                deckMod.flipCard(deckMod.getTopCard(intToDeck(SelCard.oripos)).index, intToDeck(SelCard.oripos));
            }

            for (int x = 0; x < 13; x++) 
                SelPile[x].active = false;
        }
  
        /// <summary>
        /// Reads every saved option into ScreenManager and restores any carried Vegas balance;
        /// -1000 marks that no balance is carried. Start calls this only while
        /// solitaireoptionsloaded is false, and the flag is set at the end.
        /// </summary>
        private void LoadOptions()
        {
            LoadStyle();
            LoadColor();
            LoadSound();
            LoadTimer();
            ScreenManager.solitairemove = LoadMove();
            ScreenManager.solitairescore = LoadScore();
            ScreenManager.solitairedraw3 = LoadDraw();

            if (ScreenManager.solitairecumscore != -1000)
                score = ScreenManager.solitairecumscore;

            ScreenManager.solitaireoptionsloaded = true;
        }

        /// <summary>
        /// Every option is read from the "ZuneSolitaire" container, where the options screen
        /// writes them. The colour index is turned into the table colour as the options screen
        /// does.
        /// </summary>
        private void LoadColor()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "color.txt")))
                {
                    StreamReader FileReader = null;

                    try
                    {
                        FileReader = new StreamReader((Path.Combine(container.Path, "color.txt")));
                        
                        // Parsed with the invariant culture. A missing file leaves the index
                        // unchanged, while text that fails to parse sets it to 7.
                        ScreenManager.solitairebgindex = Int32.Parse(FileReader.ReadToEnd(), System.Globalization.CultureInfo.InvariantCulture);
                    }

                    catch
                    {
                        ScreenManager.solitairebgindex = 7;
                    }

                    finally
                    {
                        if (FileReader != null)
                        {
                            FileReader.Close();
                            FileReader.Dispose();
                        }
                    }
                }

                container.Dispose();
            }
            // Runs even without a storage device, so the table colour always follows the current
            // index.
            new SolitaireSettings(ScreenManager).updateColor();
        }

        /// <summary>
        /// Reads the card style index from style.txt. Text that fails to parse selects style 2; a
        /// missing file or device leaves the current style alone.
        /// </summary>
        private void LoadStyle()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "style.txt")))
                {
                    StreamReader FileReader = null;

                    try
                    {
                        FileReader = new StreamReader((Path.Combine(container.Path, "style.txt")));

                        ScreenManager.solitairegamestyle = Int32.Parse(FileReader.ReadToEnd());
                    }

                    catch
                    {
                        ScreenManager.solitairegamestyle = 2;
                    }

                    finally
                    {
                        if (FileReader != null)
                        {
                            FileReader.Close();
                            FileReader.Dispose();
                        }
                    }
                }

                container.Dispose();
            }
        }

        /// <summary>
        /// Reads the sound on/off flag. Text that is not a Boolean turns sound off, and a missing
        /// file keeps the current setting.
        /// </summary>
        private void LoadSound()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "sound.txt")))
                {
                    StreamReader FileReader = null;

                    try
                    {
                        FileReader = new StreamReader((Path.Combine(container.Path, "sound.txt")));

                        ScreenManager.solitairesound = Boolean.Parse(FileReader.ReadToEnd());
                    }

                    catch
                    {
                        ScreenManager.solitairesound = false;
                    }

                    finally
                    {
                        if (FileReader != null)
                        {
                            FileReader.Close();
                            FileReader.Dispose();
                        }
                    }
                }

                container.Dispose();
            }
        }

        /// <summary>
        /// Returns the scoring mode, or 1 when nothing is stored or the text cannot be parsed. The
        /// HUD shows a score for mode 1 and a dollar balance for mode 2 (Vegas); any other value
        /// shows neither.
        /// </summary>
        private int LoadScore()
        {
            int score = 1;

            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "score.txt")))
                {
                    StreamReader FileReader = null;

                    try
                    {
                        FileReader = new StreamReader((Path.Combine(container.Path, "score.txt")));

                        score = Int32.Parse(FileReader.ReadToEnd());
                    }

                    catch
                    {
                        score = 1;
                    }

                    finally
                    {
                        if (FileReader != null)
                        {
                            FileReader.Close();
                            FileReader.Dispose();
                        }

                    }
                }

                container.Dispose();
            }

            return score;
        }

        /// <summary>
        /// Reads whether the play clock is shown. Text that fails to parse hides it, and a missing
        /// file leaves it unchanged.
        /// </summary>
        private void LoadTimer()
        {
            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "timer.txt")))
                {
                    StreamReader FileReader = null;

                    try
                    {
                        FileReader = new StreamReader((Path.Combine(container.Path, "timer.txt")));

                        ScreenManager.solitairetimer = Boolean.Parse(FileReader.ReadToEnd());
                    }

                    catch
                    {
                        ScreenManager.solitairetimer = false;
                    }

                    finally
                    {
                        if (FileReader != null)
                        {
                            FileReader.Close();
                            FileReader.Dispose();
                        }
                    }
                }

                container.Dispose();
            }
        }

        /// <summary>
        /// Returns true for draw-three, and false when the file is missing or cannot be parsed.
        /// </summary>
        private bool LoadDraw()
        {
            bool draw = false;

            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "draw.txt")))
                {
                    StreamReader FileReader = null;

                    try
                    {
                        FileReader = new StreamReader((Path.Combine(container.Path, "draw.txt")));

                        draw = Boolean.Parse(FileReader.ReadToEnd());
                    }

                    catch
                    {
                        draw = false;
                    }

                    finally
                    {
                        if (FileReader != null)
                        {
                            FileReader.Close();
                            FileReader.Dispose();
                        }
                    }
                }

                container.Dispose();
            }

            return draw;
        }

        /// <summary>
        /// Returns true for free cursor movement. It returns false, meaning fixed slot-to-slot
        /// movement, when the file is missing or cannot be parsed.
        /// </summary>
        private bool LoadMove()
        {
            bool move = false;

            if (device != null)
            {
                StorageContainer container = device.OpenContainer("ZuneSolitaire");

                if (File.Exists(Path.Combine(container.Path, "move.txt")))
                {
                    StreamReader FileReader = null;

                    try
                    {
                        FileReader = new StreamReader((Path.Combine(container.Path, "move.txt")));

                        move = Boolean.Parse(FileReader.ReadToEnd());
                    }

                    catch
                    {
                        move = false;
                    }

                    finally
                    {
                        if (FileReader != null)
                        {
                            FileReader.Close();
                            FileReader.Dispose();
                        }
                    }
                }

                container.Dispose();
            }

            return move;
        }

        /// <summary>
        /// Loads the normal-size set: the cursor, the blank slot, the card back at 0 and the 52
        /// faces. Texture names combine the suit with the rank within it. Example: x = 30 is past
        /// 26, so it loads club 30 - 26 = 4.
        /// </summary>
        private void LoadNormalCards()
        {
            string path = @"Sprites/Solitaire/Normal Cards/";
            
            cursorNormalTexture = ScreenManager.Game.Content.Load<Texture2D>(path + "cursor");
            blankNormalTexture = ScreenManager.Game.Content.Load<Texture2D>(path + "blank");
            
            cardNormalTexture[0] = ScreenManager.Game.Content.Load<Texture2D>(path + "back");

            for (int x = 1; x <= 52; x++)
            {
                if (x < 14)
                    cardNormalTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "heart" + x.ToString());
                else if (x < 27)
                    cardNormalTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "diamond" + (x - 13).ToString());
                else if (x < 40)
                    cardNormalTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "club" + (x - 26).ToString());
                else
                    cardNormalTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "spade" + (x - 39).ToString());

                // Marks the style currently chosen in ScreenManager as loaded; the flag is set on
                // every pass of the loop.
                styleLoaded[ScreenManager.solitairegamestyle] = true;
            }
        }

        /// <summary>
        /// Same layout as the normal set, read from the Big Cards folder.
        /// </summary>
        private void LoadBigCards()
        {
            string path = @"Sprites/Solitaire/Big Cards/";

            cursorBigTexture = ScreenManager.Game.Content.Load<Texture2D>(path + "cursor");
            blankBigTexture = ScreenManager.Game.Content.Load<Texture2D>(path + "blank");

            cardBigTexture[0] = ScreenManager.Game.Content.Load<Texture2D>(path + "back");

            for (int x = 1; x <= 52; x++)
            {
                if (x < 14)
                    cardBigTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "heart" + x.ToString());
                else if (x < 27)
                    cardBigTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "diamond" + (x - 13).ToString());
                else if (x < 40)
                    cardBigTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "club" + (x - 26).ToString());
                else
                    cardBigTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "spade" + (x - 39).ToString());
            }

            styleLoaded[ScreenManager.solitairegamestyle] = true;
        }

        /// <summary>
        /// Same layout, read from the Custom Cards folder, plus the full-screen background that
        /// only this style draws.
        /// </summary>
        private void LoadCustomCards()
        {
            string path = @"Sprites/Solitaire/Custom Cards/";

            customBackground = ScreenManager.Game.Content.Load<Texture2D>(path + "background");

            cursorCustomTexture = ScreenManager.Game.Content.Load<Texture2D>(path + "cursor");
            blankCustomTexture = ScreenManager.Game.Content.Load<Texture2D>(path + "blank");

            cardCustomTexture[0] = ScreenManager.Game.Content.Load<Texture2D>(path + "back");

            for (int x = 1; x <= 52; x++)
            {
                if (x < 14)
                    cardCustomTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "heart" + x.ToString());
                else if (x < 27)
                    cardCustomTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "diamond" + (x - 13).ToString());
                else if (x < 40)
                    cardCustomTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "club" + (x - 26).ToString());
                else
                    cardCustomTexture[x] = ScreenManager.Game.Content.Load<Texture2D>(path + "spade" + (x - 39).ToString());
            }

            styleLoaded[ScreenManager.solitairegamestyle] = true;
        }

        /// <summary>
        /// Allocates the four 53-entry texture tables (the back plus 52 faces), loads the current
        /// style's set and the sounds, then calls Start to read options and deal. Start depends on
        /// these textures: ApplyStyle copies them, and the cursor size comes from the cursor
        /// texture. If reading options changes the style, Start loads that set as well.
        /// </summary>
        public override void LoadContent()
        {
            cardNormalTexture = new Texture2D[53];
            cardBigTexture = new Texture2D[53];
            cardCustomTexture = new Texture2D[53];
            cardCurrentTexture = new Texture2D[53];

            switch (ScreenManager.solitairegamestyle)
            {
                case 0:
                    LoadNormalCards();
                    break;

                case 1:
                    LoadBigCards();
                    break;

                case 2:
                    LoadCustomCards();
                    break;
            }

            styleLoaded[ScreenManager.solitairegamestyle] = true;
            
            soundselect = ScreenManager.Game.Content.Load<SoundEffect>("Sounds/select");
            soundcantselect = ScreenManager.Game.Content.Load<SoundEffect>("Sounds/cantselect");
            soundwin = ScreenManager.Game.Content.Load<SoundEffect>("Sounds/win");

            base.LoadContent();
            Start();
        }

        public override void UnloadContent()
        {
            base.UnloadContent();
        }

        /// <summary>
        /// Turns one frame of input into actions. Long holds control the music; A picks up and
        /// drops cards, and a double press sends cards to the foundations. SendCard sweeps cards to
        /// the foundations or jumps to the waste, the guide or a win leads to a pause or a new
        /// deal, and the D-pad moves the cursor. Several branches return early, so later checks are
        /// skipped for that frame.
        /// </summary>
        public void HandleInputs(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // Holding the click for more than 2 seconds of play time toggles the music pause. The
            // first frame of a hold only records the start time and returns, so nothing else is
            // handled that frame. After each action the start is cleared, so a continued hold
            // repeats about every 2 seconds.
            if (input.HoldClick)
            {
                if (lasttimer[0] == 0)
                {
                    lasttimer[0] = timer;
                    return;
                }
                else if (timer - lasttimer[0] > 2)
                {
                    PauseSong();
                    lasttimer[0] = 0;
                }
            }
            else if (lasttimer[0] != 0)
                lasttimer[0] = 0;

            // Only in fixed mode; in free mode the same directions move the cursor continuously.
            if (!ScreenManager.solitairemove)
            {
                if (input.HoldDown)
                {
                    if (lasttimer[1] == 0)
                    {
                        lasttimer[1] = timer;
                        return;
                    }
                    else if (timer - lasttimer[1] > 2)
                    {
                        // Lowers the volume in steps of 0.1, clamped at 0. Example: 0.05 is not
                        // above 0.1, so it drops straight to 0.
                        if (MediaPlayer.Volume > 0.1)
                            MediaPlayer.Volume -= 0.1f;
                        else MediaPlayer.Volume = 0;

                        lasttimer[1] = 0;
                    }
                }
                else if (lasttimer[1] != 0)
                    lasttimer[1] = 0;

                if (input.HoldLeft)
                {
                    if (lasttimer[2] == 0)
                    {
                        lasttimer[2] = timer;
                        return;
                    }
                    else if (timer - lasttimer[2] > 2)
                    {
                        // Same hold timing as the click: more than 2 seconds of holding steps back
                        // one song.
                        PreviousSong();
                        lasttimer[2] = 0;
                    }
                }
                else if (lasttimer[2] != 0)
                    lasttimer[2] = 0;

                if (input.HoldRight)
                {
                    if (lasttimer[3] == 0)
                    {
                        lasttimer[3] = timer;
                        return;
                    }
                    else if (timer - lasttimer[3] > 2)
                    {
                        // More than 2 seconds of holding right skips to the next song.
                        AdvanceSong();

                        lasttimer[3] = 0;
                    }
                }
                else if (lasttimer[3] != 0)
                    lasttimer[3] = 0;

                if (input.HoldUp)
                {
                    if (lasttimer[4] == 0)
                    {
                        lasttimer[4] = timer;
                        return;
                    }
                    else if (timer - lasttimer[4] > 2)
                    {
                        // Raises the volume in steps of 0.1, clamped at 1. Example: 0.95 goes
                        // straight to 1.
                        if (MediaPlayer.Volume < 0.9)
                            MediaPlayer.Volume += 0.1f;
                        else MediaPlayer.Volume = 1;

                        lasttimer[4] = 0;
                    }
                }
                else if (lasttimer[4] != 0)
                    lasttimer[4] = 0;
            }

            if (input.Pressed)
                lasttimer[5] = 0;

            // The first A press selects and starts a one-second window. A second A press within
            // that window auto-sends the current pile to a foundation, and a card still held
            // afterwards is returned. Pressing on the stock always counts as a first press.
            // After a win A deals the next game, below.
            if (input.A_Pressed && !win)
            {
                if (lasttimer[5] == 0 || getSelDeck() == 0)
                {
                    lasttimer[5] = timer;
                    checkSelectCard();
                    return;
                }
                else
                {
                    if (timer - lasttimer[5] < 1)
                    {
                        if (!ScreenManager.solitairemove)
                            sendCard(cursor.Pos);
                        else sendCard(getSelDeck());

                        if (SelCard.active) cardsBack(SelCard.oripos);

                        lasttimer[5] = 0;
                    }
                }
            }
            else if (timer - lasttimer[5] > 1)
                lasttimer[5] = 0;

            // On the stock, SendCard sweeps every possible card to the foundations. Anywhere else,
            // it jumps the cursor to the waste when nothing is held or the held card came from
            // there.
            if (input.SendCard)
            {
                if (!ScreenManager.solitairemove)
                {
                    if (cursor.Pos == 0)
                    {
                        // Repeats whole sweeps until one moves nothing, since a card sent late in
                        // a sweep can free one tried earlier; this is not done while a run is
                        // held. sendAll is cleared afterwards so sound comes back on.
                        if (!SelPile[1].active)
                            do { } while (sendCard(cursor.Pos));
                        sendAll = false;
                    }
                    else if (!SelCard.active || SelCard.oripos == 1)
                    {
                        cursor.Pos = 1;
                        cursor.Pos2 = 1;
                    } 
                }
                else 
                {
                    // Same as above, with the slot found from the cursor's coordinates.
                    if (getSelDeck() == 0)
                    {
                        if (!SelPile[1].active)
                            do { } while (sendCard(getSelDeck()));
                        sendAll = false;
                    }
                    else if (!SelCard.active || SelCard.oripos == 1)
                    {
                        // Places the cursor on the waste's top card, using the same x values as
                        // updateCursorFixedPosition. While a waste card is held, draw3status is
                        // one lower, so the cursor goes where the card was; for example,
                        // draw3status 2 with a held card gives x 80.
                        if (draw3status == 0 || draw3status == 1)
                            cursor.Position = new Vector2(60, 15);

                        if (draw3status == 2 || (draw3status == 1 && SelCard.active ))
                            cursor.Position = new Vector2(70, 15);

                        if (draw3status == 3 || (draw3status == 2 && SelCard.active))
                            cursor.Position = new Vector2(80, 15);
                    }
                }
            }

            // Coming back from the system guide (HoldTriggered) pauses. After a win, that or A deals a
            // new game instead. Before pausing, the Vegas balance is saved so that it survives the
            // pause menu.
            if (ScreenManager.HoldTriggered || (input.A_Pressed && win))
            {
                if (win)
                {
                    restart();
                }

                else
                {
                    if (ScreenManager.solitairescore == 2)
                        ScreenManager.solitairecumscore = score;
                    else ScreenManager.solitairecumscore = -1000;

                    ScreenManager.solitaireState = SolitaireState.Paused;

                    ScreenManager.Visible = true;
                    ScreenManager.AddScreen(new PauseMenuScreen());

                    resumeFromPause = true;
                }
            }
            else
            {
                // Velocity is rebuilt from the held D-pad each frame, so it lasts only while a
                // direction is held. A moving cursor asks for a refresh.
                if (cursor.Velocity != new Vector2(0, 0))
                    queueDraw = true;

                cursor.Velocity.X = 0;
                cursor.Velocity.Y = 0;

                // The D-pad handling below runs only on frames with a press, and never after a
                // win.
                if (win || !input.Pressed) return;

                if (!ScreenManager.solitairemove)
                {
                    // Fixed mode on the sideways screen: D-pad Up steps left along a row and
                    // wraps. The top row cycles 12, 11, 10, 9, 1, 0 and back to 12; the tableau
                    // row cycles 8 down to 2 and back to 8. Up is ignored while Left or Right is
                    // also pressed.
                    if (input.IsNewButtonPress(Buttons.DPadUp) && input.CurrentGamePadStates[0].DPad.Left != ButtonState.Pressed && input.CurrentGamePadStates[0].DPad.Right != ButtonState.Pressed)
                    {
                        int pos = cursor.Pos;

                        switch (cursor.Pos)
                        {
                            case 0:
                                cursor.Pos = 12;
                                break;
                            case 1:
                                cursor.Pos = 0;
                                break;
                            case 2:
                                cursor.Pos = 8;
                                break;
                            case 3:
                                cursor.Pos = 2;
                                break;
                            case 4:
                                cursor.Pos = 3;
                                break;
                            case 5:
                                cursor.Pos = 4;
                                break;
                            case 6:
                                cursor.Pos = 5;
                                break;
                            case 7:
                                cursor.Pos = 6;
                                break;
                            case 8:
                                cursor.Pos = 7;
                                break;
                            case 9:
                                cursor.Pos = 1;
                                break;
                            case 10:
                                cursor.Pos = 9;
                                break;
                            case 11:
                                cursor.Pos = 10;
                                break;
                            case 12:
                                cursor.Pos = 11;
                                break;
                        }

                        // While holding a card from elsewhere, the stock and the waste are skipped
                        // by wrapping to foundation 12.
                        if (cursor.Pos == 0 && SelCard.active)
                            if (cursor.Pos != SelCard.oripos)
                            {
                                cursor.Pos = 12;
                                return;
                            }

                        if (cursor.Pos == 1 && SelCard.active)
                            if (cursor.Pos != SelCard.oripos) 
                            {
                                cursor.Pos = 12;
                                return;
                            }

                        // A held run may land only on tableau slots 2 to 8; otherwise the move is
                        // undone.
                        if ((cursor.Pos > 8 || cursor.Pos < 2) && SelPile[1].active)
                        {
                            cursor.Pos = pos;
                            return;
                        }
                        
                        DeckLib.ModifyDeck.card[] deck = intToDeck(cursor.Pos);
                        deck = intToDeck(cursor.Pos);

                        // When a card is held over a non-empty pile, the cursor sits one row below
                        // the top card, where the drop would land.
                        if (SelCard.active && deckMod.getTopCard(deck).value > 0)
                            if (cursor.Pos > 1 && cursor.Pos < 9) 
                            {
                                cursor.Pos2 = deckMod.getTopCard(deck).index + 1;
                                return;
                            }

                        // Keeps Pos2 within the new pile.
                        if (cursor.Pos2 > deckMod.getTopCard(deck).index)
                            cursor.Pos2 = deckMod.getTopCard(deck).index;

                        // Slots outside 2 to 9, and empty stacks, use row 1.
                        if (cursor.Pos < 2 || cursor.Pos > 9 || isDeckEmpty(deck))
                        {
                            cursor.Pos2 = 1;
                            return;
                        }

                        // Steps down past face-down cards to the first face-up one, stopping at
                        // the top card. Example: with rows 1 to 3 face down and rows 4 and 5 face
                        // up, Pos2 1 becomes 4.
                        while (!deck[cursor.Pos2].visible)
                            if (deckMod.getTopCard(deck).index == cursor.Pos2) break;
                            else cursor.Pos2++;
                    }

                    // D-pad Down steps right along a row and wraps: 0, 1, 9, 10, 11, 12 and back
                    // to 0 on top, and 2 to 8 and back to 2 below.
                    if (input.IsNewButtonPress(Buttons.DPadDown) && input.CurrentGamePadStates[0].DPad.Left != ButtonState.Pressed && input.CurrentGamePadStates[0].DPad.Right != ButtonState.Pressed)
                    {
                        int pos = cursor.Pos;

                        switch (cursor.Pos)
                        {
                            case 0: 
                                cursor.Pos += 1;
                                break;
                            case 1:
                                cursor.Pos = 9;
                                break;
                            case 2:
                                cursor.Pos += 1;
                                break;
                            case 3:
                                cursor.Pos += 1;
                                break;
                            case 4:
                                cursor.Pos += 1;
                                break;
                            case 5:
                                cursor.Pos += 1;
                                break;
                            case 6:
                                cursor.Pos += 1;
                                break;
                            case 7:
                                cursor.Pos += 1;
                                break;
                            case 8:
                                cursor.Pos = 2;
                                break;
                            case 9:
                                cursor.Pos += 1;
                                break;
                            case 10:
                                cursor.Pos += 1;
                                break;
                            case 11:
                                cursor.Pos += 1;
                                break;
                            case 12:
                                cursor.Pos = 0;
                                break;
                        }
                        
                        // While holding a card, the stock is skipped: the cursor goes to the waste
                        // if the card came from there, and to foundation 9 otherwise.
                        if (cursor.Pos == 0 && SelCard.active)
                            if (cursor.Pos != SelCard.oripos)
                            {
                                if (SelCard.oripos == 1) cursor.Pos = 1;
                                else cursor.Pos = 9;
                                return;
                            }

                        if ((cursor.Pos > 8 || cursor.Pos < 2) && SelPile[1].active) 
                        {
                            cursor.Pos = pos;
                            return;
                        }

                        DeckLib.ModifyDeck.card[] deck = intToDeck(cursor.Pos);

                        // The same drop-row rule as for Up.
                        if (SelCard.active && deckMod.getTopCard(deck).value > 0)
                            if (cursor.Pos > 1 && cursor.Pos < 9) 
                            {
                                cursor.Pos2 = deckMod.getTopCard(deck).index + 1;
                                return;
                            }

                        if (cursor.Pos2 > deckMod.getTopCard(deck).index)
                            cursor.Pos2 = deckMod.getTopCard(deck).index;

                        if (cursor.Pos < 2 || cursor.Pos > 9 || isDeckEmpty(deck))
                        {
                            cursor.Pos2 = 1;
                            return;
                        }

                        while (!deck[cursor.Pos2].visible)
                            if (deckMod.getTopCard(deck).index == cursor.Pos2) break; else cursor.Pos2++;
                    }

                    // D-pad Right moves up the screen. Inside a tableau pile with nothing held, it
                    // first climbs to the face-up card above. Past that it switches rows, pairing
                    // slot 0 with 2, slot 1 with 3 and 4, and slots 9 to 12 with 5 to 8.
                    if (input.IsNewButtonPress(Buttons.DPadRight) && input.CurrentGamePadStates[0].DPad.Up != ButtonState.Pressed && input.CurrentGamePadStates[0].DPad.Down != ButtonState.Pressed)
                    {
                        DeckLib.ModifyDeck.card[] deck = intToDeck(cursor.Pos);

                        int pos = cursor.Pos;

                        if (!SelCard.active)
                            if (cursor.Pos2 > 1)
                                if (deck[cursor.Pos2 - 1].visible)
                                {
                                    cursor.Pos2--;
                                    return;
                                }

                        switch (cursor.Pos)
                        {
                            case 0:
                                cursor.Pos = 2;
                                break;
                            case 1:
                                cursor.Pos = 3;
                                break;
                            case 2:
                                cursor.Pos = 0;
                                break;
                            case 3:
                                cursor.Pos = 1;
                                break;
                            case 4:
                                cursor.Pos = 1;
                                break;
                            case 5:
                                cursor.Pos = 9;
                                break;
                            case 6:
                                cursor.Pos = 10;
                                break;
                            case 7:
                                cursor.Pos = 11;
                                break;
                            case 8:
                                cursor.Pos = 12;
                                break;
                            case 9:
                                cursor.Pos = 5;
                                break;
                            case 10:
                                cursor.Pos = 6;
                                break;
                            case 11:
                                cursor.Pos = 7;
                                break;
                            case 12:
                                cursor.Pos = 8;
                                break;
                        }

                        // A held single card never lands on the stock: it goes to the waste if it
                        // came from there, and to foundation 9 otherwise.
                        if (cursor.Pos == 0 && SelCard.active)
                            if (!SelPile[1].active)
                            {
                                cursor.Pos2 = 1;

                                if (SelCard.oripos == 1) cursor.Pos = 1;
                                else cursor.Pos = 9;

                                return;
                            }

                        // A held single card from anywhere except the waste is sent from the stock
                        // or the waste on to foundation 9.
                        if (SelCard.active)
                            if (SelCard.oripos != 1)
                                if (!SelPile[1].active)
                                    if (cursor.Pos < 2)
                                        cursor.Pos = 9;

                        if ((cursor.Pos > 8 || cursor.Pos < 2) && SelPile[1].active)
                        {
                            cursor.Pos = pos;
                            return;
                        }

                        deck = intToDeck(cursor.Pos);

                        // On a non-empty tableau pile, the cursor lands on the top card, or on the
                        // row below it when a card is held.
                        if (deckMod.getTopCard(deck).value > 0)
                            if (cursor.Pos > 1 && cursor.Pos < 9)
                            {
                                if (SelCard.active) cursor.Pos2 = deckMod.getTopCard(deck).index + 1;
                                else cursor.Pos2 = deckMod.getTopCard(deck).index;
                                return;
                            }

                        // Otherwise the cursor starts at row 1.
                        cursor.Pos2 = 1;

                        if (cursor.Pos > 1 && cursor.Pos < 9) 
                            if (!isDeckEmpty(deck))
                                while (!deck[cursor.Pos2].visible)
                                    if (deckMod.getTopCard(deck).index == cursor.Pos2) break; else cursor.Pos2++;
                    }

                    // D-pad Left moves down the screen. Inside a tableau pile it first steps down
                    // toward the top card, then switches rows using the same pairing as Right.
                    if (input.IsNewButtonPress(Buttons.DPadLeft) && input.CurrentGamePadStates[0].DPad.Up != ButtonState.Pressed && input.CurrentGamePadStates[0].DPad.Down != ButtonState.Pressed)
                    {
                        DeckLib.ModifyDeck.card[] deck = intToDeck(cursor.Pos);
                        int pos = cursor.Pos;

                        if (cursor.Pos > 1 && cursor.Pos < 9)
                            if (deckMod.getTopCard(deck).index > cursor.Pos2)
                            {
                                cursor.Pos2++;
                                return;
                            }

                        switch (cursor.Pos)
                        {
                            case 0:
                                cursor.Pos = 2;
                                break;
                            case 1:
                                cursor.Pos = 3;
                                break;
                            case 2:
                                cursor.Pos = 0;
                                break;
                            case 3:
                                cursor.Pos = 1;
                                break;
                            case 4:
                                cursor.Pos = 1;
                                break;
                            case 5:
                                cursor.Pos = 9;
                                break;
                            case 6:
                                cursor.Pos = 10;
                                break;
                            case 7:
                                cursor.Pos = 11;
                                break;
                            case 8:
                                cursor.Pos = 12;
                                break;
                            case 9:
                                cursor.Pos = 5;
                                break;
                            case 10:
                                cursor.Pos = 6;
                                break;
                            case 11:
                                cursor.Pos = 7;
                                break;
                            case 12:
                                cursor.Pos = 8;
                                break;
                        }

                        // On the stock while holding: a waste card goes to the waste, another
                        // single card to foundation 9, and a held run stays where it was.
                        if (cursor.Pos == 0 && SelCard.active)
                        {
                            if (SelCard.oripos == 1)
                            {
                                cursor.Pos2 = 1;
                                cursor.Pos = 1;
                            }
                            else if (!SelPile[1].active)
                            {
                                cursor.Pos2 = 1;
                                cursor.Pos = 9;
                            }
                            else cursor.Pos = pos;
                            return;
                        }

                        if (SelCard.active)
                            if (SelCard.oripos != 1)
                                if (!SelPile[1].active)
                                    if (cursor.Pos < 2)
                                        cursor.Pos = 9;

                        if ((cursor.Pos > 8 || cursor.Pos < 2) && SelPile[1].active)
                        {
                            cursor.Pos = pos;
                            return;
                        }

                        deck = intToDeck(cursor.Pos);

                        if (SelCard.active && deckMod.getTopCard(deck).value > 0)
                            if (cursor.Pos > 1 && cursor.Pos < 9)
                            {
                                cursor.Pos2 = deckMod.getTopCard(deck).index + 1;
                                return;
                            }

                        // With nothing held, landing on a tableau pile starts at row 1 and walks
                        // down to the first face-up card. Right, by contrast, lands on the top
                        // card.
                        cursor.Pos2 = 1;

                        if (cursor.Pos > 1 && cursor.Pos < 9)
                            if (!isDeckEmpty(deck))
                                while (!deck[cursor.Pos2].visible)
                                    if (deckMod.getTopCard(deck).index == cursor.Pos2) break; else cursor.Pos2++;
                    }
                }

                // Free-mode velocity is turned a quarter for the sideways screen: Up or a left
                // swipe moves left, Down moves right, Right moves up and Left moves down.
                // updateCursorFreePosition applies it in Update.
                if (input.CurrentGamePadStates[0].DPad.Up == ButtonState.Pressed || input.Left_Swiped)
                    cursor.Velocity.X += -1;
                if (input.CurrentGamePadStates[0].DPad.Down == ButtonState.Pressed)
                    cursor.Velocity.X += +1;

                if (input.CurrentGamePadStates[0].DPad.Right == ButtonState.Pressed)
                    cursor.Velocity.Y += -1;
                if (input.CurrentGamePadStates[0].DPad.Left == ButtonState.Pressed)
                    cursor.Velocity.Y += +1;
            }
        }

        /// <summary>
        /// Runs the input handling first. Then, on any press, a queued refresh or remaining
        /// extendDraw time, it recomputes card positions, moves the held cards with the cursor and
        /// checks for a win. Finally it sets ScreenManager.Visible: off when idle during play and
        /// still in the same whole second of timer as the last visible frame, and on otherwise.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            HandleInputs(input);

            if (input.Pressed || queueDraw || ScreenManager.extendDraw > 0)
            {
                updatePositions();
                updateCards();

                win = checkWin();

                // Each refresh adds 0.2 seconds to the window that Draw counts down.
                ScreenManager.extendDraw += 0.2f;
            }

            // Example: drawtimer 12.7 and timer 12.9 share the floor 12, so Visible goes off; at
            // 13.0 it comes back on and drawtimer becomes 13.0. An idle table is thus made visible
            // once per second of play.
            if (!input.Pressed && !queueDraw)
                if (!win && ScreenManager.solitaireState == SolitaireState.Playing && Math.Floor(drawtimer) == Math.Floor(timer) && ScreenManager.extendDraw < 0.01)
                    ScreenManager.Visible = false;
                else
                {
                    ScreenManager.Visible = true;
                    drawtimer = timer;
                }
            else ScreenManager.Visible = true;
        }

        /// <summary>
        /// Keeps the held card 10 pixels left of and 5 pixels above the cursor, with a held run
        /// stacked below it at 10-pixel steps.
        /// </summary>
        private void updateCards()
        {
            if (SelCard.active)
            {
                SelCard.Position.X = (int)cursor.Position.X - 10;
                SelCard.Position.Y = (int)cursor.Position.Y - 5;
            }

            for (int x = 0; x < 13; x++)
                if (SelPile[x].active)
                {
                    SelPile[x].Position.X = (int)cursor.Position.X - 10;
                    SelPile[x].Position.Y = (int)cursor.Position.Y - 5 + (10 * x);
                }
        }

        /// <summary>
        /// Advances the timers, keeps music playing, applies options changed in the pause menu once
        /// focus returns, and moves the cursor. Play time and cursor movement stop after a win or
        /// while the screen is not active.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (win)
            {
                wintimer += elapsed;
                // Wraps every 2 seconds so DrawHud keeps cycling its colours.
                if (wintimer > 2) wintimer = 0;
            }

            // In Vegas scoring with no carried balance, the running balance is saved so it
            // survives a new deal.
            if (ScreenManager.solitairecumscore == -1000 && ScreenManager.solitairescore == 2)
                ScreenManager.solitairecumscore = score;

            // Starts the next song when the current one ends while music should be playing.
            // PauseSong clears playing, so a pause is not mistaken for the end of a song.
            if (ScreenManager.playing && ScreenManager.playingSongIndex != -1 && MediaPlayer.State != MediaState.Playing)
                AdvanceSong();

            if (!otherScreenHasFocus)
                if (resumeFromPause)
                {
                    ScreenManager.solitaireState = SolitaireState.Playing;
                    // A new draw mode needs a new deal, and so does a new scoring mode, unless the
                    // new mode is 0, which shows no score.
                    if (ScreenManager.changedraw)
                        restart();
                    if (ScreenManager.changescore)
                        if (ScreenManager.solitairescore != 0)
                            restart(); 
                    // Outside Vegas scoring there is no balance to carry.
                    if (ScreenManager.solitairescore != 2)
                        ScreenManager.solitairecumscore = -1000;
                    if (!ScreenManager.solitairemove)
                        cursor.Position = new Vector2(15, 15);

                    // Clears every change flag and resumeFromPause, so this runs once per pause.
                    this.ScreenManager.changecolor =
                    ScreenManager.changedraw =
                    ScreenManager.changemove =
                    ScreenManager.changescore =
                    ScreenManager.changesound = 
                    ScreenManager.changesound =
                    ScreenManager.changestyle =
                    ScreenManager.changetimer = resumeFromPause = false;
                }

            if (IsActive && !win)
            {
                timer += elapsed;
                // draw3status can go below 0 when more cards are lifted from the waste than the fan
                // showed, in either movement mode.
                if (draw3status < 0) draw3status = 0;
                // The free cursor moves by velocity and time; the fixed cursor is placed on its
                // slot.
                if (ScreenManager.solitairemove) updateCursorFreePosition(elapsed);
                else updateCursorFixedPosition();
            }

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        /// <summary>
        /// Gives each non-empty card a y 10 pixels below the previous one, starting at Y. Writing
        /// through deck[card.index] relies on each card's index matching its slot. Example: three
        /// cards starting at 70 get 70, 80 and 90.
        /// </summary>
        private void updatePosition(DeckLib.ModifyDeck.card[] deck, int Y)
        {
            foreach (DeckLib.ModifyDeck.card card in deck)
            {
                if (card.value == 0) continue;

                deck[card.index].position.Y = Y;
                Y += 10;
            }
        }

        /// <summary>
        /// Moves the cursor at 1.5 x 128 = 192 pixels per second on each axis. Example: Velocity
        /// (1, 0) over 1/30 of a second moves it 6.4 pixels right. The cursor is then clamped to
        /// the play area, with x allowed down to -5.
        /// </summary>
        private void updateCursorFreePosition(float elapsed)
        {
            cursor.Position += cursor.Velocity * 1.5f * 128 * elapsed;

            if (cursor.Position.X <= -5)
                cursor.Position = new Vector2(-5, cursor.Position.Y);

            if (cursor.Position.Y <= 0)
                cursor.Position = new Vector2(cursor.Position.X, 0);

            if (cursor.Position.X + cursor.Width >= worldBounds.Right)
                cursor.Position = new Vector2(worldBounds.Right - cursor.Width, cursor.Position.Y);

            if (cursor.Position.Y + cursor.Height >= worldBounds.Bottom)
                cursor.Position = new Vector2(cursor.Position.X, worldBounds.Bottom - cursor.Height);
        }

        /// <summary>
        /// Places the cursor on slot Pos. Columns are 45 pixels apart, the top row is at y 15 and
        /// the tableau at y 75, with 10 pixels added for each row below the first. Example: Pos 4
        /// with Pos2 3 gives (105, 95).
        /// </summary>
        private void updateCursorFixedPosition()
        {
            switch (cursor.Pos)
            {
                case 0:
                    cursor.Position = new Vector2(15, 15);
                    break;

                case 1:
                    // The waste's x follows its top card, as in getSelDeck and the SendCard jump.
                    // A held waste card lowers draw3status by one, so the extra tests keep the
                    // cursor where the card was; for example, draw3status 1 with a held card gives
                    // 70.
                    if (draw3status == 0 || draw3status == 1)
                        cursor.Position = new Vector2(60, 15);
                    if (draw3status == 2 || (draw3status == 1 && SelCard.active))
                        cursor.Position = new Vector2(70, 15);
                    if (draw3status == 3 || (draw3status == 2 && SelCard.active))
                        cursor.Position =  new Vector2(80, 15);
                    break;
                case 2:
                    cursor.Position = new Vector2(15, 75);
                    break;
                case 3:
                    cursor.Position = new Vector2(60, 75);
                    break;
                case 4:
                    cursor.Position = new Vector2(105, 75);
                    break;
                case 5:
                    cursor.Position = new Vector2(150, 75);
                    break;
                case 6:
                    cursor.Position = new Vector2(195, 75);
                    break;
                case 7:
                    cursor.Position = new Vector2(240, 75);
                    break;
                case 8:
                    cursor.Position = new Vector2(285, 75);
                    break;
                case 9:
                    cursor.Position = new Vector2(150, 15);
                    break;
                case 10:
                    cursor.Position = new Vector2(195, 15);
                    break;
                case 11:
                    cursor.Position = new Vector2(240, 15);
                    break;
                case 12:
                    cursor.Position = new Vector2(285, 15);
                    break;
            }

            cursor.Position.Y += (cursor.Pos2 - 1) * 10;

            if (cursor.Pos > 1 && cursor.Pos < 9)
            {
                // Without a held card, Pos2 is kept on a real card; with one, it may stay one row
                // past the top, the drop row. It never goes below 1.
                if (!SelCard.active)
                    if (cursor.Pos2 > deckMod.getTopCard(intToDeck(cursor.Pos)).index)
                        cursor.Pos2 = deckMod.getTopCard(intToDeck(cursor.Pos)).index;
                if (cursor.Pos2 < 1) cursor.Pos2 = 1;
            }
        }

        /// <summary>
        /// Tableau piles stack downward from y 70 and foundations from y 10, matching DrawCards.
        /// </summary>
        private void updatePositions()
        {
            this.updatePosition(pile1, 70);
            this.updatePosition(pile2, 70);
            this.updatePosition(pile3, 70);
            this.updatePosition(pile4, 70);
            this.updatePosition(pile5, 70);
            this.updatePosition(pile6, 70);
            this.updatePosition(pile7, 70);

            this.updatePosition(foundation1, 10);
            this.updatePosition(foundation2, 10);
            this.updatePosition(foundation3, 10);
            this.updatePosition(foundation4, 10);
        }

        /// <summary>
        /// Prepares one deal. It reads options on first use, makes sure the chosen style's textures
        /// are loaded and current, sizes the cursor, fills the stock and deals. Pile n receives n
        /// cards with only its top card turned up, 1 + 2 + ... + 7 = 28 cards in all, leaving 24 in
        /// the stock.
        /// </summary>
        private void Start()
        {
            device = this.ScreenManager.Device;
            
            // A one-second window in which HandleInput refreshes the table and keeps it visible.
            ScreenManager.extendDraw = 1;

            if (!ScreenManager.solitaireoptionsloaded) LoadOptions();

            if (!styleLoaded[ScreenManager.solitairegamestyle])
            {
                switch (ScreenManager.solitairegamestyle)
                {
                    case 0:
                        LoadNormalCards();
                        break;

                    case 1:
                        LoadBigCards();
                        break;

                    case 2:
                        LoadCustomCards();
                        break;
                }
            }

            ApplyStyle();

            cursor.Width = cursorCurrentTexture.Width;
            cursor.Height = cursorCurrentTexture.Height;

            // Fills the stock before dealing.
            deckMod.MakeDeck(deck);

            // Deals in rounds: each round gives one card to every pile from the current one
            // through pile 7, and turns up the first pile's card.
            deckMod.transferCard(deck, pile1);
            deckMod.flipCard(deckMod.getTopCard(pile1).index, pile1);

            for (int x = 3; x < 9; x++) deckMod.transferCard(deck, intToDeck(x));

            deckMod.transferCard(deck, pile2);
            deckMod.flipCard(deckMod.getTopCard(pile2).index, pile2);

            for (int x = 4; x < 9; x++) deckMod.transferCard(deck, intToDeck(x));

            deckMod.transferCard(deck, pile3);
            deckMod.flipCard(deckMod.getTopCard(pile3).index, pile3);

            for (int x = 5; x < 9; x++) deckMod.transferCard(deck, intToDeck(x));

            deckMod.transferCard(deck, pile4);
            deckMod.flipCard(deckMod.getTopCard(pile4).index, pile4);

            for (int x = 6; x < 9; x++) deckMod.transferCard(deck, intToDeck(x));

            deckMod.transferCard(deck, pile5);
            deckMod.flipCard(deckMod.getTopCard(pile5).index, pile5);

            // Piles 6 and 7 are finished in a different order, but they still end with six and
            // seven cards, each with its top card turned up.
            deckMod.transferCard(deck, pile6);
            deckMod.transferCard(deck, pile7);
            deckMod.transferCard(deck, pile6);
            deckMod.flipCard(deckMod.getTopCard(pile6).index, pile6);

            deckMod.transferCard(deck, pile7);
            deckMod.transferCard(deck, pile7);
            deckMod.flipCard(deckMod.getTopCard(pile7).index, pile7);

            updatePositions();

            // Only the first Start of this screen sets the score. Vegas scoring continues a
            // carried balance and charges 52 for the deal; other modes start at 0. Example: a
            // balance of 30 becomes -22, and sending all 52 cards home earns back 52 x 5 = 260.
            if (gameOver)
            {
                if (ScreenManager.solitairescore == 2 && ScreenManager.solitairecumscore != -1000)
                    score = ScreenManager.solitairecumscore;
                else ScreenManager.solitairecumscore = -1000;

                if (ScreenManager.solitairescore == 2)
                    score += -52;
                else score = 0;

                gameOver = false;
            }
        }

        /// <summary>
        /// Counts the refresh window down by the frame time, never below 0, and clears the queued
        /// refresh before drawing.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            if (ScreenManager.extendDraw > 0)
                ScreenManager.extendDraw -= (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (ScreenManager.extendDraw < 0)
                ScreenManager.extendDraw = 0;

            queueDraw = false;

            ScreenManager.SpriteBatch.Begin(SpriteBlendMode.AlphaBlend);

            DrawContent();

            ScreenManager.SpriteBatch.End();
        }

        /// <summary>
        /// Draws in layers: background, cards, the HUD only while playing (not while paused), and
        /// the cursor until a win.
        /// </summary>
        private void DrawContent()
        {
            this.ScreenManager.GraphicsDevice.Clear(Color.Black);

            DrawBackground();
            DrawCards();

            if (ScreenManager.solitaireState == SolitaireState.Playing)
                DrawHud();

            if (!win) DrawCursor();
        }

        /// <summary>
        /// The custom style uses its background image; otherwise the screen is cleared to the table
        /// colour set from the colour option.
        /// </summary>
        private void DrawBackground()
        {
            if ((customBackground != null) && (ScreenManager.solitairegamestyle == 2))
                this.ScreenManager.SpriteBatch.Draw(customBackground, new Rectangle(0, 0, 320, 240), Color.White);
            else
                ScreenManager.Game.GraphicsDevice.Clear(ScreenManager.solitairebgcolor);
        }

        /// <summary>
        /// Shifts the texture left by a third of its width and then right by 8 pixels from the
        /// cursor position.
        /// </summary>
        private void DrawCursor()
        {
            this.ScreenManager.SpriteBatch.Draw(cursorCurrentTexture, new Vector2(cursor.Position.X - (cursor.Width / 3) + 8  , cursor.Position.Y), Color.White);
        }

        /// <summary>
        /// After a win, shows the flashing message, centred, with the score or balance and the
        /// time. During play, shows the score or balance and, if enabled, the clock along the
        /// bottom right; the clock moves left to leave room for the score text.
        /// </summary>
        private void DrawHud()
        {
            if (win)
            {
                Color color = Color.White;

                Vector2 size = ScreenManager.Segoe14.MeasureString("You win!");

                // The colour changes every 0.2 seconds through the 2-second cycle. Example:
                // wintimer 0.5 is past 0.4 but under 0.6, so the text is Violet.
                if (wintimer < 0.2)
                    color = Color.Black;
                else if (wintimer < 0.4)
                    color = Color.Purple;
                else if (wintimer < 0.6)
                    color = Color.Violet;
                else if (wintimer < 0.8)
                    color = Color.Blue;
                else if (wintimer < 1)
                    color = Color.Green;
                else if (wintimer < 1.2)
                    color = Color.Yellow;
                else if (wintimer < 1.4)
                    color = Color.Orange;
                else if (wintimer < 1.6)
                    color = Color.Red;
                else if (wintimer < 1.8)
                    color = Color.Pink;
                else if (wintimer < 2)
                    color = Color.White;

                DrawString(ScreenManager.Segoe14, "You win!", new Vector2((ScreenManager.Game.GraphicsDevice.Viewport.Width / 2) - (size.X / 2) , (ScreenManager.Game.GraphicsDevice.Viewport.Height / 2) - (size.Y / 2) + 10), color);

                if (ScreenManager.solitairescore == 1)
                {
                    size = ScreenManager.Segoe12.MeasureString("Your score: " + score.ToString(System.Globalization.CultureInfo.CurrentCulture));

                    DrawString(ScreenManager.Segoe12, "Your score: " + score.ToString(System.Globalization.CultureInfo.CurrentCulture), new Vector2((ScreenManager.Game.GraphicsDevice.Viewport.Width / 2) - (size.X / 2) , (ScreenManager.Game.GraphicsDevice.Viewport.Height / 2) - size.Y + 45), color);
                }

                if (ScreenManager.solitairescore == 2)
                {
                    // A negative balance is shown in brackets: -22 becomes ($22).
                    if (score < 0)
                    {
                        size = ScreenManager.Segoe12.MeasureString("Your balance: ($" + Math.Abs(score).ToString(System.Globalization.CultureInfo.CurrentCulture) + ")");
                        DrawString(ScreenManager.Segoe12, "Your balance: ($" + Math.Abs(score).ToString(System.Globalization.CultureInfo.CurrentCulture) + ")", new Vector2((ScreenManager.Game.GraphicsDevice.Viewport.Width / 2) - (size.X / 2), (ScreenManager.Game.GraphicsDevice.Viewport.Height / 2) - size.Y + 45), color);
                    }
                    else
                    {
                        size = ScreenManager.Segoe12.MeasureString("Your balance: $" + score.ToString(System.Globalization.CultureInfo.CurrentCulture));
                        DrawString(ScreenManager.Segoe12, "Your balance: $" + score.ToString(System.Globalization.CultureInfo.CurrentCulture), new Vector2((ScreenManager.Game.GraphicsDevice.Viewport.Width / 2) - (size.X / 2), (ScreenManager.Game.GraphicsDevice.Viewport.Height / 2) - size.Y + 45), color);
                    }
                }

                size = ScreenManager.Segoe12.MeasureString("Your time: " + (int)timer);
                DrawString(ScreenManager.Segoe12, "Your time: " + (int)timer, new Vector2((ScreenManager.Game.GraphicsDevice.Viewport.Width / 2) - (size.X / 2), (ScreenManager.Game.GraphicsDevice.Viewport.Height / 2) - size.Y + 70), color);
            }
            else
            {
                if (ScreenManager.solitairescore == 1)
                    DrawString(ScreenManager.Segoe12, "Score: " + score.ToString(System.Globalization.CultureInfo.CurrentCulture), new Vector2(worldBounds.Right - 75, worldBounds.Bottom - 20), Color.Yellow);
                else if (ScreenManager.solitairescore == 2)
                {
                    if (score < 0)
                        DrawString(ScreenManager.Segoe12, "Balance: ($" + Math.Abs(score).ToString(System.Globalization.CultureInfo.CurrentCulture) + ")", new Vector2(worldBounds.Right - 110, worldBounds.Bottom - 20), Color.Yellow);
                    else DrawString(ScreenManager.Segoe12, "Balance: $" + score.ToString(System.Globalization.CultureInfo.CurrentCulture), new Vector2(worldBounds.Right - 110, worldBounds.Bottom - 20), Color.Yellow);
                }

                if (ScreenManager.solitairetimer)
                {
                    if (ScreenManager.solitairescore == 1)
                        DrawString(ScreenManager.Segoe12, "Time: " + (int)timer, new Vector2(worldBounds.Right - 140, worldBounds.Bottom - 20), Color.Yellow);
                    else if (ScreenManager.solitairescore == 2)
                            DrawString(ScreenManager.Segoe12, "Time: " + (int)timer, new Vector2(worldBounds.Right - 180, worldBounds.Bottom - 20), Color.Yellow);
                    else DrawString(ScreenManager.Segoe12, "Time: " + (int)timer, new Vector2(worldBounds.Right - 70, worldBounds.Bottom - 20), Color.Yellow);
                }
            }
        }

        /// <summary>
        /// Draws a pile in column X at each card's stored y from updatePosition, using card backs
        /// for face-down cards, or draws the blank at (X, Y) when the pile is empty.
        /// </summary>
        private void drawAPile(DeckLib.ModifyDeck.card[] deck, int X, int Y)
        {
            if (deck[1].value == 0)
            {
                this.ScreenManager.SpriteBatch.Draw(blankCurrentTexture, new Vector2(X, Y), Color.White);
            }
            else
            {
                foreach (DeckLib.ModifyDeck.card card in deck)
                {
                    if (card.value == 0)
                        continue;

                    if (card.visible)
                        this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[card.value], new Vector2(X, card.position.Y), Color.White);
                    else this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[0], new Vector2(X, card.position.Y), Color.White);

                    Y += 10;
                }
            }
        }

        /// <summary>
        /// Draws only the top card of a pile (its back if face down), or the blank when the pile is
        /// empty.
        /// </summary>
        private void drawACard(DeckLib.ModifyDeck.card[] deck, int X, int Y)
        {
            if (deck[1].value == 0)
                this.ScreenManager.SpriteBatch.Draw(blankCurrentTexture, new Vector2(X, Y), Color.White);
            else
                if (deckMod.getTopCard(deck).visible)
                    this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[deckMod.getTopCard(deck).value], new Vector2(X, Y), Color.White);
                else this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[0], new Vector2(X, Y), Color.White);
        }

        /// <summary>
        /// Draws the stock as a back or a blank, then the waste, the seven piles and the four
        /// foundations, and last the held card or run on top of them.
        /// </summary>
        private void DrawCards()
        {
            int last = 70;

            if (deck[1].value == 0)
                this.ScreenManager.SpriteBatch.Draw(blankCurrentTexture, new Vector2(5, 10), Color.White);
            else this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[0], new Vector2(5, 10), Color.White);

            // Draw-three fans the last draw3status waste cards at x 50, 60 and 70, with the top
            // card rightmost; with fewer than two shown, only the top card is drawn. Example:
            // draw3status 3 with the top card in row 10 draws rows 8, 9 and 10.
            if (ScreenManager.solitairedraw3)
            {
                DeckLib.ModifyDeck.card pos = deckMod.getTopCard(draw);

                if (draw3status == 3) 
                {
                    this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[draw[pos.index - 2].value], new Vector2(50, 10), Color.White);
                    this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[draw[pos.index - 1].value], new Vector2(60, 10), Color.White);
                    this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[draw[pos.index].value], new Vector2(70, 10), Color.White);
                }
                else if (draw3status == 2)
                {
                    this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[draw[pos.index - 1].value], new Vector2(50, 10), Color.White);
                    this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[draw[pos.index].value], new Vector2(60, 10), Color.White);
                }
                else drawACard(draw, 50, 10);
            }
            else this.drawACard(draw, 50, 10);

            drawAPile(pile1, 5, last);
            drawAPile(pile2, 50, last);
            drawAPile(pile3, 95, last);
            drawAPile(pile4, 140, last);
            drawAPile(pile5, 185, last);
            drawAPile(pile6, 230, last);
            drawAPile(pile7, 275, last);

            drawACard(foundation1, 140, 10);
            drawACard(foundation2, 185, 10);
            drawACard(foundation3, 230, 10);
            drawACard(foundation4, 275, 10);

            // A held run is drawn entirely from SelPile, whose first entry is SelCard, so SelCard
            // is drawn on its own only when no run is held.
            if (SelCard.active) 
                if (!SelPile[1].active)
                    this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[SelCard.index], new Vector2(SelCard.Position.X, SelCard.Position.Y), Color.White);

            for (int x = 0; x < 13; x++) 
                if (SelPile[x].active) 
                    this.ScreenManager.SpriteBatch.Draw(cardCurrentTexture[SelPile[x].index], new Vector2(SelPile[x].Position.X, SelPile[x].Position.Y), Color.White);
        }

        /// <summary>
        /// Draws a one-pixel black shadow down and to the right, then the text itself.
        /// </summary>
        private void DrawString(SpriteFont font, string text, Vector2 position, Color color)
        {
            this.ScreenManager.SpriteBatch.DrawString(font, text, (new Vector2(position.X + 1f, position.Y + 1f)), Color.Black);
            this.ScreenManager.SpriteBatch.DrawString(font, text, position, color);
        }

        /// <summary>
        /// Makes the chosen style current, loading it first if needed. The card table is copied
        /// with Clone, a shallow copy, so the Current array holds the same textures but is a
        /// separate array.
        /// </summary>
        private void ApplyStyle()
        {
            bool load = false;

            if (!styleLoaded[ScreenManager.solitairegamestyle]) load = true;

            switch (ScreenManager.solitairegamestyle)
            {
                case 0:
                    if (load) LoadNormalCards();
                    cardCurrentTexture = (Texture2D[])cardNormalTexture.Clone();
                    cursorCurrentTexture = cursorNormalTexture;
                    blankCurrentTexture = blankNormalTexture;
                    break;

                case 1:
                    if (load) LoadBigCards();
                    cardCurrentTexture = (Texture2D[])cardBigTexture.Clone();
                    cursorCurrentTexture = cursorBigTexture;
                    blankCurrentTexture = blankBigTexture;
                    break;

                case 2:
                    if (load) LoadCustomCards();
                    cardCurrentTexture = (Texture2D[])cardCustomTexture.Clone();
                    cursorCurrentTexture = cursorCustomTexture;
                    blankCurrentTexture = blankCustomTexture;
                    break;

            }
        }

        /// <summary>
        /// Starts a new deal by closing every screen and adding a new SolitaireScreen, so LoadContent
        /// and Start run. The Vegas balance is saved first so that it carries into the next game.
        /// </summary>
        private void restart()
        {
            if (ScreenManager.solitairescore == 2)
                ScreenManager.solitairecumscore = score;

            ExitScreen();

            foreach (GameScreen screen in ScreenManager.GetScreens())
            {
                screen.ExitScreen();
            }

            this.ScreenManager.AddScreen(new SolitaireScreen(this.ScreenManager));
        }

        /// <summary>
        /// Decides whether the held card may be put on slot pos. The card's own origin always
        /// accepts it, and a face-down top card always refuses. Foundations take no runs; they
        /// accept a card with face 1 when empty, or a card of the same suit whose value is one
        /// above the top card. Empty tableau piles accept only the 13th card of a suit (13, 26, 39
        /// or 52); otherwise the card must be of the other colour and one rank lower.
        /// </summary>
        private bool canSet(int pos)
        {
            DeckLib.ModifyDeck.card[] deck = intToDeck(pos);

            if (SelCard.oripos == pos) return true;
            if (!deckMod.getTopCard(deck).visible && deckMod.getTopCard(deck).value != 0) return false;

            if (pos > 8)
            {
                if (SelPile[1].active) return false;
                if (SelCard.info.face == 1 && deck[1].value == 0) return true;
                if (SelCard.info.suit == deckMod.getTopCard(deck).suit && SelCard.info.value - 1 == deckMod.getTopCard(deck).value) return true;
           
                return false;
            }
            else
            {
                if (deck[1].value == 0)
                    if (SelCard.index == 13 || SelCard.index == 26 || SelCard.index == 39 || SelCard.index == 52) return true;

                // Values 1 to 26 are hearts and diamonds and 27 to 52 are clubs and spades, so
                // these two lines reject same-colour stacking.
                if (SelCard.index < 27 && deckMod.getTopCard(deck).value < 27) return false;
                if (SelCard.index > 26 && deckMod.getTopCard(deck).value > 26) return false;

                // Each case lists the four cards one rank below the top card. Example: a top card
                // of 20 (diamond 7) accepts 6, 19, 32 or 45, and 32 (club 6) passes the colour
                // test and is accepted. An empty pile with any other card is refused here, through
                // the colour test or the default.
                switch (deckMod.getTopCard(deck).value)
                {
                    // Nothing can be placed on a rank-1 card.
                    case 1:
                    case 14:
                    case 27:
                    case 40:
                        return false;

                    case 2:
                    case 15:
                    case 28:
                    case 41:
                        if (SelCard.index != 1 && SelCard.index != 14 && SelCard.index != 27 && SelCard.index != 40) return false;
                        break;

                    case 3:
                    case 16:
                    case 29:
                    case 42:
                        if (SelCard.index != 2 && SelCard.index != 15 && SelCard.index != 28 && SelCard.index != 41) return false;
                        break;

                    case 4:
                    case 17:
                    case 30:
                    case 43:
                        if (SelCard.index != 3 && SelCard.index != 16 && SelCard.index != 29 && SelCard.index != 42) return false;
                        break;

                    case 5:
                    case 18:
                    case 31:
                    case 44:
                        if (SelCard.index != 4 && SelCard.index != 17 && SelCard.index != 30 && SelCard.index != 43) return false;
                        break;

                    case 6:
                    case 19:
                    case 32:
                    case 45:
                        if (SelCard.index != 5 && SelCard.index != 18 && SelCard.index != 31 && SelCard.index != 44) return false;
                        break;

                    case 7:
                    case 20:
                    case 33:
                    case 46:
                        if (SelCard.index != 6 && SelCard.index != 19 && SelCard.index != 32 && SelCard.index != 45) return false;
                        break;

                    case 8:
                    case 21:
                    case 34:
                    case 47:
                        if (SelCard.index != 7 && SelCard.index != 20 && SelCard.index != 33 && SelCard.index != 46) return false;
                        break;

                    case 9:
                    case 22:
                    case 35:
                    case 48:
                        if (SelCard.index != 8 && SelCard.index != 21 && SelCard.index != 34 && SelCard.index != 47) return false;
                        break;

                    case 10:
                    case 23:
                    case 36:
                    case 49:
                        if (SelCard.index != 9 && SelCard.index != 22 && SelCard.index != 35 && SelCard.index != 48) return false;
                        break;

                    case 11:
                    case 24:
                    case 37:
                    case 50:
                        if (SelCard.index != 10 && SelCard.index != 23 && SelCard.index != 36 && SelCard.index != 49) return false;
                        break;

                    case 12:
                    case 25:
                    case 38:
                    case 51:
                        if (SelCard.index != 11 && SelCard.index != 24 && SelCard.index != 37 && SelCard.index != 50) return false;
                        break;

                    case 13:
                    case 26:
                    case 39:
                    case 52:
                        if (SelCard.index != 12 && SelCard.index != 25 && SelCard.index != 38 && SelCard.index != 51) return false;
                        break;


                    default:
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// The reverse of intToDeck: returns the slot index of an array, compared by reference, or
        /// -1 for any other array.
        /// </summary>
        private int deckToInt(DeckLib.ModifyDeck.card[] Deck)
        {
            if (Deck.Equals(deck))
                return 0;
            else if (Deck.Equals(draw))
                return 1;
            else if (Deck.Equals(pile1))
                return 2;
            else if (Deck.Equals(pile2))
                return 3;
            else if (Deck.Equals(pile3))
                return 4;
            else if (Deck.Equals(pile4))
                return 5;
            else if (Deck.Equals(pile5))
                return 6;
            else if (Deck.Equals(pile6))
                return 7;
            else if (Deck.Equals(pile7))
                return 8;
            else if (Deck.Equals(foundation1))
                return 9;
            else if (Deck.Equals(foundation2))
                return 10;
            else if (Deck.Equals(foundation3))
                return 11;
            else if (Deck.Equals(foundation4))
                return 12;
            else return -1;
        }

        /// <summary>
        /// The single map from slot index to pile array used by all the table code; indexes outside
        /// 0 to 12 give null.
        /// </summary>
        private DeckLib.ModifyDeck.card[] intToDeck(int deckindex)
        {
            switch (deckindex)
            {
                case 0: return deck;
                case 1: return draw;
                case 2: return pile1;
                case 3: return pile2;
                case 4: return pile3;
                case 5: return pile4;
                case 6: return pile5;
                case 7: return pile6;
                case 8: return pile7;
                case 9: return foundation1;
                case 10: return foundation2;
                case 11: return foundation3;
                case 12: return foundation4;
                default: return null;
            }
        }

        /// <summary>
        /// Cards fill a pile from slot 1, so an empty slot 1 means an empty pile.
        /// </summary>
        private bool isDeckEmpty(DeckLib.ModifyDeck.card[] deck)
        {
            return (deck[1].value == 0) ? true : false;
        }

        /// <summary>
        /// Tests a point against a card-sized 40 by 50 rectangle whose top-left corner is (rposX,
        /// rposY).
        /// </summary>
        private bool isInside(int posX, int posY, int rposX, int rposY)
        {
            Rectangle rect = new Rectangle(rposX, rposY, 40, 50);
            return (rect.Contains(posX, posY) ? true : false);
        }

        /// <summary>
        /// Strict at both ends, so the edge values themselves fall in no column.
        /// </summary>
        private bool isBetween(int posX, int rposX1, int rposX2)
        {
            return ((posX > rposX1 && posX < rposX2) ? true : false);
        }

        /// <summary>
        /// Plays nothing while sound is off or during a send-all sweep.
        /// </summary>
        private void playSound(SoundEffect s)
        {
            if (ScreenManager.solitairesound && !sendAll)
                s.Play();
        }

        /// <summary>
        /// Outside Vegas scoring the score never goes below 0, but the Vegas balance can. Example:
        /// 3 - 10 gives 0 in standard scoring and -7 in Vegas.
        /// </summary>
        private void addScore(int add)
        {
            score += add;
            if (score <  0 && ScreenManager.solitairescore != 2)
                score = 0;
        }

        /// <summary>
        /// Moves to the next song. With shuffle on, MediaPlayer chooses the song and the index only
        /// counts up. Otherwise the index wraps to 0 after the last song of the selected collection
        /// (0 artists, 1 albums, 2 genres, 3 playlists, 4 all songs) and PlaySong starts it.
        /// Example: with 12 songs, index 11 goes to 12 and wraps to 0.
        /// </summary>
        private void AdvanceSong()
        {
            ScreenManager.playingSongIndex++;
            if (MediaPlayer.IsShuffled)
            {
                MediaPlayer.Resume();
                MediaPlayer.MoveNext();
            }
            else
            {
                switch (this.ScreenManager.selectedCatIndex)
                {
                    case 0:
                        if (ScreenManager.playingSongIndex == library.Artists[this.ScreenManager.selectedCat2Index].Songs.Count)
                            ScreenManager.playingSongIndex = 0;
                        break;

                    case 1:
                        if (ScreenManager.playingSongIndex == library.Albums[this.ScreenManager.selectedCat2Index].Songs.Count)
                            ScreenManager.playingSongIndex = 0;
                        break;

                    case 2:
                        if (ScreenManager.playingSongIndex == library.Genres[this.ScreenManager.selectedCat2Index].Songs.Count)
                            ScreenManager.playingSongIndex = 0;
                        break;

                    case 3:
                        if (ScreenManager.playingSongIndex == library.Playlists[this.ScreenManager.selectedCat2Index].Songs.Count)
                            ScreenManager.playingSongIndex = 0;
                        break;
                    case 4:
                        if (ScreenManager.playingSongIndex == library.Songs.Count)
                            ScreenManager.playingSongIndex = 0;
                        break;
                }
                PlaySong();
            }
        }

        /// <summary>
        /// The mirror of AdvanceSong: an index below 0 wraps to the collection's last song.
        /// </summary>
        private void PreviousSong()
        {
            ScreenManager.playingSongIndex--;
            if (MediaPlayer.IsShuffled)
            {
                MediaPlayer.Resume();
                MediaPlayer.MovePrevious();
            }
            else
            {
                if (ScreenManager.playingSongIndex < 0)
                {
                    switch (ScreenManager.selectedCatIndex)
                    {
                        case 0:
                            ScreenManager.playingSongIndex = library.Artists[this.ScreenManager.selectedCat2Index].Songs.Count - 1;
                            break;

                        case 1:
                            ScreenManager.playingSongIndex = library.Albums[this.ScreenManager.selectedCat2Index].Songs.Count - 1;
                            break;

                        case 2:
                            ScreenManager.playingSongIndex = library.Genres[this.ScreenManager.selectedCat2Index].Songs.Count - 1;
                            break;

                        case 3:
                            ScreenManager.playingSongIndex = library.Playlists[this.ScreenManager.selectedCat2Index].Songs.Count - 1;
                            break;
                        case 4:
                            ScreenManager.playingSongIndex = library.Songs.Count - 1;
                            break;
                    }
                }
                PlaySong();
            }
        }

        /// <summary>
        /// Pauses any song that is playing, then plays the song at playingSongIndex from the
        /// selected collection; selectedCat2Index picks the artist, album, genre or playlist.
        /// </summary>
        private void PlaySong()
        {
            if (MediaPlayer.State == MediaState.Playing)
            {
                MediaPlayer.Pause();
                MediaPlayer.PlayPosition.Subtract(MediaPlayer.PlayPosition);
            }

            switch (ScreenManager.selectedCatIndex)
            {
                case 0:
                    MediaPlayer.Play(library.Artists[this.ScreenManager.selectedCat2Index].Songs[ScreenManager.playingSongIndex]);
                    break;

                case 1:
                    MediaPlayer.Play(library.Albums[this.ScreenManager.selectedCat2Index].Songs[ScreenManager.playingSongIndex]);
                    break;

                case 2:
                    MediaPlayer.Play(library.Genres[this.ScreenManager.selectedCat2Index].Songs[ScreenManager.playingSongIndex]);
                    break;

                case 3:
                    MediaPlayer.Play(library.Playlists[this.ScreenManager.selectedCat2Index].Songs[ScreenManager.playingSongIndex]);
                    break;

                case 4:
                    MediaPlayer.Play(library.Songs[ScreenManager.playingSongIndex]);
                    break;
            }
        }

        /// <summary>
        /// Toggles between playing and paused, and keeps ScreenManager.playing in step; Update
        /// reads that flag to decide whether to move on to the next song. Stopped music is left
        /// alone.
        /// </summary>
        private void PauseSong()
        {
            if (MediaPlayer.State == MediaState.Playing)
            {
                MediaPlayer.Pause();
                ScreenManager.playing = false;
            }
            else if (MediaPlayer.State == MediaState.Paused)
            {
                MediaPlayer.Resume();
                ScreenManager.playing = true;
            }
        }

    }
}
