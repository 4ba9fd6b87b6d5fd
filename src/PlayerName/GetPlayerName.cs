/*
 * Modal dialog that asks for a name and closes with OK, from the button or the Enter key through
 * AcceptButton; after ShowDialog returns, the caller reads the typed text through SelectedName1.
 */
namespace PlayerName
{
	// GetPlayerName dialog
	public class GetPlayerName : System.Windows.Forms.Form
	{
		// Define variables
		System.Windows.Forms.Panel panelGetName;
		/// <summary>
		/// Typing is capped at 10 characters by MaxLength.
		/// </summary>
		System.Windows.Forms.TextBox textBoxGetName1;
		System.Windows.Forms.Label labelGetName;
		System.Windows.Forms.Button buttonOK;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// Constructor
		public GetPlayerName()
		{
			InitializeComponent();
		}

		// Getter for SelectedName1
		public string SelectedName1
		{
			// Returns the text as typed, which is an empty string if OK is pressed with nothing
			// entered.
			get { return textBoxGetName1.Text; }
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GetPlayerName));
			this.panelGetName = new System.Windows.Forms.Panel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.textBoxGetName1 = new System.Windows.Forms.TextBox();
			this.labelGetName = new System.Windows.Forms.Label();
			this.panelGetName.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelGetName
			// 
			this.panelGetName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelGetName.BackgroundImage")));
			this.panelGetName.Controls.Add(this.buttonOK);
			this.panelGetName.Controls.Add(this.textBoxGetName1);
			this.panelGetName.Controls.Add(this.labelGetName);
			this.panelGetName.Location = new System.Drawing.Point(0, 0);
			this.panelGetName.Name = "panelGetName";
			this.panelGetName.Size = new System.Drawing.Size(496, 376);
			this.panelGetName.TabIndex = 4;
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.SystemColors.Control;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(72, 80);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(56, 20);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			// 
			// textBoxGetName1
			// 
			this.textBoxGetName1.Location = new System.Drawing.Point(24, 40);
			this.textBoxGetName1.MaxLength = 10;
			this.textBoxGetName1.Name = "textBoxGetName1";
			this.textBoxGetName1.Size = new System.Drawing.Size(160, 20);
			this.textBoxGetName1.TabIndex = 1;
			this.textBoxGetName1.Text = "";
			// 
			// labelGetName
			// 
			this.labelGetName.BackColor = System.Drawing.SystemColors.Control;
			this.labelGetName.Location = new System.Drawing.Point(24, 16);
			this.labelGetName.Name = "labelGetName";
			this.labelGetName.Size = new System.Drawing.Size(160, 20);
			this.labelGetName.TabIndex = 3;
			this.labelGetName.Text = "Please type in your name:";
			this.labelGetName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// GetPlayerName
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(490, 370);
			this.ControlBox = false;
			this.Controls.Add(this.panelGetName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "GetPlayerName";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelGetName.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
