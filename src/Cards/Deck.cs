namespace Cards
{
	using System;

	// Deck of 52 card indexes, handed out from the top
	public class Deck
	{
		// Whether a card was played this hand
		public enum CardStatus
		{
			NOT_PLAYED,
			PLAYED
		}

		private static Random Randomizer = new Random();
		private int[] CardIndexes = new int[52];
		private int NextCard;

		// Constructor.  The cards start in index order.
		public Deck()
		{
			for(int i = 0; i < 52; i++)
				CardIndexes[i] = i;
			NextCard = 0;
		}

		// Puts the cards in random order and starts again from the top
		public void Shuffle()
		{
			for(int i = 51; i > 0; i--)
			{
				int j = Randomizer.Next(0, i + 1);
				int temp = CardIndexes[i];
				CardIndexes[i] = CardIndexes[j];
				CardIndexes[j] = temp;
			}
			NextCard = 0;
		}

		// Hands out the next card.  After the last card it goes on from the top again.
		public int GetNextCard()
		{
			if(NextCard >= 52)
				NextCard = 0;
			return CardIndexes[NextCard++];
		}
	} // End Class
} // End namespace
