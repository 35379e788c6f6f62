/*
 * Lists the rows of the diler table from Bazis.dataSetBaza in a details view, filled once when the
 * form is constructed. The static prikazprodavaca flag is false while the form is loaded and
 * becomes true again once it closes.
 */
namespace Alvoza
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	public class Prodavci : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ListView listViewProdavci;
		private System.Windows.Forms.ColumnHeader columnHeaderIme;
		private System.Windows.Forms.ColumnHeader columnHeaderAdresa;
		private System.Windows.Forms.ColumnHeader columnHeaderMesto;
		private System.Windows.Forms.ColumnHeader columnHeaderTelefon;
		private System.Windows.Forms.ColumnHeader columnHeaderFax;
		private System.Windows.Forms.ColumnHeader columnHeaderSajt;
		private System.Windows.Forms.ColumnHeader columnHeaderMail;
		public static bool prikazprodavaca = true;

		public Prodavci()
		{
			InitializeComponent();
			foreach (DataRow red in Bazis.dataSetBaza.Tables["diler"].Rows)
			{
				// Table columns 0, 1, 4, 2, 5, 3 and 6 feed the seven headers in that order, so
				// the table's column order differs from the display order.
				listViewProdavci.Items.Add(new ListViewItem(new string[] { red[0].ToString(), red[1].ToString(), red[4].ToString(), red[2].ToString(), red[5].ToString(), red[3].ToString(), red[6].ToString() }));
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.listViewProdavci = new System.Windows.Forms.ListView();
			this.columnHeaderIme = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAdresa = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMesto = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTelefon = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFax = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSajt = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMail = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listViewProdavci
			// 
			this.listViewProdavci.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIme,
            this.columnHeaderAdresa,
            this.columnHeaderMesto,
            this.columnHeaderTelefon,
            this.columnHeaderFax,
            this.columnHeaderSajt,
            this.columnHeaderMail});
			this.listViewProdavci.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewProdavci.FullRowSelect = true;
			this.listViewProdavci.GridLines = true;
			this.listViewProdavci.Name = "listViewProdavci";
			this.listViewProdavci.TabIndex = 0;
			this.listViewProdavci.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderIme
			// 
			this.columnHeaderIme.Text = "Prodavac";
			this.columnHeaderIme.Width = 120;
			// 
			// columnHeaderAdresa
			// 
			this.columnHeaderAdresa.Text = "Adresa";
			this.columnHeaderAdresa.Width = 170;
			// 
			// columnHeaderMesto
			// 
			this.columnHeaderMesto.Text = "Mesto";
			this.columnHeaderMesto.Width = 80;
			// 
			// columnHeaderTelefon
			// 
			this.columnHeaderTelefon.Text = "Telefon";
			this.columnHeaderTelefon.Width = 90;
			// 
			// columnHeaderFax
			// 
			this.columnHeaderFax.Text = "Faks";
			this.columnHeaderFax.Width = 90;
			// 
			// columnHeaderSajt
			// 
			this.columnHeaderSajt.Text = "Sajt";
			this.columnHeaderSajt.Width = 170;
			// 
			// columnHeaderMail
			// 
			this.columnHeaderMail.Text = "E-mail";
			this.columnHeaderMail.Width = 190;
			// 
			// Prodavci
			// 
			this.ClientSize = new System.Drawing.Size(920, 260);
			this.Controls.Add(this.listViewProdavci);
			this.Name = "Prodavci";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Spisak prodavaca";
			this.Load += new System.EventHandler(this.ProdavciLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProdavciFormClosed);
			this.ResumeLayout(false);
		}
		#endregion

		private void ProdavciLoad(object sender, EventArgs e)
		{
			prikazprodavaca = false;
		}
		private void ProdavciFormClosed(object sender, FormClosedEventArgs e)
		{
			prikazprodavaca = true;
		}
	}
}
