/*
 * Pairs a table name with a field name to identify the column that a foreign-key reference points
 * to.
 */
using ElleTix.Db;
using ElleTix.Utils;
using System.IO.Ports;
using System.Drawing.Imaging;
using DbMapping;
using ElleTix.Designer;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace ElleTix.Sys
{
	/// <summary>
	/// 外键简单类
	/// </summary>
	public class ForeignKey
	{
		public string Table;
		public string Field;
		public ForeignKey(string table, string field)
		{
			this.Table = table;
			this.Field = field;
		}
	}
}
