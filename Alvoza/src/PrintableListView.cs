/*
 * Prints the list's rows as a grid through its own PrintDocument, either straight to the printer
 * with Print or on screen with PrintPreview. BeginPrint resets the shared row cursor and
 * first-page flag. Each PrintPage call then draws the title on the first page only, a gray header
 * row, and as many rows as fit. When the rows are done it draws the Cene and donjaprica text below
 * the grid, and it asks for another page whenever something does not fit. Column widths come from
 * the list's headers and are stretched to the page width when FitToPage is set.
 */
namespace PrintableListView
{
	using System;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	public class PrintableListView : System.Windows.Forms.ListView
	{
		private string title = "";
		private bool fitToPage = false;
		private string cene = "";
		private string donjaPrica = "";
		public PrintDocument Dokument;
		/// <summary>
		/// Index of the next item to print; it survives between PrintPage calls, so each page
		/// continues where the previous one stopped.
		/// </summary>
		private int red;
		private bool prvaStrana;

		public PrintableListView()
		{
			Dokument = new PrintDocument();
			Dokument.BeginPrint += new PrintEventHandler(this.PocetakStampe);
			Dokument.PrintPage += new PrintPageEventHandler(this.StampajStranu);
		}

		public string Title
		{
			get { return title; }
			set { title = value; }
		}
		public bool FitToPage
		{
			get { return fitToPage; }
			set { fitToPage = value; }
		}
		public string Cene
		{
			get { return cene; }
			set { cene = value; }
		}
		public string donjaprica
		{
			get { return donjaPrica; }
			set { donjaPrica = value; }
		}

		public void Print()
		{
			Dokument.DocumentName = title;
			// The preview leaves its own controller on the document under Mono.
			Dokument.PrintController = new StandardPrintController();
			Dokument.Print();
		}
		public void PrintPreview()
		{
			PrintPreviewDialog pregled = new PrintPreviewDialog();
			pregled.Document = Dokument;
			pregled.Text = "Pregled štampe";
			pregled.Width = 800;
			pregled.Height = 600;
			pregled.ShowDialog();
		}

		/// <summary>
		/// Runs before each print or preview run; without this reset a second run would start past
		/// the last row and leave out the title.
		/// </summary>
		private void PocetakStampe(object sender, PrintEventArgs e)
		{
			red = 0;
			prvaStrana = true;
		}
		private void StampajStranu(object sender, PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			float k = 1;
			// Print installs a StandardPrintController, whose IsPreview is false, so only printing
			// started by Print takes this branch.
			if (!Dokument.PrintController.IsPreview)
			{
				// On the printer the page is laid out in points: Mono places text drawn in
				// display units 100/72 too far, outside its cell.
				g.PageUnit = GraphicsUnit.Point;
				// k converts the margins from hundredths of an inch to points: 100 hundredths are
				// one inch, or 72 points, so a margin of 100 becomes 72.
				k = 0.72F;
			}
			RectangleF okvir = new RectangleF(e.MarginBounds.X * k, e.MarginBounds.Y * k, e.MarginBounds.Width * k, e.MarginBounds.Height * k);
			Font font = new Font("Tahoma", 8.25F);
			Font podebljan = new Font("Tahoma", 8.25F, FontStyle.Bold);
			float visina = font.GetHeight(g) + 6;
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
			format.Trimming = StringTrimming.EllipsisCharacter;
			format.LineAlignment = StringAlignment.Center;
			format.SetTabStops(0, new float[] { 120 * k });
			float y = okvir.Top;
			if (prvaStrana && title != "")
			{
				Font naslov = new Font("Tahoma", 12F, FontStyle.Bold);
				g.DrawString(title, naslov, Brushes.Black, okvir.Left, y);
				y += naslov.GetHeight(g) + 10;
			}
			// Cleared on every page, so later pages start directly with the header row.
			prvaStrana = false;
			float sirina = 0;
			foreach (ColumnHeader kolona in Columns)
				if (kolona.Width > 0)
					sirina += kolona.Width;
			// Without FitToPage, the column widths are used as page units and scaled by k like the
			// margins. With FitToPage, their total is scaled to the frame width: for example,
			// widths summing to 900 on a 468-point frame give a scale of 0.52.
			float razmera = k;
			if (fitToPage && sirina > 0)
				razmera = okvir.Width / sirina;
			// The header repeats on each page that still has items, but not on a page that carries
			// only the footer.
			if (red < Items.Count)
			{
				StampajRed(g, null, okvir.Left, y, visina, razmera, podebljan, format);
				y += visina;
			}
			while (red < Items.Count)
			{
				// The row that does not fit stays in red, so the next page starts with it.
				if (y + visina > okvir.Bottom)
				{
					e.HasMorePages = true;
					return;
				}
				StampajRed(g, Items[red], okvir.Left, y, visina, razmera, font, format);
				y += visina;
				red++;
			}
			string ispod = (cene + "\n" + donjaPrica).Trim();
			SizeF velicina = g.MeasureString(ispod, podebljan, (int)okvir.Width, format);
			// The footer moves to a new page only when it is nonempty, does not fit, and rows are
			// already drawn above it. On an otherwise empty page it is drawn anyway, so a footer
			// taller than the page cannot keep requesting pages.
			if (ispod != "" && y + 10 + velicina.Height > okvir.Bottom && y > okvir.Top)
			{
				e.HasMorePages = true;
				return;
			}
			g.DrawString(ispod, podebljan, Brushes.Black, new RectangleF(okvir.Left, y + 10, okvir.Width, velicina.Height + 10), format);
			e.HasMorePages = false;
		}
		/// <summary>
		/// Draws one grid row, or the header when stavka is null, placing cells left to right and
		/// skipping zero-width columns. An item with fewer subitems than there are columns gets
		/// empty cells.
		/// </summary>
		private void StampajRed(Graphics g, ListViewItem stavka, float x, float y, float visina, float razmera, Font font, StringFormat format)
		{
			for (int i = 0; i < Columns.Count; i++)
			{
				if (Columns[i].Width <= 0)
					continue;
				float w = Columns[i].Width * razmera;
				string tekst = Columns[i].Text;
				if (stavka != null)
				{
					tekst = "";
					if (i < stavka.SubItems.Count)
						tekst = stavka.SubItems[i].Text;
				}
				else
					g.FillRectangle(Brushes.Gainsboro, x, y, w, visina);
				g.DrawRectangle(Pens.Gray, x, y, w, visina);
				// Text is inset 2 units on each side and cut with an ellipsis instead of wrapping.
				g.DrawString(tekst, font, Brushes.Black, new RectangleF(x + 2, y, w - 4, visina), format);
				x += w;
			}
		}
	}
}
