/*
 * Builds one settings page for a configuration group: each configuration row of the group becomes
 * a caption label plus an editor chosen by its control type, and rows are grouped into entries,
 * one entry per visual line, whose column count comes from the row that opens the line. A first
 * pass stacks the lines vertically, loads each editor's current value, registers it in configItems
 * and wires MarkChangedItems. A second pass then works column by column to set left positions and
 * widths, aligning labels across lines, indenting dependent lines under their owner and leaving
 * room beside logo pickers. The finished page is added to pageNavigator and selected.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ElleTix.PluginHelper;
using DbMapping;
using System.Drawing;
using LogoPicker;

namespace ElleTix.Sys
{
    public partial class SystemConfiguration : No1Form
    {

        /// <summary>
        /// Creates the page for one group. Every entry's Controls list holds label/editor pairs,
        /// with the label at index 2k and the editor at 2k+1, and null in either place when there
        /// is none; the second pass relies on this pairing.
        /// </summary>
        private void BuildGroupControls(SCONFIGGROUPRow group)
        {
            // The page is tagged with the group id so it can be tied back to its group.
            KryptonPage page = new KryptonPage((string)GetGroupName(group));
            SetControlTag(page, GetGroupId(group));
            // Layout stays suspended while controls are added; it is resumed near the end of the
            // method.
            page.SuspendLayout();

            decimal factor = MiraRix.FontSizeFactor;
            // Spacing grows with the font: indentStep is 21 × factor × 1.1, so 23.1 before
            // conversion at factor 1, and rowSpacing is 5 × factor × 1.1.
            indentStep = DecimalToInt(MultiplyDecimal(MultiplyDecimal(21m, factor), 1.1m));
            rowSpacing = DecimalToInt(MultiplyDecimal(MultiplyDecimal(5m, factor), 1.1m));

            List<ConfigEntry> entries = new List<ConfigEntry>();
            // Only this group's rows are taken, using a filter expression with the group id
            // quoted.
            DataRow[] rows = (DataRow[])SelectDataRows(configTable, ConcatThree("SCONFIGGROUPID = '", GetGroupId(group), "'"));
            ConfigEntry entry = null;
            int columnCount = 0;
            int column = 0;
            // Horizontal room for lines, kept 10 pixels inside the navigator; it is reduced below
            // when the page will scroll.
            int availableWidth = GetControlWidth(pageNavigator) - 10;
            // Despite its name, x is the running vertical position that feeds SetControlTop,
            // starting one rowSpacing below the top.
            int x = rowSpacing;
            int lineHeight = 0;
            int tabIndex = 0;

            foreach (DataRow row in rows)
            {
                ConfigRowEditContext context = new ConfigRowEditContext();
                context.row = new SCONFIGRow(row);

                // A new line starts at the first row, or once the current entry has taken
                // columnCount rows; the row that opens a line sets the column count for that line.
                if (entry == null || columnCount <= column)
                {
                    // Moves down past the finished line by its tallest editor plus rowSpacing;
                    // lines with no measured height add nothing here.
                    if (lineHeight > 0)
                        x += lineHeight + rowSpacing;
                    lineHeight = 0;
                    // Passes the finished entry, null on the first row, to CreateItemLabel
                    // together with x by reference, before any header for the new line is placed.
                    CreateItemLabel(entry, page, ref x);

                    if (GetStringLength(GetConfigHeader(context.row)) > 0)
                    {
                        No1Label header = new No1Label();
                        // Fonts are rescaled only when the factor is not 1: size × factor / 1.05,
                        // so a 9 pt font at factor 1.2 becomes about 10.29 pt.
                        if (AreDecimalsNotEqual(MiraRix.FontSizeFactor, 1m))
                            header.Font = new Font((FontFamily)GetFontFamily(GetControlFont(header)),
                                GetFontSize(GetControlFont(header)) * (float)DecimalToFloat(MiraRix.FontSizeFactor) / 1.05f);
                        header.Text = (string)GetConfigHeader(context.row);
                        SetControlTop(header, x);
                        SetControlLeft(header, 5);
                        page.Controls.Add(header);
                        // A header pushes the new line down by one indentStep.
                        x += indentStep;
                    }

                    columnCount = GetConfigSocot(context.row);
                    entry = new ConfigEntry();
                    column = 0;
                    // A tab value of 30 marks the line as indented under the nearest earlier line
                    // that is not indented.
                    entry.Indented = GetConfigTab(context.row) == 30;
                    entry.FooterText = GetConfigFooter(context.row);
                    entries.Add(entry);
                }

                No1Label label = null;
                int controlType = GetConfigControlType(context.row);
                // Check boxes (9) carry their caption as their own text, and logo pickers (7)
                // carry it on logoLabel, so neither gets a separate label.
                if (controlType != 9 && controlType != 7)
                {
                    label = new No1Label();
                    label.Text = (string)GetConfigCaption(context.row);
                    page.Controls.Add(label);
                    // Labels sit 3 × factor pixels lower than the line top.
                    SetControlTop(label, x + DecimalToInt(MultiplyDecimal(3m, factor)));
                    if (AreDecimalsNotEqual(MiraRix.FontSizeFactor, 1m))
                        label.Font = new Font((FontFamily)GetFontFamily(GetControlFont(label)),
                            GetFontSize(GetControlFont(label)) * (float)DecimalToFloat(MiraRix.FontSizeFactor) / 1.05f);
                    label.AutoSize = true;
                }
                // A null label is still added so the editor keeps its odd index.
                entry.Controls.Add(label);

                Control ctrl = null;
                switch (controlType)
                {
                    // Type 0 is date only, 1 adds time, 2 shows time only; all three are 120 wide.
                    case 0:
                    case 1:
                    case 2:
                        {
                            No1DatePicker datePicker = new No1DatePicker();
                            if (controlType == 1)
                            {
                                SetDatePickerShowTime(datePicker, true);
                            }
                            else if (controlType == 2)
                            {
                                SetDatePickerShowTime(datePicker, true);
                                SetDatePickerShowTimeOnly(datePicker, true);
                            }
                            SetControlWidth(datePicker, 120);
                            ctrl = datePicker;
                            break;
                        }
                    case 3:
                    case 4:
                        {
                            No1NumericUpDown numericUpDown = new No1NumericUpDown();
                            // Type 4 allows two decimal places, and type 3 allows whole numbers
                            // only.
                            SetDecimalPlaces(numericUpDown, controlType == 4 ? 2 : 0);
                            ctrl = numericUpDown;
                            break;
                        }
                    case 5:
                    case 6:
                        {
                            No1TextBox textBox = new No1TextBox();
                            // Type 6 is the multi-line variant, 70 pixels tall with a vertical
                            // scroll bar.
                            if (controlType == 6)
                            {
                                SetTextBoxMultiline(textBox, true);
                                SetTextBoxScrollBars(textBox, ScrollBars.Vertical);
                                SetControlHeight(textBox, 70);
                            }
                            ctrl = textBox;

                            // The CompanyName field gets a bold 12 pt font, scaled by factor /
                            // 1.05 when the factor is not 1.
                            if (AreStringsEqual(GetConfigName(context.row), "CompanyName"))
                                textBox.Font = new Font((FontFamily)GetFontFamily(GetControlFont(textBox)),
                                    DecimalEquals(factor, 1m) ? 12f : 12f * (float)DecimalToFloat(factor) / 1.05f,
                                    FontStyle.Bold);

                            string configName = (string)ToLowerText(GetConfigName(context.row));
                            // The lowered name is matched against either fragment, so any name
                            // containing one of them, in any letter case, gets a masked text box.
                            if (StringContains(configName, "matkhau") || StringContains(configName, "password"))
                            {
                                SetUseSystemPasswordChar(textBox, true);
                                textBox.PasswordChar = '*';
                            }
                            break;
                        }
                    case 7:
                        {
                            LogoPickerControl logoPicker = new LogoPickerControl();
                            logoPicker.logoLabel.Text = (string)GetConfigCaption(context.row);
                            logoPicker.BackColor = TransparentColor();
                            ctrl = logoPicker;
                            break;
                        }
                    case 8:
                        {
                            No1LookupEdit lookupEdit = new No1LookupEdit();
                            // Lookup heights are scaled by factor × 1.1 so they fit the larger
                            // font.
                            if (AreDecimalsNotEqual(MiraRix.FontSizeFactor, 1m))
                                SetControlHeight(lookupEdit, DecimalToInt(MultiplyDecimal(MultiplyDecimal(
                                    IntToDecimal(GetControlHeight(lookupEdit)), MiraRix.FontSizeFactor), 1.1m)));
                            SetLookupEditShowManagementMenuItem(lookupEdit, false);
                            // Data is loaded only when the row names a reference table. A
                            // non-empty other-config value also routes loading and edit-form
                            // creation through this row's context.
                            if (GetStringLength(GetRefTableId(context.row)) > 0)
                            {
                                if (GetStringLength(GetOtherConfig(context.row)) > 0)
                                {
                                    AddLookupEditCustomLoadData(lookupEdit, new CustomLoadDataHandler(context.LookupEditCustomLoadData));
                                    AddLookupEditAfterCreateEditForm(lookupEdit, new No1LookupEdit.OnEditFormCreatedHandler(context.LookupEditFormCreated));
                                }
                                LoadLookupEditData(lookupEdit, GetTableDescName(GetTableById(GetRefTableId(context.row))));
                            }
                            ctrl = lookupEdit;
                            break;
                        }
                    case 9:
                        {
                            No1CheckBox checkBox = new No1CheckBox();
                            checkBox.BackColor = TransparentColor();
                            checkBox.Text = (string)GetConfigCaption(context.row);
                            checkBox.AutoSize = true;
                            ctrl = checkBox;
                            break;
                        }
                    case 10:
                        {
                            No1ComboBox comboBox = new No1ComboBox();
                            // Items are one per line of the other-config text, whichever
                            // line-break style it uses.
                            string[] comboItems = (string[])SplitText(GetOtherConfig(context.row), "\r\n|\r|\n");
                            AddComboItems(GetComboItems(comboBox), comboItems);
                            ctrl = comboBox;
                            break;
                        }
                    case 11:
                        {
                            No1RadioGroup radioGroup = new No1RadioGroup();
                            string[] radioItems = (string[])SplitText(GetOtherConfig(context.row), "\r\n|\r|\n");
                            radioGroup.Items.AddRange((IEnumerable<string>)radioItems);
                            ctrl = radioGroup;
                            break;
                        }
                    case 13:
                        ctrl = new No1ColorPicker();
                        break;
                    case 15:
                        {
                            No1GridLookup gridLookup = new No1GridLookup();
                            if (AreDecimalsNotEqual(MiraRix.FontSizeFactor, 1m))
                                SetControlHeight(gridLookup, DecimalToInt(MultiplyDecimal(MultiplyDecimal(
                                    IntToDecimal(GetControlHeight(gridLookup)), MiraRix.FontSizeFactor), 1.1m)));
                            SetGridLookupShowManagementMenuItem(gridLookup, false);
                            if (GetStringLength(GetRefTableId(context.row)) > 0)
                            {
                                if (GetStringLength(GetOtherConfig(context.row)) > 0)
                                    AddGridLookupCustomLoadData(gridLookup, new CustomLoadDataHandler(context.GridLookupCustomLoadData));
                                LoadGridLookupData(gridLookup, GetTableDescName(GetTableById(GetRefTableId(context.row))));
                            }
                            ctrl = gridLookup;
                            break;
                        }
                    // Types 12, 14 and anything above 15 get no editor and fall through to the
                    // null placeholder below.
                    default:
                        break;
                }

                if (ctrl != null)
                {
                    // Every editor's font is rescaled with the same factor / 1.05 formula used for
                    // labels.
                    if (AreDecimalsNotEqual(factor, 1m))
                    {
                        Font font = (Font)GetControlFont(ctrl);
                        ctrl.Font = new Font((FontFamily)GetFontFamily(font), GetFontSize(font) * (float)DecimalToFloat(factor) / 1.05f);
                    }

                    // A logo picker sets the line height only when it opens the line, meaning the
                    // entry holds at most its label and the picker. Otherwise it is left out so it
                    // does not stretch the line.
                    if (!(ctrl is LogoPickerControl) || GetControlCount(entry.Controls) <= 2)
                        lineHeight = MaxInt(lineHeight, GetControlHeight(ctrl));

                    entry.Controls.Add(ctrl);
                    SetControlTop(ctrl, x);
                    // Registers the editor with its label and row, gives it the next tab index on
                    // this page, loads its stored value by name and data type, and marks changes
                    // through MarkChangedItems.
                    configItems.Add(new ConfigItem((INo1Control)ctrl, label, context.row));
                    ctrl.TabIndex = tabIndex++;
                    SetControlEditValue((INo1Control)ctrl, GetConfigValue(GetConfigName(context.row), (ConfigItemType)GetDataType(context.row)));
                    AddControlEditValueChanged((INo1Control)ctrl, new No1ControlChangedHandler(MarkChangedItems));
                    ForwardToMiraRix(context.row, ctrl);
                }
                else
                {
                    // Keeps the label/editor pairing when the control type has no editor.
                    entry.Controls.Add(null);
                }

                column++;
            }

            // Closes the last line the same way the loop closes each earlier one, so the final
            // entry also goes through CreateItemLabel.
            if (lineHeight > 0)
                x += lineHeight + rowSpacing;
            lineHeight = 0;
            CreateItemLabel(entry, page, ref x);

            // When the stacked content is taller than the navigator the page will scroll, so 20
            // pixels are taken off the line width.
            if (x > GetControlHeight(pageNavigator))
                availableWidth -= 20;

            // Columns are processed left to right, columns 0 to 4, so each column is placed after
            // the one before it has moved each entry's CurrentX.
            for (int columnIndex = 0; columnIndex < 5; columnIndex++)
            {
                int maxLabelWidth = 0;
                int maxCheckBoxWidth = 0;

                foreach (ConfigEntry item in entries)
                {
                    // Widest label and widest check box in this column are measured over lines
                    // that are not indented, so labels in one column line up across lines.
                    if (item.Indented || GetControlCount(item.Controls) <= 2 * columnIndex)
                        continue;

                    Control itemLabel = item.Controls[columnIndex * 2];
                    if (itemLabel != null)
                        maxLabelWidth = MaxInt(maxLabelWidth, GetControlWidth(itemLabel));

                    Control itemControl = item.Controls[columnIndex * 2 + 1];
                    if (itemControl is No1CheckBox)
                        maxCheckBoxWidth = MaxInt(maxCheckBoxWidth, GetControlWidth(itemControl));
                }

                for (int entryIndex = 0; entryIndex < entries.Count; entryIndex++)
                {
                    ConfigEntry item = entries[entryIndex];
                    int lineWidth = availableWidth;

                    // Walks back to the nearest earlier entry whose last editor is a logo picker
                    // and narrows this line by that picker's width plus 15; a 150-wide logo turns
                    // 600 into 435.
                    for (int back = 1; back <= GetConfigItemCount(entries); back++)
                    {
                        int previousIndex = entryIndex - back;
                        if (previousIndex < 0)
                            break;

                        ConfigEntry previous = entries[previousIndex];
                        int previousCount = GetControlCount(previous.Controls);
                        if (previousCount > 2 && previous.Controls[previousCount - 1] is LogoPickerControl)
                        {
                            lineWidth -= GetControlWidth(previous.Controls[previousCount - 1]) + 15;
                            break;
                        }
                    }

                    // Lines with fewer columns are skipped, but only after the logo check above
                    // has run.
                    if (GetControlCount(item.Controls) <= 2 * columnIndex)
                        continue;

                    // An indented line is shifted right by its owner's first editor left edge,
                    // plus 10 when that editor is a check box. The shift applies in column 0 only,
                    // while the width cut applies in every column.
                    if (item.Indented && entryIndex > 0)
                    {
                        for (int ownerIndex = entryIndex - 1; ownerIndex >= 0; ownerIndex--)
                        {
                            if (entries[ownerIndex].Indented)
                                continue;

                            Control ownerControl = entries[ownerIndex].Controls[1];
                            int ownerOffset = GetControlLeft(ownerControl) + (ownerControl is No1CheckBox ? 10 : 0);
                            if (columnIndex == 0)
                                item.CurrentX += ownerOffset;
                            lineWidth -= ownerOffset;
                            break;
                        }
                    }

                    Control inputLabel = item.Controls[columnIndex * 2];
                    if (inputLabel != null)
                    {
                        // Indented lines advance by their own label width plus 5 instead of the
                        // shared maxLabelWidth.
                        SetControlLeft(inputLabel, item.CurrentX);
                        if (item.Indented)
                            item.CurrentX += GetControlWidth(inputLabel) + 5;
                    }

                    Control inputControl = item.Controls[columnIndex * 2 + 1];
                    // Check boxes skip the label gap, except in column 0 when the page's first
                    // editor is not a check box. Otherwise CurrentX advances by maxLabelWidth plus
                    // a 15 gap in column 0 and 7 later, so a width of 80 gives 95.
                    if (!(inputControl is No1CheckBox)
                        || (columnIndex == 0 && !(entries[0].Controls[1] is No1CheckBox)))
                        item.CurrentX += (item.Indented ? 0 : maxLabelWidth) + (maxLabelWidth == 0 ? 0 : columnIndex == 0 ? 15 : 7);

                    if (inputControl == null)
                        continue;

                    // lastColumn is true when this pair is the entry's final one; controlsPerLine
                    // counts the pairs in the entry.
                    bool lastColumn = GetControlCount(item.Controls) == columnIndex * 2 + 2;
                    int controlsPerLine = GetControlCount(item.Controls) / 2;

                    // Columns other than the last, and all indented columns, get fixed or shared
                    // widths. For example, lineWidth 600 over 3 pairs with a 70-wide label gives
                    // 200 − 75 = 125, or at least the widest check box when the line is not
                    // indented.
                    if (!lastColumn || item.Indented)
                    {
                        if (inputControl is No1NumericUpDown)
                            SetControlWidth(inputControl, 45);
                        else if (inputControl is No1DatePicker)
                            SetControlWidth(inputControl, 100);
                        else if (item.Indented)
                            SetControlWidth(inputControl, lineWidth / controlsPerLine - (inputLabel == null ? 0 : GetControlWidth(inputLabel) + 5) - 10);
                        else
                            SetControlWidth(inputControl, MaxInt(maxCheckBoxWidth, lineWidth / controlsPerLine - (inputLabel == null ? 0 : GetControlWidth(inputLabel) + 5)));
                    }
                    else if (inputControl is No1NumericUpDown || inputControl is LogoPickerControl)
                    {
                        // A last-column number box is 60 wide. When a text-like editor comes
                        // before a number box or logo picker, the extra room is given to that
                        // editor so this one ends at availableWidth.
                        if (inputControl is No1NumericUpDown)
                            SetControlWidth(inputControl, 60);

                        if (columnIndex > 0)
                        {
                            Control previousControl = item.Controls[(columnIndex - 1) * 2 + 1];
                            if (previousControl is No1TextBox
                                || previousControl is No1ComboBox
                                || previousControl is No1LookupEdit
                                || previousControl is No1GridLookup)
                            {
                                // With availableWidth 600, CurrentX 400 and width 60, extraWidth
                                // is 140: the previous editor grows by 135 and this control lands
                                // at 540.
                                int extraWidth = availableWidth - item.CurrentX - GetControlWidth(inputControl);
                                SetControlWidth(previousControl, GetControlWidth(previousControl) + (extraWidth - 5));
                                if (inputLabel != null)
                                    SetControlLeft(inputLabel, GetControlLeft(inputLabel) + extraWidth);
                                item.CurrentX += extraWidth;
                            }
                        }
                    }
                    else if (inputControl is No1TextBox
                        || inputControl is No1ComboBox
                        || inputControl is No1LookupEdit
                        || inputControl is No1GridLookup)
                    {
                        // A last-column text-like editor stretches to the line's right edge.
                        SetControlWidth(inputControl, lineWidth - item.CurrentX);
                    }

                    SetControlLeft(inputControl, item.CurrentX);

                    // A last check box that would overrun the line is pulled back to end 10 pixels
                    // inside it.
                    if (inputControl is No1CheckBox && lastColumn && !item.Indented
                        && GetControlLeft(inputControl) + GetControlWidth(inputControl) > lineWidth)
                        SetControlLeft(inputControl, lineWidth - GetControlWidth(inputControl) - 10);

                    item.CurrentX += GetControlWidth(inputControl) + 10;
                    // Editors are added to the page only here, after they have been positioned;
                    // labels were added in the first pass.
                    page.Controls.Add(inputControl);

                    // The entry's footer label, when CreateItemLabel set one, is aligned with the
                    // first editor.
                    if (columnIndex == 0 && item.FooterLabel != null)
                        SetControlLeft(item.FooterLabel, GetControlLeft(inputControl));
                }
            }

            // The page scrolls when it overflows, its layout is completed and resumed, and
            // RunMiraRix gets the built page before it is added to the navigator and selected.
            SetAutoScroll(page, true);
            PerformControlLayout(page);
            ResumeControlLayoutNoArgs(page);
            RunMiraRix(group, page);
            pageNavigator.Pages.Add(page);
            SetNavigatorSelectedPage(pageNavigator, page);
            PerformControlLayout(pageNavigator);
        }
    }
}
