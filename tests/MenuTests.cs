/*
 * Runs each menu command on a live DeckForm and checks its effect. A dialog a command shows is
 * answered by a handler queued with Table.Answer before the menu click, so it runs while the
 * dialog is open; CardMiddle paints the form into a bitmap to read back how a card looks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Buckup.Tests
{
	// Options, Change Card Back, Quotes and About
	public class MenuTests
	{
		[Fact]
		public void OptionsCancelDropsEditsAndOkAppliesAtTheNextNewGame()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				Options.Option options = Table.Get<Options.Option>(form, "Options");
				decimal[] shown = null;
				foreach(string button in new[] { "buttonCancel", "buttonOK" })
				{
					Table.Answer<Configurations.Configuration>(dialog =>
					{
						// Records what the dialog shows before editing it; the int properties
						// widen to decimal here.
						shown = new[] { dialog.StartingPot, dialog.NumPlayers, dialog.ActionInt, dialog.PlayerInt };
						Table.Find<NumericUpDown>(dialog, "numericStartingPot").Value = 50m;
						Table.Find<NumericUpDown>(dialog, "numericNumPlayers").Value = 4m;
						Table.Find<Button>(dialog, button).PerformClick();
					});
					Table.Menu(form, 1, 2);
					// The second pass, after Cancel, still shows the starting values, so Cancel
					// dropped the edits.
					Assert.Equal(new[] { 100m, 10m, 3000m, 50m }, shown);
				}
				// Only after OK do the options hold the edits, and the next new game seats four
				// players with 50 each.
				Assert.Equal(50m, options.StartingPot);
				Assert.Equal(4, options.NumPlayers);

				Table.TypeName("Tester");
				Table.Menu(form, 0, 0);
				Players.Player[] players = Table.Get<Players.Player[]>(form, "Players");
				Assert.Equal(4, players.Length);
				Assert.All(players, p => Assert.Equal(50m, p.TotalPot));
			}
		}

		// Paints the table into a bitmap and reads the colour at the middle of a seat's last card
		static Color CardMiddle(DeckForm form, int seat)
		{
			Players.Player player = Table.Get<Players.Player[]>(form, "Players")[seat];
			using(Bitmap bitmap = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
			{
				using(Graphics graphics = Graphics.FromImage(bitmap))
					typeof(DeckForm).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(form, new object[] { new PaintEventArgs(graphics, form.ClientRectangle) });
				// Offsets 35 and 48 are about half of a 71 by 96 pixel card, the middle of the
				// seat's third card.
				return bitmap.GetPixel(player.CardIDs[2].LocX + 35, player.CardIDs[2].LocY + 48);
			}
		}

		[Fact]
		public void EachCardBackRedrawsTheOtherHandsInItsOwnDesign()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				Table.Find<Button>(form, "buttonDeal").PerformClick();
				int home = Table.Get<int>(form, "HomePerson");
				// Face up, the home seat's card is white in the middle.
				Assert.Equal(Color.White.ToArgb(), CardMiddle(form, home).ToArgb());

				HashSet<int> backs = new HashSet<int>();
				for(int item = 0; item < 13; item++)
				{
					Table.Menu(form, 1, 0, item);
					Assert.Equal(53 + item, Table.Get<int>(form, "CardBackDisplayed"));
					Color back = CardMiddle(form, (home + 1) % 10);
					// Two other seats' cards show the same colour for each back.
					Assert.Equal(back, CardMiddle(form, (home + 5) % 10));
					backs.Add(back.ToArgb());
				}
				// The 13 backs each paint a different colour.
				Assert.Equal(13, backs.Count);
			}
		}

		[Fact]
		public void QuotesShowAChatterLineUntilEarplugs()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				TextBox sass = Table.Find<TextBox>(form, "textSass");
				Table.WaitFor(() => sass.Text.Length > 0);
				Table.Menu(form, 1, 1, 1);
				// The second item of the quotes submenu hides the chatter box and the first shows
				// it again.
				Assert.False(sass.Visible);
				Table.Menu(form, 1, 1, 0);
				Assert.True(sass.Visible);
			}
		}

		[Fact]
		public void AboutOpensFromTheHelpMenuAndClosesOnOk()
		{
			using(DeckForm form = Table.Open("Tester"))
			{
				string shown = null;
				Table.Answer<AboutSpace.About>(dialog =>
				{
					shown = Table.Find<Label>(dialog, "labelAbout").Text;
					Table.Find<Button>(dialog, "buttonOK").PerformClick();
				});
				Table.Menu(form, 2, 0);
				Assert.Equal("BuckUp", shown);
				// Pressing OK closed the dialog rather than leaving it open.
				Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AboutSpace.About);
			}
		}
	}
}
