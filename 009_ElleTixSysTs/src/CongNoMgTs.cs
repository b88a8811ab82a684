using DbMapping;

namespace ElleTix.Sys.Ts
{
	/// <summary>Touch debt screen (menu form type 2): the form's view as tiles (ViewFormTs).</summary>
	public class CongNoMgTs : ViewFormTs
	{
		public CongNoMgTs(string title, SFORMRow row) : base(title, row)
		{
		}
	}
}
