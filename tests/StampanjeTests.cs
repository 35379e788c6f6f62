/*
 * Prints the basket and checks the text of the resulting PDF. A short list fits on one page with
 * the total and date line. Sixty rows spill onto a second page, which carries the total. Stampaj
 * clicks the print window's preview and print buttons, then waits for a new PDF in ~/PDF.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alvoza;
using Xunit;

public class StampanjeTests
{
	// Previews, then prints through the print window to the default printer (cups-pdf) and
	// returns the text of the PDF that it writes, pages split by form feeds.
	static string Stampaj(Alvozas a)
	{
		string pdf = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
		// One second is subtracted so a file whose timestamp is rounded down still counts as newer
		// than the click.
		DateTime pre = DateTime.Now.AddSeconds(-1);
		Pomoc.Klik(a, "StampanjeToolStripMenuItemClick");
		// The print window disables the main window while open and enables it again once closed.
		Assert.False(a.Enabled);
		TestPritableListView.MainForm f = Application.OpenForms.OfType<TestPritableListView.MainForm>().Single();
		Assert.Empty(Pomoc.Poruke(() => Pomoc.Klik(f, "ButtonPregledClick")));
		Assert.Empty(Pomoc.Poruke(() => Pomoc.Klik(f, "ButtonStampajClick")));
		f.Close();
		Assert.True(a.Enabled);
		// Polls up to 300 times at 100 ms for a non-empty PDF written after the start.
		for (int i = 0; i < 300; i++)
		{
			FileInfo novi = Directory.Exists(pdf) ? new DirectoryInfo(pdf).GetFiles("*.pdf").FirstOrDefault(x => x.LastWriteTime > pre && x.Length > 0) : null;
			if (novi != null)
			{
				// The extra half second gives the printer time to finish a file that is already
				// non-empty but may still be growing.
				System.Threading.Thread.Sleep(500);
				ProcessStartInfo psi = new ProcessStartInfo("pdftotext", "-layout \"" + novi.FullName + "\" -");
				psi.UseShellExecute = false;
				psi.RedirectStandardOutput = true;
				Process p = Process.Start(psi);
				string tekst = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				// The PDF is deleted so a later call cannot pick it up again.
				novi.Delete();
				return tekst;
			}
			System.Threading.Thread.Sleep(100);
		}
		throw new Exception("no PDF in " + pdf);
	}

	[Fact]
	public void KonfiguracijaSeStampaSaZbiromIDatumom()
	{
		Alvozas a = Pomoc.Glavni();
		foreach (string br in new[] { "1", "9", "13" })
			a.TrpaUDonjuListu(br, "Grupa");
		string tekst = Stampaj(a);
		Assert.Contains("Intel Core 2 Duo E6300 1.86GHz", tekst);
		Assert.Contains("Kingston DDR2 1GB 667MHz", tekst);
		Assert.Contains("Samsung SyncMaster 940N", tekst);
		Assert.Contains("Ukupna cena:", tekst);
		Assert.Contains("460 €", tekst);
		Assert.Contains("PC Konfyguracija sastavljena na dan", tekst);
		Assert.Single(tekst.Split('\f'), s => s.Trim() != "");
		a.Close();
	}

	[Fact]
	public void DugaListaPrelaziNaDruguStranu()
	{
		Alvozas a = Pomoc.Glavni();
		for (int i = 0; i < 60; i++)
			a.TrpaUDonjuListu((i % 15 + 1).ToString(), "Grupa");
		string[] strane = Stampaj(a).Split('\f').Where(s => s.Trim() != "").ToArray();
		Assert.Equal(2, strane.Length);
		Assert.Contains("Ukupna cena:", strane[1]);
		a.Close();
	}
}
