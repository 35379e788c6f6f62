/*
 * About dialog showing the program name from Alvozas.USER_AGENT and a short description.
 * prikazoprogr is cleared on Load and set again on close, so it is false while the dialog is open.
 */
namespace Alvoza
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class OProgramu : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelNaziv;
		private System.Windows.Forms.Label labelOpis;
		private System.Windows.Forms.Button buttonZatvori;
		public static bool prikazoprogr = true;

		public OProgramu()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelNaziv = new System.Windows.Forms.Label();
			this.labelOpis = new System.Windows.Forms.Label();
			this.buttonZatvori = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelNaziv
			// 
			this.labelNaziv.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.labelNaziv.ForeColor = System.Drawing.Color.Maroon;
			this.labelNaziv.Location = new System.Drawing.Point(12, 12);
			this.labelNaziv.Name = "labelNaziv";
			this.labelNaziv.Size = new System.Drawing.Size(296, 30);
			this.labelNaziv.TabIndex = 0;
			this.labelNaziv.Text = Alvozas.USER_AGENT;
			this.labelNaziv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelOpis
			// 
			this.labelOpis.Location = new System.Drawing.Point(12, 50);
			this.labelOpis.Name = "labelOpis";
			this.labelOpis.Size = new System.Drawing.Size(296, 60);
			this.labelOpis.TabIndex = 1;
			this.labelOpis.Text = "Cenovnik računarskih komponenti više prodavaca.\n\nwww.alvoza.example\n© PC Sklop grupa, 2007";
			this.labelOpis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonZatvori
			// 
			this.buttonZatvori.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonZatvori.Location = new System.Drawing.Point(122, 120);
			this.buttonZatvori.Name = "buttonZatvori";
			this.buttonZatvori.Size = new System.Drawing.Size(75, 23);
			this.buttonZatvori.TabIndex = 2;
			this.buttonZatvori.Text = "U redu";
			this.buttonZatvori.Click += new System.EventHandler(this.ButtonZatvoriClick);
			// 
			// OProgramu
			// 
			this.AcceptButton = this.buttonZatvori;
			this.ClientSize = new System.Drawing.Size(320, 155);
			this.Controls.Add(this.labelNaziv);
			this.Controls.Add(this.labelOpis);
			this.Controls.Add(this.buttonZatvori);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OProgramu";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "O nama";
			this.Load += new System.EventHandler(this.OProgramuLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OProgramuFormClosed);
			this.ResumeLayout(false);
		}
		#endregion

		private void OProgramuLoad(object sender, EventArgs e)
		{
			prikazoprogr = false;
		}
		private void OProgramuFormClosed(object sender, FormClosedEventArgs e)
		{
			prikazoprogr = true;
		}
		private void ButtonZatvoriClick(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
