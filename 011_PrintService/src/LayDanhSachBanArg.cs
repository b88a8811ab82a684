/*
 * Plain property classes with no behaviour. LayDanhSachBanArg carries two string ids and two int
 * settings, and NhomHienThiItemBase groups BanItemBase entries under an id and a name.
 * NhomHienThiItem and BanItem add size, colour, font and position properties to those bases; since
 * items is typed List<BanItemBase>, a group can hold BanItem objects, but their extra properties
 * need a cast to read.
 */
using ElleTix.Utils;
using System.Collections.Generic;

namespace PrintService
{
	public class LayDanhSachBanArg
	{
		public string DCUAHANGID { get; set; }
		public string DKHUVUCID { get; set; }
		public int UITHIETKE { get; set; }
		public int MODE { get; set; }
	}

    public class NhomHienThiItem : NhomHienThiItemBase
    {
		public string backColor { get; set; }
		public string backUrl { get; set; }
		public int width { get; set; }
		public int height { get; set; }
	}

	public class BanItem : BanItemBase
    {
		public string warning { get; set; }
		public int isTable { get; set; }
		public int buttonShape { get; set; }
		public int chairNum { get; set; }
		public int quay { get; set; }
		public string fontName { get; set; }
		/// <summary>
		/// Decimal rather than int, so fractional font sizes such as 10.5 are kept exactly.
		/// </summary>
		public decimal fontSize { get; set; }
		public string foreColor { get; set; }
		public int bold { get; set; }
		public int italic { get; set; }
		public int underline { get; set; }
		public int hasBorder { get; set; }
		public int borderWidth { get; set; }
		public int posX { get; set; }
		public int posY { get; set; }
		public int width { get; set; }
		public int height { get; set; }
		public string backColor { get; set; }
		public string hoverColor { get; set; }
	}

	public class NhomHienThiItemBase
	{
		public string id { get; set; }
		public string name { get; set; }
		public List<BanItemBase> items { get; set; }
	}

	public class BanItemBase
	{
		public string DKHUVUCID { get; set; }
		public bool SuDungTheMoCua { get; set; }
		public bool hasContext { get; set; }
		public string id { get; set; }
		public string name { get; set; }
		public string note { get; set; }
		public string gio { get; set; }
		public string anh { get; set; }
		public TrangThaiBan trangThai { get; set; }
		public string roomAddress { get; set; }
		public string ipCongTacDen { get; set; }
		public int thuTuLed { get; set; }
	}
}
