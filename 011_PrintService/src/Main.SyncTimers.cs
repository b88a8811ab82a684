/*
 * Runs the form's sync countdowns, the device scan, password change and debug toggle. Two timers
 * count a shared counter (UploadTick, DownloadTick) down by one per tick and show the remaining
 * time on a label. At zero each timer switches itself off and calls UploadDuLieu or
 * DownloadDuLieu. A third timer collects DBAN rows that have an IPTHIETBI and hands them to a
 * BackgroundWorker, which calls ThucHienMoPhong for each one; that timer stays off until the
 * worker completes. PrepareCommand reads a table's column list from the Firebird system tables to
 * build matching INSERT and UPDATE commands.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NHttp;
using ElleTix.Db;
using ElleTix.Sys;
using FirebirdSql.Data.FirebirdClient;
using System.ComponentModel;
using Microsoft.Win32.TaskScheduler;

namespace PrintService
{
    public partial class Main : Form
    {
        /// <summary>
        /// Sets the download label and progress bar from any thread, routing each write through
        /// Invoke when the control reports InvokeRequired. The bar value is the integer percentage
        /// idx*100/total: idx 3 of total 8 gives 37, and any idx above total is clamped to 100.
        /// </summary>
        void SetDownloadStatus(string text, int idx, int total)
        {
            if (lblDownloadStatus.InvokeRequired)
            {
                lblDownloadStatus.Invoke(new MethodInvoker(() => {
                    lblDownloadStatus.Text = text;
                }));
            }
            else lblDownloadStatus.Text = text;
            // A total of zero or less leaves the bar unchanged, which also keeps the percentage
            // from dividing by zero.
            if (total > 0)
            {
                if (prDownload.InvokeRequired)
                {
                    prDownload.Invoke(new MethodInvoker(() => {
                        prDownload.Value = idx > total ? 100 : idx * 100 / total;
                    }));
                }
                else prDownload.Value = idx > total ? 100 : idx * 100 / total;
            }
        }
        /// <summary>
        /// Works like SetDownloadStatus but on the upload label and bar. The text always changes,
        /// and the bar changes only when total is positive: idx 5 of 20 gives 25, and an idx past
        /// total gives 100.
        /// </summary>
        void SetUploadStatus(string text, int idx, int total)
        {
            if (lblUploadStatus.InvokeRequired)
            {
                lblUploadStatus.Invoke(new MethodInvoker(() => {
                    lblUploadStatus.Text = text;
                }));
            }
            else lblUploadStatus.Text = text;
            if (total > 0)
            {
                if (prUpload.InvokeRequired)
                {
                    prUpload.Invoke(new MethodInvoker(() => {
                        prUpload.Value = idx > total ? 100 : idx * 100 / total;
                    }));
                }
                else prUpload.Value = idx > total ? 100 : idx * 100 / total;
            }
        }
      
        void PrepareCommand(Database Db, string table, out FbCommand insertCommand, out FbCommand updateCommand)
        {
            string fields = "";
            string fieldParams = "";
            string fieldSets = "";
            // Turns each column's Firebird type code and subtype into a type name such as INTEGER,
            // DECIMAL(p, s) or VARCHAR(n). Character lengths come from dividing the byte length by
            // the charset's bytes per character, and system columns are excluded through
            // RDB$SYSTEM_FLAG. Only FIELD_NAME and FIELD_TYPE are read below.
            string sql = @"SELECT
  RF.RDB$FIELD_NAME FIELD_NAME,
  CASE F.RDB$FIELD_TYPE
    WHEN 7 THEN
      CASE F.RDB$FIELD_SUB_TYPE
        WHEN 0 THEN 'SMALLINT'
        WHEN 1 THEN 'NUMERIC(' || F.RDB$FIELD_PRECISION || ', ' || (-F.RDB$FIELD_SCALE) || ')'
        WHEN 2 THEN 'DECIMAL(' || F.RDB$FIELD_PRECISION || ', ' || (-F.RDB$FIELD_SCALE) || ')'
      END
    WHEN 8 THEN
      CASE F.RDB$FIELD_SUB_TYPE
        WHEN 0 THEN 'INTEGER'
        WHEN 1 THEN 'NUMERIC('  || F.RDB$FIELD_PRECISION || ', ' || (-F.RDB$FIELD_SCALE) || ')'
        WHEN 2 THEN 'DECIMAL('  || F.RDB$FIELD_PRECISION || ', ' || (-F.RDB$FIELD_SCALE) || ')'
      END
    WHEN 9 THEN 'QUAD'
    WHEN 10 THEN 'FLOAT'
    WHEN 12 THEN 'DATE'
    WHEN 13 THEN 'TIME'
    WHEN 14 THEN 'CHAR(' || (TRUNC(F.RDB$FIELD_LENGTH / CH.RDB$BYTES_PER_CHARACTER)) || ') '
    WHEN 16 THEN
      CASE F.RDB$FIELD_SUB_TYPE
        WHEN 0 THEN 'BIGINT'
        WHEN 1 THEN 'NUMERIC(' || F.RDB$FIELD_PRECISION || ', ' || (-F.RDB$FIELD_SCALE) || ')'
        WHEN 2 THEN 'DECIMAL(' || F.RDB$FIELD_PRECISION || ', ' || (-F.RDB$FIELD_SCALE) || ')'
      END
    WHEN 27 THEN 'DOUBLE'
    WHEN 35 THEN 'TIMESTAMP'
    WHEN 37 THEN 'VARCHAR(' || (TRUNC(F.RDB$FIELD_LENGTH / CH.RDB$BYTES_PER_CHARACTER)) || ')'
    WHEN 40 THEN 'CSTRING' || (TRUNC(F.RDB$FIELD_LENGTH / CH.RDB$BYTES_PER_CHARACTER)) || ')'
    WHEN 45 THEN 'BLOB_ID'
    WHEN 261 THEN 'BLOB SUB_TYPE ' || F.RDB$FIELD_SUB_TYPE
    ELSE 'RDB$FIELD_TYPE: ' || F.RDB$FIELD_TYPE || '?'
  END FIELD_TYPE,
  IIF(COALESCE(RF.RDB$NULL_FLAG, 0) = 0, NULL, 'NOT NULL') FIELD_NULL,
  CH.RDB$CHARACTER_SET_NAME FIELD_CHARSET,
  DCO.RDB$COLLATION_NAME FIELD_COLLATION,
  COALESCE(RF.RDB$DEFAULT_SOURCE, F.RDB$DEFAULT_SOURCE) FIELD_DEFAULT,
  F.RDB$VALIDATION_SOURCE FIELD_CHECK,
  RF.RDB$DESCRIPTION FIELD_DESCRIPTION
FROM RDB$RELATION_FIELDS RF
JOIN RDB$FIELDS F ON (F.RDB$FIELD_NAME = RF.RDB$FIELD_SOURCE)
LEFT OUTER JOIN RDB$CHARACTER_SETS CH ON (CH.RDB$CHARACTER_SET_ID = F.RDB$CHARACTER_SET_ID)
LEFT OUTER JOIN RDB$COLLATIONS DCO ON ((DCO.RDB$COLLATION_ID = F.RDB$COLLATION_ID) AND (DCO.RDB$CHARACTER_SET_ID = F.RDB$CHARACTER_SET_ID))
WHERE (RF.RDB$RELATION_NAME = @TABLENAME) AND (COALESCE(RF.RDB$SYSTEM_FLAG, 0) = 0)
ORDER BY RF.RDB$FIELD_POSITION;";
            // Both commands start with empty text so parameters can be added while the column
            // lists are being built; their SQL is set only after the loop.
            insertCommand = Db.GetCommand("");
            updateCommand = Db.GetCommand("");
            FbCommand tableCommand = Db.GetCommand(sql);
            tableCommand.Parameters.Add("@TABLENAME", FbDbType.VarChar).Value = table;
            // The lookup command is disposed as soon as its result table is filled, since only the
            // DataTable is used afterwards.
            DataTable dt = Db.GetTable(tableCommand);
            tableCommand.Dispose();
            foreach (DataRow r in dt.Rows)
            {
                // Names read from the system tables are trimmed before use. For columns ID and
                // NAME the loop yields fields "ID,NAME", params "@ID,@NAME" and sets
                // "ID=@ID,NAME=@NAME".
                string fieldname = r["FIELD_NAME"].ToString().Trim();
                string fieldtype = r["FIELD_TYPE"].ToString().Trim();
                if (fields.Length > 0) fields += ",";
                if (fieldParams.Length > 0) fieldParams += ",";
                if (fieldSets.Length > 0) fieldSets += ",";
                fields += fieldname;
                fieldParams += "@" + fieldname;
                fieldSets += fieldname + "=@" + fieldname;
                insertCommand.Parameters.Add("@" + fieldname, DbTypeFromType(fieldtype));
                updateCommand.Parameters.Add("@" + fieldname, DbTypeFromType(fieldtype));
            }
            insertCommand.CommandText = "INSERT INTO " + table + " (" + fields + ") VALUES (" + fieldParams + ")";
            updateCommand.CommandText = "UPDATE " + table + " SET " + fieldSets + " WHERE ID=@ID";
        }
        /// <summary>
        /// Maps a type name from PrepareCommand's query to a parameter type by prefix: INTEGER to
        /// Integer, DECIMAL to Decimal, BIGINT to BigInt, TIMESTAMP to TimeStamp and any BLOB to
        /// Binary. Every other name, including SMALLINT, NUMERIC, DATE and CHAR, falls through to
        /// VarChar.
        /// </summary>
        FbDbType DbTypeFromType(string type)
        {
            if (type.StartsWith("INT"))
                return FbDbType.Integer;
            else
                if (type.StartsWith("DECIMAL"))
                return FbDbType.Decimal;
            else
                if (type.StartsWith("BIGINT"))
                return FbDbType.BigInt;
            else
                if (type.StartsWith("TIMESTAMP"))
                return FbDbType.TimeStamp;
            else
                if (type.StartsWith("BLOB"))
                return FbDbType.Binary;
            else
                return FbDbType.VarChar;
        }
        
        /// <summary>
        /// Maps a .NET type to a Firebird column type and returns it with a leading space, so it
        /// can follow a column name directly. For example typeof(decimal) gives " decimal(18,2)",
        /// and any unlisted type, string included, gives " varchar(255)".
        /// </summary>
        string GetDataTypeString(Type type)
        {
            string ret = "varchar(255)";
            if (type == typeof(Int32))
            {
                ret = "integer";
            }
            else if (type == typeof(Int64))
            {
                ret = "bigint";
            }
            else if (type == typeof(decimal))
            {
                ret = "decimal(18,2)";
            }
            else if (type == typeof(DateTime))
            {
                ret = "timestamp";
            }
            else if (type == typeof(byte[]))
            {
                ret = "blob sub_type 1";
            }
            return " " + ret;
        }

        /// <summary>
        /// While UploadTick is above zero, each tick counts it down by one and shows what remains.
        /// At zero the timer is turned off before UploadDuLieu is called, so later ticks cannot
        /// start another upload from this handler.
        /// </summary>
        void trmUpload_Tick(object sender, EventArgs e)
        {
            if (UploadTick == 0)
            {
                trmUpload.Enabled = false;
                if (lblUpload.InvokeRequired)
                {
                    lblUpload.Invoke(new MethodInvoker(() => {
                        lblUpload.Text = "Tải dữ liệu...";
                    }));
                }
                else lblUpload.Text = "Tải dữ liệu...";
                UploadDuLieu();
            }
            else
            {
                UploadTick--;
                if (lblUpload.InvokeRequired)
                {
                    lblUpload.Invoke(new MethodInvoker(() => {
                        // The "n0" format shows the count as a whole number with group separators.
                        lblUpload.Text = "Đẩy lên sau " + UploadTick.ToString("n0") + "s";
                    }));
                }
                else lblUpload.Text = "Đẩy lên sau " + UploadTick.ToString("n0") + "s";
            }
        }
        void trmDownload_Tick(object sender, EventArgs e)
        {
            // Counts down like trmUpload_Tick but ends by calling DownloadDuLieu, and shows the
            // remainder as minutes and seconds.
            if (DownloadTick == 0)
            {
                trmDownload.Enabled = false;
                if (lblDownload.InvokeRequired)
                {
                    lblDownload.Invoke(new MethodInvoker(() => {
                        lblDownload.Text = "Tải dữ liệu...";
                    }));
                }
                else lblDownload.Text = "Tải dữ liệu...";
                DownloadDuLieu();
            }
            else
            {
                DownloadTick--;
                // Splits the remaining count into minutes and seconds. 125 gives 2 and 5, shown as
                // 2'5s; 45 gives 0 minutes, so the minute part is dropped and it shows 45s.
                int downloadTickMinutes = DownloadTick / 60;
                int downloadTickSeconds = DownloadTick - downloadTickMinutes * 60;
                string downloadTickString = downloadTickMinutes > 0 ? downloadTickMinutes.ToString() + "'" : "";
                downloadTickString += downloadTickSeconds.ToString() + "s";
                if (lblDownload.InvokeRequired)
                {
                    lblDownload.Invoke(new MethodInvoker(() => {
                        lblDownload.Text = "Tải về sau " + downloadTickString;
                    }));
                }
                else lblDownload.Text = "Tải về sau " + downloadTickString;
            }
        }
        /// <summary>
        /// Turns the timer off first and turns it back on only when there is nothing to hand off,
        /// when an error is caught, or when the worker completes, so scans never overlap. If
        /// chkThietBi is unchecked the method returns with the timer left off.
        /// </summary>
        void trmThietBi_Tick(object sender, EventArgs e)
        {
            trmThietBi.Enabled = false;
            if (!chkThietBi.Checked) return;
            // Works on Config.Db.Copy() rather than Config.Db itself, and disconnects that copy in
            // the finally block on every path.
            Database Db = Config.Db.Copy();
            try
            {
                List<DataMoBan> lsdldt = new List<DataMoBan>();
                using (FbCommand cmd = Db.GetCommand(""))
                {
 
                    // Selects this store's DBAN rows (matched on DCUAHANGID) that have an
                    // IPTHIETBI and no TDONHANGID. It also excludes rows that a TDONHANG row
                    // points at when that row has LOAI 0, DATHANHTOAN unset or zero, and the same
                    // store.
                    cmd.CommandText = @"SELECT DISTINCT ID, NAME, DCUAHANGID, IPTHIETBI FROM DBAN WHERE COALESCE(TDONHANGID, '') = '' AND COALESCE(IPTHIETBI, '') <> ''
            AND NOT EXISTS (SELECT * FROM TDONHANG WHERE DBANID = DBAN.ID AND TDONHANG.LOAI = 0 AND COALESCE(DATHANHTOAN, 0) = 0 AND TDONHANG.DCUAHANGID = @DCUAHANGID)
            AND DBAN.DCUAHANGID = @DCUAHANGID";
                    cmd.Parameters.Add("@DCUAHANGID", FbDbType.VarChar).Value = DCUAHANGID;
                    DataTable dt = Db.GetTable(cmd);
                    foreach (DataRow dr in dt.Rows)
                    {
                        DBANRow row = new DBANRow(dr);
                        // The query already drops empty IPTHIETBI values, so this check repeats
                        // that rule on the loaded row.
                        if (row.IPTHIETBI.Length > 0)
                        {
                            lsdldt.Add(new DataMoBan { ip =  row.IPTHIETBI, DBANID = row.ID});
                        }
                    }

                    if (lsdldt.Count > 0)
                    {
                        // The worker is created and wired on first need and reused on later ticks;
                        // the DataMoBan list is passed as its argument.
                        if (bwOpen == null)
                        {
                            bwOpen = new BackgroundWorker();
                            bwOpen.RunWorkerCompleted += bwOpen_RunWorkerCompleted;
                            bwOpen.DoWork += bwOpen_DoWork;
                        }
                        bwOpen.RunWorkerAsync(lsdldt);

                    }
                    else
                    {
                        trmThietBi.Enabled = true;
                    }
   
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the product name and the timer is turned back on, so
                // the next tick tries again.
                Shared.Log(Application.ProductName + Environment.NewLine + ex.Message);
                trmThietBi.Enabled = true;
            }
            finally
            {
                Db.Disconnect();
            }
        }
        /// <summary>
        /// Runs when the worker ends, with or without an error, and turns the device timer back on
        /// for the next scan.
        /// </summary>
        void bwOpen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            trmThietBi.Enabled = true;
        }
        /// <summary>
        /// Runs on the worker thread and handles each DataMoBan in turn, using a separate Config.Db
        /// copy per item that is disconnected afterwards. An exception for one item is logged and
        /// the loop continues, so one failing device does not stop the others.
        /// </summary>
        void bwOpen_DoWork(object sender, DoWorkEventArgs e)
        {
            List<DataMoBan> arrMoban = e.Argument as List<DataMoBan>;
            foreach (DataMoBan moban in arrMoban)
            {
                Database db = Config.Db.Copy();
                try
                {
                    string tmess;
                    // ThucHienMoPhong is called with true and reports back through tmess; an empty
                    // message means nothing is written to the file.
                    ThucHienMoPhong(db, true, moban, out tmess);

                    if (tmess.Length > 0)
                    {
                        try
                        {
                            // Each entry gets a header line and db.DbDateTime formatted as
                            // dd/MM/yyyy HH:mm:ss, and is appended to switch_scan.txt in the
                            // current working directory. A failed write is only logged.
                            tmess = Environment.NewLine + "---Switch scan" + Environment.NewLine + db.DbDateTime.ToString("'Time: 'dd/MM/yyyy HH:mm:ss") + "Message: " + tmess;
                            File.AppendAllText(Directory.GetCurrentDirectory() + "\\switch_scan.txt", Environment.NewLine + tmess);
                        }
                        catch (Exception ex)
                        {
                            Shared.Log(Application.ProductName + Environment.NewLine + ex.Message);
                        }
                    }
                    

                }
                catch (Exception ex)
                {
                    Shared.Log(Application.ProductName + Environment.NewLine + ex.Message);
                }
                finally
                {
                    db.Disconnect();
                }

            }
        }
        /// <summary>
        /// Opens XacNhanMatKhau with ThoatUngDung off and clears this form's TopLevel while the
        /// dialog is open. Only on OK, the Shared.Md5 result of the typed text replaces TEXTVALUE
        /// in the SCONFIG row named MatKhau. A message is then shown and the application exits.
        /// </summary>
        void btnDoiMatKhau_Click(object sender, EventArgs e)
        {
            XacNhanMatKhau f = new XacNhanMatKhau();
            f.FormClosed += MatKhauFormClosed;
            f.Text = "ĐỔI MẬT KHẨU";
            f.ThoatUngDung = false;
            TopLevel = false;
            if (f.ShowDialog() == DialogResult.OK)
            {
                pass = Shared.Md5(f.txtPass.Text);
                using (FbCommand cmd = Config.Db.GetCommand("UPDATE SCONFIG SET TEXTVALUE=@TEXTVALUE WHERE NAME='MatKhau'"))
                {
                    cmd.Parameters.Add("@TEXTVALUE", FbDbType.VarChar).Value = pass;
                    cmd.ExecuteNonQuery();
                }
                Msg.ShowInfo("Đã đổi mật khẩu, vui lòng chạy lại dịch vụ");
                Application.Exit();
            }
        }
        /// <summary>
        /// Undoes the TopLevel change made in btnDoiMatKhau_Click and shows this form again,
        /// whatever result the dialog closed with.
        /// </summary>
        void MatKhauFormClosed(object sender, FormClosedEventArgs e)
        {
            TopLevel = true;
            Show();
        }

        /// <summary>
        /// Sets Shared.WriteDebug to match the checkbox each time it changes.
        /// </summary>
        void chkLog_CheckedChanged(object sender, EventArgs e)
        {
            Shared.WriteDebug = chkLog.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
