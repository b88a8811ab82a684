/*
 * Plain mutable holder pairing a report parameter's descriptive fields with an INo1Control.
 */
using System.Windows.Forms;
namespace ElleTix.Sys
{
	public class CustomReportParamControlCreatingArgs
	{
		public string ReportID;
		public string Name;
		public string ControlType;
		public string Table;
		public string Note;
		public INo1Control Control;
	}
}
