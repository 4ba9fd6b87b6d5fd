using System.Windows.Forms;
using PlayerName;
using Options;
using Players;
using Buckup;
namespace Buckup
{
	// Game's status
	public enum GameStatusFlag
	{
		/// <summary>
		/// Phases run in the order listed, and Play1 to Play3 match the three cards each player
		/// holds.
		/// </summary>
		NewGame,    //The game is just starting
		Deal,		//Cards are being dealt
		InOrOut,	//The players are being asked for their bid 
		Discard,	//The winner of the bids is playing
		Play1,		//The players are playing the first card
		Play2,		//The players are playing the second card
		Play3		//The players are playing the third card
	}
} // End name space

namespace Cards
{
	// Card mode enumeration
	public enum CardMode
	{
		/// <summary>
		/// The numbering follows the card drawing library's mode values, so the order must not
		/// change.
		/// </summary>
		RankCollated,		//Cards in deck in ranks delt collated by rank
		SuitCollated,		//Cards in deck in suits delt collated by rank
		Highlight,			//Card drawn highlighted
		Ghost,				//Cards not played this hand are greyed
		Remove,				//Cards played this hand are removed on win or...
		InvisibleGhost,		//Cards played this hand are greyed on lose
		DeckX,				//Display back of deck as an X
		DeckO				//Display back of deck as an O
	}

	// Card suit enumeration	
	public enum CardSuit
	{
		Clubs,
		Diamond,
		Hearts,
		Spades
	}

	// Card back enumeration
	public enum CardBack 
	{ 
		/// <summary>
		/// Back designs start at 53 because the card faces take the values below that.
		/// </summary>
		Crosshatch	= 53, 
		Weave1		= 54, 
		Weave2		= 55, 
		Robot		= 56, 
		Flowers		= 57, 
		Vine1		= 58, 
		Vine2		= 59, 
		Fish1		= 60, 
		Fish2		= 61, 
		Shells		= 62, 
		Castle		= 63, 
		Island		= 64, 
		CardHand	= 65, 
		Unused		= 66, 
		X			= 67, 
		O			= 68
	} // End enum CardBack

	// Card rank enumeration
	public enum CardRank
	{
		/// <summary>
		/// Ace is zero, so rank values count from zero up to twelve for King.
		/// </summary>
		Ace,
		Two,
		Three,
		Four,
		Five,
		Six,
		Seven,
		Eight,
		Nine,
		Ten,
		Jack,
		Queen,
		King
	}
} // End namespace
