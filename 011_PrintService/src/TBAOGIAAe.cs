/*
 * Looks up a unit price for each requested item and returns the prices as rows of an
 * ID/DONGIA/DDONVITINHID table inside an OkResult. GetGia deserializes the JSON text into
 * GetGiaArg. For each "itemId;unitId" entry it reads the item's units from DMATHANGRow, builds the
 * price column name, and reads one decimal. A negative LoaiGia reads the customer's latest
 * order-line price instead. One copied database handle serves every query and is disconnected in
 * finally, even when an exception escapes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Newtonsoft.Json;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;

namespace PrintService
{
    public class TBAOGIAAe
    {
        public BaseResult GetGia(string Data, UserInfo LogUser)
        {
            var _Db = Config.Db.Copy();
            try
            {
                var json = JsonConvert.DeserializeObject<GetGiaArg>(Data);
                var loai = ConvertTo.Int(json.LoaiGia);
                List<String> lstIds = json.lstIds;
                var custid = ConvertTo.String(json.DKHACHHANGID);
                var dt = new DataTable();
                dt.Columns.Add("ID", typeof (string));
                dt.Columns.Add("DONGIA", typeof (Decimal));
                dt.Columns.Add("DDONVITINHID", typeof(string));

                // A null list returns an empty table that still has its three columns.
                if (lstIds != null)
                {
                    foreach(var item in lstIds)
                    {
                        // "A1;U2" yields id A1 and unit U2. Because empty parts are dropped, "A1;"
                        // yields one part, so the unit becomes "", and "A1;null" also becomes "".
                        var _pars = item.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                        var id = _pars[0];
                        var dvtId = _pars.Length == 1 ? "" : _pars[1] == "null" ? "" : _pars[1];

                        string gia = "";
                        // The unit ids compared below (DDONVITINHID, DDONVITINHVUAID,
                        // DDONVITINHLONID) come from this row, read through _Db.
                        var row = new DMATHANGRow(id);
                        row.Db = _Db;
                        // Column is chosen by unit: base unit gives GIABAN, mid unit appends VUA,
                        // large unit LON. Levels 2 to 10 insert the number, e.g. level 3 with the
                        // large unit reads GIABAN3LON; level 1 or any other value keeps plain
                        // GIABAN. A unit that is none of the item's three is priced as the base
                        // unit, as the order lines count it.
                        if (dvtId == "" || row.DDONVITINHID == dvtId || (row.DDONVITINHVUAID != dvtId && row.DDONVITINHLONID != dvtId))
                        {
                            gia = "GIABAN";
                            if(loai != -1)//gia chinh
                            {
                                if (loai > 1 && loai <= 10)
                                    gia += loai.ToString();
                            }
                            
                        }
                        else if (row.DDONVITINHVUAID == dvtId)
                        {
                            gia = "GIABAN";
                            if (loai != -1)//gia chinh
                            {
                                if (loai > 1 && loai <= 10)
                                    gia += loai.ToString();
                            }
                            gia += "VUA";
                        }
                        else if (row.DDONVITINHLONID == dvtId)
                        {
                            gia = "GIABAN";
                            if (loai != -1)//gia chinh
                            {
                                if (loai > 1 && loai <= 10)
                                    gia += loai.ToString();
                            }
                            gia += "LON";
                        }

                        // gia is always set by one of the branches above and is built only from
                        // literals and the integer level, giving names such as GIABAN, GIABAN5 or
                        // GIABAN3VUA.
                        var query = "SELECT " + gia + " FROM DMATHANG WHERE ID = @DMATHANGID";
                        // A negative level discards the column choice and takes DONGIA from the
                        // newest TDONHANGCHITIET line (ordered by TIMECREATED descending) of a
                        // LOAI=0 order. That line must match this customer, item and unit.
                        if(loai < 0)
                        {
                            query = "SELECT FIRST 1 TDONHANGCHITIET.DONGIA FROM TDONHANGCHITIET INNER JOIN TDONHANG ON TDONHANGCHITIET.TDONHANGID = TDONHANG.ID WHERE LOAI=0 AND DKHACHHANGID=@DKHACHHANGID AND DMATHANGID=@DMATHANGID AND DDONVITINHID=@DDONVITINHID ORDER BY TDONHANGCHITIET.TIMECREATED DESC";
                        }
                        var cmd = _Db.GetCommand(query);
                        cmd.Parameters.Add("@DMATHANGID", FbDbType.VarChar).Value = id;
                        // With no unit given, the base unit DDONVITINHID of the item is used as
                        // the parameter.
                        cmd.Parameters.Add("@DDONVITINHID", FbDbType.VarChar).Value = dvtId == "" ? row.DDONVITINHID : dvtId;
                        // All three parameters are added for either query, though the DMATHANG
                        // query uses only @DMATHANGID.
                        cmd.Parameters.Add("@DKHACHHANGID", FbDbType.VarChar).Value = custid;
                        var dr = dt.NewRow();
                        dr["ID"] = id;
                        dr["DONGIA"] = _Db.GetFirstFieldDec(cmd);
                        // The output echoes the unit text as requested, so it stays "" even when
                        // the base unit was used in the query.
                        dr["DDONVITINHID"] = dvtId;
                        dt.Rows.Add(dr);
                    }
                }
                return new OkResult("", "", dt);
            }
            finally
            {
                _Db.Disconnect();
                
            }
        }

       
    }

    /// <summary>
    /// Shape of the JSON argument. lstIds entries are "itemId;unitId", and DKHACHHANGID is used
    /// only by the negative-level query.
    /// </summary>
    class GetGiaArg
    {
        public int LoaiGia { get; set; }
        public List<string> lstIds { get; set; }
        public string DKHACHHANGID { get; set; }
    }
}
