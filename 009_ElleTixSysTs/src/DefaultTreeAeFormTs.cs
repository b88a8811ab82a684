using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Touch add/edit form of a category row of Table: its name, plus the fields a caller presets
	/// through SetValue (PARENTID for a child). LƯU writes the row and closes with
	/// DialogResult.OK; an empty name is refused.
	/// </summary>
	public class DefaultTreeAeFormTs : Form, IAddEditForm
	{
		private string table = "";
		private string tableDesc = "";
		private string id = "";
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();
		private TSLabel lblHeader;
		private TSLabel lblName;
		private TSTextBox txtName;
		private TSButton btnOK;
		private TSButton btnCancel;

		public DefaultTreeAeFormTs()
		{
			InitializeComponent();
		}

		public string Table
		{
			get { return table; }
			set { table = value; }
		}

		public string TableDesc
		{
			get { return tableDesc; }
			set { tableDesc = value; lblHeader.Text = (value ?? "").ToUpper(); }
		}

		public void ReLoad(string ID)
		{
			id = ID ?? "";
			// Presets from the previous record are dropped, so they never reach the next INSERT.
			values.Clear();
			txtName.EditValue = "";
			// An empty ID means a new row, so there is nothing to read.
			if (id.Length == 0) return;
			FbCommand cmd = Config.Db.GetCommand("SELECT NAME FROM \"" + table + "\" WHERE ID = @ID");
			cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
			txtName.EditValue = ConvertTo.String(Config.Db.GetFirstField(cmd));
		}

		public string GetID()
		{
			return id;
		}

		public void SetValue(string fieldName, object fieldID)
		{
			// NAME goes to the text box rather than values, so the INSERT never lists the NAME
			// column twice.
			if (fieldName == "NAME") txtName.EditValue = fieldID;
			else values[fieldName] = fieldID;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string name = txtName.Text.Trim();
			if (name.Length == 0)
			{
				TsMsg.ShowWarning("MỜI BẠN NHẬP TÊN");
				return;
			}
			bool isAdd = id.Length == 0;
			// Created with no SQL, because the preset parameters are added before the statement
			// text is known.
			FbCommand cmd = Config.Db.GetCommand("");
			string sql;
			if (isAdd)
			{
				// The new ID is set before the parameters are bound, so @ID and RaiseOnRecordSaved
				// both get it.
				id = Guid.NewGuid().ToString();
				string cols = "ID, NAME, STATUS, USERCREATEDID, TIMECREATED";
				string pars = "@ID, @NAME, 30, @USER, CURRENT_TIMESTAMP";
				int i = 0;
				// Presets are written only on insert; an update changes only NAME and the modified
				// fields. Parameters are numbered in order (@V0, @V1, …) while the keys become the
				// column names.
				foreach (KeyValuePair<string, object> v in values)
				{
					cols += ", " + v.Key;
					pars += ", @V" + i;
					cmd.Parameters.AddWithValue("@V" + i++, v.Value);
				}
				sql = "INSERT INTO \"" + table + "\" (" + cols + ") VALUES (" + pars + ")";
			}
			else
			{
				sql = "UPDATE \"" + table + "\" SET NAME = @NAME, USERMODIFIEDID = @USER, TIMEMODIFIED = CURRENT_TIMESTAMP WHERE ID = @ID";
			}
			cmd.CommandText = sql;
			cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = id;
			cmd.Parameters.Add("@NAME", FbDbType.VarChar).Value = name;
			cmd.Parameters.Add("@USER", FbDbType.VarChar).Value = DbConfig.UserID;
			Config.Db.ExecSql(cmd);
			MiraRix.RaiseOnRecordSaved(id, isAdd, Config.GetTableDesc(table), 0, null);
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblHeader = new TSLabel();
			this.lblName = new TSLabel();
			this.txtName = new TSTextBox();
			this.btnOK = new TSButton();
			this.btnCancel = new TSButton();
			this.SuspendLayout();
			this.lblHeader.BackColor = Color.Maroon;
			this.lblHeader.Location = new Point(4, 4);
			this.lblHeader.Round = true;
			this.lblHeader.Size = new Size(592, 44);
			this.lblHeader.TextAlign = ContentAlignment.MiddleCenter;
			this.lblName.BackColor = Color.Transparent;
			this.lblName.Location = new Point(12, 72);
			this.lblName.Size = new Size(80, 30);
			this.lblName.Text = "TÊN:";
			this.txtName.KeyboardHeaderText = "MỜI BẠN NHẬP TÊN";
			this.txtName.Location = new Point(100, 64);
			this.txtName.Size = new Size(488, 40);
			this.btnOK.BackColor = Color.FromArgb(0, 64, 0);
			this.btnOK.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			this.btnOK.ForeColor = Color.White;
			this.btnOK.HotColor = Color.FromArgb(192, 64, 0);
			this.btnOK.Location = new Point(252, 124);
			this.btnOK.Size = new Size(164, 52);
			this.btnOK.Text = "LƯU";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.BackColor = Color.Maroon;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = new Font("Tahoma", 14.25F, FontStyle.Bold);
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.HotColor = Color.FromArgb(192, 64, 0);
			this.btnCancel.Location = new Point(424, 124);
			this.btnCancel.Size = new Size(164, 52);
			this.btnCancel.Text = "HỦY BỎ";
			this.Controls.Add(this.lblHeader);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.BackColor = Color.FromArgb(11, 65, 85);
			this.ClientSize = new Size(600, 184);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "DefaultTreeAeFormTs";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "DefaultTreeAeFormTs";
			this.ResumeLayout(false);
		}
	}
}
