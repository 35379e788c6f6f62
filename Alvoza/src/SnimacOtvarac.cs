/*
 * Saves a ListView as UTF-8 text, one tab-separated line per item, with an optional leading buyer
 * line marked by KUPAC. Otvarac loads such files back, putting the items into a list and the buyer
 * into the static fields of Alvozas.
 */
namespace Alvoza
{
	using System;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	public class SnimacOtvarac
	{
		const string KUPAC = "#kupac";

		public void Snimac(ListView lista, string fajl, bool sakupcem, string ime, string fixni, string mob, string adresa, string mesto)
		{
			StreamWriter sw = new StreamWriter(fajl, false, Encoding.UTF8);
			if (sakupcem)
				sw.WriteLine(string.Join("\t", new string[] { KUPAC, ime, fixni, mob, adresa, mesto }));
			foreach (ListViewItem stavka in lista.Items)
			{
				string[] kolone = new string[stavka.SubItems.Count];
				for (int i = 0; i < kolone.Length; i++)
					kolone[i] = stavka.SubItems[i].Text;
				sw.WriteLine(string.Join("\t", kolone));
			}
			sw.Close();
		}

		public void Otvarac(ListView lista, string fajl)
		{
			Alvozas.mail = false;
			StreamReader sr = new StreamReader(fajl, Encoding.UTF8);
			string red;
			while ((red = sr.ReadLine()) != null)
			{
				if (red == "")
					continue;
				string[] kolone = red.Split('\t');
				// Only a marker line with exactly six fields counts as the buyer; any other line,
				// including a malformed marker line, becomes a list item. Loaded items are
				// appended to whatever the list already holds.
				if (kolone[0] == KUPAC && kolone.Length == 6)
				{
					Alvozas.mail = true;
					Alvozas.ime = kolone[1];
					Alvozas.fixni = kolone[2];
					Alvozas.mob = kolone[3];
					Alvozas.adresa = kolone[4];
					Alvozas.mesto = kolone[5];
				}
				else
					lista.Items.Add(new ListViewItem(kolone));
			}
			sr.Close();
		}
	}
}
