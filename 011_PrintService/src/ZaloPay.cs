using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QRCoder;

namespace PrintService
{
    /// <summary>
    /// Payment screen for the customer monitor: the order total and the QR code of the ZaloPay order link
    /// (orderurl). It only shows them; the payment itself is done between the customer and ZaloPay.
    /// </summary>
    public class ZaloPay : Form
    {
        private Label lblTongCong;
        private PictureBox picQR;

        public ZaloPay()
        {
            BackColor = Color.White;
            lblTongCong = new Label { Dock = DockStyle.Top, Height = 80, Font = new Font("Arial", 32F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleCenter };
            picQR = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            Controls.Add(picQR);
            Controls.Add(lblTongCong);
        }

        public void ClearData()
        {
            lblTongCong.Text = string.Empty;
            if (picQR.Image != null) picQR.Image.Dispose();
            picQR.Image = null;
        }

        public void SetData(ZaloPayArg arg)
        {
            lblTongCong.Text = arg.TONGCONG.ToString("#,#0");
            if (string.IsNullOrEmpty(arg.orderurl)) return;
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(arg.orderurl, QRCodeGenerator.ECCLevel.M))
            {
                picQR.Image = Image.FromStream(new MemoryStream(new PngByteQRCode(data).GetGraphic(10)));
            }
        }
    }
}
