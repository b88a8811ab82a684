using System;
using System.ComponentModel;
using System.Data;
using FastReport;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Touch print key of an add/edit form: a tap asks OnReportRequest for the report of its
	/// template (SREPORTTEMPLATEID) and prints the report it gets back.
	/// </summary>
	public class PrintReportTs : TSButton
	{
		public event OnReportRequestHandler OnReportRequest;

		public PrintReportTs()
		{
			Text = "IN";
			Click += new EventHandler(PrintReportTs_Click);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue("")]
		public string SREPORTTEMPLATEID { get; set; } = "";

		private void PrintReportTs_Click(object sender, EventArgs e)
		{
			if (OnReportRequest == null) return;
			DataSet ds;
			Report report = OnReportRequest(SREPORTTEMPLATEID, out ds);
			if (report != null) report.Print();
		}
	}
}
