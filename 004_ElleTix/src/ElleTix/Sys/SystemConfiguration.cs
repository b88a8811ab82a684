/*
 * Builds pages of a configuration form only when they are first needed, driven by the group the
 * user selects in a tree. SelectTreeNode maps the group's bill code to a page, and codes 60 and 90
 * each build their page once, guarded by hasChanges and by a null entryRows list. LayoutGroups
 * walks the table descriptions whose invoice print value is 30 and calls AddRow for each matching
 * form, or once for the table if it has no form. AddRow creates the controls and widens a shared
 * label width, which LayoutGroups then uses to line up the value column. A selection change in the
 * printer combo boxes shows the apply button.
 */
namespace ElleTix.Sys
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class SystemConfiguration : No1Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutGroups(Boolean c)
        {
            // Passed by ref to every AddRow call, e ends as the widest caption, so every value
            // column starts after the longest label.
            Int32 e = 0;
            foreach (DbMapping.STABLEDESCRow g in Config.TableDescriptions.Values)
                if (GetInvoicePrint(g) == 30)
                {
                    // Set when at least one form of type 0 points at this table; if none does, the
                    // table itself gets a single row keyed by its table id instead of a form id.
                    Boolean i = false;
                    foreach (DbMapping.SFORMRow j in Config.FormRows.Values)
                        if (GetFormType(j) == 0 && AreStringsEqual(GetFormTableId(j), GetTableDescId(g)))
                        {
                            AddRow((String)GetFormRowName(j), ref e, (String)GetFormId(j), "", c);
                            i = true;
                        }
                    if (!i)
                        AddRow((String)GetTableDescription(g), ref e, "", (String)GetTableDescId(g), c);
                }
            Int32 m = 5, o = 5, p = 0;
            // Row pitch is 25 scaled by the font factor; for example, a factor of 1.2 gives 30
            // pixels per row.
            p = ((Int32)(25 * MiraRix.FontSizeFactor));
            if (!c)
            {
                // Scrolling is needed when the rows would run past firstPage's height, and then 30
                // pixels are reserved on the right, which moves the buttons left and shortens the
                // text boxes.
                Boolean scroll = m + entryRows.Count * p > firstPage.Height;
                advancedPage.AutoScroll = scroll;
                Int32 by = scroll ? 30 : 0;
                foreach (ConfigEntry2 ce in entryRows)
                {
                    ce.titleLabel.Width = e;
                    ce.titleLabel.Location = new System.Drawing.Point(o, m);
                    ce.actionButton.Left = advancedPage.Width - 30 - by;
                    ce.actionButton.Top = m - 2;
                    ce.actionButton.Width = 25;
                    ce.valueTextBox.ReadOnly = true;
                    ce.valueTextBox.Location = new System.Drawing.Point(o + e + 5, m);
                    ce.valueTextBox.Width = advancedPage.Width - 35 - ce.valueTextBox.Left - by;
                    m += p;
                }
                return;
            }
            foreach (Label r in fieldLabels)
            {
                r.Width = e;
                r.Location = new System.Drawing.Point(o, m);
                m += p;
            }
            // Restarts at the top so each combo box lines up with the label placed at the same
            // offset above.
            m = 5;
            try
            {
                foreach (ComboBox x in comboBoxes)
                {
                    // Each combo gets a blank first item, followed by every installed printer
                    // name.
                    x.Items.Add("");
                    x.Location = new System.Drawing.Point(2 * o + e, m);
                    m += p;
                    x.Width = pageNavigator.Width - o - x.Left;
                }
                foreach (String y in PrinterSettings.InstalledPrinters)
                    foreach (ComboBox x in comboBoxes)
                        x.Items.Add(y);
            }
            catch
            {
            }
            // After the loop m is just below the last combo; if that overflows generalPage,
            // scrolling is turned on and each combo is narrowed by 30 to leave room for the bar.
            if (m > generalPage.Height)
            {
                generalPage.AutoScroll = true;
                foreach (ComboBox x in comboBoxes)
                    x.Width = x.Width - 30;
            }
            foreach (ComboBox x in comboBoxes)
            {
                // The saved printer is read from the PRINTER section using the Tag key, and the
                // handler is attached only afterwards, so loading the text does not show the apply
                // button.
                x.Text = (String)ReadIniString(printerName, "PRINTER", x.Tag.ToString());
                x.SelectedIndexChanged += new EventHandler(OnItemChanged);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemChanged(Object c, EventArgs e)
        { applyButton.Visible = true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRow(String c, ref Int32 e, String g, String i, Boolean j)
        {
            Label m = new Label();
            m.Text = c;
            ApplyLabelStyle(m, GetLabelStyle());
            m.AutoSize = true;
            if (!j)
            {
                advancedPage.Controls.Add(m);
                No1TextBox p = new No1TextBox();
                advancedPage.Controls.Add(p);
                Button r = new Button();
                advancedPage.Controls.Add(r);
                r.Text = "...";
                r.Width = 20;
                ConfigEntry2 x = new ConfigEntry2(m, p, r, g, i);
                AddHandlerCollectionItem(x, new EventHandler(OnValueChanged));
                entryRows.Add(x);
            }
            else
            {
                generalPage.Controls.Add(m);
                fieldLabels.Add(m);
                ComboBox o = new ComboBox();
                comboBoxes.Add(o);
                // Holds the form id when there is one, otherwise the table id; for example, g ""
                // and i "T1" give "T1", which later serves as the INI key.
                o.Tag = (g.Length > 0) ? g : i;
                generalPage.Controls.Add(o);
            }
            e = Math.Max(e, m.Width);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValueChanged(Object c, EventArgs e)
        { applyButton.Visible = true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectTreeNode(TreeNode c, DataRow e, String g, TreeItemType i)
        {
            // A null or empty group key leaves the current page as it is.
            if (g == null || GetStringLength(g) == 0)
                return;
            DbMapping.SCONFIGGROUPRow j = new DbMapping.SCONFIGGROUPRow(g);
            if (GetGroupBillCode(j) == 30)
            {
                pageNavigator.SelectedPage = firstPage;
            }
            else if (GetGroupBillCode(j) == 60)
            {
                // The layout runs only on the first visit, so repeated visits do not add duplicate
                // labels and combo boxes.
                if (!hasChanges)
                {
                    LayoutGroups(true);
                    hasChanges = true;
                }
                pageNavigator.SelectedPage = generalPage;
            }
            else if (GetGroupBillCode(j) == 90)
            {
                // A null list marks the advanced page as not yet built; the list must exist before
                // LayoutGroups(false), because AddRow appends entries to it.
                if (entryRows == null)
                {
                    entryRows = new List<ConfigEntry2>();
                    LayoutGroups(false);
                }
                pageNavigator.SelectedPage = advancedPage;
            }
            else if (GetGroupBillCode(j) == 120)
                ShowGroupSettings(j);
            else
                ShowMatchingPages(j);
        }
    }
}
