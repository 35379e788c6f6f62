/*
 * Read-only dialog showing the buyer data held in the static fields of Alvozas, one value per line
 * next to the captions in labelNaslovi. prikazokupcu is false while it is open.
 */
namespace Alvoza
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class OKupcu : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelNaslovi;
		public System.Windows.Forms.Label labelPodaci;
		private System.Windows.Forms.Button buttonZatvori;
		public static bool prikazokupcu = true;

		public OKupcu()
		{
			InitializeComponent();
			// Values are read once at construction, so later changes to the statics do not appear.
			labelPodaci.Text = Alvozas.ime + "\n" + Alvozas.fixni + "\n" + Alvozas.mob + "\n" + Alvozas.adresa + "\n" + Alvozas.mesto;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelNaslovi = new System.Windows.Forms.Label();
			this.labelPodaci = new System.Windows.Forms.Label();
			this.buttonZatvori = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelNaslovi
			// 
			this.labelNaslovi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.labelNaslovi.Location = new System.Drawing.Point(12, 12);
			this.labelNaslovi.Name = "labelNaslovi";
			this.labelNaslovi.Size = new System.Drawing.Size(110, 80);
			this.labelNaslovi.TabIndex = 0;
			this.labelNaslovi.Text = "Ime i prezime:\nFiksni telefon:\nMobilni telefon:\nAdresa:\nMesto:";
			// 
			// labelPodaci
			// 
			this.labelPodaci.Location = new System.Drawing.Point(128, 12);
			this.labelPodaci.Name = "labelPodaci";
			this.labelPodaci.Size = new System.Drawing.Size(220, 80);
			this.labelPodaci.TabIndex = 1;
			// 
			// buttonZatvori
			// 
			this.buttonZatvori.Location = new System.Drawing.Point(143, 100);
			this.buttonZatvori.Name = "buttonZatvori";
			this.buttonZatvori.Size = new System.Drawing.Size(75, 23);
			this.buttonZatvori.TabIndex = 2;
			this.buttonZatvori.Text = "U redu";
			this.buttonZatvori.Click += new System.EventHandler(this.ButtonZatvoriClick);
			// 
			// OKupcu
			// 
			this.AcceptButton = this.buttonZatvori;
			this.ClientSize = new System.Drawing.Size(360, 135);
			this.Controls.Add(this.labelNaslovi);
			this.Controls.Add(this.labelPodaci);
			this.Controls.Add(this.buttonZatvori);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OKupcu";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "O kupcu";
			this.Load += new System.EventHandler(this.OKupcuLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OKupcuFormClosed);
			this.ResumeLayout(false);
		}
		#endregion

		private void OKupcuLoad(object sender, EventArgs e)
		{
			prikazokupcu = false;
		}
		private void OKupcuFormClosed(object sender, FormClosedEventArgs e)
		{
			prikazokupcu = true;
		}
		private void ButtonZatvoriClick(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
