using DbMapping;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Touch stock screen (menu form type 7): the form's view as tiles (ViewFormTs). As TonKho does
	/// for ITonKhoSupport, the form's code class (CLASSNAME) gets this screen when it is an
	/// ITonKhoSupportTs.
	/// </summary>
	public class TonKhoTs : ViewFormTs
	{
		public TonKhoTs(string title, SFORMRow row) : base(title, row)
		{
			if (row.CLASSNAME.Length > 0)
			{
				object obj = Config.GetCodeRunner(row.CLASSNAME);
				if (obj is ITonKhoSupportTs) ((ITonKhoSupportTs)obj).SetTonKhoTs(this);
				else TsMsg.ShowWarning("Đối tượng '" + row.CLASSNAME + "' phải kế thừa từ ITonKhoSupportTs");
			}
		}
	}
}
