using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DbMapping;
using ElleTix.Utils;

namespace ElleTix.Sys.Framework.Designer
{
    /// <summary>
    /// "Sửa thiết kế xml": the stored layout of a table's add/edit form (STABLEDESC) or of a form
    /// (SFORM) edited as text; "Lưu" writes it back (to AELAYOUT, or TSLAYOUT in touch mode) when it
    /// is well-formed XML.
    /// </summary>
    internal class XMLDesign : UserControl
    {
        private readonly string tableId;
        private readonly string formId;
        private readonly TextBox editor = new TextBox();

        public XMLDesign(byte[] layout, string tableId, string formId, int level)
        {
            // A null ID becomes empty, so a form ID alone selects the SFORM branch on save.
            this.tableId = tableId ?? "";
            this.formId = formId ?? "";
            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton save = new ToolStripButton("Lưu");
            save.Click += new EventHandler(OnSaveClick);
            toolStrip.Items.Add(save);
            editor.Multiline = true;
            editor.ScrollBars = ScrollBars.Both;
            editor.WordWrap = false;
            editor.AcceptsTab = true;
            editor.Font = new Font(FontFamily.GenericMonospace, 10);
            editor.Dock = DockStyle.Fill;
            editor.Text = ConvertTo.StringEx(layout);
            Controls.Add(editor);
            Controls.Add(toolStrip);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            byte[] layout = null;
            // Blank or whitespace-only text saves a null layout without any XML check.
            if (editor.Text.Trim().Length > 0)
            {
                try
                {
                    XmlDocument document = new XmlDocument();
                    // With no resolver, the check does not fetch external DTDs or entities.
                    document.XmlResolver = null;
                    document.LoadXml(editor.Text);
                }
                catch (XmlException ex)
                {
                    Msg.ShowWarning(ex.Message);
                    return;
                }
                // The text is stored exactly as typed; the parsed document is only used as a
                // check.
                layout = ConvertTo.ByteArr(editor.Text);
            }
            if (tableId.Length > 0)
            {
                STABLEDESCRow row = new STABLEDESCRow(tableId);
                // Touch mode chooses which column is written; the other layout column is left
                // unchanged.
                if (MiraRix.TouchMode) row.TSLAYOUT = layout; else row.AELAYOUT = layout;
                row.Update();
            }
            else
            {
                SFORMRow row = new SFORMRow(formId);
                if (MiraRix.TouchMode) row.TSLAYOUT = layout; else row.AELAYOUT = layout;
                row.Update();
            }
            Msg.ShowInfo("Cập nhật thành công");
        }
    }
}
