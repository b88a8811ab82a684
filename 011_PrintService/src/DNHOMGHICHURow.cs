using System;
using System.Data;
using ElleTix.Db;
using ElleTix.Utils;
namespace PrintService 
{
    /// <summary>
    /// Typed wrapper over one record of the DNHOMGHICHU table (note group), one property per column of DNHOMGHICHUInfo.
    /// </summary>
    public class DNHOMGHICHURow : BaseRow<DNHOMGHICHUInfo>
    {
        /// <summary>
        /// Each constructor passes the table name to BaseRow: wrap an existing DataRow, start a new
        /// record, or one given by ID.
        /// </summary>
        public DNHOMGHICHURow(DataRow r) : base(r, "DNHOMGHICHU") { }
        public DNHOMGHICHURow() : base("DNHOMGHICHU") { }
        public DNHOMGHICHURow(string ID) : base(ID, "DNHOMGHICHU") { }

        public string ID
        {
            // Getters convert on every read; setters store the value as given.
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
        /// The property name is also the column key; renaming one without the other breaks the
        /// mapping.
        /// </summary>
        public int CHONNHIEU
        {
            get { return ConvertTo.Int(this["CHONNHIEU"]); }
            set { this["CHONNHIEU"] = value; }
        }
    }
}
