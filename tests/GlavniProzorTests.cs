/*
 * Drives the main Alvozas window through its private handlers, called by name, and checks the
 * tree, the product list, sorting, the price limit, search, the configuration list with its sum,
 * context menus and exit. Each test builds its window with Pomoc.Glavni over the same startup data
 * of 15 components.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Alvoza;
using Xunit;

public class GlavniProzorTests
{
	[Fact]
	public void StartPuniDrvoStatusDatumIAsocijaciju()
	{
		Alvozas a = Pomoc.Glavni(true);
		Assert.Equal(new[] { "Procesori i ploče", "Memorija i diskovi", "Monitori" }, a.tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
		Assert.Equal(new[] { "Intel", "AMD" }, Pomoc.Cvor(a, "Procesori i ploče", "Procesori").Nodes.Cast<TreeNode>().Select(n => n.Text));
		Assert.Equal(new[] { "Za Intel", "Za AMD" }, Pomoc.Cvor(a, "Procesori i ploče", "Matične ploče").Nodes.Cast<TreeNode>().Select(n => n.Text));
		Assert.Equal("Ukupno komponenti je 15", a.toolStripStatusLabel1.Owner.Items[1].Text);
		Assert.Equal("14. V 2007.", Pomoc.Polje<Label>(a, "labelDatum").Text);
		Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Classes\\Alvoza.konf\\shell\\open\\command");
		// The association that OpenWith writes at startup runs the program with the file as its
		// argument.
		Assert.Contains("Alvoza.exe\" \"%1\"", (string)k.GetValue(""));
		a.Close();
	}

	[Fact]
	public void GrupaPuniListuSortiranjeILimit()
	{
		Alvozas a = Pomoc.Glavni();
		a.tree.SelectedNode = Pomoc.Cvor(a, "Procesori i ploče", "Procesori", "Intel");
		Assert.Equal(new[] { "Intel Core 2 Duo E6300 1.86GHz", "Intel Pentium D 925 3.0GHz" }, Pomoc.Kolona(a.Lista, 2));
		Assert.Equal(new[] { "159.00", "79.50" }, Pomoc.Kolona(a.Lista, 4));
		a.tree.SelectedNode = Pomoc.Cvor(a, "Monitori");
		Assert.Equal(3, a.Lista.Items.Count);
		Assert.Contains("bez cene", Pomoc.Kolona(a.Lista, 4));
		Assert.Equal("Ukupno komponenti je 15, a u izabranoj grupi 3", a.toolStripStatusLabel1.Owner.Items[1].Text);

		// The first click on the price column sorts descending, the second ascending; the 'bez
		// cene' entry ends last in descending order and first in ascending.
		Pomoc.Zovi(a, "ListaColumnClick", a.Lista, new ColumnClickEventArgs(4));
		Assert.Equal(new[] { "229.00", "199.00", "bez cene" }, Pomoc.Kolona(a.Lista, 4));
		Pomoc.Zovi(a, "ListaColumnClick", a.Lista, new ColumnClickEventArgs(4));
		Assert.Equal(new[] { "bez cene", "199.00", "229.00" }, Pomoc.Kolona(a.Lista, 4));

		// A limit of 200 hides the 229.00 monitor; a non-integer limit shows one message, clears
		// the box and restores all three rows.
		a.textBoxLimit.Text = "200";
		Assert.Equal(new[] { "bez cene", "199.00" }, Pomoc.Kolona(a.Lista, 4));
		Assert.Equal(new[] { "Samo su celi brojevi dozvoljeni" }, Pomoc.Poruke(() => a.textBoxLimit.Text = "2x"));
		Assert.Equal("", a.textBoxLimit.Text);
		Assert.Equal(3, a.Lista.Items.Count);
		a.Close();
	}

	[Fact]
	public void PretragaOdTriSlova()
	{
		Alvozas a = Pomoc.Glavni();
		TextBox pretraga = Pomoc.Polje<TextBox>(a, "textBoxPretraga");
		// Fewer than three letters show nothing. The match ignores case and spans groups, so a
		// motherboard appears and column 6 names its group.
		pretraga.Text = "In";
		Assert.Empty(a.Lista.Items);
		pretraga.Text = "intel";
		Assert.Equal(new[] { "Intel Pentium D 925 3.0GHz", "Asus P5B Intel P965", "Intel Core 2 Duo E6300 1.86GHz" }, Pomoc.Kolona(a.Lista, 2));
		Assert.Equal("Procesori i ploče", a.Lista.Items[0].SubItems[6].Text);
		a.Close();
	}

	[Fact]
	public void KonfiguracijaDodavanjeUklanjanjeIPraznjenje()
	{
		Alvozas a = Pomoc.Glavni();
		a.tree.SelectedNode = Pomoc.Cvor(a, "Memorija i diskovi", "Memorije");
		// The same item is added by double-click and by Enter, and the second item by dropping the
		// text GetItemText produces.
		Pomoc.Izaberi(a.Lista, 0);
		Pomoc.Klik(a, "ListaDoubleClick");
		Pomoc.Zovi(a, "ListaKeyPress", a.Lista, new KeyPressEventArgs('\r'));
		Pomoc.Izaberi(a.Lista, 1);
		DataObject podaci = new DataObject(DataFormats.Text, a.GetItemText(a.Lista));
		Pomoc.Zovi(a, "ListaDonjaDragDrop", a.ListaDonja, new DragEventArgs(podaci, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		Assert.Equal(new[] { "Kingston DDR2 1GB 667MHz", "Kingston DDR2 1GB 667MHz", "Corsair DDR2 2GB 800MHz" }, Pomoc.Kolona(a.ListaDonja, 3));
		// The three rows sum to 309, and the values below show each Kingston row at 72.00 and the
		// Corsair row at 165.
		Assert.Equal("309", a.textBoxZbir.Text);
		Assert.Equal("Tehno Plus", Pomoc.Polje<LinkLabel>(a, "linkLabelDiler").Text);
		Assert.Contains("Cara Dušana 40", Pomoc.Polje<Label>(a, "labelAdresa").Text);

		Pomoc.Izaberi(a.ListaDonja, 2);
		// Key code 27 removes the selected Corsair row: 309 - 165 = 144.
		Pomoc.Zovi(a, "ListaDonjaKeyPress", a.ListaDonja, new KeyPressEventArgs((char)27));
		Assert.Equal("144.00", a.textBoxZbir.Text);
		Pomoc.Izaberi(a.ListaDonja, 0);
		// A left double-click also removes the selected row: 144 - 72 = 72.
		Pomoc.Zovi(a, "ListaDonjaMouseDoubleClick", a.ListaDonja, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
		Assert.Equal("72.00", a.textBoxZbir.Text);
		// Clearing empties the list and resets the sum to a plain 0.
		Pomoc.Zovi(a, "LinkLabelCistiListuLinkClicked", a, null);
		Assert.Empty(a.ListaDonja.Items);
		Assert.Equal("0", a.textBoxZbir.Text);
		// The only row removed while selected.
		Pomoc.Klik(a, "ListaDoubleClick");
		Pomoc.Izaberi(a.ListaDonja, 0);
		Pomoc.Zovi(a, "ListaDonjaKeyPress", a.ListaDonja, new KeyPressEventArgs(' '));
		Assert.Empty(a.ListaDonja.Items);
		a.Close();
	}

	// Right-clicks the control as the user does and returns the text its context menu offers.
	static string Meni(Alvozas a, string rukovalac, Control c, string stavka)
	{
		Pomoc.Zovi(a, rukovalac, c, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
		ToolStripMenuItem s = Pomoc.Polje<ToolStripMenuItem>(a, stavka);
		// Hides the menu the right click opened so it does not stay open for the next call.
		s.Owner.Hide();
		return s.Text;
	}

	[Fact]
	public void CeneSamoJednogProdavcaIDrvoRazvuceno()
	{
		Alvozas a = Pomoc.Glavni();
		a.tree.SelectedNode = Pomoc.Cvor(a, "Monitori");
		Pomoc.Izaberi(a.Lista, 0);
		string prodavac = a.Lista.Items[0].SubItems[7].Text;
		// The menu text names the seller of the selected row; choosing it keeps only that seller's
		// rows and checks the checkbox.
		Assert.Equal("Prikaži cene samo od " + prodavac + "-a", Meni(a, "ListaMouseClick", a.Lista, "SamoZaToolStripMenuItem"));
		Pomoc.Klik(a, "SamoZaToolStripMenuItemClick");
		Assert.Equal("Prikaži sve cene", Meni(a, "ListaMouseClick", a.Lista, "SamoZaToolStripMenuItem"));
		Assert.Equal(new[] { prodavac }, Pomoc.Kolona(a.Lista, 7).Distinct());
		Assert.True(Pomoc.Polje<CheckBox>(a, "checkBoxSamoZa").Checked);
		// Choosing it again restores all rows; unchecking the box after turning the filter back on
		// has the same effect.
		Pomoc.Klik(a, "SamoZaToolStripMenuItemClick");
		Assert.Equal(3, a.Lista.Items.Count);
		Assert.False(Pomoc.Polje<CheckBox>(a, "checkBoxSamoZa").Checked);
		Pomoc.Klik(a, "SamoZaToolStripMenuItemClick");
		Pomoc.Polje<CheckBox>(a, "checkBoxSamoZa").Checked = false;
		Assert.Equal(3, a.Lista.Items.Count);

		// The tree menu item toggles between expanding every node, nested ones included, and
		// collapsing them.
		Assert.Equal("Razvuci sve", Meni(a, "TreeMouseClick", a.tree, "razvuciSveToolStripMenuItem"));
		Pomoc.Klik(a, "RazvuciSveToolStripMenuItemClick");
		Assert.True(Pomoc.Cvor(a, "Procesori i ploče", "Matične ploče").IsExpanded);
		Assert.Equal("Skupi sve", Meni(a, "TreeMouseClick", a.tree, "razvuciSveToolStripMenuItem"));
		Pomoc.Klik(a, "RazvuciSveToolStripMenuItemClick");
		Assert.False(Pomoc.Cvor(a, "Procesori i ploče").IsExpanded);
		a.Close();
	}

	[Fact]
	public void IzlazZatvaraProzor()
	{
		Alvozas a = Pomoc.Glavni();
		Pomoc.Klik(a, "IzadjiToolStripMenuItemClick");
		// DoEvents lets pending window messages run before Visible is checked.
		Application.DoEvents();
		Assert.False(a.Visible);
	}
}
