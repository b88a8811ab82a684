/*
 * Finishes a login, opens menu-driven forms, pages and reports, and builds toolbar buttons, mostly
 * by calling small wrapper methods that take plain object arguments. FinishLogin moves itself onto
 * the login form's thread. On success it records tracking, refreshes the configuration and
 * notifies listeners, then may exit for a restart request. Otherwise it queues the report menu
 * build, registers the add/edit form type for each table and sets the font factor before closing
 * the dialog with OK. Menu rows feed OpenRecordForm, ResolveMenuView and CreateReportPage, while
 * ResolveFormHandler reads the shared static currentRow rather than a passed row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using ElleTix.Utils;
using DbMapping;
using App.Navigation;
using App.Activation;

namespace App.Navigation
{
	internal partial class CallAdapters
	{
		/// <summary>
		/// Runs once, before the type is first used; isLoaded becomes true only after
		/// InitializeRuntime returns, so an exception there fails type initialization and leaves
		/// the flag unset.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static CallAdapters()
		{
			InitializeRuntime();
			isLoaded = true;
		}

		/// <summary>
		/// Internal as well as called from the static constructor, so other code can run the same
		/// startup step directly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			Startup.StartupHelper.BoeOhU7FKmS7A();
		}

		/// <summary>
		/// Writes the status text against the instance's session field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void SetStatus2(string status)
		{
			SetLoginStatus(session, status);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void FinishLogin(bool success)
		{
			try
			{
				// When called off the form's thread, the method re-enters itself through the form
				// with success as its only argument, so every later step runs on the UI thread;
				// failures of the marshalled call itself are ignored.
				if (IsInvokeRequired(Form))
				{
					try
					{
						InvokeControlWithArgs(Form, new CloseHandler(FinishLogin), new object[] { success});
					}
					catch { }
				}
				else
				{
					if (success)
					{
						ApplyTrackingConfig("Đăng nhập" , ElleTix.Sys.TrackingMode.LoginSucess , "" , 0 , "" , "");
						SetStatus2("Khởi tạo hệ thống...");
						ResetConfigCache();

						// Raised only when there are subscribers, with null event data.
						if (configChanged != null)
							RaiseEvent(configChanged, this, null);

						#region
						// ---------- Xử lý trường hợp Restart lại Process -------------//
						object flag = GetSystemObjectByName("FFFF", "RELOGIN");
						// The flag is read as a string and compared ordinally with "true", so
						// "True" does not match; on a match the application exits and none of the
						// later steps run, including setting the dialog result.
						if (flag != null && StringEquals(flag.ToString() , "true"))
						{
							ExitApplication();

							return;
						}
						#endregion

						// The report menu is built through RunStartupSafely so an exception there
						// becomes a warning instead of stopping the remaining login steps.
						InvokeControlDelegate(Form, new MethodInvoker(RunStartupSafely));

						// Each registration pairs one table name with the form type used to add or
						// edit its rows; the pairs are fixed here.
						RegisterAddEditTableType(new TableAddEditConfig(DbMapping.Tables.DOANH_NGHIEP.ToString() , GetTypeFromHandle(typeof(FieldEditors.FieldMappingEditForm).TypeHandle)));
						RegisterAddEditTableType(new TableAddEditConfig(DbMapping.Tables.CHI_NHANH.ToString() , GetTypeFromHandle(typeof(App.SystemConfig.SystemConfigGroupForm).TypeHandle)));
						RegisterAddEditTableType(new TableAddEditConfig(DbMapping.Tables.LOAI_CN.ToString() , GetTypeFromHandle(typeof(App.Reporting.ReportEditForm).TypeHandle)));
						RegisterAddEditTableType(new TableAddEditConfig(DbMapping.Tables.LOAI_BAO_CAO.ToString() , GetTypeFromHandle(typeof(OrderModels.ActionHost).TypeHandle)));
						RegisterAddEditTableType(new TableAddEditConfig(DbMapping.Tables.BANG.ToString() , GetTypeFromHandle(typeof(ReportTemplates.ColumnMappingForm).TypeHandle)));
						RegisterAddEditTableType(new TableAddEditConfig(DbMapping.Tables.FORMAT_BAO_CAO.ToString() , GetTypeFromHandle(typeof(SFORMAe).TypeHandle)));
						RegisterAddEditTableType(new TableAddEditConfig(DbMapping.Tables.LOAI_LICH.ToString() , GetTypeFromHandle(typeof(Analysis.AnalysisEditForm).TypeHandle)));
						// Setting 1 gives 1.1, 2 gives 1.25, 3 gives 1.5 and 4 gives 2; any other
						// value, such as 0 or 7, falls back to 1.
						int factor = GetDisplayConfigValue();
						if (factor == 1)
							MiraRix.FontSizeFactor = (decimal)1.1;
						else if (factor == 2)
							MiraRix.FontSizeFactor = (decimal)1.25;
						else if (factor == 3)
							MiraRix.FontSizeFactor = (decimal)1.5;
						else if (factor == 4)
							MiraRix.FontSizeFactor = (decimal)2;
						else
							MiraRix.FontSizeFactor = (decimal)1;

						SetStatus2("Khởi động hệ thống...");
						// Setting OK is the last step, so the caller sees a finished login only
						// after registration and font setup are done.
						SetDialogResult(Form, System.Windows.Forms.DialogResult.OK);
					}
					else
					{
						// On failure only the user flag is cleared; the form stays open.
						SetUserFlag(false);
					}
				}
			}
			catch (Exception ex)
			{
				// Message, newline and stack trace are joined into one warning.
				ShowWarning( ConcatThreeStrings( GetExceptionMessage(ex) , GetNewLine() , GetStackTrace(ex)));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void OpenRecordForm(object menuRow)
		{
			// An empty table descriptor id or an unknown descriptor means no form is opened.
			if (GetStringLength(GetMenuTableDescId(menuRow)) == 0)
				return;

			STABLEDESCRow tableDesc = (STABLEDESCRow)LoadTableById(GetMenuTableDescId(menuRow));
			if (tableDesc == null)
				return;

			// ResolveFormHandler is passed as the custom handler, and it reads currentRow, not
			// menuRow, so its category override follows whatever currentRow holds.
			System.Windows.Forms.Form form = (System.Windows.Forms.Form)CreateAeFormFromConfig(GetTableDescName(tableDesc), new CustomAeFormHandler(ResolveFormHandler), "");

			if (form != null)
			{
				ReloadAddEditForm((IAddEditForm)form, "");

				// Location 1 presets the form's "LOAI" field from the menu category.
				if (GetMenuLocation(menuRow) == 1)
				{
					SetAddEditFormValue((IAddEditForm)form, "LOAI" ,  GetMenuCategory(menuRow));
				}

				if (form is IManagementSupport)
				{
					SetManagementSupport((IManagementSupport)form, new MenuEntry(tableDesc, (SMENURow)menuRow));
				}

				if (form is DynamicAeForm)
				{
					ReloadDynamicAeForm((DynamicAeForm)form);
				}

				// Only in touch mode, and only for the touch form type, the form is marked as
				// having unsaved changes before it opens.
				if (MiraRix.TouchMode && form is ElleTix.Sys.Ts.DynamicAeFormTs)
				{
					MarkDynamicAeFormUnsaved((DynamicAeFormTs)form);
				}

				// Shown modally after all setup, so the user never sees a half-configured form.
				ShowFormDialog(form);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Windows.Forms.ToolStripItem CreateToolStripItem(SMENURow menuRow, int index)
		{
			ToolStripItem menuItem = null;
			// Item type 2 becomes a separator with no tag or click handler; every other type
			// becomes a button.
			if (GetMenuItemType(menuRow) == 2)
			{
				menuItem = new ToolStripSeparator();
			}
			else
			{
				// The untrimmed toolbar title is used if non-empty, otherwise the menu name.
				ToolStripButton button = new ToolStripButton((string)(GetStringLength(GetMenuToolbarTitle(menuRow)) == 0 ? GetMenuName(menuRow) : GetMenuToolbarTitle(menuRow)));
				// The name is "Tb" plus the menu id without hyphens, so id "A-01" gives "TbA01".
				SetToolStripItemName(button, ConcatStrings("Tb", ReplaceText(GetMenuId(menuRow) , "-" , "")));
				SetToolStripItemImage(button, ConvertToImage(GetMenuImage(menuRow)));
				SetToolStripItemVisible(button, true);
				SetToolStripItemTextImageRelation(button, System.Windows.Forms.TextImageRelation.ImageBeforeText);
				// The title is trimmed here, so a whitespace-only title first becomes the button
				// text, then is replaced by the menu name and the button shows only its image.
				if (GetStringLength(TrimText(GetMenuToolbarTitle(menuRow))) == 0)
				{
					SetToolStripItemDisplayStyle(button, System.Windows.Forms.ToolStripItemDisplayStyle.Image);
					SetToolStripItemText(button, GetMenuName(menuRow));
				}
				else
				{
					SetToolStripItemDisplayStyle(button, System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText);
				}
				menuItem = button;
				SetToolStripItemTag(menuItem, menuRow);
				AddToolStripItemClick(menuItem, new EventHandler(OnMenuItemClick));
			}
			// Separators and buttons alike are inserted at the given position, and the item is
			// also returned to the caller.
			InsertToolStripItem(GetToolStripItems(MiraRix.qrApRxLLEx3.BaseFont), index, menuItem);

			return menuItem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void OnShortcutKeyDown(object sender, EventArgs e)
		{
			// The timer is stopped and isLoaded cleared before the key check, so both happen even
			// when login is skipped.
			SetTimerEnabled(timer, false);
			isLoaded = false;
			// Login is skipped only when exactly Shift and Control are held; adding Alt makes the
			// comparison fail and login proceeds.
			if (GetModifierKeys() != (Keys.Shift | Keys.Control))
			{
				PerformLogin(session);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static object ResolveMenuView(object menuRow, object context, object refConfig, object filter, object options, object formId, ElleTix.Sys.MENU_OPERATION operation)
		{
			// Null is returned for an empty or unknown descriptor, a tree table after its dialog
			// is shown, any type other than grid or master, or a denied permission.
			if (GetStringLength(GetMenuTableDescId(menuRow)) <= 0)
				return null;

			STABLEDESCRow desc = (STABLEDESCRow)LoadTableById(GetMenuTableDescId(menuRow));
			if (desc == null)
				return null;
			ElleTix.Sys.TABLE_TYPE tableType = (ElleTix.Sys.TABLE_TYPE)GetTableDescTableType(desc);

			if (tableType == ElleTix.Sys.TABLE_TYPE.TREE)
			{
				ShowTreeNodeDialog(GetTableDescName(desc), GetTableDescFunctionId(desc));
				return null;
			}

			if (tableType != ElleTix.Sys.TABLE_TYPE.GRID && tableType != ElleTix.Sys.TABLE_TYPE.MASTER)
				return null;

			string functionId = (string)GetMenuFunctionId(menuRow);
			// A non-empty formId takes its function id from that form; otherwise the menu's
			// function id stays and refConfig is replaced by the table's own.
			if (formId != null && GetStringLength(formId) != 0)
				functionId = (string)GetFormFunctionId(LoadForm(formId));
			else
				refConfig = GetTableDescRefConfig(desc);

			// An empty result from either source falls back to the table descriptor's function id.
			if (GetStringLength(functionId) == 0)
				functionId = (string)GetTableDescFunctionId(desc);

			// The permission check runs only for a non-empty function id, so a table with no
			// function id opens without one.
			if (GetStringLength(functionId) > 0 && !CanUserLogin(functionId))
				return null;

			// The menu category is passed only for location 30; other locations pass -1.
			TreeGridMg cmt = MiraRix.qrApRxLLEx3.CreatePage<TreeGridMg>((string)GetMenuName(menuRow), desc, "", (GetMenuLocation(menuRow) == 30 ? GetMenuCategory(menuRow) : -1), context, refConfig, filter, options, formId, functionId, menuRow);

			// Only the SMS and email operations change the new page.
			if (operation == ElleTix.Sys.MENU_OPERATION.GUI_SMS || operation == ElleTix.Sys.MENU_OPERATION.GUI_EMAIL)
				ApplyTreeGridOperation(cmt, operation);

			return cmt;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ResolveFormHandler(ref Type type, object context, ref int id, ref string orderBy)
		{
			// Only id is changed, and only for location 30; type and orderBy are left as the
			// caller set them.
			if (GetMenuLocation(currentRow) == 30)
			{
				id = GetMenuCategory(currentRow);
				return;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CreateReportPage(object menuRow, bool print)
		{
			// Returns null when the menu has no report id or the report is not found; unlike
			// ShowReport, there is no permission check here.
			if (GetStringLength(GetMenuReportId(menuRow)) > 0)
			{
				SREPORTRow r = (SREPORTRow)LoadConfigValue(GetMenuReportId(menuRow));
				if (r != null)
				{
					return MiraRix.qrApRxLLEx3.CreatePage<ViewPlayer>((string)GetMenuName(menuRow) , r , print, null, null);
				}
			}

			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowReport(object title, object reportId, Dictionary<string, object> parameters)
		{
			// Nothing happens when the report is missing or permission is denied; the page always
			// opens in print mode, and the created page is discarded.
			SREPORTRow r = Config.U9TpyU2I8Rt(reportId);
			if (r != null)
			{
				if (ReportRunner.CanLogin((string)reportId))
				{
					MiraRix.qrApRxLLEx3.CreatePage<ViewPlayer>((string)title, r, true, parameters, null);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void RunStartupSafely()
		{
			try
			{
				BuildReportMenu();
			}
			catch (Exception ex)
			{
				// Only the message is shown, without the stack trace that FinishLogin includes.
				ShowWarning(GetExceptionMessage(ex));
			}
		}

		/// <summary>
		/// These one-line wrappers cast their object arguments, so a wrong type throws
		/// InvalidCastException at the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BindTimerTick(object target, object handler) => ((System.Windows.Forms.Timer)target).Tick+=(System.EventHandler)handler;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue() => true;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse() => false;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BindChooseDataClicked(object target, object handler) => ((ElleTix.Sys.ILogin)target).OnChonDuLieuClicked+=(System.EventHandler)handler;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BindLoginClicked(object target, object handler) => ((ElleTix.Sys.ILogin)target).OnDangNhapClicked+=(System.EventHandler)handler;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BindDatabaseNameRequest(object target, object handler) => ((ElleTix.Sys.ILogin)target).OnLoadDatabaseNameRequest+=(System.EventHandler)handler;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowWarning(object message)
		{
			ElleTix.Sys.Msg.ShowWarning((string)message);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void StartThread(object thread) => ((System.Threading.Thread)thread).Start();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStartupPath()
		{
			return System.Windows.Forms.Application.StartupPath;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			// String concatenation treats a null part as empty, so null plus "x" gives "x".
			return (System.String)first+(System.String)second;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReadIniString(object first, object second, object third)
		{
			return ElleTix.Sys.IniFile.GetString((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			// String equality compares values ordinally, and two nulls compare equal.
			return (System.String)left == (System.String)right;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSystemInfo()
		{
			return ElleTix.Sys.MiraRix.M5PpcA5tJ1L();
		}
	}
}
