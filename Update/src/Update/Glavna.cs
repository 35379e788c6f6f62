using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Utils;
using System.Diagnostics;
namespace Update
{
	class Glavna
	{
		public static void Main(string[] args)
		{
			try
			{
				// The files to swap lie beside Update.exe, whatever folder it was started from.
				Environment.CurrentDirectory = Application.StartupPath;
				// Up to 20 one-second polls; setting ifor to 99 ends the loop once PaliGasi
				// reports done.
				int ifor = 0;
				for(;ifor<20;ifor++)
				{
					Thread.Sleep(1000);
					if(PaliGasi())
						ifor = 99;
					else
						Console.WriteLine("Pokušavam da uradim upgrade...");
				}
			}
			catch
			{
			}
		}

		public static bool PaliGasi()
		{
			bool obrisan = false;
			try
			{
				FileInfo fajl=new FileInfo("Alvoza_bekap.exe");
				FileInfo corrent=new FileInfo("Alvoza.exe");
				FileInfo drugi=new FileInfo("Alvoza_novi.exe");
				// No new file counts as done, so polling stops.
				if(!drugi.Exists)
					return true;
				// Keep a backup until the new file is copied; it is deleted only after the swap
				// succeeds.
				corrent.CopyTo("Alvoza_bekap.exe",true);
				corrent.Delete();
				obrisan = true;
				drugi.CopyTo("Alvoza.exe");
				obrisan = false;
				drugi.Delete();
				fajl.Delete();
				Console.WriteLine("Upgrade uspešan...");
				string fPath = Path.Combine(Application.StartupPath, "Alvoza.exe");
				Process.Start(fPath);
				return true;
			}
			catch(Exception)
			{
				// Failure, e.g. the program still running, makes Main retry next second; a program
				// deleted before the new one was copied comes back from the backup.
				if(obrisan)
					File.Copy("Alvoza_bekap.exe","Alvoza.exe",true);
				return false;
			}


		}

		private Glavna()
		{
		}

	}
}
