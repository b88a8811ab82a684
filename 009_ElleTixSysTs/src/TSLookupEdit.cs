using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Utils;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Touch lookup: EditValue is the ID of a row of Table and the box shows its NAME
	/// (DisplayText). A tap opens the table's list (TreeTableMgTs) to choose a row; the list's
	/// add, edit and delete keys show only with ShowManagementMenuItem.
	/// </summary>
	public class TSLookupEdit : UserControl, INo1Control
	{
		private No1ControlChangedHandler editValueChanged;
		private object table = null;
		private object editValue = null;
		private string displayText = "";
		private bool lockEvent = false;
		private bool showManagementMenuItem = true;
		private bool lastEnabled = true;
		private TSLabel lblText;
		private TSButton btnSelect;

		public TSLookupEdit()
		{
			InitializeComponent();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(null)]
		public object Table
		{
			get { return table; }
			set { table = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(true)]
		public bool ShowManagementMenuItem
		{
			get { return showManagementMenuItem; }
			set { showManagementMenuItem = value; }
		}

		[Browsable(false)]
		public string DisplayText
		{
			get { return displayText; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object EditValue
		{
			get { return editValue; }
			set
			{
				// A DBNull or a value whose string form is empty is stored as null, so IsEmpty is
				// true for both and no lookup is run.
				editValue = value == DBNull.Value || ConvertTo.String(value).Length == 0 ? null : value;
				displayText = "";
				// NAME is read only at run time and only with a Table set; otherwise the box shows
				// an empty text.
				if (editValue != null && table != null && !UiUtils.IsControlDesignerHosted(this))
				{
					// The table name is written into the statement as a quoted identifier; only
					// the ID is bound, and it is sent as text.
					FbCommand cmd = Config.Db.GetCommand("SELECT NAME FROM \"" + table.ToString() + "\" WHERE ID = @ID");
					cmd.Parameters.Add("@ID", FbDbType.VarChar).Value = editValue.ToString();
					displayText = ConvertTo.String(Config.Db.GetFirstField(cmd));
				}
				lblText.Text = displayText;
			}
		}

		public event No1ControlChangedHandler OnEditValueChanged
		{
			add { editValueChanged = (No1ControlChangedHandler)Delegate.Combine(editValueChanged, value); }
			remove { editValueChanged = (No1ControlChangedHandler)Delegate.Remove(editValueChanged, value); }
		}

		public bool LockEvent
		{
			get { return lockEvent; }
			set { lockEvent = value; }
		}

		public bool IsEmpty
		{
			get { return editValue == null; }
		}

		/// <summary>
		/// The current Enabled is kept for ResetReadOnly; a second SetReadOnly before a reset keeps
		/// false, so the reset leaves the control disabled.
		/// </summary>
		public void SetReadOnly() { lastEnabled = Enabled; Enabled = false; }
		public void ResetReadOnly() { Enabled = lastEnabled; }
		public void ActiveInput() { btnSelect.Select(); }
		public void InputRandomData() { }
		public void SetBackColor(Color c) { lblText.BackColor = c; }

		private void btnSelect_Click(object sender, EventArgs e)
		{
			// Without a Table a tap does nothing.
			if (table == null) return;
			TreeTableMgTs frm = new TreeTableMgTs(table.ToString(), "", true);
			frm.ShowManagement = showManagementMenuItem;
			frm.LoadData();
			if (frm.ShowDialog() == DialogResult.OK)
			{
				// The setter reloads DisplayText but raises no event; only a choice made here
				// raises OnEditValueChanged, and LockEvent holds it back.
				EditValue = frm.SelectedID;
				if (!lockEvent && editValueChanged != null) editValueChanged(this, EditValue);
			}
		}

		/// <summary>
		/// The label and the "..." key share one click handler, so a tap anywhere on the box opens
		/// the list.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblText = new TSLabel();
			this.btnSelect = new TSButton();
			this.SuspendLayout();
			this.lblText.BackColor = Color.White;
			this.lblText.Dock = DockStyle.Fill;
			this.lblText.Font = new Font("Tahoma", 15.75F);
			this.lblText.ForeColor = Color.Black;
			this.lblText.TextAlign = ContentAlignment.MiddleLeft;
			this.lblText.Click += new EventHandler(this.btnSelect_Click);
			this.btnSelect.BackColor = Color.FromArgb(0, 64, 64);
			this.btnSelect.Dock = DockStyle.Right;
			this.btnSelect.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			this.btnSelect.ForeColor = Color.White;
			this.btnSelect.HotColor = Color.FromArgb(192, 64, 0);
			this.btnSelect.Size = new Size(58, 40);
			this.btnSelect.Text = "...";
			this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.btnSelect);
			this.Name = "TSLookupEdit";
			this.Size = new Size(256, 40);
			this.ResumeLayout(false);
		}
	}
}
