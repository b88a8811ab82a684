/*
 * Carries a new column's name, caption, search flag and cancel flag, defaulting to searchable.
 */
namespace ElleTix.Sys
{
	public class ColumnCreatingArgs
	{
		public bool Cancel;
		public string ColumnName;
		public string Caption;
		public bool AllowSearch;

		public ColumnCreatingArgs()
		{
			Cancel = false;
			ColumnName = "";
			Caption = "";
			AllowSearch = true;
		}
	}
}
