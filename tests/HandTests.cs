/*
 * Drives a hand through DeckForm's buttons and clicks, and reads its private fields through
 * Table's reflection helpers. Tests that need later phases call Table.Fast first so the form's
 * timers move quickly, then Table.WaitFor pumps messages until a phase or button appears. With ten
 * seats at 100 each, every seat antes 0.03, making a 0.30 pot and 0.10 per trick.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Buckup.Tests
{
	// Deal, in or out, discard and tricks
	public class HandTests
	{
		static int Status(DeckForm form)
		{
			return Table.Get<int>(form, "GameStatus");
		}

		static Players.Player[] Seats(DeckForm form)
		{
			return Table.Get<Players.Player[]>(form, "Players");
		}

		// The cards in the hands and the trump
		static List<int> CardsOut(DeckForm form)
		{
			List<int> cards = Seats(form).SelectMany(p => p.CardIDs.Select(c => c.CardIndex)).ToList();
			cards.Add(Table.Get<Players.Trump>(form, "Trumpcard").CardIndex);
			return cards;
		}

		static Label StatusLabel(DeckForm form, int seat)
		{
			return Table.Find<Label>(form, "lblStatus" + seat);
		}

		[Fact]
		public void DealTakesAntesAndDealsThreeCardsEachAndATrump()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				Table.Find<Button>(form, "buttonDeal").PerformClick();

				// Ten antes of 0.03 make the 0.30 pot, and the pot box shows both the pot and the
				// third of it paid per trick.
				Assert.Equal(0.30m, Table.Get<decimal>(form, "TotalPot"));
				Assert.All(Seats(form), p => Assert.Equal(99.97m, p.TotalPot));
				Assert.Contains(string.Format("{0:C}", 0.30m), Table.Find<TextBox>(form, "textBoxTotalPot").Text);
				Assert.Contains(string.Format("{0:C}", 0.10m), Table.Find<TextBox>(form, "textBoxTotalPot").Text);
				List<int> cards = CardsOut(form);
				// Ten hands of three plus the trump make 31 cards, none repeated.
				Assert.Equal(31, cards.Distinct().Count());
				Assert.All(cards, c => Assert.InRange(c, 0, 51));
			}
		}

		[Fact]
		public void FirstHandEveryoneIsIn()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				Table.Fast(form);
				Table.Find<Button>(form, "buttonDeal").PerformClick();
				// The pot was empty before this first deal, and by the discard phase every seat is
				// in.
				Table.WaitFor(() => Status(form) == (int) GameStatusFlag.Discard);

				Assert.All(Seats(form), p => Assert.True(p.In));
				Assert.All(Enumerable.Range(0, 10), i => Assert.Equal("In", StatusLabel(form, i).Text));
			}
		}

		[Fact]
		public void HomeSeatAnswersOnTheYesNoPanelWhenThePotHeldMoney()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				Table.Fast(form);
				// Money already in the pot is what brings up the in-or-out panel for the home
				// seat.
				Table.Set(form, "TotalPot", 6m);
				Table.Find<Button>(form, "buttonDeal").PerformClick();
				Panel panel = Table.Find<Panel>(form, "panelInOrOut");
				Table.WaitFor(() => panel.Visible);
				Table.Find<Button>(form, "buttonInOrOutNo").PerformClick();

				Assert.False(Table.Home(form).In);
				Assert.Equal("Out", StatusLabel(form, Table.Get<int>(form, "HomePerson")).Text);
			}
		}

		// Two seats: seat 0 leads, seat 1 deals. The home seat goes out, so the other is alone.
		[Theory]
		[InlineData(1, false, true)]	// seat 0 alone takes the tricks
		[InlineData(0, true, true)]		// the dealer alone with a trump
		[InlineData(0, false, false)]	// the dealer alone without trump: the pot stays
		public void LonePlayerIsPaidThePot(int homeSeat, bool dealerHasTrump, bool paid)
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				// The seat count takes effect at a new game, so the name answer is queued before
				// the first menu's first item starts one.
				Table.Get<Options.Option>(form, "Options").NumPlayers = 2;
				Table.TypeName("Tester");
				Table.Menu(form, 0, 0);
				Table.Fast(form);
				Table.Set(form, "HomePerson", homeSeat);
				// 6 plus two antes of 0.03 makes the 6.06 that the lone seat wins or that stays in
				// the pot.
				Table.Set(form, "TotalPot", 6m);
				Table.Find<Button>(form, "buttonDeal").PerformClick();
				Table.WaitFor(() => Table.Find<Panel>(form, "panelInOrOut").Visible);

				Players.Player dealer = Seats(form)[1];
				int trump = Table.Get<Players.Trump>(form, "Trumpcard").CardSuit;
				// Rewrites only the suits of the dealer's three cards, so the first is trump only
				// when dealerHasTrump is set and the rest are of the next suit.
				for(int k = 0; k < 3; k++)
					dealer.CardIDs[k].CardSuit = (k == 0 && dealerHasTrump) ? trump : (trump + 1) % 4;
				Table.Find<Button>(form, "buttonInOrOutNo").PerformClick();
				Table.WaitFor(() => Table.Find<Button>(form, "buttonDeal").Visible);

				Players.Player lone = Seats(form)[1 - homeSeat];
				Assert.Equal(paid ? 99.97m + 6.06m : 99.97m, lone.TotalPot);
				Assert.Equal(paid ? 0m : 6.06m, Table.Get<decimal>(form, "TotalPot"));
				Table.Find<Button>(form, "buttonDeal").PerformClick();
				// The next deal adds two more antes: 0.06 on an emptied pot, 6.12 on one that
				// stayed.
				Assert.Equal(paid ? 0.06m : 6.12m, Table.Get<decimal>(form, "TotalPot"));
			}
		}

		[Fact]
		public void HomeMarksAndUnmarksCardsAndDiscardsAtMostTwoWithMoreThanEightIn()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				Table.Fast(form);
				Table.Find<Button>(form, "buttonDeal").PerformClick();
				Button discard = Table.Find<Button>(form, "buttonDiscard");
				Table.WaitFor(() => discard.Visible);
				Players.Player home = Table.Home(form);
				int[] before = home.CardIDs.Select(c => c.CardIndex).ToArray();

				Table.ClickCard(form, 0);
				Assert.True(home.CardIDs[0].Discarded);
				Table.ClickCard(form, 0);
				Assert.False(home.CardIDs[0].Discarded);
				// Cards 0 and 1 are marked; card 2 is refused because all ten seats are in, more
				// than eight.
				Table.ClickCard(form, 0);
				Table.ClickCard(form, 1);
				Table.ClickCard(form, 2);
				Assert.False(home.CardIDs[2].Discarded);
				Assert.Contains("only discard 2", Table.Find<TextBox>(form, "messageBox").Text);
				discard.PerformClick();

				// The discard swaps the two marked cards for new ones, keeps the unmarked one,
				// then clears every mark.
				Assert.NotEqual(before[0], home.CardIDs[0].CardIndex);
				Assert.NotEqual(before[1], home.CardIDs[1].CardIndex);
				Assert.Equal(before[2], home.CardIDs[2].CardIndex);
				Assert.All(home.CardIDs, c => Assert.False(c.Discarded));
				Table.WaitFor(() => Status(form) == (int) GameStatusFlag.Play1);
				// Every status label now reads as a count of cards, two for the home seat.
				Assert.Equal("2 Cards", StatusLabel(form, Table.Get<int>(form, "HomePerson")).Text);
				Assert.All(Enumerable.Range(0, 10), i => Assert.EndsWith(" Cards", StatusLabel(form, i).Text));
			}
		}

		[Fact]
		public void AHandPlaysThroughThreeTricksAndPaysAThirdOfThePotPerTrick()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				Table.Fast(form);
				Button deal = Table.Find<Button>(form, "buttonDeal");
				Button discard = Table.Find<Button>(form, "buttonDiscard");
				Button play = Table.Find<Button>(form, "buttonPlay");
				deal.PerformClick();
				List<int> phases = new List<int>();
				bool playedWithoutCard = false;
				while(true)
				{
					// Each pass is one turn of the home seat; the Deal button coming back means
					// the hand is over.
					Table.WaitFor(() => deal.Visible || discard.Visible || play.Visible);
					if(deal.Visible)
						break;
					phases.Add(Status(form));
					if(discard.Visible)
					{
						discard.PerformClick();
						continue;
					}
					if(!playedWithoutCard)
					{
						// Play with no card keeps the turn
						play.PerformClick();
						Assert.Contains("You must play a card", Table.Find<TextBox>(form, "messageBox").Text);
						Assert.True(play.Visible);
						playedWithoutCard = true;
						// With all discards done, no card is out twice
						Assert.Equal(31, CardsOut(form).Distinct().Count());
					}
					Players.Player home = Table.Home(form);
					// Clicks the unplayed cards in order until one is accepted as played, so a
					// card refused for not following suit moves the loop on to the next.
					for(int i = 0; i < 3 && !home.CardIDs.Any(c => c.CardPlayed && !c.Discarded); i++)
						if(!home.CardIDs[i].CardPlayed)
							Table.ClickCard(form, i);
					play.PerformClick();
				}

				int[] expected = { (int) GameStatusFlag.Discard, (int) GameStatusFlag.Play1, (int) GameStatusFlag.Play2, (int) GameStatusFlag.Play3 };
				// The home seat acts once in the discard phase and once in each of the three trick
				// phases.
				Assert.Equal(expected, phases);
				Players.Player[] seats = Seats(form);
				Assert.Equal(3, seats.Sum(p => p.NumTricks));
				// Each trick pays its winner 0.10; a seat that took no trick pays 0.30 more, and
				// those payments make up the new pot.
				Assert.All(seats, p => Assert.Equal(p.NumTricks > 0 ? 99.97m + p.NumTricks * 0.10m : 99.97m - 0.30m, p.TotalPot));
				Assert.Equal(0.30m * seats.Count(p => p.NumTricks == 0), Table.Get<decimal>(form, "TotalPot"));
				Assert.Equal(2, Table.Get<int>(form, "Dealer"));
			}
		}
	}
}
