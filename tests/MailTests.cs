using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alvoza;
using Xunit;

public class MailTests
{
	static string Deo(string poruka, string zaglavlje)
	{
		// Deo takes the first blank line after the given header as the start of that MIME part's
		// body. It decodes the text up to the next "--" boundary as base64 UTF-8.
		int p = poruka.IndexOf("\r\n\r\n", poruka.IndexOf(zaglavlje)) + 4;
		return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(poruka.Substring(p, poruka.IndexOf("--", p) - p)));
	}

	[Fact]
	public void PorudzbinaStizeProdavcuSaKonfiguracijomIKupcem()
	{
		string posta = Path.Combine(Path.GetTempPath(), "alvoza-posta-" + Guid.NewGuid().ToString("N"));
		System.Diagnostics.Process smtp = Pomoc.Stub("smtp.py", "2525 " + posta, 2525);
		try
		{
			Alvozas a = Pomoc.Glavni();
			a.TrpaUDonjuListu("1", "Procesori i ploče");
			a.TrpaUDonjuListu("3", "Procesori i ploče");
			// With items 1 and 3 the order link stays disabled. After the second row is removed,
			// the total is recomputed and items 4 and 5 are added, the link is enabled.
			Assert.False(a.linkLabelNaruci.Enabled);
			a.ListaDonja.Items.RemoveAt(1);
			a.textBoxZbir.Text = a.DajCenu().ToString();
			foreach (string br in new[] { "4", "5" })
				a.TrpaUDonjuListu(br, "Procesori i ploče");
			Assert.True(a.linkLabelNaruci.Enabled);
			Pomoc.Zovi(a, "LinkLabelNaruciLinkClicked", a, null);
			MailFormular f = Application.OpenForms.OfType<MailFormular>().Single();
			Assert.Equal(new[] { "Unesite ime i prezime." }, Pomoc.Poruke(() => Pomoc.Klik(f, "ButtonPosaljiClick")));
			Assert.False(Directory.Exists(posta));
			f.textBoxIme.Text = "Đorđe Šćekić";
			f.textBoxMob.Text = "064/111-222";
			f.textBoxMesto.Text = "Čačak";
			f.textBoxAdresa.Text = "Žička 3";
			// The second send with all fields filled shows exactly one message box.
			Assert.Single(Pomoc.Poruke(() => Pomoc.Klik(f, "ButtonPosaljiClick")));
			string poruka = File.ReadAllText(Path.Combine(posta, "1.eml"));
			Assert.StartsWith("X-Rcpt-To: prodaja@kompjuter-centar.example", poruka);
			Assert.Contains("Ukupna cena: 307.9 €", Deo(poruka, "charset=utf-8"));
			string konf = Path.Combine(posta, "porudzbina.konf");
			File.WriteAllText(konf, Deo(poruka, "filename=porudzbina.konf"));
			string[] redovi = Pomoc.Kolona(a.ListaDonja, 3).ToArray();
			a.Close();

			Alvozas prodavac = Pomoc.Glavni(false, konf);
			Assert.Equal(redovi, Pomoc.Kolona(prodavac.ListaDonja, 3));
			Assert.True(Pomoc.Polje<ToolStripMenuItem>(prodavac, "oKupcuToolStripMenuItem").Available);
			OKupcu kupac = new OKupcu();
			Assert.Equal("Đorđe Šćekić\n\n064/111-222\nŽička 3\nČačak", kupac.labelPodaci.Text);
			kupac.Dispose();
			prodavac.Close();
		}
		finally
		{
			smtp.Kill();
			if (Directory.Exists(posta))
				Directory.Delete(posta, true);
		}
	}
}
