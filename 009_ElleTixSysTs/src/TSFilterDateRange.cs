using System.Drawing;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Date-range filter of the touch screens: FilterDateRange (from/to dates, the preset menu,
	/// FromDate/ToDate and TuNgay/DenNgay) in the touch screens' larger type.
	/// </summary>
	public class TSFilterDateRange : FilterDateRange
	{
		public TSFilterDateRange()
		{
			this.Font = new Font("Tahoma", 12F, FontStyle.Bold);
		}
	}
}
