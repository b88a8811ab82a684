/*
 * Shows a modal dialog where the user picks one of three connection modes (Firebird server, SQL
 * Server or a local file) and enters the server, account, password and database path. The three
 * radio buttons share one handler that switches which text boxes are editable. The Test and OK
 * buttons both go through CheckDbConnection, which validates the inputs, builds an
 * ElleTix.Db.Database into the public Database field and tries to connect. OK closes the dialog
 * only after a successful connection, so callers can read Database once ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;

namespace App.ConnectionSetup
{
    internal class ConnectionForm : No1Form
    {
        /// <summary>
        /// Typed as object, so readers must cast it to ElleTix.Db.Database. Each call to
        /// CheckDbConnection that passes validation replaces it, even when the connection then
        /// fails.
        /// </summary>
        public object Database;

        public ConnectionForm()
        {
            InitializeComponent();
        }

        private IContainer components = null;
        private RadioButton rdFirebirdServer;
        private RadioButton rdConnectToFile;
        private Panel panel1;
        private Label label1;
        private PictureBox pictureBox1;
        private Button btnOK;
        private Button btnExit;
        private TextBox txtServer;
        private Label label2;
        private Label label3;
        private TextBox txtDatabase;
        private Button btnBrow;
        private Button btnTest;
        private Label label4;
        private TextBox txtUser;
        private Label label5;
        private TextBox txtPassword;
        private Label label6;
        private KryptonPanel kryptonPanel1;
        private RadioButton rdConnectSqlServer;

        /// <summary>
        /// Only the chosen path is copied into txtDatabase. Cancelling the file dialog leaves the
        /// current text unchanged.
        /// </summary>
        private void btnBrow_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Database file (*.fdb)|*.fdb";
            if (!(dlg.ShowDialog() == DialogResult.OK))
            {
                return;
            }
            txtDatabase.Text = dlg.FileName;
        }

        /// <summary>
        /// All three radio buttons are wired to this handler. The server and password boxes are
        /// enabled only for the two server modes. For Firebird, an empty server box is filled with
        /// "localhost".
        /// </summary>
        private void rdConnectToFile_CheckedChanged(object sender, EventArgs e)
        {
            txtServer.Enabled = (rdFirebirdServer.Checked || rdConnectSqlServer.Checked);
            txtPassword.Enabled = (rdFirebirdServer.Checked || rdConnectSqlServer.Checked);
            if (rdFirebirdServer.Checked && txtServer.Text.Trim().Length == 0)
            {
                txtServer.Text = "localhost";
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (!CheckDbConnection())
            {
                return;
            }
            ElleTix.Sys.Msg.ShowInfo("Kết nối thành công!");
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. The empty-server check applies only
        /// to Firebird, and the file-existence check only to file mode.
        /// </summary>
        private bool CheckDbConnection()
        {
            if (rdFirebirdServer.Checked && txtServer.Text.Trim().Length == 0)
            {
                ElleTix.Sys.Msg.ShowWarning("Mời bạn nhập máy chủ!");
                return false;
            }
            if (rdConnectToFile.Checked && !File.Exists(txtDatabase.Text))
            {
                ElleTix.Sys.Msg.ShowWarning("Cơ sở dữ liệu: " + txtDatabase.Text + " không tồn tại!");
                return false;
            }
            // The path is lowercased and passed through LoaiBoDauTiengViet. If the result differs
            // from the lowercased path, the path contains characters that function changes, and
            // the connection is refused.
            string text = ElleTix.Sys.DbUtils.LoaiBoDauTiengViet(txtDatabase.Text.ToLower());
            if (text != txtDatabase.Text.ToLower())
            {
                string[] array = new string[5];
                array[0] = "Dữ liệu đang nằm trong thư mục '";
                array[1] = txtDatabase.Text;
                array[2] = "' có chứa dấu tiếng Việt";
                array[3] = Environment.NewLine;
                array[4] = "Vui lòng đổi tên thư mục hoặc chuyển dữ liệu sang thư mục không có chứa dấu tiếng Việt và thử lại";
                ElleTix.Sys.Msg.ShowWarning(string.Concat(array));
                return false;
            }
            // File mode ignores txtPassword and passes a fixed password string instead.
            this.Database = new ElleTix.Db.Database(txtServer.Text, txtUser.Text, (rdFirebirdServer.Checked || rdConnectSqlServer.Checked) ? txtPassword.Text : "EMBEDDED_DB_PASSWORD", txtDatabase.Text);
            ((ElleTix.Db.Database)this.Database).UsingEmbedded = rdConnectToFile.Checked;
            ((ElleTix.Db.Database)this.Database).IsSqlServer = rdConnectSqlServer.Checked;
            this.Cursor = Cursors.WaitCursor;
            // TryConnect runs on the UI thread, so the wait cursor shows while the form is
            // blocked.
            bool connected = ((ElleTix.Db.Database)this.Database).TryConnect();
            this.Cursor = Cursors.Default;
            if (!connected)
            {
                ElleTix.Sys.Msg.ShowWarning("Không thể kết nối tới cơ sở dữ liệu!");
            }
            return connected;
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog with OK, and this only happens after a
        /// successful connection.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckDbConnection())
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rdConnectToFile starts checked while txtServer and txtPassword start disabled, which
        /// matches what the shared radio handler sets for file mode.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionForm));
            this.rdFirebirdServer = new RadioButton();
            this.rdConnectToFile = new RadioButton();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.btnOK = new Button();
            this.btnExit = new Button();
            this.txtServer = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtDatabase = new TextBox();
            this.btnBrow = new Button();
            this.btnTest = new Button();
            this.label4 = new Label();
            this.txtUser = new TextBox();
            this.label5 = new Label();
            this.txtPassword = new TextBox();
            this.label6 = new Label();
            this.kryptonPanel1 = new KryptonPanel();
            this.rdConnectSqlServer = new RadioButton();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.kryptonPanel1).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // rdFirebirdServer
            this.rdFirebirdServer.AutoSize = true;
            this.rdFirebirdServer.BackColor = Color.Transparent;
            this.rdFirebirdServer.Location = new Point(7, 84);
            this.rdFirebirdServer.Name = "rdFirebirdServer";
            this.rdFirebirdServer.Size = new Size(152, 17);
            this.rdFirebirdServer.TabIndex = 4;
            this.rdFirebirdServer.Text = "Kết nối tới máy chủ Firebird";
            this.rdFirebirdServer.UseVisualStyleBackColor = false;
            this.rdFirebirdServer.CheckedChanged += new EventHandler(this.rdConnectToFile_CheckedChanged);
            // rdConnectToFile
            this.rdConnectToFile.AutoSize = true;
            this.rdConnectToFile.BackColor = Color.Transparent;
            this.rdConnectToFile.Checked = true;
            this.rdConnectToFile.Location = new Point(7, 130);
            this.rdConnectToFile.Name = "rdConnectToFile";
            this.rdConnectToFile.Size = new Size(88, 17);
            this.rdConnectToFile.TabIndex = 6;
            this.rdConnectToFile.TabStop = true;
            this.rdConnectToFile.Text = "Kết nối tới file";
            this.rdConnectToFile.UseVisualStyleBackColor = false;
            this.rdConnectToFile.CheckedChanged += new EventHandler(this.rdConnectToFile_CheckedChanged);
            // panel1
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(461, 78);
            this.panel1.TabIndex = 10;
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label1.Location = new Point(77, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(261, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Thêm mới/sửa thông tin kết nối cơ sở dữ liệu";
            // pictureBox1
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(7, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(64, 64);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // btnOK
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(293, 216);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 29);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "&Chấp nhận";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // btnExit
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Location = new Point(374, 216);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 29);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "&Hủy bỏ";
            this.btnExit.UseVisualStyleBackColor = true;
            // txtServer
            this.txtServer.Enabled = false;
            this.txtServer.Location = new Point(266, 84);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new Size(131, 20);
            this.txtServer.TabIndex = 0;
            // label2
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(209, 87);
            this.label2.Name = "label2";
            this.label2.Size = new Size(51, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Máy chủ:";
            // label3
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(189, 167);
            this.label3.Name = "label3";
            this.label3.Size = new Size(71, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Cơ sở dữ liệu:";
            // txtDatabase
            this.txtDatabase.Location = new Point(266, 164);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new Size(131, 20);
            this.txtDatabase.TabIndex = 3;
            // btnBrow
            this.btnBrow.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBrow.Location = new Point(401, 84);
            this.btnBrow.Name = "btnBrow";
            this.btnBrow.Size = new Size(48, 26);
            this.btnBrow.TabIndex = 7;
            this.btnBrow.Text = "Chọn";
            this.btnBrow.UseVisualStyleBackColor = true;
            this.btnBrow.Click += new EventHandler(this.btnBrow_Click);
            // btnTest
            this.btnTest.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnTest.Location = new Point(401, 118);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(48, 25);
            this.btnTest.TabIndex = 8;
            this.btnTest.Text = "Kết nối";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // label4
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(202, 113);
            this.label4.Name = "label4";
            this.label4.Size = new Size(58, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Tài khoản:";
            // txtUser
            this.txtUser.Location = new Point(266, 110);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(131, 20);
            this.txtUser.TabIndex = 1;
            this.txtUser.Text = "SYSDBA";
            // label5
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(202, 139);
            this.label5.Name = "label5";
            this.label5.Size = new Size(55, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Mật khẩu:";
            // txtPassword
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new Point(266, 136);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(131, 20);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.Text = "masterkey";
            // label6
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.ForeColor = Color.Maroon;
            this.label6.Location = new Point(156, 197);
            this.label6.Name = "label6";
            this.label6.Size = new Size(293, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "(Đường dẫn tới cơ sở dữ liệu không được chứa ký tự có dấu)";
            // kryptonPanel1
            this.kryptonPanel1.Controls.Add(this.rdConnectSqlServer);
            this.kryptonPanel1.Controls.Add(this.label6);
            this.kryptonPanel1.Controls.Add(this.rdFirebirdServer);
            this.kryptonPanel1.Controls.Add(this.label5);
            this.kryptonPanel1.Controls.Add(this.rdConnectToFile);
            this.kryptonPanel1.Controls.Add(this.txtPassword);
            this.kryptonPanel1.Controls.Add(this.btnExit);
            this.kryptonPanel1.Controls.Add(this.label4);
            this.kryptonPanel1.Controls.Add(this.btnOK);
            this.kryptonPanel1.Controls.Add(this.txtUser);
            this.kryptonPanel1.Controls.Add(this.txtServer);
            this.kryptonPanel1.Controls.Add(this.btnTest);
            this.kryptonPanel1.Controls.Add(this.label2);
            this.kryptonPanel1.Controls.Add(this.btnBrow);
            this.kryptonPanel1.Controls.Add(this.label3);
            this.kryptonPanel1.Controls.Add(this.txtDatabase);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(461, 257);
            this.kryptonPanel1.TabIndex = 0;
            // rdConnectSqlServer
            this.rdConnectSqlServer.AutoSize = true;
            this.rdConnectSqlServer.BackColor = Color.Transparent;
            this.rdConnectSqlServer.Location = new Point(7, 107);
            this.rdConnectSqlServer.Name = "rdConnectSqlServer";
            this.rdConnectSqlServer.Size = new Size(173, 17);
            this.rdConnectSqlServer.TabIndex = 5;
            this.rdConnectSqlServer.Text = "Kết nối tới máy chủ SQL Server";
            this.rdConnectSqlServer.UseVisualStyleBackColor = false;
            this.rdConnectSqlServer.CheckedChanged += new EventHandler(this.rdConnectToFile_CheckedChanged);
            // ConnectionForm
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new Size(461, 257);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionAe";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Kết nối cơ sở dữ liệu";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.kryptonPanel1).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
