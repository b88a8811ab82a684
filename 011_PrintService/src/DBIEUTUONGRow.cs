/*
 * Exposes a DBIEUTUONG record over BaseRow<DBIEUTUONGInfo>: ID, STATUS, NOTE and NAME convert
 * their columns as in the other row classes, while ANH is read as a byte array through
 * ConvertTo.Array.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElleTix.Db;
using ElleTix.Utils;
namespace PrintService 
{
    public class DBIEUTUONGRow : BaseRow<DBIEUTUONGInfo>
    {
        public DBIEUTUONGRow(DataRow r) : base(r, "DBIEUTUONG") { }
        public DBIEUTUONGRow() : base("DBIEUTUONG") { }
        public DBIEUTUONGRow(string ID) : base(ID, "DBIEUTUONG") { }
        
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
        /// A byte[] compares by reference with ==, so check for a change in ANH by comparing
        /// contents.
        /// </summary>
        public byte[] ANH
        {
            get { return ConvertTo.Array(this["ANH"]); }
            set { this["ANH"] = value; }
        }
    }
}
