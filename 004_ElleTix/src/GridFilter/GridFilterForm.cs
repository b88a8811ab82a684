/*
 * Shows the header text of each column of a given DataGridView as rows of a one-column table and
 * lets the user narrow that list by typing. The constructor copies the headers into a DataTable,
 * which is bound to the grid through a BindingSource. Each change to the text box rewrites the
 * BindingSource filter. Enter stores the selected name in SelectedCellText and closes the form;
 * Escape clears it and closes. Up and Down move the selection while focus stays in the text box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace GridFilter
{
	internal class GridFilterForm : Form
	{
		public GridFilterForm(DataGridView grid)
		{
			// Starts as an empty string, so closing the form without pressing Enter leaves no
			// selection.
			this.SelectedCellText = "";
			this.InitializeComponent();
			DataTable x;
			x = new DataTable();
			x.Columns.Add("NAME", typeof(string));
			foreach (object obj in grid.Columns)
			{
				DataGridViewColumn dataGridViewColumn;
				dataGridViewColumn = (DataGridViewColumn)obj;
				DataRow dataRow;
				dataRow = x.NewRow();
				dataRow["NAME"] = dataGridViewColumn.HeaderText;
				x.Rows.Add(dataRow);
			}
			DataSet dataSet;
			dataSet = new DataSet();
			dataSet.Tables.Add(x);
			x.TableName = "x";
			this.bindingSource = new BindingSource();
			this.bindingSource.DataSource = dataSet;
			// DataMember must equal the table's name, which is set on the line above.
			this.bindingSource.DataMember = x.TableName;
			this.grMain.DataSource = this.bindingSource;
		}

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			if (this.txtFilter.Text.Length != 0)
			{
				// Typing a%b gives the filter NAME LIKE '%a[%]b%', a contains match on the escaped
				// text.
				this.bindingSource.Filter = "NAME LIKE '%" + EscapeLikeValue(this.txtFilter.Text) + "%'";
				return;
			}
			this.bindingSource.Filter = "";
		}

		private static string EscapeLikeValue(string value)
		{
			StringBuilder builder = new StringBuilder(value.Length);
			foreach (char ch in value)
			{
				// Bracketing a wildcard or bracket makes the expression parser treat it as a
				// literal; a doubled quote keeps the value inside the quoted string.
				if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
				{
					builder.Append('[').Append(ch).Append(']');
				}
				else if (ch == '\'')
				{
					builder.Append("''");
				}
				else
				{
					builder.Append(ch);
				}
			}
			return builder.ToString();
		}

		private void txtFilter_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.SelectedCellText = "";
				this.Close();
				return;
			}
			if (e.KeyCode == Keys.Return)
			{
				// Enter with no selected row does nothing and leaves the form open.
				if (this.grMain.SelectedRows.Count <= 0)
				{
					return;
				}
				// Cells[0] is the NAME column, the grid's only column.
				this.SelectedCellText = this.grMain.SelectedRows[0].Cells[0].Value.ToString();
				this.Close();
				return;
			}
			if (e.KeyCode == Keys.Down)
			{
				try
				{
					// Marking the key handled stops the text box from moving its caret.
					e.Handled = true;
					// Selection stops at the last row and does not wrap.
					if (this.grMain.SelectedRows.Count > 0 && this.grMain.SelectedRows[0].Index < this.grMain.Rows.Count - 1)
					{
						int num2;
						num2 = this.grMain.SelectedRows[0].Index + 1;
						this.grMain.ClearSelection();
						this.grMain.Rows[num2].Selected = true;
						// Setting CurrentCell also scrolls the new row into view.
						this.grMain.CurrentCell = this.grMain.Rows[num2].Cells[0];
					}
				}
				catch
				{
				}
				return;
			}
			if (e.KeyCode == Keys.Up)
			{
				try
				{
					e.Handled = true;
					if (this.grMain.SelectedRows.Count > 0 && this.grMain.SelectedRows[0].Index > 0)
					{
						int num;
						num = this.grMain.SelectedRows[0].Index - 1;
						this.grMain.ClearSelection();
						this.grMain.Rows[num].Selected = true;
						this.grMain.CurrentCell = this.grMain.Rows[num].Cells[0];
					}
				}
				catch
				{
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle;
			DataGridViewCellStyle dataGridViewCellStyle2;
			DataGridViewCellStyle dataGridViewCellStyle3;
			dataGridViewCellStyle = new DataGridViewCellStyle();
			dataGridViewCellStyle2 = new DataGridViewCellStyle();
			dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.grMain = new DataGridView();
			this.colName = new DataGridViewTextBoxColumn();
			this.txtFilter = new TextBox();
			((ISupportInitialize)this.grMain).BeginInit();
			base.SuspendLayout();
			this.grMain.AllowUserToAddRows = false;
			this.grMain.AllowUserToDeleteRows = false;
			this.grMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.grMain.BackgroundColor = Color.White;
			this.grMain.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.grMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.grMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grMain.ColumnHeadersVisible = false;
			this.grMain.Columns.AddRange(this.colName);
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.grMain.DefaultCellStyle = dataGridViewCellStyle2;
			this.grMain.Dock = DockStyle.Fill;
			this.grMain.Location = new Point(0, 20);
			this.grMain.Name = "grMain";
			this.grMain.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.grMain.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.grMain.RowHeadersVisible = false;
			this.grMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grMain.Size = new Size(250, 293);
			this.grMain.TabIndex = 1;
			this.colName.DataPropertyName = "NAME";
			this.colName.HeaderText = "NAME";
			this.colName.Name = "colName";
			this.colName.ReadOnly = true;
			this.txtFilter.Dock = DockStyle.Top;
			this.txtFilter.Location = new Point(0, 0);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new Size(250, 20);
			this.txtFilter.TabIndex = 0;
			this.txtFilter.TextChanged += this.txtFilter_TextChanged;
			this.txtFilter.KeyDown += this.txtFilter_KeyDown;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(250, 313);
			this.Controls.Add(this.grMain);
			this.Controls.Add(this.txtFilter);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "GoToColumn";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Tìm cột";
			((ISupportInitialize)this.grMain).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private BindingSource bindingSource;

		public object SelectedCellText;

		private IContainer components;

		private DataGridView grMain;

		private TextBox txtFilter;

		private DataGridViewTextBoxColumn colName;
	}
}
