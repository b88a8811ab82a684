using System.Windows.Forms;
using ElleTix.Sys;
using TXTextControl;
using ElleTix.Utils;

namespace ElleTix.Report
{
	/// <summary>
	/// One row found in a template; positions are offsets in the text, Fields lists contained field
	/// names.
	/// </summary>
	internal class RtfRow
	{
		public int BeginPos;
		public int EndPos;
		public System.Collections.Generic.List<string> Fields = new System.Collections.Generic.List<string>();
	}

	/// <summary>
	/// Rows are kept in the order they are added.
	/// </summary>
	internal class RtfTable
	{
		public System.Collections.Generic.List<RtfRow> Rows = new System.Collections.Generic.List<RtfRow>();
	}
}
