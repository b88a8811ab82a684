/*
 * Shows a dialog that compares the system tables of an update package with the open database and
 * applies the differences the user ticks. LoadChanges runs once from the constructor. It builds
 * one tree node per table, and under it one child per row marked Added, Modified or Deleted; each
 * child holds the package or database DataRow in UserData. The check-box handlers keep parent and
 * child ticks consistent. On OK, btnOK_Click can first back up the database, then walks the ticked
 * nodes and writes each change. For STABLEDESC rows it also creates, alters or drops the physical
 * tables using their SCOLUMN rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using ImageTreeNodes;

namespace SchemaUpdate
{
	class SchemaUpdateForm : ElleTix.Sys.No1Form
	{
		/// <summary>
		/// Tree that LoadChanges builds and hands to tvMain. Its root children are table nodes, and
		/// their children are row nodes.
		/// </summary>
		private TreeModel _model;
		/// <summary>
		/// Package tables. btnOK_Click reads the SCOLUMN table from here again when it syncs column
		/// definitions.
		/// </summary>
		private DataSet _sourceData;
		private IContainer components = null;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
		private CheckBox chkBackup;
		private Button btnOK;
		private Button btnCancel;
		private TreeViewAdv tvMain;
		private TreeColumn colContent;
		private TreeColumn colStatus;
		private TreeColumn colUpdate;
		private NodeTextBox nodeText;
		private NodeIcon nodeIcon;
		private NodeCheckBox nodeCheck;
		private Button btnKhongChon;
		private Button btnChonHet;

		/// <summary>The system tables of an update package (DataSet), compared with the open database.</summary>
		public SchemaUpdateForm(DataSet data)
		{
			InitializeComponent();
			_sourceData = data;
			LoadChanges();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadChanges()
		{
			_model = new TreeModel();

			foreach (DataTable sourceTable in _sourceData.Tables)
			{
				string tableName = sourceTable.TableName;
				ImageTreeNode tableNode = new ImageTreeNode(tableName, null);
				// Database SCONFIG rows whose NAME contains a hyphen are left out of dbTable, so
				// they are never offered for deletion.
				string sql = "SELECT * FROM " + tableName;
				if (tableName.ToUpper() == "SCONFIG")
					sql += " WHERE NAME NOT LIKE '%-%'";

				DataTable dbTable = ElleTix.Sys.Config.DbAccess.GetTable(sql);

				bool hasChecked = false;

				// A table whose name equals the enum's default member as text gets no comparison
				// and no node.
				if (tableName != default(DbMapping.Tables).ToString())
				{
					DataTable dbColumns = null;
					DataTable sourceColumns = null;
					// SCONFIG rows are matched by NAME and all other tables by ID. btnOK_Click and
					// SaveRow use the same rule.
					string key = (tableName == "SCONFIG" ? "NAME" : "ID");

					foreach (DataRow row in sourceTable.Rows)
					{
						// DataTable.Select takes a filter expression, so the key value is put in
						// quotes as a string literal.
						DataRow[] found = dbTable.Select(key + "='" + row[key].ToString() + "'");

						// A package row with no database match becomes Added. Setting hasChecked
						// means the table node starts ticked.
						if (found.Length == 0)
						{
							ImageTreeNode addedNode = new ImageTreeNode(row["NAME"].ToString(), (Image)ElleTix.Sys.Properties.Resources.Add);
							addedNode.UserData = row;
							addedNode.Record = ChangeState.Added;
							tableNode.Nodes.Add(addedNode);
							hasChecked = true;
							continue;
						}

						bool changed = IsRowChanged(row, found[0]);

						// A STABLEDESC row also counts as changed when its SCOLUMN children
						// differ. The checks run in order: different column counts, then a package
						// column missing or different in the database, then a database column
						// missing from the package.
						if (tableName == DbMapping.Tables.STABLEDESC.ToString())
						{
							// The database SCOLUMN table loads at most once per LoadChanges call
							// and is shared by every STABLEDESC row.
							if (dbColumns == null)
							{
								dbColumns = ElleTix.Sys.Config.DbAccess.GetTable("SELECT * FROM SCOLUMN");
								sourceColumns = _sourceData.Tables["SCOLUMN"];
							}

							DataRow[] dbRows = dbColumns.Select("STABLEDESCID = '" + row["ID"].ToString() + "'");
							DataRow[] sourceRows = sourceColumns.Select("STABLEDESCID = '" + row["ID"].ToString() + "'");

							// For example, 5 package columns against 4 in the database marks the
							// row changed without checking each column.
							if (dbRows.Length != sourceRows.Length)
							{
								changed = true;
							}
							else if (!changed)
							{
								foreach (DataRow column in sourceRows)
								{
									DataRow[] match = dbColumns.Select("STABLEDESCID = '" + row["ID"].ToString() + "' AND ID = '" + column["ID"].ToString() + "'");

									if (match.Length == 0 || IsRowChanged(column, match[0]))
									{
										changed = true;
										break;
									}
								}

								if (!changed)
								{
									foreach (DataRow column in dbRows)
									{
										DataRow[] match = sourceColumns.Select("STABLEDESCID = '" + row["ID"].ToString() + "' AND ID = '" + column["ID"].ToString() + "'");

										if (match.Length == 0)
										{
											changed = true;
											break;
										}
									}
								}
							}
						}

						// Rows that have not changed get no node.
						if (!changed)
							continue;

						ImageTreeNode modifiedNode = new ImageTreeNode(row["NAME"].ToString(), (Image)ElleTix.Sys.Properties.Resources.ModifiedImage());
						modifiedNode.UserData = row;
						modifiedNode.Record = ChangeState.Modified;
						tableNode.Nodes.Add(modifiedNode);

						// Only these tables, plus the two named SCONFIG entries, start with
						// Modified rows ticked. Other modified rows appear unticked for the user
						// to choose.
						modifiedNode.IsChecked = tableName == "SFORM"
							|| tableName == "SFUNCTION"
							|| tableName == "SMENU"
							|| tableName == "STABLEDESC"
							|| (tableName == "SCONFIG"
							&& (modifiedNode.Text == "SharedCode"
							|| modifiedNode.Text == "CompliedCode"));

						if (modifiedNode.IsChecked)
							hasChecked = true;
					}

					// Database rows with no package match become Deleted. Their UserData is the
					// database row, so the later DELETE uses its key.
					foreach (DataRow row in dbTable.Rows)
					{
						if (sourceTable.Select(key + "='" + row[key].ToString() + "'").Length > 0)
							continue;

						ImageTreeNode deletedNode = new ImageTreeNode(row["NAME"].ToString(), (Image)ElleTix.Sys.Properties.Resources.Delete);
						deletedNode.UserData = row;
						deletedNode.Record = ChangeState.Deleted;
						tableNode.Nodes.Add(deletedNode);
						hasChecked = true;
					}

					// Tables with no differences stay out of the tree. The table node starts
					// ticked only if some child was added, deleted or pre-ticked.
					if (tableNode.Nodes.Count > 0)
					{
						tableNode.IsChecked = hasChecked;
						_model.Nodes.Add(tableNode);
					}
				}
			}

			// OK stays disabled when nothing differs.
			btnOK.Enabled = _model.Nodes.Count > 0;
			tvMain.Model = _model;

			// Tree nodes exist only after the model is set. Each node's Tag holds its
			// ImageTreeNode, and only the STABLEDESC branch is expanded.
			foreach (TreeNodeAdv node in tvMain.Root.Children)
			{
				if ((node.Tag as ImageTreeNode).Text == DbMapping.Tables.STABLEDESC.ToString())
					node.Expand();
			}
		}

		/// <summary>
		/// Compares a package row with a database row over the database row's columns. It skips the
		/// ID and audit columns, and any column the package row lacks. Byte-array columns are
		/// compared byte by byte, and a null on only one side counts as a change. Other columns are
		/// compared as text, so 1 and "1" are equal, and so are DBNull and an empty string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool IsRowChanged(DataRow row, DataRow dbRow)
		{
			bool changed = false;

			foreach (DataColumn column in dbRow.Table.Columns)
			{
				string name = column.ColumnName;

				// Audit columns and the key are ignored because they are expected to differ
				// between package and database.
				if (name == "ID"
					|| name == "USERMODIFIEDID"
					|| name == "TIMEMODIFIED"
					|| name == "TIMECREATED"
					|| name == "USERCREATEDID")
				{
					continue;
				}

				if (column.DataType == typeof(byte[]))
				{
					if (row.Table.Columns[name] == null)
						continue;

					if (dbRow[name] == DBNull.Value && row[name] == DBNull.Value)
						continue;

					if (dbRow[name] == DBNull.Value || row[name] == DBNull.Value)
					{
						changed = true;
						break;
					}

					if (!ValuesEqual((byte[])dbRow[name], (byte[])row[name]))
					{
						changed = true;
						break;
					}
				}
				else
				{
					if (row.Table.Columns[name] == null)
						continue;

					if (dbRow[name].ToString() != row[name].ToString())
						changed = true;
				}
			}

			return changed;
		}

		/// <summary>
		/// Returns true for the same reference, which includes two nulls. Otherwise it compares
		/// lengths, then bytes. Both arguments must be byte arrays or the casts throw.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ValuesEqual(object left, object right)
		{
			if (left == right)
			{
				return true;
			}

			if (left == null || right == null)
			{
				return false;
			}

			if (((Array)left).Length != ((Array)right).Length)
				return false;

			for (int index = 0; index < ((Array)left).Length; index++)
			{
				if (((byte[])left)[index] != ((byte[])right)[index])
					return false;
			}

			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnOK_Click(object sender, EventArgs e)
		{
			// The backup runs before any write, so it holds the state before the update.
			if (chkBackup.Checked)
				BackupDatabase();

			// SCOLUMN data is cached lazily, as in LoadChanges, and shared by every modified
			// STABLEDESC row in this click.
			DataTable dbColumns = null;
			DataTable sourceColumns = null;

			foreach (TreeNodeAdv treeNode in tvMain.Root.Children)
			{
				ImageTreeNode tableNode = treeNode.Tag as ImageTreeNode;

				// An unticked table node skips all its children, even ones that are ticked.
				if (!tableNode.IsChecked)
					continue;

				foreach (ImageTreeNode child in tableNode.Nodes)
				{
					if (!child.IsChecked)
						continue;

					string tableName = tableNode.Text;
					string key = (tableName == "SCONFIG" ? "NAME" : "ID");
					DataRow row = (DataRow)child.UserData;

					// Deleting a STABLEDESC row also drops the physical table named in NAME and
					// removes its SCOLUMN rows.
					if (child.Record == ChangeState.Deleted)
					{
						ExecuteWithValue("DELETE FROM " + tableName + " WHERE " + key + " = @VALUE", row[key].ToString());

						if (tableName == DbMapping.Tables.STABLEDESC.ToString())
						{
							ElleTix.Sys.Config.DbAccess.ExecSql("DROP TABLE " + row["NAME"].ToString());
							ExecuteWithValue("DELETE FROM SCOLUMN WHERE STABLEDESCID = @VALUE", row["ID"].ToString());
						}
					}
					else if (child.Record == ChangeState.Modified)
					{
						// The row is updated by its key. For STABLEDESC, the column definitions
						// are then synced and the physical table is altered to match.
						SaveRow(row, tableNode.Text, false);

						if (tableName == DbMapping.Tables.STABLEDESC.ToString())
						{
							if (dbColumns == null)
							{
								dbColumns = ElleTix.Sys.Config.DbAccess.GetTable("SELECT * FROM SCOLUMN");
								sourceColumns = _sourceData.Tables["SCOLUMN"];
							}

							string tableId = row["ID"].ToString();
							DataRow[] dbRows = dbColumns.Select("STABLEDESCID = '" + tableId + "'");
							DataRow[] sourceRows = sourceColumns.Select("STABLEDESCID = '" + tableId + "'");

							foreach (DataRow column in sourceRows)
							{
								DataRow[] found = dbColumns.Select("STABLEDESCID = '" + tableId + "' AND ID = '" + column["ID"].ToString() + "'");

								// A column new to the database gets its SCOLUMN row inserted. The
								// physical column is added only if the table does not already have
								// it.
								if (found.Length == 0)
								{
									string physicalName = (string)((DbMapping.STABLEDESCRow)ElleTix.Sys.Config.GetTableByID(tableId)).NAME;

									SaveRow(column, "SCOLUMN", true);

									// The WHERE 0 = 1 query returns only the schema, with no rows,
									// which is enough to test whether the column exists.
									DataTable physicalTable = ElleTix.Sys.Config.DbAccess.GetTable("SELECT * FROM " + physicalName + " WHERE 0 = 1");

									if (physicalTable.Columns[column["NAME"].ToString()] != null)
										continue;

									// For example, a column CUSTOMERID whose DATATYPE matches no
									// case in GetColumnType yields ADD CUSTOMERID VARCHAR(36)
									// COLLATE UNICODE_CI_AI.
									string alterSql = "ALTER TABLE " + physicalName + " ADD " + column["NAME"].ToString() + " " + GetColumnType(column["NAME"].ToString(), column["DATATYPE"]);

									try
									{
										// The type text is Firebird style, so SQL Server gets
										// NVARCHAR, DATETIME and no collation.
										if (ElleTix.Sys.Config.DbAccess.IsSqlServer)
										{
											alterSql = alterSql.Replace("VARCHAR(255)", "NVARCHAR(255)");
											alterSql = alterSql.Replace("TIMESTAMP", "DATETIME");
											alterSql = alterSql.Replace("COLLATE UNICODE_CI_AI", "");
										}

										ElleTix.Sys.Config.DbAccess.ExecSql(alterSql);
									}
									catch (Exception ex)
									{
										// A failed ALTER is shown to the user, and the loop goes
										// on with the next column.
										ElleTix.Sys.Msg.ShowError(alterSql + Environment.NewLine + ex.Message);
									}
								}
								else if (IsRowChanged(column, found[0]))
								{
									SaveRow(column, "SCOLUMN", false);
								}
							}

							// A database column whose ID is not in the package has its physical
							// column dropped only when no package column has the same name. Its
							// SCOLUMN row is deleted either way, and errors from the drop are
							// ignored.
							foreach (DataRow column in dbRows)
							{
								DataRow[] found = sourceColumns.Select("STABLEDESCID = '" + tableId + "' AND ID = '" + column["ID"].ToString() + "'");

								if (found.Length > 0)
									continue;

								string columnName = column["NAME"].ToString();
								DataRow[] sameName = sourceColumns.Select("STABLEDESCID = '" + tableId + "' AND NAME='" + columnName + "'");

								if (sameName.Length == 0)
								{
									try
									{
										// SQL Server needs DROP COLUMN, while Firebird takes DROP
										// followed by the name.
										ElleTix.Sys.Config.DbAccess.ExecSql("ALTER TABLE " + row["NAME"].ToString() +
										" DROP " + (ElleTix.Sys.Config.DbAccess.IsSqlServer ? " COLUMN " : "")
										+ columnName);
									}
									catch
									{
									}
								}

								ExecuteWithValue("DELETE FROM SCOLUMN WHERE ID = @VALUE", column["ID"].ToString());
							}
						}
					}
					else if (child.Record == ChangeState.Added)
					{
						// An added STABLEDESC row gets its physical table created before its
						// SCOLUMN rows are inserted.
						SaveRow(row, tableNode.Text, true);

						if (tableName == DbMapping.Tables.STABLEDESC.ToString())
						{
							DataRow[] columns = _sourceData.Tables["SCOLUMN"].Select("STABLEDESCID='" + row["ID"].ToString() + "'");
							CreateTable(columns, row["NAME"].ToString(), (ElleTix.Sys.TABLE_TYPE)ElleTix.Utils.ConvertTo.Int(row["TABLETYPE"]));

							foreach (DataRow column in columns)
								SaveRow(column, "SCOLUMN", true);
						}
					}
				}
			}

			App.Editing.BuildToolPanel.LogEnvironment();
			// Configuration is reloaded after all writes. Setting DialogResult closes the modal
			// dialog with OK.
			ElleTix.Sys.Config.Initialize();

			ElleTix.Sys.Msg.ShowInfo("Hệ thống đã update thành công");

			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BackupDatabase()
		{
			// Backups go to a BackupData folder under the startup path, created on demand. Each
			// file is named from the current time in dd-MM-yyyy HH-mm-ss form.
			string path = Application.StartupPath + "\\BackupData\\";
			if (!System.IO.Directory.Exists(path))
			{
				System.IO.Directory.CreateDirectory(path);
			}

			string fileName = "BK " + DateTime.Now.ToString("dd-MM-yyyy HH-mm-ss");

			FbBackup backup = new FbBackup();

			backup.ConnectionString = ElleTix.Sys.Config.DbAccess.ConnectionString;

			backup.BackupFiles.Add(new FbBackupFile(path + fileName, 2048));
			backup.Verbose = true;
			backup.Options = FbBackupFlags.IgnoreLimbo;
			backup.Execute();
		}

		/// <summary>
		/// Maps the FbDbType code stored in DATATYPE to Firebird column DDL. The default is
		/// VARCHAR(255), or VARCHAR(36) for names ending in ID. Listed types override both, so an
		/// INTEGER column named AUTOID becomes INTEGER.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string GetColumnType(string columnName, object dataType)
		{
			FbDbType type = (FbDbType)ElleTix.Utils.ConvertTo.Int(dataType);

			string result = "VARCHAR(255) COLLATE UNICODE_CI_AI";

			if (columnName.EndsWith("ID"))
				result = "VARCHAR(36) COLLATE UNICODE_CI_AI";

			switch (type)
			{
				case FbDbType.Array:
				case FbDbType.Binary:
					result = "BLOB";
					break;
				case FbDbType.Integer:
					result = "INTEGER";
					break;
				case FbDbType.Decimal:
					result = "DECIMAL(18, 2)";
					break;
				case FbDbType.Date:
				case FbDbType.Time:
				case FbDbType.TimeStamp:
					result = "TIMESTAMP";
					break;
				case FbDbType.BigInt:
					result = "BIGINT";
					break;
			}

			return result;
		}

		/// <summary>
		/// Returns early if the table already exists, checking the catalog of whichever engine is
		/// in use. Otherwise it lists the SCOLUMN columns, then the fixed key, status and audit
		/// columns, then the tree columns for TREE tables, and ends with a primary key on ID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateTable(DataRow[] columns, string tableName, ElleTix.Sys.TABLE_TYPE tableType)
		{
			string sql;

			if (ElleTix.Sys.Config.DbAccess.IsSqlServer)
			{
				sql = "SELECT COUNT(*) FROM sys.tables WHERE NAME = '" + tableName + "'";
			}
			else
			{
				sql = "select COUNT(*) from rdb$relations where rdb$view_blr is null and (rdb$system_flag is null or rdb$system_flag = 0) and rdb$relation_name = '" + tableName + "'";
			}

			if (ElleTix.Sys.Config.DbAccess.GetFirstFieldInt(sql) > 0) return;

			string body = "";

			foreach (DataRow column in columns)
			{
				string name = column["NAME"].ToString();
				string type = GetColumnType(name, column["DATATYPE"]);

				// NOT NULL is inserted before the collation clause, so the NAME column becomes
				// required.
				if (name == "NAME")
					type = type.Replace("COLLATE UNICODE_CI_AI", " NOT NULL COLLATE UNICODE_CI_AI");

				if (name.EndsWith("ID"))
					type = type.Replace("VARCHAR(255)", "VARCHAR(36)");

				body = body + name + " " + type + ",";
			}

			body = body
				+ "ID VARCHAR(36) NOT NULL, \r\n                   STATUS INTEGER NOT NULL," + Environment.NewLine
				+ "USERMODIFIEDID VARCHAR(36)," + Environment.NewLine
				+ "TIMEMODIFIED TIMESTAMP," + Environment.NewLine
				+ "TIMECREATED TIMESTAMP," + Environment.NewLine
				+ "USERCREATEDID VARCHAR(36) NOT NULL,";

			if (tableType == ElleTix.Sys.TABLE_TYPE.TREE)
			{
				body = body
					+ "SORTORDER VARCHAR(255)," + Environment.NewLine
					+ "PARENTID VARCHAR(36)," + Environment.NewLine
					+ "PARENTDIR VARCHAR(255)," + Environment.NewLine
					+ "ITEMTYPE INTEGER," + Environment.NewLine
					+ "AUTOID BIGINT," + Environment.NewLine
					+ "SIMAGEID VARCHAR(36),";
			}

			body += "PRIMARY KEY (ID)";

			sql = "CREATE TABLE " + tableName + "(" + body + ")";

			// The same Firebird-to-SQL Server rewrites as in btnOK_Click are applied to the whole
			// statement.
			if (ElleTix.Sys.Config.DbAccess.IsSqlServer)
			{
				sql = sql.Replace("COLLATE UNICODE_CI_AI", "");
				sql = sql.Replace("VARCHAR(255)", "NVARCHAR(255)");
				sql = sql.Replace("TIMESTAMP", "DATETIME");
			}

			ElleTix.Sys.Config.DbAccess.ExecSql(sql);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SaveRow(DataRow row, string tableName, bool insert)
		{
			string sql = "";
			string columns = "", values = "", assignments = "";
			// The command is created with empty text. The text is set only after the parameters
			// are added.
			FbCommand command = (FbCommand)ElleTix.Sys.Config.DbAccess.GetCommand(sql);

			foreach (DataColumn column in row.Table.Columns)
			{
				string name = column.ColumnName;

				if (tableName == "SCOLUMN" && name == "DATATYPE")
					continue;

				if (columns.Length > 0)
				{
					columns += ",";
					values += ",";
				}

				// Because ID never adds to assignments, the comma is added only between real
				// assignments, wherever ID falls in the column order.
				if (assignments.Length > 0 && name != "ID")
					assignments += ",";

				if (name != "ID")
					assignments += name + "=@" + name;

				columns += name;
				values += "@" + name;

				// Binary columns get an explicit FbDbType.Binary, while other values let the
				// provider infer the type.
				if (column.DataType == typeof(byte[]))
					command.Parameters.Add("@" + name, FbDbType.Binary).Value = row[name];
				else
					command.Parameters.Add("@" + name, row[name]);
			}

			if (insert)
			{
				sql = "INSERT INTO " + tableName + " (" + columns + ") VALUES (" + values + ")";
			}
			else
			{
				string key = (tableName == "SCONFIG" ? "NAME" : "ID");
				sql = "UPDATE " + tableName + " SET " + assignments + " WHERE " + key + " = @" + key;
			}

			command.CommandText = sql;
			ElleTix.Sys.Config.DbAccess.ExecSql(command);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ExecuteWithValue(string sql, object value)
		{
			FbCommand command = (FbCommand)ElleTix.Sys.Config.DbAccess.GetCommand(sql);
			command.Parameters.Add("@VALUE", value);
			ElleTix.Sys.Config.DbAccess.ExecSql(command);
		}

		/// <summary>
		/// Sets the same state on every descendant, recursing through all levels.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetChildrenChecked(ImageTreeNode node, bool isChecked)
		{
			foreach (ImageTreeNode child in node.Nodes)
			{
				child.CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
				if (child.Nodes.Count > 0)
					SetChildrenChecked(child, isChecked);
			}
		}

		/// <summary>
		/// Spreads a tick change down to all descendants, then up the tree. Ticking ticks every
		/// ancestor. Unticking clears each ancestor in turn until one still has a ticked child,
		/// then stops.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void nodeCheck_CheckStateChanged(object sender, TreePathEventArgs e)
		{
			ImageTreeNode node = (ImageTreeNode)e.Path.LastNode;

			bool isChecked = node.CheckState == CheckState.Checked;

			SetChildrenChecked(node, isChecked);

			node = node.Parent as ImageTreeNode;

			while (node != null)
			{
				if (isChecked)
				{
					node.CheckState = CheckState.Checked;
				}
				else
				{
					bool anyChecked = false;

					foreach (ImageTreeNode child in node.Nodes)
					{
						if (child.CheckState == CheckState.Checked)
						{
							anyChecked = true;
							break;
						}
					}

					if (anyChecked)
						return;

					node.CheckState = CheckState.Unchecked;
				}

				node = node.Parent as ImageTreeNode;
			}
		}

		/// <summary>
		/// Sets the state on table nodes and their direct children only, without raising the
		/// cascading handler's logic.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetAllChecked(CheckState state)
		{
			foreach (ImageTreeNode tableNode in ((TreeModel)tvMain.Model).Root.Nodes)
			{
				tableNode.CheckState = state;

				foreach (ImageTreeNode child in tableNode.Nodes)
				{
					child.CheckState = state;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnChonHet_Click(object sender, EventArgs e)
		{
			SetAllChecked(CheckState.Checked);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnKhongChon_Click(object sender, EventArgs e)
		{
			SetAllChecked(CheckState.Unchecked);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The tree's check box is bound to IsChecked, the icon to Image and the text to Text.
		/// Cancel closes the dialog with DialogResult.Cancel.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.btnKhongChon = new System.Windows.Forms.Button();
			this.btnChonHet = new System.Windows.Forms.Button();
			this.tvMain = new Aga.Controls.Tree.TreeViewAdv();
			this.colContent = new Aga.Controls.Tree.TreeColumn();
			this.colStatus = new Aga.Controls.Tree.TreeColumn();
			this.colUpdate = new Aga.Controls.Tree.TreeColumn();
			this.nodeText = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeIcon = new Aga.Controls.Tree.NodeControls.NodeIcon();
			this.nodeCheck = new Aga.Controls.Tree.NodeControls.NodeCheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.chkBackup = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.btnKhongChon);
			this.kryptonPanel1.Controls.Add(this.btnChonHet);
			this.kryptonPanel1.Controls.Add(this.tvMain);
			this.kryptonPanel1.Controls.Add(this.btnOK);
			this.kryptonPanel1.Controls.Add(this.btnCancel);
			this.kryptonPanel1.Controls.Add(this.chkBackup);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new System.Drawing.Size(534, 492);
			this.kryptonPanel1.TabIndex = 0;
			// 
			// btnKhongChon
			// 
			this.btnKhongChon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnKhongChon.Location = new System.Drawing.Point(447, 6);
			this.btnKhongChon.Name = "btnKhongChon";
			this.btnKhongChon.Size = new System.Drawing.Size(75, 25);
			this.btnKhongChon.TabIndex = 14;
			this.btnKhongChon.Text = "Không chọn";
			this.btnKhongChon.UseVisualStyleBackColor = true;
			this.btnKhongChon.Click += new System.EventHandler(this.btnKhongChon_Click);
			// 
			// btnChonHet
			// 
			this.btnChonHet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnChonHet.Location = new System.Drawing.Point(366, 6);
			this.btnChonHet.Name = "btnChonHet";
			this.btnChonHet.Size = new System.Drawing.Size(75, 25);
			this.btnChonHet.TabIndex = 13;
			this.btnChonHet.Text = "Chọn hết";
			this.btnChonHet.UseVisualStyleBackColor = true;
			this.btnChonHet.Click += new System.EventHandler(this.btnChonHet_Click);
			// 
			// tvMain
			// 
			this.tvMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tvMain.BackColor = System.Drawing.SystemColors.Window;
			this.tvMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tvMain.Columns.Add(this.colContent);
			this.tvMain.Columns.Add(this.colStatus);
			this.tvMain.Columns.Add(this.colUpdate);
			this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.tvMain.DefaultToolTipProvider = null;
			this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
			this.tvMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvMain.FullRowSelect = true;
			this.tvMain.GridLineStyle = Aga.Controls.Tree.GridLineStyle.Vertical;
			this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
			this.tvMain.LoadOnDemand = true;
			this.tvMain.Location = new System.Drawing.Point(3, 34);
			this.tvMain.Model = null;
			this.tvMain.Name = "tvMain";
			this.tvMain.NodeControls.Add(this.nodeText);
			this.tvMain.NodeControls.Add(this.nodeIcon);
			this.tvMain.NodeControls.Add(this.nodeCheck);
			this.tvMain.SelectedNode = null;
			this.tvMain.Size = new System.Drawing.Size(527, 415);
			this.tvMain.TabIndex = 12;
			this.tvMain.Text = "treeViewAdv1";
			this.tvMain.UseColumns = true;
			// 
			// colContent
			// 
			this.colContent.Header = "Nội dung";
			this.colContent.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colContent.TooltipText = null;
			this.colContent.Width = 250;
			// 
			// colStatus
			// 
			this.colStatus.Header = "Trạng thái";
			this.colStatus.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colStatus.TooltipText = null;
			this.colStatus.Width = 100;
			// 
			// colUpdate
			// 
			this.colUpdate.Header = "Cập nhật";
			this.colUpdate.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colUpdate.TooltipText = null;
			this.colUpdate.Width = 100;
			// 
			// nodeText
			// 
			this.nodeText.DataPropertyName = "Text";
			this.nodeText.IncrementalSearchEnabled = true;
			this.nodeText.LeftMargin = 3;
			this.nodeText.ParentColumn = this.colContent;
			// 
			// nodeIcon
			// 
			this.nodeIcon.DataPropertyName = "Image";
			this.nodeIcon.LeftMargin = 1;
			this.nodeIcon.ParentColumn = this.colStatus;
			this.nodeIcon.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
			// 
			// nodeCheck
			// 
			this.nodeCheck.DataPropertyName = "IsChecked";
			this.nodeCheck.EditEnabled = true;
			this.nodeCheck.LeftMargin = 0;
			this.nodeCheck.ParentColumn = this.colUpdate;
			this.nodeCheck.CheckStateChanged += new System.EventHandler<Aga.Controls.Tree.TreePathEventArgs>(this.nodeCheck_CheckStateChanged);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(366, 455);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 30);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "Chấp nhận";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(447, 455);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 30);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Thoát";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// chkBackup
			// 
			this.chkBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkBackup.AutoSize = true;
			this.chkBackup.BackColor = System.Drawing.Color.Transparent;
			this.chkBackup.Checked = true;
			this.chkBackup.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBackup.Location = new System.Drawing.Point(12, 463);
			this.chkBackup.Name = "chkBackup";
			this.chkBackup.Size = new System.Drawing.Size(142, 17);
			this.chkBackup.TabIndex = 0;
			this.chkBackup.Text = "Sao lưu trước khi update";
			this.chkBackup.UseVisualStyleBackColor = false;
			// 
			// SchemaUpdateForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(534, 492);
			this.Controls.Add(this.kryptonPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateConfirm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Xác nhận update";
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
