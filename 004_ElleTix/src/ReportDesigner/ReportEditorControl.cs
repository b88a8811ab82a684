/*
 * Hosts a FastReport designer under a toolstrip and edits one report template that
 * LoadReportTemplate passes in, keeping its row id, display name, control map and data set in
 * fields. The toolstrip actions work on the designer's current report. They delete or insert table
 * columns, set format strings on selected text objects, write the serialized report back to the
 * template row, or preview a reloaded copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FastReport;
using FastReport.Table;
using ElleTix.Db;
using ElleTix.Sys;
using FastReport.Design;
using System.Drawing;

namespace ReportDesigner
{
	internal class ReportEditorControl : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private FastReport.Design.StandardDesigner.DesignerControl designer;
		private ToolStrip toolStrip1;
		private ToolStripButton tsbSave;
		private ToolStripLabel tsbReport;
		private ToolStripDropDownButton toolStripDropDownButton1;
		private ToolStripMenuItem xóaCộtĐangChọnToolStripMenuItem;
		private ToolStripMenuItem thêmÔVàoTrướcToolStripMenuItem;
		private ToolStripDropDownButton toolStripDropDownButton2;
		private ToolStripMenuItem tsbn1;
		private ToolStripMenuItem ddMMToolStripMenuItem;
		private ToolStripMenuItem hHmmToolStripMenuItem;
		private ToolStripMenuItem ddMMHHmmToolStripMenuItem;
		private ToolStripMenuItem ddMMyyyHHmmToolStripMenuItem;
		private ToolStripButton tsbn0;
		private ToolStripButton tsbn2;
		private ToolStripButton tsbddMMyyyy;
		private ToolStripButton tsbGenTotal;
		private ToolStripButton tsbPreview;
		/// <summary>
		/// Row id set by LoadReportTemplate and used as the key of the UPDATE in tsbPlus_Click;
		/// save and preview both need LoadReportTemplate to have run first.
		/// </summary>
		string sGuid;
		/// <summary>
		/// This and dsData are stored by LoadReportTemplate and only passed on to the preview calls
		/// in tsbSave_Click.
		/// </summary>
		Dictionary<DataRow, INo1Control> dicControl;
		DataSet dsData;

		public ReportEditorControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEditorControl));
			this.designer = new FastReport.Design.StandardDesigner.DesignerControl();
			this.toolStrip1 = new ToolStrip();
			this.tsbSave = new ToolStripButton();
			this.tsbReport = new ToolStripLabel();
			this.toolStripDropDownButton1 = new ToolStripDropDownButton();
			this.xóaCộtĐangChọnToolStripMenuItem = new ToolStripMenuItem();
			this.thêmÔVàoTrướcToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripDropDownButton2 = new ToolStripDropDownButton();
			this.tsbn1 = new ToolStripMenuItem();
			this.ddMMToolStripMenuItem = new ToolStripMenuItem();
			this.hHmmToolStripMenuItem = new ToolStripMenuItem();
			this.ddMMHHmmToolStripMenuItem = new ToolStripMenuItem();
			this.ddMMyyyHHmmToolStripMenuItem = new ToolStripMenuItem();
			this.tsbn0 = new ToolStripButton();
			this.tsbn2 = new ToolStripButton();
			this.tsbddMMyyyy = new ToolStripButton();
			this.tsbGenTotal = new ToolStripButton();
			this.tsbPreview = new ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.designer)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// designer
			// 
			this.designer.AskSave = false;
			this.designer.Dock = DockStyle.Fill;
			this.designer.LayoutState = resources.GetString("designer.LayoutState");
			this.designer.Location = new Point(0, 25);
			this.designer.Name = "designer";
			this.designer.ShowMainMenu = false;
			this.designer.Size = new Size(900, 451);
			this.designer.TabIndex = 0;
			this.designer.UIStyle = FastReport.Utils.UIStyle.Office2007Black;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Font = new Font("Segoe UI", 9F);
			this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.tsbSave,
				this.tsbReport,
				this.toolStripDropDownButton1,
				this.toolStripDropDownButton2,
				this.tsbn0,
				this.tsbn2,
				this.tsbddMMyyyy,
				this.tsbGenTotal,
				this.tsbPreview});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(900, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbSave
			// 
			this.tsbSave.Alignment = ToolStripItemAlignment.Right;
			this.tsbSave.Image = ((Image)(resources.GetObject("tsbSave.Image")));
			this.tsbSave.ImageTransparentColor = Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new Size(167, 22);
			this.tsbSave.Text = "Cập nhật vào cơ sở dữ liệu";
			this.tsbSave.Click += new EventHandler(this.tsbPlus_Click);
			// 
			// tsbReport
			// 
			this.tsbReport.Name = "tsbReport";
			this.tsbReport.Size = new Size(49, 22);
			this.tsbReport.Text = "Báo cáo";
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
				this.xóaCộtĐangChọnToolStripMenuItem,
				this.thêmÔVàoTrướcToolStripMenuItem});
			this.toolStripDropDownButton1.Image = ((Image)(resources.GetObject("toolStripDropDownButton1.Image")));
			this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new Size(89, 22);
			this.toolStripDropDownButton1.Text = "Bảng biểu";
			// 
			// xóaCộtĐangChọnToolStripMenuItem
			// 
			this.xóaCộtĐangChọnToolStripMenuItem.Name = "xóaCộtĐangChọnToolStripMenuItem";
			this.xóaCộtĐangChọnToolStripMenuItem.Size = new Size(168, 22);
			this.xóaCộtĐangChọnToolStripMenuItem.Text = "Xóa ô đang chọn";
			this.xóaCộtĐangChọnToolStripMenuItem.Click += new EventHandler(this.ms1_Click);
			// 
			// thêmÔVàoTrướcToolStripMenuItem
			// 
			this.thêmÔVàoTrướcToolStripMenuItem.Name = "thêmÔVàoTrướcToolStripMenuItem";
			this.thêmÔVàoTrướcToolStripMenuItem.Size = new Size(168, 22);
			this.thêmÔVàoTrướcToolStripMenuItem.Text = "Thêm ô vào trước";
			this.thêmÔVàoTrướcToolStripMenuItem.Click += new EventHandler(this.ms2_Click);
			// 
			// toolStripDropDownButton2
			// 
			this.toolStripDropDownButton2.DropDownItems.AddRange(new ToolStripItem[] {
				this.tsbn1,
				this.ddMMToolStripMenuItem,
				this.hHmmToolStripMenuItem,
				this.ddMMHHmmToolStripMenuItem,
				this.ddMMyyyHHmmToolStripMenuItem});
			this.toolStripDropDownButton2.Image = ((Image)(resources.GetObject("toolStripDropDownButton2.Image")));
			this.toolStripDropDownButton2.ImageTransparentColor = Color.Magenta;
			this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
			this.toolStripDropDownButton2.Size = new Size(74, 22);
			this.toolStripDropDownButton2.Text = "Format";
			// 
			// tsbn1
			// 
			this.tsbn1.Name = "tsbn1";
			this.tsbn1.Size = new Size(184, 22);
			this.tsbn1.Text = "n1";
			this.tsbn1.Click += new EventHandler(this.dd_Click);
			// 
			// ddMMToolStripMenuItem
			// 
			this.ddMMToolStripMenuItem.Name = "ddMMToolStripMenuItem";
			this.ddMMToolStripMenuItem.Size = new Size(184, 22);
			this.ddMMToolStripMenuItem.Text = "dd/MM";
			this.ddMMToolStripMenuItem.Click += new EventHandler(this.ddMMyyyy_Click);
			// 
			// hHmmToolStripMenuItem
			// 
			this.hHmmToolStripMenuItem.Name = "hHmmToolStripMenuItem";
			this.hHmmToolStripMenuItem.Size = new Size(184, 22);
			this.hHmmToolStripMenuItem.Text = "HH:mm";
			this.hHmmToolStripMenuItem.Click += new EventHandler(this.hHmm_Click);
			// 
			// ddMMHHmmToolStripMenuItem
			// 
			this.ddMMHHmmToolStripMenuItem.Name = "ddMMHHmmToolStripMenuItem";
			this.ddMMHHmmToolStripMenuItem.Size = new Size(184, 22);
			this.ddMMHHmmToolStripMenuItem.Text = "dd/MM HH:mm";
			this.ddMMHHmmToolStripMenuItem.Click += new EventHandler(this.ddMMHHmm_Click);
			// 
			// ddMMyyyHHmmToolStripMenuItem
			// 
			this.ddMMyyyHHmmToolStripMenuItem.Name = "ddMMyyyHHmmToolStripMenuItem";
			this.ddMMyyyHHmmToolStripMenuItem.Size = new Size(184, 22);
			this.ddMMyyyHHmmToolStripMenuItem.Text = "dd/MM/yyy HH:mm";
			this.ddMMyyyHHmmToolStripMenuItem.Click += new EventHandler(this.ddMMyyyHHmmToolStripMenuItem_Click);
			// 
			// tsbn0
			// 
			this.tsbn0.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbn0.Image = ((Image)(resources.GetObject("tsbn0.Image")));
			this.tsbn0.ImageTransparentColor = Color.Magenta;
			this.tsbn0.Name = "tsbn0";
			this.tsbn0.Size = new Size(24, 22);
			this.tsbn0.Text = "n0";
			this.tsbn0.Click += new EventHandler(this.tsbn0_Click);
			// 
			// tsbn2
			// 
			this.tsbn2.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbn2.Image = ((Image)(resources.GetObject("tsbn2.Image")));
			this.tsbn2.ImageTransparentColor = Color.Magenta;
			this.tsbn2.Name = "tsbn2";
			this.tsbn2.Size = new Size(24, 22);
			this.tsbn2.Text = "n2";
			this.tsbn2.Click += new EventHandler(this.tsbn2_Click);
			// 
			// tsbddMMyyyy
			// 
			this.tsbddMMyyyy.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.tsbddMMyyyy.Image = ((Image)(resources.GetObject("tsbddMMyyyy.Image")));
			this.tsbddMMyyyy.ImageTransparentColor = Color.Magenta;
			this.tsbddMMyyyy.Name = "tsbddMMyyyy";
			this.tsbddMMyyyy.Size = new Size(81, 22);
			this.tsbddMMyyyy.Text = "dd/MM/yyyy";
			this.tsbddMMyyyy.Click += new EventHandler(this.ddMMyyyyToolStripMenuItem_Click);
			// 
			// tsbGenTotal
			// 
			this.tsbGenTotal.Image = ((Image)(resources.GetObject("tsbGenTotal.Image")));
			this.tsbGenTotal.ImageTransparentColor = Color.Magenta;
			this.tsbGenTotal.Name = "tsbGenTotal";
			this.tsbGenTotal.Size = new Size(77, 22);
			this.tsbGenTotal.Text = "Sinh total";
			this.tsbGenTotal.Click += new EventHandler(this.tsbGenTotal_Click);
			// 
			// tsbPreview
			// 
			this.tsbPreview.Image = ((Image)(resources.GetObject("tsbPreview.Image")));
			this.tsbPreview.ImageTransparentColor = Color.Magenta;
			this.tsbPreview.Name = "tsbPreview";
			this.tsbPreview.Size = new Size(68, 22);
			this.tsbPreview.Text = "Preview";
			this.tsbPreview.Click += new EventHandler(this.tsbSave_Click);
			// 
			// ReportEditorControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.designer);
			this.Controls.Add(this.toolStrip1);
			this.Name = "ReportDesigner";
			this.Size = new Size(900, 476);
			((System.ComponentModel.ISupportInitialize)(this.designer)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void LoadReportTemplate(Report rpD, string sId, string sName, Dictionary<DataRow, INo1Control> dicCtl, DataSet dsD)
		{
			dicControl = dicCtl;
			dsData = dsD;
			// FindForm() must find the hosting form or this throws; the caption is read before the
			// report is assigned and written back after, so it stays unchanged.
			string sText = FindForm().Text;
			designer.Report = rpD;
			FindForm().Text = sText;
			sGuid = sId;
			tsbReport.Text = sName;
			designer.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
		}


		/// <summary>
		/// Wired to tsbSave. Stores the serialized report in TEMPLATE of the row whose ID is sGuid
		/// and stamps TIMEMODIFIED; any exception only shows the error message.
		/// </summary>
		private void tsbPlus_Click(object sender, EventArgs e)
		{
			try
			{
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				designer.Report.Save(ms);
				FirebirdSql.Data.FirebirdClient.FbCommand cmd = Config.Db.GetCommand("UPDATE SREPORTTEMPLATE SET TEMPLATE = @data, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @id");
				// ToArray copies the whole stream regardless of position, so no rewind is needed
				// here, unlike in tsbSave_Click.
				cmd.Parameters.Add("@data", FirebirdSql.Data.FirebirdClient.FbDbType.Array).Value = ms.ToArray();
				cmd.Parameters.AddWithValue("@id", sGuid);
				Config.Db.ExecSql(cmd);
				Msg.ShowInfo("Dữ liệu đã được ghi thành công");
			}
			catch
			{
				Msg.ShowError("Không thể ghi dữ liệu");
			}
		}

		private void ms1_Click(object sender, EventArgs e)
		{
			foreach (object c in designer.SelectedObjects)
			{
				Console.WriteLine(c.GetType().ToString());
				TableCell cel = c as TableCell;
				if (cel == null) continue;

				TableRow r = cel.Parent as TableRow;
				TableObject tbl = r.Parent as TableObject;
				ObjectCollection cl = r.ChildObjects;

				// The cell's position in its own row serves as the column index for every row.
				int i = cl.IndexOf(cel);
				// Shifts only the cell texts one place left over the removed cell, in every row as
				// the last column goes from the whole table; width, border, font and format stay
				// with their columns. Dropping the last column then removes the duplicated text.
				foreach (TableRow tr in tbl.Rows)
					for (int k = i; k < tr.ChildObjects.Count - 1; k++)
						(tr.ChildObjects[k] as TableCell).Text = (tr.ChildObjects[k + 1] as TableCell).Text;

				tbl.ColumnCount--;
			}
			designer.Refresh();
		}

		private void ms2_Click(object sender, EventArgs e)
		{
			foreach (object c in designer.SelectedObjects)
			{
				Console.WriteLine(c.GetType().ToString());
				TableCell cel = c as TableCell;
				if (cel == null) continue;

				TableRow row = cel.Parent as TableRow;
				TableObject tbl = row.Parent as TableObject;
				// Growing first gives the row a spare last cell to shift into: cells A B C with B
				// selected (x = 1) become A B C _, the loop yields A B B C, and clearing leaves A,
				// empty, B, C.
				tbl.ColumnCount++;
				ObjectCollection cL = row.ChildObjects;

				int x = cL.IndexOf(cel);

				// Runs from the right so each cell is read before it is overwritten; text and
				// style shift only in this row, widths for the whole column.
				for (int i = cL.Count - 1; i > x; i--)
				{
					TableCell cur = cL[i] as TableCell;
					TableCell prev = cL[i - 1] as TableCell;
					cur.Text = prev.Text;
					tbl.Columns[i].Width = tbl.Columns[i - 1].Width;
					cur.Border = prev.Border;
					cur.Font = prev.Font;
					cur.Format = prev.Format;
				}
				cel.Text = "";
			}
			designer.Refresh();
		}
		/// <summary>
		/// Each selected TextObject gets its own new CustomFormat; other objects are skipped, and
		/// no designer.Refresh follows.
		/// </summary>
		private void F_SetMenu(string s)
		{
			foreach (object c in designer.SelectedObjects)
			{
				TextObject te = c as TextObject;
				if (te == null) continue;
				FastReport.Format.CustomFormat sf = new FastReport.Format.CustomFormat();
				sf.Format = s;
				te.Format = sf;
			}
		}

		/// <summary>
		/// This and the handlers below each pass a fixed format string to F_SetMenu.
		/// </summary>
		private void dd_Click(object sender, EventArgs e)
		{
			F_SetMenu("n1");
		}

		private void ddMMyyyy_Click(object sender, EventArgs e)
		{
			F_SetMenu("dd/MM");
		}

		private void hHmm_Click(object sender, EventArgs e)
		{
			F_SetMenu("HH:mm");
		}

		private void ddMMHHmm_Click(object sender, EventArgs e)
		{
			F_SetMenu("dd/MM HH:mm");
		}

		private void ddMMyyyHHmmToolStripMenuItem_Click(object sender, EventArgs e)
		{
			F_SetMenu("dd/MM/yyyy HH:mm");
		}

		private void tsbn0_Click(object sender, EventArgs e)
		{
			F_SetMenu("n0");
		}

		private void tsbn2_Click(object sender, EventArgs e)
		{
			F_SetMenu("n2");
		}

		private void ddMMyyyyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			F_SetMenu("dd/MM/yyyy");
		}

		private void tsbGenTotal_Click(object sender, EventArgs e)
		{
			TotalGenerator.TotalGeneratorForm a = new TotalGenerator.TotalGeneratorForm((Report)designer.Report);
			a.ShowDialog();
		}

		/// <summary>
		/// Wired to the Preview button. Round-trips the designer's report through a memory stream
		/// into a new Report, so the calls below work on that copy.
		/// </summary>
		private void tsbSave_Click(object sender, EventArgs e)
		{
			System.IO.MemoryStream rpTmp = new System.IO.MemoryStream();
			designer.Report.Save(rpTmp);
			// Save leaves the position at the end, so Load would read nothing without this rewind.
			rpTmp.Seek(0, System.IO.SeekOrigin.Begin);
			Report report;
			report = new Report();
			report.Load(rpTmp);
			ElleTix.Sys.ReportRunner.aWTwWc5efHJ(report, dicControl, false);
			ReportServices.ReportServicesHelper.qhcwMbrqmnU(report, dsData, tsbReport.Text, dicControl);
			ReportServices.ReportServicesHelper.YJmwMEDE1fg(report);
			report.Show();
		}
	}
}
