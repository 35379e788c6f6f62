/*
 * Dialog that collects buyer contact data and emails an order for the items in the main window's
 * list to the selected dealer. The constructor reads the total from the owning Alvozas form and
 * fills the fields from the static buyer fields on Alvozas. When the user sends, the input is
 * checked and written back to those statics. The dealer's address is then found in the diler
 * table, and the list is saved by SnimacOtvarac to a temporary file that is attached. The message
 * goes out through a default SmtpClient. prikazformulara is false while the dialog is open.
 */
namespace Alvoza
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Net.Mail;
	using System.Text;
	using System.Windows.Forms;

	public class MailFormular : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelProdavac;
		private System.Windows.Forms.Label labelZbir;
		private System.Windows.Forms.Label labelIme;
		private System.Windows.Forms.Label labelFiksni;
		private System.Windows.Forms.Label labelMob;
		private System.Windows.Forms.Label labelAdresa;
		private System.Windows.Forms.Label labelMesto;
		public System.Windows.Forms.TextBox textBoxIme;
		public System.Windows.Forms.TextBox textBoxFiksni;
		public System.Windows.Forms.TextBox textBoxMob;
		public System.Windows.Forms.TextBox textBoxAdresa;
		public System.Windows.Forms.TextBox textBoxMesto;
		private System.Windows.Forms.Button buttonPosalji;
		private System.Windows.Forms.Button buttonOdustani;
		public static bool prikazformulara = true;
		private ListView lista;
		/// <summary>
		/// Total text with its currency suffix, used both in the label and in the mail body.
		/// </summary>
		private string zbir;

		public MailFormular(ListView lista)
		{
			InitializeComponent();
			this.lista = lista;
			// Precondition: the list must be hosted on an Alvozas form, because the as cast yields
			// null otherwise.
			Alvozas glavna = lista.FindForm() as Alvozas;
			zbir = glavna.textBoxZbir.Text;
			// Any valuta other than "dinar" is shown with the euro sign.
			if (Alvozas.valuta == "dinar")
				zbir += " dinara";
			else
				zbir += " €";
			labelProdavac.Text = "Prodavac: " + Alvozas.diler;
			labelZbir.Text = "Ukupna cena: " + zbir;
			textBoxIme.Text = Alvozas.ime;
			textBoxFiksni.Text = Alvozas.fixni;
			textBoxMob.Text = Alvozas.mob;
			textBoxAdresa.Text = Alvozas.adresa;
			textBoxMesto.Text = Alvozas.mesto;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelProdavac = new System.Windows.Forms.Label();
			this.labelZbir = new System.Windows.Forms.Label();
			this.labelIme = new System.Windows.Forms.Label();
			this.labelFiksni = new System.Windows.Forms.Label();
			this.labelMob = new System.Windows.Forms.Label();
			this.labelAdresa = new System.Windows.Forms.Label();
			this.labelMesto = new System.Windows.Forms.Label();
			this.textBoxIme = new System.Windows.Forms.TextBox();
			this.textBoxFiksni = new System.Windows.Forms.TextBox();
			this.textBoxMob = new System.Windows.Forms.TextBox();
			this.textBoxAdresa = new System.Windows.Forms.TextBox();
			this.textBoxMesto = new System.Windows.Forms.TextBox();
			this.buttonPosalji = new System.Windows.Forms.Button();
			this.buttonOdustani = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProdavac
			// 
			this.labelProdavac.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.labelProdavac.Location = new System.Drawing.Point(12, 9);
			this.labelProdavac.Name = "labelProdavac";
			this.labelProdavac.Size = new System.Drawing.Size(300, 18);
			this.labelProdavac.TabIndex = 0;
			// 
			// labelZbir
			// 
			this.labelZbir.Location = new System.Drawing.Point(12, 29);
			this.labelZbir.Name = "labelZbir";
			this.labelZbir.Size = new System.Drawing.Size(300, 18);
			this.labelZbir.TabIndex = 1;
			// 
			// labelIme
			// 
			this.labelIme.Location = new System.Drawing.Point(12, 58);
			this.labelIme.Name = "labelIme";
			this.labelIme.Size = new System.Drawing.Size(100, 18);
			this.labelIme.TabIndex = 2;
			this.labelIme.Text = "Ime i prezime";
			// 
			// textBoxIme
			// 
			this.textBoxIme.Location = new System.Drawing.Point(118, 56);
			this.textBoxIme.Name = "textBoxIme";
			this.textBoxIme.Size = new System.Drawing.Size(194, 20);
			this.textBoxIme.TabIndex = 3;
			// 
			// labelFiksni
			// 
			this.labelFiksni.Location = new System.Drawing.Point(12, 84);
			this.labelFiksni.Name = "labelFiksni";
			this.labelFiksni.Size = new System.Drawing.Size(100, 18);
			this.labelFiksni.TabIndex = 4;
			this.labelFiksni.Text = "Fiksni telefon";
			// 
			// textBoxFiksni
			// 
			this.textBoxFiksni.Location = new System.Drawing.Point(118, 82);
			this.textBoxFiksni.Name = "textBoxFiksni";
			this.textBoxFiksni.Size = new System.Drawing.Size(194, 20);
			this.textBoxFiksni.TabIndex = 5;
			// 
			// labelMob
			// 
			this.labelMob.Location = new System.Drawing.Point(12, 110);
			this.labelMob.Name = "labelMob";
			this.labelMob.Size = new System.Drawing.Size(100, 18);
			this.labelMob.TabIndex = 6;
			this.labelMob.Text = "Mobilni telefon";
			// 
			// textBoxMob
			// 
			this.textBoxMob.Location = new System.Drawing.Point(118, 108);
			this.textBoxMob.Name = "textBoxMob";
			this.textBoxMob.Size = new System.Drawing.Size(194, 20);
			this.textBoxMob.TabIndex = 7;
			// 
			// labelAdresa
			// 
			this.labelAdresa.Location = new System.Drawing.Point(12, 136);
			this.labelAdresa.Name = "labelAdresa";
			this.labelAdresa.Size = new System.Drawing.Size(100, 18);
			this.labelAdresa.TabIndex = 8;
			this.labelAdresa.Text = "Adresa";
			// 
			// textBoxAdresa
			// 
			this.textBoxAdresa.Location = new System.Drawing.Point(118, 134);
			this.textBoxAdresa.Name = "textBoxAdresa";
			this.textBoxAdresa.Size = new System.Drawing.Size(194, 20);
			this.textBoxAdresa.TabIndex = 9;
			// 
			// labelMesto
			// 
			this.labelMesto.Location = new System.Drawing.Point(12, 162);
			this.labelMesto.Name = "labelMesto";
			this.labelMesto.Size = new System.Drawing.Size(100, 18);
			this.labelMesto.TabIndex = 10;
			this.labelMesto.Text = "Mesto";
			// 
			// textBoxMesto
			// 
			this.textBoxMesto.Location = new System.Drawing.Point(118, 160);
			this.textBoxMesto.Name = "textBoxMesto";
			this.textBoxMesto.Size = new System.Drawing.Size(194, 20);
			this.textBoxMesto.TabIndex = 11;
			// 
			// buttonPosalji
			// 
			this.buttonPosalji.Location = new System.Drawing.Point(156, 194);
			this.buttonPosalji.Name = "buttonPosalji";
			this.buttonPosalji.Size = new System.Drawing.Size(75, 23);
			this.buttonPosalji.TabIndex = 12;
			this.buttonPosalji.Text = "Pošalji";
			this.buttonPosalji.Click += new System.EventHandler(this.ButtonPosaljiClick);
			// 
			// buttonOdustani
			// 
			this.buttonOdustani.Location = new System.Drawing.Point(237, 194);
			this.buttonOdustani.Name = "buttonOdustani";
			this.buttonOdustani.Size = new System.Drawing.Size(75, 23);
			this.buttonOdustani.TabIndex = 13;
			this.buttonOdustani.Text = "Odustani";
			this.buttonOdustani.Click += new System.EventHandler(this.ButtonOdustaniClick);
			// 
			// MailFormular
			// 
			this.CancelButton = this.buttonOdustani;
			this.ClientSize = new System.Drawing.Size(324, 229);
			this.Controls.Add(this.labelProdavac);
			this.Controls.Add(this.labelZbir);
			this.Controls.Add(this.labelIme);
			this.Controls.Add(this.textBoxIme);
			this.Controls.Add(this.labelFiksni);
			this.Controls.Add(this.textBoxFiksni);
			this.Controls.Add(this.labelMob);
			this.Controls.Add(this.textBoxMob);
			this.Controls.Add(this.labelAdresa);
			this.Controls.Add(this.textBoxAdresa);
			this.Controls.Add(this.labelMesto);
			this.Controls.Add(this.textBoxMesto);
			this.Controls.Add(this.buttonPosalji);
			this.Controls.Add(this.buttonOdustani);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MailFormular";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Porudžbina mailom";
			this.Load += new System.EventHandler(this.MailFormularLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MailFormularFormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void MailFormularLoad(object sender, EventArgs e)
		{
			prikazformulara = false;
		}
		private void MailFormularFormClosed(object sender, FormClosedEventArgs e)
		{
			prikazformulara = true;
		}
		private void ButtonOdustaniClick(object sender, EventArgs e)
		{
			this.Close();
		}
		private void ButtonPosaljiClick(object sender, EventArgs e)
		{
			// A name is required, and at least one of the two phone numbers must be filled in.
			if (textBoxIme.Text.Trim() == "")
			{
				MessageBox.Show("Unesite ime i prezime.", "Nedostaju podaci", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (textBoxFiksni.Text.Trim() == "" && textBoxMob.Text.Trim() == "")
			{
				MessageBox.Show("Unesite barem jedan broj telefona.", "Nedostaju podaci", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// Stored in the statics so the next order form and the OKupcu dialog start from these
			// values.
			Alvozas.ime = textBoxIme.Text.Trim();
			Alvozas.fixni = textBoxFiksni.Text.Trim();
			Alvozas.mob = textBoxMob.Text.Trim();
			Alvozas.adresa = textBoxAdresa.Text.Trim();
			Alvozas.mesto = textBoxMesto.Text.Trim();
			string maill = "";
			// Matches rows whose first column equals the chosen dealer and whose sed flag is true,
			// and takes the address from column 6. If several rows match, the last one wins; if
			// none match, maill stays empty.
			foreach (DataRow red in Bazis.dataSetBaza.Tables["diler"].Rows)
			{
				if (red[0].ToString() == Alvozas.diler && red["sed"].Equals(true))
					maill = red[6].ToString();
			}
			string konf = Path.Combine(Path.GetTempPath(), "porudzbina.konf");
			SnimacOtvarac so = new SnimacOtvarac();
			// Writes the current list plus the buyer data to the temp file that is attached below.
			so.Snimac(lista, konf, true, Alvozas.ime, Alvozas.fixni, Alvozas.mob, Alvozas.adresa, Alvozas.mesto);
			StringBuilder telo = new StringBuilder();
			telo.Append("Porudžbina iz programa " + Alvozas.USER_AGENT + "\r\n\r\n");
			// One line per item: subitem 3, subitem 4 in parentheses, then subitem 5 in euros and
			// subitem 6 in dinars.
			foreach (ListViewItem stavka in lista.Items)
				telo.Append(stavka.SubItems[3].Text + " (" + stavka.SubItems[4].Text + ") - " + stavka.SubItems[5].Text + " € / " + stavka.SubItems[6].Text + " dinara\r\n");
			telo.Append("\r\nUkupna cena: " + zbir + "\r\n\r\n");
			telo.Append("Kupac: " + Alvozas.ime + "\r\nTelefon: " + Alvozas.fixni + " " + Alvozas.mob + "\r\nAdresa: " + Alvozas.adresa + ", " + Alvozas.mesto + "\r\n");
			telo.Append("\r\nKonfiguracija je u prilogu (otvara se programom Alvoza).\r\n");
			try
			{
				MailMessage poruka = new MailMessage();
				poruka.To.Add(maill);
				poruka.Subject = "Porudžbina - " + Alvozas.ime;
				poruka.SubjectEncoding = Encoding.UTF8;
				poruka.Body = telo.ToString();
				poruka.BodyEncoding = Encoding.UTF8;
				poruka.Attachments.Add(new Attachment(konf));
				// An SmtpClient with no host set takes its settings from the application
				// configuration.
				SmtpClient smtp = new SmtpClient();
				smtp.Send(poruka);
				poruka.Dispose();
			}
			catch (Exception ex)
			{
				// Any failure while building or sending the message keeps the dialog open, so the
				// user can try again.
				MessageBox.Show("Porudžbina nije poslata.\n\n" + ex.Message, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Alvozas glavna = lista.FindForm() as Alvozas;
			// Marks the order link on the main form as sent.
			glavna.linkLabelNaruci.Text = "Poslato mailom";
			MessageBox.Show("Porudžbina je poslata prodavcu " + Alvozas.diler + ".", "Porudžbina", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.Close();
		}
	}
}
