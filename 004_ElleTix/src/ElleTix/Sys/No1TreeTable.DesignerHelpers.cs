/*
 * Static helpers that each take loosely typed `object` arguments, cast them to a specific Windows
 * Forms type and do a single action. The actions are hooking up an event, filling or naming tool
 * strip items, loading a stored image, configuring an image list, or setting scaling and resuming
 * layout. NoInlining keeps each helper a separate call. The file also declares the delegate
 * signatures the tree table raises, and a TreeNode subclass that carries a free payload object.
 */
using ElleTix.Db;
using ElleTix.Sys.Ts;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public partial class No1TreeTable : UserControl, ISupportInitialize, IManagement, IRefreshable
    {
        /// <summary>
        /// Hands a subscriber the menu about to open together with the node, its DataRow, its ID
        /// string and its item type, so the subscriber can adjust the menu for that node.
        /// </summary>
        public delegate void OnContextMenuShowingHandler(ContextMenuStrip menu, TreeNode node, DataRow r, string ID, TreeItemType type);
        public delegate void OnFocusedNodeChangedHandler(TreeNode node, DataRow r, string ID, TreeItemType type);
        public delegate void OnEditFormCreatedHandler(object EditForm, string ID);
        /// <summary>
        /// Because `cancel` is passed by ref, a handler can write a new value that the raising code
        /// reads back after the call; `permanent` is supplied by the raiser.
        /// </summary>
        public delegate void OnDeletingHandler(string ID, ref bool cancel, bool permanent);
        public delegate void OnDeletedHandler(string ID);
        public delegate void OnCustomNodeHandler();
        /// <summary>
        /// Takes one CustomInsertDataArgs object instead of separate parameters, so every piece of
        /// data for the call travels in that object.
        /// </summary>
        public delegate void CustomInsertDataHandler(CustomInsertDataArgs e);

        /// <summary>
        /// Every Subscribe helper below follows the same pattern: a direct cast of both arguments,
        /// then `+=`. A control of the wrong type, or a handler delegate of a different type,
        /// throws InvalidCastException. A null control passes the cast and then fails when the
        /// event is accessed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeAfterLabelEdit(object control, object handler)
        {
            ((TreeView)control).AfterLabelEdit += (NodeLabelEditEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeMouseUp(object control, object handler)
        {
            ((Control)control).MouseUp += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeDragDrop(object control, object handler)
        {
            ((Control)control).DragDrop += (DragEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeAfterSelect(object control, object handler)
        {
            ((TreeView)control).AfterSelect += (TreeViewEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeMouseMove(object control, object handler)
        {
            ((Control)control).MouseMove += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeMouseDown(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeKeyPress(object control, object handler)
        {
            ((Control)control).KeyPress += (KeyPressEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeBeforeLabelEdit(object control, object handler)
        {
            ((TreeView)control).BeforeLabelEdit += (NodeLabelEditEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeDragOver(object control, object handler)
        {
            ((Control)control).DragOver += (DragEventHandler)handler;
        }

        /// <summary>
        /// Returns the tool strip's own live Items collection typed as object, so items added
        /// through it appear on that strip; callers cast it back or pass it to AddToolStripItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// `collection` must be a ToolStripItemCollection, such as the result of GetToolStripItems
        /// or GetDropDownItems, and `items` must be a ToolStripItem array; AddRange appends them in
        /// array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object collection, object items)
        {
            ((ToolStripItemCollection)collection).AddRange((ToolStripItem[])items);
        }

        /// <summary>
        /// Opening uses a CancelEventHandler, so the subscribed handler can set Cancel to keep the
        /// drop-down from showing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeOpening(object dropDown, object handler)
        {
            ((ToolStripDropDown)dropDown).Opening += (CancelEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object item)
        {
            return ((ToolStripDropDownItem)item).DropDownItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        /// <summary>
        /// Each Get…Resource helper reads one image from Properties.Resources, either through a
        /// property or through a method call on that class, and returns it unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetPrimaryResource()
        {
            return Properties.Resources.Add;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SubscribeClick(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetSecondaryResource()
        {
            return Properties.Resources.AddSeparatorImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetTertiaryResource()
        {
            return Properties.Resources.AddFolderImage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetQuaternaryResource()
        {
            // Calls the resources member `E9Q9TZno5q` as named and returns its image.
            return Properties.Resources.E9Q9TZno5q();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuItemCheckState(object item, CheckState state)
        {
            ((ToolStripMenuItem)item).CheckState = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetQuinaryResource()
        {
            return Properties.Resources.Refresh;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetCopyResource()
        {
            return Properties.Resources.Copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetSenaryResource()
        {
            return Properties.Resources.Delete;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetUndoResource()
        {
            return Properties.Resources.Undo;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the given name, so callers
        /// receive null rather than an exception in that case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }

        /// <summary>
        /// Assigning ImageStream replaces the image list's contents with the images serialized in
        /// the streamer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageListStreamer(object imageList, object streamer)
        {
            ((ImageList)imageList).ImageStream = (ImageListStreamer)streamer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Pixels of this color are drawn transparent; when paired with GetTransparentColor, the
        /// value passed is Color.Transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageListTransparentColor(object imageList, Color color)
        {
            ((ImageList)imageList).TransparentColor = color;
        }

        /// <summary>
        /// `index` must refer to an image already in the collection, so this runs after the images
        /// are loaded, e.g. after SetImageListStreamer; the key lets the image be looked up by name
        /// instead of position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageKeyName(object images, int index, object name)
        {
            ((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetSeptenaryResource()
        {
            return Properties.Resources.MoveUp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetOctonaryResource()
        {
            return Properties.Resources.Why9xR2SiQ();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Image GetNonaryResource()
        {
            return Properties.Resources.MoveDown;
        }

        /// <summary>
        /// WinForms scales a container by the ratio of its current dimensions to the stored ones.
        /// For example, with stored 6×13 and a current font measuring 8×16, widths grow by 8/6 ≈
        /// 1.33 and heights by 16/13 ≈ 1.23.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        /// <summary>
        /// The mode decides what the current dimensions are measured from, such as the font or the
        /// screen DPI, for comparison with the values set by SetAutoScaleDimensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// ResumeLayout re-enables layout that an earlier SuspendLayout paused; passing true also
        /// runs the pending layout immediately, while false only lifts the suspension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Has the same body as ResumeControlLayout; both resume layout on the control they are
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutNested(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}

namespace TreeNodes
{
    /// <summary>
    /// A tree node whose image and selected image are set to the same index, so its icon does not
    /// change when the node is selected.
    /// </summary>
    internal class CustomTreeNode : System.Windows.Forms.TreeNode
    {
        /// <summary>
        /// Passing `imageIndex` twice to the base constructor sets both ImageIndex and
        /// SelectedImageIndex; the index points into the owning TreeView's ImageList.
        /// </summary>
        public CustomTreeNode(string text, int imageIndex)
            : base(text, imageIndex, imageIndex)
        {
        }

        /// <summary>
        /// Holds any object the caller attaches to the node; it stays null until assigned, so
        /// readers must check it and cast it to the type they expect.
        /// </summary>
        public object NodeData;
    }
}
