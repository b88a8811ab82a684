/*
 * Editing support for the form-designer panel: it builds readable C# type names, resets stored
 * design code, fills empty field maps and toggles designer-related controls. Most handlers get the
 * designer host from the shared designer field and walk every component in its container,
 * disposing the enumerator when done. The IManagement members are no-op stubs, so record
 * navigation and deletion do nothing here.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Docking;

using SourceGrid;
using BuildTool;
using ElleTix.Sys;
using ElleTix.Utils;
using ElleTix.Db;

namespace App.Editing
{
    internal partial class BuildToolPanel : UserControl, IManagement
    {
        /// <summary>
        /// Builds a C#-style name by recursing into generic arguments; for example Dictionary`2 of
        /// String and List`1 of Int32 becomes "Dictionary&lt;string, List&lt;Int32&gt;&gt;",
        /// because only Void, Object and String get keywords.
        /// </summary>
        private string BuildTypeName(Type type)
        {
            if (!type.IsGenericType)
            {
                // A by-ref type name ends in "&"; only Boolean is turned into a keyword, so Int32&
                // becomes "ref Int32".
                if (type.Name.EndsWith("&"))
                {
                    String refName = type.Name.Substring(0, type.Name.Length - 1);
                    if (refName == "Boolean")
                        refName = "bool";
                    return "ref " + refName;
                }

                if (type.Name == "Void")
                    return "void";
                if (type.Name == "Object")
                    return "object";
                if (type.Name == "String")
                    return "string";
                return type.Name;
            }

            String className = type.Name;

            // Cuts the backtick arity suffix, so "List`1" becomes "List".
            if (className.IndexOf("`") > 0)
                className = className.Substring(0, className.IndexOf("`"));

            string genericParams = "";
            Type[] args = type.GetGenericArguments();
            for (int i = 0; i < args.Length; i++)
            {
                Type genericType = args[i];
                if (genericParams.Length > 0)
                    genericParams += ", ";
                genericParams += BuildTypeName(genericType);
            }

            return className + "<" + genericParams + ">";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRecordLoaded(object c, System.EventArgs e)
        {
            // Passes the panel's current change state on to ApplyFlag when a record finishes
            // loading.
            ApplyFlag(hasChanges);
        }

        internal static void ConfigureRuntime(Boolean c)
        {
            // With false, the build dialog is shown modally before startup and configuration
            // reload, and the page clear is skipped when no design host exists. With true, the
            // dialog is skipped and the option flag is cleared first.
            if (!c)
            {
                BuildForm buildForm = new BuildForm(false);
                buildForm.ShowDialog();
                RunStartup();
                LoadConfiguration();
                if (MiraRix.DesignHost != null)
                    MiraRix.DesignHost.Navigator.Pages.Clear();
            }
            else
            {
                ApplyOptionFlag(false);
                RunStartup();
                LoadConfiguration();
                MiraRix.DesignHost.Navigator.Pages.Clear();
            }
        }

        internal static void LogEnvironment()
        {
            // Stores a freshly created id, as text, as the application's auto version.
            SetAppAutoVersion(CreateNewId().ToString());
        }

        private void ResetDesignCodes(object sender, System.EventArgs e)
        {
            // Stops unless the user answers Yes to the confirmation prompt.
            if (ConfirmYesNo("Bạn có muốn xóa trắng để tạo lại không?") != System.Windows.Forms.DialogResult.Yes)
                return;

            String lcRow, rowTouch, colsTouch;
            // Touch mode uses the TS-prefixed layout, code and design-code columns; otherwise the
            // plain ones are cleared.
            if (ElleTix.Sys.MiraRix.TouchMode)
                lcRow = "TSLAYOUT";
            else
                lcRow = "AELAYOUT";

            if (ElleTix.Sys.MiraRix.TouchMode)
                rowTouch = "TSCODE";
            else rowTouch = "CODE";

            if (ElleTix.Sys.MiraRix.TouchMode)
                colsTouch = "TSDESIGNCODE";
            else
                colsTouch = "DESIGNCODE";

            // A null document source becomes an empty id, and apostrophes are doubled so the id
            // stays inside the SQL string literal.
            string id = ((string)this.documentSource ?? "").Replace("'", "''");

            // Table-description layouts keep their design data in STABLEDESC; every other layout
            // uses SFORM.
            if (this.layoutMode == DesignPageKind.DesignerLoader.TableDescription)
                RunSqlStatement(Config.DbAccess, "UPDATE STABLEDESC SET " + lcRow + " = NULL, " + rowTouch + " = NULL, " + colsTouch + " = NULL WHERE ID = '" + id + "'");
            else
                RunSqlStatement(Config.DbAccess, "UPDATE SFORM SET " + lcRow + " = NULL, " + rowTouch + " = NULL, " + colsTouch + " = NULL WHERE ID = '" + id + "'");

            (this.Parent.Parent.Parent as KryptonNavigator).Pages.Remove((this.Parent.Parent.Parent as KryptonNavigator).SelectedPage);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void EditFieldMappings()
        {
            // Only controllers whose map list is empty get the mapper dialog, with fields added
            // automatically. Existing maps are left untouched, and a cancelled dialog leaves the
            // list empty.
            IDesignerHost host = (IDesignerHost)GetDesignerHost(designer);
            IEnumerator en = (IEnumerator)host.Container.Components.GetEnumerator();
            try
            {
                while (en.MoveNext())
                {
                    Object component = en.Current;

                    if (component is ElleTix.Sys.AeController)
                    {
                        ElleTix.Sys.AeController aeMapper = component as ElleTix.Sys.AeController;

                        if (aeMapper.Maps.Count == 0)
                        {
                            ElleTix.Designer.FieldMapperDesigner mapperDesigner = new ElleTix.Designer.FieldMapperDesigner((ElleTix.Sys.No1FieldMapper)aeMapper, host);
                            mapperDesigner.autoAddField = true;
                            if (mapperDesigner.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // Copies the edited maps back onto the controller only when the
                                // dialog returns OK.
                                aeMapper.Maps = mapperDesigner.Maps;
                            }
                        }
                    }
                    else
                        continue;
                }
            } finally
            {
                if (en is IDisposable)
                    ((IDisposable)en).Dispose();
            }
        }

        public bool DoDelete(String id)
        {
            // Deletion always reports false, so nothing is removed through this panel.
            return false;
        }

        public String GetCurrentID()
        {
            return "";
        }

        public bool CanNavigate(ElleTix.Sys.NavigationMode mode, String value)
        {
            return false;
        }

        public String Navigate(ElleTix.Sys.NavigationMode mode, String value)
        {
            return "";
        }

        public void RefreshRecord(String id, bool newRecord)
        {
        }

        public void InitNewRecord(object eventsObj)
        {
        }

        private void RefreshDesignerHost(object c, System.EventArgs e)
        {
            // Switches tab-order mode on the panel's designer.
            ToggleTabOrder(designer);
        }

        private void AttachFormButtonHandler(object c, System.EventArgs e)
        {
            // For each Form in the designer, shows the accept button's name (or "NULL" when there
            // is none) and paints that button with the alert color.
            IDesignerHost host = (IDesignerHost)GetDesignerHost(designer);
            IEnumerator en = (IEnumerator)host.Container.Components.GetEnumerator();
            try
            {
                while (en.MoveNext())
                {
                    Object component = en.Current;

                    if (component is Form)
                    {
                        Form form = component as Form;
                        Button acceptButton = form.AcceptButton as Button;
                        if (acceptButton == null)
                        {
                            ShowInfoMessage("NULL");
                        }
                        else
                        {
                            ShowInfoMessage(acceptButton.Name);
                            acceptButton.ForeColor = GetAlertColor();
                            // Clearing AcceptButton first makes the next line a change of value
                            // rather than a repeat of the current one.
                            form.AcceptButton = null;
                            form.AcceptButton = acceptButton;
                        }
                    }
                }
            } finally
            {
                if (en is IDisposable)
                    ((IDisposable)en).Dispose();
            }
        }

        private void UpdateBindingStates(object c, System.EventArgs e)
        {
            bool visible;
            // If the lock or binding control is showing, all three controls are hidden. Otherwise
            // all three take the opposite of the third child's visibility. Example: both hidden
            // and the child visible means all become hidden; both hidden and the child hidden
            // means all become visible.
            if (((Control)this.lockState).Visible || ((Control)this.bindingSource).Visible)
                visible = false;
            else
                visible = !GetOwningForm(this).Controls[0].Controls[2].Visible;

            ((Control)this.lockState).Visible = visible;
            ((Control)this.bindingSource).Visible = visible;
            // The third control is the third child of the owning form's first control, so the
            // method depends on that control layout.
            GetOwningForm(this).Controls[0].Controls[2].Visible = visible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPageUnloaded(object c, System.EventArgs e)
        {
            // Passes the change state to ApplyVisibilityFlag when a page unloads.
            ApplyVisibilityFlag(hasChanges);
        }
    }
}
