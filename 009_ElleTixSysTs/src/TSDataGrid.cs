/*
 * Grid that loads rows of one database table through Firebird commands and manages them: add,
 * edit, delete, restore and navigation. LoadData builds a SELECT from the visible columns, a
 * STATUS filter and an optional caller filter. CustomLoadData subscribers may rewrite each part
 * before the result is bound, and RefreshData replays the last filter. Toolbar buttons are wired
 * once and route to DoAdd, DoEdit and DoDelete, which check roleMode before opening add/edit forms
 * or issuing DELETE/UPDATE statements. After a form closes with OK, RefreshRecord re-reads the
 * single row through GetDataRow and merges it into the bound table, unless the form implements
 * IManagementSupport.
 */
using System;
using System.Data;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Common;
using System.Collections.Generic;

using FirebirdSql.Data;
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Designer;
using ElleTix.Db;
using ElleTix.Utils;

namespace ElleTix.Sys.Ts
{
	/// <summary>
	/// Extends TSGrid with table loading and record management; edit, delete and restore act on the
	/// grid's current selection (SelectedID, SelectedRow).
	/// </summary>
	public class TSDataGrid : TSGrid, IManagement
	{
		/// <summary>
		/// Hides the base event so that subscribers are notified only after the toolbar buttons
		/// have been updated in TSDataGrid_OnTsGridItemClicked.
		/// </summary>
		public new event OnTsGridItemClickedHandler OnTsGridItemClicked;
	
		public TSDataGrid()
		{
			base.OnTsGridItemClicked += new OnTsGridItemClickedHandler(TSDataGrid_OnTsGridItemClicked);
		}
		 
		public bool DeleteSupport()
		{
			return true; 
		}
		
		private void TSDataGrid_OnTsGridItemClicked(DataRow r, Control btn)
		{
			// A row click enables edit and delete; DeleteRows disables both again once the
			// selected row has been removed.
			if (editButton != null)
				editButton.Enabled = true;
			if (deleteButton != null)
				deleteButton.Enabled = true;
			
			if (OnTsGridItemClicked != null)
				OnTsGridItemClicked(r, btn);
		}
		
		string sfunctionid = "";
		public string sFunctionID
		{
			get{ return sfunctionid;}
			set{
				// Null becomes empty. A non-empty id resolves roleMode at once, except on a design
				// surface, where no database lookup is made.
				sfunctionid = (value == null) ? "" : value; 
				if (sfunctionid.Length > 0 && !UiUtils.IsControlDesignerHosted(this))
				{
					roleMode = DbUtils.GetRole(sfunctionid);
				}
			}
		}

		/// <summary>
		/// Blocks DoEdit, DoAdd and DoDelete; ForceEdit, ForceSlowAdd and ForceDelete ignore it.
		/// </summary>
		bool readOnly = false;
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get{ return readOnly;}
			set{readOnly= value;}
		}

		bool allowDeleting = true;
		
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool AllowDeleting
		{
			get{ return allowDeleting; }
			set{ allowDeleting = value; }
		}

		bool allowAdding = true;
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(true)]
		public bool AllowAdding
		{
			get{ return allowAdding; }
			set{ allowAdding = value; }
		}
		
		/// <summary>
		/// Its ToString() result is put in double quotes as the table name in every generated SQL
		/// statement; while null, LoadData does nothing.
		/// </summary>
		object table = null;
		[Editor("ElleTix.Designer.TableUITypeEditor, ElleTix.Sys", typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(null)]
		public object Table
		{
			get
			{
				return table;
			}
			set
			{
				table = value;
			}
		}

		string tableDesc = "";
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue("")]
		public string TableDescription
		{
			get{ return tableDesc;}
			set{tableDesc = value;}
		}		

		/// <summary>
		/// When true, queries select STATUS = 0 (rows moved to the trash) instead of STATUS = 30,
		/// and the delete dialog's OK choice is disabled.
		/// </summary>
		bool hiddenItem = false;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[DefaultValue(false)]
		public bool LoadHiddenItem
		{
			get{ return hiddenItem;}
			set{ hiddenItem = value;}
		}

		bool autoLoad = true;
		[DefaultValue(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool AutoLoad
		{
			get{return autoLoad;}
			set{autoLoad = value;}
		}

		/// <summary>
		/// Lets AddButtonEvent attach the click handlers only once, however many times data is
		/// loaded.
		/// </summary>
		bool firstLoad = true;

		/// <summary>
		/// ID always comes first and unquoted, followed by the quoted DataField of each visible
		/// column; e.g. visible CODE and NAME give ID,"CODE","NAME", and no visible columns give
		/// just ID.
		/// </summary>
		public string GetSelect()
		{
			string Select = "";
			
			foreach (TSGridColumn c in Columns)
			{
				if (c.Visible)
				{
					if (Select.Length > 0)
						Select += ",";
					Select += "\"" + c.DataField.ToString() + "\""; 
				}
			}	
			Select = "ID" + (Select.Length > 0 ? "," : "") + Select;
			
			return Select;
		}

		/// <summary>
		/// Uses the same select list and STATUS filter as LoadData but no caller filter.
		/// CustomLoadData can still rewrite the parts, and RefreshRecord treats a null result as a
		/// row that no longer matches.
		/// </summary>
		public DataRow GetDataRow(string ID)
		{
			string Select = this.GetSelect();
			string From = "\"" + table.ToString() + "\"";
			string Where = "STATUS = " + (hiddenItem ? "0" : "30");

			FbCommand cmd = Config.Db.GetCommand("");

			CustomLoadDataArgs ev = new CustomLoadDataArgs(cmd, Select, From, Where, "");
			if (CustomLoadData != null)
				CustomLoadData(this, ev);

			// The ID condition is appended after the event handlers have run, so a handler cannot
			// drop the single-row restriction.
			if (ev.Where == null || ev.Where.Length == 0)
				ev.Where = "ID = @ROWID";
			else
				ev.Where = ev.Where + " AND ID = @ROWID";
			cmd.Parameters.AddWithValue("@ROWID", ID);

			cmd.CommandText = "SELECT " + ev.Select + " FROM " + ev.From +
				(ev.Where.Length > 0 ? " WHERE " + ev.Where : "") +
				(ev.OrderBy.Length > 0 ? " ORDER BY " + ev.OrderBy : "");

			DataRow row = Config.Db.GetFirstRow(cmd);

			return row;
		}

		/// <summary>
		/// Binds an already-built table without querying; clearing lastFilterStr means a later
		/// RefreshData queries with no caller filter.
		/// </summary>
		public void LoadData(DataTable dt)
		{
			if (table == null)
				return;
			
			AddButtonEvent();

			lastFilterStr = "";
			
			DataSource = dt;

			this.AllowAdding = false;
			this.AllowDeleting = false;
		}
		
		void AddButtonEvent()
		{
			if (firstLoad)
			{
				if (addButton != null)
				{
					addButton.Click += new EventHandler(addButton_Click);
				}
				if (editButton != null)
				{
					editButton.Click += new EventHandler(editButton_Click);
				}
				if (refreshButton != null)
				{
					refreshButton.Click += new EventHandler(refreshButton_Click);
				}
				if (deleteButton != null)
				{
					deleteButton.Click += new EventHandler(deleteButton_Click);
				}
				firstLoad = false;
			}
		}

		/// <summary>
		/// OK asks for a permanent delete and Yes for a move to the trash; any other result does
		/// nothing. DoDelete skips ForceDelete's own confirmation because this dialog already
		/// asked.
		/// </summary>
		void deleteButton_Click(object sender, EventArgs e)
		{
			XacNhanXoa f = new XacNhanXoa();
			if (hiddenItem)
				f.btnOK.Enabled = false;
			DialogResult r = f.ShowDialog();
			if (r == DialogResult.OK)
				DoDelete(true);
			else if (r == DialogResult.Yes)
				DoDelete(false);
		}

		void refreshButton_Click(object sender, EventArgs e)
		{
			// Passing an empty filter also overwrites lastFilterStr, so the refresh button drops
			// any filter set by an earlier LoadData call.
			LoadData("");
		}

		void editButton_Click(object sender, EventArgs e)
		{
			DoEdit();
		}

		void addButton_Click(object sender, EventArgs e)
		{
			DoAdd();
		}
		
		internal string lastFilterStr = "";
		
		/// <summary>
		/// Filter must not be null, because Filter.Length is read. Button wiring and storing the
		/// filter happen before the table check, so both take effect even when table is unset.
		/// </summary>
		public void LoadData(string Filter)
		{
			this.AddButtonEvent();

			lastFilterStr = Filter;

			if (table == null)
				return;

			// The description row is fetched when no description is set, or else when no row is
			// cached yet; either way roleRow is non-null below.
			if (tableDesc == "" && table != null)
			{
				roleRow = Config.GetTableDesc(table.ToString());
				tableDesc = roleRow.DESCRIPTION;
			}

			if (roleRow == null)
			{
				roleRow = Config.GetTableDesc(table.ToString());
			}
			// A non-empty sFunctionID takes precedence over the table's own function id; when both
			// are empty, roleMode keeps its earlier value (initially all rights).
			if (roleRow.SFUNCTIONID.Length + sfunctionid.Length > 0)
				roleMode = DbUtils.GetRole(sfunctionid.Length > 0 ? sfunctionid : roleRow.SFUNCTIONID);
			
			string Select = this.GetSelect();
			string From = "\"" + table.ToString() + "\"";
			string Where = "STATUS = " + (hiddenItem ? "0" : "30") + (Filter.Length > 0 ? " AND " + Filter : "");

			bool codefield = false;
			bool namefield = false;
			string fieldname;

			// Sets the default order: CODE wins as soon as it is found (hence the break),
			// otherwise NAME if present; e.g. columns NAME then CODE give "CODE".
			foreach (TSGridColumn c in Columns)
			{
				fieldname = c.DataField.ToString();
				
				if (fieldname == "NAME")
				{
					namefield = true;
				}
				if (fieldname == "CODE")
				{
					codefield = true;
					break;
				}
			}

			FbCommand cmd = Config.Db.GetCommand("");

			CustomLoadDataArgs ev = new CustomLoadDataArgs(cmd, Select, From, Where, codefield ? "CODE" : namefield ? "NAME" : "");
			if (CustomLoadData != null)
				CustomLoadData(this, ev);

			// Checked after CustomLoadData, so a handler cannot undo it: without VISIBLE the WHERE
			// becomes 0 = 1, and the grid binds an empty result that still has its columns.
			if (!DbUtils.CanDo((int)roleMode, RoleMode.VISIBLE))
			{
				UiUtils.ShowNoRightsToView();
				ev.Where = " 0 = 1";
			}

			// WHERE and ORDER BY are added only when non-empty, so a handler may clear either one.
			cmd.CommandText = "SELECT " + ev.Select + " FROM " + ev.From +
				(ev.Where.Length > 0 ? " WHERE " + ev.Where : "") +
				(ev.OrderBy.Length > 0 ? " ORDER BY " + ev.OrderBy : "");

			DataTable dt = Config.Db.GetTable(cmd);

			this.AllowAdding = false;
			this.AllowDeleting = false;
			this.DataSource = dt;
		}
		/// <summary>
		/// Raised before the command text is built; handlers may change Select, From, Where and
		/// OrderBy and add parameters to the supplied command.
		/// </summary>
		public event CustomLoadDataHandler CustomLoadData;
		
		public void RefreshData()
		{
			LoadData(lastFilterStr);
		}
		
		public event CustomAeFormHandler CustomAeForm;
		
		/// <summary>
		/// Steps run in this order: EDIT right, table set, a row selected, OnEditing veto, form
		/// creation, SetManagement, ReLoad(ID), AfterCreatedEditForm, then the modal dialog. A null
		/// form from CreateAeForm ends the edit quietly.
		/// </summary>
		public void ForceEdit()
		{
			if (!DbUtils.CanDo((int)roleMode, RoleMode.EDIT))
			{
				UiUtils.ShowNoRightsToAccess();
				return;
			}
			
			if (table == null || table.ToString().Length == 0)
				return;
			
			string ID = SelectedID;
			if(ID.Length == 0)
				return;

			if (OnEditing != null)
			{
				CancelEventArgs e = new CancelEventArgs();
				OnEditing(ID, e);
				if (e.Cancel)
					return;
			}

			IAddEditForm newForm = (IAddEditForm)Config.CreateAeForm(Table.ToString(), CustomAeForm, ID);
			if (newForm == null)
				return;

            if (newForm is IManagementSupport)
            {
				(newForm as IManagementSupport).SetManagement(this);
            }

			newForm.ReLoad(ID);

			if (AfterCreatedEditForm != null)
				AfterCreatedEditForm(newForm, ID);

			// The IAddEditForm must also be a Form to be shown modally.
			Form f = (newForm as Form);
			if (f.ShowDialog() == DialogResult.OK)
			{
				// Forms given this grid through SetManagement are not followed by RefreshRecord
				// here; the others get the edited row re-read and merged.
				if (!(newForm is IManagementSupport))
				    RefreshRecord(newForm.GetID(), false);
			}
		}
		
		public void DoEdit()
		{
			if (readOnly)
				return;

			ForceEdit();
		}
		
		/// <summary>
		/// Sets STATUS back to 30 for the selected row, removes it from the current table (which
		/// shows hidden rows), then reloads with the last filter.
		/// </summary>
		internal void DoRestore()
		{
			if (SelectedID.Length == 0)
				return;
			
			if(Msg.ShowYesNo("Bạn có muốn khôi phục dữ liệu được chọn không?") == DialogResult.Yes)
			{
				FbCommand cmd = Config.Db.GetCommand("UPDATE \"" + table.ToString() + "\" SET STATUS = 30 WHERE ID = @ROWID");
				cmd.Parameters.AddWithValue("@ROWID", SelectedID);
				ExecCommand(cmd);
				
				DataSource.Rows.Remove(SelectedRow);
				
				RefreshData();
				
				if (OnEditDataChanged != null)
					OnEditDataChanged(this, null);
			}
		}

		/// <summary>
		/// The ADD right is checked before readOnly, so a read-only grid without that right still
		/// shows the no-rights message.
		/// </summary>
		public bool DoAdd()
		{
			if (!DbUtils.CanDo((int)roleMode, RoleMode.ADD))
			{
				UiUtils.ShowNoRightsToAccess();
				return false;
			}
			
			if (readOnly)
				return false;

			return DoSlowAdd();
		}
		public delegate void AfterCreatedFormHandler(IAddEditForm form, string ID);
		public event AfterCreatedFormHandler AfterCreatedEditForm;

		public event OnAddingHandler OnAdding;
		public event OnEditingHandler OnEditing;
		public event OnInitNewRecordHandler OnInitNewRecord;
		
		public delegate void OnAddingHandler(ref bool cancel);
		public delegate void OnEditingHandler(string ID, CancelEventArgs e);
		public delegate void OnInitNewRecordHandler(TSDataGrid grid, Object aeform);
		
		/// <summary>
		/// Same as DoAdd but ignores readOnly.
		/// </summary>
		public bool ForceSlowAdd()
		{
			if (!DbUtils.CanDo((int)roleMode, RoleMode.ADD))
			{
				UiUtils.ShowNoRightsToAccess();
				return false;
			}
			return DoSlowAdd();
		}
		
		/// <summary>
		/// Returns false only when OnAdding cancels or no form is created; once the form has been
		/// shown it returns true, even if the user cancelled. JustAddedID is set only on OK.
		/// </summary>
		private bool DoSlowAdd()
		{
			bool cancel = false;
			if (OnAdding != null)
				OnAdding(ref cancel);
			if (cancel)
				return false;
			
			IAddEditForm newForm = (IAddEditForm)Config.CreateAeForm(Table.ToString(), CustomAeForm, "");
			if (newForm == null)
				return false;

            if (newForm is IManagementSupport)
            {
				(newForm as IManagementSupport).SetManagement(this);
            }

			newForm.ReLoad("");

			if (AfterCreatedEditForm != null)
				AfterCreatedEditForm(newForm, "");

			Form f = (newForm as Form);
			if (f.ShowDialog() == DialogResult.OK)
			{
				JustAddedID = newForm.GetID();
				if (!(newForm is IManagementSupport))
					RefreshRecord(JustAddedID, true);
			}
			
			return true;
		}

		/// <summary>
		/// RealDelete makes every delete permanent, whatever is passed in. With showConfirm, the
		/// message shown depends on whether the delete is permanent or a move to the trash.
		/// </summary>
		public bool ForceDelete(bool Permanent, bool showConfirm)
		{
			if (!DbUtils.CanDo((int)roleMode, RoleMode.DELETE))
			{
				UiUtils.ShowNoRightsToAccess();
				return false;
			}
			
			if (showConfirm)
			{
				if (Permanent || realDelete)
				{
					if (Msg.ShowYesNo("Bạn có muốn xóa dữ liệu đang chọn vĩnh viễn khỏi hệ thống không?") != DialogResult.Yes)
						return false;
				}
				else
				{
					if (Msg.ShowYesNo("Bạn có muốn chuyển dữ liệu đang chọn tới thùng rác không?" + Environment.NewLine + "Lưu ý: Dữ liệu chưa bị xóa ra khỏi hệ thống, để xóa hẳn ra khỏi hệ thống bạn bấm Shift + Delete") != DialogResult.Yes)
						return false;
				}
			}
			return DeleteRows(Permanent || realDelete);
		}
		internal string JustAddedID = "";

		bool realDelete = false;
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public bool RealDelete
		{
			get{ return realDelete; }
			set{ realDelete = value; }
		}
		
		/// <summary>
		/// Goes through ForceDelete without its confirmation; callers are expected to have asked
		/// already.
		/// </summary>
		public bool DoDelete(bool Permanent)
		{
			if (readOnly)
				return false;

			return ForceDelete(Permanent, false);
		}
		
		public string GetCurrentID()
		{
			return SelectedID;
		}
		
		public event CustomCountRefHandler CustomCountRef;
		
		/// <summary>
		/// Expects a selected row. A permanent delete first counts references and stops with a
		/// warning if any exist, before OnDeleting runs. A soft delete only sets STATUS 0.
		/// </summary>
		bool DeleteRows(bool permanent)
		{
			DataRow TargetRow = SelectedRow;
			string ID = TargetRow["ID"].ToString();
			string SQL;
			
			if (permanent)
			{
				int refCount = DbUtils.CountRef(table.ToString(), ID, CustomCountRef);
				if (refCount > 0)
				{
					// The first message reads a Name column; if the row has none, the exception
					// falls through to the generic message.
					try			
					{
						Msg.ShowWarning("Không thể xóa " + TableDescription + " '" + TargetRow["Name"].ToString() + "' vì còn " + refCount + " liên kết tới " + TableDescription + " này.");
					}
					catch
					{
						Msg.ShowWarning("Không thể xóa " + TableDescription + " đang chọn vì còn " + refCount + " liên kết tới " + TableDescription + " này.");
					}
					return false;
				}
				
				if (OnDeleting != null)
				{
					CancelEventArgs e = new CancelEventArgs();
					OnDeleting(ID, permanent, e);
					if (e.Cancel)
					{
						return false;
					}
				}
				SQL = "DELETE FROM \"" + table.ToString() + "\" WHERE ID = @ROWID";
			}
			else
			{
				if (OnDeleting != null)
				{
					CancelEventArgs e = new CancelEventArgs();
					OnDeleting(ID, permanent, e);
					if (e.Cancel)
					{
						return false;
					}
				}
				SQL = "UPDATE \"" + table.ToString() + "\" SET STATUS = 0 WHERE ID = @ROWID";
			}
			FbCommand cmd = Config.Db.GetCommand(SQL);
			cmd.Parameters.AddWithValue("@ROWID", ID);
			ExecCommand(cmd);

			// After the database change: the local row is removed, then OnDeleted, the MiraRix
			// notification, OnEditDataChanged, disabling the buttons and a reload follow in that
			// order.
			DataSource.Rows.Remove(TargetRow);

			if (OnDeleted != null)
				OnDeleted(ID, permanent);

			MiraRix.RaiseOnRecordDeleted(table.ToString(), ID);
			
			if (OnEditDataChanged != null)
				OnEditDataChanged(this, null);

			if (editButton != null)
				editButton.Enabled = false;
			if (deleteButton != null)
				deleteButton.Enabled = false;

			RefreshData();

			return true;
		}
		
		/// <summary>
		/// Opens the connection only if it is not already open and closes only a connection it
		/// opened itself, leaving a caller's open connection as it was.
		/// </summary>
		private static void ExecCommand(FbCommand cmd)
		{
			bool opened = false;
			if (cmd.Connection.State != ConnectionState.Open)
			{
				cmd.Connection.Open();
				opened = true;
			}
			try
			{
				cmd.ExecuteNonQuery();
			}
			finally
			{
				if (opened)
					cmd.Connection.Close();
			}
		}
		
		TSButton addButton;
		TSButton editButton;
		TSButton deleteButton;
		TSButton refreshButton;
		
		[Category("Toolbar")]
		[Description("Button for adding new record")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public TSButton AddButton
		{
			get{return addButton;}
			set{addButton = value;}
		}
		
		[Category("Toolbar")]
		[Description("Button for editting selected record")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public TSButton EditButton
		{
			get{return editButton;}
			set{editButton = value;}
		}
		
		[Category("Toolbar")]
		[Description("Button for deleting selected record")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public TSButton DeleteButton
		{
			get{return deleteButton;}
			set{deleteButton = value;}
		}
		[Category("Toolbar")]
		[Description("Button for refrehsing the grid data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public TSButton RefreshButton
		{
			get{return refreshButton;}
			set{refreshButton = value;}
		}
		
		public event OnDeletingHandler OnDeleting;
		public event OnDeletedHandler OnDeleted;

		public delegate void OnDeletingHandler(string ID, bool Permanent, CancelEventArgs e);
		public delegate void OnDeletedHandler(string ID, bool Permanent);

		/// <summary>
		/// Copies values by column name into the matching loaded row; columns that the re-read row
		/// lacks are skipped by the empty catch. A row not yet loaded is imported, the grid
		/// reloaded and the row highlighted.
		/// </summary>
		public void RefreshRow(string ID)
		{
			DataRow newRow = GetDataRow(ID);
			
			foreach (DataRow row in DataSource.Rows)
			{
				if (row["ID"].ToString() == ID)
				{
					foreach (DataColumn col in row.Table.Columns)
					{
						try{
							row[col] = newRow[col.ColumnName];
						}catch{};
					}
					this.RefreshData();
					return;
				}
			}

			DataTable dt = DataSource;
			dt.ImportRow(newRow);
			RefreshData();
			SetHotButtonByID(ID);
		}
		
		/// <summary>
		/// Highlights the row through SetHotButtonByID and reports success.
		/// </summary>
		private bool SelectByID(string ID, bool showMessage)
		{
			SetHotButtonByID(ID);
			return true;
		}
		
		/// <summary>
		/// Selects the row, then deletes it permanently with no confirmation, because
		/// DoDelete(true) calls ForceDelete(true, false).
		/// </summary>
		public bool DoDelete(string ID)
		{
			if (!SelectByID(ID, true))
				return false;
			
			return this.DoDelete(true);
		}
		
		public bool CanNavigate(NavigationMode mode, string CurrentID)
		{
			return (GetNavigateRow(mode, CurrentID) == null) ? false: true;
		}
		
		/// <summary>
		/// Uses the selection index directly as the DataSource row index. With 5 rows: index 2
		/// gives row 1 for UP and row 3 for DOWN; index 4 gives null for DOWN; with no selection
		/// (-1), UP gives row 4 and DOWN gives row 0.
		/// </summary>
		private DataRow GetNavigateRow(NavigationMode mode, string CurrentID)
		{
			if (this.TotalRows == 0)
				return null;
			
			DataRow row;
			int selIndex = GetSelectedRowIndex();

			if (mode == NavigationMode.UP)
			{
				if (selIndex < 0)
					row = DataSource.Rows[DataSource.Rows.Count - 1];
				else
				{
					if (selIndex == 0)
						return null;
					row = DataSource.Rows[selIndex - 1];
				}
			}
			else
			{
				if (selIndex >= TotalRows -1)
					return null;
				if (selIndex < 0) // no selection
					row = DataSource.Rows[0];
				else
					row = DataSource.Rows[selIndex + 1];
			}
			return row;
		}
		
		/// <summary>
		/// Returns an empty string at either end of the list; otherwise it moves the highlight and
		/// returns the new row's ID.
		/// </summary>
		public string Navigate(NavigationMode mode, string CurrentID)
		{
			DataRow row = GetNavigateRow(mode, CurrentID);
			if (row == null)
				return "";

			string ret = row["ID"].ToString();
			SetHotButtonByID(row["ID"].ToString());
			return ret;
		}
		
		public event EventHandler OnEditDataChanged;
		/// <summary>
		/// A new record is re-read and imported. When the grid has _FILTERCOLUMN, that column is
		/// added to the re-read row and filled by UpdateLoc before the import, so the imported row
		/// carries it. An existing record is removed when the re-read finds nothing, or else
		/// overwritten column by column.
		/// </summary>
		public void RefreshRecord(string ID, bool newRecord)
		{
			DataRow newRow = GetDataRow(ID);
			
			DataTable dt = DataSource;
			
			if (newRecord)
			{
				if (DataSource.Columns["_FILTERCOLUMN"] != null)
				{
					if (newRow.Table.Columns["_FILTERCOLUMN"] == null)
					{
						newRow.Table.Columns.Add("_FILTERCOLUMN", typeof(string));
					}
					UpdateLoc(newRow);
				}
				
				dt.ImportRow(newRow);
				if (OnEditDataChanged != null)
					OnEditDataChanged(this, null);
				
				this.RefreshData();
			}
			else if (SelectByID(ID, false))
			{
				DataRow row = SelectedRow;

				if (OnEditDataChanged != null)
					OnEditDataChanged(this, null);

				if (newRow == null)
				{
					dt.Rows.Remove(row);
				}
				else
				{
					foreach (DataColumn col in dt.Columns)
					{
						try{
							row[col] = newRow[col.ColumnName];
						}catch{};
					}
					if (newRow.Table.Columns["_FILTERCOLUMN"] != null)
					{
						UpdateLoc(newRow);
					}
				}
			}
		}
		
		/// <summary>
		/// Lets add/edit forms ask grid subscribers to preset fields of a new record.
		/// </summary>
		public void InitNewRecord(object sender)
		{
			if (OnInitNewRecord != null)
				OnInitNewRecord(this, sender);
		}
		/// <summary>
		/// Cached description row for the table; it supplies TableDescription and the fallback
		/// function id for roleMode.
		/// </summary>
		DbMapping.STABLEDESCRow roleRow = null;
		/// <summary>
		/// Starts with all four rights and is narrowed by DbUtils.GetRole once a function id is
		/// known.
		/// </summary>
		RoleMode roleMode = RoleMode.VISIBLE | RoleMode.EDIT | RoleMode.ADD | RoleMode.DELETE;
	}
}
