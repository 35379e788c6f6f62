/*
 * Entry point: keeps the command-line arguments in Start.argument for later use and runs an
 * Alvozas window as the main form on an STA thread, as Windows Forms requires.
 */
namespace Alvoza
{
	using System;
	using System.Windows.Forms;

	public class Start
	{
		public static string[] argument = new string[0];

		[STAThread]
		public static void Main(string[] args)
		{
			argument = args;
			Application.EnableVisualStyles();
			Application.Run(new Alvozas(true));
		}
	}
}
