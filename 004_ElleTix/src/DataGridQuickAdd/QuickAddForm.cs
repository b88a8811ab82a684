/*
 * A modal dialog that adds several rows to a grid's table at once: the user types one name per
 * line in a multiline box and fills shared values in generated editors, which are applied to every
 * row. The constructor builds those editors from the grid's column metadata, and OK runs
 * ValidateData and then SaveData, which inserts one row per non-blank line. dataColumns and
 * dataEditors are parallel lists that both methods read by the same index. The caller reads the
 * dialog result: OK after saving, Retry from the advanced link, Cancel from the exit button.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using FirebirdSql.Data.FirebirdClient;

using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;

namespace DataGridQuickAdd
{
	/// <summary>
	/// Description of DataGridQuickAdd.
	/// </summary>
	class QuickAddForm : ElleTix.Sys.No1Form
	{
		/// <summary>
		/// Grid columns keyed by int; CreateEditors walks the values in key order, so editors stack
		/// in that order.
		/// </summary>
		SortedList<int, DataGridViewColumn> gridColumns;
		ElleTix.Sys.No1DataGrid parent;
		/// <summary>
		/// Becomes true after the first successful insert and stays true even if a later insert in
		/// the same batch throws.
		/// </summary>
		public bool IsSaved;
		/// <summary>
		/// Entry i here pairs with editor i in dataEditors; both lists must stay the same length.
		/// </summary>
		List<No1GridColumn> dataColumns;
		List<Control> dataEditors;
		/// <summary>
		/// Column whose DataPropertyName is NAME in any case; each line of txtName is written to
		/// its field. It is null when no such column exists.
		/// </summary>
		No1GridColumn mainColumn;
		STABLEDESCRow tableDesc;
		private System.ComponentModel.IContainer components = null;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QuickAddForm(No1DataGrid grid, SortedList<int, DataGridViewColumn> columns, QuickAddCustomGridColumnHandler customColumnHandler)
		{
			IsSaved = false;
			// InitializeComponent must run first because CreateEditors uses LblName, panel_Same
			// and txtName.
			InitializeComponent();
			parent = grid;
			gridColumns = columns;
			CreateEditors();
			ResizeByFactor();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateEditors()
		{
			// Each editor row advances 21 + 6 = 27 pixels, so the third row starts at 6 + 2 * 27 =
			// 60.
			int editorMargin = 6, labelMargin = 6;
			int editorTop = editorMargin;
			int dataColLabel_Left = 20, editorHeight = 21, labelWidth = 0;
			dataColumns = new List<No1GridColumn>();
			dataEditors = new List<Control>();
			tableDesc = Config.GetTableDesc(parent.Table.ToString());
			LblName.Text = LblName.Text.Replace("<tên đối tượng>", "Tên " + tableDesc.DESCRIPTION + " " + parent.TableDescription);
			foreach (DataGridViewColumn column in gridColumns.Values) {
				No1GridColumn dataCol = column.Tag as No1GridColumn;
				// The NAME column is captured before the null check on its Tag, so mainColumn can
				// still end up null.
				if (column.DataPropertyName.ToUpper() == "NAME") {
					mainColumn = dataCol;
					continue;
				}
				if (dataCol != null) {
					if (dataCol.IsViewColumn) {
						continue;
					}
					// A column hidden from quick add is skipped only if it may be empty; a
					// required column always gets an editor.
					if (!dataCol.ShowOnQuickAdd && dataCol.AllowEmpty) {
						continue;
					}
					if (dataCol.ColumnType == GridColumnType.Hidden) {
						continue;
					}
					// Added before the editor type is known and removed again below if no editor
					// can be built, which keeps the lists aligned.
					dataColumns.Add(dataCol);
					Label dataLabel = new Label();
					dataLabel.Text = dataCol.Caption + ":";
					dataLabel.AutoSize = true;
					dataLabel.Location = new System.Drawing.Point(dataColLabel_Left, editorTop);
					panel_Same.Controls.Add(dataLabel);
					labelWidth = Math.Max(labelWidth, dataLabel.Width);
					
					Control editorControl;
					switch (dataCol.ColumnType) {
						case GridColumnType.TextBox:
							editorControl = new No1TextBox();
							if (dataCol.DataField.ToString() == "PASSWORD") {
								((TextBox)editorControl).PasswordChar = '*';
							}
							break;
						case GridColumnType.NumericUpDown:
							editorControl = new No1NumericUpDown();
							break;
						case GridColumnType.DateTime:
							editorControl = new No1DatePicker();
							break;
						case GridColumnType.CheckBox:
							editorControl = new No1CheckBox();
							break;
						case GridColumnType.ComboMenu:
							No1LookupEdit cbo = new No1LookupEdit();
							cbo.LoadData(dataCol.RefTable.ToString());
							editorControl = cbo;
							break;
						case GridColumnType.ComboBox:
						case GridColumnType.Progress:
						default:
							editorControl = null;
							break;
					}
					
					if (editorControl != null) {
						editorControl.Top = dataLabel.Top;
						// Only required or unique columns get a highlight colour.
						if (!(dataCol.AllowEmpty && dataCol.AllowDuplicate)) {
							editorControl.BackColor = Config.GetBackColor(dataCol.AllowEmpty, dataCol.AllowDuplicate);
						}
						dataEditors.Add(editorControl);
						// Centres the label on the 21-pixel editor; a 13-pixel label moves down
						// (21 - 13) / 2 = 4.
						dataLabel.Top = dataLabel.Top + (editorHeight - dataLabel.Height) / 2;
						panel_Same.Controls.Add(editorControl);
					} else {
						// The label stays in the panel and the row still takes vertical space.
						dataColumns.RemoveAt(dataColumns.Count - 1);
					}
					editorTop += (editorHeight+ editorMargin);
				}
			}

			// Editors are aligned once the widest label is known; with labelWidth 80 the left edge
			// is 20 + 80 + 6 = 106 and the width is 285 - 106 - 18 = 161.
			foreach (Control editor in dataEditors) {
				editor.Left = dataColLabel_Left + labelWidth + labelMargin;
				editor.Width = panel_Same.Width - editor.Left - 3 * labelMargin;
			}

			if (mainColumn == null) {
				Msg.ShowWarning("Chưa cấu hình cột chính trong bảng!");
				// With the name box disabled, TextChanged cannot fire, so btnOK, which starts
				// disabled, stays off.
				txtName.Enabled = false;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void LinkAdvancedLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Retry closes the dialog without saving and tells the caller that the advanced entry
			// was chosen.
			DialogResult = DialogResult.Retry;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void TxtNameTextChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = (txtName.Text.Trim().Length > 0);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void BtnOKClick(object sender, EventArgs e)
		{
			// Nothing is inserted unless every line and shared value passes validation.
			if (!ValidateData()) {
				return;
			}
			if (!SaveData()) {
				return;
			}
			DialogResult = DialogResult.OK;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool SaveData()
		{
			string tableName = parent.Table.ToString();
			// Reads the Firebird system table to see whether the table has an AUTOID column;
			// single quotes in the name are doubled for the literal.
			bool hasAutoID = (int)Config.DbAccess.GetFirstField("SELECT COUNT(*) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME='" + tableName.Replace("'", "''") + "' AND RDB$FIELD_NAME = 'AUTOID';") == 1;
			long autoIDValue = -1;
			if (hasAutoID) {
				// The first row gets the returned value itself and each later row gets one more,
				// because of the post-increment below.
				autoIDValue = DbUtils.GetMaxAutoID(tableName);
			}
			
			string[] dataValues = txtName.Lines;
			for (int j = 0; j < dataValues.Length; j++) {
				string strValue = dataValues[j];
				if (strValue.Trim().Length == 0) {
					continue;
				}
				// The lists are rebuilt for each line. TIMECREATED takes the server timestamp and
				// STATUS is fixed at 30.
				string fieldList = "ID, USERCREATEDID, TIMECREATED, STATUS, " + mainColumn.DataField.ToString();
				string valueList = "@ID, @USERCREATEDID, CURRENT_TIMESTAMP, 30, @" + mainColumn.DataField.ToString();
				if (hasAutoID) {
					fieldList += ", AUTOID";
					valueList += ", @AUTOID";
				}
				// Each row uses a fresh command, so parameters are never reused across rows.
				FbCommand cmd = Config.DbAccess.GetCommand("");
				for (int i = 0; i < dataColumns.Count; i++) {
					No1GridColumn dataCol = dataColumns[i];
					INo1Control dataEditor = (INo1Control)dataEditors[i];
					object val = dataEditor.EditValue;
					// Null editor values are left out of the insert entirely.
					if (val == null) {
						continue;
					}
					fieldList += ", \"" + dataCol.DataField.ToString() + "\"";
					valueList += ", @" + dataCol.DataField.ToString();
					cmd.Parameters.Add("@" + dataCol.DataField.ToString(), dataCol.DataType).Value = dataEditor.EditValue;
				}
				// The row ID is a new GUID string, and the same value is passed to the
				// saved-record event.
				string id = Guid.NewGuid().ToString();
				cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
				cmd.Parameters.Add("@" + mainColumn.DataField.ToString(), FbDbType.VarChar).Value = strValue;
				cmd.Parameters.Add("@USERCREATEDID", FbDbType.VarChar).Value = DbConfig.UserID;
				string script = "INSERT INTO \"" + tableName + "\"(" + fieldList + ")VALUES(" + valueList + ")";
				if (hasAutoID) {
					cmd.Parameters.Add("@AUTOID", FbDbType.BigInt).Value = autoIDValue++;
				}
				cmd.CommandText = script;
				// Each row is executed on its own; if one fails, rows already inserted stay and
				// the exception propagates.
				Config.DbAccess.ExecSql(cmd);
				MiraRix.RaiseOnRecordSaved(id, true, tableDesc, -1, null);
				IsSaved = true;
			}
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool ValidateData()
		{
			//# CHECK EXISTS VALUES
			Hashtable ht = new Hashtable();
			// newCount counts distinct non-blank lines and is used later by the uniqueness rule.
			int newCount = 0;
			// pos is the character offset of the current line start in the text, assuming
			// two-character line breaks; for lines "ab" and "cd" the second starts at 4.
			int pos = 0;
			string tableName = parent.Table.ToString();
			string[] dataValues = txtName.Lines;
			for (int j = 0; j < dataValues.Length; j++) {
				string line = dataValues[j];
				string strVal = line.Trim();
				if (strVal.Length == 0) {
					pos += line.Length + 2;
					continue;
				}
				// Duplicates are compared after trimming and upper-casing, so "abc " and "ABC"
				// collide.
				if (ht.ContainsKey(strVal.ToUpper())) {
					Msg.ShowWarning("Giá trị '" + strVal + "' đã bị trùng lặp!");
					txtName.SelectionStart = pos;
					txtName.SelectionLength = line.Length;
					txtName.ScrollToCaret();
					txtName.Select();
					return false;
				}
				ht.Add(strVal.ToUpper(), null);
				// Each name is also checked against existing rows in the main column before any
				// insert.
				if (DbUtils.IsDataExists(tableName, mainColumn.DataField.ToString(), strVal, "")) {
					string objectName;
					if (parent.TableDescription.Length == 0) {
						objectName = "Giá trị";
					} else {
						// Upper-cases only the first letter of the description for the message.
						objectName = parent.TableDescription.Substring(0, 1).ToUpper() + parent.TableDescription.Substring(1);
					}
					Msg.ShowWarning(objectName + " '" + strVal + "' đã tồn tại trong hệ thống!");
					txtName.SelectionStart = pos;
					txtName.SelectionLength = line.Length;
					txtName.ScrollToCaret();
					txtName.Select();
					return false;
				}
				newCount++;
				pos += line.Length + 2;
			}
			
			// The shared editors are checked once, since their values go into every new row.
			for (int i = 0; i < dataColumns.Count; i++) {
				No1GridColumn dataCol = dataColumns[i];
				if (!dataCol.AllowEmpty) {
					object val = ((INo1Control)dataEditors[i]).EditValue;
					if (val == null || val.ToString().Length == 0) {
						Msg.ShowWarning("Trường '" + dataCol.Caption + "' không được phép trống!");
						dataEditors[i].Select();
						return false;
					}
				}
				if (dataCol.AllowDuplicate) {
					continue;
				}
				// A unique column cannot repeat one value across several new rows, so it fails
				// whenever more than one name is entered, even if its editor is empty.
				if (newCount > 1) {
					Msg.ShowWarning("Trường dữ liệu: " + dataCol.Caption + " không được phép trùng lặp.");
					return false;
				}
				object value = ((INo1Control)dataEditors[i]).EditValue;
				if (value == null || value.ToString().Trim().Length <= 0) {
					continue;
				}
				// Only non-blank values are checked against the database for uniqueness.
				if (DbUtils.IsDataExists(tableName, dataCol.DataField.ToString(), value.ToString(), "")) {
					Msg.ShowWarning("Giá trị '" + value.ToString() + "' đã tồn tại trong hệ thống!");
					return false;
				}
			}
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void QuickAddFormFormClosing(object sender, FormClosingEventArgs e)
		{
		}
		#region Cleanup
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Components are disposed only on an explicit Dispose, not from a finalizer.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		
		/// <summary>
		/// Designer generated code
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickAddForm));
			this.btnOK = new System.Windows.Forms.Button();
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.panel_Same = new System.Windows.Forms.Panel();
			this.txtName = new ElleTix.Sys.No1TextBox();
			this.lbl_Property_Same = new System.Windows.Forms.Label();
			this.LblName = new System.Windows.Forms.Label();
			this.linkAdvanced = new System.Windows.Forms.LinkLabel();
			this.btnExit = new System.Windows.Forms.Button();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			// btnOK
			//
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(425, 447);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 28);
			this.btnOK.TabIndex = 10;
            this.btnOK.Text = "Chấp nhận";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.BtnOKClick);
			//
			// kryptonPanel1
			//
			this.kryptonPanel1.Controls.Add(this.panel_Same);
			this.kryptonPanel1.Controls.Add(this.LblName);
			this.kryptonPanel1.Controls.Add(this.linkAdvanced);
			this.kryptonPanel1.Controls.Add(this.txtName);
			this.kryptonPanel1.Controls.Add(this.lbl_Property_Same);
			this.kryptonPanel1.Controls.Add(this.btnExit);
			this.kryptonPanel1.Controls.Add(this.PictureBox1);
			this.kryptonPanel1.Controls.Add(this.btnOK);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new System.Drawing.Size(589, 478);
			this.kryptonPanel1.TabIndex = 0;
			//
			// panel_Same
			//
			this.panel_Same.AutoScroll = true;
			this.panel_Same.BackColor = System.Drawing.Color.Transparent;
			this.panel_Same.Location = new System.Drawing.Point(300, 61);
			this.panel_Same.Name = "pnlSame";
			this.panel_Same.Size = new System.Drawing.Size(285, 380);
			this.panel_Same.TabIndex = 16;
			//
			// txtName
			//
			this.txtName.Location = new System.Drawing.Point(7, 45);
			this.txtName.Multiline = true;
			this.txtName.Name = "txtName";
			this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtName.Size = new System.Drawing.Size(287, 396);
			this.txtName.TabIndex = 9;
			this.txtName.WordWrap = false;
			this.txtName.TextChanged += new System.EventHandler(this.TxtNameTextChanged);
			//
			// lbl_Property_Same
			//
			this.lbl_Property_Same.AutoSize = true;
			this.lbl_Property_Same.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Property_Same.Location = new System.Drawing.Point(311, 45);
			this.lbl_Property_Same.Name = "lblStart";
			this.lbl_Property_Same.Size = new System.Drawing.Size(111, 13);
			this.lbl_Property_Same.TabIndex = 14;
            this.lbl_Property_Same.Text = "Các thuộc tính chung";
			//
			// LblName
			//
			this.LblName.BackColor = System.Drawing.Color.Transparent;
			this.LblName.Location = new System.Drawing.Point(36, 9);
			this.LblName.Name = "lblName";
			this.LblName.Size = new System.Drawing.Size(258, 33);
			this.LblName.TabIndex = 12;
            this.LblName.Text = "Mời bạn điền danh sách <tên đối tượng> vào ô phía dưới, mỗi dòng một <tên đối tượng>";
			//
			// LinkAdvanced
			//
			this.linkAdvanced.AutoSize = true;
			this.linkAdvanced.BackColor = System.Drawing.Color.Transparent;
			this.linkAdvanced.Location = new System.Drawing.Point(394, 21);
			this.linkAdvanced.Name = "lblAdvanced";
			this.linkAdvanced.Size = new System.Drawing.Size(169, 13);
			this.linkAdvanced.TabIndex = 15;
			this.linkAdvanced.TabStop = true;
            this.linkAdvanced.Text = "Thêm nhiều dữ liệu dạng phức tạp";
			this.linkAdvanced.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkAdvancedLinkClicked);
			//
			// btnExit
			//
			this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(507, 447);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 28);
			this.btnExit.TabIndex = 11;
            this.btnExit.Text = "Hủy bỏ";
			this.btnExit.UseVisualStyleBackColor = true;
			//
			// PictureBox1
			//
			this.PictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.PictureBox1.Location = new System.Drawing.Point(7, 10);
			this.PictureBox1.Name = "pictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(24, 24);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.PictureBox1.TabIndex = 13;
			this.PictureBox1.TabStop = false;
			//
			// QuickAddForm
			//
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(589, 478);
			this.Controls.Add(this.kryptonPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "No1DataGridQuickAdd";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Thêm nhanh";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QuickAddFormFormClosing);
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		System.Windows.Forms.Button btnOK;
		ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
		System.Windows.Forms.Panel panel_Same;
		ElleTix.Sys.No1TextBox txtName;
		System.Windows.Forms.Label lbl_Property_Same;
		System.Windows.Forms.Label LblName;
		System.Windows.Forms.LinkLabel linkAdvanced;
		System.Windows.Forms.Button btnExit;
		System.Windows.Forms.PictureBox PictureBox1;
	}
}
