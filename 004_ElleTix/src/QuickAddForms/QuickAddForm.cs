using ElleTix.Db;
using ElleTix.Sys;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DbMapping;
using FirebirdSql.Data.FirebirdClient;

namespace QuickAddForms
{
	/// <summary>
	/// Form nhập nhanh nhiều dòng dữ liệu
	/// </summary>
	internal class QuickAddForm : ElleTix.Sys.No1Form
	{
		#region Method
		#region Constructor
		/// <summary>
		/// Khởi tạo đối tượng
		/// </summary>
		public QuickAddForm(No1DataGrid grid, SortedList<int, DataGridViewColumn> columns, QuickAddCustomGridColumnHandler handler)
		{
			// IsSaved starts false and only becomes true after a row is inserted.
			IsSaved = false;

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this._dg = grid;
			this._cols = columns;

			// The input controls are created before ResizeByFactor runs, so they are scaled along
			// with the designer controls.
			AddControls();
			ResizeByFactor();
		}
		#endregion
		#region AddControls
		/// <summary>
		/// Thêm các đối tượng trên giao diện nhập liệu
		/// </summary>
		private void AddControls()
		{
			this._columns = new List<No1GridColumn>();
			this._controls = new List<Control>();
			this._tbl = Config.GetTableDesc(this._dg.Table.ToString());

			//Hiển thị nhãn trên form
			this.lblName.Text = this.lblName.Text.Replace("<tên đối tượng>", "Tên " + _tbl.DESCRIPTION + " " + _dg.TableDescription);

			//Khởi tạo điều khiển trên form
			int spacing = 6; //Khoảng cách giữa các dòng
			int gap = 6; //Khoảng cách giữa ô nhập liệu và nhãn
			int top = spacing; //Vị trí top, tương đối trên form
			int left = 20; //Vị trí left, tương đối trên form
			int height = 21; //Chiều cao đối tượng
			int maxCaptionLength = 0; //Độ dài lớn nhất của ô tiêu đề

			Control c;

			//Tạo các đối tượng nhập liệu
			for (int i = 0; i < this._cols.Count; i++)
			{
				DataGridViewColumn gridColumn = this._cols.Values[i];
				No1GridColumn col = gridColumn.Tag as No1GridColumn;

				//Cột tên là cột chính, được nhập trong ô danh sách
				if (gridColumn.DataPropertyName.ToUpper() == "NAME")
				{
					this._primaryColumn = col;
					continue;
				}

				if (col == null || col.IsViewColumn)
				{
					continue;
				}

				//Chỉ lấy các cột hiển thị trên form nhập nhanh hoặc không được phép trống
				if (!col.ShowOnQuickAdd && col.AllowEmpty)
				{
					continue;
				}

				if (col.ColumnType == GridColumnType.Hidden)
				{
					continue;
				}

				this._columns.Add(col);

				//Tạo nhãn hiển thị trên form nhập nhanh
				Label lbl = new Label();
				lbl.Text = col.Caption + ":";
				lbl.AutoSize = true;
				lbl.Location = new Point(left, top);
				this.pnlSame.Controls.Add(lbl);
				maxCaptionLength = Math.Max(maxCaptionLength, lbl.Width);

				c = null;
				switch (col.ColumnType)
				{
					case GridColumnType.CheckBox:
						c = new No1CheckBox();
						break;
					case GridColumnType.ComboMenu:
						No1LookupEdit lue = new No1LookupEdit();
						lue.LoadData(col.RefTable.ToString());
						c = lue;
						break;
					case GridColumnType.DateTime:
						c = new No1DatePicker();
						break;
					case GridColumnType.TextBox:
						c = new No1TextBox();
						//Tự động thêm ký tự * nếu trường dữ liệu là password
						if (col.DataField.ToString() == "PASSWORD")
						{
							(c as No1TextBox).PasswordChar = '*';
						}
						break;
					case GridColumnType.NumericUpDown:
						c = new No1NumericUpDown();
						break;
				}

				// A column type with no editor still takes up one row of vertical space.
				if (c == null)
				{
					this._columns.RemoveAt(this._columns.Count - 1);
					//Dời vị trí trên form nhập nhanh
					top += height + spacing;
					continue;
				}

				c.Top = lbl.Top;

				//Tô màu theo kiểu trường dữ liệu
				if (!(col.AllowEmpty && col.AllowDuplicate))
				{
					c.BackColor = Config.GetBackColor(col.AllowEmpty, col.AllowDuplicate);
				}

				//lưu lại control tương ứng với cột
				this._controls.Add(c);

				// This centres the label against the 21-pixel row. A 13-pixel label moves down by
				// (21 - 13) / 2 = 4.
				lbl.Top = lbl.Top + (height - lbl.Height) / 2;
				this.pnlSame.Controls.Add(c);

				//Dời vị trí trên form nhập nhanh
				top += height + spacing;
			}

			//Vị trí và kích thước đối tượng trên form nhập nhanh
			foreach (Control ctrl in this._controls)
			{
				// Editors line up after the widest caption. With an 80-pixel caption, they start
				// at 20 + 80 + 6 = 106.
				ctrl.Left = left + maxCaptionLength + gap;
				// Each editor stretches to the panel's right edge, less 3 * gap = 18 pixels of
				// margin.
				ctrl.Width = this.pnlSame.Width - ctrl.Left - 3 * gap;
			}

			// Without a primary column there is no name to insert, so the list box is disabled and
			// OK stays disabled too.
			if (this._primaryColumn == null)
			{
				Msg.ShowWarning("Chưa cấu hình cột chính trong bảng!");
				this.txtName.Enabled = false;
			}
		}
		#endregion

		#region btnAdvanced_LinkClicked
		/// <summary>
		/// Chuyển sang thêm dữ liệu dạng phức tạp
		/// </summary>
		private void lblAdvanced_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Retry tells the caller to switch to the full add form. Nothing is saved here.
			this.DialogResult = DialogResult.Retry;
		}
		#endregion

		#region txtName_TextChanged
		/// <summary>
		/// Chỉ cho phép chấp nhận khi đã nhập danh sách
		/// </summary>
		private void txtName_TextChanged(object sender, EventArgs e)
		{
			// Text of only spaces or line breaks keeps OK disabled.
			this.btnOK.Enabled = this.txtName.Text.Trim().Length > 0;
		}
		#endregion

		#region btnOK_Click
		/// <summary>
		/// Sự kiện nhấn nút thực thi chức năng
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// All checks finish before the first INSERT, so a rejected list writes nothing.
			if (ValidateData())
			{
				if (SaveData())
				{
					this.DialogResult = DialogResult.OK;
				}
			}
		}
		#endregion

		#region SaveData
		/// <summary>
		/// Thêm các dòng dữ liệu vào cơ sở dữ liệu
		/// </summary>
		private bool SaveData()
		{
			//Kiểm tra bảng có cột AUTOID
			bool hasAutoId = (int)Config.Db.GetFirstField("SELECT COUNT(*) FROM RDB$RELATION_FIELDS WHERE RDB$RELATION_NAME='" + this._dg.Table.ToString().Replace("'", "''") + "' AND RDB$FIELD_NAME = 'AUTOID';") == 1;

			// The value -1 is never written, because AUTOID is only added to the column list when
			// the table has that field.
			long autoId = -1; //AutoID lớn nhất
			if (hasAutoId)
			{
				autoId = DbUtils.GetMaxAutoID(this._dg.Table.ToString());
			}

			string[] lines = this.txtName.Lines;
			for (int l = 0; l < lines.Length; l++)
			{
				string name = lines[l];
				// Blank lines are skipped exactly as in ValidateData, so only lines that passed
				// the checks are inserted.
				if (name.Trim().Length == 0)
				{
					continue;
				}

				//Chuẩn bị tạo câu lệnh thêm mới
				string cols = "ID, USERCREATEDID, TIMECREATED, STATUS, " + this._primaryColumn.DataField.ToString(); //Danh sách cột insert
				string pars = "@ID, @USERCREATEDID, CURRENT_TIMESTAMP, 30, @" + this._primaryColumn.DataField.ToString(); //Danh sách tham số insert
				if (hasAutoId)
				{
					cols = cols + ", AUTOID";
					pars = pars + ", @AUTOID";
				}

				// A new command is built per line so parameters from one row never carry into the
				// next.
				FbCommand cmd = (FbCommand)Config.Db.GetCommand("");

				//Giá trị các thuộc tính chung
				for (int o = 0; o < this._columns.Count; o++)
				{
					No1GridColumn col = this._columns[o];
					INo1Control ctrl = (INo1Control)this._controls[o];
					// A control with no value leaves its column out of this row's INSERT, so the
					// statement never sets that column.
					if (ctrl.EditValue == null)
					{
						continue;
					}

					cols = cols + ", \"" + col.DataField.ToString() + "\"";
					pars = pars + ", @" + col.DataField.ToString();
					cmd.Parameters.Add("@" + col.DataField.ToString(), col.DataType).Value = ctrl.EditValue;
				}

				string id = Guid.NewGuid().ToString();
				cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
				cmd.Parameters.Add("@" + this._primaryColumn.DataField.ToString(), FbDbType.VarChar).Value = name;
				cmd.Parameters.Add("@USERCREATEDID", FbDbType.VarChar).Value = DbConfig.UserID;

				string sql = "INSERT INTO \"" + this._dg.Table.ToString() + "\"(" + cols + ")VALUES(" + pars + ")";

				if (hasAutoId)
				{
					// The post-increment gives this row the current counter and moves the counter
					// on, so each non-empty line gets its own AUTOID.
					cmd.Parameters.Add("@AUTOID", FbDbType.BigInt).Value = autoId++;
				}

				//Thực thi lệnh insert vào cơ sở dữ liệu
				cmd.CommandText = sql;
				Config.Db.ExecSql(cmd);

				// Listeners are notified once per inserted row with that row's ID.
				MiraRix.RaiseOnRecordSaved(id, true, this._tbl, -1, null);
				this.IsSaved = true;
			}

			return true;
		}
		#endregion

		#region ValidateData
		/// <summary>
		/// Kiểm tra tính đúng đắn của dữ liệu
		/// </summary>
		private bool ValidateData()
		{
			//Danh sách giá trị đã nhập để kiểm tra trùng lặp
			Hashtable ht = new Hashtable();
			int count = 0; //Số dòng dữ liệu
			int selStart = 0; //Vị trí dòng đang kiểm tra

			//Lấy danh sách dữ liệu từ trên form nhập nhanh
			string[] ss = this.txtName.Lines;
			for (int l = 0; l < ss.Length; l++)
			{
				string s = ss[l];
				string oo = s.Trim();
				if (oo.Length == 0)
				{
					// The offset steps past the line plus two characters for the CR LF pair
					// between Lines entries. For lines "ab" and "c", the second line starts at
					// offset 4, which keeps the highlight on the right text.
					selStart += s.Length + 2;
					continue;
				}

				//Kiểm tra trùng lặp trong danh sách
				if (ht.ContainsKey(oo.ToUpper()))
				{
					Msg.ShowWarning("Giá trị '" + oo + "' đã bị trùng lặp!");
					txtName.SelectionStart = selStart;
					txtName.SelectionLength = s.Length;
					txtName.ScrollToCaret();
					txtName.Select();
					return false;
				}
				ht.Add(oo.ToUpper(), null);

				//Kiểm tra trùng lặp dữ liệu trong bảng dữ liệu chính
				if (DbUtils.IsDataExists(this._dg.Table.ToString(), this._primaryColumn.DataField.ToString(), oo, ""))
				{
					// The table description is shown with its first letter upper-cased. When it is
					// empty, a generic word is used instead.
					string pp = (_dg.TableDescription.Length == 0 ? "Giá trị" : _dg.TableDescription.Substring(0, 1).ToUpper() + _dg.TableDescription.Substring(1));
					Msg.ShowWarning(pp + " '" + oo + "' đã tồn tại trong hệ thống!");
					txtName.SelectionStart = selStart;
					txtName.SelectionLength = s.Length;
					txtName.ScrollToCaret();
					txtName.Select();
					return false;
				}

				count++;
				// Same step as for blank lines, so selStart always points at the start of the next
				// line.
				selStart += s.Length + 2;
			}

			//Kiểm tra các thuộc tính chung
			for (int i = 0; i < this._columns.Count; i++)
			{
				No1GridColumn col = this._columns[i];

				//Kiểm tra trường dữ liệu không được phép trống
				if (!col.AllowEmpty)
				{
					object value = ((INo1Control)this._controls[i]).EditValue;
					if (value == null || value.ToString().Length == 0)
					{
						Msg.ShowWarning("Trường '" + col.Caption + "' không được phép trống!");
						this._controls[i].Select();
						return false;
					}
				}

				//Kiểm tra trường dữ liệu không được phép trùng lặp
				if (!col.AllowDuplicate)
				{
					// A value that must be unique is copied to every new row, so it is only
					// accepted when exactly one name is entered.
					if (count > 1)
					{
						Msg.ShowWarning("Trường dữ liệu: " + col.Caption + " không được phép trùng lặp.");
						return false;
					}

					object value = ((INo1Control)this._controls[i]).EditValue;
					// A blank optional value is not looked up, because nothing would be written
					// for it.
					if (value != null && value.ToString().Trim().Length > 0)
					{
						if (DbUtils.IsDataExists(this._dg.Table.ToString(), col.DataField.ToString(), value.ToString(), ""))
						{
							Msg.ShowWarning("Giá trị '" + value.ToString() + "' đã tồn tại trong hệ thống!");
							return false;
						}
					}
				}
			}

			return true;
		}
		#endregion

		#region frmAdd_FormClosing
		private void frmAdd_FormClosing(object sender, FormClosingEventArgs e)
		{
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Xóa bộ nhớ
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickAddForm));
			this.lblName = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.txtName = new ElleTix.Sys.No1TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblStart = new System.Windows.Forms.Label();
			this.lblAdvanced = new System.Windows.Forms.LinkLabel();
			this.pnlSame = new System.Windows.Forms.Panel();
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			// lblName
			//
			this.lblName.BackColor = System.Drawing.Color.Transparent;
			this.lblName.Location = new System.Drawing.Point(36, 9);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(258, 33);
			this.lblName.TabIndex = 12;
			this.lblName.Text = "Mời bạn điền danh sách <tên đối tượng> vào ô phía dưới, mỗi dòng một <tên đối tượng>";
			//
			// btnOK
			//
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(425, 447);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 28);
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "Chấp nhận";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			// btnExit
			//
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(507, 447);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 28);
			this.btnExit.TabIndex = 11;
			this.btnExit.Text = "Hủy bỏ";
			this.btnExit.UseVisualStyleBackColor = true;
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
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			//
			// pictureBox1
			//
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(7, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 24);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			//
			// lblStart
			//
			this.lblStart.AutoSize = true;
			this.lblStart.BackColor = System.Drawing.Color.Transparent;
			this.lblStart.Location = new System.Drawing.Point(311, 45);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(111, 13);
			this.lblStart.TabIndex = 14;
			this.lblStart.Text = "Các thuộc tính chung";
			//
			// lblAdvanced
			//
			this.lblAdvanced.AutoSize = true;
			this.lblAdvanced.BackColor = System.Drawing.Color.Transparent;
			this.lblAdvanced.Location = new System.Drawing.Point(394, 21);
			this.lblAdvanced.Name = "lblAdvanced";
			this.lblAdvanced.Size = new System.Drawing.Size(169, 13);
			this.lblAdvanced.TabIndex = 15;
			this.lblAdvanced.TabStop = true;
			this.lblAdvanced.Text = "Thêm nhiều dữ liệu dạng phức tạp";
			this.lblAdvanced.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblAdvanced_LinkClicked);
			//
			// pnlSame
			//
			this.pnlSame.AutoScroll = true;
			this.pnlSame.BackColor = System.Drawing.Color.Transparent;
			this.pnlSame.Location = new System.Drawing.Point(300, 61);
			this.pnlSame.Name = "pnlSame";
			this.pnlSame.Size = new System.Drawing.Size(285, 380);
			this.pnlSame.TabIndex = 16;
			//
			// kryptonPanel1
			//
			this.kryptonPanel1.Controls.Add(this.pnlSame);
			this.kryptonPanel1.Controls.Add(this.lblName);
			this.kryptonPanel1.Controls.Add(this.lblAdvanced);
			this.kryptonPanel1.Controls.Add(this.txtName);
			this.kryptonPanel1.Controls.Add(this.lblStart);
			this.kryptonPanel1.Controls.Add(this.btnExit);
			this.kryptonPanel1.Controls.Add(this.pictureBox1);
			this.kryptonPanel1.Controls.Add(this.btnOK);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new System.Drawing.Size(589, 478);
			this.kryptonPanel1.TabIndex = 0;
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
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAdd_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region Variable
		#region _cols
		/// <summary>
		/// Danh sách cột trên lưới theo vị trí
		/// </summary>
		private SortedList<int, DataGridViewColumn> _cols;
		#endregion

		#region _dg
		private No1DataGrid _dg;
		#endregion
		#region IsSaved
		/// <summary>
		/// Xác định đã lưu dữ liệu vào cơ sở dữ liệu
		/// </summary>
		public bool IsSaved;
		#endregion
		#region _columns
		/// <summary>
		/// Danh sách cột dữ liệu hiển thị trên form nhập nhanh
		/// </summary>
		private List<No1GridColumn> _columns;
		#endregion
		#region _controls
		/// <summary>
		/// Danh sách đối tượng nhập liệu trên form nhập nhanh
		/// </summary>
		private List<Control> _controls;
		#endregion
		#region _primaryColumn
		/// <summary>
		/// Cột chính, nhập trong ô danh sách
		/// </summary>
		private No1GridColumn _primaryColumn;
		#endregion
		#region _tbl
		/// <summary>
		/// Thông tin mô tả bảng dữ liệu
		/// </summary>
		private STABLEDESCRow _tbl;
		#endregion

		#region components
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region pictureBox1
		private System.Windows.Forms.PictureBox pictureBox1;
		#endregion
		#region lblName
		/// <summary>
		/// Nhãn hiển thị nhập nhanh
		/// </summary>
		private System.Windows.Forms.Label lblName;
		#endregion
		#region btnOK
		/// <summary>
		/// Nút OK
		/// </summary>
		private System.Windows.Forms.Button btnOK;
		#endregion
		#region btnExit
		/// <summary>
		/// Nút Exit
		/// </summary>
		private System.Windows.Forms.Button btnExit;
		#endregion
		#region txtName
		/// <summary>
		/// Ô chứa danh sách nhập nhanh
		/// </summary>
		private ElleTix.Sys.No1TextBox txtName;
		#endregion
		#region lblStart
		/// <summary>
		/// Nhãn các thuộc tính chung
		/// </summary>
		private System.Windows.Forms.Label lblStart;
		#endregion
		#region lblAdvanced
		/// <summary>
		/// Liên kết chuyển sang thêm dữ liệu dạng phức tạp
		/// </summary>
		private System.Windows.Forms.LinkLabel lblAdvanced;
		#endregion
		#region pnlSame
		/// <summary>
		/// Vùng chứa các ô nhập liệu thuộc tính chung
		/// </summary>
		private System.Windows.Forms.Panel pnlSame;
		#endregion
		#region kryptonPanel1
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
		#endregion
		#endregion
	}
}
