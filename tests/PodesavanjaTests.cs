/*
 * Drives the settings, seller list, about and sponsor windows through their menu handlers, which
 * are invoked by reflection. Settings are checked on the open window and again on a freshly built
 * Alvozas. The seller-site test puts the stubs folder first on PATH and reads back the address
 * written to the file named by IEXPLORE_LOG.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alvoza;
using Xunit;

public class PodesavanjaTests
{
	static Podesavanja Otvori(Alvozas a)
	{
		Pomoc.Klik(a, "PodeToolStripMenuItemClick");
		return Application.OpenForms.OfType<Podesavanja>().Single();
	}

	[Fact]
	public void DinarIKursStizuDoListaIZbiraIOstajuPosleStarta()
	{
		Alvozas a = Pomoc.Glavni();
		a.tree.SelectedNode = Pomoc.Cvor(a, "Monitori");
		a.TrpaUDonjuListu("14", "Monitori");
		Podesavanja p = Otvori(a);
		Assert.Equal("80.75", Pomoc.Polje<TextBox>(p, "textBoxKurs").Text);
		Pomoc.Polje<RadioButton>(p, "radioButtonDinar").Checked = true;
		Pomoc.Polje<TextBox>(p, "textBoxKurs").Text = "100";
		Pomoc.Klik(p, "ButtonSnimiClick");
		Assert.False(Application.OpenForms.OfType<Podesavanja>().Any());
		// After the switch to dinars at rate 100, the dinar column is shown at width 80, the euro
		// column is hidden at width 0, and the total and currency label change with them.
		Assert.Equal(80, Pomoc.Polje<ColumnHeader>(a, "columnHeaderDinari").Width);
		Assert.Equal(0, Pomoc.Polje<ColumnHeader>(a, "columnHeaderCena").Width);
		Assert.Equal(new[] { "22900", "19900", "0" }, Pomoc.Kolona(a.Lista, 5));
		Assert.Equal("16069", a.textBoxZbir.Text);
		Assert.Equal("dinara", Pomoc.Polje<Label>(a, "labelValuta").Text);
		a.Close();

		// This window is built directly rather than through Glavni, so the registry key written by
		// the save is not cleared. Its constructor is expected to load valuta and kurs from that
		// key.
		Alvozas b = new Alvozas(false);
		Assert.Equal("dinar", Alvozas.valuta);
		Assert.Equal(100m, Alvozas.kurs);
		b.Dispose();
	}

	[Fact]
	public void KursKojiNijeBrojSeOdbija()
	{
		Alvozas a = Pomoc.Glavni();
		Podesavanja p = Otvori(a);
		Pomoc.Polje<TextBox>(p, "textBoxKurs").Text = "abc";
		// A non-numeric rate shows one message box, and the window stays open.
		Assert.Single(Pomoc.Poruke(() => Pomoc.Klik(p, "ButtonSnimiClick")));
		Assert.True(p.Visible);
		Register reg = new Register();
		reg.VadiKurs("nema");
		Assert.Equal("nema", reg.kurs);
		p.Close();
		// The static flag is expected to be true again once the window has closed.
		Assert.True(Podesavanja.prikazpodes);
		a.Close();
	}

	[Fact]
	public void SpisakProdavacaISajtProdavca()
	{
		Alvozas a = Pomoc.Glavni();
		Pomoc.Klik(a, "SpisakProdavacaToolStripMenuItemClick");
		Prodavci pros = Application.OpenForms.OfType<Prodavci>().Single();
		Assert.Equal(new[] { "Kompjuter Centar", "Kompjuter Centar", "Digitalni Svet", "Tehno Plus" }, Pomoc.Kolona(pros.listViewProdavci, 0));
		Assert.Equal("Niš", pros.listViewProdavci.Items[2].SubItems[2].Text);
		pros.Close();

		string log = Path.GetTempFileName();
		string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
		Environment.SetEnvironmentVariable("IEXPLORE_LOG", log);
		Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
		a.TrpaUDonjuListu("1", "Procesori i ploče");
		Pomoc.Izaberi(a.ListaDonja, 0);
		Pomoc.Zovi(a, "LinkLabelDilerLinkClicked", a, null);
		for (int i = 0; i < 50 && new FileInfo(log).Length == 0; i++)
			System.Threading.Thread.Sleep(100);
		Assert.Equal("http://www.alvoza.example/redirect/redirekt.php?rurl=www.kompjuter-centar.example", File.ReadAllText(log).Trim());
		File.Delete(log);
		a.Close();
	}

	[Fact]
	public void ONamaISponzorSeOtvarajuJednom()
	{
		Alvozas a = Pomoc.Glavni();
		Pomoc.Klik(a, "ONamaToolStripMenuItemClick");
		// Each item is clicked twice, and the assertions below expect only one window of each
		// kind.
		Pomoc.Klik(a, "ONamaToolStripMenuItemClick");
		Pomoc.Klik(a, "SponzorToolStripMenuItemClick");
		Pomoc.Klik(a, "SponzorToolStripMenuItemClick");
		Assert.Single(Application.OpenForms.OfType<OProgramu>());
		Assert.Single(Application.OpenForms.OfType<Sponzor>());
		Application.OpenForms.OfType<OProgramu>().Single().Close();
		Application.OpenForms.OfType<Sponzor>().Single().Close();
		Assert.True(OProgramu.prikazoprogr && Sponzor.prikazsponzora);
		a.Close();
	}
}
