/*
 * Wraps a DNHOMHIENTHI record over BaseRow<DNHOMHIENTHIInfo>, reading each column through
 * ConvertTo and writing values back raw. Beyond ID, STATUS, NOTE and NAME it carries one extra
 * column, DBIEUTUONGID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElleTix.Db;
using ElleTix.Utils;
namespace PrintService 
{
    public class DNHOMHIENTHIRow : BaseRow<DNHOMHIENTHIInfo>
    {
        public DNHOMHIENTHIRow(DataRow r) : base(r, "DNHOMHIENTHI") { }
        public DNHOMHIENTHIRow() : base("DNHOMHIENTHI") { }
        public DNHOMHIENTHIRow(string ID) : base(ID, "DNHOMHIENTHI") { }
        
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
        /// Same string type as DBIEUTUONGRow.ID and as the DBIEUTUONGID on DKHUVUCRow; the setter
        /// does not check that such a record exists.
        /// </summary>
        public string DBIEUTUONGID
        {
            get { return ConvertTo.String(this["DBIEUTUONGID"]); }
            set { this["DBIEUTUONGID"] = value; }
        }
    }
}
