/*
 * Maps one DKHUVUC record onto typed properties over BaseRow<DKHUVUCInfo>; each getter converts
 * its column through ConvertTo and each setter writes the value back raw under the same key. Many
 * column names also occur on DBANRow, and DBANRow holds a DKHUVUCID string, but nothing here
 * copies or syncs values between the two kinds of row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElleTix.Db;
using ElleTix.Utils;
namespace PrintService 
{
    public class DKHUVUCRow : BaseRow<DKHUVUCInfo>
    {
        public DKHUVUCRow(DataRow r) : base(r, "DKHUVUC") { }
        public DKHUVUCRow() : base("DKHUVUC") { }
        /// <summary>
        /// The string ID has the same type as DBANRow.DKHUVUCID, so that value can be passed
        /// straight in.
        /// </summary>
        public DKHUVUCRow(string ID) : base(ID, "DKHUVUC") { }
        
        public string ID
        {
            get { return ConvertTo.String(this["ID"]); }
            set { this["ID"] = value; }
        }

        public int STATUS
        {
            get { return ConvertTo.Int(this["STATUS"]); }
            set { this["STATUS"] = value; }
        }

        public string NOTE
        {
            get { return ConvertTo.String(this["NOTE"]); }
            set { this["NOTE"] = value; }
        }

        public string NAME
        {
            get { return ConvertTo.String(this["NAME"]); }
            set { this["NAME"] = value; }
        }

        /// <summary>
        /// APDUNGNGAYLE and APDUNGCUOITUAN are ints, so callers pick their own test; a stored 2 is
        /// true under != 0 but false under == 1.
        /// </summary>
        public int APDUNGNGAYLE
        {
            get { return ConvertTo.Int(this["APDUNGNGAYLE"]); }
            set { this["APDUNGNGAYLE"] = value; }
        }

        public int APDUNGCUOITUAN
        {
            get { return ConvertTo.Int(this["APDUNGCUOITUAN"]); }
            set { this["APDUNGCUOITUAN"] = value; }
        }

        public string DBANGGIAID
        {
            get { return ConvertTo.String(this["DBANGGIAID"]); }
            set { this["DBANGGIAID"] = value; }
        }

        public string DCUAHANGID
        {
            get { return ConvertTo.String(this["DCUAHANGID"]); }
            set { this["DCUAHANGID"] = value; }
        }

        public string ANHNEN
        {
            get { return ConvertTo.String(this["ANHNEN"]); }
            set { this["ANHNEN"] = value; }
        }

        public int BACKCOLOR
        {
            get { return ConvertTo.Int(this["BACKCOLOR"]); }
            set { this["BACKCOLOR"] = value; }
        }

        /// <summary>
        /// HEIGHT and WIDTH are ints here, unlike the decimal HEIGHT and WIDTH of DBANRow;
        /// assigning one of these into a DBANRow widens the int to decimal without loss.
        /// </summary>
        public int HEIGHT
        {
            get { return ConvertTo.Int(this["HEIGHT"]); }
            set { this["HEIGHT"] = value; }
        }

        public int WIDTH
        {
            get { return ConvertTo.Int(this["WIDTH"]); }
            set { this["WIDTH"] = value; }
        }

        public decimal DONGIA
        {
            get { return ConvertTo.Decimal(this["DONGIA"]); }
            set { this["DONGIA"] = value; }
        }

        public int CACHTINHGIO
        {
            get { return ConvertTo.Int(this["CACHTINHGIO"]); }
            set { this["CACHTINHGIO"] = value; }
        }

        /// <summary>
        /// DENGIO and TUGIO are separate DateTime columns; nothing here checks their order, and as
        /// DateTime neither can hold null.
        /// </summary>
        public DateTime DENGIO
        {
            get { return ConvertTo.Date(this["DENGIO"]); }
            set { this["DENGIO"] = value; }
        }

        public DateTime TUGIO
        {
            get { return ConvertTo.Date(this["TUGIO"]); }
            set { this["TUGIO"] = value; }
        }

        public string DGIATHEOGIOID
        {
            get { return ConvertTo.String(this["DGIATHEOGIOID"]); }
            set { this["DGIATHEOGIOID"] = value; }
        }

        public decimal TIENMOBAN
        {
            get { return ConvertTo.Decimal(this["TIENMOBAN"]); }
            set { this["TIENMOBAN"] = value; }
        }

        /// <summary>
        /// Stores a string of the same type as DBIEUTUONGRow.ID; the setter accepts any string
        /// without looking up that record.
        /// </summary>
        public string DBIEUTUONGID
        {
            get { return ConvertTo.String(this["DBIEUTUONGID"]); }
            set { this["DBIEUTUONGID"] = value; }
        }

        public string DGIAMATHANGID
        {
            get { return ConvertTo.String(this["DGIAMATHANGID"]); }
            set { this["DGIAMATHANGID"] = value; }
        }

        public string DKHOHANGID
        {
            get { return ConvertTo.String(this["DKHOHANGID"]); }
            set { this["DKHOHANGID"] = value; }
        }
    }
}
