using System.Linq;
using System.Windows.Forms;
using Cards;
using Xunit;

namespace Buckup.Tests
{
	// The rules the tricks rest on, and the card numbering and deck they use
	public class RuleTests
	{
		// Gives the seat one card, played or in hand
		static void Hold(DeckForm form, int seat, int slot, CardSuit suit, int rank, bool played)
		{
			Players.Player player = Table.Get<Players.Player[]>(form, "Players")[seat];
			player.CardIDs[slot].CardSuit = (int) suit;
			player.CardIDs[slot].CardRank = rank;
			player.CardIDs[slot].CardPlayed = played;
			player.CardIDs[slot].Discarded = false;
			if(played)
				player.CardIDs[slot].LocX = player.CardIDs[slot].PlayCardX;
		}

		// Seats 0 to 2 in and the rest out, clubs trump, seat 0 leads
		static DeckForm Trick()
		{
			DeckForm form = Table.Open("Tester");
			Table.Find<Button>(form, "buttonDeal").PerformClick();
			Table.Get<Players.Trump>(form, "Trumpcard").CardSuit = (int) CardSuit.Clubs;
			Table.Set(form, "Lead", 0);
			Players.Player[] players = Table.Get<Players.Player[]>(form, "Players");
			for(int i = 0; i < players.Length; i++)
			{
				players[i].ResetPlayer(i);
				players[i].In = i < 3;
			}
			return form;
		}

		[Theory]
		[InlineData(CardSuit.Hearts, CardSuit.Spades, 1)]	// the higher card of the led suit wins
		[InlineData(CardSuit.Hearts, CardSuit.Clubs, 2)]		// a trump beats the led suit
		[InlineData(CardSuit.Clubs, CardSuit.Clubs, 2)]		// on a trump lead, the higher trump wins
		public void WinnerTakesTheTrick(CardSuit led, CardSuit third, int winner)
		{
			using(DeckForm form = Trick())
			{
				Hold(form, 0, 0, led, 5, true);
				Hold(form, 1, 0, CardSuit.Hearts, 13, true);
				Hold(form, 2, 0, third, 9, true);
				Assert.Equal(winner, form.Winner());
			}
		}

		[Fact]
		public void HomePlayerMustFollowSuitAndCanTakeAPlayedCardBack()
		{
			using(DeckForm form = Trick())
			{
				Table.Set(form, "HomePerson", 1);
				Table.Set(form, "PersonPlaying", 1);
				Table.Set(form, "GameStatus", (int) GameStatusFlag.Play1);
				Hold(form, 0, 0, CardSuit.Hearts, 5, true);
				Hold(form, 1, 0, CardSuit.Spades, 13, false);
				Hold(form, 1, 1, CardSuit.Hearts, 2, false);
				Players.Player home = Table.Home(form);

				Table.ClickCard(form, 0);
				Assert.False(home.CardIDs[0].CardPlayed);
				Assert.Contains("follow suit", Table.Find<TextBox>(form, "messageBox").Text);
				Table.ClickCard(form, 1);
				Assert.True(home.CardIDs[1].CardPlayed);
				Table.ClickCard(form, 1);
				Assert.False(home.CardIDs[1].CardPlayed);
			}
		}

		// Index = rank * 4 + suit: the Ace is low, the King high, and each suit is its own
		[Fact]
		public void CardNumberingAsTheGameRanksHighCards()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				int[,] played = Table.Get<int[,]>(form, "CardsPlayed");
				Assert.True(form.HaveHighInSuit(48, 0));	// King of clubs
				Assert.False(form.HaveHighInSuit(0, 11));	// Ace of clubs
				for(int suit = 0; suit < 4; suit++)
				{
					// With that suit's Queen played, only that suit's Jack is high
					form.ResetCardsPlayed();
					played[suit, 12] = (int) Deck.CardStatus.PLAYED;
					for(int jack = 40; jack < 44; jack++)
						Assert.Equal(jack - 40 == suit, form.HaveHighInSuit(jack, 1));
				}
			}
		}

		[Fact]
		public void ShuffledDeckHandsOutEveryCardOnceThenGoesRoundAgain()
		{
			Deck deck = new Deck();
			deck.Shuffle();
			int[] first = Enumerable.Range(0, 52).Select(i => deck.GetNextCard()).ToArray();
			Assert.Equal(Enumerable.Range(0, 52), first.OrderBy(c => c));
			Assert.Equal(first[0], deck.GetNextCard());
			deck.Shuffle();
			Assert.NotEqual(first, Enumerable.Range(0, 52).Select(i => deck.GetNextCard()).ToArray());
		}
	}
}
