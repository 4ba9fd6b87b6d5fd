/*
 * Opens DeckForm with a typed or empty name and checks the table it seats, a new game from the
 * first menu, and exit from the same menu.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Buckup.Tests
{
	// Start, new game and exit
	public class StartTests
	{
		[Fact]
		public void NameDialogThenTableWithSeatsNamesPotsAndMarkers()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				Players.Player[] players = Table.Get<Players.Player[]>(form, "Players");
				Assert.Equal(10, players.Length);
				// The name is compared after Trim, as the stored name may carry padding.
				Assert.Equal("Tester", Table.Home(form).Name.Trim());
				Assert.All(players, p => Assert.Equal(100m, p.TotalPot));
				Assert.True(Table.Find<Label>(form, "labelDealer").Visible);
				Assert.True(Table.Find<Label>(form, "labelLead").Visible);
				Assert.True(Table.Find<Button>(form, "buttonDeal").Visible);
			}
		}

		[Fact]
		public void EmptyNameKeepsEverySeatsOwnName()
		{
			using(DeckForm form = Table.Open(""))
			{
				string[] names = Table.Get<Players.Player[]>(form, "Players").Select(p => p.Name).ToArray();
				// An empty name leaves every seat, home included, with the name a fresh Player of
				// that index has.
				Assert.Equal(Enumerable.Range(0, 10).Select(i => new Players.Player(i).Name), names);
			}
		}

		[Fact]
		public void NewGameAsksTheNameAgainAndSeatsFreshPots()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				Table.Find<Button>(form, "buttonDeal").PerformClick();
				Table.TypeName("Second");
				Table.Menu(form, 0, 0);

				// New Game empties the pot and returns to the NewGame phase with fresh 100 pots.
				Assert.Equal(0m, Table.Get<decimal>(form, "TotalPot"));
				Assert.Equal((int) GameStatusFlag.NewGame, Table.Get<int>(form, "GameStatus"));
				Assert.Equal("Second", Table.Home(form).Name.Trim());
				Assert.All(Table.Get<Players.Player[]>(form, "Players"), p => Assert.Equal(100m, p.TotalPot));
				Assert.True(Table.Find<Button>(form, "buttonDeal").Visible);
			}
		}

		[Fact]
		public void ExitEndsTheProgram()
		{
			Table.TypeName("Tester");
			DeckForm form = new DeckForm();
			// The handler finds the form once Application.Run has shown it and clicks Exit, so Run
			// returns and the closed form is disposed.
			Table.Answer<DeckForm>(table => Table.Menu(table, 0, 1));
			Application.Run(form);
			Assert.True(form.IsDisposed);
		}
	}
}
