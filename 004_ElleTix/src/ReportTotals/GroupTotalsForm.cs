/*
 * Lets the user pick text objects in a FastReport report that look like data field references, and
 * adds Sum totals for the chosen ones to the report dictionary. The constructor builds a
 * three-column table, fills it by walking the report's object tree, and binds it to the grid. The
 * two header check boxes set a whole column at once. On OK, each checked row adds a group total
 * printed on the first group footer, a report total, or both, and the designer is then refreshed.
 */
using System;
using System.Windows.Forms;
using FastReport;
using FastReport.Data;
using System.Data;
using ElleTix.Sys;
namespace ReportTotals
{
    internal class GroupTotalsForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private MiscDataGridView grMain;
		private Button btnOK;
		private Button btnCancel;
		private DataGridViewTextBoxColumn colField;
		private DataGridViewCheckBoxColumn colGenGroup;
		private DataGridViewCheckBoxColumn colGenReport;
		private CheckBox chkGroup;
		private CheckBox chkReport;
		private FastReport.Report report=null;
		private DataTable GenTotalFields;
		public GroupTotalsForm(Report rp)
		{
			InitializeComponent();
			report=rp;
			GenTotalFields=new DataTable();
			GenTotalFields.Columns.Add("FIELD", typeof(string));
			GenTotalFields.Columns.Add("GROUPTOTAL", typeof(bool));
			GenTotalFields.Columns.Add("REPORTTOTAL", typeof(bool));
			CollectFields(rp);
			grMain.DataSource=GenTotalFields;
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
			this.grMain = new MiscDataGridView();
			this.colField = new DataGridViewTextBoxColumn();
			this.colGenGroup = new DataGridViewCheckBoxColumn();
			this.colGenReport = new DataGridViewCheckBoxColumn();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.chkGroup = new CheckBox();
			this.chkReport = new CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.grMain)).BeginInit();
			this.SuspendLayout();
			// 
			// grMain
			// 
			this.grMain.AllowUserToAddRows = false;
			this.grMain.AllowUserToDeleteRows = false;
			this.grMain.AllowUserToResizeRows = false;
			this.grMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.grMain.BackgroundColor = System.Drawing.Color.White;
			this.grMain.BorderStyle = BorderStyle.Fixed3D;
			this.grMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grMain.Columns.AddRange(new DataGridViewColumn[] {
				this.colField,
				this.colGenGroup,
				this.colGenReport});
			this.grMain.GUID = "4226890a-ac3f-4de7-87e7-80884ce54ddd";
			this.grMain.Location = new System.Drawing.Point(6, 26);
			this.grMain.Name = "grMain";
			this.grMain.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grMain.Size = new System.Drawing.Size(382, 255);
			this.grMain.TabIndex = 0;
			// 
			// colField
			// 
			this.colField.DataPropertyName = "FIELD";
			this.colField.FillWeight = 200F;
			this.colField.HeaderText = "Field";
			this.colField.Name = "colField";
			this.colField.ReadOnly = true;
			// 
			// colGenGroup
			// 
			this.colGenGroup.DataPropertyName = "GROUPTOTAL";
			this.colGenGroup.HeaderText = "Group Total";
			this.colGenGroup.Name = "colGenGroup";
			// 
			// colGenReport
			// 
			this.colGenReport.DataPropertyName = "REPORTTOTAL";
			this.colGenReport.HeaderText = "Report Total";
			this.colGenReport.Name = "colGenReport";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(232, 292);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 28);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(313, 292);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 28);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// chkGroup
			// 
			this.chkGroup.AutoSize = true;
			this.chkGroup.Location = new System.Drawing.Point(223, 3);
			this.chkGroup.Name = "chkGroup";
			this.chkGroup.Size = new System.Drawing.Size(55, 17);
			this.chkGroup.TabIndex = 3;
			this.chkGroup.Text = "Group";
			this.chkGroup.UseVisualStyleBackColor = true;
			this.chkGroup.CheckedChanged += new EventHandler(this.chkGroup_CheckedChanged);
			// 
			// chkReport
			// 
			this.chkReport.AutoSize = true;
			this.chkReport.Location = new System.Drawing.Point(302, 3);
			this.chkReport.Name = "chkReport";
			this.chkReport.Size = new System.Drawing.Size(58, 17);
			this.chkReport.TabIndex = 4;
			this.chkReport.Text = "Report";
			this.chkReport.UseVisualStyleBackColor = true;
			this.chkReport.CheckedChanged += new EventHandler(this.chkReport_CheckedChanged);
			// 
			// GenTotalFields
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(396, 332);
			this.Controls.Add(this.chkReport);
			this.Controls.Add(this.chkGroup);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grMain);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GenTotalFields";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Generate Total Fields";
			((System.ComponentModel.ISupportInitialize)(this.grMain)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		/// <summary>
		/// Recurses through every child object. A text object is listed only if its text is made
		/// solely of ASCII letters, digits, dots and square brackets and has at least one dot. For
		/// example, "[Sales.TIENHANG]" qualifies, while "[Sales.Amount] + 1" fails on the space and
		/// empty text fails because the loop never sets bG.
		/// </summary>
		void CollectFields(FastReport.Base c)
		{
			foreach (FastReport.Base i in c.ChildObjects)
			{
				if(i is TextObject)
				{
					string tmp=(i as TextObject).Text;
					bool c1;
					char c0;
					int i0=0;
					DataRow r;
					bool bG=false;
					string[] strArray1;
					i0=0;
					
					while(i0<tmp.Length)
					{
						c0=tmp[i0];
						if(!((c0>='0' && c0 <='9') || (c0>='a' && c0 <='z') || (c0>='A' && c0 <='Z') || c0=='.' || c0==']' || c0=='['))
						{
							// This reset lets a bad character that comes after a dot still reject
							// the text.
							bG=false;
							break;
						}
						if(c0=='.')
						{
							bG=true;
						}
						i0++;
					}
					if(bG)
					{
						r=GenTotalFields.NewRow();
						r["FIELD"]=tmp;
						c1=false;
						// A row starts ticked in both columns when the upper-cased text contains
						// any keyword below as a substring.
						string upper=tmp.ToUpper();
						strArray1=new[]{"TIENHANG","THANHTIEN","TONGCONG","TONGTHUE","TONGGIAMGIA",
							"DATHANHTOAN","CONNO","SOLUONG","SLXUAT","SLNHAP","DOANHTHU"};
						i0=0;
						while(i0<strArray1.Length)
						{
							if(upper.Contains(strArray1[i0]))
							{
								c1=true;
								break;
							}
							i0++;
						}
						r["GROUPTOTAL"]=c1;
						r["REPORTTOTAL"]=c1;
						GenTotalFields.Rows.Add(r);
					}
				}
				CollectFields(i);
			}
		}
		/// <summary>
		/// Returns the first group footer in AllObjects order, or null when the report has none.
		/// </summary>
		GroupFooterBand GetGroupFooter(FastReport.Report c)
		{
			GroupFooterBand tmp=null;
			foreach(FastReport.Base i in c.AllObjects)
			{
				if( i is GroupFooterBand )
				{
					tmp=i as GroupFooterBand;
					break;
				}
			}
			return tmp;
		}
		
		private void btnOK_Click(object sender, EventArgs e)
		{
			FastReport.Data.Total lTotal;
			string lField;
			foreach(System.Data.DataRow dr1  in GenTotalFields.Rows)
			{
				// Values of a deleted row cannot be read, so those rows are skipped.
				if(dr1.RowState==DataRowState.Deleted)
					continue;
				
				if(ElleTix.Utils.ConvertTo.Bool(dr1["GROUPTOTAL"]))
				{
					lTotal=new Total();
					lField = dr1["FIELD"].ToString();
					lTotal.TotalType=TotalType.Sum;
					lTotal.Expression=lField;
					// The name drops everything up to the first dot and every closing bracket, so
					// "[Sales.TIENHANG]" becomes "TTIENHANG_NHOM".
					lTotal.Name="T" +lField.Substring(lField.IndexOf(".")+1).Replace("]","")+"_NHOM";
					lTotal.PrintOn=GetGroupFooter(report);
					report.Dictionary.Totals.Add(lTotal);
				}
				
				if(ElleTix.Utils.ConvertTo.Bool(dr1["REPORTTOTAL"]))
				{
					lTotal=new Total();
					lField = dr1["FIELD"].ToString();
					lTotal.Expression=lField;
					// This gives the same name without the suffix, e.g. "TTIENHANG", and no
					// PrintOn band.
					lTotal.Name="T" +lField.Substring(lField.IndexOf(".")+1).Replace("]","");
					lTotal.TotalType=TotalType.Sum;
					report.Dictionary.Totals.Add(lTotal);
				}
			}
			report.Designer.RefreshLayout();
			this.DialogResult=DialogResult.OK;
		}
		private void chkGroup_CheckedChanged(object sender, EventArgs e)
		{
			foreach(System.Data.DataRow dr in GenTotalFields.Rows)
			{
				// This overwrites every row, including choices edited by hand.
				dr["GROUPTOTAL"]=chkGroup.Checked;
			}
			grMain.Refresh();
		}
		private void chkReport_CheckedChanged(object sender, EventArgs e)
		{
			foreach(System.Data.DataRow dr in GenTotalFields.Rows)
			{
				dr["REPORTTOTAL"]=chkReport.Checked;
			}
			grMain.Refresh();
		}
		
	}
}
