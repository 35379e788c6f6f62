/*
 * Settings dialog for the display currency, the euro exchange rate and the proxy. The constructor
 * loads the current values from Register. Snimi checks the rate, writes every setting back through
 * Register and updates Alvozas.kurs and Alvozas.valuta. It then raises ZavrsenoAzuriranje and
 * closes. prikazpodes is false while the dialog is open.
 */
namespace Alvoza
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public delegate void EventOpaljiva();

	public class Podesavanja : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxValuta;
		private System.Windows.Forms.RadioButton radioButtonEvro;
		private System.Windows.Forms.RadioButton radioButtonDinar;
		private System.Windows.Forms.Label labelKurs;
		private System.Windows.Forms.TextBox textBoxKurs;
		private System.Windows.Forms.GroupBox groupBoxProxy;
		private System.Windows.Forms.CheckBox checkBoxProxy;
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.TextBox textBoxServer;
		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.TextBox textBoxPort;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.TextBox textBoxUser;
		private System.Windows.Forms.Label labelPass;
		private System.Windows.Forms.TextBox textBoxPass;
		private System.Windows.Forms.Button buttonSnimi;
		private System.Windows.Forms.Button buttonOdustani;
		public static bool prikazpodes = true;
		public event EventOpaljiva ZavrsenoAzuriranje;

		public Podesavanja()
		{
			InitializeComponent();
			Register reg = new Register();
			reg.VadiValutu("evro");
			radioButtonDinar.Checked = reg.valuta == "dinar";
			// Any stored value other than "dinar" selects euro.
			radioButtonEvro.Checked = reg.valuta != "dinar";
			reg.VadiKurs(Alvozas.pravikurs.ToString());
			textBoxKurs.Text = reg.kurs;
			reg.VadiProxy("0");
			checkBoxProxy.Checked = reg.proxi == "1";
			reg.VadiProxyPodatke();
			textBoxServer.Text = reg.server;
			textBoxPort.Text = reg.port;
			textBoxUser.Text = reg.user;
			textBoxPass.Text = reg.pass;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxValuta = new System.Windows.Forms.GroupBox();
			this.radioButtonEvro = new System.Windows.Forms.RadioButton();
			this.radioButtonDinar = new System.Windows.Forms.RadioButton();
			this.labelKurs = new System.Windows.Forms.Label();
			this.textBoxKurs = new System.Windows.Forms.TextBox();
			this.groupBoxProxy = new System.Windows.Forms.GroupBox();
			this.checkBoxProxy = new System.Windows.Forms.CheckBox();
			this.labelServer = new System.Windows.Forms.Label();
			this.textBoxServer = new System.Windows.Forms.TextBox();
			this.labelPort = new System.Windows.Forms.Label();
			this.textBoxPort = new System.Windows.Forms.TextBox();
			this.labelUser = new System.Windows.Forms.Label();
			this.textBoxUser = new System.Windows.Forms.TextBox();
			this.labelPass = new System.Windows.Forms.Label();
			this.textBoxPass = new System.Windows.Forms.TextBox();
			this.buttonSnimi = new System.Windows.Forms.Button();
			this.buttonOdustani = new System.Windows.Forms.Button();
			this.groupBoxValuta.SuspendLayout();
			this.groupBoxProxy.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxValuta
			// 
			this.groupBoxValuta.Controls.Add(this.radioButtonEvro);
			this.groupBoxValuta.Controls.Add(this.radioButtonDinar);
			this.groupBoxValuta.Controls.Add(this.labelKurs);
			this.groupBoxValuta.Controls.Add(this.textBoxKurs);
			this.groupBoxValuta.Location = new System.Drawing.Point(12, 12);
			this.groupBoxValuta.Name = "groupBoxValuta";
			this.groupBoxValuta.Size = new System.Drawing.Size(290, 80);
			this.groupBoxValuta.TabIndex = 0;
			this.groupBoxValuta.TabStop = false;
			this.groupBoxValuta.Text = "Valuta";
			// 
			// radioButtonEvro
			// 
			this.radioButtonEvro.Location = new System.Drawing.Point(12, 20);
			this.radioButtonEvro.Name = "radioButtonEvro";
			this.radioButtonEvro.Size = new System.Drawing.Size(100, 20);
			this.radioButtonEvro.TabIndex = 0;
			this.radioButtonEvro.Text = "Evro (€)";
			// 
			// radioButtonDinar
			// 
			this.radioButtonDinar.Location = new System.Drawing.Point(12, 46);
			this.radioButtonDinar.Name = "radioButtonDinar";
			this.radioButtonDinar.Size = new System.Drawing.Size(100, 20);
			this.radioButtonDinar.TabIndex = 1;
			this.radioButtonDinar.Text = "Dinar (CSD)";
			// 
			// labelKurs
			// 
			this.labelKurs.Location = new System.Drawing.Point(130, 20);
			this.labelKurs.Name = "labelKurs";
			this.labelKurs.Size = new System.Drawing.Size(140, 20);
			this.labelKurs.TabIndex = 2;
			this.labelKurs.Text = "Kurs evra u dinarima";
			// 
			// textBoxKurs
			// 
			this.textBoxKurs.Location = new System.Drawing.Point(130, 44);
			this.textBoxKurs.Name = "textBoxKurs";
			this.textBoxKurs.Size = new System.Drawing.Size(100, 20);
			this.textBoxKurs.TabIndex = 3;
			// 
			// groupBoxProxy
			// 
			this.groupBoxProxy.Controls.Add(this.checkBoxProxy);
			this.groupBoxProxy.Controls.Add(this.labelServer);
			this.groupBoxProxy.Controls.Add(this.textBoxServer);
			this.groupBoxProxy.Controls.Add(this.labelPort);
			this.groupBoxProxy.Controls.Add(this.textBoxPort);
			this.groupBoxProxy.Controls.Add(this.labelUser);
			this.groupBoxProxy.Controls.Add(this.textBoxUser);
			this.groupBoxProxy.Controls.Add(this.labelPass);
			this.groupBoxProxy.Controls.Add(this.textBoxPass);
			this.groupBoxProxy.Location = new System.Drawing.Point(12, 98);
			this.groupBoxProxy.Name = "groupBoxProxy";
			this.groupBoxProxy.Size = new System.Drawing.Size(290, 150);
			this.groupBoxProxy.TabIndex = 1;
			this.groupBoxProxy.TabStop = false;
			this.groupBoxProxy.Text = "Proxy";
			// 
			// checkBoxProxy
			// 
			this.checkBoxProxy.Location = new System.Drawing.Point(12, 20);
			this.checkBoxProxy.Name = "checkBoxProxy";
			this.checkBoxProxy.Size = new System.Drawing.Size(200, 20);
			this.checkBoxProxy.TabIndex = 0;
			this.checkBoxProxy.Text = "Koristi proxy server";
			// 
			// labelServer
			// 
			this.labelServer.Location = new System.Drawing.Point(12, 48);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(80, 20);
			this.labelServer.TabIndex = 1;
			this.labelServer.Text = "Server";
			// 
			// textBoxServer
			// 
			this.textBoxServer.Location = new System.Drawing.Point(100, 46);
			this.textBoxServer.Name = "textBoxServer";
			this.textBoxServer.Size = new System.Drawing.Size(170, 20);
			this.textBoxServer.TabIndex = 2;
			// 
			// labelPort
			// 
			this.labelPort.Location = new System.Drawing.Point(12, 74);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(80, 20);
			this.labelPort.TabIndex = 3;
			this.labelPort.Text = "Port";
			// 
			// textBoxPort
			// 
			this.textBoxPort.Location = new System.Drawing.Point(100, 72);
			this.textBoxPort.Name = "textBoxPort";
			this.textBoxPort.Size = new System.Drawing.Size(60, 20);
			this.textBoxPort.TabIndex = 4;
			// 
			// labelUser
			// 
			this.labelUser.Location = new System.Drawing.Point(12, 100);
			this.labelUser.Name = "labelUser";
			this.labelUser.Size = new System.Drawing.Size(80, 20);
			this.labelUser.TabIndex = 5;
			this.labelUser.Text = "Korisnik";
			// 
			// textBoxUser
			// 
			this.textBoxUser.Location = new System.Drawing.Point(100, 98);
			this.textBoxUser.Name = "textBoxUser";
			this.textBoxUser.Size = new System.Drawing.Size(170, 20);
			this.textBoxUser.TabIndex = 6;
			// 
			// labelPass
			// 
			this.labelPass.Location = new System.Drawing.Point(12, 126);
			this.labelPass.Name = "labelPass";
			this.labelPass.Size = new System.Drawing.Size(80, 20);
			this.labelPass.TabIndex = 7;
			this.labelPass.Text = "Lozinka";
			// 
			// textBoxPass
			// 
			this.textBoxPass.Location = new System.Drawing.Point(100, 124);
			this.textBoxPass.Name = "textBoxPass";
			this.textBoxPass.PasswordChar = '*';
			this.textBoxPass.Size = new System.Drawing.Size(170, 20);
			this.textBoxPass.TabIndex = 8;
			// 
			// buttonSnimi
			// 
			this.buttonSnimi.Location = new System.Drawing.Point(146, 258);
			this.buttonSnimi.Name = "buttonSnimi";
			this.buttonSnimi.Size = new System.Drawing.Size(75, 23);
			this.buttonSnimi.TabIndex = 2;
			this.buttonSnimi.Text = "Snimi";
			this.buttonSnimi.Click += new System.EventHandler(this.ButtonSnimiClick);
			// 
			// buttonOdustani
			// 
			this.buttonOdustani.Location = new System.Drawing.Point(227, 258);
			this.buttonOdustani.Name = "buttonOdustani";
			this.buttonOdustani.Size = new System.Drawing.Size(75, 23);
			this.buttonOdustani.TabIndex = 3;
			this.buttonOdustani.Text = "Odustani";
			this.buttonOdustani.Click += new System.EventHandler(this.ButtonOdustaniClick);
			// 
			// Podesavanja
			// 
			this.AcceptButton = this.buttonSnimi;
			this.CancelButton = this.buttonOdustani;
			this.ClientSize = new System.Drawing.Size(314, 293);
			this.Controls.Add(this.groupBoxValuta);
			this.Controls.Add(this.groupBoxProxy);
			this.Controls.Add(this.buttonSnimi);
			this.Controls.Add(this.buttonOdustani);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Podesavanja";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Podešavanja";
			this.Load += new System.EventHandler(this.PodesavanjaLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PodesavanjaFormClosed);
			this.groupBoxValuta.ResumeLayout(false);
			this.groupBoxValuta.PerformLayout();
			this.groupBoxProxy.ResumeLayout(false);
			this.groupBoxProxy.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private void PodesavanjaLoad(object sender, EventArgs e)
		{
			prikazpodes = false;
		}
		private void PodesavanjaFormClosed(object sender, FormClosedEventArgs e)
		{
			prikazpodes = true;
		}
		private void ButtonSnimiClick(object sender, EventArgs e)
		{
			string kurss = textBoxKurs.Text.Trim();
			// Both separators are accepted by rewriting them to the one Alvozas.DecimalniSeparator
			// reports. For example, with "," the input 80.5 becomes 80,5 before parsing.
			if (Alvozas.DecimalniSeparator == ",")
				kurss = kurss.Replace('.', ',');
			else
				kurss = kurss.Replace(',', '.');
			decimal noviKurs;
			// An empty or non-numeric rate stops the save, and nothing is written.
			if (!decimal.TryParse(kurss, out noviKurs))
			{
				MessageBox.Show("Kurs mora biti broj, na primer 80.5", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string novaValuta = "evro";
			if (radioButtonDinar.Checked)
				novaValuta = "dinar";
			string proxi = "0";
			if (checkBoxProxy.Checked)
				proxi = "1";
			Register reg = new Register();
			// The parsed decimal is stored as text through ToString, in the current culture's
			// format.
			reg.SnimiKurs(noviKurs.ToString());
			reg.SnimiValutu(novaValuta);
			// Server and port are trimmed, while the user name and password are stored exactly as
			// typed.
			reg.SnimiProxy(proxi, textBoxServer.Text.Trim(), textBoxPort.Text.Trim(), textBoxUser.Text, textBoxPass.Text);
			Alvozas.kurs = noviKurs;
			Alvozas.valuta = novaValuta;
			// Raised only after Register and the Alvozas statics hold the new values, so handlers
			// see the updated currency and rate.
			if (ZavrsenoAzuriranje != null)
				ZavrsenoAzuriranje();
			this.Close();
		}
		private void ButtonOdustaniClick(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
