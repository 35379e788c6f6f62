using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Alvoza;
using Xunit;

public class AzuriranjeTests
{
	[Fact]
	public void AzuriranjeSaSajtaMenjaBazuPaKazeDaJeAzurna()
	{
		Process sajt = Pomoc.Stub("sajt.py", "--port 18085", 18085);
		try
		{
			Alvozas a = Pomoc.Glavni();
			// These are the values SnimiProxy writes, so the update request goes to the stub.
			new Register().SnimiProxy("1", "127.0.0.1", "18085", "", "");
			Assert.Empty(Pomoc.Poruke(() => Pomoc.Klik(a, "AzuriranjeToolStripMenuItemClick")));
			Assert.Equal("1. VI 2007.", Pomoc.Polje<Label>(a, "labelDatum").Text);
			Assert.Equal(18, Bazis.dataSetBaza.Tables["kom"].Rows.Count);
			Register reg = new Register();
			reg.VadiKurs("");
			Assert.Equal("79.90", reg.kurs);
			a.tree.SelectedNode = Pomoc.Cvor(a, "Monitori");
			Assert.Equal("Ukupno komponenti je 18, a u izabranoj grupi 4", a.toolStripStatusLabel1.Owner.Items[1].Text);
			// A data update leaves no Alvoza_novi.exe beside the executable.
			Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Alvoza_novi.exe")));

			// A second click against the same server reports the database as up to date.
			Assert.Contains("Baza je sa ažuriranim podacima", Pomoc.Poruke(() => Pomoc.Klik(a, "AzuriranjeToolStripMenuItemClick"))[0]);
			Assert.True(Down.Prikazana);
			a.Close();
		}
		finally
		{
			sajt.Kill();
		}
	}

	[Fact]
	public void SajtKojiSeAzuriraDaje503()
	{
		Process sajt = Pomoc.Stub("sajt.py", "--port 18086 --503", 18086);
		try
		{
			Alvozas a = Pomoc.Glavni();
			new Register().SnimiProxy("1", "127.0.0.1", "18086", "", "");
			Assert.Contains("Baza se upravo ažurira!", Pomoc.Poruke(() => Pomoc.Klik(a, "AzuriranjeToolStripMenuItemClick"))[0]);
			// The 503 reply leaves the 15 rows loaded at startup untouched.
			Assert.Equal(15, Bazis.dataSetBaza.Tables["kom"].Rows.Count);
			a.Close();
		}
		finally
		{
			sajt.Kill();
		}
	}

	[Fact]
	public void UpdateZamenjujeProgramNovim()
	{
		string folder = Path.Combine(Path.GetTempPath(), "alvoza-update-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		File.WriteAllText(Path.Combine(folder, "Alvoza.exe"), "stari");
		File.WriteAllText(Path.Combine(folder, "Alvoza_novi.exe"), "novi");
		string bio = Environment.CurrentDirectory;
		// PaliGasi works in the current directory, so the test switches it to a fresh temp folder
		// holding both program files and restores it in finally.
		Environment.CurrentDirectory = folder;
		try
		{
			Type glavna = Type.GetType("Update.Glavna, Update");
			// The new file locked: the program it was to replace stays.
			using (File.Open(Path.Combine(folder, "Alvoza_novi.exe"), FileMode.Open, FileAccess.Read, FileShare.None))
				Assert.False((bool)glavna.GetMethod("PaliGasi").Invoke(null, null));
			Assert.Equal("stari", File.ReadAllText(Path.Combine(folder, "Alvoza.exe")));
			// Once the lock is released, the call swaps the files and leaves neither the new file
			// nor a backup behind.
			glavna.GetMethod("PaliGasi").Invoke(null, null);
			Assert.Equal("novi", File.ReadAllText(Path.Combine(folder, "Alvoza.exe")));
			Assert.False(File.Exists(Path.Combine(folder, "Alvoza_novi.exe")));
			Assert.False(File.Exists(Path.Combine(folder, "Alvoza_bekap.exe")));
		}
		finally
		{
			Environment.CurrentDirectory = bio;
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void ProcUtilsNabrajaProcesePokreceKadaNijeUpaljen()
	{
		Assert.Contains(Utils.ProcUtils.GetRunningProcesses(null), p => p.Id == Process.GetCurrentProcess().Id);
		string znak = Path.Combine(Path.GetTempPath(), "alvoza-pokrenut-" + Guid.NewGuid().ToString("N"));
		string skripta = znak + ".sh";
		File.WriteAllText(skripta, "#!/bin/sh\ntouch " + znak + "\n");
		Process.Start("chmod", "+x " + skripta).WaitForExit();
		// The script is not running, so ActivateWindow starts it. The script only touches the
		// marker file, which is polled up to 50 times at 100 ms, five seconds in all; /bin/sh and
		// chmod tie this test to Unix.
		Utils.ProcUtils.ActivateWindow(skripta);
		for (int i = 0; i < 50 && !File.Exists(znak); i++)
			System.Threading.Thread.Sleep(100);
		Assert.True(File.Exists(znak));
		File.Delete(znak);
		File.Delete(skripta);
	}
}
