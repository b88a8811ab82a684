/*
 * Shows a fixed dialog in which the user ticks which plugins to keep, reads details of the
 * highlighted plugin and saves the ticked names to a text file. InitializeComponent builds the
 * controls and wires every event. The list's selection handler looks up the highlighted text in
 * the shared LchLr45dQD collection and stores the match in selectedPlugin, which the three link
 * handlers then act on. Ticking an item only raises isChanged; both the OK button and the closing
 * handler check that flag before calling SaveData, which clears it on success. Every other member
 * is a static helper that casts an object argument and makes one framework call.
 */
namespace PluginManagement
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    /// <summary>
    /// Declared internal, so only code in the same assembly can create and show this dialog.
    /// </summary>
    internal class PluginManagerForm : ElleTix.Sys.TorvaRa
    {
        /// <summary>
        /// Held as object and released in Dispose through a cast to IDisposable, so anything stored
        /// here must implement that interface or disposal throws.
        /// </summary>
        private object components;
        /// <summary>
        /// Items are treated as strings. SaveData casts each ticked item to string, and the
        /// selection handler matches on the list's Text, so a non-string item sends SaveData into
        /// its error message.
        /// </summary>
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
        /// <summary>
        /// grInfo and grHidden share the same 368 by 180 size at y 229. Which one the user sees
        /// depends only on grInfo's Visible flag, which the selection handler sets.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grHidden;
        /// <summary>
        /// Path of the file that SaveData writes the ticked names to; it is cast to string where it
        /// is used.
        /// </summary>
        private object pluginListFile;
        /// <summary>
        /// Used in two places: SaveData creates this folder if it is missing, and the selection
        /// handler upper-cases it and puts it in front of the list text to build the path each
        /// entry is compared with.
        /// </summary>
        private object pluginFolder;
        /// <summary>
        /// Taken from the matched entry and passed to the IPlugin helpers, so it must implement
        /// ElleTix.PluginHelper.IPlugin. It stays null until the first successful match, which is
        /// what the link handlers check.
        /// </summary>
        private object selectedPlugin;
        /// <summary>
        /// Raised by every ItemCheck and cleared only by a successful SaveData; btnOK_Click and the
        /// closing handler both read it.
        /// </summary>
        private bool isChanged;
        
        /// <summary>
        /// Follows the usual dispose pattern: the components container is released only when
        /// disposing is true, and the base call runs in both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the child controls are released
            // through the base form's dispose.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates every control first, then suspends layout and calls BeginInit on each container,
        /// including the inner panels of the two Krypton group boxes, so the property settings
        /// below trigger no layout passes; matching EndInit and ResumeLayout calls close these in
        /// pairs. Children go into grInfo and grHidden through GetGroupPanel, not into the group
        /// boxes directly. grInfo is added to kryptonPanel1 before grHidden, which puts it in front
        /// in the z-order. AcceptButton maps Enter to btnOK_Click, and CancelButton maps Escape to
        /// btnCancel, whose Cancel result still passes through the FormClosing prompt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
            SuspendControlLayout(panel1);
            BeginInitialize(pictureBox1);
            BeginInitialize(kryptonPanel1);
            SuspendControlLayout(kryptonPanel1);
            BeginInitialize(grInfo);
            BeginInitialize(GetGroupPanel(grInfo));
            SuspendControlLayout(GetGroupPanel(grInfo));
            SuspendControlLayout(grInfo);
            BeginInitialize(grHidden);
            BeginInitialize(GetGroupPanel(grHidden));
            SuspendControlLayout(GetGroupPanel(grHidden));
            SuspendControlLayout(grHidden);
            SuspendFormLayout(this);
            // lstPlugin
            SetFormattingEnabled(lstPlugin, true);
            SetLocation(lstPlugin, new System.Drawing.Point(3, 39));
            SetControlName(lstPlugin, "lstPlugin");
            SetSize(lstPlugin, new System.Drawing.Size(286, 184));
            SetTabIndex(lstPlugin, 2);
            AddSelectedIndexChanged(lstPlugin, new System.EventHandler(lstPlugin_SelectedIndexChanged));
            AddItemCheck(lstPlugin, new System.Windows.Forms.ItemCheckEventHandler(lstPlugin_ItemCheck));
            // lblAddins
            SetBackColor(lblAddins, GetTransparentColor());
            SetLocation(lblAddins, new System.Drawing.Point(7, 7));
            SetControlName(lblAddins, "lblAddins");
            SetSize(lblAddins, new System.Drawing.Size(274, 13));
            SetTabIndex(lblAddins, 15);
            SetText(lblAddins, "Tên add-ins:");
            // lblAbout
            SetBackColor(lblAbout, GetTransparentColor());
            SetImage(lblAbout, GetAboutImage());
            SetImageAlign(lblAbout, System.Drawing.ContentAlignment.MiddleLeft);
            SetLocation(lblAbout, new System.Drawing.Point(287, 54));
            SetControlName(lblAbout, "lblAbout");
            SetSize(lblAbout, new System.Drawing.Size(70, 15));
            SetTabIndex(lblAbout, 14);
            SetTabStop(lblAbout, true);
            SetText(lblAbout, "Thông tin");
            SetTextAlign(lblAbout, System.Drawing.ContentAlignment.MiddleRight);
            AddLinkClicked(lblAbout, new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblAbout_LinkClicked));
            // lblStatus
            SetBackColor(lblStatus, GetTransparentColor());
            SetLocation(lblStatus, new System.Drawing.Point(7, 79));
            SetControlName(lblStatus, "lblStatus");
            SetSize(lblStatus, new System.Drawing.Size(274, 13));
            SetTabIndex(lblStatus, 13);
            SetText(lblStatus, "Trạng thái:");
            // lblOption
            SetBackColor(lblOption, GetTransparentColor());
            SetImage(lblOption, GetOptionImage());
            SetImageAlign(lblOption, System.Drawing.ContentAlignment.MiddleLeft);
            SetLocation(lblOption, new System.Drawing.Point(287, 6));
            SetControlName(lblOption, "lblOption");
            SetSize(lblOption, new System.Drawing.Size(70, 15));
            SetTabIndex(lblOption, 12);
            SetTabStop(lblOption, true);
            SetText(lblOption, "Tùy chọn");
            SetTextAlign(lblOption, System.Drawing.ContentAlignment.MiddleRight);
            AddLinkClicked(lblOption, new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblOption_LinkClicked));
            // lblRegister
            SetBackColor(lblRegister, GetTransparentColor());
            SetImage(lblRegister, GetRegisterImage());
            SetImageAlign(lblRegister, System.Drawing.ContentAlignment.MiddleLeft);
            SetLocation(lblRegister, new System.Drawing.Point(288, 29));
            SetControlName(lblRegister, "lblRegister");
            SetSize(lblRegister, new System.Drawing.Size(65, 15));
            SetTabIndex(lblRegister, 11);
            SetTabStop(lblRegister, true);
            SetText(lblRegister, "Đăng ký");
            SetTextAlign(lblRegister, System.Drawing.ContentAlignment.MiddleRight);
            AddLinkClicked(lblRegister, new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblRegister_LinkClicked));
            // lblDescription
            SetBackColor(lblDescription, GetTransparentColor());
            SetLocation(lblDescription, new System.Drawing.Point(7, 104));
            SetControlName(lblDescription, "lblDescription");
            SetSize(lblDescription, new System.Drawing.Size(350, 45));
            SetTabIndex(lblDescription, 10);
            SetText(lblDescription, "Miêu tả:");
            // lblLicense
            SetBackColor(lblLicense, GetTransparentColor());
            SetLocation(lblLicense, new System.Drawing.Point(7, 54));
            SetControlName(lblLicense, "lblLicense");
            SetSize(lblLicense, new System.Drawing.Size(277, 13));
            SetTabIndex(lblLicense, 9);
            SetText(lblLicense, "Bản quyền:");
            // lblVersion
            SetBackColor(lblVersion, GetTransparentColor());
            SetLocation(lblVersion, new System.Drawing.Point(7, 30));
            SetControlName(lblVersion, "lblVersion");
            SetSize(lblVersion, new System.Drawing.Size(274, 13));
            SetTabIndex(lblVersion, 0);
            SetText(lblVersion, "Phiên bản:");
            // btnOK
            SetLocation(btnOK, new System.Drawing.Point(296, 52));
            SetControlName(btnOK, "btnOK");
            SetSize(btnOK, new System.Drawing.Size(73, 28));
            SetTabIndex(btnOK, 4);
            SetText(btnOK, "Chấp nhận");
            SetVisualStyleBackColor(btnOK, true);
            AddClick(btnOK, new System.EventHandler(btnOK_Click));
            // panel1
            SetBackColor(panel1, GetWhiteColor());
            AddControl(GetControlCollection(panel1), pictureBox1);
            AddControl(GetControlCollection(panel1), label1);
            SetDock(panel1, System.Windows.Forms.DockStyle.Top);
            SetLocation(panel1, new System.Drawing.Point(0, 0));
            SetControlName(panel1, "panel1");
            SetSize(panel1, new System.Drawing.Size(374, 33));
            SetTabIndex(panel1, 5);
            // pictureBox1
            SetPictureImage(pictureBox1, GetIconImage());
            SetLocation(pictureBox1, new System.Drawing.Point(4, 5));
            SetControlName(pictureBox1, "pictureBox1");
            SetSize(pictureBox1, new System.Drawing.Size(24, 24));
            SetSizeMode(pictureBox1, System.Windows.Forms.PictureBoxSizeMode.AutoSize);
            SetPictureTabIndex(pictureBox1, 6);
            SetPictureTabStop(pictureBox1, false);
            // label1
            SetAutoSize(label1, true);
            SetFont(label1, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            SetLocation(label1, new System.Drawing.Point(34, 9));
            SetControlName(label1, "label1");
            SetSize(label1, new System.Drawing.Size(195, 13));
            SetTabIndex(label1, 1);
            SetText(label1, "Quản lý các thành phần cài thêm");
            // btnCancel
            SetButtonDialogResult(btnCancel, System.Windows.Forms.DialogResult.Cancel);
            SetLocation(btnCancel, new System.Drawing.Point(296, 86));
            SetControlName(btnCancel, "btnCancel");
            SetSize(btnCancel, new System.Drawing.Size(73, 28));
            SetTabIndex(btnCancel, 6);
            SetText(btnCancel, "Hủy bỏ");
            SetVisualStyleBackColor(btnCancel, true);
            // label2
            SetBackColor(label2, GetTransparentColor());
            SetImage(label2, GetInfoImage());
            SetImageAlign(label2, System.Drawing.ContentAlignment.TopCenter);
            SetLocation(label2, new System.Drawing.Point(93, 71));
            SetControlName(label2, "label2");
            SetSize(label2, new System.Drawing.Size(170, 37));
            SetTabIndex(label2, 0);
            SetText(label2, "Add-ins chưa được tải thực thi");
            SetTextAlign(label2, System.Drawing.ContentAlignment.BottomCenter);
            // kryptonPanel1
            AddControl(GetControlCollection(kryptonPanel1), btnCancel);
            AddControl(GetControlCollection(kryptonPanel1), btnOK);
            AddControl(GetControlCollection(kryptonPanel1), lstPlugin);
            AddControl(GetControlCollection(kryptonPanel1), grInfo);
            AddControl(GetControlCollection(kryptonPanel1), grHidden);
            SetDock(kryptonPanel1, System.Windows.Forms.DockStyle.Fill);
            SetLocation(kryptonPanel1, new System.Drawing.Point(0, 0));
            SetControlName(kryptonPanel1, "kryptonPanel1");
            SetSize(kryptonPanel1, new System.Drawing.Size(374, 412));
            SetTabIndex(kryptonPanel1, 8);
            // grInfo
            SetLocation(grInfo, new System.Drawing.Point(3, 229));
            SetGroupName(grInfo, "grInfo");
            AddControl(GetControlCollection(GetGroupPanel(grInfo)), lblAddins);
            AddControl(GetControlCollection(GetGroupPanel(grInfo)), lblAbout);
            AddControl(GetControlCollection(GetGroupPanel(grInfo)), lblVersion);
            AddControl(GetControlCollection(GetGroupPanel(grInfo)), lblStatus);
            AddControl(GetControlCollection(GetGroupPanel(grInfo)), lblLicense);
            AddControl(GetControlCollection(GetGroupPanel(grInfo)), lblOption);
            AddControl(GetControlCollection(GetGroupPanel(grInfo)), lblDescription);
            AddControl(GetControlCollection(GetGroupPanel(grInfo)), lblRegister);
            SetSize(grInfo, new System.Drawing.Size(368, 180));
            SetTabIndex(grInfo, 7);
            SetHeading(GetGroupValues(grInfo), "Thông tin");
            // grHidden
            SetLocation(grHidden, new System.Drawing.Point(4, 229));
            SetGroupName(grHidden, "grHidden");
            AddControl(GetControlCollection(GetGroupPanel(grHidden)), label2);
            SetSize(grHidden, new System.Drawing.Size(368, 180));
            SetTabIndex(grHidden, 8);
            SetHeading(GetGroupValues(grHidden), "");
            // form
            SetAcceptButton(this, btnOK);
            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 13F));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetCancelButton(this, btnCancel);
            SetClientSize(this, new System.Drawing.Size(374, 412));
            AddControl(GetFormControls(this), panel1);
            AddControl(GetFormControls(this), kryptonPanel1);
            SetFormBorderStyle(this, System.Windows.Forms.FormBorderStyle.FixedDialog);
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetFormName(this, "PluginMg");
            SetShowIcon(this, false);
            SetShowInTaskbar(this, false);
            SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterScreen);
            SetText(this, "Quản lý Add-ins");
            AddFormClosing(this, new System.Windows.Forms.FormClosingEventHandler(PluginManagerForm_FormClosing));
            ResumeControlLayout(panel1, false);
            PerformControlLayout(panel1);
            EndInitialize(pictureBox1);
            EndInitialize(kryptonPanel1);
            ResumeControlLayout(kryptonPanel1, false);
            EndInitialize(GetGroupPanel(grInfo));
            ResumeControlLayout(GetGroupPanel(grInfo), false);
            EndInitialize(grInfo);
            ResumeControlLayout(grInfo, false);
            EndInitialize(GetGroupPanel(grHidden));
            ResumeControlLayout(GetGroupPanel(grHidden), false);
            EndInitialize(grHidden);
            ResumeControlLayout(grHidden, false);
            ResumeFormLayout(this, false);
        }
        
        /// <summary>
        /// Runs for a click on OK and also for Enter, since btnOK is the form's AcceptButton.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Saving only when something was ticked or unticked avoids rewriting the file and
            // showing the restart notice for no reason.
            if (isChanged)
            {
                SaveData();
            }
            // Setting the dialog result closes the form. Because FormClosing still runs, a failed
            // save leaves the changed flag set and the user is asked again.
            SetFormDialogResult(this, System.Windows.Forms.DialogResult.OK);
        }
        
        /// <summary>
        /// Called from btnOK_Click and from the Yes branch of the closing handler. Every step sits
        /// inside one try, so an exception from creating the folder, casting an item or writing the
        /// file skips the success notice and shows the error message instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveData()
        {
            // Declared outside the loop and reused for each ticked item; it only carries the
            // current name into ConcatLines.
            string str = default;
            try
            {
                // Directory.Exists returns false rather than throwing for a null or malformed
                // path, so such a path goes on to CreateDirectory, fails there and lands in the
                // catch.
                if (!DirectoryExists(pluginFolder))
                {
                    // Directory.CreateDirectory creates every missing level of the path, so a
                    // nested folder needs no extra steps; the DirectoryInfo it returns is not
                    // used.
                    CreateDirectoryPath(pluginFolder);
                }
                // With nothing ticked, the file is written empty rather than deleted.
                string text = "";
                // CheckedItems keeps the ticked items in list order, so the file lists them in the
                // same order the user sees.
                System.Collections.IEnumerator enumerator = ((System.Collections.IEnumerator)(GetCheckedEnumerator(GetCheckedItems(lstPlugin))));
                try
                {
                    while (MoveNextItem(enumerator))
                    {
                        // The cast assumes every list item is a string. Any other item type throws
                        // InvalidCastException, which the outer catch handles, and nothing is
                        // written.
                        str = ((string)(GetCurrentItem(enumerator)));
                        // Each line ends with a newline, so the file always ends with a trailing
                        // newline. For example, ticking "A.dll" and "B.dll" gives
                        // "A.dll\r\nB.dll\r\n".
                        text = ((string)(ConcatLines(text, str, GetNewLine())));
                    }
                }
                finally
                {
                    // The enumerator is disposed only if it supports IDisposable, matching what a
                    // foreach loop does.
                    System.IDisposable disposable = enumerator as System.IDisposable;
                    if (disposable != null)
                    {
                        DisposeObject(disposable);
                    }
                }
                // WriteAllText replaces the whole file, so the file holds only the items ticked at
                // the moment of saving.
                WriteFileText(pluginListFile, text);
                // The notice appears only after a write that did not throw.
                ShowInfoMessage("Dữ liệu đã được ghi. Sau khi thay đổi, bạn cần khởi động lại hệ thống để" +
                        " áp dụng.");
                // The flag is cleared only after the write succeeds, so a failed save still counts
                // as unsaved.
                isChanged = false;
            }
            catch
            {
                // Every kind of failure, whether from the folder, the item cast or the write,
                // shows this same message, and the exception itself is discarded.
                ShowErrorMessage("Không thể ghi dữ liệu!");
            }
        }
        
        /// <summary>
        /// Hands the click to the plugin's Options method. Whether the link is enabled at all is
        /// decided in the selection handler from the state flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblOption_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The link handlers do nothing until a list selection has matched a plugin entry.
            if (selectedPlugin == null)
            {
                return;
            }
            // What Options shows or does is up to the plugin object.
            OpenOptions(selectedPlugin);
        }
        
        /// <summary>
        /// Uses the same guard as the options link, then passes the selected plugin to
        /// RegisterPlugin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblRegister_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The links sit inside grInfo, which is hidden when a selection matches nothing, so a
            // selectedPlugin left over from an earlier match can't be reached through a visible
            // link.
            if (selectedPlugin == null)
            {
                return;
            }
            RegisterPlugin(selectedPlugin);
        }
        
        /// <summary>
        /// Runs on every highlight change and fills the info labels from the first entry whose path
        /// equals pluginFolder followed by the highlighted text. For example, with pluginFolder
        /// "D:\Plugins\" and the text "Demo.dll", an entry with the path "d:\plugins\demo.dll"
        /// matches, because both sides become "D:\PLUGINS\DEMO.DLL".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lstPlugin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Matching is by upper-cased folder plus list text against the upper-cased entry path,
            // so case differences in file names don't matter; the list text must therefore be a
            // file name relative to the plugin folder, with no separator added here.
            string selectedName = (string)ToUpperText(GetText(lstPlugin));
            // pluginFolder is cast to string and upper-cased on every selection, so it must be set
            // before the first selection happens.
            string folder = (string)ToUpperText(pluginFolder);
            // The loop stops at the first entry whose path matches; if none matches, the info
            // group is hidden and the selected plugin keeps its previous value.
            foreach (var entry in j7lgEu4ux6i6jn4G7wk.QMl84R4ogytwt9RxiJI.LchLr45dQD.Values)
            {
                // Entries with no path are skipped before upper-casing, since calling ToUpper on a
                // null path would throw.
                if (entry.du1B1vjCnL == null || !TextEquals(ToUpperText(entry.du1B1vjCnL), ConcatStrings(folder, selectedName)))
                {
                    continue;
                }
                // This field is what the three link handlers act on, so it must be set before the
                // links are enabled below.
                selectedPlugin = entry.RmHBCtorKp;
                // Showing grInfo puts it in front of grHidden again, so the labels filled next
                // replace grHidden's notice.
                SetVisible(grInfo, true);
                // The name and version come from fields of the entry itself. Status, license text
                // and description come from the plugin object through the IPlugin helpers.
                SetText(lblAddins, ConcatStrings("Tên add-ins: ", entry.uqLBmrC787));
                SetText(lblVersion, ConcatStrings("Phiên bản: ", entry.BUCBhrTwLA));
                // Unlike the name and version lines, these three labels get the plugin's text with
                // no prefix, so the "Trạng thái:", "Bản quyền:" and "Miêu tả:" captions set in
                // InitializeComponent are replaced entirely.
                SetText(lblStatus, GetPluginStatus(entry.RmHBCtorKp));
                SetText(lblLicense, GetRegisteredTo(entry.RmHBCtorKp));
                SetText(lblDescription, GetPluginDescription(entry.RmHBCtorKp));
                ElleTix.PluginHelper.PluginState state = GetPluginState(entry.RmHBCtorKp);
                // The plugin state is treated as bit flags: 4 enables the options link, 2 the
                // about link and 8 the register link. For example, a state of 6 enables options
                // and about but leaves register disabled.
                SetEnabled(lblOption, ((int)state & 4) == 4);
                SetEnabled(lblAbout, ((int)state & 2) == 2);
                SetEnabled(lblRegister, ((int)state & 8) == 8);
                // Returning here stops the fallback below from hiding the group that was just
                // filled.
                return;
            }
            // When nothing matches, only the info group is hidden; the hidden group sits behind it
            // at the same place and size, so its notice shows instead.
            SetVisible(grInfo, false);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lstPlugin_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, and it also fires for programmatic
            // checks. This handler only raises the flag and never reads the new state, so
            // unticking and re-ticking the same item still counts as a change.
            isChanged = true;
        }
        
        /// <summary>
        /// Runs for every way of closing the form, including OK, Cancel, Escape and the title-bar
        /// close box, so it is the one place that catches unsaved ticks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PluginManagerForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing after a successful OK save passes straight through, because SaveData clears
            // the changed flag.
            if (!isChanged)
            {
                return;
            }
            // Closing with unsaved changes offers three outcomes: Cancel keeps the dialog open,
            // Yes saves and then closes, and No closes and discards the changes.
            System.Windows.Forms.DialogResult result = ShowYesNoCancelMessage("Dữ liệu đã thay đổi, bạn có muốn ghi lại trước khi thoát không?");
            // Only Cancel and Yes are tested. No, or any other result, falls through and lets the
            // form close without saving.
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                // Cancelling leaves isChanged set, so the next attempt to close prompts again.
                SetCancel(e, true);
            }
            else if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // If the save fails, the error is shown but the close still goes ahead, because
                // Cancel is not set on this path.
                SaveData();
            }
        }
        
        /// <summary>
        /// The third link handler, with the same null guard. Its link is enabled only when the
        /// plugin state has the 2 bit, as set in the selection handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblAbout_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (selectedPlugin == null)
            {
                return;
            }
            ShowPluginAbout(selectedPlugin);
        }
        
        /// <summary>
        /// Throws InvalidCastException if the target does not implement IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)(target)).Dispose();
        }
        
        /// <summary>
        /// SuspendLayout calls are counted and nest, so each suspend here needs its matching resume
        /// in InitializeComponent before layout runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)(control)).SuspendLayout();
        }
        
        /// <summary>
        /// BeginInit and EndInit must pair up. The picture box, kryptonPanel1, both group boxes and
        /// their inner panels each get both calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object target)
        {
            ((System.ComponentModel.ISupportInitialize)(target)).BeginInit();
        }
        
        /// <summary>
        /// Returns the inner panel that holds a KryptonGroupBox's child controls;
        /// InitializeComponent adds the labels there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupPanel(object groupBox)
        {
            return ((ComponentFactory.Krypton.Toolkit.KryptonGroupBox)(groupBox)).Panel;
        }
        
        /// <summary>
        /// Makes the same call as SuspendControlLayout; InitializeComponent uses this one for the
        /// form itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object control)
        {
            ((System.Windows.Forms.Control)(control)).SuspendLayout();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object control, bool value)
        {
            ((System.Windows.Forms.ListControl)(control)).FormattingEnabled = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point value)
        {
            ((System.Windows.Forms.Control)(control)).Location = value;
        }
        
        /// <summary>
        /// The Name set here is the control's identifier, not its visible text; SetText sets the
        /// visible text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object value)
        {
            ((System.Windows.Forms.Control)(control)).Name = ((string)(value));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Control)(control)).Size = value;
        }
        
        /// <summary>
        /// Tab order applies within each container, so lblVersion and label2 can both use 0 without
        /// clashing, because they sit in different group panels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((System.Windows.Forms.Control)(control)).TabIndex = value;
        }
        
        /// <summary>
        /// The cast to ListBox works for lstPlugin because CheckedListBox derives from ListBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChanged(object control, object handler)
        {
            ((System.Windows.Forms.ListBox)(control)).SelectedIndexChanged += ((System.EventHandler)(handler));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemCheck(object control, object handler)
        {
            ((System.Windows.Forms.CheckedListBox)(control)).ItemCheck += ((System.Windows.Forms.ItemCheckEventHandler)(handler));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)(control)).BackColor = value;
        }
        
        /// <summary>
        /// Also works on the form, since Form is a Control; InitializeComponent uses it to set the
        /// window title.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object value)
        {
            ((System.Windows.Forms.Control)(control)).Text = ((string)(value));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAboutImage()
        {
            return ElleTix.Sys.Properties.Resources.AboutIcon;
        }
        
        /// <summary>
        /// Casting to Label also accepts the link labels, because LinkLabel derives from Label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImage(object label, object image)
        {
            ((System.Windows.Forms.Label)(label)).Image = ((System.Drawing.Image)(image));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object label, System.Drawing.ContentAlignment value)
        {
            ((System.Windows.Forms.Label)(label)).ImageAlign = value;
        }
        
        /// <summary>
        /// TabStop is turned on for the three link labels so the keyboard can reach them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object label, bool value)
        {
            ((System.Windows.Forms.Label)(label)).TabStop = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlign(object label, System.Drawing.ContentAlignment value)
        {
            ((System.Windows.Forms.Label)(label)).TextAlign = value;
        }
        
        /// <summary>
        /// LinkClicked fires for a mouse click or for keyboard activation of a focused link; the
        /// handlers here ignore the link argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClicked(object linkLabel, object handler)
        {
            ((System.Windows.Forms.LinkLabel)(linkLabel)).LinkClicked += ((System.Windows.Forms.LinkLabelLinkClickedEventHandler)(handler));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionImage()
        {
            return ElleTix.Sys.Properties.Resources.OptionIcon;
        }
        
        /// <summary>
        /// Unlike the image helpers around it, this one calls a method on the resources class
        /// instead of reading a property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegisterImage()
        {
            return ElleTix.Sys.Properties.Resources.IAPGJkAPaa();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisualStyleBackColor(object button, bool value)
        {
            ((System.Windows.Forms.ButtonBase)(button)).UseVisualStyleBackColor = value;
        }
        
        /// <summary>
        /// Click is attached only to btnOK; btnCancel closes the dialog through its DialogResult
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object control, object handler)
        {
            ((System.Windows.Forms.Control)(control)).Click += ((System.EventHandler)(handler));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }
        
        /// <summary>
        /// Makes the same call as GetFormControls; both return the child collection of the control
        /// passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object control)
        {
            return ((System.Windows.Forms.Control)(control)).Controls;
        }
        
        /// <summary>
        /// Adding a control sets its parent. Controls added earlier sit in front of later ones in
        /// the z-order, which is why grInfo covers grHidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object collection, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)(collection)).Add(((System.Windows.Forms.Control)(control)));
        }
        
        /// <summary>
        /// panel1 docks to the top at a height of 33 and kryptonPanel1 fills the form; the list
        /// inside starts at y 39, so it stays below the header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, System.Windows.Forms.DockStyle value)
        {
            ((System.Windows.Forms.Control)(control)).Dock = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIconImage()
        {
            return ElleTix.Sys.Properties.Resources.PluginIcon;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureImage(object pictureBox, object image)
        {
            ((System.Windows.Forms.PictureBox)(pictureBox)).Image = ((System.Drawing.Image)(image));
        }
        
        /// <summary>
        /// AutoSize mode resizes the picture box to fit its image, so the 24 by 24 size set earlier
        /// may be replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSizeMode(object pictureBox, System.Windows.Forms.PictureBoxSizeMode value)
        {
            ((System.Windows.Forms.PictureBox)(pictureBox)).SizeMode = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object pictureBox, int value)
        {
            ((System.Windows.Forms.PictureBox)(pictureBox)).TabIndex = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object pictureBox, bool value)
        {
            ((System.Windows.Forms.PictureBox)(pictureBox)).TabStop = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)(control)).AutoSize = value;
        }
        
        /// <summary>
        /// The Font object is created in InitializeComponent and assigned as is; only label1 gets
        /// the bold font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object font)
        {
            ((System.Windows.Forms.Control)(control)).Font = ((System.Drawing.Font)(font));
        }
        
        /// <summary>
        /// Giving btnCancel the Cancel result lets a click close a modal dialog without a Click
        /// handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, System.Windows.Forms.DialogResult value)
        {
            ((System.Windows.Forms.Button)(button)).DialogResult = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInfoImage()
        {
            return ElleTix.Sys.Properties.Resources.WarningIcon;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupName(object groupBox, object value)
        {
            ((ComponentFactory.Krypton.Toolkit.KryptonGroupBox)(groupBox)).Name = ((string)(value));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupValues(object groupBox)
        {
            return ((ComponentFactory.Krypton.Toolkit.KryptonGroupBox)(groupBox)).Values;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeading(object values, object value)
        {
            ((ComponentFactory.Krypton.Toolkit.HeaderValuesBase)(values)).Heading = ((string)(value));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAcceptButton(object form, object button)
        {
            ((System.Windows.Forms.Form)(form)).AcceptButton = ((System.Windows.Forms.IButtonControl)(button));
        }
        
        /// <summary>
        /// With Font scale mode and dimensions of 6 by 13, WinForms scales the controls when the
        /// runtime font's size differs from the one the layout was designed for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)(control)).AutoScaleDimensions = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)(control)).AutoScaleMode = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelButton(object form, object button)
        {
            ((System.Windows.Forms.Form)(form)).CancelButton = ((System.Windows.Forms.IButtonControl)(button));
        }
        
        /// <summary>
        /// A client size of 374 by 412 matches kryptonPanel1's size, so the fill panel spans the
        /// whole client area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)(form)).ClientSize = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control)
        {
            return ((System.Windows.Forms.Control)(control)).Controls;
        }
        
        /// <summary>
        /// FixedDialog, together with no minimize or maximize box, keeps the window at its designed
        /// size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object form, System.Windows.Forms.FormBorderStyle value)
        {
            ((System.Windows.Forms.Form)(form)).FormBorderStyle = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object form, bool value)
        {
            ((System.Windows.Forms.Form)(form)).MaximizeBox = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object form, bool value)
        {
            ((System.Windows.Forms.Form)(form)).MinimizeBox = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object value)
        {
            ((System.Windows.Forms.Control)(control)).Name = ((string)(value));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((System.Windows.Forms.Form)(form)).ShowIcon = value;
        }
        
        /// <summary>
        /// The dialog is kept out of the taskbar and, through the next helper, centred on the
        /// screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((System.Windows.Forms.Form)(form)).ShowInTaskbar = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, System.Windows.Forms.FormStartPosition value)
        {
            ((System.Windows.Forms.Form)(form)).StartPosition = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object form, object handler)
        {
            ((System.Windows.Forms.Form)(form)).FormClosing += ((System.Windows.Forms.FormClosingEventHandler)(handler));
        }
        
        /// <summary>
        /// Passing false resumes without an immediate layout pass. The final form resume also
        /// passes false, and only panel1 gets an explicit PerformLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)(control)).ResumeLayout(performLayout);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)(control)).PerformLayout();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object target)
        {
            ((System.ComponentModel.ISupportInitialize)(target)).EndInit();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)(control)).ResumeLayout(performLayout);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            // Null arguments are treated as empty strings.
            return string.Concat((string)first, (string)second);
        }
        
        /// <summary>
        /// Returns false instead of throwing for a missing, null or inaccessible path; SaveData
        /// then tries to create the folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFileLines(object path)
        {
            return System.IO.File.ReadAllLines((string)path);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)(text)).ToLower();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHashEntry(object table, object key, object value)
        {
            ((System.Collections.Hashtable)(table)).Add(key, value);
        }
        
        /// <summary>
        /// Returns false once the ticked items run out, which ends SaveData's loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)(enumerator)).MoveNext();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryFiles(object path, object pattern, System.IO.SearchOption option)
        {
            return System.IO.Directory.GetFiles((string)path, (string)pattern, option);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileNameOnly(object path)
        {
            return System.IO.Path.GetFileName((string)path);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItems(object listBox)
        {
            return ((System.Windows.Forms.CheckedListBox)(listBox)).Items;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddListItem(object items, object item)
        {
            // Returns the index of the new item, which can be used with SetItemChecked2.
            return ((System.Windows.Forms.ListBox.ObjectCollection)(items)).Add(item);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HashContainsKey(object table, object key)
        {
            return ((System.Collections.Hashtable)(table)).ContainsKey(key);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListItemCount(object items)
        {
            return ((System.Windows.Forms.ListBox.ObjectCollection)(items)).Count;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemChecked2(object listBox, int index, bool value)
        {
            ((System.Windows.Forms.CheckedListBox)(listBox)).SetItemChecked(index, value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object listControl, int value)
        {
            ((System.Windows.Forms.ListControl)(listControl)).SelectedIndex = value;
        }
        
        /// <summary>
        /// On a modal form, setting DialogResult closes it after the handler returns, which raises
        /// FormClosing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormDialogResult(object form, System.Windows.Forms.DialogResult value)
        {
            ((System.Windows.Forms.Form)(form)).DialogResult = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectoryPath(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }
        
        /// <summary>
        /// Reflects the check states at the moment of the call, so SaveData sees the final ticks
        /// when OK is pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckedItems(object listBox)
        {
            return ((System.Windows.Forms.CheckedListBox)(listBox)).CheckedItems;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckedEnumerator(object checkedItems)
        {
            return ((System.Windows.Forms.CheckedListBox.CheckedItemCollection)(checkedItems)).GetEnumerator();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)(enumerator)).Current;
        }
        
        /// <summary>
        /// On Windows, Environment.NewLine is "\r\n", which gives the separator in SaveData's
        /// example.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatLines(object first, object second, object third)
        {
            // Concatenating with string.Concat treats null parts as empty, so a null item adds
            // only the newline.
            return string.Concat((string)first, (string)second, (string)third);
        }
        
        /// <summary>
        /// File.WriteAllText creates the file if it is missing and overwrites it otherwise, writing
        /// UTF-8 without a byte order mark.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteFileText(object path, object contents)
        {
            System.IO.File.WriteAllText((string)path, (string)contents);
        }
        
        /// <summary>
        /// Casts the text to string and passes it to ElleTix.Sys.Msg.ShowInfo; SaveData calls it
        /// only after a write that did not throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowInfoMessage(object message)
        {
            ElleTix.Sys.Msg.ShowInfo((string)message);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowErrorMessage(object message)
        {
            ElleTix.Sys.Msg.ShowError((string)message);
        }
        
        /// <summary>
        /// Every plugin helper casts to ElleTix.PluginHelper.IPlugin, so a selectedPlugin of any
        /// other type throws InvalidCastException from the link handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenOptions(object plugin)
        {
            ((ElleTix.PluginHelper.IPlugin)(plugin)).Options();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterPlugin(object plugin)
        {
            ((ElleTix.PluginHelper.IPlugin)(plugin)).Register();
        }
        
        /// <summary>
        /// For a CheckedListBox, Text is the text of the highlighted item, which the selection
        /// handler matches against entry paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object control)
        {
            return ((System.Windows.Forms.Control)(control)).Text;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text)
        {
            // Throws NullReferenceException on a null string. Uses the current culture, so the
            // results of upper-casing can vary by locale.
            return ((string)(text)).ToUpper();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object first, object second)
        {
            // This is an ordinal, case-sensitive comparison; callers upper-case both sides first.
            return (string)first == (string)second;
        }
        
        /// <summary>
        /// Hiding grInfo also hides every label and link inside it, since child controls follow
        /// their container's visibility.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, bool value)
        {
            ((System.Windows.Forms.Control)(control)).Visible = value;
        }
        
        /// <summary>
        /// Status, RegisteredTo and Description are returned as object and passed straight to
        /// SetText, which casts them to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPluginStatus(object plugin)
        {
            return ((ElleTix.PluginHelper.IPlugin)(plugin)).PluginStatus;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegisteredTo(object plugin)
        {
            return ((ElleTix.PluginHelper.IPlugin)(plugin)).RegisteredTo;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPluginDescription(object plugin)
        {
            return ((ElleTix.PluginHelper.IPlugin)(plugin)).Description;
        }
        
        /// <summary>
        /// The caller casts the returned PluginState to int and tests it bit by bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ElleTix.PluginHelper.PluginState GetPluginState(object plugin)
        {
            return ((ElleTix.PluginHelper.IPlugin)(plugin)).GetState();
        }
        
        /// <summary>
        /// A disabled LinkLabel ignores clicks, so the flag tests in the selection handler decide
        /// which link handlers can run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object control, bool value)
        {
            ((System.Windows.Forms.Control)(control)).Enabled = value;
        }
        
        /// <summary>
        /// Returns the DialogResult chosen in the ElleTix.Sys.Msg prompt; the closing handler acts
        /// only on Cancel and Yes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowYesNoCancelMessage(object message)
        {
            return ElleTix.Sys.Msg.ShowYesNoCancel((string)message);
        }
        
        /// <summary>
        /// The FormClosingEventArgs is cast to its base class CancelEventArgs; setting Cancel to
        /// true stops the close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancel(object args, bool value)
        {
            ((System.ComponentModel.CancelEventArgs)(args)).Cancel = value;
        }
        
        /// <summary>
        /// Called only from lblAbout_LinkClicked after its null check; what the About call shows
        /// comes from the plugin itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowPluginAbout(object plugin)
        {
            ((ElleTix.PluginHelper.IPlugin)(plugin)).About();
        }
    }
}
