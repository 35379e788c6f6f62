/*
 * Form that downloads a zipped database and, optionally, a new program executable, showing
 * progress as it goes. Kreni sets an optional proxy from Register, downloads through Skini,
 * extracts baza.xml over the local copy and reloads it with new Bazis(). ZaSponzora runs a Sponzor
 * form in a separate Application.Run loop. gotovo and the sponzor reference let whichever of the
 * two finishes first close the other.
 */
namespace Alvoza
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.IO.Compression;
	using System.Net;
	using System.Windows.Forms;

	public class Down : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.ProgressBar progressBarSkidanje;
		/// <summary>
		/// Cleared on Load and set again on close, so it is false while a Down form is open.
		/// </summary>
		public static bool Prikazana = true;
		private Sponzor sponzor;
		private bool gotovo = false;

		public Down()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelStatus = new System.Windows.Forms.Label();
			this.progressBarSkidanje = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// labelStatus
			// 
			this.labelStatus.Location = new System.Drawing.Point(12, 12);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(316, 20);
			this.labelStatus.TabIndex = 0;
			this.labelStatus.Text = "Proveravam da li postoji nova baza...";
			// 
			// progressBarSkidanje
			// 
			this.progressBarSkidanje.Location = new System.Drawing.Point(12, 40);
			this.progressBarSkidanje.Name = "progressBarSkidanje";
			this.progressBarSkidanje.Size = new System.Drawing.Size(316, 20);
			this.progressBarSkidanje.TabIndex = 1;
			// 
			// Down
			// 
			this.ClientSize = new System.Drawing.Size(340, 75);
			this.ControlBox = false;
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.progressBarSkidanje);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Down";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Ažuriranje";
			this.Load += new System.EventHandler(this.DownLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DownFormClosed);
			this.ResumeLayout(false);
		}
		#endregion

		private void DownLoad(object sender, EventArgs e)
		{
			Prikazana = false;
		}
		private void DownFormClosed(object sender, FormClosedEventArgs e)
		{
			Prikazana = true;
			gotovo = true;
			// The sponsor form runs in its own Application.Run loop, so its Close is posted with
			// BeginInvoke. The handle check skips a sponsor form that has no handle yet.
			if (sponzor != null && sponzor.IsHandleCreated)
				sponzor.BeginInvoke(new MethodInvoker(sponzor.Close));
		}

		public void ZaSponzora()
		{
			// No sponsor form is started once the download has finished.
			if (Sponzor.prikazsponzora == false || gotovo)
				return;
			Sponzor s = new Sponzor();
			s.Shown += new EventHandler(this.SponzorShown);
			Application.Run(s);
		}
		private void SponzorShown(object sender, EventArgs e)
		{
			sponzor = (Sponzor)sender;
			// Handles the case where the download finished before Shown fired: the sponsor form
			// closes at once.
			if (gotovo)
				sponzor.Close();
		}

		public void Kreni(string putzipa, string putanjaUpdatea)
		{
			WebClient wc = new WebClient();
			Register reg = new Register();
			reg.VadiProxy("0");
			// Only a stored proxi value of "1" turns the proxy on.
			if (reg.proxi == "1")
			{
				reg.VadiProxyPodatke();
				WebProxy proxy = new WebProxy(reg.server + ":" + reg.port);
				proxy.Credentials = CredentialCache.DefaultCredentials;
				// A non-empty user name replaces the default credentials with explicit ones.
				if (reg.user != "")
					proxy.Credentials = new NetworkCredential(reg.user, reg.pass);
				wc.Proxy = proxy;
			}
			labelStatus.Text = "Preuzimam novu bazu...";
			string zip = Path.Combine(Path.GetTempPath(), "alvoza_baza.zip");
			Skini(wc, putzipa, zip);
			ZipArchive arhiva = ZipFile.OpenRead(zip);
			// The true argument lets the extracted baza.xml overwrite the existing file in the
			// program folder.
			arhiva.GetEntry(Bazis.FAJL).ExtractToFile(Path.Combine(Application.StartupPath, Bazis.FAJL), true);
			arhiva.Dispose();
			File.Delete(zip);
			// Reloads Bazis.dataSetBaza from the freshly extracted file.
			new Bazis();
			// A path of "0" means no program update is downloaded.
			if (putanjaUpdatea != "0")
			{
				labelStatus.Text = "Preuzimam novu verziju programa...";
				Skini(wc, putanjaUpdatea, Path.Combine(Application.StartupPath, "Alvoza_novi.exe"));
			}
			this.Close();
		}
		void Skini(WebClient wc, string url, string fajl)
		{
			wc.Headers.Add("user-agent", Alvozas.USER_AGENT);
			Stream ulaz = wc.OpenRead(url);
			long ukupno = 0;
			// A missing or unparsable Content-Length leaves ukupno at 0, which turns off the
			// progress updates below.
			long.TryParse(wc.ResponseHeaders["Content-Length"], out ukupno);
			FileStream izlaz = File.Create(fajl);
			byte[] bafer = new byte[8192];
			long skinuto = 0;
			int n;
			while ((n = ulaz.Read(bafer, 0, bafer.Length)) > 0)
			{
				izlaz.Write(bafer, 0, n);
				skinuto += n;
				if (ukupno > 0)
					progressBarSkidanje.Value = (int)(skinuto * 100 / ukupno);
				// Lets the form repaint and respond while the blocking read loop runs.
				Application.DoEvents();
			}
			izlaz.Close();
			ulaz.Close();
		}
	}
}
