using System;
using System.Windows.Forms;
namespace App.Login
{
    internal partial class FormHelpers
    {
		private class MenuContext : ElleTix.Sys.IManagement
		{
			private DbMapping.STABLEDESCRow tableDescriptor;
			private DbMapping.SMENURow menuRow;
			private string currentRecordId;
			public MenuContext(DbMapping.STABLEDESCRow x, DbMapping.SMENURow m)
			{
				currentRecordId = "";
				tableDescriptor = x;
				menuRow = m;
			}
			public bool DoDelete(string id)
			{
				return false;
			}
			public bool CanNavigate(ElleTix.Sys.NavigationMode c, string id)
			{
				string sql;
				// An empty id finds the newest posted record. Otherwise it compares against the
				// given record's TIMECREATED, doubling quotes in the id. BACK takes older records;
				// the DESC order then picks the nearest older one.
				sql = "SELECT FIRST 1 ID FROM " + tableDescriptor.NAME + " WHERE STATUS = 30 " + (id.Length > 0 ? " AND TIMECREATED " + (c == ElleTix.Sys.NavigationMode.BACK ? " < " : " > ") + "(SELECT TIMECREATED FROM " + tableDescriptor.NAME + " WHERE ID = '" + id.Replace("'", "''") + "')" : "");
				// A LOCTHEOLOAI of 30 limits the search to the menu's LOAI, matching the value
				// InitNewRecord writes.
				if(menuRow.LOCTHEOLOAI == 30)
					sql += " AND LOAI = " + menuRow.LOAI.ToString();
				sql += " ORDER BY TIMECREATED " + (id.Length > 0 && c != ElleTix.Sys.NavigationMode.BACK ? "ASC" : "DESC");
				// Navigate only returns this value, so CanNavigate must run first with the same
				// mode and id; an empty result means no record in that direction.
				currentRecordId = ElleTix.Sys.Config.Db.GetFirstFieldString(sql);
				return !(currentRecordId.Length <= 0);
			}
			public string Navigate(ElleTix.Sys.NavigationMode c, string id)
			{
				return currentRecordId;
			}
			public string GetCurrentID()
			{
				return ((string)(""));
			}
			public void RefreshRecord(string id, bool bRefreshAll)
			{
			}
			public void InitNewRecord(object r)
			{
				// New records get LOAI only under that same setting.
				if(menuRow.LOCTHEOLOAI == 30)
				{
					((ElleTix.Sys.IAddEditForm)r).SetValue("LOAI", menuRow.LOAI);
				}
			}
			public bool DeleteSupport()
			{
				return false;
			}
		}
		delegate void CompletionHandler(bool bOk);
		internal static void RegisterAddEditConfig(object o)
		{
			ElleTix.Sys.Config.RegisterAddEditType((ElleTix.Sys.TableAddEditConfig)o);
		}
		internal static int GetDisplayTextOption()
		{
			return ((int)(DbMapping.SystemConfig.DoToChuHienThi));
		}
		internal static void SetDialogResult(object o, System.Windows.Forms.DialogResult d)
		{
			((System.Windows.Forms.Form)o).DialogResult = d;
		}
		internal static object GetStackTrace(object o)
		{
			return ((object)(((Exception)o).StackTrace));
		}
		internal static Keys GetModifierKeys()
		{
			return ((System.Windows.Forms.Keys)(System.Windows.Forms.Control.ModifierKeys));
		}
		internal static void PerformLogin(object o)
		{
			((ElleTix.Sys.ILogin)o).DoLogin();
		}
	}
}
