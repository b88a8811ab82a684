/*
 * Gives a DLOAIHINHKHUYENMAI record just ID, STATUS, NOTE and NAME as typed properties on
 * BaseRow<DLOAIHINHKHUYENMAIInfo>; each getter converts the raw column through ConvertTo and each
 * setter stores the value under the same key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElleTix.Db;
using ElleTix.Utils;
namespace PrintService 
{
    public class DLOAIHINHKHUYENMAIRow : BaseRow<DLOAIHINHKHUYENMAIInfo>
    {
        public DLOAIHINHKHUYENMAIRow(DataRow r) : base(r, "DLOAIHINHKHUYENMAI") { }
        public DLOAIHINHKHUYENMAIRow() : base("DLOAIHINHKHUYENMAI") { }
        /// <summary>
        /// The ID is compared as text, so "01" and "1" are different IDs.
        /// </summary>
        public DLOAIHINHKHUYENMAIRow(string ID) : base(ID, "DLOAIHINHKHUYENMAI") { }
        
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
