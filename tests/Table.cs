using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Buckup;
using Xunit;

// WinForms tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Buckup.Tests
{
	// Drives DeckForm as a user would, and reads what it holds
	static class Table
	{
		// Creates and shows DeckForm as Main does, typing the name into the name dialog
		public static DeckForm Open(string name)
		{
			TypeName(name);
			DeckForm form = new DeckForm();
			form.Show();
			return form;
		}

		// Types the name into the next name dialog and presses OK
		public static void TypeName(string name)
		{
			Answer<PlayerName.GetPlayerName>(dialog =>
			{
				Find<TextBox>(dialog, "textBoxGetName1").Text = name;
				Find<Button>(dialog, "buttonOK").PerformClick();
			});
		}

		// Answers the next dialog of type T once it is open
		public static void Answer<T>(Action<T> answer) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach(Form form in Application.OpenForms)
					if(form is T)
					{
						timer.Stop();
						answer((T) form);
						return;
					}
			};
			timer.Start();
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T) parent.Controls.Find(name, true)[0];
		}

		public static T Get<T>(object target, string field)
		{
			return (T) Field(target, field).GetValue(target);
		}

		public static void Set(object target, string field, object value)
		{
			Field(target, field).SetValue(target, value);
		}

		static FieldInfo Field(object target, string field)
		{
			return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
		}

		// Pumps messages until the condition holds
		public static void WaitFor(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while(!condition())
			{
				if(DateTime.Now > end)
					throw new TimeoutException();
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		// Shortens the pauses between steps
		public static void Fast(DeckForm form)
		{
			Options.Option options = Get<Options.Option>(form, "Options");
			options.ActionInterval = 20;
			options.PlayerInterval = 10;
			Get<System.Windows.Forms.Timer>(form, "timerNextAction").Interval = 20;
			Get<System.Windows.Forms.Timer>(form, "timerNextPlayer").Interval = 10;
		}

		// A mouse click on the table at x, y
		public static void Click(DeckForm form, int x, int y)
		{
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(form, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		// A click on one of the home player's cards in hand
		public static void ClickCard(DeckForm form, int card)
		{
			Players.Player home = Home(form);
			Click(form, home.CardIDs[card].LocX + 5, home.CardIDs[card].LocY + 5);
		}

		public static Players.Player Home(DeckForm form)
		{
			return Get<Players.Player[]>(form, "Players")[Get<int>(form, "HomePerson")];
		}

		// Clicks a menu item, found by its indexes from the menu bar down
		public static void Menu(DeckForm form, params int[] path)
		{
			Menu item = form.Menu;
			foreach(int index in path)
				item = item.MenuItems[index];
			((MenuItem) item).PerformClick();
		}
	}
}
