namespace App.Login
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Popup Menu Action
    /// </summary>
    internal partial class FormHelpers
    {
        internal static object ResolveMenuTarget(object c)
        {
            if (c == null) return null;

            // Users without rights get a message and no command runs.
            if (!HasNextItem(c))
            {
                ShowNoRightsMessage();
                return null;
            }

            // Other handlers get a chance to cancel the command before anything opens, and a
            // cancelled command returns null with no message.
            CancelEventArgs e = new CancelEventArgs(false);
            NotifyMiraRixOperation(c, e);
            if (GetCancelFlag(e)) return null;

            DbMapping.SMENURow oo = null;
            // Another menu row may be returned to stand in for the clicked one, and everything
            // after this point, including the stored current row, uses that row.
            ElleTix.Sys.MiraRix.MenuProperties(c, out oo);
            if (oo != null) c = oo;

            currentMenuRow = c;

            ElleTix.Sys.MENU_OPERATION command = (ElleTix.Sys.MENU_OPERATION)GetMenuOperation(c);

            if (command == ElleTix.Sys.MENU_OPERATION.PHAN_TICH)
            {
                ForwardToLocalHandlerK(GetMenuName(c));
                return null;
            }
            else if (command == default(ElleTix.Sys.MENU_OPERATION) || command == ElleTix.Sys.MENU_OPERATION.GUI_EMAIL || command == ElleTix.Sys.MENU_OPERATION.GUI_SMS)
            {
                return ForwardMenuOperation(c, null, null, null, "", "", command);
            }
            else if (command == ElleTix.Sys.MENU_OPERATION.THEM_MOI)
            {
                ForwardToLocalUpdate(c);
                return null;
            }
            else if (command == ElleTix.Sys.MENU_OPERATION.THEM_MOI_TAB)
            {
                ForwardToLocalHandlerH(c);
                return null;
            }
            else if (command == ElleTix.Sys.MENU_OPERATION.MO_FORM_TAB)
            {
                return ForwardToLocalGetter(c);
            }
            else if (command == ElleTix.Sys.MENU_OPERATION.MO_FORM && GetTextLength(GetMenuFormId(c)) > 0)
            {
                ForwardToLocalSetter(new DbMapping.SFORMRow((String)GetMenuFormId(c)), c);
                return null;
            }
            else if (command == ElleTix.Sys.MENU_OPERATION.XEM_REPORT)
            {
                return ForwardToLocalLookup(c, false);
            }
            else if (command == ElleTix.Sys.MENU_OPERATION.XEM_REPORT_MOI)
            {
                return ForwardToLocalLookup(c, true);
            }

            return null;
        }

        private static void ShowFormControl(object c, object e)
        {
            // Only form types 4, 9 and 6 open anything here, and every other type is silently
            // ignored.
            if (GetFormType(c) == 4)
            {
                ElleTix.Sys.TonQuy oo = new ElleTix.Sys.TonQuy((DbMapping.SFORMRow)c);
                ShowFormDialog(oo);
                return;
            }
            else if (GetFormType(c) == 9)
            {
                ElleTix.Sys.MiraRix.MainForm.CreatePage<ElleTix.Sys.TonQuy>("Tồn quỹ", new object[] { c });
                return;
            }
            else if (GetFormType(c) != 6) return;

            Control control = (Control)ForwardToLocalLoader(GetFormId(c));
            // If the loaded control is not a No1Form, nothing is shown.
            if (!(control is ElleTix.Sys.No1Form)) return;

            SetNo1FormCallerMenuId(control as ElleTix.Sys.No1Form, e);
            InvokeNo1FormAction(control as ElleTix.Sys.No1Form);

            // The icon is replaced only when the stored image has at least one byte, so the form
            // otherwise keeps its default icon.
            byte[] a = (byte[])GetFormImage32(c);
            if (a != null && a.Length > 0)
            {
                Image image = (Image)ConvertToImage(a);
                SetFormIcon(control as Form, ConvertImageToPngIcon(image));
            }

            ShowFormDialog(control as Form);
        }

        private static void OpenPageByName(object c)
        {
            ElleTix.Sys.MiraRix.MainForm.CreatePage<AnalysisViews.AnalysisControl>((String)c);
        }

        private static object ResolvePageControl(object c)
        {
            // Without a form id there is nothing to resolve, and null is returned.
            if (GetTextLength(GetMenuFormId(c)) == 0) return null;

            DbMapping.SFORMRow oo = new DbMapping.SFORMRow((String)GetMenuFormId(c));
            if (IsFormInfoRowNull(oo)) return null;

            object o;
            if (GetFormType(oo) == 1)
            {
                // A fresh row is built from the same table as the caller's menu row and filled
                // from the form record, so the original menu row is left unchanged while the type
                // 1 form opens as a management operation.
                DbMapping.SMENURow m = new DbMapping.SMENURow((DataRow)CreateDataTableRow(GetDataRowTable(GetMenuInfoRow(c))));
                SetMenuId(m, GetMenuId(c));
                SetMenuTableDescId(m, GetFormTableDescId(oo));
                // Location 30 is what makes the table page read the category from this row instead
                // of using -1.
                SetMenuLocByType(m, 30);
                SetMenuCategory(m, GetFormCategory(oo));
                SetMenuName(m, GetFormName(oo));

                o = ForwardMenuOperation(m, GetFormAeLayout(oo), GetFormRefConfig(oo), GetFormFilterConfig(oo), GetFormTableDesc(oo), GetFormId(oo), ElleTix.Sys.MENU_OPERATION.QUAN_TRI);
                return o;
            }
            else if (GetFormType(oo) == 5)
            {
                Control control = (Control)ForwardToLocalLoader(GetMenuFormId(c));
                if (control is ElleTix.Sys.No1UserControl)
                {
                    SetUserControlCallerMenuId(control as ElleTix.Sys.No1UserControl, c);
                    InvokeUserControlAction(control as ElleTix.Sys.No1UserControl);
                }

                // The refresh runs after the control is placed in the container, so it happens in
                // its hosted state.
                InvokeControlContainerAction(ElleTix.Sys.MiraRix.MainForm, control, GetMenuName(c));

                if (control is ElleTix.Sys.No1UserControl) InvokeUserControlRefresh(control as ElleTix.Sys.No1UserControl);
                return control;
            }
            else if (GetFormType(oo) == 7)
            {
                App.Shell.MainForm cForm = ElleTix.Sys.MiraRix.MainForm;
                o = cForm.CreatePage<ElleTix.Sys.TonKho>((String)GetMenuName(c), new object[] { oo, c });
            }
            else if (GetFormType(oo) == 2)
            {
                App.Shell.MainForm cForm = ElleTix.Sys.MiraRix.MainForm;
                o = cForm.CreatePage<ElleTix.Sys.CongNoMg>((String)GetMenuName(c), new object[] { oo });
            }
            else if (GetFormType(oo) == 3)
            {
                App.Shell.MainForm cForm = ElleTix.Sys.MiraRix.MainForm;
                o = cForm.CreatePage<Debts.Forms.DebtListControl>((String)GetMenuName(c), new object[] { oo });
            }
            else
            {
                // Type 6 forms are opened by the setter here, yet the result is still null because
                // no page object is created.
                if (GetFormType(oo) == 6) ForwardToLocalSetter(oo, c);
                o = null;
            }

            return o;
        }

        internal static Control CreateControl(object c)
        {
            if (ElleTix.Sys.MiraRix.DataAutoGenerating) ForwardToSystemTesting(c);

            DynamicCalls.ControlDescriptor descriptor = new DynamicCalls.ControlDescriptor((String)c, default(DesignModes.ControlKind));
            object runner = GetCodeRunnerByName(GetFormClassName(GetFormByKey(c)));

            Control control = (Control)InvokeQueryHost(descriptor, runner);
            if (control is ElleTix.Sys.No1UserControl)
            {
                // Hyphens are dropped from the key to form the control name, so "a-b-c" becomes
                // "abc".
                SetControlName(control, ReplaceText(c, "-", ""));
                (control as ElleTix.Sys.No1UserControl).CodeRunner = runner;
            }

            return control;
        }

        private static void ShowTablePage(object c)
        {
            if (GetTextLength(GetMenuTableDescId(c)) == 0) return;

            DbMapping.STABLEDESCRow table = (DbMapping.STABLEDESCRow)GetTableById(GetMenuTableDescId(c));
            if (table == null) return;

            string filter = "";
            // Location type 30 is the marker set when a type 1 form builds its menu row, so only
            // those rows pass their category on; every other menu row gets -1.
            int category = GetMenuLocByType(c) == 30 ? GetMenuCategory(c) : -1;

            InvoiceUi.InvoiceEditor o = ElleTix.Sys.MiraRix.MainForm.CreatePage<InvoiceUi.InvoiceEditor>((String)GetMenuName(c), new object[] { table, filter, category });
            // A page that already has a managed instance is left as it is, so reopening it does
            // not reload or replace its target.
            if (o == null || GetManagedInstance(o) != null) return;

            ReloadManagedByName(o, "");
            MenuContext context = new MenuContext(table, (DbMapping.SMENURow)c);
            SetManagementTarget(o, context);
        }
    }
}
