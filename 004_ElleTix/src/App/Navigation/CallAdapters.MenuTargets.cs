/*
 * Turns a menu entry into whatever it opens. ResolveMenuTarget checks access and a cancelable
 * system event, swaps in a reference row when one is supplied, and stores the effective row in
 * currentRow. It then branches on the menu operation to run an action, open a form or page, or
 * show a report. BuildFormPage and LoadCashFundView branch on a form row's type number to choose
 * between a modal dialog, a main-window page and a hosted control. CreateUserControl builds a
 * control from a form's class name and code runner, and ApplyTableDescription opens an invoice
 * edit page for a menu's table description.
 */
using System.Windows.Forms;
using System.ComponentModel;
using DbMapping;
using ElleTix.Sys;

using System.Data;
using System.Drawing;

using AnalysisView;
using App.Invoicing;
using DebtManagement;
using Descriptors;
using DesignPageKind;
namespace App.Navigation
{
    internal partial class CallAdapters
    {
        /// <summary>
        /// Returns null for null input, missing access, a canceled event, and most operations. Only
        /// the default, email and SMS operations, MO_FORM_TAB and the two report operations return
        /// a value.
        /// </summary>
        internal static object ResolveMenuTarget(object c)
        {
            if (c == null)
            {
                return null;
            }
            if (!HasCurrentItem(c))
            {
                ShowNoAccessMessage();
                return null;
            }
            // Starts uncanceled, so opening stops only if HandleSystemEvent sets the flag.
            CancelEventArgs e = new CancelEventArgs(false);
            HandleSystemEvent(c, e);
            if (GetCancelFlag(e))
            {
                return null;
            }
            SMENURow referenceRow = null;
            // When MenuProperties supplies a reference row, every later lookup uses that row
            // instead of the clicked one.
            MiraRix.MenuProperties(c, out referenceRow);
            if (referenceRow != null)
            {
                c = referenceRow;
            }
            // Assigned after the substitution, so currentRow holds the effective row, not the
            // clicked one.
            currentRow = c;
            MENU_OPERATION menuOperation = (MENU_OPERATION)GetMenuOperation(c);
            // The analysis operation runs by menu name alone and never reaches the switch.
            if (menuOperation == MENU_OPERATION.PHAN_TICH)
            {
                RunLocalAction(GetMenuName(c));
                return null;
            }
            // The zero-valued operation, email and SMS pass no layout, reference or filter config,
            // and an empty table description and form id.
            if (menuOperation == default(MENU_OPERATION) || menuOperation == MENU_OPERATION.GUI_EMAIL || menuOperation == MENU_OPERATION.GUI_SMS)
            {
                return ExecuteMenuOperation(c, null, null, null, "", "", menuOperation);
            }
            switch (menuOperation)
            {
                case MENU_OPERATION.THEM_MOI:
                    RunDeferredAction(c);
                    return null;
                case MENU_OPERATION.THEM_MOI_TAB:
                    RunPendingAction(c);
                    return null;
                case MENU_OPERATION.MO_FORM_TAB:
                    return ReadLocalValue(c);
                case MENU_OPERATION.MO_FORM:
                    // An empty form id opens nothing, and the result is null either way.
                    if (GetStringLength(GetMenuFormId(c)) > 0)
                    {
                        ApplyLocalValue(new SFORMRow((string)GetMenuFormId(c)), c);
                    }
                    return null;
                // The boolean is the only difference between XEM_REPORT (false) and XEM_REPORT_MOI
                // (true).
                case MENU_OPERATION.XEM_REPORT:
                    return ConvertLocalValue(c, false);
                case MENU_OPERATION.XEM_REPORT_MOI:
                    return ConvertLocalValue(c, true);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Form type 4 opens TonQuy as a dialog, type 9 opens it as a "Tồn quỹ" page, and type 6
        /// shows the resolved form only if it is a No1Form. Any other type does nothing. The second
        /// argument becomes the form's caller menu.
        /// </summary>
        private static void LoadCashFundView(object c, object e)
        {
            if (GetFormType(c) == 4)
            {
                TonQuy tonQuy = new TonQuy((SFORMRow)c);
                ShowFormDialog(tonQuy);
                return;
            }
            if (GetFormType(c) == 9)
            {
                MiraRix.MainWindow.CreatePage<TonQuy>("Tồn quỹ", new object[]
                {
                    c
                });
                return;
            }
            if (GetFormType(c) != 6)
            {
                return;
            }
            Control control = (Control)ResolveLocalItem(GetFormId(c));
            if (!(control is No1Form))
            {
                return;
            }
            SetFormCallerMenu(control as No1Form, e);
            RefreshFormState(control as No1Form);
            // The icon is replaced only when image bytes exist and are non-empty; otherwise the
            // form keeps its own icon.
            byte[] array = (byte[])GetFormImage32(c);
            if (array != null && array.Length > 0)
            {
                Image image = (Image)ConvertToImage(array);
                SetFormIcon(control as Form, ConvertImageToPngIcon(image));
            }
            ShowFormDialog(control as Form);
        }
        private static void OpenPageByName(object c)
        {
            MiraRix.MainWindow.CreatePage<AnalysisPanel>((string)c);
        }
        /// <summary>
        /// Returns null when the menu has no form id, the form row is null, or the form type is
        /// unhandled; types 1, 5, 7, 2 and 3 may return the opened object.
        /// </summary>
        private static object BuildFormPage(object c)
        {
            if (GetStringLength(GetMenuFormId(c)) == 0)
            {
                return null;
            }
            SFORMRow sForm = new SFORMRow((string)GetMenuFormId(c));
            if (IsFormRowNull(sForm))
            {
                return null;
            }
            switch (GetFormType(sForm))
            {
                case 1:
                {
                    // Type 1 builds a new menu row in the same table as the menu's row, with
                    // location 30, so ApplyTableDescription later uses the form's category. It is
                    // then run as a QUAN_TRI operation.
                    SMENURow referenceRow = new SMENURow((DataRow)CreateNewRow(GetRowTable(GetMenuRow(c))));
                    SetMenuId(referenceRow, GetMenuId(c));
                    SetMenuTableDescId(referenceRow, GetFormTableDescId(sForm));
                    SetMenuLocation(referenceRow, 30);
                    SetMenuCategory(referenceRow, GetFormCategory(sForm));
                    SetMenuName(referenceRow, GetFormName(sForm));
                    return ExecuteMenuOperation(referenceRow, GetFormAeLayout(sForm), GetFormRefConfig(sForm), GetFormFilterConfig(sForm), GetFormTableDesc(sForm), GetFormId(sForm), MENU_OPERATION.QUAN_TRI);
                }
                case 5:
                {
                    Control control = (Control)ResolveLocalItem(GetMenuFormId(c));
                    if (control is No1UserControl)
                    {
                        SetUserControlCallerMenu(control as No1UserControl, c);
                        RefreshUserControl(control as No1UserControl);
                    }
                    // The caller menu is set and refreshed before binding and data loads after
                    // binding. A control that is not a No1UserControl is bound but gets neither
                    // step.
                    BindControl(MiraRix.MainWindow, control, GetMenuName(c));
                    if (control is No1UserControl)
                    {
                        LoadUserControlData(control as No1UserControl);
                    }
                    return control;
                }
                case 7:
                    return MiraRix.MainWindow.CreatePage<StockBrowser>((string)GetMenuName(c), new object[]
                    {
                        sForm,
                        c
                    });
                case 2:
                    return MiraRix.MainWindow.CreatePage<CongNoMg>((string)GetMenuName(c), new object[]
                    {
                        sForm
                    });
                case 3:
                    return MiraRix.MainWindow.CreatePage<DebtPaymentForm>((string)GetMenuName(c), new object[]
                    {
                        sForm
                    });
                // Type 6 opens the form the same way as MO_FORM and returns null.
                case 6:
                    ApplyLocalValue(sForm, c);
                    return null;
                default:
                    return null;
            }
        }
        internal static Control CreateUserControl(object c)
        {
            // With auto-generation on, the system test runs first, and the control is still built
            // afterward.
            if (MiraRix.DataAutoGenerating)
            {
                RunSystemTest(c);
            }
            IValueResolver resolver = new IValueResolver((string)c, default(DesignerLoader));
            object codeRunner = LoadCodeRunner(GetFormClassName(LoadForm(c)));
            Control control = (Control)ResolveItemValue(resolver, codeRunner);
            if (control is No1UserControl)
            {
                // The name is the id with hyphens removed; for example, "a-b-c" becomes "abc".
                SetControlName(control, ReplaceText(c, "-", ""));
                (control as No1UserControl).CodeRunner = codeRunner;
            }
            return control;
        }
        private static void ApplyTableDescription(object c)
        {
            if (GetStringLength(GetMenuTableDescId(c)) == 0)
            {
                return;
            }
            STABLEDESCRow tableDesc = (STABLEDESCRow)LoadTableById(GetMenuTableDescId(c));
            if (tableDesc == null)
            {
                return;
            }
            // An empty string is passed as the page's second argument.
            string text = "";
            // For example, location 30 with category 2 passes 2, and any other location passes -1.
            int category = GetMenuLocation(c) == 30 ? GetMenuCategory(c) : -1;
            InvoiceEditForm editForm = MiraRix.MainWindow.CreatePage<InvoiceEditForm>((string)GetMenuName(c), new object[]
            {
                tableDesc,
                text,
                category
            });
            // Only a created page with no current item is reloaded and given a MenuEntry for this
            // table description and menu row.
            if (editForm == null || GetCurrentItem2(editForm) != null)
            {
                return;
            }
            ReloadManagedView(editForm, "");
            MenuEntry menuEntry = new MenuEntry(tableDesc, (SMENURow)c);
            SetManagedViewManagement(editForm, menuEntry);
        }
    }
}
