/*
 * Argument object carrying one string identifier, DCUAHANGID, and nothing else.
 */
namespace PrintService
{
	public class LayThongTinCuaHangArg
    {
		public string DCUAHANGID { get; set; }
	}
}
