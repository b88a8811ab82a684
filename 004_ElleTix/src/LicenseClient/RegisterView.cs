using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Sys;

namespace LicenseClient
{
    /// <summary>
    /// The registration window (IRegister): who the copy is registered to, the machine code, the
    /// key and the dealer. Its controls go to the licence core through GetGuiObjects, in the order
    /// LicenseForm reads them; "Lấy từ máy chủ" raises OnGetDataFromServer.
    /// </summary>
    internal class RegisterView : No1Form, IRegister
    {
        private KryptonPanel pnlMain;
        private Label lblUser, lblCompany, lblKey, lblDealer;
        internal Button btnRegister, btnClose, btnGetMachineCode, btnGetFromServer;
        internal TextBox txtUser, txtCompany, txtMachineCode, txtKey, txtPhone, txtHotline;
        private Label lblMachineCode, lblPhone, lblHotline;
        private GroupBox grpDealer;

        public event EventHandler OnGetDataFromServer;

        public RegisterView()
        {
            InitializeComponent();
            // Called after InitializeComponent, once every control exists and has its place.
            ResizeByFactor();
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.BackColor = Color.Transparent;
            l.Location = new Point(x, y);
            l.Text = text;
            return l;
        }

        private static TextBox NewTextBox(int x, int y, int width)
        {
            TextBox t = new TextBox();
            t.Location = new Point(x, y);
            t.Size = new Size(width, 20);
            return t;
        }

        private void InitializeComponent()
        {
            pnlMain = new KryptonPanel();
            grpDealer = new GroupBox();
            lblUser = NewLabel("Đăng ký cho:", 12, 15);
            txtUser = NewTextBox(110, 12, 300);
            lblCompany = NewLabel("Đơn vị:", 12, 43);
            txtCompany = NewTextBox(110, 40, 300);
            lblMachineCode = NewLabel("Mã máy:", 12, 71);
            txtMachineCode = NewTextBox(110, 68, 210);
            txtMachineCode.ReadOnly = true;
            btnGetMachineCode = new Button();
            btnGetMachineCode.Location = new Point(326, 66);
            btnGetMachineCode.Size = new Size(84, 23);
            btnGetMachineCode.Text = "Lấy mã máy";
            lblKey = NewLabel("Mã đăng ký:", 12, 99);
            txtKey = NewTextBox(110, 96, 300);
            btnGetFromServer = new Button();
            btnGetFromServer.Location = new Point(110, 122);
            btnGetFromServer.Size = new Size(150, 23);
            btnGetFromServer.Text = "Lấy từ máy chủ";
            btnGetFromServer.Click += delegate { if (OnGetDataFromServer != null) OnGetDataFromServer(this, EventArgs.Empty); };
            lblDealer = NewLabel("", 10, 20);
            lblPhone = NewLabel("Điện thoại:", 10, 45);
            txtPhone = NewTextBox(98, 42, 290);
            txtPhone.ReadOnly = true;
            lblHotline = NewLabel("Hỗ trợ:", 10, 71);
            txtHotline = NewTextBox(98, 68, 290);
            txtHotline.ReadOnly = true;
            grpDealer.BackColor = Color.Transparent;
            grpDealer.Controls.AddRange(new Control[] { lblDealer, lblPhone, txtPhone, lblHotline, txtHotline });
            grpDealer.Location = new Point(12, 152);
            grpDealer.Size = new Size(398, 100);
            grpDealer.Text = "Đại lý";
            btnRegister = new Button();
            btnRegister.Location = new Point(254, 262);
            btnRegister.Size = new Size(75, 25);
            btnRegister.Text = "Đăng ký";
            btnClose = new Button();
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(335, 262);
            btnClose.Size = new Size(75, 25);
            btnClose.Text = "Đóng";
            pnlMain.Controls.AddRange(new Control[] { lblUser, txtUser, lblCompany, txtCompany, lblMachineCode, txtMachineCode, btnGetMachineCode,
                lblKey, txtKey, btnGetFromServer, grpDealer, btnRegister, btnClose });
            pnlMain.Dock = DockStyle.Fill;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(422, 299);
            Controls.Add(pnlMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ĐĂNG KÝ BẢN QUYỀN";
        }

        /// <summary>
        /// 0 register button, 1 close button, 2 registered user, 3 company, 4 machine code, 5 key,
        /// 6 machine code caption, 7 machine code button, 8 dealer box, 9 and 10 the dealer's phone
        /// and support captions, 11 and 12 their boxes.
        /// </summary>
        public object[] GetGuiObjects()
        {
            // The positions here are the contract with whoever reads this array by index, so add
            // new entries at the end and never reorder them.
            return new object[] { btnRegister, btnClose, txtUser, txtCompany, txtMachineCode, txtKey, lblMachineCode, btnGetMachineCode,
                grpDealer, lblPhone, lblHotline, txtPhone, txtHotline };
        }

        /// <summary>
        /// p_2 must not be null. When it is empty, only p is shown, and otherwise it follows after
        /// three spaces ("A" and "B" give "A   B"). p_4 goes to the phone box and p_3 to the
        /// support box.
        /// </summary>
        public void UpdateDealer(string p, string p_2, string p_3, string p_4, string p_5)
        {
            grpDealer.Text = "Đại lý: " + p_5;
            lblDealer.Text = p + (p_2.Length > 0 ? "   " + p_2 : "");
            txtPhone.Text = p_4;
            txtHotline.Text = p_3;
        }
    }
}
