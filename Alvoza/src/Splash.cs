/*
 * Borderless startup window showing the program name that closes itself 1.5 seconds after creation
 * unless it was opened from the menu; a click closes it in either case.
 */
namespace Alvoza
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class Splash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelNaziv;
		private System.Windows.Forms.Label labelPoruka;
		private System.Windows.Forms.Timer timerSplash;
		private System.ComponentModel.IContainer components = null;
		private bool frommenu;

		public Splash(bool frommenu)
		{
			this.frommenu = frommenu;
			InitializeComponent();
			timerSplash.Start();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelNaziv = new System.Windows.Forms.Label();
			this.labelPoruka = new System.Windows.Forms.Label();
			this.timerSplash = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// labelNaziv
			// 
			this.labelNaziv.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.labelNaziv.ForeColor = System.Drawing.Color.Maroon;
			this.labelNaziv.Location = new System.Drawing.Point(12, 30);
			this.labelNaziv.Name = "labelNaziv";
			this.labelNaziv.Size = new System.Drawing.Size(336, 40);
			this.labelNaziv.TabIndex = 0;
			this.labelNaziv.Text = Alvozas.USER_AGENT;
			this.labelNaziv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPoruka
			// 
			this.labelPoruka.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0xEE)));
			this.labelPoruka.Location = new System.Drawing.Point(12, 90);
			this.labelPoruka.Name = "labelPoruka";
			this.labelPoruka.Size = new System.Drawing.Size(336, 40);
			this.labelPoruka.TabIndex = 1;
			this.labelPoruka.Text = "Cenovnik računarskih komponenti\n© PC Sklop grupa, 2007";
			this.labelPoruka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerSplash
			// 
			this.timerSplash.Interval = 1500;
			this.timerSplash.Tick += new System.EventHandler(this.TimerSplashTick);
			// 
			// Splash
			// 
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.ClientSize = new System.Drawing.Size(360, 160);
			this.Controls.Add(this.labelNaziv);
			this.Controls.Add(this.labelPoruka);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Splash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Click += new System.EventHandler(this.SplashClick);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void TimerSplashTick(object sender, EventArgs e)
		{
			// Stopped at once, so the tick fires only one time.
			timerSplash.Stop();
			if (frommenu == false)
				this.Close();
		}
		private void SplashClick(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
