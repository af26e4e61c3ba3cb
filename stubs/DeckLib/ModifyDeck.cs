// Replacement for the DeckLib card library that the solitaire game uses, written from the game's
// calls. A pile is an array of cards filled from slot 1 upwards; a card of value 0 is an empty slot.
// DECKLIB_SEED, when set, seeds the shuffle, so that a run deals the same games again.
using System;
using Microsoft.Xna.Framework;

namespace DeckLib
{
    public class ModifyDeck
    {
        static readonly Random random = Environment.GetEnvironmentVariable("DECKLIB_SEED") == null
            ? new Random() : new Random(int.Parse(Environment.GetEnvironmentVariable("DECKLIB_SEED")));

        /// <summary>
        /// One card: value 1..52 (hearts 1-13, diamonds 14-26, clubs 27-39, spades 40-52), face the
        /// rank 1..13, suit 1..4, index the slot it holds in its current array, visible when face up.
        /// </summary>
        public struct card
        {
            public int value;
            public int face;
            public int suit;
            public int index;
            public bool visible;
            public Vector2 position;
        }

        static int TopSlot(card[] deck)
        {
            int top = 0;
            for (int i = 1; i < deck.Length && deck[i].value != 0; i++)
                top = i;
            return top;
        }

        /// <summary>
        /// Fills slots 1..52 with the 52 cards in a random order, face down.
        /// </summary>
        public void MakeDeck(card[] deck)
        {
            int[] values = new int[52];
            for (int i = 0; i < 52; i++) values[i] = i + 1;
            for (int i = 51; i > 0; i--)
            {
                int j = random.Next(i + 1);
                int swap = values[i]; values[i] = values[j]; values[j] = swap;
            }
            for (int i = 1; i <= 52; i++)
            {
                int value = values[i - 1];
                deck[i] = new card { value = value, face = (value - 1) % 13 + 1, suit = (value - 1) / 13 + 1, index = i, visible = false };
            }
        }

        /// <summary>
        /// The card in the highest filled slot; an empty card for an empty pile.
        /// </summary>
        public card getTopCard(card[] deck)
        {
            int top = TopSlot(deck);
            return top == 0 ? new card() : deck[top];
        }

        public void addCard(card[] deck, card c)
        {
            int slot = TopSlot(deck) + 1;
            c.index = slot;
            deck[slot] = c;
        }

        public void removeTopCard(card[] deck)
        {
            int top = TopSlot(deck);
            if (top > 0) deck[top] = new card();
        }

        public void flipCard(int index, card[] deck)
        {
            deck[index].visible = true;
        }

        /// <summary>
        /// Moves the top card of one pile onto the next free slot of another, face down.
        /// </summary>
        public void transferCard(card[] from, card[] to)
        {
            transferCard(from, to, false);
        }

        /// <summary>
        /// Moves the top card of one pile onto the next free slot of another, face up or down.
        /// </summary>
        public void transferCard(card[] from, card[] to, bool flag)
        {
            int top = TopSlot(from);
            if (top == 0) return;
            card moved = from[top];
            moved.visible = flag;
            removeTopCard(from);
            addCard(to, moved);
        }
    }
}
