/*
 * Main window of a parts price browser, backed by the shared dataset in Bazis.dataSetBaza. A
 * category tree is built from the "sifarnik" table; selecting a node fills the upper list (Lista)
 * with "kom" rows, filtered by code prefix, by an optional price limit and by an optional single
 * dealer. Rows reach the lower list (ListaDonja) by double click, key press or drag and drop, and
 * their prices are summed in textBoxZbir. That total, plus the rule that all rows share one dealer
 * with an email address, decides whether ordering by mail is enabled. Much state is shared through
 * static fields (kurs, valuta, DecimalniSeparator, diler) and through instance flags (pretraz,
 * razvuciLista, selekttree). The constructor's call order matters: culture, then images, data,
 * tree, separator and exchange rate.
 */
namespace Alvoza
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Net;
	using System.IO;
	using System.Data;
	using System.Reflection;


	/// <summary>
	/// The form owns every control, the handlers for them and the list-filling logic; other windows
	/// are opened from its menus and reach back only through the static fields and PuniTree.
	/// </summary>
	public class Alvozas : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ImageList imageListZaTree;
		private System.Windows.Forms.ToolStripMenuItem izadjiToolStripMenuItem;
		private System.Windows.Forms.ColumnHeader columnHeader2Cena;
		private System.Windows.Forms.ColumnHeader columnHeader2Dinari;
		private System.Windows.Forms.ColumnHeader columnHeader2Proizvodjac;
		private System.Windows.Forms.ColumnHeader columnHeader2Komponenta;
		private System.Windows.Forms.ColumnHeader columnHeader2ID;
		private System.Windows.Forms.ColumnHeader columnHeaderCena;
		private System.Windows.Forms.ColumnHeader columnHeaderDinari;
		private System.Windows.Forms.ColumnHeader columnHeaderProizvodjac;
		private System.Windows.Forms.ColumnHeader columnHeaderKomponenta;
		private System.Windows.Forms.ColumnHeader columnHeaderID;
		/// <summary>
		/// PathSeparator is "|", so FullPath yields "main|sub|subsub" built from node texts;
		/// PuniListu splits on that character.
		/// </summary>
		public System.Windows.Forms.TreeView tree;
		private System.Windows.Forms.LinkLabel linkLabelCistiListu;
		private System.Windows.Forms.GroupBox groupBoxDodaci;
		private System.Windows.Forms.Label labelAdresa;
		private System.Windows.Forms.Label labelTelefon;
		private System.Windows.Forms.LinkLabel linkLabelDiler;
		private System.Windows.Forms.GroupBox groupBoxInfo;
		/// <summary>
		/// The running total is kept as text with '.' as decimal mark; SabiraCene, OduzimaCene and
		/// DajCenu rewrite it, and ProveraNarudzbe treats exactly "0" as an empty basket.
		/// </summary>
		public System.Windows.Forms.TextBox textBoxZbir;
		/// <summary>
		/// Price ceiling typed by the user, in the currency named by valuta;
		/// TextBoxLimitTextChanged allows digits only, and MaxLength caps it at 7 characters.
		/// </summary>
		public System.Windows.Forms.TextBox textBoxLimit;
		private System.Windows.Forms.Label labelZbir;
		private System.Windows.Forms.Label labelLimit;
		private System.Windows.Forms.GroupBox groupBoxCena;
		private System.Windows.Forms.ToolStripMenuItem azuriranjeToolStripMenuItem;
		private System.Windows.Forms.MenuStrip GlMeni;
		private System.Windows.Forms.ToolStripMenuItem oProgramuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bazaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem programToolStripMenuItem;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Lower list columns by index: 0 br, 1 id, 2 category, 3 name, 4 maker, 5 euro price, 6
		/// converted price, 7 dealer; handlers read indices 5, 6 and 7 directly.
		/// </summary>
		public PrintableListView.PrintableListView ListaDonja;
		/// <summary>
		/// Upper list columns by index: 0 br, 1 id, 2 name, 3 maker, 4 euro price, 5 converted
		/// price, 6 category, 7 dealer; drag payloads and double click depend on indices 0 and 6.
		/// </summary>
		public PrintableListView.PrintableListView Lista;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.StatusStrip Status;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem podeToolStripMenuItem;
		private System.Windows.Forms.ColumnHeader columnHeader2Broj;
		private System.Windows.Forms.ColumnHeader columnHeaderBroj;
		private System.Windows.Forms.ColumnHeader columnHeaderGlGrupa;
		private System.Windows.Forms.ToolStripMenuItem razvuciSveToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem otvoriToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem snimiKonfiguracijuToolStripMenuItem;
		private System.Windows.Forms.Label labelValuta;
		private System.Windows.Forms.Label labelLimitValuta;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelDatum;
		private System.Windows.Forms.ToolStripMenuItem isprazniListuToolStripMenuItem;
		public System.Windows.Forms.LinkLabel linkLabelNaruci;
		private System.Windows.Forms.ColumnHeader columnHeaderKategorija;
		private System.Windows.Forms.TextBox textBoxPretraga;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolStripMenuItem stampanjeToolStripMenuItem;
		private System.Windows.Forms.Button buttonMenjaAdrese;
		private System.Windows.Forms.PictureBox pictureBoxTrazi;
		private System.Windows.Forms.PictureBox pictureBoxPocetna;
		private System.Windows.Forms.PictureBox pictureBoxKontakt;
		private System.Windows.Forms.PictureBox pictureBoxTelefon;
		private System.Windows.Forms.ColumnHeader columnHeader2Diler;
		private System.Windows.Forms.ColumnHeader columnHeaderDiler;
		private System.Windows.Forms.ToolStripMenuItem poručiMailomToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem oKupcuToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem spisakProdavacaToolStripMenuItem;
		private System.Windows.Forms.CheckBox checkBoxSamoZa;
		private System.Windows.Forms.ToolStripMenuItem SamoZaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sponzorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem oNamaToolStripMenuItem;
		/// <summary>
		/// FullPath of the group last listed by PuniListu; it stays null until a node is selected,
		/// and sorting, limit and currency changes reuse it to refill the list.
		/// </summary>
		public string selekttree;
		/// <summary>
		/// Sent as the user-agent header on update requests, shown as the window title and printed
		/// in the page header.
		/// </summary>
		public const string USER_AGENT = "Alvoza v3.0.3";
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Multiplier from the stored euro price to the converted price; PuniListu, TrpaUDonjuListu
		/// and Pretrazivac multiply by it, and the limit is divided by it when valuta is "dinar".
		/// </summary>
		public static decimal kurs;
		/// <summary>
		/// Holds the rate read from the database by VadiKurs, before Asocijacija replaces kurs with
		/// the value from Register.
		/// </summary>
		public static decimal pravikurs;
		/// <summary>
		/// Either "evro" or "dinar"; it picks which price column is visible, summed and subtracted,
		/// and how the limit is converted.
		/// </summary>
		public static string valuta;
		/// <summary>
		/// Fields 3 and 2 of the update server reply; a putanjaUpdatea value of "0" makes the menu
		/// handler skip PaliGasi.
		/// </summary>
		public string putzipa;
		public string putanjaUpdatea;
		/// <summary>
		/// Decimal mark of the current culture, recorded by Decimale; the price helpers swap '.'
		/// and ',' according to it before parsing.
		/// </summary>
		public static string DecimalniSeparator;
		public bool posleazura;
		/// <summary>
		/// Scratch field for DatumAzuriranja: it holds the two-digit month and then the Roman form
		/// written by VracaMesec.
		/// </summary>
		private string mesec;
		private System.Net.WebProxy proxy;
		/// <summary>
		/// When true, loading a saved configuration makes the customer menu item visible, and
		/// OKupcuToolStripMenuItemClick opens its window.
		/// </summary>
		public static bool mail;
		/// <summary>
		/// The customer fields from ime to mesto are handed unchanged to SnimacOtvarac.Snimac when
		/// a configuration is saved.
		/// </summary>
		public static string ime;
		public static string fixni;
		public static string mob;
		public static string adresa;
		public static string mesto;
		public static string menjacene;
		public static string menjanaziv;
		public static string menjagrupu;
		public static string menjaproi;
		/// <summary>
		/// Current dealer name. MenjaPodatke, TrpaUDonjuListu and ProveraNarudzbe overwrite it;
		/// PuniListu and the dealer link use it in their filters.
		/// </summary>
		public static string diler;



		/// <summary>
		/// Builds the window and loads everything in dependency order; azur decides whether the
		/// splash dialog runs first.
		/// </summary>
		public Alvozas(bool azur)
		{
			// The splash is modal, so it finishes before any control or data exists.
			if (azur)
				SplashMenu(false);
			InitializeComponent();

			// Forcing en-US makes decimal.Parse and ToString use '.', which the '.'-based price
			// strings throughout rely on; Decimale therefore records '.'.
			System.Globalization.CultureInfo americkaKultura = new System.Globalization.CultureInfo("en-US");
			System.Threading.Thread.CurrentThread.CurrentCulture = americkaKultura;
			// Setting the current directory to the executable folder lets the relative file name
			// checked in PaliGasi resolve next to the program.
			System.Environment.CurrentDirectory = System.Windows.Forms.Application.StartupPath;
			timer1.Start();

			this.Text = USER_AGENT;

			// Images must be loaded before PuniTree, because tree icons are looked up by key in
			// imageListZaTree.
			VadiEmbed();
			// Baza fills the shared dataset that PuniTree, Asocijacija (through VadiKurs) and
			// DatumAzuriranja all read.
			Baza();

			PuniTree(this.tree, this.imageListZaTree);
			Decimale();
			linkLabelDiler.Select();
			// Asocijacija comes after Decimale because it normalizes the stored rate to
			// DecimalniSeparator before parsing it.
			Asocijacija();
			DatumAzuriranja();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Alvozas));
			this.tree = new System.Windows.Forms.TreeView();
			this.imageListZaTree = new System.Windows.Forms.ImageList(this.components);
			this.Status = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.Lista = new PrintableListView.PrintableListView();
			this.columnHeaderBroj = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderKomponenta = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderProizvodjac = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCena = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDinari = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderKategorija = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDiler = new System.Windows.Forms.ColumnHeader();
			this.ListaDonja = new PrintableListView.PrintableListView();
			this.columnHeader2Broj = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2ID = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderGlGrupa = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2Komponenta = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2Proizvodjac = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2Cena = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2Dinari = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2Diler = new System.Windows.Forms.ColumnHeader();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.GlMeni = new System.Windows.Forms.MenuStrip();
			this.programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.otvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.snimiKonfiguracijuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stampanjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.podeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oKupcuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.izadjiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bazaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.azuriranjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.isprazniListuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.poručiMailomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spisakProdavacaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oNamaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sponzorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBoxCena = new System.Windows.Forms.GroupBox();
			this.labelLimitValuta = new System.Windows.Forms.Label();
			this.labelValuta = new System.Windows.Forms.Label();
			this.textBoxLimit = new System.Windows.Forms.TextBox();
			this.textBoxZbir = new System.Windows.Forms.TextBox();
			this.labelLimit = new System.Windows.Forms.Label();
			this.labelZbir = new System.Windows.Forms.Label();
			this.groupBoxInfo = new System.Windows.Forms.GroupBox();
			this.checkBoxSamoZa = new System.Windows.Forms.CheckBox();
			this.pictureBoxTelefon = new System.Windows.Forms.PictureBox();
			this.pictureBoxKontakt = new System.Windows.Forms.PictureBox();
			this.pictureBoxPocetna = new System.Windows.Forms.PictureBox();
			this.buttonMenjaAdrese = new System.Windows.Forms.Button();
			this.linkLabelDiler = new System.Windows.Forms.LinkLabel();
			this.labelTelefon = new System.Windows.Forms.Label();
			this.labelAdresa = new System.Windows.Forms.Label();
			this.groupBoxDodaci = new System.Windows.Forms.GroupBox();
			this.pictureBoxTrazi = new System.Windows.Forms.PictureBox();
			this.linkLabelNaruci = new System.Windows.Forms.LinkLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxPretraga = new System.Windows.Forms.TextBox();
			this.labelDatum = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.linkLabelCistiListu = new System.Windows.Forms.LinkLabel();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.razvuciSveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SamoZaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Status.SuspendLayout();
			this.GlMeni.SuspendLayout();
			this.groupBoxCena.SuspendLayout();
			this.groupBoxInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTelefon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKontakt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPocetna)).BeginInit();
			this.groupBoxDodaci.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrazi)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tree
			// 
			this.tree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.tree.HideSelection = false;
			this.tree.HotTracking = true;
			this.tree.ImageIndex = 0;
			this.tree.ImageList = this.imageListZaTree;
			this.tree.ItemHeight = 18;
			this.tree.Location = new System.Drawing.Point(0, 27);
			this.tree.Name = "tree";
			this.tree.PathSeparator = "|";
			this.tree.SelectedImageIndex = 0;
			this.tree.Size = new System.Drawing.Size(196, 503);
			this.tree.TabIndex = 0;
			this.tree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TreeMouseClick);
			this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeAfterSelect);
			// 
			// imageListZaTree
			// 
			this.imageListZaTree.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListZaTree.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListZaTree.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// Status
			// 
			this.Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
			this.Status.Location = new System.Drawing.Point(0, 533);
			this.Status.Name = "Status";
			this.Status.Size = new System.Drawing.Size(897, 22);
			this.Status.TabIndex = 1;
			this.Status.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(154, 17);
			this.toolStripStatusLabel1.Text = " © PC Sklop grupa,  2007  ";
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);

			// 
			// Lista
			// 
			this.Lista.AllowDrop = true;
			this.Lista.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Lista.AutoArrange = false;
			this.Lista.BackColor = System.Drawing.SystemColors.Window;
			this.Lista.Cene = "";
			this.Lista.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderBroj,
            this.columnHeaderID,
            this.columnHeaderKomponenta,
            this.columnHeaderProizvodjac,
            this.columnHeaderCena,
            this.columnHeaderDinari,
            this.columnHeaderKategorija,
            this.columnHeaderDiler});
			this.Lista.donjaprica = "";
			this.Lista.FitToPage = false;
			this.Lista.ForeColor = System.Drawing.Color.Black;
			this.Lista.FullRowSelect = true;
			this.Lista.GridLines = true;
			this.Lista.Location = new System.Drawing.Point(202, 27);
			this.Lista.Name = "Lista";
			this.Lista.ShowItemToolTips = true;
			this.Lista.Size = new System.Drawing.Size(695, 276);
			this.Lista.TabIndex = 2;
			this.Lista.Title = "";
			this.Lista.UseCompatibleStateImageBehavior = false;
			this.Lista.View = System.Windows.Forms.View.Tile;
			this.Lista.DragEnter += new System.Windows.Forms.DragEventHandler(this.ListaDragEnter);
			this.Lista.DragDrop += new System.Windows.Forms.DragEventHandler(this.ListaDragDrop);
			this.Lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListaMouseClick);
			this.Lista.DoubleClick += new System.EventHandler(this.ListaDoubleClick);
            this.Lista.SelectedIndexChanged += new System.EventHandler(this.ListaSelectedIndexChanged);
			this.Lista.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListaColumnClick);
			this.Lista.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListaMouseMove);
			this.Lista.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ListaKeyPress);
			this.Lista.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ListaItemDrag);
			// 
			// columnHeaderBroj
			// 
			this.columnHeaderBroj.Text = "Broj";
			this.columnHeaderBroj.Width = 0;
			// 
			// columnHeaderID
			// 
			this.columnHeaderID.Text = "ID";
			this.columnHeaderID.Width = 0;
			// 
			// columnHeaderKomponenta
			// 
			this.columnHeaderKomponenta.Text = "Komponenta";
			this.columnHeaderKomponenta.Width = 560;
			// 
			// columnHeaderProizvodjac
			// 
			this.columnHeaderProizvodjac.Text = "Proizvođač";
			this.columnHeaderProizvodjac.Width = 80;
			// 
			// columnHeaderCena
			// 
			this.columnHeaderCena.Text = "Cena €";
			this.columnHeaderCena.Width = 0;
			// 
			// columnHeaderDinari
			// 
			this.columnHeaderDinari.Text = "Cena CSD";
			this.columnHeaderDinari.Width = 0;
			// 
			// columnHeaderKategorija
			// 
			this.columnHeaderKategorija.Text = "Kategorija";
			this.columnHeaderKategorija.Width = 0;
			// 
			// columnHeaderDiler
			// 
			this.columnHeaderDiler.Text = "Prodavac";
			this.columnHeaderDiler.Width = 80;
			// 
			// ListaDonja
			// 
			this.ListaDonja.AllowDrop = true;
			this.ListaDonja.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ListaDonja.Cene = "";
			this.ListaDonja.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2Broj,
            this.columnHeader2ID,
            this.columnHeaderGlGrupa,
            this.columnHeader2Komponenta,
            this.columnHeader2Proizvodjac,
            this.columnHeader2Cena,
            this.columnHeader2Dinari,
            this.columnHeader2Diler});
			this.ListaDonja.donjaprica = "";
			this.ListaDonja.FitToPage = false;
			this.ListaDonja.FullRowSelect = true;
			this.ListaDonja.GridLines = true;
			this.ListaDonja.Location = new System.Drawing.Point(202, 415);
			this.ListaDonja.Name = "ListaDonja";
			this.ListaDonja.Size = new System.Drawing.Size(695, 116);
			this.ListaDonja.TabIndex = 4;
			this.ListaDonja.TileSize = new System.Drawing.Size(200, 200);
			this.ListaDonja.Title = "";
			this.ListaDonja.UseCompatibleStateImageBehavior = false;
			this.ListaDonja.View = System.Windows.Forms.View.Details;
			this.ListaDonja.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListaDonjaMouseDoubleClick);
			this.ListaDonja.DragEnter += new System.Windows.Forms.DragEventHandler(this.ListaDonjaDragEnter);
			this.ListaDonja.DragDrop += new System.Windows.Forms.DragEventHandler(this.ListaDonjaDragDrop);
            this.ListaDonja.SelectedIndexChanged += new System.EventHandler(this.ListaDonjaSelectedIndexChanged);
			this.ListaDonja.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ListaDonjaKeyPress);
			// 
			// columnHeader2Broj
			// 
			this.columnHeader2Broj.Text = "Broj";
			this.columnHeader2Broj.Width = 0;
			// 
			// columnHeader2ID
			// 
			this.columnHeader2ID.Text = "ID";
			this.columnHeader2ID.Width = 0;
			// 
			// columnHeaderGlGrupa
			// 
			this.columnHeaderGlGrupa.Text = "Kategorija";
			this.columnHeaderGlGrupa.Width = 90;
			// 
			// columnHeader2Komponenta
			// 
			this.columnHeader2Komponenta.Text = "Komponenta";
			this.columnHeader2Komponenta.Width = 485;
			// 
			// columnHeader2Proizvodjac
			// 
			this.columnHeader2Proizvodjac.Text = "Proizvođač";
			this.columnHeader2Proizvodjac.Width = 80;
			// 
			// columnHeader2Cena
			// 
			this.columnHeader2Cena.Text = "Cena €";
			this.columnHeader2Cena.Width = 0;
			// 
			// columnHeader2Dinari
			// 
			this.columnHeader2Dinari.Text = "Cena CSD";
			this.columnHeader2Dinari.Width = 0;
			// 
			// columnHeader2Diler
			// 
			this.columnHeader2Diler.Text = "Prodavac";
			this.columnHeader2Diler.Width = 80;
			// 
			// GlMeni
			// 
			this.GlMeni.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.GlMeni.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.GlMeni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programToolStripMenuItem,
            this.bazaToolStripMenuItem,
            this.oProgramuToolStripMenuItem});
			this.GlMeni.Location = new System.Drawing.Point(0, 0);
			this.GlMeni.Name = "GlMeni";
			this.GlMeni.Size = new System.Drawing.Size(897, 24);
			this.GlMeni.TabIndex = 5;
			this.GlMeni.Text = "GlMeni";
			// 
			// programToolStripMenuItem
			// 
			this.programToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otvoriToolStripMenuItem,
            this.snimiKonfiguracijuToolStripMenuItem,
            this.stampanjeToolStripMenuItem,
            this.podeToolStripMenuItem,
            this.oKupcuToolStripMenuItem,
            this.toolStripSeparator1,
            this.izadjiToolStripMenuItem});
			this.programToolStripMenuItem.Name = "programToolStripMenuItem";
			this.programToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
			this.programToolStripMenuItem.Text = "Program";
			// 
			// otvoriToolStripMenuItem
			// 
			this.otvoriToolStripMenuItem.Name = "otvoriToolStripMenuItem";
			this.otvoriToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.otvoriToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.otvoriToolStripMenuItem.Text = "Otvori";
			this.otvoriToolStripMenuItem.Click += new System.EventHandler(this.OtvoriToolStripMenuItemClick);
			// 
			// snimiKonfiguracijuToolStripMenuItem
			// 
			this.snimiKonfiguracijuToolStripMenuItem.Name = "snimiKonfiguracijuToolStripMenuItem";
			this.snimiKonfiguracijuToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.snimiKonfiguracijuToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.snimiKonfiguracijuToolStripMenuItem.Text = "Snimi";
			this.snimiKonfiguracijuToolStripMenuItem.Click += new System.EventHandler(this.SnimiKonfiguracijuToolStripMenuItemClick);
			// 
			// stampanjeToolStripMenuItem
			// 
			this.stampanjeToolStripMenuItem.Name = "stampanjeToolStripMenuItem";
			this.stampanjeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.stampanjeToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.stampanjeToolStripMenuItem.Text = "Štampanje";
			this.stampanjeToolStripMenuItem.Click += new System.EventHandler(this.StampanjeToolStripMenuItemClick);
			// 
			// podeToolStripMenuItem
			// 
			this.podeToolStripMenuItem.Name = "podeToolStripMenuItem";
			this.podeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
			this.podeToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.podeToolStripMenuItem.Text = "Podešavanja";
			this.podeToolStripMenuItem.Click += new System.EventHandler(this.PodeToolStripMenuItemClick);
			// 
			// oKupcuToolStripMenuItem
			// 
			this.oKupcuToolStripMenuItem.Name = "oKupcuToolStripMenuItem";
			this.oKupcuToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.oKupcuToolStripMenuItem.Text = "O Kupcu";
			this.oKupcuToolStripMenuItem.Visible = false;
			this.oKupcuToolStripMenuItem.Click += new System.EventHandler(this.OKupcuToolStripMenuItemClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(183, 6);
			// 
			// izadjiToolStripMenuItem
			// 
			this.izadjiToolStripMenuItem.Name = "izadjiToolStripMenuItem";
			this.izadjiToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.izadjiToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.izadjiToolStripMenuItem.Text = "Izadji";
			this.izadjiToolStripMenuItem.Click += new System.EventHandler(this.IzadjiToolStripMenuItemClick);
			// 
			// bazaToolStripMenuItem
			// 
			this.bazaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.azuriranjeToolStripMenuItem,
            this.isprazniListuToolStripMenuItem,
            this.poručiMailomToolStripMenuItem,
            this.spisakProdavacaToolStripMenuItem});
			this.bazaToolStripMenuItem.Name = "bazaToolStripMenuItem";
			this.bazaToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
			this.bazaToolStripMenuItem.Text = "Baza";
			this.bazaToolStripMenuItem.Click += new System.EventHandler(this.BazaToolStripMenuItemClick);
			// 
			// azuriranjeToolStripMenuItem
			// 
			this.azuriranjeToolStripMenuItem.Name = "azuriranjeToolStripMenuItem";
			this.azuriranjeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
			this.azuriranjeToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.azuriranjeToolStripMenuItem.Text = "Ažuriranje";
			this.azuriranjeToolStripMenuItem.Click += new System.EventHandler(this.AzuriranjeToolStripMenuItemClick);
			// 
			// isprazniListuToolStripMenuItem
			// 
			this.isprazniListuToolStripMenuItem.Name = "isprazniListuToolStripMenuItem";
			this.isprazniListuToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.isprazniListuToolStripMenuItem.Text = "Isprazni Listu";
			this.isprazniListuToolStripMenuItem.Click += new System.EventHandler(this.IsprazniListuToolStripMenuItemClick);
			// 
			// poručiMailomToolStripMenuItem
			// 
			this.poručiMailomToolStripMenuItem.Enabled = false;
			this.poručiMailomToolStripMenuItem.Name = "poručiMailomToolStripMenuItem";
			this.poručiMailomToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.poručiMailomToolStripMenuItem.Text = "Poruči mailom";
			this.poručiMailomToolStripMenuItem.Click += new System.EventHandler(this.PoručiMailomToolStripMenuItemClick);
			// 
			// spisakProdavacaToolStripMenuItem
			// 
			this.spisakProdavacaToolStripMenuItem.Name = "spisakProdavacaToolStripMenuItem";
			this.spisakProdavacaToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.spisakProdavacaToolStripMenuItem.Text = "Spisak prodavaca";
			this.spisakProdavacaToolStripMenuItem.Click += new System.EventHandler(this.SpisakProdavacaToolStripMenuItemClick);
			// 
			// oProgramuToolStripMenuItem
			// 
			this.oProgramuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oNamaToolStripMenuItem,
            this.sponzorToolStripMenuItem});
			this.oProgramuToolStripMenuItem.Name = "oProgramuToolStripMenuItem";
			this.oProgramuToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
			this.oProgramuToolStripMenuItem.Text = "O programu";
			// 
			// oNamaToolStripMenuItem
			// 
			this.oNamaToolStripMenuItem.Name = "oNamaToolStripMenuItem";
			this.oNamaToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.oNamaToolStripMenuItem.Text = "O nama";
			this.oNamaToolStripMenuItem.Click += new System.EventHandler(this.ONamaToolStripMenuItemClick);
			// 
			// sponzorToolStripMenuItem
			// 
			this.sponzorToolStripMenuItem.Name = "sponzorToolStripMenuItem";
			this.sponzorToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
			this.sponzorToolStripMenuItem.Text = "Sponzor";
			this.sponzorToolStripMenuItem.Click += new System.EventHandler(this.SponzorToolStripMenuItemClick);
			// 
			// groupBoxCena
			// 
			this.groupBoxCena.Controls.Add(this.labelLimitValuta);
			this.groupBoxCena.Controls.Add(this.labelValuta);
			this.groupBoxCena.Controls.Add(this.textBoxLimit);
			this.groupBoxCena.Controls.Add(this.textBoxZbir);
			this.groupBoxCena.Controls.Add(this.labelLimit);
			this.groupBoxCena.Controls.Add(this.labelZbir);
			this.groupBoxCena.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.groupBoxCena.Location = new System.Drawing.Point(202, 309);
			this.groupBoxCena.Name = "groupBoxCena";
			this.groupBoxCena.Size = new System.Drawing.Size(176, 100);
			this.groupBoxCena.TabIndex = 6;
			this.groupBoxCena.TabStop = false;
			this.groupBoxCena.Text = "Cena";
			// 
			// labelLimitValuta
			// 
			this.labelLimitValuta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.labelLimitValuta.Location = new System.Drawing.Point(129, 65);
			this.labelLimitValuta.Name = "labelLimitValuta";
			this.labelLimitValuta.Size = new System.Drawing.Size(41, 23);
			this.labelLimitValuta.TabIndex = 5;
			this.labelLimitValuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelValuta
			//
			this.labelValuta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.labelValuta.Location = new System.Drawing.Point(129, 20);
			this.labelValuta.Name = "labelValuta";
			this.labelValuta.Size = new System.Drawing.Size(41, 23);
			this.labelValuta.TabIndex = 4;
			this.labelValuta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxLimit
			// 
			this.textBoxLimit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.textBoxLimit.Location = new System.Drawing.Point(46, 65);
			this.textBoxLimit.MaxLength = 7;
			this.textBoxLimit.Name = "textBoxLimit";
			this.textBoxLimit.Size = new System.Drawing.Size(77, 21);
			this.textBoxLimit.TabIndex = 3;
			this.textBoxLimit.Click += new System.EventHandler(this.TextBoxLimitClick);
			this.textBoxLimit.TextChanged += new System.EventHandler(this.TextBoxLimitTextChanged);
			// 
			// textBoxZbir
			// 
			this.textBoxZbir.Location = new System.Drawing.Point(46, 22);
			this.textBoxZbir.Name = "textBoxZbir";
			this.textBoxZbir.ReadOnly = true;
			this.textBoxZbir.Size = new System.Drawing.Size(77, 21);
			this.textBoxZbir.TabIndex = 2;
			this.textBoxZbir.Text = "0";
			// 
			// labelLimit
			// 
			this.labelLimit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.labelLimit.Location = new System.Drawing.Point(6, 65);
			this.labelLimit.Name = "labelLimit";
			this.labelLimit.Size = new System.Drawing.Size(34, 23);
			this.labelLimit.TabIndex = 1;
			this.labelLimit.Text = "Limit";
			this.labelLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelZbir
			// 
			this.labelZbir.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.labelZbir.Location = new System.Drawing.Point(6, 20);
			this.labelZbir.Name = "labelZbir";
			this.labelZbir.Size = new System.Drawing.Size(34, 23);
			this.labelZbir.TabIndex = 0;
			this.labelZbir.Text = "Zbir";
			this.labelZbir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxInfo
			// 
			this.groupBoxInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.groupBoxInfo.Controls.Add(this.checkBoxSamoZa);
			this.groupBoxInfo.Controls.Add(this.pictureBoxTelefon);
			this.groupBoxInfo.Controls.Add(this.pictureBoxKontakt);
			this.groupBoxInfo.Controls.Add(this.pictureBoxPocetna);
			this.groupBoxInfo.Controls.Add(this.buttonMenjaAdrese);
			this.groupBoxInfo.Controls.Add(this.linkLabelDiler);
			this.groupBoxInfo.Controls.Add(this.labelTelefon);
			this.groupBoxInfo.Controls.Add(this.labelAdresa);
			this.groupBoxInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.groupBoxInfo.Location = new System.Drawing.Point(384, 309);
			this.groupBoxInfo.Name = "groupBoxInfo";
			this.groupBoxInfo.Size = new System.Drawing.Size(274, 100);
			this.groupBoxInfo.TabIndex = 7;
			this.groupBoxInfo.TabStop = false;
			this.groupBoxInfo.Text = "Info";
			// 
			// checkBoxSamoZa
			// 
			this.checkBoxSamoZa.Location = new System.Drawing.Point(41, 18);
			this.checkBoxSamoZa.Name = "checkBoxSamoZa";
			this.checkBoxSamoZa.Size = new System.Drawing.Size(15, 18);
			this.checkBoxSamoZa.TabIndex = 9;
			this.checkBoxSamoZa.UseVisualStyleBackColor = true;
			this.checkBoxSamoZa.Visible = false;
			this.checkBoxSamoZa.CheckedChanged += new System.EventHandler(this.CheckBoxSamoZaCheckedChanged);
			// 
			// pictureBoxTelefon
			// 
			this.pictureBoxTelefon.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxTelefon.Location = new System.Drawing.Point(6, 71);
			this.pictureBoxTelefon.Name = "pictureBoxTelefon";
			this.pictureBoxTelefon.Size = new System.Drawing.Size(29, 26);
			this.pictureBoxTelefon.TabIndex = 7;
			this.pictureBoxTelefon.TabStop = false;
			// 
			// pictureBoxKontakt
			// 
			this.pictureBoxKontakt.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxKontakt.Location = new System.Drawing.Point(6, 42);
			this.pictureBoxKontakt.Name = "pictureBoxKontakt";
			this.pictureBoxKontakt.Size = new System.Drawing.Size(29, 26);
			this.pictureBoxKontakt.TabIndex = 6;
			this.pictureBoxKontakt.TabStop = false;
			// 
			// pictureBoxPocetna
			// 
			this.pictureBoxPocetna.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxPocetna.Location = new System.Drawing.Point(6, 13);
			this.pictureBoxPocetna.Name = "pictureBoxPocetna";
			this.pictureBoxPocetna.Size = new System.Drawing.Size(29, 26);
			this.pictureBoxPocetna.TabIndex = 5;
			this.pictureBoxPocetna.TabStop = false;
			// 
			// buttonMenjaAdrese
			// 
			this.buttonMenjaAdrese.ForeColor = System.Drawing.Color.Maroon;
			this.buttonMenjaAdrese.Location = new System.Drawing.Point(249, 15);
			this.buttonMenjaAdrese.Name = "buttonMenjaAdrese";
			this.buttonMenjaAdrese.Size = new System.Drawing.Size(19, 23);
			this.buttonMenjaAdrese.TabIndex = 4;
			this.buttonMenjaAdrese.Text = "1";
			this.buttonMenjaAdrese.UseVisualStyleBackColor = true;
			this.buttonMenjaAdrese.Visible = false;
			this.buttonMenjaAdrese.Click += new System.EventHandler(this.ButtonMenjaAdreseClick);
			// 
			// linkLabelDiler
			// 
			this.linkLabelDiler.ActiveLinkColor = System.Drawing.Color.Maroon;
			this.linkLabelDiler.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabelDiler.Location = new System.Drawing.Point(62, 20);
			this.linkLabelDiler.Name = "linkLabelDiler";
			this.linkLabelDiler.Size = new System.Drawing.Size(181, 18);
			this.linkLabelDiler.TabIndex = 3;
			this.linkLabelDiler.TabStop = true;
			this.linkLabelDiler.Text = "PC Sklop grupa";
			this.linkLabelDiler.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelDilerLinkClicked);
			// 
			// labelTelefon
			// 
			this.labelTelefon.Location = new System.Drawing.Point(55, 78);
			this.labelTelefon.Name = "labelTelefon";
			this.labelTelefon.Size = new System.Drawing.Size(213, 14);
			this.labelTelefon.TabIndex = 2;
			this.labelTelefon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAdresa
			// 
			this.labelAdresa.BackColor = System.Drawing.SystemColors.Control;
			this.labelAdresa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.labelAdresa.Location = new System.Drawing.Point(55, 38);
			this.labelAdresa.Name = "labelAdresa";
			this.labelAdresa.Size = new System.Drawing.Size(213, 33);
			this.labelAdresa.TabIndex = 1;
			this.labelAdresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxDodaci
			// 
			this.groupBoxDodaci.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.groupBoxDodaci.Controls.Add(this.pictureBoxTrazi);
			this.groupBoxDodaci.Controls.Add(this.linkLabelNaruci);
			this.groupBoxDodaci.Controls.Add(this.label2);
			this.groupBoxDodaci.Controls.Add(this.textBoxPretraga);
			this.groupBoxDodaci.Controls.Add(this.labelDatum);
			this.groupBoxDodaci.Controls.Add(this.label1);
			this.groupBoxDodaci.Controls.Add(this.linkLabelCistiListu);
			this.groupBoxDodaci.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.groupBoxDodaci.Location = new System.Drawing.Point(664, 309);
			this.groupBoxDodaci.Name = "groupBoxDodaci";
			this.groupBoxDodaci.Size = new System.Drawing.Size(205, 100);
			this.groupBoxDodaci.TabIndex = 8;
			this.groupBoxDodaci.TabStop = false;
			this.groupBoxDodaci.Text = "Dodaci";
			// 
			// pictureBoxTrazi
			// 
			this.pictureBoxTrazi.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxTrazi.Location = new System.Drawing.Point(12, 47);
			this.pictureBoxTrazi.Name = "pictureBoxTrazi";
			this.pictureBoxTrazi.Size = new System.Drawing.Size(29, 26);
			this.pictureBoxTrazi.TabIndex = 8;
			this.pictureBoxTrazi.TabStop = false;
			// 
			// linkLabelNaruci
			// 
			this.linkLabelNaruci.ActiveLinkColor = System.Drawing.Color.Maroon;
			this.linkLabelNaruci.Enabled = false;
			this.linkLabelNaruci.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabelNaruci.Location = new System.Drawing.Point(93, 74);
			this.linkLabelNaruci.Name = "linkLabelNaruci";
			this.linkLabelNaruci.Size = new System.Drawing.Size(107, 23);
			this.linkLabelNaruci.TabIndex = 6;
			this.linkLabelNaruci.TabStop = true;
			this.linkLabelNaruci.Text = "Poruči mailom";
			this.linkLabelNaruci.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabelNaruci.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelNaruciLinkClicked);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(147, 49);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 21);
			this.label2.TabIndex = 5;
			this.label2.Text = "Pretraži";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Click += new System.EventHandler(this.Label2Click);
			// 
			// textBoxPretraga
			// 
			this.textBoxPretraga.Location = new System.Drawing.Point(47, 50);
			this.textBoxPretraga.Name = "textBoxPretraga";
			this.textBoxPretraga.Size = new System.Drawing.Size(94, 21);
			this.textBoxPretraga.TabIndex = 4;
			this.textBoxPretraga.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TextBoxPretragaMouseClick);
			this.textBoxPretraga.TextChanged += new System.EventHandler(this.TextBoxPretragaTextChanged);
			// 
			// labelDatum
			// 
			this.labelDatum.ForeColor = System.Drawing.Color.Maroon;
			this.labelDatum.Location = new System.Drawing.Point(71, 21);
			this.labelDatum.Name = "labelDatum";
			this.labelDatum.Size = new System.Drawing.Size(107, 23);
			this.labelDatum.TabIndex = 3;
			this.labelDatum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.label1.ForeColor = System.Drawing.Color.DarkGray;
			this.label1.Location = new System.Drawing.Point(6, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Ažurirano :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkLabelCistiListu
			// 
			this.linkLabelCistiListu.ActiveLinkColor = System.Drawing.Color.Maroon;
			this.linkLabelCistiListu.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.linkLabelCistiListu.Location = new System.Drawing.Point(6, 74);
			this.linkLabelCistiListu.Name = "linkLabelCistiListu";
			this.linkLabelCistiListu.Size = new System.Drawing.Size(81, 23);
			this.linkLabelCistiListu.TabIndex = 1;
			this.linkLabelCistiListu.TabStop = true;
			this.linkLabelCistiListu.Text = "Isprazni listu";
			this.linkLabelCistiListu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabelCistiListu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelCistiListuLinkClicked);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.razvuciSveToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(79, 26);
			// 
			// razvuciSveToolStripMenuItem
			// 
			this.razvuciSveToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.razvuciSveToolStripMenuItem.Name = "razvuciSveToolStripMenuItem";
			this.razvuciSveToolStripMenuItem.Size = new System.Drawing.Size(78, 22);
			this.razvuciSveToolStripMenuItem.Click += new System.EventHandler(this.RazvuciSveToolStripMenuItemClick);
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SamoZaToolStripMenuItem});
			this.contextMenuStrip2.Name = "contextMenuStrip2";
			this.contextMenuStrip2.Size = new System.Drawing.Size(126, 26);
			// 
			// SamoZaToolStripMenuItem
			// 
			this.SamoZaToolStripMenuItem.Name = "SamoZaToolStripMenuItem";
			this.SamoZaToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.SamoZaToolStripMenuItem.Text = "Samo za";
			this.SamoZaToolStripMenuItem.Click += new System.EventHandler(this.SamoZaToolStripMenuItemClick);
			// 
			// Alvozas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(897, 555);
			this.Controls.Add(this.groupBoxCena);
			this.Controls.Add(this.groupBoxDodaci);
			this.Controls.Add(this.ListaDonja);
			this.Controls.Add(this.groupBoxInfo);
			this.Controls.Add(this.Lista);
			this.Controls.Add(this.Status);
			this.Controls.Add(this.GlMeni);
			this.Controls.Add(this.tree);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Alvozas";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.AlvozasLoad);
			this.Status.ResumeLayout(false);
			this.Status.PerformLayout();
			this.GlMeni.ResumeLayout(false);
			this.GlMeni.PerformLayout();
			this.groupBoxCena.ResumeLayout(false);
			this.groupBoxCena.PerformLayout();
			this.groupBoxInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTelefon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKontakt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPocetna)).EndInit();
			this.groupBoxDodaci.ResumeLayout(false);
			this.groupBoxDodaci.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrazi)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.contextMenuStrip2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Standard pattern: components holds the image list, timer and context menus, so disposing
		/// it releases them before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}



		#region  PROVERAVA NA STARTU

//--------------- Splasch ------------------

		void SplashMenu(bool frommenu)
		{
			// Shown modally and closed explicitly once ShowDialog returns.
			Splash sp = new Splash(frommenu);
			sp.ShowDialog();
			sp.Close();
		}

//--------------- Datum ------------------


		void DatumAzuriranja()
		{
			// Turns the stored "yyyy-MM-dd hh:mm:ss" timestamp into "d. <Roman month> yyyy."; for
			// example, day "07" of month "03" in year YYYY becomes "7. III YYYY.".
			VadiDatum();
			// Only the date part before the space is used; the time is dropped.
			string[] s1 = up.Split(' ');
			string[] s = s1[0].Split('-');
			mesec = s[1];
			VracaMesec();
			// A single leading zero is removed from the day, so "07" shows as "7" while "10" is
			// unchanged.
			if (s[2].StartsWith("0"))
				s[2] = s[2].Remove(0, 1);
			string datumaz;
			datumaz = s[2] + "." + mesec + s[0] + ".";
			labelDatum.Text = datumaz;
		}
		/// <summary>
		/// Maps "01" to "12" onto Roman numerals padded with spaces, writing the result back into
		/// mesec; any other text passes through unchanged.
		/// </summary>
		public string VracaMesec()
		{
			if (mesec == "01")
				mesec = " I ";
			if (mesec == "02")
				mesec = " II ";
			if (mesec == "03")
				mesec = " III ";
			if (mesec == "04")
				mesec = " IV ";
			if (mesec == "05")
				mesec = " V ";
			if (mesec == "06")
				mesec = " VI ";
			if (mesec == "07")
				mesec = " VII ";
			if (mesec == "08")
				mesec = " VIII ";
			if (mesec == "09")
				mesec = " IX ";
			if (mesec == "10")
				mesec = " X ";
			if (mesec == "11")
				mesec = " XI ";
			if (mesec == "12")
				mesec = " XII ";
			return mesec;
		}
		/// <summary>
		/// Loads the configuration file named by the first command-line argument into the lower
		/// list and then mirrors OtvoriToolStripMenuItemClick.
		/// </summary>
		void DupliKlik()
		{
			SnimacOtvarac so = new SnimacOtvarac();
			so.Otvarac(ListaDonja, Start.argument[0]);
			textBoxZbir.Text = DajCenu().ToString();
			// Focusing the first row lets MenjaPodatke(false) read its dealer; this step needs the
			// file to have produced at least one row.
			ListaDonja.Items[0].Focused = true;
			bool proveri = ProveraNarudzbe();
			if (proveri == false)
			{
				linkLabelNaruci.Enabled = false;
			}
			else
			{
				linkLabelNaruci.Enabled = true;
				MenjaPodatke(false);
			}
			if (mail == true)
				oKupcuToolStripMenuItem.Visible = true;
		}
		void d_ZavrsenoAzuriranje()
		{

		}
		/// <summary>
		/// Uses a WMI query and returns true when at least one network adapter reports
		/// NetConnectionStatus equal to 2.
		/// </summary>
		bool ImalVeza()
		{
			System.Management.ObjectQuery oquery = new System.Management.ObjectQuery("select * from Win32_NetworkAdapter where NetConnectionStatus=2");
			System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher(oquery);
			int conn = query.Get().Count;
			if (conn > 0)
			{
				return true;
			}
			else
				return false;
		}
//--------------- Decimale ------------------

		public void Decimale()
		{
			// The value is read from the thread culture, which the constructor has already set to
			// en-US.
			System.Globalization.CultureInfo myCurrentCI = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Globalization.NumberFormatInfo numNumberInfo = myCurrentCI.NumberFormat;
			DecimalniSeparator = numNumberInfo.NumberDecimalSeparator;
		}

//--------------- Azuriranje ------------------	
		void Proxy()
		{
			// Builds the WebProxy from values stored by Register as "server:port".
			Register reg = new Register();
			reg.VadiProxyPodatke();
			string server = reg.server;
			string port = reg.port;
			string user = reg.user;
			string pass = reg.pass;
			proxy = new WebProxy(server + ":" + port);
			// Default Windows credentials are used unless a user name is stored, in which case the
			// stored name and password replace them.
			proxy.Credentials = CredentialCache.DefaultCredentials;
			if (user != "")
				proxy.Credentials =
				  new NetworkCredential(user, pass);
		}
		/// <summary>
		/// Asks the update server for newer data, sending the current up timestamp, and hands the
		/// download to the Down window.
		/// </summary>
		public void Azurs()
		{
			Down dd = new Down();
			dd.Show();

			try
			{

				System.Threading.Thread t;
				// dd.ZaSponzora runs on its own STA thread, which Windows Forms code needs, while
				// DoEvents keeps this window painting.
				t = new System.Threading.Thread(new System.Threading.ThreadStart(dd.ZaSponzora));
				t.SetApartmentState(System.Threading.ApartmentState.STA);
				//starts the thread we created.
				t.Start();
				System.Windows.Forms.Application.DoEvents();
				WebClient wc = new WebClient();
				Register reg = new Register();
				reg.VadiProxy("0");
				// The proxy is used only when Register reports proxi as "1".
				if (reg.proxi == "1")
				{
					Proxy();
					wc.Proxy = proxy;
				}

				wc.Headers.Add("user-agent", USER_AGENT);
				string url = "http://www.alvoza.example/UPD/up.php?up=" + up;
				System.IO.Stream site = wc.OpenRead(url);
				System.IO.StreamReader sr = new System.IO.StreamReader(site);
				string odgovor = sr.ReadToEnd();
				site.Close();
				sr.Close();
				// This fixed reply means there is nothing newer: the tree is rebuilt, both lists
				// are cleared, and the method returns without touching the dataset.
				if (odgovor == "Koekude@Koekude")
				{
					PuniTree(tree, imageListZaTree);
					Lista.Items.Clear();
					ListaDonja.Items.Clear();
					MessageBox.Show("Baza je sa ažuriranim podacima \n\nProbajte kasnije.\n", "Ažuriranje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					dd.Close();
					return;
				}
				// Otherwise the reply is '@'-separated; index 2 is the update path and index 3 the
				// archive path, both kept in fields for later use.
				string[] upsplit = odgovor.Split('@');
				string adresepath = upsplit[1];
				putanjaUpdatea = upsplit[2];
				putzipa = upsplit[3];
				string novoup = upsplit[4];
				Lista.Items.Clear();
				ListaDonja.Items.Clear();
				textBoxLimit.Text = "";
				textBoxZbir.Text = "0";
				toolStripStatusLabel2.Text = "";
				// The shared dataset is emptied before dd.Kreni runs, so the list, total and limit
				// are reset first to avoid showing rows from cleared tables.
				Bazis.dataSetBaza.Clear();
				System.Windows.Forms.Application.DoEvents();
				// After Kreni the label is refreshed from whatever the dataset then holds.
				dd.Kreni(putzipa, putanjaUpdatea);
				DatumAzuriranja();
			}
			catch (Exception exc)
			{
				string[] delovi;
				string s = exc.Message;
				// A message that splits into exactly two parts on ')' gets the "database is being
				// updated" text; any other message is shown as it is.
				delovi = s.Split(')');
				if (delovi.Length == 2)
				{
					MessageBox.Show("Baza se upravo ažurira! \n\nProbajte malo kasnije.\n", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					MessageBox.Show(exc.Message + "\n", "Greška", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				dd.Close();
				// Reloads the dataset, because it may already have been cleared when the failure
				// happened.
				Baza();

			}
		}
		private void AzuriranjeToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Nothing happens while Down.Prikazana is false.
			if (Down.Prikazana == false)
				return;

			// VadiDatum refreshes up first, because Azurs puts it into the request.
			VadiDatum();
			Azurs();
			// The rate is read again after the update and stored through Register.SnimiKurs.
			VadiKurs();
			Register reg = new Register();
			reg.SnimiKurs(kurs.ToString());
			PuniTree(tree, imageListZaTree);
			// putanjaUpdatea is still null if Azurs returned early, and null is not "0", so
			// PaliGasi runs and decides by checking for the file.
			if(putanjaUpdatea != "0")
				PaliGasi();
		}

		#endregion

		#region  BAZA

		//--------------- Baza ------------------
		public void Baza()
		{
			// Constructing Bazis fills the static Bazis.dataSetBaza; the instance itself is not
			// kept.
			new Bazis();
			toolStripStatusLabel2.Text = "Ukupno komponenti je " + Bazis.dataSetBaza.Tables["kom"].Rows.Count.ToString();
		}

		/// <summary>
		/// Escapes text for a quoted literal in a DataTable.Select filter by doubling apostrophes,
		/// so "O'Ne" becomes "O''Ne"; null is returned as null.
		/// </summary>
		private static string ZaFilter(string tekst)
		{
			if (tekst == null)
				return tekst;
			return tekst.Replace("'", "''");
		}

		/// <summary>
		/// Escapes text for a LIKE pattern: wildcard and bracket characters are wrapped in brackets
		/// and apostrophes are doubled, so "50%'x" becomes "50[%]''x". A null argument throws in
		/// the foreach.
		/// </summary>
		private static string ZaLike(string tekst)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (char c in tekst)
			{
				if (c == '*' || c == '%' || c == '[' || c == ']')
					sb.Append('[').Append(c).Append(']');
				else if (c == '\'')
					sb.Append("''");
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		#endregion

		#region VISUAL
		//--------------- Vadi Vizual ------------------
		public void VadiEmbed()
		{
			// Walks every manifest resource: four fixed names go to the picture boxes, and every
			// other ".gif" goes into the tree image list.
			System.IO.Stream stream = null;
			Bitmap image = null;
			Assembly assembly = Assembly.GetExecutingAssembly();
			string[] resources = assembly.GetManifestResourceNames();
			foreach (string resultname in resources)
			{
				bool slikanaziv = false;
				if (resultname == "Alvoza.Slike.pocetna.gif")
				{
					stream = assembly.GetManifestResourceStream(resultname);
					if (null != stream)
					{
						// The Bitmap copy stays valid after the stream is closed, because GDI+
						// needs the source stream alive only for the Image.FromStream result.
						image = new Bitmap(Image.FromStream(stream));
						if (null != image)
						{
							this.pictureBoxPocetna.Image = image;
						}
						image = null;
						stream.Close();
						stream = null;
					}
					slikanaziv = true;
				}
				if (resultname == "Alvoza.Slike.kontakt.gif")
				{
					stream = assembly.GetManifestResourceStream(resultname);
					if (null != stream)
					{
						image = new Bitmap(Image.FromStream(stream));
						if (null != image)
						{
							this.pictureBoxKontakt.Image = image;
						}
						image = null;
						stream.Close();
						stream = null;
					}
					slikanaziv = true;
				}
				if (resultname == "Alvoza.Slike.telefon.gif")
				{
					stream = assembly.GetManifestResourceStream(resultname);
					if (null != stream)
					{
						image = new Bitmap(Image.FromStream(stream));
						if (null != image)
						{
							this.pictureBoxTelefon.Image = image;
						}
						image = null;
						stream.Close();
						stream = null;
					}
					slikanaziv = true;
				}
				if (resultname == "Alvoza.Slike.trazi.gif")
				{
					stream = assembly.GetManifestResourceStream(resultname);
					if (null != stream)
					{
						image = new Bitmap(Image.FromStream(stream));
						if (null != image)
						{
							this.pictureBoxTrazi.Image = image;
						}
						image = null;
						stream.Close();
						stream = null;
					}
					slikanaziv = true;
				}
				// The slikanaziv flag keeps the four picture-box images out of the image list.
				if ((resultname.EndsWith(".gif")) && (slikanaziv == false))
				{
					stream = assembly.GetManifestResourceStream(resultname);
					if (null != stream)
					{
						image = new Bitmap(Image.FromStream(stream));
						if (null != image)
						{
							// The key is the third dot-separated segment, so a resource named
							// "A.B.name.gif" is stored under "name"; PuniTree matches main-group
							// names against these keys.
							string[] serija = resultname.Split('.');
							imageListZaTree.Images.Add(serija[2], image);
						}
						image = null;
						stream.Close();
						stream = null;
					}
				}

			}
		}
		/// <summary>
		/// Reads the database timestamp from row 0, column 0 of the "datum" table into up.
		/// </summary>
		public void VadiDatum()
		{
			try
			{
				DataRow red = Bazis.dataSetBaza.Tables["datum"].Rows[0];
				up = red[0].ToString();

			}
			catch
			{
				// Any failure, such as a missing table or no rows, falls back to a fixed timestamp
				// in the same format, so DatumAzuriranja can still split it.
				up = "2005-07-13 08:55:00";
			}
		}
		/// <summary>
		/// Parses the rate from the first row of the "kurs" table, using the '.'-based culture set
		/// in the constructor.
		/// </summary>
		public void VadiKurs()
		{
			try
			{
				DataRow a = Bazis.dataSetBaza.Tables["kurs"].Rows[0];
				kurs = decimal.Parse(a[0].ToString());
				pravikurs = kurs;
			}
			catch
			{
				// On failure the rate becomes 80, and pravikurs keeps its previous value.
				kurs = 80;
			}
		}

		#endregion
		#region   TREE I LISTA

		//--------------- Puni Tree ------------------
		public void PuniTree_()
		{
			// Same tree-building algorithm as the static PuniTree below, bound to this form's tree
			// and image list; see PuniTree for how the levels are formed.
			try
			{
				this.tree.BeginUpdate();
				this.tree.Nodes.Clear();
				int gl = 0;//broj glavnih cvorova

				DataRow[] glavniredovi = Bazis.dataSetBaza.Tables["sifarnik"].Select("nad=''", "grupa asc");
				foreach (DataRow glavniRed in glavniredovi)
				{
					string tekst = glavniRed[2].ToString();//nazivglavne
					string git = glavniRed[0].ToString();//nadglavne

//					--------------------------GLAVNA IKONICA--------------------------				
					int j;
					j = imageListZaTree.Images.IndexOfKey(tekst);
					if (j == -1)
						j = 6;
					this.tree.Nodes.Add(tekst, tekst, j, j);
//					--------------------------PODcvorovi-1-nivo-------------------------- ;
					DataRow[] gluredovi = Bazis.dataSetBaza.Tables["sifarnik"].Select("nad='" + git + "'");
					string tekst1 = "";
					int fk = 0;
					foreach (DataRow guRed in gluredovi)
					{

						string opissifre = guRed[0].ToString();
						string tekst2 = guRed[2].ToString();
						string tekst3 = opissifre.Substring(0, 3);
						bool nula = opissifre.EndsWith("0");
						if (nula == true)
						{
							this.tree.Nodes[gl].Nodes.Insert(fk, tekst2, tekst2, j, j);
							fk += 1;
							tekst1 = tekst3;
						}
						if (tekst1 != tekst3)
							this.tree.Nodes[gl].Nodes.Insert(fk, tekst2, tekst2, j, j);
					}
//					--------------------------PODcvorovi-2-nivo--------------------------					
					int fk1 = 0;
					int fk2 = -1;
					tekst1 = "";
					foreach (DataRow guRed in gluredovi)
					{

						string opissifre = guRed[0].ToString();
						string tekst2 = guRed[2].ToString();
						string tekst3 = opissifre.Substring(0, 3);
						bool nula = opissifre.EndsWith("0");
						if (nula == true)
						{

							fk2 += 1;
							tekst1 = tekst3;
						}
						if (tekst1 == tekst3 && nula == false)
						{
							this.tree.Nodes[gl].Nodes[fk2].Nodes.Insert(fk1, tekst2, tekst2, j, j);
							fk1 += 1;
							tekst1 = tekst3;
						}

					}
					gl += 1;
				}
				this.tree.EndUpdate();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Greska: " + ex.Message);
			}
		}

		public static void Listaa(System.Windows.Forms.ListView ProsledjenaLista)
		{

		}
		/// <summary>
		/// Rebuilds the three-level category tree from "sifarnik". Column 0 is a row's code, column
		/// 2 its text, and "nad" points to the parent code. Node names and texts are both the row
		/// text, which is what FullPath later returns.
		/// </summary>
		public static void PuniTree(System.Windows.Forms.TreeView ProsledjenoDrvo, System.Windows.Forms.ImageList ProsledjenImageList)
		{
			try
			{
				ProsledjenoDrvo.BeginUpdate();
				ProsledjenoDrvo.Nodes.Clear();
				int gl = 0;//broj glavnih cvorova

				// Main groups are the rows with an empty "nad", ordered by "grupa".
				DataRow[] glavniredovi = Bazis.dataSetBaza.Tables["sifarnik"].Select("nad=''", "grupa asc");
				foreach (DataRow glavniRed in glavniredovi)
				{
//					--------------------------GLAVNA IKONICA--------------------------				
					string tekst = glavniRed[2].ToString();
					string tekst2 = glavniRed[0].ToString();


					int j;
					// The icon is the image whose key equals the group text; a group without an
					// image gets index 6. Children reuse their main group's icon.
					j = ProsledjenImageList.Images.IndexOfKey(tekst);
					if (j == -1)
					{
						j = 6;
					}
					ProsledjenoDrvo.Nodes.Add(tekst, tekst, j, j);
//					--------------------------PODcvorovi-1-nivo-------------------------- ;
					DataRow[] gluredovi = Bazis.dataSetBaza.Tables["sifarnik"].Select("nad='" + tekst2 + "'");
					string tekst1 = "";
					int fk = 0;
					// First pass: a child code ending in "0" opens a level-one node and sets the
					// current three-character prefix. For codes "0110", "0111", "0120", only
					// "0110" and "0120" become level-one nodes.
					foreach (DataRow guRed in gluredovi)
					{

						string opissifre = guRed[0].ToString();
						tekst = guRed[2].ToString();
						// Substring(0, 3) needs codes of at least three characters; a shorter code
						// throws, and the catch below reports it.
						string tekst3 = opissifre.Substring(0, 3);

						if (opissifre.EndsWith("0"))
						{
							ProsledjenoDrvo.Nodes[gl].Nodes.Insert(fk, tekst, tekst, j, j);
							fk += 1;
							tekst1 = tekst3;
						}
						// A code whose prefix differs from the current one is also placed at level
						// one, at position fk.
						if (tekst1 != tekst3)
							ProsledjenoDrvo.Nodes[gl].Nodes.Insert(fk, tekst, tekst, j, j);

					}
//					--------------------------PODcvorovi-2-nivo--------------------------					
					int fk2 = -1;
					tekst1 = "";
					// Second pass: fk2 counts "0"-ending codes to find the matching level-one
					// node. In the example above, "0111" goes under node 0 ("0110"), and "0120"
					// moves fk2 to 1.
					foreach (DataRow guRed in gluredovi)
					{
						string opissifre = guRed[0].ToString();
						tekst = guRed[2].ToString();
						string tekst3 = opissifre.Substring(0, 3);
						bool nula = opissifre.EndsWith("0");
						if (nula == true)
						{

							fk2 += 1;
							tekst1 = tekst3;
						}
						if (tekst1 == tekst3 && nula == false)
						{
							ProsledjenoDrvo.Nodes[gl].Nodes[fk2].Nodes.Add(tekst, tekst, j, j);
							tekst1 = tekst3;
						}

					}
					gl += 1;
				}
				ProsledjenoDrvo.EndUpdate();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Greska: " + ex.Message);
			}
		}
		//--------------- Sabira cene ------------------
		public void SabiraCene(string cena)
		{
			// Adds a price string to the total using double arithmetic. Under a ',' separator both
			// values are parsed with ',' and the result is written back with '.'. For example,
			// "10.5" plus "4.25" gives "14.75".
			if (DecimalniSeparator == ",")
			{
				cena = cena.Replace('.', ',');
				string a = textBoxZbir.Text.Replace('.', ',');
				double b = double.Parse(a);
				double zbir = b + double.Parse(cena);
				textBoxZbir.Text = zbir.ToString().Replace(',', '.');
			}
			else
			{
				string a = textBoxZbir.Text;
				double b = double.Parse(a);
				double zbir = b + double.Parse(cena);
				textBoxZbir.Text = zbir.ToString();
			}
		}

		//--------------- Oduzima cene ------------------
		public void OduzimaCene(string cena)
		{
			// Subtracts a price from the total using decimal arithmetic, with the same separator
			// swapping as SabiraCene.
			if (DecimalniSeparator == ",")
			{
				cena = cena.Replace('.', ',');
				string a = textBoxZbir.Text.Replace('.', ',');
				decimal b = decimal.Parse(a);
				decimal zbir = b - decimal.Parse(cena);
				textBoxZbir.Text = zbir.ToString().Replace(',', '.');
			}
			else
			{
				cena = cena.Replace(',', '.');
				decimal d = decimal.Parse(cena);
				decimal b = decimal.Parse(textBoxZbir.Text);
				decimal zbir = b - d;
				textBoxZbir.Text = zbir.ToString();
			}
			// decimal keeps trailing zeros, so 12.50 minus 12.50 gives "0.00"; normalizing it to
			// "0" matters because ProveraNarudzbe reads exactly "0" as an empty basket.
			if (textBoxZbir.Text == "0.00")
			{
				textBoxZbir.Text = "0";
			}
		}
		//--------------- Pronadji sliku za listu ------------------
		private void PrikazujeSliku()
		{
			// With rows present the list shows Details with no background; when empty it switches
			// to Tile and uses the resource whose third segment is "defban" as background.
			if (Lista.Items.Count > 0)
			{
				Lista.View = View.Details;
				Lista.BackgroundImage = null;
			}
			else
			{
				Lista.View = View.Tile;
				System.IO.Stream stream = null;
				Bitmap image = null;
				Assembly assembly = Assembly.GetExecutingAssembly();
				string[] resources = assembly.GetManifestResourceNames();
				foreach (string resultname in resources)
				{
					if (resultname.EndsWith(".gif"))
					{
						stream = assembly.GetManifestResourceStream(resultname);
						if (null != stream)
						{
							image = new Bitmap(Image.FromStream(stream));
							if (null != image)
							{
								string[] serija = resultname.Split('.');
								if (serija[2] == "defban")
									Lista.BackgroundImage = image;
							}
							image = null;
							stream.Close();
							stream = null;
						}
					}
				}
			}
		}


		//--------------- TREE Select ------------------
		private void TreeAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Choosing a node leaves search mode and re-enables the limit box.
			pretraz = false;
			string kompo = e.Node.FullPath;
			// A one-character path gets a leading "0" before being passed on as the group.
			if (kompo.Length == 1)
			{
				kompo = "0" + kompo;
			}

			PuniListu(kompo, "id", "asc");
			textBoxLimit.ReadOnly = false;
		}

		//--------------- PuniListu ------------------
		public void PuniListu(string kompo,string sta,string sort)
		{
			// Refills the upper list for the group path kompo, sorted by column sta in direction
			// sort; a null path, meaning nothing is selected yet, does nothing.
			if (kompo == null)
				return;
			string redosled;
			redosled = sta + " " + sort;
			Lista.Items.Clear();
			columnHeaderKategorija.Width = 0;
			int kom = 0;//BROJ KOMPONENTI
			string limit = "";
			// The dealer restriction is added only when razvuciLista is false, i.e. "only this
			// dealer" mode.
			if (razvuciLista == false)
			{
				limit = "di = '" + ZaFilter(diler) + "'";
			}
			if(textBoxLimit.Text != "" && textBoxLimit.Text != "0")
			{
				// The limit is converted to euros when valuta is "dinar": with a limit of 8000 and
				// kurs 80, the filter becomes ce <= '100'.
				decimal ogranicenje = decimal.Parse(textBoxLimit.Text);
				if (valuta == "dinar")
					ogranicenje /= kurs;
				if (razvuciLista == false)
					limit += " and ";
				limit = limit + "ce <= '" + ogranicenje + "'";
			}
			// Path parts: index 0 is the main group; the last of indices 1 or 2, if present, is
			// the subgroup used for the lookup.
			String[] delovi = kompo.Split('|');
			string im = delovi[0];
			string grupa = "" ;
			string PodSif = "";
			if (delovi.Length > 1)
				grupa = delovi[1];
			if (delovi.Length > 2)
				grupa = delovi[2];
			// Only the first row whose text matches the main group supplies its code.
			DataRow[] redovizaPodSif = (Bazis.dataSetBaza.Tables["sifarnik"].Select("opis = '" + ZaFilter(im) + "'"));
			foreach (DataRow redDuplg in redovizaPodSif)
			{
				PodSif = redDuplg[0].ToString();
				break;
			}
			string grupar = "";
			// With a subgroup, the prefix is the code of the child row with that text (the last
			// match wins); for a bare main group it is the main code plus "00", e.g. "01" gives
			// "0100".
			if (delovi.Length > 1)
			{
				DataRow[] redovizaPodSif1 = (Bazis.dataSetBaza.Tables["sifarnik"].Select("nad= '" + ZaFilter(PodSif) + "' AND opis='" + ZaFilter(grupa) + "'"));
				foreach (DataRow redDuplg in redovizaPodSif1)
				{
					grupar = redDuplg[0].ToString();
				}
			}
			else
			{
				grupar = PodSif + "00";
			}
			// The filter and sort run on the whole "kom" table; the code-prefix match is applied
			// per row afterwards, so kom counts only the kept rows.
			DataRow[] redovi = Bazis.dataSetBaza.Tables["kom"].Select(limit, redosled);
			foreach (DataRow red in redovi)
			{
				string brojic = red["br"].ToString();
				string idic = red["id"].ToString();
				string ic = red["na"].ToString();
				string proiz = red["pr"].ToString();
				string cena = red["ce"].ToString();
				string prodavac = red["di"].ToString();
				// The euro text uses '.', and a zero price shows as "bez cene"; the converted
				// price is rounded to whole units, e.g. 12.40 × 80 = 992.
				decimal ceni = decimal.Parse(cena);
				string cenas = ceni.ToString();
				cenas = cenas.Replace(',', '.');
				if (cenas == "0.00")
					cenas = "bez cene";
				
				decimal cene = ceni * kurs;
				cene = decimal.Round(cene, 0);
				if (idic.StartsWith(grupar) == true)
				{
					kom += 1;
					Lista.Items.Add(new ListViewItem(new string[] { brojic, idic, ic, proiz, cenas, cene.ToString(),im,prodavac }));
				}
			}

			string ukupno = "Ukupno komponenti je " + Bazis.dataSetBaza.Tables["kom"].Rows.Count.ToString();
			if (Lista.Items.Count > 0)
			{
				toolStripStatusLabel2.Text = ukupno + ", a u izabranoj grupi " + kom.ToString();
			}
			else
			{
				toolStripStatusLabel2.Text = ukupno;
			}
			if (razvuciLista == false)
				toolStripStatusLabel2.Text = toolStripStatusLabel2.Text + ". Cenovnici samo od " + diler + "-a.";

			// The path is remembered so sorting, limit and currency changes can call PuniListu
			// again.
			selekttree = kompo;
			PrikazujeSliku();
		}
		/// <summary>
		/// Copies the dealer of the focused row (column 7) of the upper list when GorLista is true,
		/// or of the lower list otherwise, into diler and the info labels; with no focused row
		/// nothing changes.
		/// </summary>
		private void MenjaPodatke(bool GorLista)
		{
			if (GorLista == true)
			{
				if (Lista.FocusedItem == null)
					return;
				diler = Lista.FocusedItem.SubItems[7].Text;
			}
			else
			{
				if (ListaDonja.FocusedItem == null)
					return;
				diler = ListaDonja.FocusedItem.SubItems[7].Text;
			}
			string ulica = "";
			string telefon = "";
			string grad = "";
			// Only dealer rows with sed='true' count; if several match, the last one wins, and
			// with none the address and phone become empty.
			DataRow[] redovi = Bazis.dataSetBaza.Tables["diler"].Select("ime='" + ZaFilter(diler) + "' and sed='true'");
			foreach (DataRow red in redovi)
			{
				ulica = red[1].ToString();
				telefon = red[2].ToString();
				grad = red[4].ToString();
			}
			linkLabelDiler.Text = diler;
			labelAdresa.Text = "ul. " + ulica + "\n\r" + grad;
			labelTelefon.Text = telefon;
			// The "only this dealer" checkbox appears once the shown name differs from the
			// designer's default link text, and this method never hides it again.
			if (linkLabelDiler.Text != "PC Sklop grupa")
			{
				checkBoxSamoZa.Visible = true;
			}
		}
		/// <summary>
		/// Adds every "kom" row whose br equals nadji to the lower list under category glgrupa, and
		/// adds each price to the total in the active currency.
		/// </summary>
		public void TrpaUDonjuListu(string nadji, string glgrupa)
		{
			DataRow[] redovi = Bazis.dataSetBaza.Tables["kom"].Select("br = '" + ZaFilter(nadji) + "'");
			foreach (DataRow red in redovi)
			{
				// Columns are read by position here: 0 br, 1 id, 2 name, 3 maker, 4 price, 5
				// dealer.
				string broj = red[0].ToString();
				string id = red[1].ToString();
				string naziv = red[2].ToString();
				string proizvodjac = red[3].ToString();
				// diler ends up holding the dealer of the last added row.
				diler = red[5].ToString();
				string cena = red[4].ToString();
				decimal ceni = decimal.Parse(cena);
				string cenas = ceni.ToString();
				cenas = cenas.Replace(',', '.');
				decimal cene = decimal.Round(ceni * kurs, 0);
				string cened = cene.ToString();
				cened = cened.Replace(',', '.');
				ListViewItem stavka = new ListViewItem();
				stavka.Text = broj;
				stavka.SubItems.Add(id);
				stavka.SubItems.Add(glgrupa);
				stavka.SubItems.Add(naziv);
				stavka.SubItems.Add(proizvodjac);
				stavka.SubItems.Add(cenas);
				stavka.SubItems.Add(cened);
				stavka.SubItems.Add(diler);
				ListaDonja.Items.Add(stavka);
				string zaZbir = cenas;
				if (valuta == "dinar")
					zaZbir = cened;
				SabiraCene(zaZbir);
			}
			// The order link is enabled only when ProveraNarudzbe accepts the whole basket.
			bool proveri = ProveraNarudzbe();
			if (proveri == false)
			{
				linkLabelNaruci.Enabled = false;
			}
			else
			{
				linkLabelNaruci.Enabled = true;
			}
		}
		/// <summary>
		/// Opens the current dealer's contact from column 3 of its row: a value containing '@'
		/// opens a mailto link, anything else opens the web page in the named browser.
		/// </summary>
		private void LinkLabelDilerLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			string sajt = "";
			string adresaLinka = "";
			string pregledac = "IExplore";
			DataRow[] redovi = Bazis.dataSetBaza.Tables["diler"].Select("ime='" + ZaFilter(diler) + "' and sed='true'");
			foreach (DataRow red in redovi)
			{
				sajt = red[3].ToString();
			}
			adresaLinka = "http://www.alvoza.example/redirect/redirekt.php?rurl=" + Uri.EscapeDataString(sajt);
			// The default dealer name uses the program's home page instead of the redirect link
			// built just above.
			if (linkLabelDiler.Text == "PC Sklop grupa")
				adresaLinka = "http://www.alvoza.example";
			string[] delovi = sajt.Split('@');
			if (delovi.Length > 1)
			{
				adresaLinka = "mailto:" + sajt + "?subject=PC_Konfigurator_mail&body=Uslugu_omogućio_PC_Sklop_grupa";
				System.Diagnostics.Process.Start(adresaLinka);
			}
			else
			{
				System.Diagnostics.Process.Start(pregledac, adresaLinka);
			}
		}

		#endregion
		#region  DOGADJAJI
		//--------------- DOGADJAJI ------------------
		#region TREE
		private void TreeMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			// A right click opens the tree menu; its caption tells whether the next action will
			// expand or collapse.
			if (e.Button == MouseButtons.Right)
			{
				if (razvuci == true)
				{
					razvuciSveToolStripMenuItem.Text = "Razvuci sve";
				}
				else
				{
					razvuciSveToolStripMenuItem.Text = "Skupi sve";
				}
				int x = e.X;
				int y = e.Y;
				contextMenuStrip1.Show(tree, new Point(x, y));
			}
		}
		private void RazvuciSveToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// razvuci true means the next action expands everything; each click flips it.
			if (razvuci == true)
			{
				this.tree.ExpandAll();
				razvuci = false;
			}
			else
			{
				this.tree.CollapseAll();
				razvuci = true;
			}
		}
		#endregion
		#region LISTA
		private void ListaColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Sorting is ignored in search mode, because PuniListu would replace the search
			// results.
			if (pretraz == true)
				return;

			// The direction flips on every click, starting with "asc"; the flip happens before the
			// column check, so a click on an unmapped column still changes the next direction.
			string smer = "";
			if (varira == true)
			{
				smer = "asc";
				varira = false;
			}
			else
			{
				smer = "desc";
				varira = true;
			}
			string kol = "";
			// Columns 4 and 5 both sort by the stored euro price, since the converted price is
			// derived from it.
			if (e.Column == 2)
				kol = "na";
			if (e.Column == 3)
				kol = "pr";
			if (e.Column == 4)
				kol = "ce";
			if (e.Column == 5)
				kol = "ce";
			if (e.Column == 7)
				kol = "di";
			if (kol == "")
				return;
			PuniListu(selekttree, kol, smer);
		}
		private void ListaDoubleClick(object sender, System.EventArgs e)
		{
			// Adds the focused row by br (column 0) with its category (column 6); this handler
			// needs a focused row.
			string Broj = this.Lista.FocusedItem.SubItems[0].Text;
			string Grupa = this.Lista.FocusedItem.SubItems[6].Text;
			TrpaUDonjuListu(Broj, Grupa);
		}
		private void LinkLabelCistiListuLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ListaDonja.Items.Clear();
			textBoxZbir.Text = "0";
			linkLabelNaruci.Text = "Poruči mailom";
			linkLabelNaruci.Enabled = false;
			poručiMailomToolStripMenuItem.Enabled = false;
		}
		private void ListaKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Compares the text of the key character's hash code with a fixed value; on a match
			// the focused row is added as on a double click.
			if (e.KeyChar.GetHashCode().ToString() == "851981")
			{

				string Broj = this.Lista.FocusedItem.SubItems[0].Text;
				string Grupa = this.Lista.FocusedItem.SubItems[6].Text;
				TrpaUDonjuListu(Broj, Grupa);
			}
		}
		private void ListaDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.Text))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}
		void ListaMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Starts a drag only after ItemDrag has set lv1_mdown, and never for the right button.
			if (lv1_mdown == false)
				return;
			if (e.Button == MouseButtons.Right)
				return;
			string item1 = GetItemText(Lista);
			if (item1 == "")
				return;
			Lista.DoDragDrop(item1, DragDropEffects.Copy | DragDropEffects.Move);


		}
		public string GetItemText(ListView LVIEW)
		{
			// Joins the subitems of the first selected row with 'à' and drops the trailing one, so
			// "7", "0101", "X" become "7à0101àX"; it returns "" when nothing is selected.
			int cnt = LVIEW.SelectedIndices.Count;
			if (cnt <= 0)
				return "";
			System.Collections.IEnumerator ie1 = LVIEW.SelectedItems.GetEnumerator();
			ie1.MoveNext();

			ListViewItem item1 = (ListViewItem)ie1.Current;
			string ret_val = "";
			for (int j = 0; j < item1.SubItems.Count; j++)
			{
				ret_val += item1.SubItems[j].Text + "à";
			}
			ret_val = ret_val.Substring(0, ret_val.Length - 1);
			return ret_val;
		}
		private void ListaDonjaDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// The payload follows the upper list's layout, so part 0 is br and part 6 is the
			// category passed to TrpaUDonjuListu.
			string itemc = e.Data.GetData(DataFormats.Text).ToString();
			string[] itema = itemc.Split('à');
			TrpaUDonjuListu(itema[0], itema[6]);
			lv1_mdown = false;
		}
		private void ListaDonjaDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.Text))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}
		private void ListaItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// Set here and cleared on drop, so mouse moves start a drag only after the list has
			// reported an item drag.
			lv1_mdown = true;
		}
		private void ListaDonjaKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (ListaDonja.Items.Count == 0)
				return;
			string a = e.KeyChar.GetHashCode().ToString();
			// Any of four fixed hash-code values removes the focused row, in the same way as a
			// double click.
			if (a == "851981" || a == "2097184" || a == "1769499" || a == "524296")
			{
				int izbris = ListaDonja.FocusedItem.Index;
				// The price to subtract comes from column 5 for euros or 6 for dinars, matching
				// what TrpaUDonjuListu added to the total.
				int kojacena = 5;
				if (valuta == "dinar")
					kojacena = 6;
				string ss = ListaDonja.FocusedItem.SubItems[kojacena].Text;
				OduzimaCene(ss);
				ListaDonja.Items.RemoveAt(izbris);
				// Dealer info is refreshed only while rows remain.
				if(ListaDonja.Items.Count > 0)
				  MenjaPodatke(false);
				bool proveri = ProveraNarudzbe();
				if (proveri == false)
				{ 
					linkLabelNaruci.Enabled = false;
				}
				else
				{
					linkLabelNaruci.Enabled = true;
				}
			}
		}
		private void ListaDonjaMouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Removes the focused row, subtracts its price from the total, and re-evaluates
			// ordering.
			int izbris = ListaDonja.FocusedItem.Index;
			int kojacena = 5;
			if (valuta == "dinar")
				kojacena = 6;
			string ss = ListaDonja.FocusedItem.SubItems[kojacena].Text;
			OduzimaCene(ss);
			ListaDonja.Items.RemoveAt(izbris);
			if (ListaDonja.Items.Count > 0)
				MenjaPodatke(false);
			bool proveri = ProveraNarudzbe();
			if (proveri == false)
			{
				linkLabelNaruci.Enabled = false;
			}
			else
			{
				linkLabelNaruci.Enabled = true;
			}
		}
		#endregion
		#region GLAVNI MENI

		private void ListaMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The right-click caption offers the opposite of the current razvuciLista mode.
			if (e.Button == MouseButtons.Right)
			{
				if (razvuciLista == true)
				{
					SamoZaToolStripMenuItem.Text = "Prikaži cene samo od " + diler + "-a";
				}
				else
				{
					SamoZaToolStripMenuItem.Text = "Prikaži sve cene";
				}
				int x = e.X;
				int y = e.Y;
				contextMenuStrip2.Show(Lista, new Point(x, y));
			}
		}
		private void IzadjiToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			Application.Exit();

		}
		private void ListaDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Dropping back onto the upper list only clears the drag flag.
			lv1_mdown = false;
		}
		private void SnimiKonfiguracijuToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Saves the lower list together with the static customer fields; an empty list is
			// refused with a message.
			if (ListaDonja.Items.Count == 0)
			{
				MessageBox.Show("Mora biti izabrana barem jedna komponenta", "Nema komponente", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				SaveFileDialog dialog = new SaveFileDialog();
				dialog.Title = "Snimanje konfiguracije";
				dialog.Filter = "alvoza files (*.konf)|*.konf*.*";
				dialog.FilterIndex = 1;
				dialog.RestoreDirectory = true;
				dialog.AddExtension = true;
				dialog.DefaultExt = "konf";
				if (dialog.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}
				else
				{
					string filename = dialog.FileName;
					SnimacOtvarac so = new SnimacOtvarac();
					so.Snimac(ListaDonja, filename, false, ime, fixni, mob, adresa, mesto);
				}
			}
		}
		private void OtvoriToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Title = "Otvaranje konfiguracije";
			dialog.Filter = "alvoza files (*.konf)|*.konf*";
			dialog.FilterIndex = 1;
			dialog.RestoreDirectory = true;
			if (dialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			// The lower list is cleared before loading, and the total is then recomputed from the
			// loaded rows instead of summed step by step.
			ListaDonja.Items.Clear();
			string filenameo;
			filenameo = dialog.FileName;
			SnimacOtvarac so = new SnimacOtvarac();
			so.Otvarac(ListaDonja, filenameo);
			textBoxZbir.Text = DajCenu().ToString();
			// Focusing row 0 needs the file to yield at least one row; MenjaPodatke then reads its
			// dealer.
			ListaDonja.Items[0].Focused = true;
			bool proveri = ProveraNarudzbe();
			if (proveri == false)
			{
				linkLabelNaruci.Enabled = false;
			}
			else
			{
				linkLabelNaruci.Enabled = true;
				MenjaPodatke(false);
			}
			if (mail == true)
				oKupcuToolStripMenuItem.Visible = true;
		}
		private void refreshExtensionsButton_Click(object sender, EventArgs e)
		{
			Microsoft.Win32.RegistryKey keys = Microsoft.Win32.Registry.ClassesRoot;
			string[] subkeys = keys.GetSubKeyNames();
			foreach (string s in subkeys)
			{
				if (s.StartsWith("."))
				{
				}
			}
		}
		private void Openwith()
		{
			// Passes the full executable path to Register.OpenWith.
			string putprograma = (Application.StartupPath + "\\" + "Alvoza.exe");
			Register reg = new Register();
			reg.OpenWith(putprograma);
		}
		public void Asocijacija()
		{
			// Loads the database rate first, so Register.VadiKurs gets it as the fallback value.
			VadiKurs();
			Openwith();
			Register reg = new Register();
			reg.VadiKurs(kurs.ToString());
			string kurss;
			// The stored rate text is normalized to the current decimal mark before parsing, so
			// "117,5" becomes "117.5" under '.'.
			if (DecimalniSeparator == ",")
			{
				kurss = reg.kurs.Replace('.', ',');
			}
			else
			{
				kurss = reg.kurs.Replace(',', '.');
			}
			kurs = decimal.Parse(kurss);
			// The currency comes from Register with "evro" as default, and MenjaColumnHedere then
			// applies it.
			reg.VadiValutu("evro");
			valuta = reg.valuta;
			MenjaColumnHedere();
		}
		private void MenjaColumnHedere()
		{
			// Shows one price column at width 80 and hides the other in both lists; a valuta other
			// than "evro" or "dinar" leaves widths and labels as they were.
			if (valuta == "evro")
			{
				columnHeaderDinari.Width = 0;
				columnHeaderCena.Width = 80;
				columnHeader2Dinari.Width = 0;
				columnHeader2Cena.Width = 80;
				labelValuta.Text = "€";
				labelLimitValuta.Text = "€";
			}
			if (valuta == "dinar")
			{
				columnHeaderCena.Width = 0;
				columnHeaderDinari.Width = 80;
				columnHeader2Cena.Width = 0;
				columnHeader2Dinari.Width = 80;
				labelValuta.Text = "dinara";
				labelLimitValuta.Text = "dinara";
			}
			// Refills the current group so the visible column matches, then recomputes the total
			// in the new currency.
			if (selekttree != null)
			{
				PuniListu(selekttree, "id", "asc");
			}
			textBoxZbir.Text = this.DajCenu().ToString();
		}
		/// <summary>
		/// Sums column 5 (euro) or 6 (dinar) of the lower list as double, swapping separators
		/// before parsing; an empty list gives 0.
		/// </summary>
		public double DajCenu()
		{
			int kojacena = 5;
			if (valuta == "dinar")
				kojacena = 6;
			double cena = 0;
			foreach (ListViewItem izabraniItem in ListaDonja.Items)
			{
				string ss = izabraniItem.SubItems[kojacena].Text;
				if (DecimalniSeparator == ",")
				{
					ss = izabraniItem.SubItems[kojacena].Text.Replace('.', ',');
				}
				if (DecimalniSeparator == ".")
				{
					ss = izabraniItem.SubItems[kojacena].Text.Replace(',', '.');
				}
				cena = cena + double.Parse(ss);
			}
			return cena;
		}
		private void TextBoxLimitTextChanged(object sender, EventArgs e)
		{
			// In search mode the limit is refused with a message, and nothing happens until a
			// group is selected.
			if (pretraz == true)
			{
				MessageBox.Show("Limit je van funkcije kada je režim pretraživača uključen!");
				return;
			}
			if (selekttree == null)
				return;
			string limitcena = textBoxLimit.Text;
			// Each character must parse as an int, so only digits pass; any other character clears
			// the box.
			foreach (char letter in limitcena)
			{
				int test;
				string limitbezt = letter.ToString();
				if (!int.TryParse(limitbezt, out test))
				{
					MessageBox.Show("Samo su celi brojevi dozvoljeni");
					// Clearing the text raises TextChanged again, and that nested call refills the
					// unlimited list before this one returns.
					textBoxLimit.Text = "";
					return;
				}
			}
			// A leading "0" or separator clears the box; this also raises TextChanged again, and
			// this call then continues to the refill below.
			if (limitcena.StartsWith("0") || limitcena.StartsWith(DecimalniSeparator))
			{
				textBoxLimit.Text = "";
			}
			textBoxLimit.BackColor = Color.White;
			textBoxLimit.ForeColor = Color.Black;
			// The box is highlighted only while a non-zero limit is active.
			if (textBoxLimit.Text != "" && textBoxLimit.Text != "0")
			{
				textBoxLimit.BackColor = Color.FromArgb(192, 192, 255);
				textBoxLimit.ForeColor = Color.FromArgb(120, 21, 1);
			}
			// With a limit the list is sorted by price ascending.
			PuniListu(selekttree, "ce", "asc");
			PrikazujeSliku();
		}

		#endregion
		#region PRETRAZIVAC
		void Pretrazivac()
		{
			// Searches product names and switches the upper list into search mode; the limit is
			// cleared and locked.
			string trazi = textBoxPretraga.Text;
			// Unchecking the box raises CheckedChanged when it was checked, which runs
			// SamoZaDilera.
			checkBoxSamoZa.Checked = false;
			textBoxLimit.Text = "";
			textBoxLimit.ReadOnly = true;
			Lista.Items.Clear();
			// A term shorter than three characters leaves the list empty and pretraz unchanged.
			if (trazi.Length < 3)
				return;
			columnHeaderKategorija.Width = 90;
			int kom = 0;//BROJ KOMPONENTI
			
			// Name match anywhere in the text via LIKE, with the term escaped by ZaLike and
			// results sorted by price.
			string pretraga = "na like '%" + ZaLike(trazi) + "%'";
			DataRow[] redovi = Bazis.dataSetBaza.Tables["kom"].Select(pretraga, "ce asc");
			foreach (DataRow red in redovi)
			{
				string brojic = red["br"].ToString();
				string idic = red["id"].ToString();
				string ic = red["na"].ToString();
				string proiz = red["pr"].ToString();
				string cena = red["ce"].ToString();
				// This local diler hides the static field, so searching does not change the
				// current dealer.
				string diler = red["di"].ToString();
				string glavnagrupa = "";
				// The category is found from the first two characters of the id matched against
				// "grupa" in "sifarnik"; the last match wins, and none gives an empty category.
				string grupa = idic.Substring(0, 2);
				DataRow[] redovizaPodSif = Bazis.dataSetBaza.Tables["sifarnik"].Select("grupa = '" + ZaFilter(grupa) + "'");
				foreach (DataRow red1 in redovizaPodSif)
				{
					glavnagrupa = red1[2].ToString();
				}
				
				decimal ceni = decimal.Parse(cena);
				string cenas = ceni.ToString();
				cenas = cenas.Replace(',', '.');
				if (cenas == "0.00")
					cenas = "bez cene";

				decimal cene = ceni * kurs;
				cene = decimal.Round(cene, 0);

				kom += 1;
				Lista.Items.Add(new ListViewItem(new string[] { brojic, idic, ic, proiz, cenas, cene.ToString(), glavnagrupa, diler }));
			}

			string ukupno = "Ukupno komponenti je " + Bazis.dataSetBaza.Tables["kom"].Rows.Count.ToString();
			if (Lista.Items.Count > 0)
			{
				toolStripStatusLabel2.Text = ukupno + ", a pronađeno je " + kom.ToString();
			}
			else
			{
				toolStripStatusLabel2.Text = ukupno;
			}
			PrikazujeSliku();
			// Search mode is set only after a search of at least three characters has run.
			pretraz = true;
		}
		private void TextBoxPretragaTextChanged(object sender, EventArgs e)
		{
			// Emptying the search box leaves search mode and restores the selected group, if any.
			if (textBoxPretraga.Text == "")
			{
				pretraz = false;
				PuniListu(selekttree, "id", "asc");
				textBoxLimit.ReadOnly = false;
			}
			else
			{
				Pretrazivac();
			}
		}
		private void TextBoxPretragaMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Pretrazivac();
		}
		private void Label2Click(object sender, EventArgs e)
		{
			Pretrazivac();
		}
		private void TextBoxLimitClick(object sender, EventArgs e)
		{
			if (pretraz == true)
			{
				MessageBox.Show("Limit je van funkcije kada je režim pretraživača uključen!");
				return;
			}
		}
		#endregion
		#region NARUCIVANJE
		/// <summary>
		/// Returns true only when the total is not "0", the list has rows, every row has the same
		/// dealer, and that dealer has an email address. Dealers "A", "A", "B" fail at the third
		/// row.
		/// </summary>
		private bool ProveraNarudzbe()
		{
			string pros = "";
			int brojac = 0;
			if (textBoxZbir.Text == "0")
				return false;
			foreach (ListViewItem izabraniItem in ListaDonja.Items)
			{
				string ds = izabraniItem.SubItems[7].Text;
				if (pros != ds && brojac > 0)
				{
					return false;
				}
				brojac += 1;
				pros = ds;
			}
			if (brojac == 0)
				return false;
			// As a side effect diler is set to the common dealer.
			diler = pros;
			bool proveramaila = ProveraMaila(pros);
			if (proveramaila == false)
				return false;
			return true;
		}
		private void LinkLabelNaruciLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Nothing happens while MailFormular.prikazformulara is false; otherwise the dealer
			// rule is checked again before the form opens with the lower list.
			if (MailFormular.prikazformulara == false)
				return;
			if (ListaDonja.Items.Count == 0)
			{
				MessageBox.Show("Nije odabrana nijedna komponenta za poručivanje \n\nMora biti izabrana barem jedna komponenta!\n", "Korpa je prazna", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				bool proveri = ProveraNarudzbe();
				if (proveri == false)
				{
					MessageBox.Show("Da bi poručili neophodno je da sve komponente budu od istog prodavca. \n", "Različiti prodavci", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MailFormular formular = new MailFormular(ListaDonja);
					formular.Show();
				}
			}
		}
		private bool ProveraMaila(string dil)
		{
			// Looks at column 6 of the dealer rows with sed='true'; the last match decides, and an
			// empty value means false.
			string maill="";
			DataRow[] gluredovi1 = Bazis.dataSetBaza.Tables["diler"].Select("ime='" + ZaFilter(dil) + "' and sed='true'");
			foreach (DataRow guRed in gluredovi1)
			{
				maill = guRed[6].ToString();
			}

			if (maill != "")
				return true;
			return false; 
		}
		#endregion

		#region POKAZI SPISAK
		private void IsprazniListuToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Same reset as the "Isprazni listu" link: empty list, zero total, ordering disabled.
			ListaDonja.Items.Clear();
			textBoxZbir.Text = "0";
			linkLabelNaruci.Text = "Poruči mailom";
			linkLabelNaruci.Enabled = false;
			poručiMailomToolStripMenuItem.Enabled = false;
		}

		private void PruToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Opens the order form for a non-empty list without the single-dealer check that
			// LinkLabelNaruciLinkClicked applies.
			if (MailFormular.prikazformulara == false)
				return;
			if (ListaDonja.Items.Count == 0)
			{
				MessageBox.Show("Nije odabrana nijedna komponenta za poručivanje \n\nMora biti izabrana barem jedna komponenta!\n", "Korpa je prazna", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MailFormular formular = new MailFormular(ListaDonja);
				formular.Show();
			}
		}
		#endregion
		#region STAMPANJE
		private void StampanjeToolStripMenuItemClick(object sender, System.EventArgs e)
		{

			// The main form is disabled until the print window raises OpetEnable, which the
			// handler below receives.
			if (TestPritableListView.MainForm.prikazprinta == false)
				return;
			this.Enabled = false;
			string zbirr = textBoxZbir.Text;
			// The stored total uses '.', so it is converted for display under a ',' culture.
			if (DecimalniSeparator == ",")
				zbirr = zbirr.Replace('.', ',');
			string kojacena = "€";
			if (valuta == "dinar")
				kojacena = "din.";
			string ceno = "Ukupna cena: \t" + zbirr + " " + kojacena + "\n\r";
			// The date is the part before the first space of today's culture-formatted value.
			string[] dani1 = DateTime.Today.ToString().Split(' ');
			string hederp = USER_AGENT + " | www.alvoza.example";
			string footerp = "PC Konfyguracija sastavljena na dan " + dani1[0];
			string podnozjep = hederp;
			string donjaprica = ceno;
			TestPritableListView.MainForm sp =
			  new TestPritableListView.MainForm(Lista, ListaDonja, donjaprica, podnozjep, selekttree, footerp);
			sp.OpetEnable += new TestPritableListView.EventZaEnable(this.OpetEnable);
			sp.Show();

		}
		void OpetEnable()
		{
			this.Enabled = true;
		}
		#endregion
		void PaliGasi()
		{
			// The relative file name resolves in the startup folder set by the constructor;
			// without that file nothing happens.
			FileInfo fi = new FileInfo("Alvoza_novi.exe");
			if (fi.Exists == false)
				return;
			MessageBox.Show("Program Alvoza je skinuo dodatak i biće poboljšan     \n\rposle narednog startovanja.\n\nProgram će sad da se restartuje.\n", "Ažuriranje programa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// Application.Exit returns to its caller, so Update.exe is still started from the
			// startup folder.
			Application.Exit();
			string putprograma = (Application.StartupPath + "\\" + "Update.exe");
			System.Diagnostics.Process.Start(putprograma);
		}
		private void ButtonMenjaAdreseClick(object sender, EventArgs e)
		{
			// Toggles the info labels between two fixed contact texts; the button caption shows
			// which one is displayed.
			if (MenjaAdrese == true)
		    {
		        buttonMenjaAdrese.Text = "1";
		        labelAdresa.Text = "adresa: Primerna ulica 1, 00000 Mesto";
		        labelTelefon.Text = "tel: 000/000-001, 000/000-002";
		        MenjaAdrese = false;
			}
		    else
		    {
		        buttonMenjaAdrese.Text = "2";
		        labelAdresa.Text = "adresa: Primerna ulica 2, 00000 Mesto";
		        labelTelefon.Text = "tel: 000/000-003, 000/000-004";
		        MenjaAdrese = true;
		    }
		}
		private void PoručiMailomToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Same behaviour as PruToolStripMenuItemClick; the menu item is enabled only by
			// BazaToolStripMenuItemClick.
			if (MailFormular.prikazformulara == false)
				return;
			if (ListaDonja.Items.Count == 0)
			{
				MessageBox.Show("Nije odabrana nijedna komponenta za poručivanje \n\nMora biti izabrana barem jedna komponenta!\n", "Korpa je prazna", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MailFormular formular = new MailFormular(ListaDonja);
				formular.Show();
			}
			
		}
		private void ListaSelectedIndexChanged(object sender, EventArgs e)
		{
			MenjaPodatke(true);
		}
		/// <summary>
		/// Next sort direction: false gives "asc".
		/// </summary>
		private bool varira = false;
		/// <summary>
		/// True between ItemDrag on the upper list and a drop on either list.
		/// </summary>
		private bool lv1_mdown = false;
		/// <summary>
		/// True means the tree menu's next action expands everything.
		/// </summary>
		private bool razvuci = true;
		/// <summary>
		/// True lists all dealers; false limits PuniListu to diler.
		/// </summary>
		private bool razvuciLista = true;
		/// <summary>
		/// True while the upper list holds search results instead of a group.
		/// </summary>
		private bool pretraz = false;
		private bool MenjaAdrese = false;
		#endregion
		/// <summary>
		/// Database timestamp as "yyyy-MM-dd hh:mm:ss"; VadiDatum fills it, Azurs sends it, and
		/// DatumAzuriranja formats it.
		/// </summary>
		public string up = "";

		private void SamoZaToolStripMenuItemClick(object sender, EventArgs e)
		{
			SamoZaDilera();
		}
		/// <summary>
		/// Flips between all dealers and the current one, then refills the list. Setting Checked
		/// can raise CheckedChanged and run this method again before razvuciLista changes; the
		/// nested call sees the same state, sets the same value and refills, so the result stays
		/// consistent.
		/// </summary>
		private void SamoZaDilera()
		{
			if (razvuciLista == true)
			{
				checkBoxSamoZa.Checked = true;
				razvuciLista = false;
			}
			else
			{
				checkBoxSamoZa.Checked = false;
				razvuciLista = true;
			}
			// PuniListu returns at once when no group has been selected.
			PuniListu(selekttree, "id", "asc");
		}
		private void CheckBoxSamoZaCheckedChanged(object sender, EventArgs e)
		{
			SamoZaDilera();
		}
		private void PodeToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Clears the limit, and subscribes MenjaColumnHedere so a finished settings change
			// reapplies the currency to the lists and total.
			if (Podesavanja.prikazpodes == false)
				return;
			textBoxLimit.Text = "";
			Podesavanja pod = new Podesavanja();
			pod.ZavrsenoAzuriranje += new EventOpaljiva(this.MenjaColumnHedere);
			pod.Show();

		}
		private void SpisakProdavacaToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (Prodavci.prikazprodavaca == false)
				return;
			Prodavci pros = new Prodavci();
			pros.Show();
		}
		private void ListaDonjaSelectedIndexChanged(object sender, EventArgs e)
		{
			MenjaPodatke(false);
		}
		private void ONamaToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (OProgramu.prikazoprogr == false)
				return;
			OProgramu prog = new OProgramu();
			prog.Show();

		}
		private void SponzorToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (Sponzor.prikazsponzora == false)
				return;
			Sponzor spo = new Sponzor();
			spo.Show();
		}
		private void AlvozasLoad(object sender, EventArgs e)
		{
			// Shows the empty-list banner, then opens the configuration passed on the command
			// line, if any.
			PrikazujeSliku();
			if(Start.argument.Length > 0)
			   DupliKlik();
		}
		private void OKupcuToolStripMenuItemClick(object sender, EventArgs e)
		{
			if (OKupcu.prikazokupcu == false)
				return;
			// The customer window opens only when both its guard flag and mail allow it.
			if (mail == false)
				return;
			OKupcu noviK = new OKupcu();
			noviK.Show();
		}
		private void BazaToolStripMenuItemClick(object sender, EventArgs e)
		{
			// Opening the Baza menu re-evaluates ProveraNarudzbe, so the mail-order item matches
			// the basket's current state.
			if (ProveraNarudzbe() == false)
			{
				poručiMailomToolStripMenuItem.Enabled = false;
			}
			else
			{
				poručiMailomToolStripMenuItem.Enabled = true;
			}
		}
	}
}
