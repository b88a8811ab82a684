/*
 * Bundles a column row with a column name and a reference column ID, all filled in by the
 * constructor and left publicly writable.
 */
using System.Windows.Forms;
using Microsoft.Win32;

using DbMapping;
using ElleTix.Utils;
using ElleTix.PluginHelper;

using ComponentFactory.Krypton.Toolkit;

namespace ElleTix.Sys {
	public class ViewParam {
		public SCOLUMNRow colRow;
		public string RefCoumnID;
		public string colName;
		/// <summary>
		/// The name comes before the reference ID, so two string arguments passed in the wrong
		/// order still compile.
		/// </summary>
		public ViewParam(SCOLUMNRow colRow,string colName, string RefCoumnID){
			this.colRow = colRow;
			this.colName = colName;
			this.RefCoumnID = RefCoumnID;
		}
	}
}
