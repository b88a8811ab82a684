namespace ElleTix.Sys
{
	/// <summary>
	/// Event argument for CustomReportParamControlCreateing event.
	/// </summary>
	public class CustomReportParamControlCreatingArgs
	{
		/// <summary>
		/// ReportID of Setting.
		/// </summary>
		public string ReportID;

		/// <summary>
		/// Name
		/// </summary>
		public string Name;

		/// <summary>
		/// Control type.
		///  In <see cref="ElleTix.Sys.Objects.ReportParamType"/>.
		/// </summary>
		public string ControlType;

		/// <summary>
		/// Table for source control.
		/// </summary>
		public string Table;

		/// <summary>
		/// Note.
		/// </summary>
		public string Note;

		/// <summary>
		/// Control.
		/// If set custom control, set this property.
		/// </summary>
		public INo1Control Control;
	}
}
