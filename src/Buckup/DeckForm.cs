/*
 * Runs a trick-taking card game on a Windows Forms table, one hand at a time, as a state machine
 * held in GameStatus. A hand goes NewHand, DealHand on the Deal button, then an in-or-out round, a
 * discard round and three tricks in InOrOut, Discard and PlayCard, each visiting seats from Lead
 * through the shared cursor PersonPlaying. Between seats timerNextPlayer calls NextPlayer, and
 * between phases timerNextAction calls NextAction. On the human seat a phase method shows a
 * control and returns, and the control's click handler calls it again with FromDialog true.
 * Computer seats decide by reading the CardsPlayed grid through HaveHighInSuit, and SetNewPot
 * settles TotalPot after each hand.
 */
namespace Buckup
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Cards;

	/// <summary>
	/// DeckForm with player interfaces with Deck and Card.
	/// </summary>
	public class DeckForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Working copy of one card still in a computer player's hand, built by PlayBestCard.
		/// NumCard keeps the card's slot (0 to 2) in the player's CardIDs, so that PlayThisCard can
		/// be called on the real slot after the list has been filtered and compacted.
		/// </summary>
		struct CardStat
		{
			/// <summary>
			/// Compared with plain greater-than everywhere, so a higher number beats a lower one
			/// within a suit.
			/// </summary>
			public int CardRank;
			public int CardIndex;
			public int CardSuit;
			/// <summary>
			/// Set when CardSuit equals the turned-up trump suit.
			/// </summary>
			public bool Trump;
			/// <summary>
			/// Set only when this player is following, and only if the card matches the suit of the
			/// lead player's card on the table.
			/// </summary>
			public bool LeadSuit;
			public int NumCard;
		}
		/// <summary>
		/// Pool of chatter lines. timerMain_Tick shows one picked at random on each tick, so adding
		/// or removing entries needs no other change.
		/// </summary>
		private string[] SassyLines =
		{
			"Rowan's in!!  I can't believe Rowan's in ... I'm out!",
			"You've been bucked!",
			"What's trumphhh?",
			"Where's Odette?  Where's Pippa?  Get them in the game.",
			"I'm in blind.  Let's all go blind.  Don't look at your cards, just stay in.",
			"What's the pot?  Oh well, doesn't matter, I'm in.",
			"I'm up.  Now don't go counting my money.  And don't tell Rowan.  He's sleeping.",
			"No kids at the table!!!",
			"I'll take a book!",
			"Will you take an IOU?  I've got checks!",
			"Watch and learn!",
			"I'll sponsor you if you stay in.",
			"I don't like sitting in front of Lorna and Dale.  They're always in.",
			"I haven't had trumphhh all night.",
			"I've got Uncle Morty right here next to me.",
			"Doesn't look like Uncle Morty is bringing him much luck.",
			"You've never played before?  Well, come and play, it only takes 3 cents.",
			"Count the pot!",
			"You can't leave until I win back my money!!!",
			"Don't look at my cards!",
			"Misdeal.  Quit flipping the cards over.",
			"You can't play a diamond.  That was the last card led and you played trumphhh on it!",
			"Time to play.  Who brought their pennies?",
			"Play already!  We're starting to fall asleep.",
			"You can't leave the game until the pot is empty.",
			"Pot's light!  Who didn't ante?",
			"I don't like Rowan behind me.  If he's in, you're toast.",
			"You've got to know when to hold 'em, know when to fold 'em ...",
			"Know when to walk away, know when to run ...",
			"You never count your money, when you're sitting at the table ...",
			"They'll be time enough for counting, when the dealing's done!",
			"M is for the Many times she bucked me ...",
			"O is for the One time she might have lost ...",
			"T is for the many Times she took a book ...",
			"H is for her Happiness in winning ...",
			"E is cause Every hand she'll stay in ...",
			"R is for Right, and Right she'll always be ...",
			"Put them all together and they spell MOTHER !!!",
			"Are stock options good at this table?",
			"Wendell, will your kids let you play this year?",
			"You must follow suit!",
			"That'll never go around.",
			"You're sandbagging ...",
			"I thought this game only cost 3 cents a hand!",
			"Hey, while you're up, get me a beer.",
			"Wait, wait, wait, we have to see if the pot is right.",
			"A card laid is a card played.",
			"You're too young to be in this game!",
			"I just knew my King would be good.",
			"Can you believe it? I won on a 3 of trumphhh.",
			"I'm in if you are.",
			"I squeaked out a trick without even having a trumphhh!!",
			"Ferris, if you don't play a card we will all die sitting at this table.",
			"Remember Granny.",
			"I'm in ... that's just dinner and a movie.",
			"Are you in or not?",
			"Is that Uncle Morty you got there helping you?",
			"What's trumphhh?"
		};

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Draws cards and maps a card index to its suit and rank. NewHand disposes it and makes a
		/// new one for each hand, and Dispose releases the last one.
		/// </summary>
		private Cards.Card cardDrawing;
		private Cards.Deck TheDeck;
		private Players.Player[] Players;
		/// <summary>
		/// The card turned up after the deal. Its suit is trump for Winner, WinnerSoFar, FollowSuit
		/// and every computer decision.
		/// </summary>
		private Players.Trump Trumpcard;
		/// <summary>
		/// Holds the last dealt trump's index so OnPaint can still draw it while GameStatus is
		/// Deal, after NewHand has already replaced Trumpcard with an empty object.
		/// </summary>
		private Players.Trump TrumpcardPrevious;
		/// <summary>
		/// Holds a GameStatusFlag cast to int. OnMouseDown tests it with &gt;= Play1, so it depends
		/// on the numeric order of the flag values.
		/// </summary>
		private int GameStatus;
		private int Dealer;
		/// <summary>
		/// Seat that leads the current trick. Each phase starts and ends its seat loop when
		/// PersonPlaying comes back round to this seat.
		/// </summary>
		private int Lead;
		/// <summary>
		/// Lead seat being built during the in-or-out round. When the seat holding it goes out it
		/// moves to the next seat, and it is copied to Lead once the round is over.
		/// </summary>
		private int NewLead;
		/// <summary>
		/// Money in the pot. Each deal adds 0.03 per seat, and SetNewPot pays it out by tricks and
		/// refills it from players who took none.
		/// </summary>
		private decimal TotalPot;
		/// <summary>
		/// Seat index of the human player, picked at random each game. Only this seat waits for
		/// clicks; all others are played by the computer.
		/// </summary>
		private int HomePerson;
		private Options.Option Options;
		private string HomeName;
		/// <summary>
		/// Indexed [suit, rank], 4 by 14, holding Deck.CardStatus values. It marks the trump card
		/// and every card played in this hand so HaveHighInSuit can tell which higher ranks are
		/// still out.
		/// </summary>
		private int[,] CardsPlayed;
		/// <summary>
		/// Card back id passed to the drawing calls. The card back menu items set it to 53 through
		/// 65 in menu order.
		/// </summary>
		private int CardBackDisplayed;
		private System.Windows.Forms.TextBox messageBox;
		/// <summary>
		/// Seat whose turn it is, shared by every phase method, by Winner, by the button handlers
		/// and by OnMouseDown. It must hold the seat a paused phase is waiting on, because the
		/// resume handlers act on Players[PersonPlaying].
		/// </summary>
		private int PersonPlaying;
		/// <summary>
		/// Seat count from the options. Only ten status labels exist, so the per-seat switches
		/// cover seats 0 to 9 and any higher seat shows no label.
		/// </summary>
		private int PersonsPlaying;
		private MainMenu mainMenu1;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private MenuItem menuItem4;
		private MenuItem mnuHelpAbout;
		private Button buttonDiscard;
		private Label lblStatus0;
		private Label lblStatus6;
		private Label lblStatus5;
		private Label lblStatus4;
		private Label lblStatus3;
		private Label lblStatus2;
		private Label lblStatus1;
		private Label lblStatus7;
		private Label labelLead;
		private Label labelDealer;
		private Panel panelInOrOut;
		private TextBox textBox1;
		private Button buttonInOrOutNo;
		private Button buttonInOrOutYes;
		private TextBox textBoxTotalPot;
		private MenuItem menuItem3;
		private MenuItem menuItem5;
		private MenuItem menuItem6;
		private MenuItem menuItem7;
		private MenuItem menuItem8;
		private MenuItem menuItem9;
		private MenuItem menuItem10;
		private MenuItem menuItem11;
		private MenuItem menuItem12;
		private MenuItem menuItem13;
		private MenuItem menuItem14;
		private MenuItem menuItem15;
		private MenuItem menuItem16;
		private MenuItem menuItem17;
		private MenuItem menuItem18;
		private MenuItem menuItem19;
		/// <summary>
		/// Fires every 5 seconds to change the chatter line. It is separate from the two game
		/// timers and never stops.
		/// </summary>
		private System.Windows.Forms.Timer timerMain;
		private TextBox textSass;
		private MenuItem menuItemSassOn;
		private MenuItem menuItemSassOff;
		private Label lblStatus8;
		private Label lblStatus9;
		/// <summary>
		/// One-shot timer that moves play to the next seat within a phase. Its tick disables it, so
		/// each seat step must enable it again.
		/// </summary>
		private System.Windows.Forms.Timer timerNextPlayer;
		/// <summary>
		/// One-shot timer that starts the next phase at Lead. Each phase end enables it once.
		/// </summary>
		private System.Windows.Forms.Timer timerNextAction;
		private Button buttonPlay;
		private MenuItem menuItem20;
		private Button buttonDeal;
		private MenuItem mnuFileExit;
		public DeckForm()
		{
			//
			// Required for Windows Form Designer support
			//
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// Must come first: StartNewGame sets timer intervals and label positions on controls
			// that only exist after this call.
			InitializeComponent();
			// Created before StartNewGame because that method reads the seat count, the timer
			// intervals and the starting pot from it.
			Options = new Options.Option();

			StartNewGame();

			CardBackDisplayed = 59;
			// Prepares the first hand. NewHand moves Dealer on before using it, so the zero set in
			// StartNewGame makes seat 1 the first dealer when there are two or more seats.
			NewHand();
		}

		/// <summary>
		/// Resets everything for a new game: asks for the player's name, reads the options, picks
		/// the human seat, clears dealer, lead and pot, and rebuilds the players. The hand itself
		/// is not dealt here; callers follow this with NewHand.
		/// </summary>
		private void StartNewGame()
		{
			PlayerName.GetPlayerName GetNames = new PlayerName.GetPlayerName();
			// Modal, so the game waits until the name dialog closes before anything else runs.
			GetNames.ShowDialog();
			HomeName = GetNames.SelectedName1;
			GetNames.Dispose();

			PersonsPlaying = Options.NumPlayers;
			timerNextAction.Interval = Options.ActionInterval;
			timerNextPlayer.Interval = Options.PlayerInterval;

			Random Randomizer = new Random();
			// The upper bound is exclusive, so the human seat is one of 0 to PersonsPlaying - 1.
			HomePerson = Randomizer.Next(0, PersonsPlaying);
			// Allocated once per game; NewHand clears it through ResetCardsPlayed, so this must
			// run before the first NewHand.
			CardsPlayed = new int[4,14];
			CardBackDisplayed = 59;

			Dealer = 0;
			Lead = 1;
			NewLead = Lead;
			TotalPot = 0;
			// NewGame makes OnPaint skip all card drawing, because until a hand is dealt there is
			// no trump card to show. The status stays NewGame through NewHand until DealHand
			// changes it.
			GameStatus = (int) GameStatusFlag.NewGame;
			lblStatus0.Visible = false;
			lblStatus1.Visible = false;
			lblStatus2.Visible = false;
			lblStatus3.Visible = false;
			lblStatus4.Visible = false;
			lblStatus5.Visible = false;
			lblStatus6.Visible = false;
			lblStatus7.Visible = false;
			lblStatus8.Visible = false;
			lblStatus9.Visible = false;

			CreatePlayers();
		}

		/// <summary>
		/// Builds one player per seat, all in and holding the starting pot, and places each seat's
		/// status label at that player's status point. It then gives the human seat the typed name.
		/// </summary>
		public void CreatePlayers()
		{
			Players = new Players.Player[PersonsPlaying];
			PersonPlaying = 0;
			while(PersonPlaying < PersonsPlaying)
			{

				Players[PersonPlaying] = new Players.Player(PersonPlaying);
				Players[PersonPlaying].In = true;
				Players[PersonPlaying].TotalPot = Options.StartingPot;
				// Seat numbers map to fixed labels; seats above 9 fall through with no label
				// moved.
				switch(PersonPlaying)
				{
					case 0:
						lblStatus0.Left = Players[PersonPlaying].StatusX;
						lblStatus0.Top = Players[PersonPlaying].StatusY;
						break;
					case 1:
						lblStatus1.Left = Players[PersonPlaying].StatusX;
						lblStatus1.Top = Players[PersonPlaying].StatusY;
						break;
					case 2:
						lblStatus2.Left = Players[PersonPlaying].StatusX;
						lblStatus2.Top = Players[PersonPlaying].StatusY;
						break;
					case 3:
						lblStatus3.Left = Players[PersonPlaying].StatusX;
						lblStatus3.Top = Players[PersonPlaying].StatusY;
						break;
					case 4:
						lblStatus4.Left = Players[PersonPlaying].StatusX;
						lblStatus4.Top = Players[PersonPlaying].StatusY;
						break;
					case 5:
						lblStatus5.Left = Players[PersonPlaying].StatusX;
						lblStatus5.Top = Players[PersonPlaying].StatusY;
						break;
					case 6:
						lblStatus6.Left = Players[PersonPlaying].StatusX;
						lblStatus6.Top = Players[PersonPlaying].StatusY;
						break;
					case 7:
						lblStatus7.Left = Players[PersonPlaying].StatusX;
						lblStatus7.Top = Players[PersonPlaying].StatusY;
						break;
					case 8:
						lblStatus8.Left = Players[PersonPlaying].StatusX;
						lblStatus8.Top = Players[PersonPlaying].StatusY;
						break;
					case 9:
						lblStatus9.Left = Players[PersonPlaying].StatusX;
						lblStatus9.Top = Players[PersonPlaying].StatusY;
						break;
				}
				PersonPlaying++;
			}

			// An empty name leaves the human seat with the name the Player constructor gave it.
			if(HomeName.Length != 0)
			{
				// Pads the name with spaces to 9 characters; for example a 3-letter name gets 6
				// spaces. Name comparisons elsewhere call Trim so the padding does not matter.
				if(HomeName.Length < 9)
				{
					int nHomeNameLength = 9 - HomeName.Length;
					for(int j = 0; j < nHomeNameLength; j++)
						HomeName += " ";
				}
				Players[HomePerson].Name = HomeName;
			}

			Invalidate();
		}

		/// <summary>
		/// Starts a hand: fresh drawing object, shuffled deck, empty trump, cleared played-cards
		/// grid, dealer and lead moved one seat on, and the Deal button shown beside the dealer.
		/// Nothing more happens until that button is clicked, which calls DealHand.
		/// </summary>
		public void NewHand()
		{
			Debug.WriteLine("New Hand");
			if(cardDrawing != null)
				cardDrawing.Dispose();
			cardDrawing = new Cards.Card();
			TheDeck     = new Cards.Deck();
			// An empty trump until DealHand fills it; OnPaint draws TrumpcardPrevious while the
			// status is still Deal for this reason.
			Trumpcard   = new Players.Trump();

			TheDeck.Shuffle();
			ResetCardsPlayed();
			Dealer++;
			// Wraps around the table. With 4 seats, dealer 3 becomes 0 and the lead becomes seat
			// 1.
			if(Dealer >= PersonsPlaying)
				Dealer = 0;
			Lead = Dealer + 1;
			if(Lead >= PersonsPlaying)
				Lead = 0;
			// NewLead starts equal to Lead and only moves if the lead seat goes out in the
			// in-or-out round.
			NewLead = Lead;

			buttonDiscard.Visible = false;
			panelInOrOut.Visible = false;
			buttonPlay.Visible = false;
			labelDealer.Left = Players[Dealer].StatusX;
			labelDealer.Top = Players[Dealer].StatusY - 50;
			labelDealer.Visible = true;
			labelLead.Left = Players[Lead].StatusX;
			labelLead.Top = Players[Lead].StatusY - 50;
			labelLead.Visible = true;
			// The Deal button is placed at the dealer's seat whether or not that seat is the human
			// one; the human still clicks it.
			buttonDeal.Left = Players[Dealer].DialogX;
			buttonDeal.Top = Players[Dealer].DialogY-25;
			buttonDeal.Visible = true;
			messageBox.Text = Players[Dealer].Name + " : Press the 'Deal' button to start the game.";
		}

		/// <summary>
		/// Antes 3 cents from every seat, deals three cards to each and turns up trump, then starts
		/// the in-or-out round at Lead by calling InOrOut directly.
		/// </summary>
		public void DealHand()
		{
			GameStatus = (int) GameStatusFlag.Deal;
			lblStatus0.Visible = false;
			lblStatus1.Visible = false;
			lblStatus2.Visible = false;
			lblStatus3.Visible = false;
			lblStatus4.Visible = false;
			lblStatus5.Visible = false;
			lblStatus6.Visible = false;
			lblStatus7.Visible = false;
			lblStatus8.Visible = false;
			lblStatus9.Visible = false;

			//  Set up new pot
			PersonPlaying = 0;
			// Every seat is put back in and pays the ante, whatever it did last hand. With 5 seats
			// and an empty pot the pot becomes 0.15 and each trick is worth 0.05.
			while(PersonPlaying < PersonsPlaying)
			{
				Players[PersonPlaying].In =  true;
				Players[PersonPlaying].TotalPot -=  0.03M;
				TotalPot +=  0.03M;
				PersonPlaying++;
			}
			textBoxTotalPot.Text = String.Format("[Total Pot: {0:C}] [Amount per trick: {1:C}]", TotalPot, TotalPot/3);

			// Deals one card slot at a time round the table, so each seat gets its first card
			// before anyone gets a second.
			for(int j = 0; j < 3; j++)
			{
				for(int i = 0; i < PersonsPlaying; i++)
				{
					Players[i].ResetPlayer(i);
					Players[i].CardIDs[j].CardIndex = TheDeck.GetNextCard();
					Players[i].CardIDs[j].CardSuit  = cardDrawing.GetCardSuit(Players[i].CardIDs[j].CardIndex);
					Players[i].CardIDs[j].CardRank  = cardDrawing.GetCardRank(Players[i].CardIDs[j].CardIndex);
				}
			}

			for(int j = 0; j < PersonsPlaying; j++)
				Debug.WriteLine(String.Format("{0}->\tS{1};R{2}\tS{3};R{4}\tS{5};R{6}",
					Players[j].Name, 
					Players[j].CardIDs[0].CardSuit, Players[j].CardIDs[0].CardRank,
					Players[j].CardIDs[1].CardSuit, Players[j].CardIDs[1].CardRank,
					Players[j].CardIDs[2].CardSuit, Players[j].CardIDs[2].CardRank));

			// The next card off the deck becomes trump. Marking it played lets HaveHighInSuit
			// treat it as out of play when ranking trumps.
			Trumpcard.CardIndex = TheDeck.GetNextCard();
			Trumpcard.CardSuit	= cardDrawing.GetCardSuit(Trumpcard.CardIndex);
			Trumpcard.CardRank  = cardDrawing.GetCardRank(Trumpcard.CardIndex);
			CardsPlayed[Trumpcard.CardSuit, Trumpcard.CardRank] = (int) Deck.CardStatus.PLAYED;
			// A new object rather than a shared reference, so the next NewHand replacing Trumpcard
			// does not change what OnPaint shows.
			TrumpcardPrevious   = new Players.Trump();
			TrumpcardPrevious.CardIndex = Trumpcard.CardIndex;
			Debug.WriteLine(String.Format("Trump Card->S{0};R{1}", Trumpcard.CardSuit, Trumpcard.CardRank));
			Invalidate();

			// The round begins at the lead seat, and InOrOut ends it when PersonPlaying gets back
			// to this seat.
			PersonPlaying = Lead;
			GameStatus = (int) GameStatusFlag.InOrOut;
			InOrOut(false);

		}

		/// <summary>
		/// Settles in or out for the seat at PersonPlaying, then either schedules the next seat or,
		/// when the round is complete, picks the next phase. FromDialog is true only when called
		/// from the Yes or No button after the human answered.
		/// </summary>
		public void InOrOut(bool FromDialog)
		{
			int numPlayersIn;
			// The pot equals one ante per seat only when it was empty before this deal, as after a
			// hand that paid everything out. For 6 seats that is 0.18. In that case every seat is
			// forced in.
			decimal testPot = 0.03M * PersonsPlaying;
			if(testPot == TotalPot)
				Players[PersonPlaying].In = true;	// This person is in. Have to start with 3 cents --- Just 1 cent each
			else if(PersonPlaying != HomePerson)
				Players[PersonPlaying].In = InOrOutChoice();	// Either do this manually or automatically
			else
			{
				// The human seat pauses here with no timer running; buttonInOrOutYes_Click or
				// buttonInOrOutNo_Click sets In and calls back with FromDialog true.
				if(!FromDialog)
				{
					messageBox.Text = Players[PersonPlaying].Name + ": Are you in? Press  'Yes' or 'No' in the box.";
					panelInOrOut.Left = Players[PersonPlaying].DialogX;
					panelInOrOut.Top = Players[PersonPlaying].DialogY-25;
					panelInOrOut.Visible = true;
					return;
				}
			}

			if(Players[PersonPlaying].In == true)
				switch(PersonPlaying)
				{
					case 0:
						lblStatus0.Text = "In";
						lblStatus0.Visible = true;
						break;
					case 1:
						lblStatus1.Text = "In";
						lblStatus1.Visible = true;
						break;
					case 2:
						lblStatus2.Text = "In";
						lblStatus2.Visible = true;
						break;
					case 3:
						lblStatus3.Text = "In";
						lblStatus3.Visible = true;
						break;
					case 4:
						lblStatus4.Text = "In";
						lblStatus4.Visible = true;
						break;
					case 5:
						lblStatus5.Text = "In";
						lblStatus5.Visible = true;
						break;
					case 6:
						lblStatus6.Text = "In";
						lblStatus6.Visible = true;
						break;
					case 7:
						lblStatus7.Text = "In";
						lblStatus7.Visible = true;
						break;
					case 8:
						lblStatus8.Text = "In";
						lblStatus8.Visible = true;
						break;
					case 9:
						lblStatus9.Text = "In";
						lblStatus9.Visible = true;
						break;
				}
			else
			{
				switch(PersonPlaying)
				{
					case 0:
						lblStatus0.Text = "Out";
						lblStatus0.Visible = true;
						break;
					case 1:
						lblStatus1.Text = "Out";
						lblStatus1.Visible = true;
						break;
					case 2:
						lblStatus2.Text = "Out";
						lblStatus2.Visible = true;
						break;
					case 3:
						lblStatus3.Text = "Out";
						lblStatus3.Visible = true;
						break;
					case 4:
						lblStatus4.Text = "Out";
						lblStatus4.Visible = true;
						break;
					case 5:
						lblStatus5.Text = "Out";
						lblStatus5.Visible = true;
						break;
					case 6:
						lblStatus6.Text = "Out";
						lblStatus6.Visible = true;
						break;
					case 7:
						lblStatus7.Text = "Out";
						lblStatus7.Visible = true;
						break;
					case 8:
						lblStatus8.Text = "Out";
						lblStatus8.Visible = true;
						break;
					case 9:
						lblStatus9.Text = "Out";
						lblStatus9.Visible = true;
						break;
				}
				// Seats are visited in order from Lead, so consecutive outs keep pushing the lead
				// on. With lead seat 2, if seats 2 and 3 both go out, NewLead ends at 4.
				if(PersonPlaying == NewLead)
				{
					NewLead++;
					if(NewLead == PersonsPlaying)
						NewLead = 0;
					labelLead.Left = Players[NewLead].StatusX;
					labelLead.Top = Players[NewLead].StatusY - 50;
					labelLead.Visible = true;
				}
			}

			PersonPlaying++;
			if(PersonPlaying >= PersonsPlaying)
				PersonPlaying = 0;

			// Back at the starting seat means every seat has decided.
			if(PersonPlaying == Lead)
			{
				// Parked on a value no seat has, so OnMouseDown ignores clicks until NextAction
				// sets PersonPlaying again.
				PersonPlaying = PersonsPlaying;
				Lead = NewLead;
				numPlayersIn = NumPlayersIn();
				if(numPlayersIn <= 1)
				{
					// When exactly one player stays in, a non-dealer takes all 3 tricks outright.
					// The dealer must instead hold a trump, which is checked in WinnerIfHaveTrump.
					// The winner is paid through SetNewPot. When nobody stays in, or the dealer
					// has no trump, nothing is awarded and the pot carries over.
					if(numPlayersIn == 1)
					{
						for(int i = 0; i < PersonsPlaying; i++)
						{
							if(Players[i].In)
							{
								if(i == Dealer)
									WinnerIfHaveTrump();
								else
									Players[i].NumTricks = 3;
								if(Players[i].In)
									SetNewPot();
								break;
							}
						}
					}
					// Deal sends the next timer step straight to NewHand, skipping discards and
					// play.
					GameStatus = (int) GameStatusFlag.Deal;
				}
				else
				{
					// Two or more players in: the hand goes on to discards, started by the next
					// timerNextAction tick.
					GameStatus = (int) GameStatusFlag.Discard;
					if(testPot == TotalPot)
						messageBox.Text = "Everyone is in on the first hand!";
					else
						messageBox.Text = "Time to get rid of those bad cards.";
				}
				// Whichever branch was taken, NextAction acts on the new GameStatus when this
				// one-shot timer fires.
				timerNextAction.Enabled = true;
			}
			else
			{
				if(testPot == TotalPot)
					timerNextPlayer.Interval = 10;  // Don't want to watch all the in's
				timerNextPlayer.Enabled = true;
			}
			Invalidate();
		}

		/// <summary>
		/// Computer player's in-or-out decision for the seat at PersonPlaying. It counts seats
		/// already in and seats still to decide, counts trumps in hand, then applies fixed seat
		/// rules and pot-size brackets that ask for more or stronger trump as the pot grows.
		/// </summary>
		public bool InOrOutChoice()
		{
			int numPlayersIn = 0;
			int numPlayersLeft = 0;
			int numTrumpInHand = 0;
			int numHigh;
			// Walks from Lead up to but not including this seat; only those seats have decided, so
			// their In flags are real.
			int testPerson = Lead;
			while(true)
			{			
				if(testPerson == PersonPlaying)
					break;
				if(Players[testPerson].In)
					numPlayersIn++;
				testPerson++;
				if(testPerson >= PersonsPlaying)
					testPerson = 0;
			}
			// Counts this seat and every seat after it up to Lead. With 6 seats, Lead 2 and this
			// seat 4, seats 2 and 3 are checked above and seats 4, 5, 0 and 1 are counted here,
			// giving 4.
			do
			{
				numPlayersLeft++;
				testPerson++;
				if(testPerson >= PersonsPlaying)
					testPerson = 0;
			}
			while(testPerson != Lead);
			testPerson = 0;
			while(testPerson < 3)
			{
				if(Players[PersonPlaying].CardIDs[testPerson].CardSuit == Trumpcard.CardSuit)
					numTrumpInHand++;
				testPerson++;
			}

			Debug.WriteLine(String.Format("{0}-> Num In: {1}\tNum Left: {2}", Players[PersonPlaying].Name, numPlayersIn, numPlayersLeft));
			
			// ***** This player is always in if holding high trump
			if(Players[PersonPlaying].Name.Trim() == "Rowan")
			{
				testPerson = 0;
				while(testPerson < 3)
				{
					if((Players[PersonPlaying].CardIDs[testPerson].CardSuit == Trumpcard.CardSuit) && (HaveHighInSuit(Players[PersonPlaying].CardIDs[testPerson].CardIndex, 0)))
						break;
					testPerson++;
				}
				if(testPerson == 3)
					return false;
				else
					return true;
			}
			else if(PersonPlaying == Dealer && numPlayersIn <= 1)
				return true;  // if dealer and no one in
			else if(numPlayersLeft <= 2 && numPlayersIn == 0)
				return true; // if 2 or 1 people left and no one in
			else
			{ // These are the rules going around the table:
				// Seats with either of these exact trimmed names stay in whenever the pot is under
				// 50.00, ignoring their cards.
				if(Players[PersonPlaying].Name.Trim() == "Edith" || Players[PersonPlaying].Name.Trim() == "Dale")
					if(TotalPot < 50.00M) return true;  // No one else in

				// Evaluate by cards only
				if(TotalPot < 10.00M)
				{
					if(numTrumpInHand > 0)
						return true;
					else
					{
						testPerson = 0;
						while(testPerson < 3)
						{
							if(Players[PersonPlaying].CardIDs[testPerson].CardRank == 13) // King
							return true;
							testPerson++;
						}
					}
				}

				if(TotalPot >= 10.00M && TotalPot < 20.00M)
				{
					if(numTrumpInHand > 1)
						return true;
					else if(numTrumpInHand == 1)
					{
						testPerson = 0;
						while(testPerson < 3)
						{
							// One trump is enough under 20.00 only if HaveHighInSuit allows up to
							// 8 unplayed ranks at or above it.
							if((Players[PersonPlaying].CardIDs[testPerson].CardSuit == Trumpcard.CardSuit) && (HaveHighInSuit(Players[PersonPlaying].CardIDs[testPerson].CardIndex, 8)))
								return true;
							testPerson++;
						}
					}
				}

				if(TotalPot >= 20.00M && TotalPot < 30.00M && (numTrumpInHand > 0))
				{
					if(numTrumpInHand > 1)
						return true;
					else if(numTrumpInHand == 1)
					{
						testPerson = 0;
						while(testPerson < 3)
						{
							if(Players[PersonPlaying].CardIDs[testPerson].CardSuit == Trumpcard.CardSuit)
							{
								// The allowance shrinks as seats come in. With 8 seats, 1 in and 4
								// left, numHigh is 8 - 1 - 2 = 5; with 3 in and 2 left it is (8 -
								// 3 - 1) / 2 = 2, using integer division.
								if(numPlayersIn >= 3) numHigh = (PersonsPlaying - numPlayersIn - numPlayersLeft/2)/2;
								else numHigh = (PersonsPlaying - numPlayersIn - numPlayersLeft/2);
								if(HaveHighInSuit(Players[PersonPlaying].CardIDs[testPerson].CardIndex, numHigh))
									return true;
							}
							testPerson++;
						}
					}
				}
				if(TotalPot >= 30.00M && (numTrumpInHand > 0))
				{
					if(numTrumpInHand > 1)
						return true;
					else if(numTrumpInHand == 1)
					{
						testPerson = 0;
						while(testPerson < 3)
						{
							if(Players[PersonPlaying].CardIDs[testPerson].CardSuit == Trumpcard.CardSuit)
							{
								// From 30.00 up, a lone trump must have at most 3 unplayed ranks
								// at or above it.
								if(HaveHighInSuit(Players[PersonPlaying].CardIDs[testPerson].CardIndex, 3))
									return true;
							}
							testPerson++;
						}
					}
				}
				return false;
			}
		}

		private int NumPlayersIn()
		{
			int numPlayersIn = 0;
			for(int i = 0; i < PersonsPlaying; i++)
				if(Players[i].In) numPlayersIn++;
			return numPlayersIn;
		}
 
		/// <summary>
		/// Runs on each timerNextAction tick and starts the phase named by GameStatus at the lead
		/// seat. Deal means the hand is over and goes straight to NewHand.
		/// </summary>
		public void NextAction()
		{
			Invalidate();
			if(GameStatus == (int) GameStatusFlag.Deal)
			{
				GameStatus = (int) GameStatusFlag.Deal;
				NewHand();
			}
			else if(GameStatus == (int) GameStatusFlag.InOrOut)
			{
				PersonPlaying = Lead;
				InOrOut(false);
			}
			else if(GameStatus == (int) GameStatusFlag.Discard)
			{
				// Copies the lead chosen in the in-or-out round, which InOrOut has normally
				// already done.
				Lead = NewLead;
				PersonPlaying = Lead;
				Discard(false);
			}
			else if(GameStatus == (int) GameStatusFlag.Play1)
			{
				// Clears the In, Out and card-count labels from the earlier rounds before the
				// first trick.
				lblStatus0.Visible = false;
				lblStatus1.Visible = false;
				lblStatus2.Visible = false;
				lblStatus3.Visible = false;
				lblStatus4.Visible = false;
				lblStatus5.Visible = false;
				lblStatus6.Visible = false;
				lblStatus7.Visible = false;
				lblStatus8.Visible = false;
				lblStatus9.Visible = false;
				labelDealer.Visible = false;
				PersonPlaying = Lead;
				PlayCard(false);
			}
			else if(GameStatus == (int) GameStatusFlag.Play2)
			{
				// Retires the previous trick's cards by marking them Discarded. Winner,
				// FollowSuit, WinnerSoFar and CardNotPlayed only look at cards that are played and
				// not discarded, and OnPaint stops drawing them.
				for(int i = 0; i < PersonsPlaying; i++)
					for(int j = 0; j < 3; j++)
						if(Players[i].CardIDs[j].CardPlayed)
							Players[i].CardIDs[j].Discarded = true;
				PersonPlaying = Lead;
				PlayCard(false);
			}
			else if(GameStatus == (int) GameStatusFlag.Play3)
			{
				for(int i = 0; i < PersonsPlaying; i++)
					for(int j = 0; j < 3; j++)
						if(Players[i].CardIDs[j].CardPlayed)
							Players[i].CardIDs[j].Discarded = true;
				PersonPlaying = Lead;
				PlayCard(false);
			}
		}
 
		/// <summary>
		/// Runs on each timerNextPlayer tick and continues the current phase for the seat the phase
		/// method already moved PersonPlaying to.
		/// </summary>
		public void NextPlayer()
		{
			Invalidate();
			if(GameStatus == (int) GameStatusFlag.InOrOut)
				InOrOut(false);
			else if(GameStatus == (int) GameStatusFlag.Discard)
				Discard(false);
			else if(GameStatus == (int) GameStatusFlag.Play1
				|| GameStatus == (int) GameStatusFlag.Play2
				|| GameStatus == (int) GameStatusFlag.Play3)
				PlayCard(false);
		}

		/// <summary>
		/// Handles one seat's discard turn and then schedules the next seat, or the first trick
		/// once every seat is done. Seats that are out are skipped. Discarded here marks cards to
		/// exchange; after the exchange it is cleared, and later NextAction reuses it to mark
		/// retired trick cards.
		/// </summary>
		public void Discard(bool FromDialog)
		{
			int discarded = 0;
			buttonDiscard.Visible = false;

			if(Players[PersonPlaying].In)
			{
				if(PersonPlaying != HomePerson)
				{
					DiscardBestCards();
				}
				else
				{
					// The human seat pauses; its cards are marked by clicking in OnMouseDown, and
					// buttonDiscard_Click calls back with FromDialog true.
					if(!FromDialog)
					{
						messageBox.Text = Players[PersonPlaying].Name + ": Click on the cards you wish to discard.  Then click the 'Discard' button.";
						buttonDiscard.Left = Players[PersonPlaying].DialogX;
						buttonDiscard.Top = Players[PersonPlaying].DialogY-25;
						buttonDiscard.Visible = true;
						return;
					}
				}

				int j = 0;
				discarded = 0;
				// Every marked card is replaced from the deck in its own slot and unmarked. The
				// count of replaced cards goes on the seat's label, for example "2 Cards".
				for(; j < 3; j++)
				{
					if(Players[PersonPlaying].CardIDs[j].Discarded)
					{
						discarded++;
						Players[PersonPlaying].CardIDs[j].CardIndex = TheDeck.GetNextCard();
						Players[PersonPlaying].CardIDs[j].CardSuit	= cardDrawing.GetCardSuit(Players[PersonPlaying].CardIDs[j].CardIndex);
						Players[PersonPlaying].CardIDs[j].CardRank  = cardDrawing.GetCardRank(Players[PersonPlaying].CardIDs[j].CardIndex);
						Players[PersonPlaying].CardIDs[j].Discarded = false;
					}
				}
				Debug.WriteLine(String.Format("{0}->\tS{1};R{2}\tS{3};R{4}\tS{5};R{6}",
						Players[PersonPlaying].Name, 
						Players[PersonPlaying].CardIDs[0].CardSuit, Players[PersonPlaying].CardIDs[0].CardRank,
						Players[PersonPlaying].CardIDs[1].CardSuit, Players[PersonPlaying].CardIDs[1].CardRank,
						Players[PersonPlaying].CardIDs[2].CardSuit, Players[PersonPlaying].CardIDs[2].CardRank));

				switch(PersonPlaying)

				{
					case 0:
						lblStatus0.Text = String.Format("{0} Cards", discarded);
						lblStatus0.Visible = true;
						break;
					case 1:
						lblStatus1.Text = String.Format("{0} Cards", discarded);
						lblStatus1.Visible = true;
						break;
					case 2:
						lblStatus2.Text = String.Format("{0} Cards", discarded);
						lblStatus2.Visible = true;
						break;
					case 3:
						lblStatus3.Text = String.Format("{0} Cards", discarded);
						lblStatus3.Visible = true;
						break;
					case 4:
						lblStatus4.Text = String.Format("{0} Cards", discarded);
						lblStatus4.Visible = true;
						break;
					case 5:
						lblStatus5.Text = String.Format("{0} Cards", discarded);
						lblStatus5.Visible = true;
						break;
					case 6:
						lblStatus6.Text = String.Format("{0} Cards", discarded);
						lblStatus6.Visible = true;
						break;
					case 7:
						lblStatus7.Text = String.Format("{0} Cards", discarded);
						lblStatus7.Visible = true;
						break;
					case 8:
						lblStatus8.Text = String.Format("{0} Cards", discarded);
						lblStatus8.Visible = true;
						break;
					case 9:
						lblStatus9.Text = String.Format("{0} Cards", discarded);
						lblStatus9.Visible = true;
						break;
				}
			}

			PersonPlaying++;
			if(PersonPlaying >= PersonsPlaying)
				PersonPlaying = 0;
			if(PersonPlaying == Lead)
			{
				messageBox.Text = "Get ready to play the first card.";
				GameStatus = (int) GameStatusFlag.Play1;
				timerNextAction.Enabled = true;
			}
			else
			{
				// An out seat has nothing to show, so its step runs at 10 ms.
				if(!Players[PersonPlaying].In)
					timerNextPlayer.Interval = 10;	// Don't want to watch all players that are out
				timerNextPlayer.Enabled = true;
			}
			Invalidate();
		}

		/// <summary>
		/// Marks the computer seat's cards to exchange. Trumps are always kept. A non-trump that
		/// HaveHighInSuit rejects with an allowance of 1 is marked, limited to two such marks when
		/// more than 8 seats are in. Of the non-trumps that pass, the first is kept and any later
		/// one is marked.
		/// </summary>
		public void DiscardBestCards()
		{
			int countDiscards = 0;
			int highCardsKept = 0;
			int numPlayersIn = NumPlayersIn();

			for(int j = 0; j < 3; j++)
			{
				if(Players[PersonPlaying].CardIDs[j].CardSuit != Trumpcard.CardSuit) // Not trump
				{
					if(!HaveHighInSuit(Players[PersonPlaying].CardIDs[j].CardIndex, 1))
					{
						if(numPlayersIn <= 8 || countDiscards < 2)
						{
							Players[PersonPlaying].CardIDs[j].Discarded = true;
							countDiscards++;
						}
					}
					else
					{
						if(highCardsKept == 0)
							highCardsKept++;
						else
						{
							Players[PersonPlaying].CardIDs[j].Discarded = true;
							countDiscards++;
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles one seat's card for the current trick, then either moves to the next seat or,
		/// back at the lead, scores the trick and picks the next trick or the end of the hand.
		/// </summary>
		public void PlayCard(bool FromDialog)
		{
			buttonPlay.Visible = false;
			if(Players[PersonPlaying].In)
			{
				if(PersonPlaying != HomePerson)
				{
					PlayBestCard();
				}
				else
				{
					// The human seat pauses; a card is picked by clicking in OnMouseDown, and
					// buttonPlay_Click calls back with FromDialog true.
					if(!FromDialog)
					{
						messageBox.Text = Players[PersonPlaying].Name + ": Click the 'Play' button after selecting a card.";
						buttonPlay.Left = Players[PersonPlaying].DialogX;
						buttonPlay.Top = Players[PersonPlaying].DialogY-25;
						buttonPlay.Visible = true;
						return;
					}
				}

				// The human pressed Play without a card on the table. CardNotPlayed auto-plays the
				// last card when only one is left, so this only stops earlier tricks. The Play
				// button is shown again and the turn does not advance.
				if(Players[PersonPlaying].In && CardNotPlayed())
				{
					messageBox.Text = Players[PersonPlaying].Name + ": You must play a card.  Try again!";
					buttonPlay.Visible = true;
					return;
				}
			}

			PersonPlaying++;
			if(PersonPlaying >= PersonsPlaying)
				PersonPlaying = 0;

			if(PersonPlaying == Lead)
			{
				// Winner scores the trick and returns the winning seat, which leads the next
				// trick.
				Lead = Winner();
				labelLead.Left = Players[Lead].StatusX;
				labelLead.Top = Players[Lead].StatusY - 50;
				labelLead.Visible = true;
				int numCardsHeld = 0;
				for(int j = 0;  j < 3; j++)
					if(!Players[Lead].CardIDs[j].CardPlayed && !Players[Lead].CardIDs[j].Discarded)
						numCardsHeld++;
				// Cards the trick winner still holds, neither played nor discarded: 0 means all
				// three tricks are done, 1 means the third trick is next, and 2 means the second.
				switch(numCardsHeld)
				{
					case 0:
						messageBox.Text = "Get ready to start new hand.";
						GameStatus = (int) GameStatusFlag.Deal;
						// The last trick is done, so the pot is settled now; the next
						// timerNextAction tick sees Deal and starts a new hand.
						SetNewPot();
						break;
					case 1:
						messageBox.Text = "Get ready to play the 3rd card.";
						GameStatus = (int) GameStatusFlag.Play3;
						break;
					case 2:
						messageBox.Text = "Get ready to play the 2nd card.";
						GameStatus = (int) GameStatusFlag.Play2;
						break;
				}
				timerNextAction.Enabled = true;
			}
			else
			{
				if(!Players[PersonPlaying].In)
					timerNextPlayer.Interval = 10;	// Don't want to watch all players that are out
				timerNextPlayer.Enabled = true;
			}
			Invalidate();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on an explicit dispose are managed objects released, including the drawing
			// object this form created.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(cardDrawing != null)
					  cardDrawing.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeckForm));
			this.messageBox = new System.Windows.Forms.TextBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuFileExit = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItemSassOn = new System.Windows.Forms.MenuItem();
			this.menuItemSassOff = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
			this.buttonDiscard = new System.Windows.Forms.Button();
			this.lblStatus0 = new System.Windows.Forms.Label();
			this.lblStatus7 = new System.Windows.Forms.Label();
			this.lblStatus6 = new System.Windows.Forms.Label();
			this.lblStatus5 = new System.Windows.Forms.Label();
			this.lblStatus4 = new System.Windows.Forms.Label();
			this.lblStatus3 = new System.Windows.Forms.Label();
			this.lblStatus2 = new System.Windows.Forms.Label();
			this.lblStatus1 = new System.Windows.Forms.Label();
			this.labelLead = new System.Windows.Forms.Label();
			this.labelDealer = new System.Windows.Forms.Label();
			this.buttonPlay = new System.Windows.Forms.Button();
			this.panelInOrOut = new System.Windows.Forms.Panel();
			this.buttonInOrOutNo = new System.Windows.Forms.Button();
			this.buttonInOrOutYes = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBoxTotalPot = new System.Windows.Forms.TextBox();
			this.textSass = new System.Windows.Forms.TextBox();
			this.timerMain = new System.Windows.Forms.Timer(this.components);
			this.lblStatus8 = new System.Windows.Forms.Label();
			this.lblStatus9 = new System.Windows.Forms.Label();
			this.timerNextAction = new System.Windows.Forms.Timer(this.components);
			this.timerNextPlayer = new System.Windows.Forms.Timer(this.components);
			this.buttonDeal = new System.Windows.Forms.Button();
			this.panelInOrOut.SuspendLayout();
			this.SuspendLayout();
			// 
			// messageBox
			// 
			this.messageBox.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.messageBox.Cursor = System.Windows.Forms.Cursors.No;
			this.messageBox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.messageBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.messageBox.Location = new System.Drawing.Point(0, 638);
			this.messageBox.Name = "messageBox";
			this.messageBox.ReadOnly = true;
			this.messageBox.Size = new System.Drawing.Size(670, 20);
			this.messageBox.TabIndex = 8;
			this.messageBox.Text = "Let\'s start the game.";
			this.messageBox.TabStop = false;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem1,
																					 this.menuItem3,
																					 this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem2,
																					 this.mnuFileExit});
			this.menuItem1.Text = "Game";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "&New Game";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Index = 1;
			this.mnuFileExit.Text = "E&xit";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem5,
																					 this.menuItem19,
																					 this.menuItem20});
			this.menuItem3.Text = "Tools";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem6,
																					 this.menuItem7,
																					 this.menuItem8,
																					 this.menuItem9,
																					 this.menuItem10,
																					 this.menuItem11,
																					 this.menuItem12,
																					 this.menuItem13,
																					 this.menuItem14,
																					 this.menuItem15,
																					 this.menuItem16,
																					 this.menuItem17,
																					 this.menuItem18});
			this.menuItem5.Text = "Change Card Back";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 0;
			this.menuItem6.Text = "Crosshatch";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 1;
			this.menuItem7.Text = "Sky";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 2;
			this.menuItem8.Text = "Mineral";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 3;
			this.menuItem9.Text = "Fish";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 4;
			this.menuItem10.Text = "Frog";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 5;
			this.menuItem11.Text = "MoonFlower";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 6;
			this.menuItem12.Text = "Island";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 7;
			this.menuItem13.Text = "Squares";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 8;
			this.menuItem14.Text = "Magenta";
			this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 9;
			this.menuItem15.Text = "SandDunes";
			this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 10;
			this.menuItem16.Text = "Space";
			this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 11;
			this.menuItem17.Text = "Lines";
			this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 12;
			this.menuItem18.Text = "Toycars";
			this.menuItem18.Click += new System.EventHandler(this.menuItem18_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 1;
			this.menuItem19.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemSassOn,
																					  this.menuItemSassOff});
			this.menuItem19.Text = "Quotes";
			// 
			// menuItemSassOn
			// 
			this.menuItemSassOn.Checked = true;
			this.menuItemSassOn.Index = 0;
			this.menuItemSassOn.Text = "Listen to the chatter!";
			this.menuItemSassOn.Click += new System.EventHandler(this.menuItemSassOn_Click);
			// 
			// menuItemSassOff
			// 
			this.menuItemSassOff.Index = 1;
			this.menuItemSassOff.Text = "Use your earplugs!";
			this.menuItemSassOff.Click += new System.EventHandler(this.menuItemSassOff_Click);
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 2;
			this.menuItem20.Text = "Options";
			this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuHelpAbout});
			this.menuItem4.Text = "Help";
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Index = 0;
			this.mnuHelpAbout.Text = "&About Buckup";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// buttonDiscard
			// 
			this.buttonDiscard.BackColor = System.Drawing.Color.Chartreuse;
			this.buttonDiscard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDiscard.Location = new System.Drawing.Point(136, 384);
			this.buttonDiscard.Name = "buttonDiscard";
			this.buttonDiscard.Size = new System.Drawing.Size(112, 24);
			this.buttonDiscard.TabIndex = 10;
			this.buttonDiscard.Text = "Discard";
			this.buttonDiscard.Visible = false;
			this.buttonDiscard.Click += new System.EventHandler(this.buttonDiscard_Click);
			// 
			// lblStatus0
			// 
			this.lblStatus0.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblStatus0.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus0.Location = new System.Drawing.Point(192, 40);
			this.lblStatus0.Name = "lblStatus0";
			this.lblStatus0.Size = new System.Drawing.Size(48, 24);
			this.lblStatus0.TabIndex = 11;
			this.lblStatus0.Text = "0";
			this.lblStatus0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus0.Visible = false;
			// 
			// lblStatus7
			// 
			this.lblStatus7.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblStatus7.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus7.Location = new System.Drawing.Point(192, 264);
			this.lblStatus7.Name = "lblStatus7";
			this.lblStatus7.Size = new System.Drawing.Size(48, 24);
			this.lblStatus7.TabIndex = 12;
			this.lblStatus7.Text = "7";
			this.lblStatus7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus7.Visible = false;
			// 
			// lblStatus6
			// 
			this.lblStatus6.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblStatus6.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus6.Location = new System.Drawing.Point(192, 232);
			this.lblStatus6.Name = "lblStatus6";
			this.lblStatus6.Size = new System.Drawing.Size(48, 24);
			this.lblStatus6.TabIndex = 13;
			this.lblStatus6.Text = "6";
			this.lblStatus6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus6.Visible = false;
			// 
			// lblStatus5
			// 
			this.lblStatus5.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblStatus5.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus5.Location = new System.Drawing.Point(192, 200);
			this.lblStatus5.Name = "lblStatus5";
			this.lblStatus5.Size = new System.Drawing.Size(48, 24);
			this.lblStatus5.TabIndex = 14;
			this.lblStatus5.Text = "5";
			this.lblStatus5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus5.Visible = false;
			// 
			// lblStatus4
			// 
			this.lblStatus4.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblStatus4.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus4.Location = new System.Drawing.Point(192, 168);
			this.lblStatus4.Name = "lblStatus4";
			this.lblStatus4.Size = new System.Drawing.Size(48, 24);
			this.lblStatus4.TabIndex = 15;
			this.lblStatus4.Text = "4";
			this.lblStatus4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus4.Visible = false;
			// 
			// lblStatus3
			// 
			this.lblStatus3.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblStatus3.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus3.Location = new System.Drawing.Point(192, 136);
			this.lblStatus3.Name = "lblStatus3";
			this.lblStatus3.Size = new System.Drawing.Size(48, 24);
			this.lblStatus3.TabIndex = 16;
			this.lblStatus3.Text = "3";
			this.lblStatus3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus3.Visible = false;
			// 
			// lblStatus2
			// 
			this.lblStatus2.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblStatus2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus2.Location = new System.Drawing.Point(192, 104);
			this.lblStatus2.Name = "lblStatus2";
			this.lblStatus2.Size = new System.Drawing.Size(48, 24);
			this.lblStatus2.TabIndex = 17;
			this.lblStatus2.Text = "2";
			this.lblStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus2.Visible = false;
			// 
			// lblStatus1
			// 
			this.lblStatus1.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblStatus1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus1.Location = new System.Drawing.Point(192, 72);
			this.lblStatus1.Name = "lblStatus1";
			this.lblStatus1.Size = new System.Drawing.Size(48, 24);
			this.lblStatus1.TabIndex = 18;
			this.lblStatus1.Text = "1";
			this.lblStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus1.Visible = false;
			// 
			// labelLead
			// 
			this.labelLead.BackColor = System.Drawing.Color.Red;
			this.labelLead.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelLead.Location = new System.Drawing.Point(292, 255);
			this.labelLead.Name = "labelLead";
			this.labelLead.Size = new System.Drawing.Size(48, 24);
			this.labelLead.TabIndex = 20;
			this.labelLead.Text = "Lead";
			this.labelLead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelLead.Visible = false;
			// 
			// labelDealer
			// 
			this.labelDealer.BackColor = System.Drawing.Color.Fuchsia;
			this.labelDealer.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelDealer.Location = new System.Drawing.Point(376, 256);
			this.labelDealer.Name = "labelDealer";
			this.labelDealer.Size = new System.Drawing.Size(48, 24);
			this.labelDealer.TabIndex = 21;
			this.labelDealer.Text = "Dealer";
			this.labelDealer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelDealer.Visible = false;
			// 
			// buttonPlay
			// 
			this.buttonPlay.BackColor = System.Drawing.Color.Chartreuse;
			this.buttonPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPlay.Location = new System.Drawing.Point(464, 320);
			this.buttonPlay.Name = "buttonPlay";
			this.buttonPlay.Size = new System.Drawing.Size(112, 24);
			this.buttonPlay.TabIndex = 29;
			this.buttonPlay.Text = "Play";
			this.buttonPlay.Visible = false;
			this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
			// 
			// panelInOrOut
			// 
			this.panelInOrOut.BackColor = System.Drawing.Color.Chartreuse;
			this.panelInOrOut.Controls.Add(this.buttonInOrOutNo);
			this.panelInOrOut.Controls.Add(this.buttonInOrOutYes);
			this.panelInOrOut.Controls.Add(this.textBox1);
			this.panelInOrOut.Location = new System.Drawing.Point(440, 120);
			this.panelInOrOut.Name = "panelInOrOut";
			this.panelInOrOut.Size = new System.Drawing.Size(112, 40);
			this.panelInOrOut.TabIndex = 30;
			this.panelInOrOut.Visible = false;
			// 
			// buttonInOrOutNo
			// 
			this.buttonInOrOutNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.buttonInOrOutNo.Location = new System.Drawing.Point(64, 16);
			this.buttonInOrOutNo.Name = "buttonInOrOutNo";
			this.buttonInOrOutNo.Size = new System.Drawing.Size(40, 24);
			this.buttonInOrOutNo.TabIndex = 2;
			this.buttonInOrOutNo.Text = "No";
			this.buttonInOrOutNo.Click += new System.EventHandler(this.buttonInOrOutNo_Click);
			// 
			// buttonInOrOutYes
			// 
			this.buttonInOrOutYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonInOrOutYes.Location = new System.Drawing.Point(8, 16);
			this.buttonInOrOutYes.Name = "buttonInOrOutYes";
			this.buttonInOrOutYes.Size = new System.Drawing.Size(40, 24);
			this.buttonInOrOutYes.TabIndex = 1;
			this.buttonInOrOutYes.Text = "Yes";
			this.buttonInOrOutYes.Click += new System.EventHandler(this.buttonInOrOutYes_Click);
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.Chartreuse;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(8, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(96, 13);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "Are you in?";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox1.TabStop = false;
			// 
			// textBoxTotalPot
			// 
			this.textBoxTotalPot.BackColor = System.Drawing.Color.Yellow;
			this.textBoxTotalPot.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxTotalPot.CausesValidation = false;
			this.textBoxTotalPot.Cursor = System.Windows.Forms.Cursors.No;
			this.textBoxTotalPot.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textBoxTotalPot.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxTotalPot.Location = new System.Drawing.Point(0, 625);
			this.textBoxTotalPot.Name = "textBoxTotalPot";
			this.textBoxTotalPot.ReadOnly = true;
			this.textBoxTotalPot.Size = new System.Drawing.Size(670, 13);
			this.textBoxTotalPot.TabIndex = 31;
			this.textBoxTotalPot.Text = "Total Pot: 000.00 | Amount per trick: 000.00";
			this.textBoxTotalPot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBoxTotalPot.TabStop = false;
			// 
			// textSass
			// 
			this.textSass.BackColor = System.Drawing.Color.Blue;
			this.textSass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textSass.Cursor = System.Windows.Forms.Cursors.No;
			this.textSass.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.textSass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textSass.ForeColor = System.Drawing.Color.Red;
			this.textSass.Location = new System.Drawing.Point(0, 605);
			this.textSass.Name = "textSass";
			this.textSass.ReadOnly = true;
			this.textSass.Size = new System.Drawing.Size(670, 20);
			this.textSass.TabIndex = 32;
			this.textSass.Text = "";
			this.textSass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textSass.TabStop = false;
			// 
			// timerMain
			// 
			this.timerMain.Enabled = true;
			this.timerMain.Interval = 5000;
			this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
			// 
			// lblStatus8
			// 
			this.lblStatus8.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblStatus8.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus8.Location = new System.Drawing.Point(192, 296);
			this.lblStatus8.Name = "lblStatus8";
			this.lblStatus8.Size = new System.Drawing.Size(48, 24);
			this.lblStatus8.TabIndex = 35;
			this.lblStatus8.Text = "8";
			this.lblStatus8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus8.Visible = false;
			// 
			// lblStatus9
			// 
			this.lblStatus9.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.lblStatus9.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblStatus9.Location = new System.Drawing.Point(192, 336);
			this.lblStatus9.Name = "lblStatus9";
			this.lblStatus9.Size = new System.Drawing.Size(48, 24);
			this.lblStatus9.TabIndex = 36;
			this.lblStatus9.Text = "9";
			this.lblStatus9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStatus9.Visible = false;
			// 
			// timerNextAction
			// 
			this.timerNextAction.Interval = 500;
			this.timerNextAction.Tick += new System.EventHandler(this.timerNextAction_Tick);
			// 
			// timerNextPlayer
			// 
			this.timerNextPlayer.Interval = 50;
			this.timerNextPlayer.Tick += new System.EventHandler(this.timerNextPlayer_Tick);
			// 
			// buttonDeal
			// 
			this.buttonDeal.BackColor = System.Drawing.Color.Chartreuse;
			this.buttonDeal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDeal.Location = new System.Drawing.Point(279, 317);
			this.buttonDeal.Name = "buttonDeal";
			this.buttonDeal.Size = new System.Drawing.Size(112, 24);
			this.buttonDeal.TabIndex = 37;
			this.buttonDeal.Text = "Deal";
			this.buttonDeal.Visible = false;
			this.buttonDeal.Click += new System.EventHandler(this.buttonDeal_Click);
			// 
			// DeckForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
			this.BackColor = System.Drawing.Color.Green;
			this.ClientSize = new System.Drawing.Size(670, 658);
			this.Controls.Add(this.buttonDeal);
			this.Controls.Add(this.lblStatus9);
			this.Controls.Add(this.lblStatus8);
			this.Controls.Add(this.textSass);
			this.Controls.Add(this.textBoxTotalPot);
			this.Controls.Add(this.messageBox);
			this.Controls.Add(this.panelInOrOut);
			this.Controls.Add(this.buttonPlay);
			this.Controls.Add(this.labelDealer);
			this.Controls.Add(this.labelLead);
			this.Controls.Add(this.lblStatus1);
			this.Controls.Add(this.lblStatus2);
			this.Controls.Add(this.lblStatus3);
			this.Controls.Add(this.lblStatus4);
			this.Controls.Add(this.lblStatus5);
			this.Controls.Add(this.lblStatus6);
			this.Controls.Add(this.lblStatus7);
			this.Controls.Add(this.lblStatus0);
			this.Controls.Add(this.buttonDiscard);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Menu = this.mainMenu1;
			this.Name = "DeckForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BuckUp";
			this.panelInOrOut.ResumeLayout(false);
			this.ResumeLayout(false);
			this.Icon = new Icon("bu.ico");

		}
		#endregion

		/// <summary>
		/// Handles clicks on the human seat's own cards: during trick play it lifts a card onto the
		/// table or takes it back, and during discards it toggles the exchange mark. Clicks on
		/// other turns, or in other phases, do nothing.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(PersonPlaying != HomePerson)  // Ignore mouse button down if not my turn
				return;

			// Play1 and later states (trick play) are handled here. Discard marking happens only
			// in Discard below.
			if(GameStatus >= (int) GameStatusFlag.Play1)
			{
				for(int i = 2; i >=0; i--)	// Start from back of deck
				{
					// A click on a card already on the table, and not from an earlier trick, takes
					// it back to the hand and unmarks it in CardsPlayed, so the choice can change
					// until Play is pressed.
					if((e.X > Players[PersonPlaying].CardIDs[i].PlayCardX && e.X < (Players[PersonPlaying].CardIDs[i].PlayCardX + 70))
						&& (e.Y > Players[PersonPlaying].CardIDs[i].LocY && e.Y < (Players[PersonPlaying].CardIDs[i].LocY + 96))
						&& Players[PersonPlaying].CardIDs[i].CardPlayed
						&& !Players[PersonPlaying].CardIDs[i].Discarded)
					{
						// The hit box is 70 by 96 at the card's position, with the played position
						// at PlayCardX.
						Players[PersonPlaying].ResetLocX(PersonPlaying, i);
						Players[PersonPlaying].CardIDs[i].CardPlayed = false;
						CardsPlayed[Players[PersonPlaying].CardIDs[i].CardSuit, Players[PersonPlaying].CardIDs[i].CardRank] = (int) Deck.CardStatus.NOT_PLAYED;
						Invalidate();
						return;
					}
					else if((e.X > Players[PersonPlaying].CardIDs[i].LocX && e.X < (Players[PersonPlaying].CardIDs[i].LocX + 70))
						&& (e.Y > Players[PersonPlaying].CardIDs[i].LocY && e.Y < (Players[PersonPlaying].CardIDs[i].LocY + 96))
						&& !Players[PersonPlaying].CardIDs[i].CardPlayed)
					{
						// Only one card may sit on the table per trick, so a second pick is
						// ignored until the first is taken back.
						for(int j = 0; j < 3; j++)
							if(Players[PersonPlaying].CardIDs[j].CardPlayed && !Players[PersonPlaying].CardIDs[j].Discarded)
								return;  // Only 1 card can be played at a time
						// The lead seat may play anything; others must pass FollowSuit.
						if(PersonPlaying == Lead || FollowSuit(PersonPlaying, Players[PersonPlaying].CardIDs[i].CardSuit))
							PlayThisCard(i);
						else
							messageBox.Text = Players[PersonPlaying].Name + ": You have to follow suit.  Try another card.";
						Invalidate();
						return;
					}
				}
			}

			if(GameStatus == (int) GameStatusFlag.Discard)	// Player discarding
			{
				for(int i = 2; i >=0; i--)	// Start from back of deck
				{
					if((e.X > Players[PersonPlaying].CardIDs[i].LocX && e.X < (Players[PersonPlaying].CardIDs[i].LocX + 70))
						&& (e.Y > Players[PersonPlaying].CardIDs[i].LocY && e.Y < (Players[PersonPlaying].CardIDs[i].LocY + 96)))
					{
						// With more than 8 seats in, a third card cannot be marked once two are
						// marked. Unmarking a card is always allowed, since the check only applies
						// to unmarked cards.
						if(NumPlayersIn() > 8 && !Players[PersonPlaying].CardIDs[i].Discarded)
						{
							int numAlreadyDiscarded = 0;
							for(int j = 0; j < 3; j++)
								if(Players[PersonPlaying].CardIDs[j].Discarded)
									numAlreadyDiscarded++;
							if(numAlreadyDiscarded > 1)
							{
								messageBox.Text = Players[PersonPlaying].Name + "You can only discard 2 cards when 8 or more people stay in.";
								break;
							}
						}
						messageBox.Text = Players[PersonPlaying].Name + ": Click on the cards you wish to discard.  Then click the 'Discard' button.";
						Players[PersonPlaying].CardIDs[i].Discarded = !Players[PersonPlaying].CardIDs[i].Discarded;
						Invalidate();
						break;
					}
				}
			}
			return;
		}

		/// <summary>
		/// Draws every seat's cards, the trump card and each seat's name and money. Cards are
		/// skipped entirely while the status is NewGame.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if(GameStatus != (int) GameStatusFlag.NewGame)
			{
				// Allow for double buffering
				cardDrawing.Begin(e.Graphics);
				for(int i = 0; i < PersonsPlaying; i++)
				{
					for(int k = 0; k<3; k++)
					{
						// Seats that are out draw no cards at all.
						if(Players[i].In)
						{
							// During the in-or-out and discard rounds the human's marked cards are
							// drawn highlighted; the second pass below skips marked cards, so the
							// highlight is not painted over.
							if(GameStatus == (int) GameStatusFlag.Discard || GameStatus == (int) GameStatusFlag.InOrOut)
								if(i == HomePerson)
									if(Players[i].CardIDs[k].Discarded)
										cardDrawing.DrawHighlightedCard(new Point(Players[i].CardIDs[k].LocX, Players[i].CardIDs[k].LocY), Players[i].CardIDs[k].CardIndex);
									else
										cardDrawing.DrawCard(new Point(Players[i].CardIDs[k].LocX, Players[i].CardIDs[k].LocY), Players[i].CardIDs[k].CardIndex);
								else
									cardDrawing.DrawCardBack(new Point(Players[i].CardIDs[k].LocX, Players[i].CardIDs[k].LocY), CardBackDisplayed);
							// Show hand at the following times if the player is HomePerson
							if(Players[i].CardIDs[k].CardPlayed)
							{
								if(!Players[i].CardIDs[k].Discarded)
									cardDrawing.DrawCard(new Point(Players[i].CardIDs[k].LocX, Players[i].CardIDs[k].LocY), Players[i].CardIDs[k].CardIndex);
							}
							else if(!Players[i].CardIDs[k].Discarded)
							{
								if(i == HomePerson)
									cardDrawing.DrawCard(new Point(Players[i].CardIDs[k].LocX, Players[i].CardIDs[k].LocY), Players[i].CardIDs[k].CardIndex);
								else
									cardDrawing.DrawCardBack(new Point(Players[i].CardIDs[k].LocX, Players[i].CardIDs[k].LocY), CardBackDisplayed);
							}
						}
					}
				}
				// Draws a card back offset 10 pixels up and left, under the trump card.
				cardDrawing.DrawExtrudedCardBack(new Point(Trumpcard.LocX - 10, Trumpcard.LocY - 10), CardBackDisplayed, true);
				// During Deal, Trumpcard is already the new hand's empty object, so the previous
				// trump is shown instead.
				if(GameStatus == (int) GameStatusFlag.Deal)
					cardDrawing.DrawCard(new Point(Trumpcard.LocX, Trumpcard.LocY), TrumpcardPrevious.CardIndex);
				else
					cardDrawing.DrawCard(new Point(Trumpcard.LocX, Trumpcard.LocY), Trumpcard.CardIndex);
				cardDrawing.End();
			}


			// Draw People
			Font nameFont = new Font("Arial", 8, FontStyle.Bold);
			// Names and money are drawn even in the NewGame state, since CreatePlayers has already
			// built the players.
			for(int j = 0; j < PersonsPlaying; j++)
				e.Graphics.DrawString(String.Format("{0}: {1:C}", Players[j].Name, Players[j].TotalPot), nameFont, 
					Brushes.Black, Players[j].NameX, Players[j].NameY);

			e.Graphics.DrawString(Trumpcard.Name, nameFont, 
				Brushes.Black, Trumpcard.NameX, Trumpcard.NameY);
			// A new font is made on each paint, so it is disposed on each paint.
			nameFont.Dispose();
			base.OnPaint (e);
		}

		private static void Main()
		{
			Application.Run(new DeckForm());
		}

		/// <summary>
		/// Resumes the human's paused discard turn.
		/// </summary>
		private void buttonDiscard_Click(object sender, System.EventArgs e)
		{
			buttonDiscard.Visible = false;
			Discard(true);
		}

		/// <summary>
		/// The only way a dealt hand starts; NewHand shows this button and waits.
		/// </summary>
		private void buttonDeal_Click(object sender, System.EventArgs e)
		{
			buttonDeal.Visible = false;
			DealHand();
		}

		/// <summary>
		/// Resumes the human's paused play turn; PlayCard checks that a card was actually put on
		/// the table.
		/// </summary>
		private void buttonPlay_Click(object sender, System.EventArgs e)
		{
			buttonPlay.Visible = false;
			PlayCard(true);
		}

		/// <summary>
		/// PersonPlaying still holds the human seat because InOrOut returned without advancing it.
		/// </summary>
		private void buttonInOrOutYes_Click(object sender, System.EventArgs e)
		{
			panelInOrOut.Visible = false;
			Players[PersonPlaying].In = true;
			InOrOut(true);
		}

		private void buttonInOrOutNo_Click(object sender, System.EventArgs e)
		{
			panelInOrOut.Visible = false;
			Players[PersonPlaying].In = false;
			InOrOut(true);
		}

		/// <summary>
		/// Scores the trick just finished and returns the winning seat. It walks the seats that are
		/// in from the one after Lead and throws if one of them has no card on the table. When the
		/// lead card is trump, only a higher trump takes over. When it is not, any trump takes over
		/// and from then on only higher trumps do, while a higher card of the led suit takes over
		/// only while no trump has. For example: led 9, a King of the led suit wins, then a trump 2
		/// wins, then a trump 5 wins. Off-suit non-trumps never win.
		/// </summary>
		public int Winner()
		{
			int i, j, k, LeadSuit, Rank;
			LeadSuit    = 0;
			Rank	    = 0;
			labelLead.Visible = false;
			i = Lead;
			PersonPlaying = Lead;

 			j = 0;
			while(j < 3)
			{
				if(Players[Lead].CardIDs[j].CardPlayed && !Players[Lead].CardIDs[j].Discarded)
				{
					LeadSuit = Players[i].CardIDs[j].CardSuit;
					Rank	 = Players[i].CardIDs[j].CardRank;
					break;
				}
				j++;
			}

			// Ends with PersonPlaying back on Lead; PlayCard then makes the winner the new Lead.
			for(k = 0; k < PersonsPlaying; k++)
			{
				PersonPlaying++;
				if(PersonPlaying >= PersonsPlaying)
					PersonPlaying = 0;
				if(PersonPlaying == Lead)
					break;
				if(Players[PersonPlaying].In)
				{
					j = 0;
					while(j < 3)
					{
						if(Players[PersonPlaying].CardIDs[j].CardPlayed && !Players[PersonPlaying].CardIDs[j].Discarded)
							break;
						j++;
					}
					if(j == 3)
					{
						messageBox.Text += String.Format("Problem: should have found value", PersonPlaying, i, j);
						throw new Exception(String.Format("Problem with card not being played. Player: {0}", PersonPlaying));
					}
					else if(LeadSuit == Trumpcard.CardSuit)
					{
						if((Players[PersonPlaying].CardIDs[j].CardSuit == Trumpcard.CardSuit)
							&&(Players[PersonPlaying].CardIDs[j].CardRank > Rank))
						{
							i = PersonPlaying;
							LeadSuit = Players[PersonPlaying].CardIDs[j].CardSuit;
							Rank = Players[PersonPlaying].CardIDs[j].CardRank;
						}
					}
					else
					{
						if(Players[PersonPlaying].CardIDs[j].CardSuit == Trumpcard.CardSuit)
						{
							i = PersonPlaying;
							LeadSuit = Players[PersonPlaying].CardIDs[j].CardSuit;
							Rank = Players[PersonPlaying].CardIDs[j].CardRank;
						}
						else if((Players[PersonPlaying].CardIDs[j].CardSuit == LeadSuit)
							&&(Players[PersonPlaying].CardIDs[j].CardRank > Rank))
						{
							i = PersonPlaying;
							LeadSuit = Players[PersonPlaying].CardIDs[j].CardSuit;
							Rank = Players[PersonPlaying].CardIDs[j].CardRank;
						}
					}
				}
			}
			// NumTricks counts up through the hand and is read by SetNewPot.
			Players[i].NumTricks++;
			switch(i)
			{
				case 0:
					lblStatus0.Text = String.Format("{0} Wins", Players[i].NumTricks);
					lblStatus0.Visible = true;
					break;
				case 1:
					lblStatus1.Text = String.Format("{0} Wins", Players[i].NumTricks);
					lblStatus1.Visible = true;
					break;
				case 2:
					lblStatus2.Text = String.Format("{0} Wins", Players[i].NumTricks);
					lblStatus2.Visible = true;
					break;
				case 3:
					lblStatus3.Text = String.Format("{0} Wins", Players[i].NumTricks);
					lblStatus3.Visible = true;
					break;
				case 4:
					lblStatus4.Text = String.Format("{0} Wins", Players[i].NumTricks);
					lblStatus4.Visible = true;
					break;
				case 5:
					lblStatus5.Text = String.Format("{0} Wins", Players[i].NumTricks);
					lblStatus5.Visible = true;
					break;
				case 6:
					lblStatus6.Text = String.Format("{0} Wins", Players[i].NumTricks);
					lblStatus6.Visible = true;
					break;
				case 7:
					lblStatus7.Text = String.Format("{0} Wins", Players[i].NumTricks);
					lblStatus7.Visible = true;
					break;
				case 8:
					lblStatus8.Text = String.Format("{0} Wins", Players[i].NumTricks);
					lblStatus8.Visible = true;
					break;
				case 9:
					lblStatus9.Text = String.Format("{0} Wins", Players[i].NumTricks);
					lblStatus9.Visible = true;
					break;
			}
			Debug.WriteLine(String.Format("{0}-> Winner", Players[i].Name));
			messageBox.Visible = true;
			Invalidate();
			return i;
		}
		
		/// <summary>
		/// Decides the hand where the dealer is the only seat in. The dealer's first trump is shown
		/// as played and the dealer gets all 3 tricks; without a trump the dealer is put out.
		/// </summary>
		public void WinnerIfHaveTrump()
		{
			int j, haveTrump;
			haveTrump = 0;
			labelLead.Visible = false;
			j = 0;
			while(j < 3)
			{
				if(Players[Dealer].CardIDs[j].CardSuit == Trumpcard.CardSuit)
				{
					haveTrump++;
					// Stopping here leaves j on the trump's slot, which the lines below move onto
					// the table.
					break;
				}
				j++;
			}
			if(haveTrump > 0)
			{
				Debug.WriteLine(String.Format("{0}-> Winner because Dealer has trump.", Players[Dealer].Name));
				messageBox.Text = "Dealer has trump and wins 3 tricks.  Click the mouse anywhere to start new hand.";
				Players[Dealer].CardIDs[j].LocX = Players[Dealer].CardIDs[j].PlayCardX;
				Players[Dealer].CardIDs[j].CardPlayed = true;
				Players[Dealer].NumTricks = 3;
				switch(Dealer)
				{
					case 0:
						lblStatus0.Text = String.Format("{0} Wins", Players[Dealer].NumTricks);
						lblStatus0.Visible = true;
						break;
					case 1:
						lblStatus1.Text = String.Format("{0} Wins", Players[Dealer].NumTricks);
						lblStatus1.Visible = true;
						break;
					case 2:
						lblStatus2.Text = String.Format("{0} Wins", Players[Dealer].NumTricks);
						lblStatus2.Visible = true;
						break;
					case 3:
						lblStatus3.Text = String.Format("{0} Wins", Players[Dealer].NumTricks);
						lblStatus3.Visible = true;
						break;
					case 4:
						lblStatus4.Text = String.Format("{0} Wins", Players[Dealer].NumTricks);
						lblStatus4.Visible = true;
						break;
					case 5:
						lblStatus5.Text = String.Format("{0} Wins", Players[Dealer].NumTricks);
						lblStatus5.Visible = true;
						break;
					case 6:
						lblStatus6.Text = String.Format("{0} Wins", Players[Dealer].NumTricks);
						lblStatus6.Visible = true;
						break;
					case 7:
						lblStatus7.Text = String.Format("{0} Wins", Players[Dealer].NumTricks);
						lblStatus7.Visible = true;
						break;
					case 8:
						lblStatus8.Text = String.Format("{0} Wins", Players[Dealer].NumTricks);
						lblStatus8.Visible = true;
						break;
					case 9:
						lblStatus9.Text = String.Format("{0} Wins", Players[Dealer].NumTricks);
						lblStatus9.Visible = true;
						break;
				}
			}
			else
			{
				Debug.WriteLine(String.Format("{0}-> Dealer does not have trump.", Players[Dealer].Name));
				messageBox.Text = "Dealer has no trump, so nobody wins.  Click the mouse anywhere to start new hand.";
				// A dealer without trump is put out, so InOrOut pays nobody and the pot stays.
				Players[Dealer].In = false;
				switch(Dealer)
				{
					case 0:
						lblStatus0.Text = "Out";
						lblStatus0.Visible = true;
						break;
					case 1:
						lblStatus1.Text = "Out";
						lblStatus1.Visible = true;
						break;
					case 2:
						lblStatus2.Text = "Out";
						lblStatus2.Visible = true;
						break;
					case 3:
						lblStatus3.Text = "Out";
						lblStatus3.Visible = true;
						break;
					case 4:
						lblStatus4.Text = "Out";
						lblStatus4.Visible = true;
						break;
					case 5:
						lblStatus5.Text = "Out";
						lblStatus5.Visible = true;
						break;
					case 6:
						lblStatus6.Text = "Out";
						lblStatus6.Visible = true;
						break;
					case 7:
						lblStatus7.Text = "Out";
						lblStatus7.Visible = true;
						break;
					case 8:
						lblStatus8.Text = "Out";
						lblStatus8.Visible = true;
						break;
					case 9:
						lblStatus9.Text = "Out";
						lblStatus9.Visible = true;
						break;
				}
			}
			messageBox.Visible = true;
			Invalidate();
		}

		/// <summary>
		/// Settles the pot at the end of a hand. Each seat that is in gets a third of the old pot
		/// per trick. Each seat that is in but took no trick pays the whole old pot into the new
		/// one, and seats that are out are left alone. For example, with a pot of 0.30, two tricks
		/// earn 0.20, one trick earns 0.10, and two seats with none each pay 0.30, so the new pot
		/// is 0.60.
		/// </summary>
		public void SetNewPot()
		{
			decimal PerTrick = TotalPot;
			// When one seat takes all 3 tricks and nobody else is in, the pot ends at zero, so the
			// next deal's antes match the forced round test in InOrOut.
			TotalPot = 0;
			for(int i = 0; i < PersonsPlaying; i++)
				if(Players[i].In)
					if(Players[i].NumTricks > 0)
						Players[i].TotalPot +=  (Players[i].NumTricks * (PerTrick/3));
					else
					{
						Players[i].TotalPot -=  PerTrick;
						TotalPot += PerTrick;
					}
		}

		private void timerNextAction_Tick(object sender, System.EventArgs e)
		{
			// Stopped first so the timer fires once per enable. The interval is then reset from
			// the options, which cancels any 10 ms shortcut and picks up changes made in the
			// Options dialog.
			timerNextAction.Enabled = false;
			timerNextAction.Interval = Options.ActionInterval;
			NextAction();
		}

		private void timerNextPlayer_Tick(object sender, System.EventArgs e)
		{
			timerNextPlayer.Enabled = false;
			timerNextPlayer.Interval = Options.PlayerInterval;
			NextPlayer();
		}

		/// <summary>
		/// Tells whether numPerson may play a card of CardSuit. It finds the lead seat's card on
		/// the table; with none there, anything goes. Matching the led suit is allowed. Otherwise
		/// the play is refused if the player still holds an unplayed card of the led suit, which
		/// leaves trumps and other suits allowed only when the player cannot follow.
		/// </summary>
		public bool FollowSuit(int numPerson, int CardSuit)
		{
			int i = 0;
			while(i < 3)
			{
				if(Players[Lead].CardIDs[i].CardPlayed && !Players[Lead].CardIDs[i].Discarded)
					break;
				i++;
			}
			if(i < 3)
			{
				if(CardSuit == Players[Lead].CardIDs[i].CardSuit)
					return true;
				for(int j = 0; j < 3; j ++)
					if(Players[numPerson].CardIDs[j].CardSuit == Players[Lead].CardIDs[i].CardSuit
						&& !Players[numPerson].CardIDs[j].CardPlayed)
						return false;
			}
			return true;
		}

		public void TimeWait(double mSecs)
		{
			DateTime EndTime = DateTime.Now.AddMilliseconds(mSecs);
			while(true)
			{
				if(DateTime.Now.Ticks > EndTime.Ticks)
					return;
			}
		}

		/// <summary>
		/// Returns true when the seat at PersonPlaying has no card on the table for this trick. On
		/// the third trick, with two cards already retired, it plays the one remaining card and
		/// returns false, so no choice is needed.
		/// </summary>
		public bool CardNotPlayed()
		{
			int discarded = 0;
			int j = 0;
			for(; j < 3; j++)
			{
				if(Players[PersonPlaying].CardIDs[j].CardPlayed && !Players[PersonPlaying].CardIDs[j].Discarded)
					return false;  // Need to not want to check for any other conditions
				if(Players[PersonPlaying].CardIDs[j].Discarded)
					discarded++;
			}
			if(discarded == 2)
			{
				j = 0;
				for(; j < 3; j++)
					if(!Players[PersonPlaying].CardIDs[j].Discarded)
						break;
				PlayThisCard(j);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Chooses and plays the computer seat's card for the current trick. The leader plays a
		/// high trump, or else a high non-trump, when HaveHighInSuit says it is near the top of
		/// what is still out; otherwise it plays its lowest card, preferring non-trumps. A follower
		/// tries to win with the led suit, throws its lowest card when it cannot win, and trumps in
		/// when it cannot follow. Index 3 is used as "none found", since the list holds at most 3
		/// cards.
		/// </summary>
		public void PlayBestCard()
		{
			int numTrump = 0;
			int numLeadSuit = 0;
			int min;
			int MaxIndex = 3;
			int LeadCard = 3;
			int totalPlayers = 0;
			int NumCardsInHand = 0;
			CardStat[] CardsLeft;
			string CardsLeftMsg;

			for(int i = 0; i < 3; i++)
				if(!Players[PersonPlaying].CardIDs[i].Discarded)
					NumCardsInHand++;

			// A hand with no cards left is skipped; a single card left is played without any
			// choice.
			if(NumCardsInHand == 0)
				return;
			else if(NumCardsInHand == 1)
			{
				int j = 0;
				for(; j < 3; j++)
					if(!Players[PersonPlaying].CardIDs[j].Discarded)
						break;
				Debug.WriteLine("Played Card Here: 1");
				PlayThisCard(j);
				return;
			}

			CardsLeft = new CardStat[NumCardsInHand];
			int numCards = 0;
			for(int i = 0; i < 3; i++)
			{
				if(Players[PersonPlaying].CardIDs[i].Discarded) continue;
				CardsLeft[numCards].CardIndex 	= Players[PersonPlaying].CardIDs[i].CardIndex;
				CardsLeft[numCards].CardRank 	= Players[PersonPlaying].CardIDs[i].CardRank;
				CardsLeft[numCards].CardSuit 	= Players[PersonPlaying].CardIDs[i].CardSuit;
				CardsLeft[numCards].Trump    	= false;
				CardsLeft[numCards].NumCard    	= i;
				CardsLeft[numCards].LeadSuit    = false;
				numCards++;
			}
			CardsLeftMsg = String.Format("{0}->", Players[PersonPlaying].Name);
			for(int i = 0; i < NumCardsInHand; i++)
				CardsLeftMsg += String.Format("\tS{0};R{1}", CardsLeft[i].CardSuit, CardsLeft[i].CardRank);
			Debug.WriteLine(CardsLeftMsg + " Cards left");

			// Counts seats that are in, which sets how strict the leader's tests below are.
			for(int i = 0; i < PersonsPlaying; i++)
				if(Players[i].In)
					totalPlayers++;

			for(int i = 0; i < NumCardsInHand; i++)
				if(CardsLeft[i].CardSuit == Trumpcard.CardSuit)
				{
					CardsLeft[i].Trump = true;
					numTrump++;
				}

			if(PersonPlaying != Lead)
			{
				for(int i = 0; i < 3; i++)
					if(Players[Lead].CardIDs[i].CardPlayed && !Players[Lead].CardIDs[i].Discarded)
					{
						LeadCard = i;
						break;
					}
				Debug.WriteLine(String.Format("Card Led -> S{0};R{1}\tTrump -> S{2};R{3}", 
					Players[Lead].CardIDs[LeadCard].CardSuit, Players[Lead].CardIDs[LeadCard].CardRank, Trumpcard.CardSuit, Trumpcard.CardRank));
				for(int i = 0; i < NumCardsInHand; i++)
					if(CardsLeft[i].CardSuit == Players[Lead].CardIDs[LeadCard].CardSuit)
					{
						CardsLeft[i].LeadSuit = true;
						numLeadSuit++;
					}
			}

			if(PersonPlaying == Lead)
			{
				for(int i = 0; i < NumCardsInHand; i++)
				{
					if(CardsLeft[i].Trump)
    					if(MaxIndex == 3)
    						MaxIndex = i;
    					else
    						if(CardsLeft[i].CardRank > CardsLeft[MaxIndex].CardRank)
    							MaxIndex = i;
				}
				// The allowance is 8 - totalPlayers + 1: with 5 seats in it is 4, and with 10
				// seats in it is -1, where only a card above every unplayed rank from 12 down
				// passes.
				if(MaxIndex < 3 && HaveHighInSuit(CardsLeft[MaxIndex].CardIndex, 8 - totalPlayers + 1))
				{
					Debug.WriteLine("Played Card Here: 3");
					PlayThisCard(CardsLeft[MaxIndex].NumCard);
				}
				else
				{
					MaxIndex = 3;
					for(int i = 0; i < NumCardsInHand; i++)
					{
						if(!CardsLeft[i].Trump)
    						if(MaxIndex == 3)
    							MaxIndex = i;
    						else
    							if(CardsLeft[i].CardRank > CardsLeft[MaxIndex].CardRank)
    								MaxIndex = i;
					}
					if(MaxIndex < 3 && HaveHighInSuit(CardsLeft[MaxIndex].CardIndex, 8 - totalPlayers + 1))
					{
						Debug.WriteLine("Played Card Here: 3");
						PlayThisCard(CardsLeft[MaxIndex].NumCard);
					}
					else if(numTrump == NumCardsInHand)
					{
						int i = 1;
						min = 0;
						for(; i < NumCardsInHand; i++)
							if(CardsLeft[i].CardRank < CardsLeft[min].CardRank)
								min = i;
						Debug.WriteLine("Played Card Here: 4");
						PlayThisCard(CardsLeft[min].NumCard);
					}
					else
					{
						min = 3;
						for(int i = 0; i < NumCardsInHand; i++)
						{
							if(!CardsLeft[i].Trump)
    							if(min == 3)
    								min = i;
    							else
    								if(CardsLeft[i].CardRank < CardsLeft[min].CardRank)
    									min = i;
						}
						Debug.WriteLine("Played Card Here: 5");
						PlayThisCard(CardsLeft[min].NumCard);
					}
				}
			}
			else
			{
				// MaxCard is the card index currently winning the trick among the cards already on
				// the table.
				int MaxCard = WinnerSoFar(LeadCard);
				Debug.WriteLine(String.Format("Winner   -> S{0};R{1}", cardDrawing.GetCardSuit(MaxCard), cardDrawing.GetCardRank(MaxCard)));
				if(numLeadSuit > 0)
				{
					// When a trump has taken a non-trump lead, the led suit cannot win, so the
					// lowest non-trump of the led suit is played.
					if(cardDrawing.GetCardSuit(MaxCard) == Trumpcard.CardSuit
						&& Players[Lead].CardIDs[LeadCard].CardSuit != Trumpcard.CardSuit)
					{
						min = 3;
						for(int i = 0; i < NumCardsInHand; i++)
						{
							if(!CardsLeft[i].Trump && CardsLeft[i].LeadSuit)
    							if(min == 3)
    								min = i;
    							else
    								if(CardsLeft[i].CardRank < CardsLeft[min].CardRank)
    									min = i;
						}
						if(min < 3)
						{
							Debug.WriteLine("Played Card Here: 6");
							PlayThisCard(CardsLeft[min].NumCard);
							return;
						}
					}
					for(int i = 0; i < NumCardsInHand; i++)
					{
						if(CardsLeft[i].LeadSuit)
							if(MaxIndex == 3)
								MaxIndex = i;
							else
								if(CardsLeft[i].CardRank > CardsLeft[MaxIndex].CardRank)
									MaxIndex = i;
					}
					// The best led-suit card is played only if it outranks the current winner;
					// otherwise the lowest led-suit card is given up.
					if(MaxIndex < 3 && CardsLeft[MaxIndex].CardRank > cardDrawing.GetCardRank(MaxCard))
					{
						Debug.WriteLine("Played Card Here: 7");
						PlayThisCard(CardsLeft[MaxIndex].NumCard);
					}
					else
					{
						min = 3;
						for(int i = 0; i < NumCardsInHand; i++)
						{
							if(CardsLeft[i].LeadSuit)
    							if(min == 3)
    								min = i;
    							else
    								if(CardsLeft[i].CardRank < CardsLeft[min].CardRank)
    									min = i;
						}
						Debug.WriteLine("Played Card Here: 8");
						PlayThisCard(CardsLeft[min].NumCard);
					}
				}
				else if(numTrump == 0)
				{
					int i = 1;
					min = 0;
					for(; i < NumCardsInHand; i++)
						if(CardsLeft[i].CardRank < CardsLeft[min].CardRank)
							min = i;
					Debug.WriteLine("Played Card Here: 9");
					PlayThisCard(CardsLeft[min].NumCard);
				}
				else
				{
					if(cardDrawing.GetCardSuit(MaxCard) == Trumpcard.CardSuit)
					{
						// The first trump found that beats the winning trump is played, not the
						// lowest one that would.
						for(int i = 0; i < NumCardsInHand; i++)
						{
							if(CardsLeft[i].Trump && CardsLeft[i].CardRank > cardDrawing.GetCardRank(MaxCard))
							{
								Debug.WriteLine("Played Card Here: 10");
								PlayThisCard(CardsLeft[i].NumCard);
								return ;
							}
						}
						min = 3;
						for(int i = 0; i < NumCardsInHand; i++)
						{
							if(!CardsLeft[i].Trump)
    							if(min == 3)
    								min = i;
    							else
    								if(CardsLeft[i].CardRank < CardsLeft[min].CardRank)
    									min = i;
						}
						if(min < 3)
						{
							Debug.WriteLine("Played Card Here: 11");
							PlayThisCard(CardsLeft[min].NumCard);
							return;
						}
					}
					// Reached when the trick is not yet trumped, or when only trumps are held and
					// none can beat the winner: the lowest trump is played.
					min = 3;
					for(int i = 0; i < NumCardsInHand; i++)
					{
						if(CardsLeft[i].Trump)
    						if(min == 3)
    							min = i;
    						else
    							if(CardsLeft[i].CardRank < CardsLeft[min].CardRank)
    								min = i;
					}
					Debug.WriteLine("Played Card Here: 12");
					PlayThisCard(CardsLeft[min].NumCard);
				}
			}
		}

		/// <summary>
		/// Returns the card index winning the trick so far. It walks the seats after Lead in turn
		/// order and stops at the first seat that is in with no card on the table, because play has
		/// not reached it yet. The rules are the same as in Winner: a trump beats a non-trump, and
		/// otherwise only a higher card of the current winner's suit takes over.
		/// </summary>
		public int WinnerSoFar(int LeaderCard)
		{
			int MaxCard = Players[Lead].CardIDs[LeaderCard].CardIndex;
			int numPlayer = Lead;

			int numCard;
			int numVisited;
			if(Players[Lead].CardIDs[LeaderCard].CardSuit == Trumpcard.CardSuit)
			{
				for(numVisited = 0; numVisited < PersonsPlaying; numVisited++)
				{
					numPlayer++;
					if(numPlayer >= PersonsPlaying)
						numPlayer = 0;
					if(numPlayer == Lead)
						break;
					if(Players[numPlayer].In)
					{
						numCard = 0;
						while(numCard < 3)
						{
							if(!Players[numPlayer].CardIDs[numCard].Discarded && Players[numPlayer].CardIDs[numCard].CardPlayed)
							{
								if(Players[numPlayer].CardIDs[numCard].CardSuit == cardDrawing.GetCardSuit(MaxCard)
									&& Players[numPlayer].CardIDs[numCard].CardRank > cardDrawing.GetCardRank(MaxCard))
									MaxCard = Players[numPlayer].CardIDs[numCard].CardIndex;
								break;
							}
							numCard++;
						}
						// This break leaves the seat loop, not just the card loop.
						if(numCard >= 3)
							break;
					}
				}
			}
			else
			{
				for(numVisited = 0; numVisited < PersonsPlaying; numVisited++)
				{
					numPlayer++;
					if(numPlayer >= PersonsPlaying)
						numPlayer = 0;
					if(numPlayer == Lead)
						break;
					if(Players[numPlayer].In)
					{
						numCard = 0;
						while(numCard < 3)
						{
							if(!Players[numPlayer].CardIDs[numCard].Discarded && Players[numPlayer].CardIDs[numCard].CardPlayed)
							{
								if(Players[numPlayer].CardIDs[numCard].CardSuit == Trumpcard.CardSuit)
								{
									if(cardDrawing.GetCardSuit(MaxCard) == Trumpcard.CardSuit)
									{
										if(Players[numPlayer].CardIDs[numCard].CardRank > cardDrawing.GetCardRank(MaxCard))
											MaxCard = Players[numPlayer].CardIDs[numCard].CardIndex;
									}
									else
										MaxCard = Players[numPlayer].CardIDs[numCard].CardIndex;
								}
								else if(Players[numPlayer].CardIDs[numCard].CardSuit == cardDrawing.GetCardSuit(MaxCard)
									&& Players[numPlayer].CardIDs[numCard].CardRank > cardDrawing.GetCardRank(MaxCard))
									MaxCard = Players[numPlayer].CardIDs[numCard].CardIndex;
								break;
							}
							numCard++;
						}
						if(numCard >= 3)
							break;
					}
				}
			}
			return MaxCard;
		}

		/// <summary>
		/// Puts slot NumCard of the seat at PersonPlaying on the table and marks it in CardsPlayed
		/// so later HaveHighInSuit checks count it as gone. OnMouseDown undoes both steps when the
		/// human takes a card back.
		/// </summary>
		public void PlayThisCard(int NumCard)
		{
			Players[PersonPlaying].CardIDs[NumCard].LocX = Players[PersonPlaying].CardIDs[NumCard].PlayCardX;
			Players[PersonPlaying].CardIDs[NumCard].CardPlayed = true;
			CardsPlayed[Players[PersonPlaying].CardIDs[NumCard].CardSuit, Players[PersonPlaying].CardIDs[NumCard].CardRank] = (int) Deck.CardStatus.PLAYED;
			Debug.WriteLine(String.Format("{0}-> S{1};R{2} Played", Players[PersonPlaying].Name, Players[PersonPlaying].CardIDs[NumCard].CardSuit, Players[PersonPlaying].CardIDs[NumCard].CardRank));
			Invalidate();
		}

		/// <summary>
		/// Bounds must match the 4 by 14 grid made in StartNewGame.
		/// </summary>
		public void ResetCardsPlayed()
		{
			for(int i = 0; i < 4; i++)
				for(int j = 0; j < 14; j++)
					CardsPlayed[i,j] = (int) Deck.CardStatus.NOT_PLAYED;
		}

		/// <summary>
		/// Tells whether a card is near the top of its suit. It scans ranks 12 down to 1 that are
		/// not yet played, and the card itself counts because cards in hand are not marked. The
		/// result is true once the card outranks an unplayed rank, or false once more than
		/// NumHighCards such ranks have been counted. With 0, a King passes but a 12 does not. With
		/// 1, a 12 passes if 11 is unplayed. A card with no unplayed lower rank returns false.
		/// </summary>
		public bool HaveHighInSuit(int CardIndex, int NumHighCards)
		{
			int j = 0;
			int thisSuit = cardDrawing.GetCardSuit(CardIndex);
			for(int k = 12; k > 0; k--)
			{
				if(CardsPlayed[thisSuit, k] == (int) Deck.CardStatus.NOT_PLAYED)
				{
					if(cardDrawing.GetCardRank(CardIndex) > k)
						return true;
					j++;
					if(j > NumHighCards)
						return false;
				}
			}
			return false;
		}

		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}
		/// <summary>
		/// Starts over with new players and a zero pot, then prepares the first hand, just as the
		/// constructor does.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			StartNewGame();
			NewHand();
		}

		private void mnuHelpAbout_Click(object sender, System.EventArgs e)
		{
			AboutSpace.About about = new AboutSpace.About();
			about.ShowDialog();
			about.Dispose();
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			// Menu items set card back ids 53 to 65 in their menu order; the repaint shows the new
			// back at once.
			CardBackDisplayed = 53;
			Invalidate();
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 54;
			Invalidate();
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 55;
			Invalidate();
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 56;
			Invalidate();
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 57;
			Invalidate();
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 58;
			Invalidate();
		}

		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 59;
			Invalidate();
		}

		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 60;
			Invalidate();
		}

		private void menuItem14_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 61;
			Invalidate();
		}

		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 62;
			Invalidate();
		}

		private void menuItem16_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 63;
			Invalidate();
		}

		private void menuItem17_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 64;
			Invalidate();
		}

		private void menuItem18_Click(object sender, System.EventArgs e)
		{
			CardBackDisplayed = 65;
			Invalidate();
		}

		private void menuItem20_Click(object sender, System.EventArgs e)
		{
			// New settings take effect at the next timer tick for intervals, and at the next new
			// game for the seat count and starting pot.
			Options.Get();
		}

		private void timerMain_Tick(object sender, System.EventArgs e)
		{
			// A new generator on each tick, and Next's upper bound is exclusive, so any line of
			// SassyLines may be picked.
			Random Randomizer = new Random();
			int j = Randomizer.Next(0, SassyLines.Length);
			textSass.Text = SassyLines[j];
			textSass.Invalidate();
		}

		private void menuItemSassOn_Click(object sender, System.EventArgs e)
		{
			menuItemSassOn.Checked = true;
			menuItemSassOff.Checked = false;
			// Only hides or shows the text box; timerMain keeps changing the line either way.
			textSass.Visible = true;
		}

		private void menuItemSassOff_Click(object sender, System.EventArgs e)
		{
			menuItemSassOn.Checked = false;
			menuItemSassOff.Checked = true;
			textSass.Visible = false;
		}

	}
}
