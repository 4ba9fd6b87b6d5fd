/*
 * Options dialog whose four properties read and write its NumericUpDown boxes directly, so a
 * caller can load the current settings into it, show it, and read the edited values back once it
 * closes with OK or Cancel. The Minimum, Maximum and Increment set in InitializeComponent bound
 * and step each value.
 */
namespace Configurations
{
	// Options dialog: starting pot, number of players and the two timer intervals
	public class Configuration : System.Windows.Forms.Form
	{
		// Define variables
		System.Windows.Forms.Label labelStartingPot;
		System.Windows.Forms.Label labelNumPlayers;
		System.Windows.Forms.Label labelActionInt;
		System.Windows.Forms.Label labelPlayerInt;
		System.Windows.Forms.NumericUpDown numericStartingPot;
		System.Windows.Forms.NumericUpDown numericNumPlayers;
		System.Windows.Forms.NumericUpDown numericActionInt;
		System.Windows.Forms.NumericUpDown numericPlayerInt;
		System.Windows.Forms.Button buttonOK;
		System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// Constructor
		public Configuration()
		{
			InitializeComponent();
		}

		// Starting pot of each player
		public decimal StartingPot
		{
			get { return numericStartingPot.Value; }
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside its range, here
			// 0 to 10000 with two decimal places.
			set { numericStartingPot.Value = value; }
		}

		// Number of seats at the table
		public int NumPlayers
		{
			get { return (int) numericNumPlayers.Value; }
			// The box allows 2 to 10 seats.
			set { numericNumPlayers.Value = value; }
		}

		// Milliseconds between actions
		public int ActionInt
		{
			get { return (int) numericActionInt.Value; }
			// Both intervals run from 10 to 60000; this one steps by 100.
			set { numericActionInt.Value = value; }
		}

		// Milliseconds between players
		public int PlayerInt
		{
			get { return (int) numericPlayerInt.Value; }
			// Steps by 10, starting at 50 as the designer sets it.
			set { numericPlayerInt.Value = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelStartingPot = new System.Windows.Forms.Label();
			this.labelNumPlayers = new System.Windows.Forms.Label();
			this.labelActionInt = new System.Windows.Forms.Label();
			this.labelPlayerInt = new System.Windows.Forms.Label();
			this.numericStartingPot = new System.Windows.Forms.NumericUpDown();
			this.numericNumPlayers = new System.Windows.Forms.NumericUpDown();
			this.numericActionInt = new System.Windows.Forms.NumericUpDown();
			this.numericPlayerInt = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericStartingPot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericNumPlayers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericActionInt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPlayerInt)).BeginInit();
			this.SuspendLayout();
			// 
			// labelStartingPot
			// 
			this.labelStartingPot.Location = new System.Drawing.Point(16, 16);
			this.labelStartingPot.Name = "labelStartingPot";
			this.labelStartingPot.Size = new System.Drawing.Size(136, 20);
			this.labelStartingPot.TabIndex = 0;
			this.labelStartingPot.Text = "Starting pot:";
			// 
			// numericStartingPot
			// 
			this.numericStartingPot.DecimalPlaces = 2;
			this.numericStartingPot.Location = new System.Drawing.Point(160, 16);
			this.numericStartingPot.Maximum = new System.Decimal(new int[] {10000, 0, 0, 0});
			this.numericStartingPot.Name = "numericStartingPot";
			this.numericStartingPot.Size = new System.Drawing.Size(96, 20);
			this.numericStartingPot.TabIndex = 1;
			// 
			// labelNumPlayers
			// 
			this.labelNumPlayers.Location = new System.Drawing.Point(16, 44);
			this.labelNumPlayers.Name = "labelNumPlayers";
			this.labelNumPlayers.Size = new System.Drawing.Size(136, 20);
			this.labelNumPlayers.TabIndex = 2;
			this.labelNumPlayers.Text = "Number of players:";
			// 
			// numericNumPlayers
			// 
			this.numericNumPlayers.Location = new System.Drawing.Point(160, 44);
			this.numericNumPlayers.Maximum = new System.Decimal(new int[] {10, 0, 0, 0});
			this.numericNumPlayers.Minimum = new System.Decimal(new int[] {2, 0, 0, 0});
			this.numericNumPlayers.Name = "numericNumPlayers";
			this.numericNumPlayers.Size = new System.Drawing.Size(96, 20);
			this.numericNumPlayers.TabIndex = 3;
			this.numericNumPlayers.Value = new System.Decimal(new int[] {10, 0, 0, 0});
			// 
			// labelActionInt
			// 
			this.labelActionInt.Location = new System.Drawing.Point(16, 72);
			this.labelActionInt.Name = "labelActionInt";
			this.labelActionInt.Size = new System.Drawing.Size(136, 20);
			this.labelActionInt.TabIndex = 4;
			this.labelActionInt.Text = "Action interval (ms):";
			// 
			// numericActionInt
			// 
			this.numericActionInt.Increment = new System.Decimal(new int[] {100, 0, 0, 0});
			this.numericActionInt.Location = new System.Drawing.Point(160, 72);
			this.numericActionInt.Maximum = new System.Decimal(new int[] {60000, 0, 0, 0});
			this.numericActionInt.Minimum = new System.Decimal(new int[] {10, 0, 0, 0});
			this.numericActionInt.Name = "numericActionInt";
			this.numericActionInt.Size = new System.Drawing.Size(96, 20);
			this.numericActionInt.TabIndex = 5;
			this.numericActionInt.Value = new System.Decimal(new int[] {3000, 0, 0, 0});
			// 
			// labelPlayerInt
			// 
			this.labelPlayerInt.Location = new System.Drawing.Point(16, 100);
			this.labelPlayerInt.Name = "labelPlayerInt";
			this.labelPlayerInt.Size = new System.Drawing.Size(136, 20);
			this.labelPlayerInt.TabIndex = 6;
			this.labelPlayerInt.Text = "Player interval (ms):";
			// 
			// numericPlayerInt
			// 
			this.numericPlayerInt.Increment = new System.Decimal(new int[] {10, 0, 0, 0});
			this.numericPlayerInt.Location = new System.Drawing.Point(160, 100);
			this.numericPlayerInt.Maximum = new System.Decimal(new int[] {60000, 0, 0, 0});
			this.numericPlayerInt.Minimum = new System.Decimal(new int[] {10, 0, 0, 0});
			this.numericPlayerInt.Name = "numericPlayerInt";
			this.numericPlayerInt.Size = new System.Drawing.Size(96, 20);
			this.numericPlayerInt.TabIndex = 7;
			this.numericPlayerInt.Value = new System.Decimal(new int[] {50, 0, 0, 0});
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(64, 136);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(64, 24);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(144, 136);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(64, 24);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			// 
			// Configuration
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(272, 176);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.numericPlayerInt);
			this.Controls.Add(this.labelPlayerInt);
			this.Controls.Add(this.numericActionInt);
			this.Controls.Add(this.labelActionInt);
			this.Controls.Add(this.numericNumPlayers);
			this.Controls.Add(this.labelNumPlayers);
			this.Controls.Add(this.numericStartingPot);
			this.Controls.Add(this.labelStartingPot);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Configuration";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			((System.ComponentModel.ISupportInitialize)(this.numericStartingPot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericNumPlayers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericActionInt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPlayerInt)).EndInit();
			this.ResumeLayout(false);

		}
	} // End Class
} // End namespace
