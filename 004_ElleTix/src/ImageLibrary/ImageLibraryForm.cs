/*
 * Shows a dialog for managing a library of small icons stored as SIMAGE rows in the database, with
 * each icon displayed as a 16×16 thumbnail in a grouped list view. The constructor fills lvImage
 * and imageList1 together: each list item keeps its row in Tag and an ImageIndex into imageList1,
 * and the add, replace and remove handlers keep the database rows and those two collections in
 * step. Selecting items enables the action buttons, and a double-click triggers the
 * hidden-by-default select button, which closes the form with OK; callers can then read
 * SelectedImageId. A user-initiated close calls Config.ResetImages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DbMapping;
using ImageLibrary;
using ElleTix.Sys;

namespace ImageLibrary
{
    /// <summary>
    /// Inherits from No1Form, which supplies ResizeByFactor, called once the list is filled.
    /// </summary>
    internal class ImageLibraryForm : No1Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Panel panel1;
        private PictureBox pictureBox1;
        private ListView lvImage;
        private Button btnAddNew;
        private Button btnReplace;
        private Button btnRemove;
        private Button btnCancel;
        /// <summary>
        /// Holds every thumbnail shown in lvImage; each item's ImageIndex is a position in this
        /// list, so entries are only appended or replaced in place, never removed.
        /// </summary>
        private ImageList imageList1;
        /// <summary>
        /// Internal so that code elsewhere in the assembly can reach it; it starts hidden and
        /// disabled, and it is the form's AcceptButton.
        /// </summary>
        internal Button selectButton;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;

        /// <summary>
        /// The components container owns imageList1, so disposing it also frees the thumbnails.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a white 70-pixel header docked at the top, and a filling panel
        /// holding the list and buttons, all sized for a 475×391 client area. btnReplace and
        /// btnRemove start disabled until the selection handler enables them. Enter maps to
        /// selectButton and Escape maps to btnCancel, whose DialogResult of Cancel closes the
        /// dialog. imageList1 uses 32-bit colour at 16×16, the same size the add and replace
        /// handlers scale files to.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageLibraryForm));
            label1 = new Label();
            panel1 = new Panel();
            pictureBox1 = new PictureBox();
            lvImage = new ListView();
            imageList1 = new ImageList(components);
            btnAddNew = new Button();
            btnReplace = new Button();
            btnRemove = new Button();
            btnCancel = new Button();
            selectButton = new Button();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            SuspendControlLayout(panel1);
            BeginInit8(pictureBox1);
            BeginInit8(kryptonPanel1);
            SuspendControlLayout(kryptonPanel1);
            SuspendFormLayout(this);

            SetAutoSize(label1, true);
            SetFont(label1, new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0));
            SetLocation(label1, new Point(78, 28));
            SetName(label1, "label1");
            SetSize(label1, new Size(125, 13));
            SetTabIndex(label1, 1);
            SetText(label1, "Quản lý thư viện ảnh");

            SetBackColor(panel1, GetWhiteColor());
            AddControl(GetControls(panel1), pictureBox1);
            AddControl(GetControls(panel1), label1);
            SetDock(panel1, DockStyle.Top);
            SetLocation(panel1, new Point(0, 0));
            SetName(panel1, "panel1");
            SetSize(panel1, new Size(475, 70));
            SetTabIndex(panel1, 2);

            SetImage(pictureBox1, (Image)GetResourceObject(resources, "pictureBox1.Image"));
            SetLocation(pictureBox1, new Point(8, 3));
            SetName(pictureBox1, "pictureBox1");
            SetSize(pictureBox1, new Size(64, 64));
            SetSizeMode(pictureBox1, PictureBoxSizeMode.AutoSize);
            SetPictureTabIndex(pictureBox1, 2);
            SetTabStop(pictureBox1, false);

            SetAnchor(lvImage, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetFullRowSelect(lvImage, true);
            SetHideSelection(lvImage, false);
            SetLargeImageList(lvImage, imageList1);
            SetLocation(lvImage, new Point(8, 77));
            SetName(lvImage, "lvImage");
            SetSize(lvImage, new Size(374, 305));
            SetSmallImageList(lvImage, imageList1);
            SetTabIndex(lvImage, 0);
            SetUseCompatibleStateImageBehavior(lvImage, false);
            SetView(lvImage, View.SmallIcon);
            AddMouseDoubleClick(lvImage, new MouseEventHandler(lvImage_MouseDoubleClick));
            AddSelectedIndexChanged(lvImage, new EventHandler(lvImage_SelectedIndexChanged));

            SetColorDepth(imageList1, ColorDepth.Depth32Bit);
            SetImageSize(imageList1, new Size(16, 16));
            SetTransparentColor(imageList1, GetTransparentColor());

            SetAnchor(btnAddNew, AnchorStyles.Top | AnchorStyles.Right);
            SetLocation(btnAddNew, new Point(391, 77));
            SetName(btnAddNew, "btnAddNew");
            SetSize(btnAddNew, new Size(75, 25));
            SetTabIndex(btnAddNew, 1);
            SetText(btnAddNew, "&Thêm mới");
            SetUseVisualStyleBackColor(btnAddNew, true);
            AddClick(btnAddNew, new EventHandler(btnAddNew_Click));

            SetAnchor(btnReplace, AnchorStyles.Top | AnchorStyles.Right);
            SetEnabled(btnReplace, false);
            SetLocation(btnReplace, new Point(391, 106));
            SetName(btnReplace, "btnReplace");
            SetSize(btnReplace, new Size(75, 25));
            SetTabIndex(btnReplace, 2);
            SetText(btnReplace, "Th&ay thế");
            SetUseVisualStyleBackColor(btnReplace, true);
            AddClick(btnReplace, new EventHandler(btnReplace_Click));

            SetAnchor(btnRemove, AnchorStyles.Top | AnchorStyles.Right);
            SetEnabled(btnRemove, false);
            SetLocation(btnRemove, new Point(391, 135));
            SetName(btnRemove, "btnRemove");
            SetSize(btnRemove, new Size(75, 25));
            SetTabIndex(btnRemove, 3);
            SetText(btnRemove, "&Xóa");
            SetUseVisualStyleBackColor(btnRemove, true);
            AddClick(btnRemove, new EventHandler(btnRemove_Click));

            SetAnchor(btnCancel, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(btnCancel, DialogResult.Cancel);
            SetLocation(btnCancel, new Point(391, 357));
            SetName(btnCancel, "btnCancel");
            SetSize(btnCancel, new Size(75, 25));
            SetTabIndex(btnCancel, 5);
            SetText(btnCancel, "Thoát");
            SetUseVisualStyleBackColor(btnCancel, true);

            SetAnchor(selectButton, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(selectButton, DialogResult.OK);
            SetEnabled(selectButton, false);
            SetLocation(selectButton, new Point(391, 326));
            SetName(selectButton, "btnSelect");
            SetSize(selectButton, new Size(75, 25));
            SetTabIndex(selectButton, 4);
            SetText(selectButton, "Chọn");
            SetUseVisualStyleBackColor(selectButton, true);
            SetVisible(selectButton, false);

            AddControl(GetControls(kryptonPanel1), selectButton);
            AddControl(GetControls(kryptonPanel1), lvImage);
            AddControl(GetControls(kryptonPanel1), btnCancel);
            AddControl(GetControls(kryptonPanel1), btnAddNew);
            AddControl(GetControls(kryptonPanel1), btnRemove);
            AddControl(GetControls(kryptonPanel1), btnReplace);
            SetDock(kryptonPanel1, DockStyle.Fill);
            SetLocation(kryptonPanel1, new Point(0, 0));
            SetName(kryptonPanel1, "kryptonPanel1");
            SetSize(kryptonPanel1, new Size(475, 391));
            SetTabIndex(kryptonPanel1, 0);

            SetAcceptButton(this, selectButton);
            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetCancelButton(this, btnCancel);
            SetClientSize(this, new Size(475, 391));
            AddControl(GetFormControls(this), panel1);
            AddControl(GetFormControls(this), kryptonPanel1);
            SetFormName(this, "ImageMg");
            SetShowIcon(this, false);
            SetShowInTaskbar(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetText(this, "Thư viện ảnh");
            AddFormClosing(this, new FormClosingEventHandler(ImageMg_FormClosing));
            ResumeControlLayout(panel1, false);
            PerformLayout5(panel1);
            EndInit9(pictureBox1);
            EndInit9(kryptonPanel1);
            ResumeControlLayout(kryptonPanel1, false);
            ResumeFormLayout(this, false);
        }

        /// <summary>
        /// Shows every stored icon (SIMAGE), grouped by its name as btnAddNew_Click groups new ones.
        /// </summary>
        public ImageLibraryForm()
        {
            // Must run first, because it creates lvImage and imageList1, which the loop fills.
            InitializeComponent();
            // Only rows with this STATUS value are listed; ordering by NAME means the first row of
            // each name decides its group's header text.
            foreach (System.Data.DataRow r in Config.Db.GetTable("SELECT * FROM SIMAGE WHERE STATUS = 30 ORDER BY NAME").Rows)
            {
                SIMAGERow row = new SIMAGERow(r);
                Image image = ElleTix.Utils.ConvertTo.Image(r["IMAGE"]);
                // Rows whose IMAGE cannot be turned into an image get no list item, so every item
                // has a thumbnail.
                if (image == null)
                {
                    continue;
                }
                string name = ElleTix.Utils.ConvertTo.String(GetRowName(row));
                // Groups are keyed by the lower-cased name, so "Arrow" and "arrow" share one
                // group, whose header keeps the casing of whichever row created it.
                ListViewGroup group = lvImage.Groups[name.ToLower()];
                if (group == null)
                {
                    group = new ListViewGroup(name.ToLower(), name);
                    lvImage.Groups.Add(group);
                }
                // The image index is the list's count before the Add below. For example, with 3
                // thumbnails loaded, the item gets index 3, and the image added next lands at
                // position 3.
                ListViewItem item = new ListViewItem("", imageList1.Images.Count);
                item.Tag = row;
                item.Group = group;
                imageList1.Images.Add(image);
                lvImage.Items.Add(item);
            }
            // Runs after the items are in place, so the base form's scaling applies to the
            // finished layout.
            ResizeByFactor();
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            SetFilter(dialog, "Pictures file (*.bmp, *.jpg, *.bmp, *.png, *.gif)|*.bmp;*.jpg;*.bmp;*.png;*.gif");
            // Several files can be picked at once; each file becomes a separate row.
            SetMultiselect(dialog, true);
            if (ShowFileDialog(dialog) != DialogResult.OK)
            {
                return;
            }
            List<Bitmap> bitmaps = new List<Bitmap>();
            string[] fileNames = (string[])GetFileNames(dialog);
            for (int index = 0; index < fileNames.Length; index++)
            {
                string fileName = fileNames[index];
                try
                {
                    // The using block disposes the loaded image, which Image.FromFile keeps tied
                    // to its file. Copying it into a new Bitmap first lets the icon outlive the
                    // file handle.
                    using (Image image = (Image)LoadImageFromFile(fileName))
                    {
                        Bitmap bitmap = new Bitmap(image);
                        // Any other size is stretched to exactly 16×16 without keeping the aspect
                        // ratio. For example, 32×16 becomes 16×16.
                        if (GetImageWidth(bitmap) != 16 || GetImageHeight(bitmap) != 16)
                        {
                            bitmap = new Bitmap((Image)bitmap, new Size(16, 16));
                        }
                        bitmaps.Add(bitmap);
                    }
                }
                catch
                {
                    // A file that fails to load is reported and skipped, and the remaining files
                    // are still processed.
                    ShowMessage(ConcatStrings("Lỗi, file [", fileName, "] không đúng định dạng"), "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Stops when no file loaded, so the naming dialog is never shown for an empty set.
            if (GetBitmapCount(bitmaps) == 0)
            {
                return;
            }
            // The user confirms the batch here, and on OK the one group name read from this dialog
            // is given to every new row.
            AddImagesDialog addDialog = new AddImagesDialog(bitmaps);
            if (ShowDialogForm(addDialog) != DialogResult.OK)
            {
                return;
            }
            foreach (Bitmap bitmap in bitmaps)
            {
                // Each bitmap is encoded as PNG in memory, and those bytes are what the row
                // stores.
                MemoryStream stream = new MemoryStream();
                SaveImage(bitmap, stream, GetPngFormat());
                byte[] buffer = (byte[])GetStreamBuffer(stream);
                CloseStream(stream);
                SIMAGERow row = new SIMAGERow();
                SetRowName(row, GetSelectedImages(addDialog));
                SetRowImage(row, buffer);
                UpdateRow(row);
                // The list item's Tag gets a row rebuilt from the ID rather than the row just
                // written.
                row = new SIMAGERow((string)GetRowId(row));
                // Uses the same lower-cased key as the constructor, so new icons join an existing
                // group when their names differ only in case.
                ListViewGroup group = (ListViewGroup)GetGroupByKey(GetGroups(lvImage), ToLowerText(GetRowName(row)));
                if (group == null)
                {
                    group = new ListViewGroup((string)ToLowerText(GetRowName(row)), (string)GetRowName(row));
                    AddGroupItem(GetGroups(lvImage), group);
                }
                // The same count-before-add indexing as in the constructor keeps the item and its
                // thumbnail aligned.
                ListViewItem item = new ListViewItem("", GetImageCount(GetThumbnailImages(imageList1)));
                SetItemTag(item, row);
                SetItemGroup(item, group);
                AddThumbnail(GetThumbnailImages(imageList1), bitmap);
                AddItem(GetItems(lvImage), item);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            if (ShowMessage("Bạn có muốn xóa ảnh đang chọn không?", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Walks the selection from last to first, because removing an item also drops it from
            // SelectedItems. Counting down keeps the lower indices still to be visited valid.
            for (int index = GetSelectedCount(GetSelectedItems(lvImage)) - 1; index >= 0; index--)
            {
                SIMAGERow selectedRow = GetItemTag(GetSelectedItem(GetSelectedItems(lvImage), index)) as SIMAGERow;
                // Deletes through a row built from the tagged row's ID.
                SIMAGERow row = new SIMAGERow((string)GetRowId(selectedRow));
                DeleteRow(row);
                // Only the list item goes. Its thumbnail stays in imageList1, so the ImageIndex
                // values of the other items still point at the right images.
                RemoveItem(GetItems(lvImage), GetSelectedItem(GetSelectedItems(lvImage), index));
            }
        }

        public string SelectedImageId()
        {
            // Returns an empty string when nothing is selected. When several items are selected,
            // only the first selected item's ID is returned.
            return (string)(GetSelectedCount(GetSelectedItems(lvImage)) == 0 ? "" : GetRowId(GetItemTag(GetSelectedItem(GetSelectedItems(lvImage), 0)) as SIMAGERow));
        }

        private void lvImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three buttons follow a single rule: they are enabled whenever at least one item
            // is selected. Enabling selectButton does not make it visible.
            SetEnabled(btnRemove, GetSelectedCount(GetSelectedItems(lvImage)) > 0);
            SetEnabled(btnReplace, GetSelectedCount(GetSelectedItems(lvImage)) > 0);
            SetEnabled(selectButton, GetSelectedCount(GetSelectedItems(lvImage)) > 0);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Unlike adding, only one file can be chosen.
            SetFilter(dialog, "Pictures file (*.bmp, *.jpg, *.bmp, *.png, *.gif)|*.bmp;*.jpg;*.bmp;*.png;*.gif");
            if (ShowFileDialog(dialog) != DialogResult.OK)
            {
                return;
            }
            // Any exception in this block, including a file that is not an image, ends the replace
            // with no message and no change.
            try
            {
                using (Image image = (Image)LoadImageFromFile(GetFileName(dialog)))
                {
                    Bitmap bitmap = new Bitmap(image);
                    // Applies the same 16×16 stretch as adding.
                    if (GetImageWidth(bitmap) != 16 || GetImageHeight(bitmap) != 16)
                    {
                        bitmap = new Bitmap((Image)bitmap, new Size(16, 16));
                    }
                    MemoryStream stream = new MemoryStream();
                    SaveImage(bitmap, stream, GetPngFormat());
                    byte[] buffer = (byte[])GetStreamBuffer(stream);
                    CloseStream(stream);
                    // The row to change comes from the focused item, which can differ from the
                    // selected items that enabled this button.
                    SIMAGERow focusedRow = GetItemTag(GetFocusedItem(lvImage)) as SIMAGERow;
                    SIMAGERow row = new SIMAGERow((string)GetRowId(focusedRow));
                    SetRowImage(row, buffer);
                    // The row keeps its ID and name; only the image bytes are rewritten.
                    UpdateRow(row);
                    // Overwrites the thumbnail at the item's existing index, so the list shows the
                    // new icon without being rebuilt.
                    SetThumbnail(GetThumbnailImages(imageList1), GetItemImageIndex(GetFocusedItem(lvImage)), bitmap);
                }
            }
            catch
            {
            }
        }

        private void ImageMg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Config.ResetImages runs only when the user closes the form or no reason is reported.
            // Other reasons, such as Windows shutting down or the application exiting, skip it.
            if (GetCloseReason(e) != CloseReason.UserClosing && GetCloseReason(e) != CloseReason.None)
            {
                return;
            }
            SaveSettings();
        }

        private void lvImage_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on empty space does nothing.
            if (GetItemAt2(lvImage, GetMouseX(e), GetMouseY(e)) == null)
            {
                return;
            }
            // When the form is not being used as a picker, selectButton stays hidden and a
            // double-click does nothing.
            if (!IsVisible(selectButton))
            {
                return;
            }
            // Acts like pressing the select button, whose OK DialogResult closes a modally shown
            // form with that result.
            ClickButton(selectButton);
        }

        /// <summary>
        /// The helpers from here to the end of the class are thin wrappers: each casts its object
        /// arguments to the concrete type and makes a single property or method call. A wrong
        /// argument type throws InvalidCastException.
        /// </summary>
        internal static void DisposeObject(object c) { ((IDisposable)c).Dispose(); }
        internal static void SuspendControlLayout(object c) { ((Control)c).SuspendLayout(); }
        internal static void BeginInit8(object c) { ((System.ComponentModel.ISupportInitialize)c).BeginInit(); }
        internal static void SuspendFormLayout(object c) { ((Control)c).SuspendLayout(); }
        internal static void SetAutoSize(object c, bool e) { ((Control)c).AutoSize = e; }
        internal static void SetFont(object c, object e) { ((Control)c).Font = (Font)e; }
        internal static void SetLocation(object c, Point e) { ((Control)c).Location = e; }
        internal static void SetName(object c, object e) { ((Control)c).Name = (string)e; }
        internal static void SetSize(object c, Size e) { ((Control)c).Size = e; }
        internal static void SetTabIndex(object c, int e) { ((Control)c).TabIndex = e; }
        internal static void SetText(object c, object e) { ((Control)c).Text = (string)e; }
        internal static Color GetWhiteColor() { return Color.White; }
        internal static void SetBackColor(object c, Color e) { ((Control)c).BackColor = e; }
        internal static object GetControls(object c) { return ((Control)c).Controls; }
        internal static void AddControl(object c, object e) { ((Control.ControlCollection)c).Add((Control)e); }
        internal static void SetDock(object c, DockStyle e) { ((Control)c).Dock = e; }
        internal static object GetResourceObject(object c, object e) { return ((System.Resources.ResourceManager)c).GetObject((string)e); }
        internal static void SetImage(object c, object e) { ((PictureBox)c).Image = (Image)e; }
        internal static void SetSizeMode(object c, PictureBoxSizeMode e) { ((PictureBox)c).SizeMode = e; }
        internal static void SetPictureTabIndex(object c, int e) { ((PictureBox)c).TabIndex = e; }
        internal static void SetTabStop(object c, bool e) { ((PictureBox)c).TabStop = e; }
        internal static void SetAnchor(object c, AnchorStyles e) { ((Control)c).Anchor = e; }
        internal static void SetFullRowSelect(object c, bool e) { ((ListView)c).FullRowSelect = e; }
        internal static void SetHideSelection(object c, bool e) { ((ListView)c).HideSelection = e; }
        internal static void SetLargeImageList(object c, object e) { ((ListView)c).LargeImageList = (ImageList)e; }
        internal static void SetSmallImageList(object c, object e) { ((ListView)c).SmallImageList = (ImageList)e; }
        internal static void SetUseCompatibleStateImageBehavior(object c, bool e) { ((ListView)c).UseCompatibleStateImageBehavior = e; }
        internal static void SetView(object c, View e) { ((ListView)c).View = e; }
        internal static void AddMouseDoubleClick(object c, object e) { ((Control)c).MouseDoubleClick += (MouseEventHandler)e; }
        internal static void AddSelectedIndexChanged(object c, object e) { ((ListView)c).SelectedIndexChanged += (EventHandler)e; }
        internal static void SetColorDepth(object c, ColorDepth e) { ((ImageList)c).ColorDepth = e; }
        internal static void SetImageSize(object c, Size e) { ((ImageList)c).ImageSize = e; }
        internal static Color GetTransparentColor() { return Color.Transparent; }
        internal static void SetTransparentColor(object c, Color e) { ((ImageList)c).TransparentColor = e; }
        internal static void SetUseVisualStyleBackColor(object c, bool e) { ((ButtonBase)c).UseVisualStyleBackColor = e; }
        internal static void AddClick(object c, object e) { ((Control)c).Click += (EventHandler)e; }
        internal static void SetEnabled(object c, bool e) { ((Control)c).Enabled = e; }
        internal static void SetDialogResult(object c, DialogResult e) { ((Button)c).DialogResult = e; }
        internal static void SetVisible(object c, bool e) { ((Control)c).Visible = e; }
        internal static void SetAcceptButton(object c, object e) { ((Form)c).AcceptButton = (IButtonControl)e; }
        internal static void SetAutoScaleDimensions(object c, SizeF e) { ((ContainerControl)c).AutoScaleDimensions = e; }
        internal static void SetAutoScaleMode(object c, AutoScaleMode e) { ((ContainerControl)c).AutoScaleMode = e; }
        internal static void SetCancelButton(object c, object e) { ((Form)c).CancelButton = (IButtonControl)e; }
        internal static void SetClientSize(object c, Size e) { ((Form)c).ClientSize = e; }
        internal static object GetFormControls(object c) { return ((Control)c).Controls; }
        internal static void SetFormName(object c, object e) { ((Control)c).Name = (string)e; }
        internal static void SetShowIcon(object c, bool e) { ((Form)c).ShowIcon = e; }
        internal static void SetShowInTaskbar(object c, bool e) { ((Form)c).ShowInTaskbar = e; }
        internal static void SetStartPosition(object c, FormStartPosition e) { ((Form)c).StartPosition = e; }
        internal static void AddFormClosing(object c, object e) { ((Form)c).FormClosing += (FormClosingEventHandler)e; }
        internal static void ResumeControlLayout(object c, bool e) { ((Control)c).ResumeLayout(e); }
        internal static void PerformLayout5(object c) { ((Control)c).PerformLayout(); }
        internal static void EndInit9(object c) { ((System.ComponentModel.ISupportInitialize)c).EndInit(); }
        internal static void ResumeFormLayout(object c, bool e) { ((Control)c).ResumeLayout(e); }
        /// <summary>
        /// Passes both strings straight to DbUtils.Select and returns its result unchanged.
        /// </summary>
        internal static object SelectData(object c, object e) { return DbUtils.Select((string)c, (string)e); }
        internal static object GetRows(object c) { return ((System.Data.DataTable)c).Rows; }
        internal static object GetRowsEnumerator(object c) { return ((System.Data.InternalDataCollectionBase)c).GetEnumerator(); }
        internal static object GetCurrent(object c) { return ((System.Collections.IEnumerator)c).Current; }
        internal static object GetImageBytes(object c) { return ((SIMAGERow)c).IMAGE; }
        internal static void WriteBytes(object c, object e, int g, int i) { ((Stream)c).Write((byte[])e, g, i); }
        internal static object ImageFromStream(object c) { return Image.FromStream((Stream)c); }
        internal static object GetGroups(object c) { return ((ListView)c).Groups; }
        internal static object GetRowName(object c) { return ((SIMAGERow)c).NAME; }
        internal static object ToLowerText(object c) { return ((string)c).ToLower(); }
        /// <summary>
        /// Looks up a group by its key through the collection's string indexer; the callers above
        /// handle a null result by creating the group.
        /// </summary>
        internal static object GetGroupByKey(object c, object e) { return ((ListViewGroupCollection)c)[(string)e]; }
        internal static object AddGroup(object c, object e, object g) { return ((ListViewGroupCollection)c).Add((string)e, (string)g); }
        internal static object GetThumbnailImages(object c) { return ((ImageList)c).Images; }
        internal static int GetImageCount(object c) { return ((ImageList.ImageCollection)c).Count; }
        internal static void AddThumbnail(object c, object e) { ((ImageList.ImageCollection)c).Add((Image)e); }
        internal static void SetItemTag(object c, object e) { ((ListViewItem)c).Tag = e; }
        internal static object GetItems(object c) { return ((ListView)c).Items; }
        internal static object AddItem(object c, object e) { return ((ListView.ListViewItemCollection)c).Add((ListViewItem)e); }
        internal static bool MoveNext6(object c) { return ((System.Collections.IEnumerator)c).MoveNext(); }
        internal static void ResizeFormByFactor(object c) { ((No1Form)c).ResizeByFactor(); }
        internal static void SetFilter(object c, object e) { ((FileDialog)c).Filter = (string)e; }
        internal static void SetMultiselect(object c, bool e) { ((OpenFileDialog)c).Multiselect = e; }
        internal static DialogResult ShowFileDialog(object c) { return ((CommonDialog)c).ShowDialog(); }
        internal static object GetFileNames(object c) { return ((FileDialog)c).FileNames; }
        internal static object LoadImageFromFile(object c) { return Image.FromFile((string)c); }
        internal static int GetImageWidth(object c) { return ((Image)c).Width; }
        internal static int GetImageHeight(object c) { return ((Image)c).Height; }
        internal static object ConcatStrings(object c, object e, object g) { return string.Concat((string)c, (string)e, (string)g); }
        internal static DialogResult ShowMessage(object c, object e, MessageBoxButtons g, MessageBoxIcon i) { return MessageBox.Show((string)c, (string)e, g, i); }
        internal static int GetBitmapCount(object c) { return ((List<Bitmap>)c).Count; }
        internal static DialogResult ShowDialogForm(object c) { return ((Form)c).ShowDialog(); }
        internal static object GetPngFormat() { return System.Drawing.Imaging.ImageFormat.Png; }
        internal static void SaveImage(object c, object e, object g) { ((Image)c).Save((Stream)e, (System.Drawing.Imaging.ImageFormat)g); }
        /// <summary>
        /// Returns the stream's underlying array, not a trimmed copy.
        /// </summary>
        internal static object GetStreamBuffer(object c) { return ((MemoryStream)c).GetBuffer(); }
        internal static void CloseStream(object c) { ((Stream)c).Close(); }
        internal static object GetSelectedImages(object c) { return ((AddImagesDialog)c).GetSelectedGroup(); }
        internal static void SetRowName(object c, object e) { ((SIMAGERow)c).NAME = (string)e; }
        internal static void SetRowImage(object c, object e) { ((SIMAGERow)c).IMAGE = (byte[])e; }
        internal static void UpdateRow(object c) { ((ElleTix.Db.BaseRow<SIMAGEInfo>)c).Update(); }
        internal static object GetRowId(object c) { return ((SIMAGERow)c).ID; }
        internal static int AddGroupItem(object c, object e) { return ((ListViewGroupCollection)c).Add((ListViewGroup)e); }
        internal static void SetItemGroup(object c, object e) { ((ListViewItem)c).Group = (ListViewGroup)e; }
        internal static object GetSelectedItems(object c) { return ((ListView)c).SelectedItems; }
        internal static int GetSelectedCount(object c) { return ((ListView.SelectedListViewItemCollection)c).Count; }
        internal static object GetSelectedItem(object c, int e) { return ((ListView.SelectedListViewItemCollection)c)[e]; }
        internal static object GetItemTag(object c) { return ((ListViewItem)c).Tag; }
        internal static void DeleteRow(object c) { ((ElleTix.Db.BaseRow<SIMAGEInfo>)c).Delete(); }
        internal static void RemoveItem(object c, object e) { ((ListView.ListViewItemCollection)c).Remove((ListViewItem)e); }
        internal static object GetFileName(object c) { return ((FileDialog)c).FileName; }
        internal static object GetFocusedItem(object c) { return ((ListView)c).FocusedItem; }
        internal static int GetItemImageIndex(object c) { return ((ListViewItem)c).ImageIndex; }
        /// <summary>
        /// Replaces the image at an existing position, leaving the count and every other index
        /// unchanged.
        /// </summary>
        internal static void SetThumbnail(object c, int e, object g) { ((ImageList.ImageCollection)c)[e] = (Image)g; }
        internal static CloseReason GetCloseReason(object c) { return ((FormClosingEventArgs)c).CloseReason; }
        /// <summary>
        /// Despite its name, this only calls Config.ResetImages.
        /// </summary>
        internal static void SaveSettings() { Config.ResetImages(); }
        internal static int GetMouseX(object c) { return ((MouseEventArgs)c).X; }
        internal static int GetMouseY(object c) { return ((MouseEventArgs)c).Y; }
        internal static object GetItemAt2(object c, int e, int g) { return ((ListView)c).GetItemAt(e, g); }
        internal static bool IsVisible(object c) { return ((Control)c).Visible; }
        /// <summary>
        /// PerformClick raises the button's Click event as though it were pressed, including
        /// applying its DialogResult to the form.
        /// </summary>
        internal static void ClickButton(object c) { ((Button)c).PerformClick(); }
    }
}
