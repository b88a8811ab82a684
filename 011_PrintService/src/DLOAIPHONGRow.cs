/*
 * Wraps a DLOAIPHONG record with ID, STATUS, NOTE and NAME properties over
 * BaseRow<DLOAIPHONGInfo>, converting each column through ConvertTo on read and storing the raw
 * value on write.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElleTix.Db;
using ElleTix.Utils;
namespace PrintService 
{
    public class DLOAIPHONGRow : BaseRow<DLOAIPHONGInfo>
    {
        public DLOAIPHONGRow(DataRow r) : base(r, "DLOAIPHONG") { }
        public DLOAIPHONGRow() : base("DLOAIPHONG") { }
        /// <summary>
        /// Takes the ID as a string, the same type DBANRow.DLOAIPHONGID returns, so that value can
        /// be used here as is.
        /// </summary>
        public DLOAIPHONGRow(string ID) : base(ID, "DLOAIPHONG") { }
        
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
    }
}
