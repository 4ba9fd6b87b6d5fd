namespace Cards
{
	using System;
	using System.Drawing;

	/// <summary>
	/// Card numbering and drawing. The drawing is plain placeholder art done with System.Drawing,
	/// in place of the card drawing library that is not here.
	/// </summary>
	public class Card : IDisposable
	{
		// Size of a card in pixels
		private const int CardWidth = 71;
		private const int CardHeight = 96;

		// One colour per back design, from CardBack.Crosshatch to CardBack.O
		private Color[] BackColors = {
			Color.Navy, Color.SkyBlue, Color.SlateGray, Color.Teal, Color.OliveDrab,
			Color.MediumPurple, Color.RoyalBlue, Color.Firebrick, Color.Magenta, Color.SandyBrown,
			Color.Black, Color.DarkOrange, Color.DimGray, Color.Maroon, Color.Gold, Color.Silver};

		// Corner marks, in CardRank and CardSuit order
		private string[] RankNames = {"A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K"};
		private string[] SuitNames = {"\u2663", "\u2666", "\u2665", "\u2660"};

		private Font CornerFont = new Font("Arial", 8, FontStyle.Bold);
		private Graphics Drawing;	//graphics of the paint between Begin and End

		// Suit of the card, a CardSuit value
		public int GetCardSuit(int cardIndex)
		{
			return cardIndex % 4;
		}

		// Rank of the card, 1 (Ace) to 13 (King)
		public int GetCardRank(int cardIndex)
		{
			return cardIndex / 4 + 1;
		}

		// Takes the graphics the Draw calls draw on
		public void Begin(Graphics graphics)
		{
			Drawing = graphics;
		}

		// Lets go of the graphics
		public void End()
		{
			Drawing = null;
		}

		public void DrawCard(Point point, int cardIndex)
		{
			DrawFace(point, cardIndex, false);
		}

		// The card in inverted colours (CardMode.Highlight)
		public void DrawHighlightedCard(Point point, int cardIndex)
		{
			DrawFace(point, cardIndex, true);
		}

		public void DrawCardBack(Point point, int back)
		{
			Rectangle rect = new Rectangle(point.X, point.Y, CardWidth - 1, CardHeight - 1);
			using(SolidBrush brush = new SolidBrush(BackColors[back - (int) CardBack.Crosshatch]))
				Drawing.FillRectangle(brush, rect);
			rect.Inflate(-4, -4);
			Drawing.DrawRectangle(Pens.White, rect);
			rect.Inflate(4, 4);
			Drawing.DrawRectangle(Pens.Black, rect);
		}

		// The deck pile: a few edges of backs offset behind the top one, up and left when
		// extrudeUp is set, else down and right.
		public void DrawExtrudedCardBack(Point point, int back, bool extrudeUp)
		{
			int step = extrudeUp ? -2 : 2;
			for(int i = 3; i > 0; i--)
				DrawCardBack(new Point(point.X + i * step, point.Y + i * step), back);
			DrawCardBack(point, back);
		}

		private void DrawFace(Point point, int cardIndex, bool highlight)
		{
			int suit = GetCardSuit(cardIndex);
			bool red = suit == (int) CardSuit.Diamond || suit == (int) CardSuit.Hearts;
			Color paper = highlight ? Color.Black : Color.White;
			Color ink = red ? (highlight ? Color.Cyan : Color.Red) : (highlight ? Color.White : Color.Black);
			Rectangle rect = new Rectangle(point.X, point.Y, CardWidth - 1, CardHeight - 1);

			using(SolidBrush brush = new SolidBrush(paper))
				Drawing.FillRectangle(brush, rect);
			using(Pen pen = new Pen(highlight ? Color.White : Color.Black))
				Drawing.DrawRectangle(pen, rect);
			using(SolidBrush brush = new SolidBrush(ink))
				Drawing.DrawString(RankNames[GetCardRank(cardIndex) - 1] + "\n" + SuitNames[suit],
					CornerFont, brush, point.X + 1, point.Y + 2);
		}

		public void Dispose()
		{
			CornerFont.Dispose();
		}
	} // End Class
} // End namespace
