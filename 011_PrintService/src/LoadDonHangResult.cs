/*
 * Result container for one loaded record: a ParameterInfo settings object, DataSource and MacDinh
 * DataTables, and one row as a key/value dictionary. Two boolean flags, InCheBien and InHoaDon,
 * sit beside payloads of matching names; InCheBienArg holds a list of raw items, each with a MayIn
 * string, an int SoLien and a Data string.
 */
using System.Collections.Generic;

namespace PrintService
{
	public class LoadDonHangResult
    {
		public string ID { get; set; }
		public ParameterInfo Info { get; set; }
		public System.Data.DataTable DataSource { get; set; }
		public Dictionary<string, object> Row { get; set; }
		public bool InCheBien { get; set; }
		public bool InHoaDon { get; set; }
		public InCheBienArg InCheBienData { get; set; }
		public InHoaDonArg InHoaDonData { get; set; }
		public System.Data.DataTable MacDinh { get; set; }
		public string msg { get; set; }
	}

	public class InCheBienArg
	{
		public Dictionary<string, object> ids { get; set; }
		public List<InCheBienItemRaw> items { get; set; }
	}

	public class InCheBienItemRaw
	{
		public string MayIn { get; set; }
		public int SoLien { get; set; }
		public string Data { get; set; }
	}

	public class InHoaDonArg
	{
		public string Logo { get; set; }
		public string LogoCacheTime { get; set; }
		public int SoLien { get; set; }
		public string Data { get; set; }
		public int PrinterSize { get; set; }
	}
}
