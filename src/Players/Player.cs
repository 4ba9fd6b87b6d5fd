namespace Players
{
	// Each player's attributes
	public class Player
	{
		// Predefined positions of the players on the screen, x and y of 10 players
		int[,] aryPos = new int[,] {{10,485,115,535,10,585,115,535,175},			      //1
			{10,365,115,415,10,465,115,415,175},   //2
			{10,245,115,295,10,345,115,295,175},   //3
			{10,125,115,175,10,225,115,175,175},   //4
			{10,5,115,55,10,105,115,55,175},	   //5
			{525,5,470,55,525,105,405,55,390},	   //6
			{525,125,470,175,525,225,405,175,390}, //7
			{525,245,470,295,525,345,405,295,390}, //8
			{525,365,470,415,525,465,405,415,390}, //9
			{525,485,470,535,525,585,405,535,390}};//10

		// Define the players attributes
		public int StatusX;				//upper left x of status
		public int StatusY;				//upper left y of status
		public int NameX;				//upper left x of name
		public int NameY;				//upper left y of name
		public int DialogX;				//upper left x of dialog
		public int DialogY;				//upper left y of dialog
		public bool In;					//status; in or out
		public decimal TotalPot;		//the total money in the players pot
		public int NumTricks;			//number of tricks the player has won
		public string Name;				//player's name
		public CardID[] CardIDs = new CardID[3]; //array of card ids for the player

		// Structure of CardID
		public struct CardID
		{
			public int CardIndex; //this is used to provide random placement of card on the table
			public bool Discarded;
			public int LocX;		
			public int LocY;
			public int PlayCardX;
			public int CardSuit;
			public int CardRank;
			public bool CardPlayed;
		}

		// Constructor for players
		public Player(int num)
		{
			int i;

			// Names for the players
			string[] PlayerNames = {
		           "Alder  ", "Bramble", "Corvin ", "Dunmore", "Elwyn  ",
				   "Fenwick", "Garrow ", "Haskel ", "Ingrem ", "Jorvath"};

			// Get the player's attributes
			for(i=0; i<3; i++)
			{
				CardIDs[i].Discarded = false;
				// Cards fan to the right 15 pixels apiece; for seat 0 they sit at x 10, 25 and 40.
				CardIDs[i].LocX = aryPos[num,0] + i * 15;
				CardIDs[i].LocY = aryPos[num,1];
				// All three cards share one play x from column 8, so a played card lands in the
				// same spot.
				CardIDs[i].PlayCardX = aryPos[num,8];
				CardIDs[i].CardPlayed = false;
			}

			// Columns 2 to 7 give status, name and dialog corners in x,y pairs; num must be 0 to 9
			// or the lookup throws.
			StatusX = aryPos[num,2];
			StatusY = aryPos[num,3];
			NameX = aryPos[num,4];
			NameY = aryPos[num,5];
			DialogX = aryPos[num,6];
			DialogY = aryPos[num,7];
			// The pot is fixed at 100 here rather than taken from the options, and only the
			// constructor sets it, so a reset keeps winnings.
			TotalPot = 100;
			NumTricks = 0;
			// Names are padded to seven characters so they line up on screen.
			Name = PlayerNames[num];
			In = true;
		}

		/// <summary>
		/// Clears cards, tricks and status for a new hand while keeping name, pot and screen
		/// positions.
		/// </summary>
		public void ResetPlayer(int num)
		{
			for( int i = 0; i < 3; i++ )
			{
				CardIDs[i].Discarded = false;
				CardIDs[i].LocX = aryPos[num,0] + i * 15;
				CardIDs[i].LocY = aryPos[num,1];
				CardIDs[i].PlayCardX = aryPos[num,8];
				CardIDs[i].CardPlayed = false;
			}
			NumTricks = 0;
			In = true;
		}

		public void ResetLocX(int NumPlayer, int NumCard)
		{
			// Puts one card back in its fanned slot, using the same 15 pixel step as the
			// constructor.
			CardIDs[NumCard].LocX = aryPos[NumPlayer, 0] + NumCard * 15;
		}
	} // End Class

	// Trump defs
	public class Trump
	{
		// Define the predefined positions of the trump
		public int NameX;			//x of upper left corner of name of trump
		public int NameY;			//y of upper left corner of name of trump
		public int CardIndex;			//used to always get the top card/place it on the deck
		public int LocX;			//x of upper left corner of trump text on form
		public int LocY;			//y of upper left corner of trump text on form
		public int CardSuit;			//suit of trump card
		public int CardRank;			//rank of trump card

		public string Name;			//player's name

		// Constructor for trump
		public Trump()
		{
			LocX = 285;
			LocY = 245;
			NameX = 300;
			NameY = 355;
			Name = "Trump";
		}
	} // End Class
} // End namespace
