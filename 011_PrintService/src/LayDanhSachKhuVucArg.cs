/*
 * Argument object carrying one string identifier, DCUAHANGID, and nothing else.
 */
namespace PrintService
{
	public class LayDanhSachKhuVucArg
	{
		public string DCUAHANGID { get; set; }

	}
}
