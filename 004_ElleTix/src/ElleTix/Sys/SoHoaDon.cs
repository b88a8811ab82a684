using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ElleTix.Sys
{
    /// <summary>
    /// The numbering template of an invoice (the "Số hóa đơn" page of the system configuration):
    /// the template with its parts explained and the number it gives today (DbUtils.GenSoHoaDon's
    /// rules). Value is the template chosen.
    /// </summary>
    internal class SoHoaDon : No1Form
    {
        private KryptonPanel pnlMain;
        private Label lblTitle, lblHint, lblSample;
        internal TextBox txtTemplate;
        private Button btnOK, btnCancel;

        public SoHoaDon(string value, string title)
        {
            InitializeComponent();
            lblTitle.Text = title;
            // Set after InitializeComponent wires TextChanged, so the sample appears at once. An
            // empty value leaves the text unchanged and the sample blank.
            txtTemplate.Text = value;
            ResizeByFactor();
        }

        public string Value { get { return txtTemplate.Text.Trim(); } }

        private void InitializeComponent()
        {
            pnlMain = new KryptonPanel();
            lblTitle = new Label();
            txtTemplate = new TextBox();
            lblHint = new Label();
            lblSample = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            pnlMain.SuspendLayout();
            SuspendLayout();
            lblTitle.AutoSize = true;
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Location = new Point(12, 12);
            txtTemplate.Location = new Point(12, 32);
            txtTemplate.Size = new Size(340, 20);
            txtTemplate.TextChanged += new EventHandler(txtTemplate_TextChanged);
            lblHint.BackColor = Color.Transparent;
            lblHint.Location = new Point(12, 60);
            lblHint.Size = new Size(340, 42);
            lblHint.Text = "(yyyy), (yy): năm; (MM): tháng; (dd): ngày; (*****): số thứ tự, mỗi dấu * là một chữ số. Ví dụ: HD(yy)(MM)-(*****)";
            lblSample.AutoSize = true;
            lblSample.BackColor = Color.Transparent;
            lblSample.Location = new Point(12, 106);
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(196, 130);
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "Đồng ý";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(277, 130);
            btnCancel.Size = new Size(75, 25);
            btnCancel.Text = "Hủy bỏ";
            pnlMain.Controls.AddRange(new Control[] { lblTitle, txtTemplate, lblHint, lblSample, btnOK, btnCancel });
            pnlMain.Dock = DockStyle.Fill;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(364, 167);
            Controls.Add(pnlMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "SỐ HÓA ĐƠN";
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>Shows how the template reads today, with sequence number 1.</summary>
        private void txtTemplate_TextChanged(object sender, EventArgs e)
        {
            string s = Value.Replace("(yyyy)", DateTime.Today.Year.ToString()).Replace("(yy)", (DateTime.Today.Year % 100).ToString("00"))
                .Replace("(MM)", DateTime.Today.Month.ToString("00")).Replace("(dd)", DateTime.Today.Day.ToString("00"));
            int i0 = s.IndexOf("(*"), i1 = s.IndexOf("*)");
            // Only the first star group is replaced, by 1 padded to its star count: (*****) gives
            // 00001. Without both markers the text stays as typed.
            if (i0 >= 0 && i1 > i0) s = s.Substring(0, i0) + "1".PadLeft(i1 - i0, '0') + s.Substring(i1 + 2);
            lblSample.Text = "Ví dụ: " + s;
        }
    }
}
