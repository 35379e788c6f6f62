/*
 * Print dialog that chooses between two PrintableListView lists: the configuration list and a
 * group list. Each radio button is enabled only when its list has items. Before a preview or a
 * print, Izabrana copies the title, price text, footer and fit-to-page setting onto the chosen
 * list. On close, prikazprinta is reset and OpetEnable is raised for any subscribers.
 */
namespace TestPritableListView
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public delegate void EventZaEnable();

	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBoxSta;
		private System.Windows.Forms.RadioButton radioButtonKonfiguracija;
		private System.Windows.Forms.RadioButton radioButtonGrupa;
		private System.Windows.Forms.CheckBox checkBoxFitToPage;
		private System.Windows.Forms.Button buttonPregled;
		private System.Windows.Forms.Button buttonStampaj;
		private System.Windows.Forms.Button buttonZatvori;
		public static bool prikazprinta = true;
		/// <summary>
		/// Raised once when the dialog closes, if there is a subscriber.
		/// </summary>
		public event EventZaEnable OpetEnable;
		private PrintableListView.PrintableListView lista;
		private PrintableListView.PrintableListView listaDonja;
		private string donjaprica;
		private string podnozje;
		private string selekttree;
		private string footer;

		public MainForm(PrintableListView.PrintableListView lista, PrintableListView.PrintableListView listaDonja, string donjaprica, string podnozje, string selekttree, string footer)
		{
			InitializeComponent();
			this.lista = lista;
			this.listaDonja = listaDonja;
			this.donjaprica = donjaprica;
			this.podnozje = podnozje;
			this.selekttree = selekttree;
			this.footer = footer;
			radioButtonKonfiguracija.Enabled = listaDonja.Items.Count > 0;
			radioButtonGrupa.Enabled = lista.Items.Count > 0;
			if (selekttree != null)
				radioButtonGrupa.Text = "Lista grupe: " + selekttree;
			// If the configuration list is empty, the group option is selected. Otherwise the
			// configuration option stays checked, as set in the designer.
			radioButtonGrupa.Checked = !radioButtonKonfiguracija.Enabled;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxSta = new System.Windows.Forms.GroupBox();
			this.radioButtonKonfiguracija = new System.Windows.Forms.RadioButton();
			this.radioButtonGrupa = new System.Windows.Forms.RadioButton();
			this.checkBoxFitToPage = new System.Windows.Forms.CheckBox();
			this.buttonPregled = new System.Windows.Forms.Button();
			this.buttonStampaj = new System.Windows.Forms.Button();
			this.buttonZatvori = new System.Windows.Forms.Button();
			this.groupBoxSta.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSta
			// 
			this.groupBoxSta.Controls.Add(this.radioButtonKonfiguracija);
			this.groupBoxSta.Controls.Add(this.radioButtonGrupa);
			this.groupBoxSta.Controls.Add(this.checkBoxFitToPage);
			this.groupBoxSta.Location = new System.Drawing.Point(12, 12);
			this.groupBoxSta.Name = "groupBoxSta";
			this.groupBoxSta.Size = new System.Drawing.Size(360, 100);
			this.groupBoxSta.TabIndex = 0;
			this.groupBoxSta.TabStop = false;
			this.groupBoxSta.Text = "Šta se štampa";
			// 
			// radioButtonKonfiguracija
			// 
			this.radioButtonKonfiguracija.Checked = true;
			this.radioButtonKonfiguracija.Location = new System.Drawing.Point(12, 20);
			this.radioButtonKonfiguracija.Name = "radioButtonKonfiguracija";
			this.radioButtonKonfiguracija.Size = new System.Drawing.Size(340, 20);
			this.radioButtonKonfiguracija.TabIndex = 0;
			this.radioButtonKonfiguracija.TabStop = true;
			this.radioButtonKonfiguracija.Text = "Konfiguracija";
			// 
			// radioButtonGrupa
			// 
			this.radioButtonGrupa.Location = new System.Drawing.Point(12, 44);
			this.radioButtonGrupa.Name = "radioButtonGrupa";
			this.radioButtonGrupa.Size = new System.Drawing.Size(340, 20);
			this.radioButtonGrupa.TabIndex = 1;
			this.radioButtonGrupa.Text = "Lista grupe";
			// 
			// checkBoxFitToPage
			// 
			this.checkBoxFitToPage.Checked = true;
			this.checkBoxFitToPage.Location = new System.Drawing.Point(12, 70);
			this.checkBoxFitToPage.Name = "checkBoxFitToPage";
			this.checkBoxFitToPage.Size = new System.Drawing.Size(340, 20);
			this.checkBoxFitToPage.TabIndex = 2;
			this.checkBoxFitToPage.Text = "Prilagodi širini strane";
			// 
			// buttonPregled
			// 
			this.buttonPregled.Location = new System.Drawing.Point(135, 122);
			this.buttonPregled.Name = "buttonPregled";
			this.buttonPregled.Size = new System.Drawing.Size(75, 23);
			this.buttonPregled.TabIndex = 1;
			this.buttonPregled.Text = "Pregled";
			this.buttonPregled.Click += new System.EventHandler(this.ButtonPregledClick);
			// 
			// buttonStampaj
			// 
			this.buttonStampaj.Location = new System.Drawing.Point(216, 122);
			this.buttonStampaj.Name = "buttonStampaj";
			this.buttonStampaj.Size = new System.Drawing.Size(75, 23);
			this.buttonStampaj.TabIndex = 2;
			this.buttonStampaj.Text = "Štampaj";
			this.buttonStampaj.Click += new System.EventHandler(this.ButtonStampajClick);
			// 
			// buttonZatvori
			// 
			this.buttonZatvori.Location = new System.Drawing.Point(297, 122);
			this.buttonZatvori.Name = "buttonZatvori";
			this.buttonZatvori.Size = new System.Drawing.Size(75, 23);
			this.buttonZatvori.TabIndex = 3;
			this.buttonZatvori.Text = "Zatvori";
			this.buttonZatvori.Click += new System.EventHandler(this.ButtonZatvoriClick);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(384, 157);
			this.Controls.Add(this.groupBoxSta);
			this.Controls.Add(this.buttonPregled);
			this.Controls.Add(this.buttonStampaj);
			this.Controls.Add(this.buttonZatvori);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Štampanje";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormFormClosed);
			this.groupBoxSta.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void MainFormLoad(object sender, EventArgs e)
		{
			prikazprinta = false;
		}
		private void MainFormFormClosed(object sender, FormClosedEventArgs e)
		{
			prikazprinta = true;
			if (OpetEnable != null)
				OpetEnable();
		}
		/// <summary>
		/// The same strings play different roles for each list: podnozje is the footer of the group
		/// list but the title of the configuration list.
		/// </summary>
		private PrintableListView.PrintableListView Izabrana()
		{
			if (radioButtonGrupa.Checked)
			{
				lista.Title = selekttree;
				// Group lists print with an empty price summary.
				lista.Cene = "";
				lista.donjaprica = podnozje;
				lista.FitToPage = checkBoxFitToPage.Checked;
				return lista;
			}
			listaDonja.Title = podnozje;
			listaDonja.Cene = donjaprica;
			listaDonja.donjaprica = footer;
			listaDonja.FitToPage = checkBoxFitToPage.Checked;
			return listaDonja;
		}
		private void ButtonPregledClick(object sender, EventArgs e)
		{
			Izabrana().PrintPreview();
		}
		private void ButtonStampajClick(object sender, EventArgs e)
		{
			// Print errors are shown in a message box instead of escaping the click handler.
			try
			{
				Izabrana().Print();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Štampanje nije uspelo.\n\n" + ex.Message, "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void ButtonZatvoriClick(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
