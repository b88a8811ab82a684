/*
 * Handles the designer page's actions: switching design state, clearing a stored design, filling
 * field maps, inspecting accept buttons, toggling side panels and running an external build tool.
 * ApplyDesignState and OpenSolution show a BuildForm dialog before their follow-up steps, and
 * ApplyDesignState reloads configuration before closing the main window's pages. The click
 * handlers that walk components read them through the designSurface's designer host. The
 * IManagement members do no record work here: they return false or an empty string, or do nothing.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Designer;
using BuildTool;

namespace App.Designer
{
	internal partial class ManagementControl : System.Windows.Forms.UserControl, ElleTix.Sys.IManagement
	{
		/// <summary>
		/// When disabled, a BuildForm(false) dialog runs first; when enabled, ApplyFlagTwo(false)
		/// runs instead. Both branches then reset local state, reload configuration and close the
		/// main navigator's pages if there is one.
		/// </summary>
		internal static void ApplyDesignState(bool enabled)
		{
			if (!enabled)
			{
				BuildForm buildForm = new BuildForm(false);
				ShowFormDialog(buildForm);
				ResetLocalState();
				LoadConfiguration();
				// The main window's open pages are closed, so they open again with the new code.
				if (MainNavigator() == null)
				{
					return;
				}
				ClearNavigatorPages(GetNavigatorPages(MainNavigator()));
			}
			else
			{
				ApplyFlagTwo(false);
				ResetLocalState();
				LoadConfiguration();
				if (MainNavigator() != null)
					ClearNavigatorPages(GetNavigatorPages(MainNavigator()));
			}
		}

		/// <summary>The main window's page navigator (IMain.TabMain), or null without a main window.</summary>
		static KryptonNavigator MainNavigator()
		{
			return ElleTix.Sys.MiraRix.Current == null ? null : ElleTix.Sys.MiraRix.Current.TabMain as KryptonNavigator;
		}

		internal static void WriteStatus()
		{
			// Each call stores a newly generated Guid string, so consecutive calls never write the
			// same value.
			SetAppAutoVersion(CreateNewGuid().ToString());
		}

		/// <summary>
		/// After a Yes answer, it sets the layout, code and design columns to NULL for the current
		/// document. TouchMode chooses the TS-prefixed columns.
		/// </summary>
		private void OnClearDesignClick(object sender, System.EventArgs e)
		{
			if (ConfirmYesNo("Bạn có muốn xóa trắng để tạo lại không?") != DialogResult.Yes)
			{
				return;
			}
			string layoutColumn = ElleTix.Sys.MiraRix.TouchMode ? "TSLAYOUT" : "AELAYOUT";
			string codeColumn = ElleTix.Sys.MiraRix.TouchMode ? "TSCODE" : "CODE";
			string designColumn = ElleTix.Sys.MiraRix.TouchMode ? "TSDESIGNCODE" : "DESIGNCODE";
			// Doubling single quotes keeps the id inside the SQL literal: O'Neil becomes O''Neil.
			// A null documentPath is replaced before Replace is called.
			string id = ((string)documentPath ?? "").Replace("'", "''");
			// Table designs are stored in STABLEDESC and every other kind in SFORM. The same three
			// columns are cleared either way.
			if (designKind != DesignModes.ControlKind.Table)
			{
				Database formDatabase = ElleTix.Sys.Config.MainDatabase;
				string[] formParts = new string[9];
				formParts[0] = "UPDATE SFORM SET ";
				formParts[1] = layoutColumn;
				formParts[2] = " = NULL, ";
				formParts[3] = codeColumn;
				formParts[4] = " = NULL, ";
				formParts[5] = designColumn;
				formParts[6] = " = NULL WHERE ID = '";
				formParts[7] = id;
				formParts[8] = "'";
				ExecuteDatabaseSql(formDatabase, ConcatStrings(formParts));
			}
			else
			{
				Database tableDatabase = ElleTix.Sys.Config.MainDatabase;
				string[] tableParts = new string[9];
				tableParts[0] = "UPDATE STABLEDESC SET ";
				tableParts[1] = layoutColumn;
				tableParts[2] = " = NULL, ";
				tableParts[3] = codeColumn;
				tableParts[4] = " = NULL, ";
				tableParts[5] = designColumn;
				tableParts[6] = " = NULL WHERE ID = '";
				tableParts[7] = id;
				tableParts[8] = "'";
				ExecuteDatabaseSql(tableDatabase, ConcatStrings(tableParts));
			}
			// Three parent steps up from this control lead to the navigator. Removing its selected
			// page closes the designer tab.
			KryptonNavigator navigator = GetControlParent(GetControlParent(GetControlParent2(this))) as KryptonNavigator;
			((ComponentFactory.Krypton.Toolkit.TypedCollection<KryptonPage>)GetNavigatorPages(navigator)).Remove((KryptonPage)GetSelectedPage(navigator));
		}

		/// <summary>
		/// Only AeController components whose Maps count is zero get a FieldMapperDesigner with
		/// autoAddField on. Their maps are replaced only when that dialog returns OK.
		/// </summary>
		internal void LoadFieldMappers()
		{
			IDesignerHost host = (IDesignerHost)GetDesignerHost(designSurface);
			IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator2(GetContainerComponents(GetDesignerContainer(host)));
			try
			{
				while (AdvanceEnumerator(enumerator))
				{
					object current = GetEnumeratorCurrent(enumerator);
					if (!(current is ElleTix.Sys.AeController))
					{
						continue;
					}
					ElleTix.Sys.AeController controller = current as ElleTix.Sys.AeController;
					if (GetFieldMapCount(controller.Maps) != 0)
					{
						continue;
					}
					ElleTix.Designer.FieldMapperDesigner designer = new ElleTix.Designer.FieldMapperDesigner((ElleTix.Sys.No1FieldMapper)controller, host);
					designer.autoAddField = true;
					if (ShowFormDialog(designer) == DialogResult.OK)
					{
						controller.Maps = designer.Maps;
					}
				}
			}
			finally
			{
				// Disposes the enumerator if it supports IDisposable, as a foreach would.
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeResource(disposable);
				}
			}
		}

		public bool DoDelete(string id)
		{
			return false;
		}

		public string GetCurrentID()
		{
			return "";
		}

		public bool CanNavigate(ElleTix.Sys.NavigationMode mode, string id)
		{
			return false;
		}

		public string Navigate(ElleTix.Sys.NavigationMode mode, string id)
		{
			return "";
		}

		public void RefreshRecord(string id, bool reload)
		{
		}

		public void InitNewRecord(object parameter)
		{
		}

		private void OnTabOrderClick(object sender, System.EventArgs e)
		{
			SwitchTabOrder2(designSurface);
		}

		/// <summary>
		/// For each Form component, it shows the accept button's name, or "NULL" when none is set.
		/// It then colours the button red and assigns AcceptButton as null and then back to the
		/// same button.
		/// </summary>
		private void OnAcceptButtonClick(object sender, System.EventArgs e)
		{
			IDesignerHost host = (IDesignerHost)GetDesignerHost(designSurface);
			IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator2(GetContainerComponents(GetDesignerContainer(host)));
			try
			{
				while (AdvanceEnumerator(enumerator))
				{
					object current = GetEnumeratorCurrent(enumerator);
					if (!(current is System.Windows.Forms.Form))
					{
						continue;
					}
					System.Windows.Forms.Button button = GetAcceptButton(current as System.Windows.Forms.Form) as System.Windows.Forms.Button;
					if (button == null)
					{
						ShowInfoMessage("NULL");
						continue;
					}
					ShowInfoMessage(GetControlName(button));
					SetForeColor(button, RedColor());
					SetAcceptButton(current as System.Windows.Forms.Form, null);
					SetAcceptButton(current as System.Windows.Forms.Form, button);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeResource(disposable);
				}
			}
		}

		/// <summary>
		/// If either toolbox or propertyName is visible, all three controls are hidden. Otherwise
		/// all three take the opposite of the third child's current visibility. Example: both
		/// panels hidden and that child visible gives false, so everything hides.
		/// </summary>
		private void UpdateControlStates(object sender, System.EventArgs e)
		{
			bool value;
			if (IsControlVisible(toolbox) || IsControlVisible(propertyName))
			{
				value = false;
			}
			else
			{
				value = !IsControlVisible(GetChildControl(GetControlCollection(GetChildControl(GetControlCollection(GetParentForm(this)), 0)), 2));
			}
			SetControlVisible(toolbox, value);
			SetControlVisible(propertyName, value);
			SetControlVisible(GetChildControl(GetControlCollection(GetChildControl(GetControlCollection(GetParentForm(this)), 0)), 2), value);
		}

		private void OnLockChanged(object sender, System.EventArgs e)
		{
			ApplyFlagThree(isDesignerActive);
		}

		/// <summary>
		/// The tool must be tool.exe in the startup folder. It receives mode, server, user,
		/// password, database, output folder and an open flag as quoted arguments.
		/// </summary>
		private static void RunBuildTool(bool export)
		{
			string toolPath = (string)ConcatTwo(GetStartupPath(), "\\tool.exe");
			if (!FileExists(toolPath))
			{
				ShowWarningMessage("File tool.exe không tồn tại trong thư mục chương trình");
				return;
			}
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			SetCreateNoWindow(processStartInfo, true);
			SetUseShellExecute(processStartInfo, false);
			SetProcessFileName(processStartInfo, toolPath);
			SetProcessWindowStyle(processStartInfo, ProcessWindowStyle.Hidden);
			SetRedirectStandardOutput(processStartInfo, true);
			SetRedirectStandardError(processStartInfo, true);
			// The output folder is the WebBin key of the DATA section in Data\app.dat, with the
			// given path as the default.
			string outputPath = IniFile.GetString((string)ConcatTwo(GetStartupPath(), "\\Data\\app.dat"), "DATA", "WebBin", "E:\\Projects\\CoreLib.New\\Web\\Application\\Application\\bin");
			// Holding Shift when this runs passes "open" to the tool; otherwise it passes
			// "notOpen".
			string openMode = GetModifierKeys() == Keys.Shift ? "open" : "notOpen";
			SetProcessArguments(processStartInfo, ConcatStrings(new string[]
			{
				export ? "export" : "build",
				" ",
				QuoteArgument((string)GetServerName(ElleTix.Sys.Config.MainDatabase)),
				" ",
				QuoteArgument((string)GetUserName(ElleTix.Sys.Config.MainDatabase)),
				" ",
				QuoteArgument((string)GetPassword(ElleTix.Sys.Config.MainDatabase)),
				" ",
				QuoteArgument((string)GetDatabaseName(ElleTix.Sys.Config.MainDatabase)),
				" ",
				QuoteArgument(outputPath),
				" ",
				openMode
			}));
			// Any exception while starting the process, waiting for it or reading its log is
			// swallowed without a message.
			try
			{
				Process process = (Process)StartProcess(processStartInfo);
				try
				{
					// Reading both redirected streams asynchronously keeps the child from blocking
					// on a full pipe while WaitForProcessExit waits.
					process.BeginOutputReadLine();
					process.BeginErrorReadLine();
					WaitForProcessExit(process);
					// Only a build checks BuildLog.txt. A log not starting with "OK DONE" is shown
					// as an error, and a missing log passes silently.
					if (!export)
					{
						string logPath = (string)CombinePaths(GetStartupPath(), "BuildLog.txt");
						if (FileExists(logPath))
						{
							string log = (string)ReadFileText(logPath);
							if (!StringStartsWith(log, "OK DONE"))
							{
								ShowErrorMessage(log);
							}
						}
					}
				}
				finally
				{
					if (process != null)
					{
						DisposeResource(process);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Backslash-escapes inner double quotes and wraps the value in quotes: a"b becomes "a\"b".
		/// Null is treated as empty.
		/// </summary>
		private static string QuoteArgument(string value)
		{
			return "\"" + (value ?? "").Replace("\"", "\\\"") + "\"";
		}

		private static void EnableDesignMode()
		{
			ApplyFlagTwo(true);
		}

		/// <summary>
		/// With setupOnly, only RunSetupStep runs.
		/// </summary>
		internal static void OpenSolution(bool setupOnly)
		{
			if (setupOnly)
			{
				RunSetupStep();
				return;
			}
			// Shift is read before the modal BuildForm opens, so it must be held at the moment of
			// the call. When it is held, Src.sln under GetExternalValue's path is opened after
			// CheckExternalState.
			bool openSolution = GetModifierKeys() == Keys.Shift;
			BuildForm buildForm = new BuildForm(true);
			ShowFormDialog(buildForm);
			CheckExternalState();
			if (openSolution)
			{
				StartProcessByPath((string)ConcatTwo(GetExternalValue(), "Src.sln"));
			}
		}
	}
}
