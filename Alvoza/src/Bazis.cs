/*
 * Loads the XML database, with its embedded schema, from the program folder into a shared static
 * DataSet.
 */
namespace Alvoza
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	public class Bazis
	{
		public const string FAJL = "baza.xml";
		public static DataSet dataSetBaza;

		public Bazis()
		{
			DataSet ds = new DataSet();
			ds.ReadXml(System.IO.Path.Combine(Application.StartupPath, FAJL), XmlReadMode.ReadSchema);
			dataSetBaza = ds;
		}
	}
}
