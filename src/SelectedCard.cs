/*
 * Pairs a card from a ModifyDeck deck with a draw position and texture. The empty constructor
 * leaves it inactive, while the card constructor copies the card's value into index and marks it
 * active.
 */
namespace ZuneTools
{
    using DeckLib;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using ZBlade;
    
    internal class SelectedCard
    {
        public Vector2 Position;
        public Texture2D Texture;
        public bool active;
        public int index;
        public int oripos;

        public ModifyDeck.card info;

        public SelectedCard()
        {
            this.active = false;
        }

        public SelectedCard(ModifyDeck.card Card)
        {
            this.index = Card.value;
            this.info = Card;
            this.active = true;
        }
    }
}
