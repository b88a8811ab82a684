/*
 * A dialog that lists every file in the Plugin folder under the startup path, except Plugins.xml,
 * as a checkable item. Items start checked when their names appear as lines of Plugins.xml.
 * Selecting an item looks for a loaded plugin whose source path is that file, then fills the info
 * group and enables its links. Any check change sets AddinConfigChanged. OK, or Yes in the closing
 * prompt, rewrites Plugins.xml with one checked name per line.
 */
#pragma warning disable 0219, 0612
namespace PluginManagement {
using System;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Utils;
using ElleTix.PluginHelper;
using App.Configuration;
using PluginHost;
internal class PluginManagerForm : ElleTix.Sys.No1Form {
/// <summary>
/// Cài thêm: the add-in packages of the Plugin folder, checked when Plugins.xml lists them (those
/// the host loads at start); choosing one shows the loaded add-in's version, status and
/// registration.
/// </summary>
public PluginManagerForm()
{
    InitializeComponent();
    addinFolder = System.Windows.Forms.Application.StartupPath + "\\Plugin\\";
    addinConfigFile = addinFolder + "Plugins.xml";
    // Plugins.xml is read as plain lines, not parsed as XML; a missing file leaves nothing
    // checked.
    string[] listed = System.IO.File.Exists(addinConfigFile) ? System.IO.File.ReadAllLines(addinConfigFile) : new string[0];
    if (System.IO.Directory.Exists(addinFolder))
    {
        foreach (string file in System.IO.Directory.GetFiles(addinFolder))
        {
            string name = System.IO.Path.GetFileName(file);
            // Skips the config file itself, matching its name in any letter case.
            if (string.Equals(name, "Plugins.xml", StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }
            // Checked only when a whole line equals the file name exactly, so a line "a.zip " or
            // "A.ZIP" does not check "a.zip".
            lstPlugin.Items.Add(name, listed.Contains(name));
        }
    }
    // Hiding the info group uncovers grHidden, which sits at the same spot and shows the
    // not-loaded warning.
    grInfo.Visible = false;
    // Cleared after filling the list, so the flag tracks only changes made after loading.
    AddinConfigChanged = false;
    ResizeByFactor();
}
protected override void Dispose(bool disposing)
{
    if (disposing && (components != null))
    {
        components.Dispose();
    }
    base.Dispose(disposing);
}
private void InitializeComponent()
{
    lstPlugin = new System.Windows.Forms.CheckedListBox();
    lblAddins = new System.Windows.Forms.Label();
    lblAbout = new System.Windows.Forms.LinkLabel();
    lblStatus = new System.Windows.Forms.Label();
    lblOption = new System.Windows.Forms.LinkLabel();
    lblRegister = new System.Windows.Forms.LinkLabel();
    lblDescription = new System.Windows.Forms.Label();
    lblLicense = new System.Windows.Forms.Label();
    lblVersion = new System.Windows.Forms.Label();
    btnOK = new System.Windows.Forms.Button();
    panel1 = new System.Windows.Forms.Panel();
    pictureBox1 = new System.Windows.Forms.PictureBox();
    label1 = new System.Windows.Forms.Label();
    btnCancel = new System.Windows.Forms.Button();
    label2 = new System.Windows.Forms.Label();
    kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
    grInfo = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
    grHidden = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
    panel1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).BeginInit();
    kryptonPanel1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(grInfo)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(grInfo.Panel)).BeginInit();
    grInfo.Panel.SuspendLayout();
    grInfo.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(grHidden)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(grHidden.Panel)).BeginInit();
    grHidden.Panel.SuspendLayout();
    grHidden.SuspendLayout();
    SuspendLayout();
    lstPlugin.FormattingEnabled = true;
    lstPlugin.Location = new System.Drawing.Point(3, 39);
    lstPlugin.Name = "lstPlugin";
    lstPlugin.Size = new System.Drawing.Size(286, 184);
    lstPlugin.TabIndex = 2;
    lstPlugin.SelectedIndexChanged += new System.EventHandler(lstPlugin_SelectedIndexChanged);
    lstPlugin.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(lstPlugin_ItemCheck);
    lblAddins.BackColor = System.Drawing.Color.Transparent;
    lblAddins.Location = new System.Drawing.Point(7, 7);
    lblAddins.Name = "lblAddins";
    lblAddins.Size = new System.Drawing.Size(274, 13);
    lblAddins.TabIndex = 15;
    lblAddins.Text = "Tên add-ins:";
    lblAbout.BackColor = System.Drawing.Color.Transparent;
    lblAbout.Image = ElleTix.Sys.Properties.Resources.AboutIcon;
    lblAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
    lblAbout.Location = new System.Drawing.Point(287, 54);
    lblAbout.Name = "lblAbout";
    lblAbout.Size = new System.Drawing.Size(70, 15);
    lblAbout.TabIndex = 14;
    lblAbout.TabStop = true;
    lblAbout.Text = "Thông tin";
    lblAbout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    lblAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblAbout_LinkClicked);
    lblStatus.BackColor = System.Drawing.Color.Transparent;
    lblStatus.Location = new System.Drawing.Point(7, 79);
    lblStatus.Name = "lblStatus";
    lblStatus.Size = new System.Drawing.Size(274, 13);
    lblStatus.TabIndex = 13;
    lblStatus.Text = "Trạng thái:";
    lblOption.BackColor = System.Drawing.Color.Transparent;
    lblOption.Image = ElleTix.Sys.Properties.Resources.OptionIcon;
    lblOption.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
    lblOption.Location = new System.Drawing.Point(287, 6);
    lblOption.Name = "lblOption";
    lblOption.Size = new System.Drawing.Size(70, 15);
    lblOption.TabIndex = 12;
    lblOption.TabStop = true;
    lblOption.Text = "Tùy chọn";
    lblOption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    lblOption.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblOption_LinkClicked);
    lblRegister.BackColor = System.Drawing.Color.Transparent;
    lblRegister.Image = ElleTix.Sys.Properties.Resources.RegisterIcon;
    lblRegister.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
    lblRegister.Location = new System.Drawing.Point(288, 29);
    lblRegister.Name = "lblRegister";
    lblRegister.Size = new System.Drawing.Size(65, 15);
    lblRegister.TabIndex = 11;
    lblRegister.TabStop = true;
    lblRegister.Text = "Đăng ký";
    lblRegister.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
    lblRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblRegister_LinkClicked);
    lblDescription.BackColor = System.Drawing.Color.Transparent;
    lblDescription.Location = new System.Drawing.Point(7, 104);
    lblDescription.Name = "lblDescription";
    lblDescription.Size = new System.Drawing.Size(350, 45);
    lblDescription.TabIndex = 10;
    lblDescription.Text = "Miêu tả:";
    lblLicense.BackColor = System.Drawing.Color.Transparent;
    lblLicense.Location = new System.Drawing.Point(7, 54);
    lblLicense.Name = "lblLicense";
    lblLicense.Size = new System.Drawing.Size(277, 13);
    lblLicense.TabIndex = 9;
    lblLicense.Text = "Bản quyền:";
    lblVersion.BackColor = System.Drawing.Color.Transparent;
    lblVersion.Location = new System.Drawing.Point(7, 30);
    lblVersion.Name = "lblVersion";
    lblVersion.Size = new System.Drawing.Size(274, 13);
    lblVersion.TabIndex = 0;
    lblVersion.Text = "Phiên bản:";
    btnOK.Location = new System.Drawing.Point(296, 52);
    btnOK.Name = "btnOK";
    btnOK.Size = new System.Drawing.Size(73, 28);
    btnOK.TabIndex = 4;
    btnOK.Text = "Chấp nhận";
    btnOK.UseVisualStyleBackColor = true;
    btnOK.Click += new System.EventHandler(btnOK_Click);
    panel1.BackColor = System.Drawing.Color.White;
    panel1.Controls.Add(pictureBox1);
    panel1.Controls.Add(label1);
    panel1.Dock = System.Windows.Forms.DockStyle.Top;
    panel1.Location = new System.Drawing.Point(0, 0);
    panel1.Name = "panel1";
    panel1.Size = new System.Drawing.Size(374, 33);
    panel1.TabIndex = 5;
    pictureBox1.Image = ElleTix.Sys.Properties.Resources.PluginIcon;
    pictureBox1.Location = new System.Drawing.Point(4, 5);
    pictureBox1.Name = "pictureBox1";
    pictureBox1.Size = new System.Drawing.Size(24, 24);
    pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
    pictureBox1.TabIndex = 6;
    pictureBox1.TabStop = false;
    label1.AutoSize = true;
    label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    label1.Location = new System.Drawing.Point(34, 9);
    label1.Name = "label1";
    label1.Size = new System.Drawing.Size(195, 13);
    label1.TabIndex = 1;
    label1.Text = "Quản lý các thành phần cài thêm";
    btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    btnCancel.Location = new System.Drawing.Point(296, 86);
    btnCancel.Name = "btnCancel";
    btnCancel.Size = new System.Drawing.Size(73, 28);
    btnCancel.TabIndex = 6;
    btnCancel.Text = "Hủy bỏ";
    btnCancel.UseVisualStyleBackColor = true;
    label2.BackColor = System.Drawing.Color.Transparent;
    label2.Image = ElleTix.Sys.Properties.Resources.WarningIcon;
    label2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
    label2.Location = new System.Drawing.Point(93, 71);
    label2.Name = "label2";
    label2.Size = new System.Drawing.Size(170, 37);
    label2.TabIndex = 0;
    label2.Text = "Add-ins chưa được tải thực thi";
    label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    kryptonPanel1.Controls.Add(btnCancel);
    kryptonPanel1.Controls.Add(btnOK);
    kryptonPanel1.Controls.Add(lstPlugin);
    kryptonPanel1.Controls.Add(grInfo);
    kryptonPanel1.Controls.Add(grHidden);
    kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
    kryptonPanel1.Location = new System.Drawing.Point(0, 0);
    kryptonPanel1.Name = "kryptonPanel1";
    kryptonPanel1.Size = new System.Drawing.Size(374, 412);
    kryptonPanel1.TabIndex = 8;
    grInfo.Location = new System.Drawing.Point(3, 229);
    grInfo.Name = "grInfo";
    grInfo.Panel.Controls.Add(lblAddins);
    grInfo.Panel.Controls.Add(lblAbout);
    grInfo.Panel.Controls.Add(lblVersion);
    grInfo.Panel.Controls.Add(lblStatus);
    grInfo.Panel.Controls.Add(lblLicense);
    grInfo.Panel.Controls.Add(lblOption);
    grInfo.Panel.Controls.Add(lblDescription);
    grInfo.Panel.Controls.Add(lblRegister);
    grInfo.Size = new System.Drawing.Size(368, 180);
    grInfo.TabIndex = 7;
    grInfo.Values.Heading = "Thông tin";
    grHidden.Location = new System.Drawing.Point(4, 229);
    grHidden.Name = "grHidden";
    grHidden.Panel.Controls.Add(label2);
    grHidden.Size = new System.Drawing.Size(368, 180);
    grHidden.TabIndex = 8;
    grHidden.Values.Heading = "";
    AcceptButton = btnOK;
    AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    CancelButton = btnCancel;
    ClientSize = new System.Drawing.Size(374, 412);
    Controls.Add(panel1);
    Controls.Add(kryptonPanel1);
    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "PluginMg";
    ShowIcon = false;
    ShowInTaskbar = false;
    StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    Text = "Quản lý Add-ins";
    FormClosing += new System.Windows.Forms.FormClosingEventHandler(PluginManagerForm_FormClosing);
    panel1.ResumeLayout(false);
    panel1.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).EndInit();
    kryptonPanel1.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(grInfo.Panel)).EndInit();
    grInfo.Panel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(grInfo)).EndInit();
    grInfo.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(grHidden.Panel)).EndInit();
    grHidden.Panel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(grHidden)).EndInit();
    grHidden.ResumeLayout(false);
    ResumeLayout(false);

}
private void btnOK_Click(object sender, EventArgs e)
{
    // If saving fails the flag stays set, so the closing handler still prompts after OK.
    if (AddinConfigChanged)
    {
        SaveConfig();
    }
    DialogResult = System.Windows.Forms.DialogResult.OK;
}
private void SaveConfig()
{
    try
    {
        if (!System.IO.Directory.Exists(addinFolder))
        {
            System.IO.Directory.CreateDirectory(addinFolder);
        }
        // With nothing checked the file is overwritten with an empty string.
        string buffer = "";
        foreach (string key in lstPlugin.CheckedItems)
        {
            buffer = string.Concat(buffer, key, Environment.NewLine);
        }
        System.IO.File.WriteAllText(addinConfigFile, buffer);
        Msg.ShowInfo("Dữ liệu đã được ghi. Sau khi thay đổi, bạn cần khởi động lại hệ thống để áp dụng.");
        // Cleared only after a successful write; the catch leaves it set.
        AddinConfigChanged = false;
    }
    catch
    {
        Msg.ShowError("Không thể ghi dữ liệu!");
    }
}
private void lblOption_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
    while (selectedPlugin == null)
    {
        return;
    }
    selectedPlugin.Options();
}
private void lblRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
    while (selectedPlugin == null)
    {
        return;
    }
    selectedPlugin.Register();
}
private void lstPlugin_SelectedIndexChanged(object sender, EventArgs e)
{
    // Both sides are upper-cased, so the match ignores case; e.g. folder "C:\App\Plugin\" plus
    // "a.zip" matches a SourcePath of "c:\app\plugin\A.ZIP".
    string selectedName = lstPlugin.Text.ToUpper();
    string folder = addinFolder.ToUpper();
    foreach (ZipConfigLoader entry in PluginManager.Plugins.Values)
    {
        // Entries with no SourcePath can never match.
        if (entry.SourcePath == null || entry.SourcePath.ToUpper() != folder + selectedName)
        {
            continue;
        }
        IPlugin plugin = entry.Header;
        selectedPlugin = plugin;
        grInfo.Visible = true;
        lblAddins.Text = "Tên add-ins: " + entry.Title;
        lblVersion.Text = "Phiên bản: " + plugin.VersionStr;
        lblStatus.Text = plugin.PluginStatus;
        lblLicense.Text = plugin.RegisteredTo;
        lblDescription.Text = plugin.Description;
        PluginState state = plugin.GetState();
        // Each link is enabled by one bit of the state: 4 for Options, 2 for About, 8 for
        // Register; e.g. state 6 enables Options and About but not Register.
        lblOption.Enabled = (((int)state & 4) == 4);
        lblAbout.Enabled = (((int)state & 2) == 2);
        lblRegister.Enabled = (((int)state & 8) == 8);
        return;
    }
    // Reached when the selected file matches no loaded plugin.
    grInfo.Visible = false;
}
private void lstPlugin_ItemCheck(object sender, ItemCheckEventArgs e)
{
    AddinConfigChanged = true;
}
private void PluginManagerForm_FormClosing(object sender, FormClosingEventArgs e)
{
    // Asks only while unsaved changes exist. Cancel keeps the form open, Yes saves then closes,
    // and No closes without saving.
    while (AddinConfigChanged)
    {
        DialogResult dialogResult = Msg.ShowYesNoCancel("Dữ liệu đã thay đổi, bạn có muốn ghi lại trước khi thoát không?");

        while (dialogResult == System.Windows.Forms.DialogResult.Cancel)
        {
            e.Cancel = true;
            return;
        }
        while (dialogResult == System.Windows.Forms.DialogResult.Yes)
        {
            SaveConfig();
            break;
        }
        break;
    }
}
private void lblAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
    while (selectedPlugin == null)
    {
        return;
    }
    selectedPlugin.About();
}
private System.ComponentModel.IContainer components;
private System.Windows.Forms.CheckedListBox lstPlugin;
private System.Windows.Forms.Button btnOK;
private System.Windows.Forms.Panel panel1;
private System.Windows.Forms.Label label1;
private System.Windows.Forms.Label lblVersion;
private System.Windows.Forms.PictureBox pictureBox1;
private System.Windows.Forms.Label lblDescription;
private System.Windows.Forms.Label lblLicense;
private System.Windows.Forms.Button btnCancel;
private System.Windows.Forms.LinkLabel lblRegister;
private System.Windows.Forms.LinkLabel lblOption;
private System.Windows.Forms.Label lblStatus;
private System.Windows.Forms.LinkLabel lblAbout;
private System.Windows.Forms.Label label2;
private System.Windows.Forms.Label lblAddins;
private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grInfo;
private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grHidden;
private string addinConfigFile;
private string addinFolder;
private IPlugin selectedPlugin;
/// <summary>
/// Set by any ItemCheck event and read by OK and by closing to decide whether Plugins.xml needs
/// writing.
/// </summary>
private bool AddinConfigChanged;
}
}

#pragma warning restore 0219, 0612
