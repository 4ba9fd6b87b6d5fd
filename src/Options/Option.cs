namespace Options
{
	// Option which was selected in the Options menu.
	public class Option
	{
		// Define attributes of option
		public decimal StartingPot;
		public int NumPlayers;
		public int ActionInterval;
		public int PlayerInterval;

		// Constructer for class.  Defines default values of the variables.
		public Option()
		{
			// Defaults: pot 100, ten players, intervals 3000 and 50, assumed to be milliseconds.
			StartingPot = 100;
			NumPlayers = 10;
			ActionInterval = 3000;
			PlayerInterval = 50;
		}

		// Configuration screen for user to configure defaults 
		public void Get()
		{
			// A fresh dialog is built on each call, seeded from the current values so it opens
			// showing them.
			Configurations.Configuration Config;
			Config = new Configurations.Configuration();

			Config.StartingPot = StartingPot; 
			Config.NumPlayers = NumPlayers; 
			Config.ActionInt = ActionInterval; 
			Config.PlayerInt = PlayerInterval; 
 
			// Values are copied back only when the dialog closes with OK, so a cancel drops its
			// edits.
			if(Config.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				StartingPot = Config.StartingPot; 
				NumPlayers = Config.NumPlayers; 
				ActionInterval = Config.ActionInt; 
				PlayerInterval = Config.PlayerInt; 
			}
			Config.Dispose();
		}
	} // End Class
} // End namespace
