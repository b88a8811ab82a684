/*
 * Edits one configuration-group record through a field mapper that binds controls to columns and a
 * manager that saves it. ReLoad fills the mapper by ID and checks the radio button matching the
 * stored type code; btnOK_Click turns the checked button back into that code and saves. Radio
 * changes enable saving, and closing is cancelled while the manager reports it cannot close.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElleTix.Sys;

internal partial class ConfigGroupEditForm : No1Form, IAddEditForm, ITreeQuickAdd
{
#pragma warning disable 1591
    /// <summary>The editor of a configuration group (SCONFIGGROUP): its name, kind and page form.</summary>
    public ConfigGroupEditForm()
    {
        InitializeComponent();
        ResizeByFactor();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // An empty ID marks a new record, so only then are the key and item type assigned.
        if (fieldMapper.ID.ToString().Length == 0)
        {
            fieldMapper[(DbMapping.SCONFIGGROUPInfo)100].Value
                = DbUtils.GetMaxAutoID(((DbMapping.Tables)2).ToString());
            fieldMapper[(DbMapping.SCONFIGGROUPInfo)1001].Value = TreeItemType.Data;
        }
        // Falls through to 120 when none of these five is checked, i.e. when rdNguoiDungThietKe is
        // chosen; rdTrangIn gives 60.
        fieldMapper[(DbMapping.SCONFIGGROUPInfo)1002].Value = rdNormal.Checked ?
            0 : rdMauHoaDon.Checked ?
            30 : rdTrangIn.Checked ?
            60 : rdSoHoaDon.Checked ? 90 : rdAn.Checked ? 600 : 120;
        if (manager.Update()) DialogResult = DialogResult.OK;
    }
    public DataRow GetDataRow() { return (DataRow)fieldMapper.GetDataRow(); }
    public void SetData(string value1, string value2, string value3)
    {
        fieldMapper[(DbMapping.SCONFIGGROUPInfo)1604].Value = value3;
        fieldMapper[(DbMapping.SCONFIGGROUPInfo)1606].Value = value1;
        fieldMapper[(DbMapping.SCONFIGGROUPInfo)1607].Value = value2;
        // Resets the change state so that seeding these fields does not by itself enable saving.
        fieldMapper.IsChanged = false;
        btnOK.Enabled = false;
    }
    public string GetID() { return (string)fieldMapper.ID; }
    public void ReLoad(string id)
    {
        fieldMapper.Fill(id);
        // A code outside these six leaves every button unchecked; checking one fires its handler,
        // enabling save.
        int type = fieldMapper[(DbMapping.SCONFIGGROUPInfo)1002].ToInt();
        rdNormal.Checked = type == 0;
        rdMauHoaDon.Checked = type == 30;
        rdTrangIn.Checked = type == 60;
        rdSoHoaDon.Checked = type == 90;
        rdNguoiDungThietKe.Checked = type == 120;
        rdAn.Checked = type == 600;
    }

    public void SetValue(string name, object value)
    {
    }

    private void ConfigGroupEditForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        e.Cancel = !manager.CanClose;
    }

    private void rdType_CheckedChanged(object sender, EventArgs e)
    {
        btnOK.Enabled = true;
    }

    private void rdNguoiDungThietKe_CheckedChanged(object sender, EventArgs e)
    {
        lblNOTE.Enabled = rdNguoiDungThietKe.Checked;
        lueNOTE.Enabled = rdNguoiDungThietKe.Checked;
        btnOK.Enabled = true;
    }

    private void lueNOTE_CustomLoadData(object sender, CustomLoadDataArgs e)
    {
        // Appends to any existing filter, so "A = 1" becomes "A = 1 AND FORMTYPE = 5".
        if (e.Where.Length > 0)
        {
            e.Where += " AND ";
        }
        e.Where += "FORMTYPE = " + 5.ToString();
    }
#pragma warning restore 1591
}
