/*
 * Argument object with four string properties and no behaviour: three identifiers and a Server
 * value.
 */
using ElleTix.Db;
using ElleTix.Utils;

namespace PrintService
{
	public class LoadDonHangArg
    {
		public string TDONHANGID { get; set; }
		public string DBANID { get; set; }
		public string DCUAHANGID { get; set; }
		public string Server { get; set; }

	}
}
