/*
 * Declares an empty Reports class that has only a parameterless constructor.
 */
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using FastReport;
using System.Drawing.Imaging;

namespace PrintService
{
	public class Reports
	{
		public Reports(){}
	}
}
