/*
 * Checks that a saved basket reopens unchanged when its file path is passed as the program's
 * argument, and that saving an empty basket is refused with a message. Each test builds a fresh
 * main window through Pomoc.Glavni and closes it before finishing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alvoza;
using Xunit;

public class KonfiguracijaTests
{
	static Alvozas SaTriOdProdavca()
	{
		Alvozas a = Pomoc.Glavni();
		// Items 1, 4 and 5 of this group form the basket whose total the first test expects to be
		// 307.9.
		foreach (string br in new[] { "1", "4", "5" })
			a.TrpaUDonjuListu(br, "Procesori i ploče");
		return a;
	}

	[Fact]
	public void SnimljenaKonfiguracijaSeOtvaraKaoArgumentPrograma()
	{
		Alvozas a = SaTriOdProdavca();
		string fajl = Path.GetTempFileName();
		new SnimacOtvarac().Snimac(a.ListaDonja, fajl, false, Alvozas.ime, Alvozas.fixni, Alvozas.mob, Alvozas.adresa, Alvozas.mesto);
		// Each row is flattened into its pipe-joined subitem texts, so whole rows, not a single
		// column, are compared after the reload.
		string[] redovi = a.ListaDonja.Items.Cast<ListViewItem>().Select(s => string.Join("|", s.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(k => k.Text))).ToArray();
		string zbir = a.textBoxZbir.Text;
		a.Close();

		Alvozas b = Pomoc.Glavni(false, fajl);
		Assert.Equal(redovi, b.ListaDonja.Items.Cast<ListViewItem>().Select(s => string.Join("|", s.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(k => k.Text))).ToArray());
		Assert.Equal("307.9", zbir);
		Assert.Equal(zbir, b.textBoxZbir.Text);
		Assert.True(b.linkLabelNaruci.Enabled);
		Assert.False(Pomoc.Polje<ToolStripMenuItem>(b, "oKupcuToolStripMenuItem").Available);
		b.Close();
		File.Delete(fajl);
	}

	[Fact]
	public void PraznaKorpaSeNeSnima()
	{
		Alvozas a = Pomoc.Glavni();
		Assert.Equal(new[] { "Mora biti izabrana barem jedna komponenta" }, Pomoc.Poruke(() => Pomoc.Klik(a, "SnimiKonfiguracijuToolStripMenuItemClick")));
		a.Close();
	}
}
