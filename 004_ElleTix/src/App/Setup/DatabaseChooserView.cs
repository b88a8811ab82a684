using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElleTix.Db;
using ElleTix.Sys;

namespace App.Setup
{
    /// <summary>
    /// The database chooser (IChonDuLieu) that MiraRix.OnCreateChonDuLieuDialog returns: the saved
    /// databases, add (App.ConnectionSetup.ConnectionForm) and remove, a new empty database, and
    /// "don't show again"; DatabaseConnectionSetup does the work.
    /// </summary>
    internal class DatabaseChooserView : Form, IChonDuLieu
    {
        private ListBox databaseList;
        private Button chooseButton;
        private Button addButton;
        private Button removeButton;
        private Button newButton;
        private Button closeButton;
        private CheckBox dontShowCheck;
        private Label adminLabel;

        public event EventHandler TaoDuLieuTrang;
        public event EventHandler KhongHienThiLanSauClick;
        public event OnChonDuLieuHandler OnChonDuLieu;
        public event EventHandler SaveData;

        public DatabaseChooserView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            databaseList = new ListBox { Name = "lstDatabase", Location = new Point(12, 12), Size = new Size(360, 160), TabIndex = 0 };
            databaseList.DoubleClick += delegate { Choose(); };
            databaseList.FormattingEnabled = true;
            databaseList.Format += delegate (object sender, ListControlConvertEventArgs e)
            {
                Database db = (Database)e.ListItem;
                e.Value = db.DatabaseName + " (" + (db.UsingEmbedded ? "nhúng" : db.ServerName) + ")";
            };
            chooseButton = new Button { Name = "btnChon", Text = "Chọn", Location = new Point(385, 12), Size = new Size(120, 26), TabIndex = 1 };
            chooseButton.Click += delegate { Choose(); };
            addButton = new Button { Name = "btnThem", Text = "Thêm...", Location = new Point(385, 44), Size = new Size(120, 26), TabIndex = 2 };
            addButton.Click += delegate { AddDatabase(); };
            removeButton = new Button { Name = "btnXoa", Text = "Xóa", Location = new Point(385, 76), Size = new Size(120, 26), TabIndex = 3 };
            removeButton.Click += delegate { RemoveDatabase(); };
            newButton = new Button { Name = "btnTaoMoi", Text = "Tạo dữ liệu trắng", Location = new Point(385, 108), Size = new Size(120, 26), TabIndex = 4 };
            newButton.Click += delegate { if (TaoDuLieuTrang != null) TaoDuLieuTrang(this, EventArgs.Empty); };
            closeButton = new Button { Name = "btnDong", Text = "Đóng", Location = new Point(385, 146), Size = new Size(120, 26), TabIndex = 5, DialogResult = DialogResult.Cancel };
            dontShowCheck = new CheckBox { Name = "chkKhongHienThi", Text = "Không hiển thị lần sau", Location = new Point(12, 180), Size = new Size(200, 20), TabIndex = 6 };
            dontShowCheck.Click += delegate { if (KhongHienThiLanSauClick != null) KhongHienThiLanSauClick(this, EventArgs.Empty); };
            adminLabel = new Label { Name = "lblPhanQuyen", Text = "Chạy chương trình với quyền Admin để lưu danh sách", Location = new Point(215, 182), Size = new Size(290, 18) };
            Controls.AddRange(new Control[] { databaseList, chooseButton, addButton, removeButton, newButton, closeButton, dontShowCheck, adminLabel });
            AcceptButton = chooseButton;
            CancelButton = closeButton;
            ClientSize = new Size(517, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DatabaseChooserView";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Chọn dữ liệu";
        }

        private void Choose()
        {
            // With nothing selected, SelectedItem is null and the user gets a warning; no event is
            // raised.
            Database db = databaseList.SelectedItem as Database;
            if (db == null)
            {
                Msg.ShowWarning("Mời bạn chọn dữ liệu");
                return;
            }
            if (OnChonDuLieu != null) OnChonDuLieu(db);
        }

        private void AddDatabase()
        {
            App.ConnectionSetup.ConnectionForm form = new App.ConnectionSetup.ConnectionForm();
            // If the connection form is cancelled, the list stays as it is and nothing is saved.
            if (form.ShowDialog() != DialogResult.OK) return;
            AddNewDatabase((Database)form.Database);
            // Raised after the list has changed, so a handler reading GetDatabases sees the new
            // database.
            if (SaveData != null) SaveData(this, EventArgs.Empty);
        }

        private void RemoveDatabase()
        {
            // SelectedIndex is -1 when nothing is selected; nothing is removed and nothing is
            // saved.
            if (databaseList.SelectedIndex < 0) return;
            databaseList.Items.RemoveAt(databaseList.SelectedIndex);
            if (SaveData != null) SaveData(this, EventArgs.Empty);
        }

        public void SetKhongHienThiLanSau(bool value) { dontShowCheck.Checked = value; }
        public void SetPhanQuyenWin7Visible(bool visible) { adminLabel.Visible = visible; }
        public object GetKhongHienThiLanSau() { return dontShowCheck.Checked; }

        public void LoadDatabases(List<Database> databases)
        {
            databaseList.Items.Clear();
            foreach (Database db in databases) databaseList.Items.Add(db);
            // The first database is preselected, so Enter (the AcceptButton) or "Chọn" opens it at
            // once.
            if (databaseList.Items.Count > 0) databaseList.SelectedIndex = 0;
        }

        public List<Database> GetDatabases()
        {
            List<Database> list = new List<Database>();
            foreach (Database db in databaseList.Items) list.Add(db);
            return list;
        }

        public void AddNewDatabase(Database db)
        {
            // Items.Add returns the new item's index. Selecting it makes the added database the
            // one that Choose picks.
            databaseList.SelectedIndex = databaseList.Items.Add(db);
        }
    }
}
