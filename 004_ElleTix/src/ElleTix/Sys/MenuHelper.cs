/*
 * Declares six table kinds and three interval modes numbered from one.
 */
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Sys
{
	public enum TableType
	{
		TreeMenu,
		Tree,
		TreeMultiChoose,
		ItemCategory,
		ItemCategoryMultiChoose,
		Grid,
	}
	public enum IntervalMode
	{
		/// <summary>
		/// Starting at 1 leaves the default 0 matching no IntervalMode member.
		/// </summary>
		ByDay = 1,
		ByMonth = 2,
		ByYear = 3,
	}
}
