#define NO_INLINING

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using FastReport;
using FastReport.Data;
using ElleTix.Sys;
using FirebirdSql.Data.FirebirdClient;
using FastReport.Utils;
using FastReport.Format;
using ElleTix.Utils;
using DbMapping;

namespace ReportHelpers
{
    internal class ReportHelper
    {
        internal static object CreatingParamControlHandler;

        internal static object ReportStartingHandler;

        internal static object ParamControlCreatedHandler;

        internal static bool FunctionsRegistered = false;

#if NO_INLINING
         [MethodImpl(MethodImplOptions.NoInlining)]
#endif
        internal static Dictionary<DataRow, INo1Control> BuildParamControls(object reportId, object container, object paramTable, object owner, Dictionary<string, object> defaultValues, bool horizontal, Dictionary<DataRow, INo1Control> previousControls)
        {
            MiraRix.IsCreatingReport = true;
            Dictionary<DataRow, INo1Control> controls = new Dictionary<DataRow, INo1Control>();
            Control panel = (Control)container;
            panel.Controls.Clear();
            int spacing = 6;
            int rowIndex = 0;
            int left = spacing;
            Dictionary<string, object> previousValues = null;
            if (previousControls != null)
            {
                previousValues = new Dictionary<string, object>();
                foreach (DataRow row in previousControls.Keys)
                {
                    previousValues.Add((string)row["NAME"].ToString(), previousControls[row].EditValue);
                }
            }
            int labelWidth = 0;

            DateTime systemDate = MiraRix.GetSystemDate();

            foreach (DataRow row in ((DataTable)paramTable).Rows)
            {
                String name = row["NAME"].ToString();
                String note = row["NOTE"].ToString();
                String controlType = (String)row["CONTROL"].ToString();
                String table = (String)row["TABLE"].ToString();
                Boolean mustInput = ConvertTo.Bool(row["MUSTINPUT"]);
                INo1Control control = null;

                if (CreatingParamControlHandler != null)
                {
                    Object[] args = new object[] { reportId, name, controlType, table, note, control };
                    ((EventHandler)CreatingParamControlHandler).Invoke(args, null);
                    control = (INo1Control)args[5];
                }

                {
                    CustomReportParamControlCreatingArgs creatingArgs = new CustomReportParamControlCreatingArgs();
                    creatingArgs.ControlType = controlType;
                    creatingArgs.ReportID = (String)reportId;
                    creatingArgs.Control = control;
                    creatingArgs.Name = name;
                    creatingArgs.Table = table;
                    creatingArgs.Note = note;

                    MiraRix.rjwJ3SfUA23(creatingArgs);
                    control = creatingArgs.Control;
                }

                if (control == null)
                {
                    switch (controlType)
                    {
                        case "DECIMAL":
                        case "INT":
                            {
                                No1NumericUpDown numeric = new No1NumericUpDown();
                                numeric.UpdateValueOnType = false;

                                if (owner != null) ((INo1Report)owner).OnCreatingParamControl(name, numeric);
                                MiraRix.q7sJ3c9fBIs(name, numeric);

                                numeric.DecimalPlaces = controlType == "INT" ? 0 : 2;
                                numeric.Maximum = 999999999999;
                                control = numeric;

                                if (name.ToUpper() == "@YEAR")
                                {
                                    numeric.Value = DateTime.Today.Year;
                                    numeric.ThousandsSeparator = false;
                                }

                                if (name.ToUpper() == "@MONTH")
                                {
                                    numeric.Value = DateTime.Today.Month;
                                    numeric.ThousandsSeparator = false;
                                }

                                break;
                            }
                        case "CHECKBOX":
                            {
                                No1CheckBox checkBox = new No1CheckBox();
                                if (owner != null) ((INo1Report)owner).OnCreatingParamControl(name, checkBox);
                                MiraRix.q7sJ3c9fBIs(name, checkBox);

                                checkBox.BackColor = Color.Transparent;
                                checkBox.Text = note;
                                checkBox.AutoSize = true;
                                control = checkBox;
                                break;
                            }
                        case "DATE":
                        case "DATETIME":
                            {
                                No1DatePicker datePicker = new No1DatePicker();
                                if (owner != null) ((INo1Report)owner).OnCreatingParamControl(name, datePicker);
                                MiraRix.q7sJ3c9fBIs(name, datePicker);

                                if (name == "@FromDate") datePicker.EditValue = systemDate.AddDays(1 - systemDate.Day);
                                else if (name == "@ToDate") datePicker.EditValue = systemDate;
                                control = datePicker;
                                datePicker.ShowTime = controlType == "DATETIME";
                                break;
                            }
                        case "TEXT":
                            {
                                No1TextBox textBox = new No1TextBox();
                                control = textBox;
                                break;
                            }
                        case "CUSTOMLOOKUP":
                            {
                                LookupClosure closure = new LookupClosure();
                                No1CustomLookup customLookup = new No1CustomLookup();
                                closure.Lookup = customLookup;
                                if (owner != null) ((INo1Report)owner).OnCreatingParamControl(name, customLookup);
                                MiraRix.q7sJ3c9fBIs(name, customLookup);

                                customLookup.TableName = table;
                                Control editor = customLookup.Controls[0];
                                editor.Tag = new object[] { name, controlType, table, note, customLookup, reportId, container, controls };

                                closure.SelectionHandler = MiraRix.GetObject("FFFF", "FFFG") as EventHandler;
                                if (closure.SelectionHandler != null)
                                {
                                    customLookup.OnCustomSearch += closure.HandleCustomSearch;
                                }

                                control = customLookup;
                                break;
                            }
                        case "LOOKUP":
                            {
                                if (table.Length > 0)
                                {
                                    DbMapping.STABLEDESCRow tableDesc = ElleTix.Sys.Config.GetTableDesc(table);

                                    if (tableDesc != null && tableDesc.TABLETYPE == 2)
                                    {
                                        No1GridLookup gridLookup = new No1GridLookup();
                                        if (owner != null) ((INo1Report)owner).OnCreatingParamControl(name, gridLookup);
                                        MiraRix.q7sJ3c9fBIs(name, gridLookup);

                                        control = gridLookup;
                                        gridLookup.ShowManagementMenuItem = false;
                                        gridLookup.LoadData(table);
                                    }
                                    else if (tableDesc != null)
                                    {
                                        No1LookupEdit lookupEdit = new No1LookupEdit();
                                        if (owner != null) ((INo1Report)owner).OnCreatingParamControl(name, lookupEdit);
                                        MiraRix.q7sJ3c9fBIs(name, lookupEdit);

                                        lookupEdit.ShowManagementMenuItem = false;
                                        lookupEdit.LoadData(table);

                                        if (previousValues == null || previousValues.ContainsKey(name) == false)
                                            lookupEdit.LoadDefaultValue();

                                        control = lookupEdit;
                                    }
                                }
                                break;
                            }
                    }
                }

                if (control != null)
                {
                    if (ParamControlCreatedHandler != null)
                        ((EventHandler)ParamControlCreatedHandler).Invoke(new object[] { reportId, name, controlType, table, note, control }, null);

                    if (owner != null) ((INo1Report)owner).OnCreatedParamControl(name, control);
                    MiraRix.prXJ3giq8NR(name, control);

                    if (previousValues != null && previousValues.ContainsKey(name))
                        control.EditValue = previousValues[name];

                    Label label = new Label();
                    label.Text = note;
                    label.AutoSize = true;
                    label.Visible = false;
                    label.BackColor = Color.Transparent;

                    if (controlType != "CHECKBOX")
                    {
                        panel.Controls.Add(label);
                        labelWidth = Math.Max(labelWidth, label.Width);
                    }

                    if (horizontal)
                    {
                        label.Location = new Point(left, spacing);
                        left += label.Width + spacing;
                    }
                    else
                    {
                        label.Location = new Point(spacing, spacing + rowIndex * (spacing + 21)); // 21 la chieu cao mac dinh cua textbox
                    }

                    if (defaultValues != null && previousValues == null)
                    {
                        try
                        {
                            control.EditValue = defaultValues[name];
                        }
                        catch
                        {
                            Msg.ShowWarning("Không thể thiết lập giá trị cho tham số [" + name + "] trên báo cáo");
                        }
                    }

                    // neu nhap bat buoc thi to mau
                    Control editorControl = control as Control;

                    if (mustInput)
                    {
                        control.SetBackColor(Color.FromArgb(225, 255, 255));
                    }

                    editorControl.Size = new Size(100, 21);
                    editorControl.Visible = false;

                    if (horizontal)
                    {
                        label.Visible = true;
                        editorControl.Visible = true;

                        editorControl.Location = new Point(left, spacing);

                        if (editorControl is No1TextBox || editorControl is No1LookupEdit || editorControl is No1GridLookup)
                        {
                            editorControl.Width = 100;
                        }
                        else if (editorControl is No1DatePicker)
                        {
                            editorControl.Width = 85;
                        }
                        else if (editorControl is PeriodSelector)
                        {
                            editorControl.Width = 230;
                        }

                        left += editorControl.Width + spacing;
                    }
                    else
                    {
                        editorControl.Location = new Point(label.Width + label.Left + spacing, label.Top);
                        editorControl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                    }

                    editorControl.Tag = label;

                    panel.Controls.Add(editorControl);
                    rowIndex++;

                    controls.Add(row, control);
                }
            }

            if (horizontal == false)
            {
                foreach (Control item in controls.Values)
                {
                    Label label = item.Tag as Label;

                    label.AutoSize = false;
                    label.Width = labelWidth;

                    if (item is No1CheckBox)
                    {
                        item.Width = panel.Width - spacing * 3;
                        item.Left = 2 * spacing;
                    }
                    else
                    {
                        item.Width = panel.Width - label.Width - spacing * 3;
                        item.Left = label.Left + label.Width + spacing;
                    }

                    label.Visible = true;
                    item.Visible = true;
                }
            }

            MiraRix.IsCreatingReport = false;

            return controls;
        }

#if NO_INLINING
         [MethodImpl(MethodImplOptions.NoInlining)]
#endif
        internal static void RegisterFunctions()
        {
            if (FunctionsRegistered) return;

            FunctionsRegistered = true;
            new DocSo();
            RegisteredObjects.AddFunctionCategory("Custom", "Custom");
            MethodInfo method = typeof(DocSo).GetMethod("ToVndWords");
            RegisteredObjects.AddFunction(method, "Custom");
        }

#if NO_INLINING
         [MethodImpl(MethodImplOptions.NoInlining)]
#endif
        private static FbCommand CreateCommand(Dictionary<DataRow, INo1Control> controls, ref string commandText)
        {
            FbCommand command = ElleTix.Sys.Config.Db.GetCommand("");

            foreach (DataRow row in controls.Keys)
            {
                INo1Control control = controls[row];

                if ((row["MUSTINPUT"] != System.DBNull.Value && (bool)row["MUSTINPUT"]) && (control.EditValue == null || control.EditValue.ToString().Length == 0))
                {
                    Msg.ShowWarning("Mời bạn nhập thông tin [" + row["Note"].ToString() + "]");
                    return null;
                }

                String name = row["NAME"].ToString();
                String controlType = row["CONTROL"].ToString();

                FbDbType dbType = FbDbType.VarChar;

                switch (controlType)
                {
                    case "CHECKBOX":
                        dbType = FbDbType.Integer;
                        break;
                    case "DECIMAL":
                        dbType = FbDbType.Decimal;
                        break;
                    case "INT":
                        dbType = FbDbType.Integer;
                        break;
                    case "DATE":
                    case "DATETIME":
                        dbType = FbDbType.TimeStamp;
                        break;
                }

                Object value = control.EditValue;

                if (value == null)
                {
                    if (dbType == FbDbType.VarChar || controlType == "LOOKUP") value = "";
                    else value = DBNull.Value;
                }

                command.Parameters.Add(name, dbType).Value = value;
            }

            return command;
        }

#if NO_INLINING
         [MethodImpl(MethodImplOptions.NoInlining)]
#endif
        internal static DataSet LoadReportData(object reportId, Dictionary<DataRow, INo1Control> controls, object query, object owner)
        {
            try
            {
                String[] parts = ((String)query).Split(new string[] { "GO;" }, StringSplitOptions.None);
                DataSet data = new DataSet("Table0");

                HandledEventHandler handler = MiraRix.GetObject("FFFF", "FFFH") as HandledEventHandler;
                bool handled = false;

                if (handler != null)
                {
                    HandledEventArgs handledArgs = new HandledEventArgs();
                    handledArgs.Handled = false;
                    String text = "";
                    FbCommand command = ReportHelper.CreateCommand(controls, ref text);

                    handler(new object[] { reportId, data, controls, query, command }, handledArgs);
                    if (handledArgs.Handled)
                    {
                        handled = true;
                    }
                }

                if (!handled)
                {
                    int index = 0;
                    foreach (String part in parts)
                    {
                        String text = part;

                        FbCommand command = CreateCommand(controls, ref text);
                        if (command == null) return null;

                        if (owner != null) ((INo1Report)owner).CustomLoadData(null, command, ref text);

                        command.CommandText = text;

                        DataTable table = ElleTix.Sys.Config.Db.GetTable(command);
                        table.TableName = "Table" + index;
                        index++;
                        data.Tables.Add(table);
                    }
                }

                for (int index = 0; index < data.Tables.Count; index++) data.Tables[index].TableName = "Table" + index;

                if (data.Tables.Count >= 2)
                {
                    DataColumn parentColumn = data.Tables[0].Columns["ID"];
                    DataColumn childColumn = data.Tables[1].Columns["PARENTID"];

                    if (parentColumn != null && childColumn != null)
                    {
                        data.Relations.Add(parentColumn, childColumn);
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                Msg.ShowError(ex.Message);
                return null;
            }
        }

#if NO_INLINING
         [MethodImpl(MethodImplOptions.NoInlining)]
#endif
        internal static void RegisterReportData(object report, object data, object query, Dictionary<DataRow, INo1Control> controls)
        {
            if (ReportStartingHandler != null)
                ((EventHandler)ReportStartingHandler).Invoke((object[])new object[] { report, data, query, controls }, new System.EventArgs());

            if (((Report)report).StartReportEvent.Length > 0)
            {
                Hashtable values = new Hashtable();

                foreach (DataRow row in controls.Keys)
                {
                    values.Add(row["NAME"].ToString(), controls[row].EditValue);
                }

                ((Report)report).ReportStartArgs = new ReportStartEventArgs((DataSet)data, values);
            }

            ((Report)report).RegisterData((DataSet)data);

            foreach (System.Data.DataTable table in ((DataSet)data).Tables)
            {
                try
                {
                    ((Report)report).GetDataSource(table.TableName).Enabled = true;
                }
                catch (System.Exception)
                {
                }
            }

            ((Report)report).Dictionary.UpdateRelations();
        }

#if NO_INLINING
         [MethodImpl(MethodImplOptions.NoInlining)]
#endif
        internal static void ApplyCurrencyFormats(object report)
        {
            foreach (Base item in ((Base)report).AllObjects)
            {
                if (!(item is TextObject)) continue;

                TextObject textObject = item as TextObject;
                if (textObject.Formats == null || textObject.Formats.Count <= 0) continue;

                for (int index = 0; index < textObject.Formats.Count; index++)
                {
                    FormatBase format = textObject.Formats[index];
                    if (!(format is CustomFormat)) continue;

                    CustomFormat customFormat = (CustomFormat)format;
                    if (!customFormat.Format.StartsWith("[")) continue;
                    if (customFormat.Format.EndsWith("]") == false) continue;

                    string key = (string)customFormat.Format.Substring(1, customFormat.Format.Length - 2);
                    int decimalPlaces = MiraRix.GetDecimalPlaces(key);

                    if (decimalPlaces < 0) continue;

                    if (key == "DONGIA" && decimalPlaces == 2)
                    {
                        CurrencyFormat currencyFormat = new CurrencyFormat();
                        currencyFormat.CurrencySymbol = "$";
                        currencyFormat.DecimalDigits = 2;
                        textObject.Formats[index] = currencyFormat;
                    }
                    else
                    {
                        customFormat.Format = "n" + decimalPlaces.ToString();
                    }
                }
            }
        }

#if NO_INLINING
         [MethodImpl(MethodImplOptions.NoInlining)]
#endif
        internal static String BuildParamSummary(Dictionary<DataRow, INo1Control> controls)
        {
            StringBuilder summary = new StringBuilder();

            foreach (DataRow row in controls.Keys)
            {
                INo1Control control = controls[row];

                if (control != null)
                {
                    if (control.EditValue != null)
                    {
                        string note = row["NOTE"].ToString().Trim();
                        if (note.EndsWith(":")) note = note.Substring(0, note.Length - 1);

                        if (control is No1DatePicker)
                            summary.AppendLine(note + ": " + (control as No1DatePicker).DateTime.ToString("dd/MM/yyyy"));
                        else if (control is No1TextBox)
                            summary.AppendLine(note + ": " + (control as No1TextBox).Text);
                        else if (control is No1LookupEdit)
                            summary.AppendLine(note + ": " + (control as No1LookupEdit).DisplayText);
                        else if (control is No1GridLookup)
                            summary.AppendLine(note + ": " + (control as No1GridLookup).DisplayText);
                        else if (control is No1CheckBox)
                            continue;
                        else if (control is No1NumericUpDown)
                            summary.AppendLine(note + ": " + (control as No1NumericUpDown).Value.ToString() + "'");
                    }
                }
            }

            return summary.ToString();

        }

        private sealed class LookupClosure
        {
            public No1CustomLookup Lookup;

            public EventHandler SelectionHandler;

#if NO_INLINING
             [MethodImpl(MethodImplOptions.NoInlining)]
#endif
            public void HandleCustomSearch(ref bool Handled)
            {
                CancelEventArgs cancelArgs = new CancelEventArgs();
                if (SelectionHandler != null)
                {
                    SelectionHandler.Invoke(Lookup.Controls[0].Tag, cancelArgs);
                    if (cancelArgs.Cancel)
                    {
                        Handled = true;
                        return;
                    }
                }
            }
        }
    }
}
