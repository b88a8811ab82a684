/*
 * Lists the header texts of a given grid's columns in a small tool window, narrows the list as the
 * user types, and lets the keyboard pick one. The constructor copies the headers into a one-column
 * table and binds it to the grid through a BindingSource. Typing rewrites that source's filter,
 * and the arrow keys move the single selected row. Enter stores the chosen header and Escape
 * clears it before closing. Callers read SelectedColumnName after the form closes; it stays empty
 * if nothing was picked.
 */
namespace ColumnFinder {

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;

class ColumnFinderForm: Form {
	BindingSource bindingSource;
	public object SelectedColumnName;
	IContainer components;
	DataGridView grMain;
	TextBox txtFilter;
	DataGridViewTextBoxColumn colName;

	public ColumnFinderForm(DataGridView c)
	{
			SelectedColumnName = "";
			components = null;
			InitializeComponent();
			DataTable d;
			d = new DataTable();
			d.Columns.Add("NAME", typeof(String));
			foreach(DataGridViewColumn i in c.Columns)
			{
				DataRow j = d.NewRow();
				j["NAME"] = i.HeaderText;
				d.Rows.Add(j);
			}
			DataSet k = new DataSet();
			k.Tables.Add(d);
			// DataMember below reads this name, so it must be set before binding.
			d.TableName = "x";
			bindingSource = new BindingSource();
			((BindingSource)bindingSource).DataSource = k;
			((BindingSource)bindingSource).DataMember = ((DataTable)k.Tables[0]).TableName;
			grMain.DataSource = bindingSource;
	}
	void txtFilter_TextChanged(object c, EventArgs e)
	{
			// Empty text clears the filter so every header shows again; otherwise a substring
			// match is used, e.g. typing a%b gives NAME LIKE '%a[%]b%'.
			if (txtFilter.Text.Length != 0)
			{
				((BindingSource)bindingSource).Filter = "NAME LIKE '%" + EscapeLikeValue(txtFilter.Text) + "%'";
			}
			else
			{
				((BindingSource)bindingSource).Filter = "";
			}
	}
	static string EscapeLikeValue(string value)
	{
			StringBuilder sb = new StringBuilder();
			foreach (char ch in value)
			{
				// Wildcard and bracket characters are wrapped in brackets so they match literally,
				// and a single quote is doubled so it cannot end the literal.
				if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
					sb.Append('[').Append(ch).Append(']');
				else if (ch == '\'')
					sb.Append("''");
				else
					sb.Append(ch);
			}
			return sb.ToString();
	}
	void txtFilter_KeyDown(object c, KeyEventArgs e)
	{
			int r;
			if(e.KeyCode == Keys.Escape)
			{
				SelectedColumnName = "";
				this.Close();
			}
			if(e.KeyCode == Keys.Return)
			{
				if (grMain.SelectedRows.Count > 0)
				{
					SelectedColumnName = grMain.SelectedRows[0].Cells[0].Value.ToString();
					this.Close();
				}
				return;
			}
			if(e.KeyCode == Keys.Down)
			{
				try
				{
					// Marking the key handled keeps the textbox from acting on it while the grid
					// selection moves one row, stopping at the last row.
					e.Handled = true;
					if (grMain.SelectedRows.Count > 0 && grMain.SelectedRows[0].Index < grMain.Rows.Count - 1)
					{
						r = grMain.SelectedRows[0].Index + 1;
						grMain.ClearSelection();
						grMain.Rows[r].Selected = true;
						grMain.CurrentCell = grMain.Rows[r].Cells[0];
					}
				}
				catch
				{
				}
				return;
			}
			if(e.KeyCode == Keys.Up)
			{
				try
				{
					e.Handled = true;
					if (grMain.SelectedRows.Count > 0 && grMain.SelectedRows[0].Index > 0)
					{
						r = grMain.SelectedRows[0].Index - 1;
						grMain.ClearSelection();
						grMain.Rows[r].Selected = true;
						grMain.CurrentCell = grMain.Rows[r].Cells[0];
					}
				}
				catch
				{
				}
			}
	}
	protected override void Dispose(bool c)
	{
			if (c && components != null)
			{
				components.Dispose();
			}
			base.Dispose(c);
	}
	void InitializeComponent()
	{
		DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
		grMain = new DataGridView();
		colName = new DataGridViewTextBoxColumn();
		txtFilter = new TextBox();
		((System.ComponentModel.ISupportInitialize)(grMain)).BeginInit();
		this.SuspendLayout();
		grMain.AllowUserToAddRows = false;
		grMain.AllowUserToDeleteRows = false;
		grMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		grMain.BackgroundColor = System.Drawing.Color.White;
		grMain.BorderStyle = BorderStyle.Fixed3D;
		columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
		columnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
		columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		columnHeadersStyle.WrapMode = DataGridViewTriState.True;
		((DataGridView)grMain).ColumnHeadersDefaultCellStyle = columnHeadersStyle;
		((DataGridView)grMain).ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		((DataGridView)grMain).ColumnHeadersVisible = false;
		((DataGridView)grMain).Columns.AddRange(new DataGridViewColumn[] { (DataGridViewColumn)colName });
		cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		cellStyle.BackColor = System.Drawing.SystemColors.Window;
		cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
		cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		cellStyle.WrapMode = DataGridViewTriState.False;
		((DataGridView)grMain).DefaultCellStyle = cellStyle;
		grMain.Dock = DockStyle.Fill;
		grMain.Location = new System.Drawing.Point(0, 20);
		grMain.Name = "grMain";
		((DataGridView)grMain).ReadOnly = true;
		rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
		rowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
		rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		rowHeadersStyle.WrapMode = DataGridViewTriState.True;
		((DataGridView)grMain).RowHeadersDefaultCellStyle = rowHeadersStyle;
		((DataGridView)grMain).RowHeadersVisible = false;
		((DataGridView)grMain).SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		grMain.Size = new System.Drawing.Size(250, 293);
		grMain.TabIndex = 1;
		((DataGridViewColumn)colName).DataPropertyName = "NAME";
		((DataGridViewColumn)colName).HeaderText = "NAME";
		((DataGridViewColumn)colName).Name = "colName";
		((DataGridViewBand)colName).ReadOnly = true;
		txtFilter.Dock = DockStyle.Top;
		txtFilter.Location = new System.Drawing.Point(0, 0);
		txtFilter.Name = "txtFilter";
		txtFilter.Size = new System.Drawing.Size(250, 20);
		txtFilter.TabIndex = 0;
		txtFilter.TextChanged += txtFilter_TextChanged;
		txtFilter.KeyDown += txtFilter_KeyDown;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(250, 313);
		this.Controls.Add(grMain);
		this.Controls.Add(txtFilter);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.Name = "GoToColumn";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "Tìm cột";
		((System.ComponentModel.ISupportInitialize)(grMain)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
}
}
