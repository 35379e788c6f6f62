/*
 * Keeps settings as string values under one per-user registry key. The Vadi methods copy a stored
 * value, or the caller's default, into a public field. The Snimi methods write straight to the
 * registry and leave the fields unchanged. OpenWith registers the .konf file type for the current
 * user.
 */
namespace Alvoza
{
	using System;
	using Microsoft.Win32;

	public class Register
	{
		const string KLJUC = "Software\\Alvoza";
		public string server = "";
		public string port = "";
		public string user = "";
		public string pass = "";
		public string proxi = "";
		public string kurs = "";
		public string valuta = "";

		/// <summary>
		/// Returns def both when the key is missing and when the value is absent from it.
		/// </summary>
		string Vadi(string ime, string def)
		{
			RegistryKey k = Registry.CurrentUser.OpenSubKey(KLJUC);
			if (k == null)
				return def;
			object o = k.GetValue(ime, def);
			k.Close();
			return o.ToString();
		}
		void Snimi(string ime, string vrednost)
		{
			// CreateSubKey opens the key for writing, creating it on the first save.
			RegistryKey k = Registry.CurrentUser.CreateSubKey(KLJUC);
			k.SetValue(ime, vrednost);
			k.Close();
		}
		/// <summary>
		/// proxi is saved together with these four values but is read on its own by VadiProxy,
		/// which takes its own default.
		/// </summary>
		public void VadiProxyPodatke()
		{
			server = Vadi("server", "");
			port = Vadi("port", "");
			user = Vadi("user", "");
			pass = Vadi("pass", "");
		}
		public void SnimiProxy(string proxi, string server, string port, string user, string pass)
		{
			Snimi("proxi", proxi);
			Snimi("server", server);
			Snimi("port", port);
			Snimi("user", user);
			Snimi("pass", pass);
		}
		public void VadiProxy(string def)
		{
			proxi = Vadi("proxi", def);
		}
		public void VadiKurs(string def)
		{
			kurs = Vadi("kurs", def);
		}
		public void SnimiKurs(string k)
		{
			Snimi("kurs", k);
		}
		public void VadiValutu(string def)
		{
			valuta = Vadi("valuta", def);
		}
		public void SnimiValutu(string v)
		{
			Snimi("valuta", v);
		}
		/// <summary>
		/// Maps .konf to the Alvoza.konf type, whose open command runs putprograma with the opened
		/// file's path as a quoted argument; the empty value name sets each key's default value.
		/// </summary>
		public void OpenWith(string putprograma)
		{
			RegistryKey k = Registry.CurrentUser.CreateSubKey("Software\\Classes\\.konf");
			k.SetValue("", "Alvoza.konf");
			k.Close();
			k = Registry.CurrentUser.CreateSubKey("Software\\Classes\\Alvoza.konf\\shell\\open\\command");
			k.SetValue("", "\"" + putprograma + "\" \"%1\"");
			k.Close();
		}
	}
}
