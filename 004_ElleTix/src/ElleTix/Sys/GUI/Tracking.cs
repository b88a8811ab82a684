using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;

namespace ElleTix.Sys.GUI
{
    /// <summary>
    /// Lịch sử tương tác: the history of what the users did (STRACKING, written by Config.Track
    /// when LuuVetLichSuThaoTac is on), for a date range and one user or all, newest first.
    /// </summary>
    public class Tracking : No1UserControl
    {
        /// <summary>
        /// Indexed by the LOAI value. A value outside 0–6 shows an empty type.
        /// </summary>
        private static readonly string[] modes = { "Thêm mới", "Sửa", "Xóa", "Đăng nhập", "Đăng nhập sai", "Đăng xuất", "Khác" };
        private KryptonPanel pnlTop;
        internal FilterDateRange dateRange;
        internal ComboBox cboUser;
        internal Button btnView;
        internal DataGridView grTracking;

        public Tracking()
        {
            InitializeComponent();
            DateTime today = DateTime.Today;
            dateRange.TuNgay = today.AddDays(-7);
            dateRange.DenNgay = today;
            // Only users with STATUS 30 are offered as a filter.
            DataTable users = Config.Db.GetTable("SELECT ID, USERNAME FROM SUSER WHERE STATUS = 30 ORDER BY USERNAME");
            DataRow all = users.NewRow();
            // The empty ID stands for all users. LoadData adds no user condition when the value is
            // empty.
            all["ID"] = "";
            all["USERNAME"] = "(Tất cả người dùng)";
            users.Rows.InsertAt(all, 0);
            cboUser.DisplayMember = "USERNAME";
            cboUser.ValueMember = "ID";
            cboUser.DataSource = users;
            // This runs after DataSource is set, so the first load covers the last seven days for
            // all users.
            LoadData();
        }

        private void InitializeComponent()
        {
            pnlTop = new KryptonPanel();
            dateRange = new FilterDateRange();
            cboUser = new ComboBox();
            btnView = new Button();
            grTracking = new DataGridView();
            pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grTracking).BeginInit();
            SuspendLayout();
            dateRange.Location = new Point(5, 5);
            cboUser.DropDownStyle = ComboBoxStyle.DropDownList;
            cboUser.Location = new Point(dateRange.Right + 10, 6);
            cboUser.Size = new Size(180, 21);
            btnView.Location = new Point(cboUser.Right + 10, 5);
            btnView.Size = new Size(75, 23);
            btnView.Text = "Xem";
            btnView.Click += new EventHandler(btnView_Click);
            pnlTop.Controls.AddRange(new Control[] { dateRange, cboUser, btnView });
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = Math.Max(dateRange.Height, 23) + 10;
            grTracking.AllowUserToAddRows = false;
            grTracking.AllowUserToDeleteRows = false;
            grTracking.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grTracking.BackgroundColor = Color.White;
            grTracking.Dock = DockStyle.Fill;
            grTracking.ReadOnly = true;
            grTracking.RowHeadersVisible = false;
            grTracking.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Controls.Add(grTracking);
            Controls.Add(pnlTop);
            Name = "Tracking";
            Size = new Size(700, 400);
            pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grTracking).EndInit();
            ResumeLayout(false);
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>Reads the entries of the chosen range and user.</summary>
        public void LoadData()
        {
            FbCommand cmd = Config.Db.GetCommand("SELECT T.NGAY, U.USERNAME, T.LOAI, T.NAME, T.NOTE, D.DESCRIPTION FROM STRACKING T LEFT JOIN SUSER U ON U.ID = T.USERCREATEDID LEFT JOIN STABLEDESC D ON D.ID = T.STABLEDESCID WHERE T.NGAY >= @TUNGAY AND T.NGAY < @DENNGAY");
            cmd.Parameters.Add("@TUNGAY", FbDbType.TimeStamp).Value = dateRange.TuNgay.Date;
            // The upper bound is exclusive at the midnight after DenNgay, so the whole last day is
            // included. Day D to day E reads NGAY ≥ D 00:00 and NGAY < (E+1) 00:00.
            cmd.Parameters.Add("@DENNGAY", FbDbType.TimeStamp).Value = dateRange.DenNgay.Date.AddDays(1);
            string user = ConvertTo.String(cboUser.SelectedValue);
            if (user.Length > 0)
            {
                // This must be appended before the ORDER BY added below, or the SQL is invalid.
                cmd.CommandText += " AND T.USERCREATEDID = @USERID";
                cmd.Parameters.Add("@USERID", FbDbType.VarChar).Value = user;
            }
            cmd.CommandText += " ORDER BY T.NGAY DESC";
            DataTable source = Config.Db.GetTable(cmd);
            // The rows are copied into a table with display headers so that LOAI shows as text
            // rather than as a number.
            DataTable dt = new DataTable();
            dt.Columns.Add("Thời gian", typeof(DateTime));
            dt.Columns.Add("Người dùng");
            dt.Columns.Add("Loại");
            dt.Columns.Add("Thao tác");
            dt.Columns.Add("Nội dung");
            dt.Columns.Add("Bảng dữ liệu");
            foreach (DataRow r in source.Rows)
            {
                int mode = ConvertTo.Int(r["LOAI"]);
                dt.Rows.Add(r["NGAY"], r["USERNAME"], mode >= 0 && mode < modes.Length ? modes[mode] : "", r["NAME"], r["NOTE"], r["DESCRIPTION"]);
            }
            grTracking.DataSource = dt;
            // The format takes effect because column 0 is typed DateTime. It has to be set after
            // DataSource, once the columns exist.
            grTracking.Columns[0].DefaultCellStyle.Format = "dd/MM/yyyy HH:mm:ss";
        }
    }
}
