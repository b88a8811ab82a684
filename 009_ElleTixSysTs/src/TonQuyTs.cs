using DbMapping;

namespace ElleTix.Sys.Ts
{
	/// <summary>Touch cash-fund screen (menu form types 4 and 9): the form's view as tiles (ViewFormTs), titled Tồn quỹ.</summary>
	public class TonQuyTs : ViewFormTs
	{
		public TonQuyTs(SFORMRow row) : base("Tồn quỹ", row)
		{
		}
	}
}
