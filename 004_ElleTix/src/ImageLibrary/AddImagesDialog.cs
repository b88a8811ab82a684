namespace ImageLibrary
{
    using ElleTix.Sys;
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;
    using ComponentFactory.Krypton.Toolkit;

    internal partial class AddImagesDialog : No1Form
    {
        private Label lblTitle;
        private Panel pnlHeader;
        private Label lblGroup;
        private ComboBox cboGroup;
        private Label lblImages;
        private PictureBox picImage0;
        private Button btnOK;
        private Button btnCancel;
        private PictureBox picImage1;
        private PictureBox picImage2;
        private PictureBox picImage3;
        private PictureBox picImage7;
        private PictureBox picImage6;
        private PictureBox picImage5;
        private PictureBox picImage4;
        private PictureBox picImage9;
        private PictureBox picImage8;
        private PictureBox picImage11;
        private PictureBox picImage10;
        private KryptonPanel pnlMain;

        public AddImagesDialog(List<Bitmap> images)
        {
            components = null;
            InitializeComponent();

            // Load image group combobox
            string sql = "SELECT DISTINCT NAME FROM SIMAGE WHERE STATUS = 30";
            DataTable dt = ElleTix.Sys.Config.Db.GetTable(sql);
            foreach (DataRow dr in dt.Rows)
            {
                // dr[0] is the single NAME column of the query; one combo entry per distinct name.
                cboGroup.Items.Add(dr[0].ToString());
            }

            PictureBox[] pngCtrls = { picImage0, picImage1, picImage2, picImage3, picImage4, picImage5, picImage6, picImage7, picImage8, picImage9, picImage10, picImage11 };
            // Only the first twelve images are shown, one per picture box in left-to-right order;
            // extra images get no preview and fewer leave the remaining boxes empty.
            for (int i = 0; i < Math.Min(pngCtrls.Length, images.Count); i++)
                pngCtrls[i].Image = images[i];

            // Runs after the images are assigned, so scaling applies to the filled layout.
            ResizeByFactor();
        }

        /// <summary>
        /// Returns the combo text, so a typed name not in the list is returned as is, and an empty
        /// string when nothing was chosen or typed.
        /// </summary>
        public string GetSelectedGroup()
        {
            return cboGroup.Text;
        }
    }
}
