/*
 * Holds the helpers the test classes share. Glavni resets shared state before building the main
 * window. Polje and Zovi reach private fields and handlers by reflection. Poruke gathers message
 * boxes from a timer while a handler blocks on them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alvoza;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the main window as Start does, with the shipped database beside the test host, and
// reads or closes the message boxes that a handler shows.
static class Pomoc
{
	public static string Izvor(string ime)
	{
		return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ime);
	}

	public static Alvozas Glavni(bool splash = false, params string[] argument)
	{
		// The database is copied over the startup-folder copy on every call, so data changed by
		// one test does not carry into the next.
		File.Copy(Izvor(Bazis.FAJL), Path.Combine(Application.StartupPath, Bazis.FAJL), true);
		// With throwOnMissingSubKey false, the key is deleted if it exists and nothing happens if
		// it does not, so each window starts from default settings.
		Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Alvoza", false);
		Start.argument = argument;
		Alvozas.mail = false;
		// Customer fields are static and outlive a window, so they are cleared here before the
		// next window reads them.
		Alvozas.ime = Alvozas.fixni = Alvozas.mob = Alvozas.adresa = Alvozas.mesto = null;
		Alvozas a = new Alvozas(splash);
		a.Show();
		// DoEvents lets the shown form handle its pending messages before the test touches its
		// controls.
		Application.DoEvents();
		return a;
	}

	// Starts a stand-in from stubs/ and waits until it listens on the port.
	public static System.Diagnostics.Process Stub(string skripta, string argumenti, int port)
	{
		string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
		System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("python3", "\"" + Path.Combine(stubs, skripta) + "\" " + argumenti);
		psi.UseShellExecute = false;
		System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi);
		for (int i = 0; i < 100; i++)
		{
			try
			{
				new System.Net.Sockets.TcpClient("127.0.0.1", port).Close();
				return p;
			}
			catch (System.Net.Sockets.SocketException)
			{
				System.Threading.Thread.Sleep(100);
			}
		}
		throw new Exception(skripta + " did not start");
	}

	public static T Polje<T>(object o, string ime)
	{
		// If the field does not exist, GetField returns null and this line throws
		// NullReferenceException.
		return (T)o.GetType().GetField(ime, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}

	public static object Zovi(object o, string metoda, params object[] args)
	{
		MethodInfo m = o.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
		try
		{
			return m.Invoke(o, args);
		}
		catch (TargetInvocationException e)
		{
			// Rethrowing the inner exception lets a test see the handler's own exception instead
			// of the reflection wrapper.
			throw e.InnerException;
		}
	}

	public static void Klik(object o, string metoda)
	{
		Zovi(o, metoda, o, EventArgs.Empty);
	}

	public static TreeNode Cvor(Alvozas a, params string[] put)
	{
		TreeNodeCollection nodes = a.tree.Nodes;
		TreeNode n = null;
		foreach (string s in put)
		{
			// The string indexer looks nodes up by Name and returns null for an unknown key, so
			// the next step throws.
			n = nodes[s];
			nodes = n.Nodes;
		}
		return n;
	}

	public static void Izaberi(ListView lista, int i)
	{
		// Focus and a single selection are set together, as a user click would set them.
		lista.Items[i].Focused = true;
		lista.SelectedItems.Clear();
		lista.Items[i].Selected = true;
	}

	public static List<string> Kolona(ListView lista, int kolona)
	{
		return lista.Items.Cast<ListViewItem>().Select(s => s.SubItems[kolona].Text).ToList();
	}

	// Runs the action and closes every message box and print preview it shows, returning the
	// message boxes' texts.
	public static List<string> Poruke(Action a)
	{
		List<string> poruke = new List<string>();
		// A Windows Forms timer ticks on the UI thread's message loop, which a modal message box
		// keeps pumping, so Tick runs while a() is still blocked.
		Timer t = new Timer();
		t.Interval = 100;
		t.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
			{
				if (f is PrintPreviewDialog)
					f.Close();
				// A form counts as a message box only if it has a private msgbox_text field. Other
				// forms, including an already closed preview, are skipped.
				FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				if (tekst == null)
					continue;
				poruke.Add((string)tekst.GetValue(f));
				f.Close();
			}
		};
		t.Start();
		try
		{
			a();
		}
		finally
		{
			t.Stop();
		}
		return poruke;
	}
}
