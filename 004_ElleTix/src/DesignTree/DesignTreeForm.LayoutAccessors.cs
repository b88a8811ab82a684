/*
 * Opens a stored form layout in a page, and provides a set of static wrappers that each cast an
 * object argument to a concrete WinForms, Krypton, ADO.NET or application type and then do one
 * thing: set a property, subscribe an event, call a collection method or read a value. LoadDesign
 * is the only instance member here: it turns a tree node into an SFORMRow, picks the touch or
 * standard layout bytes, wraps them in an XMLDesign bound to this form's contextId, and opens a
 * page for it. Every wrapper carries NoInlining, so the JIT keeps each one as a separate call.
 * Callers must respect the pairing these APIs need: BeginInitObject before EndInitObject, and each
 * Suspend call before a matching Resume call. Any wrong argument type fails at the cast with
 * InvalidCastException rather than inside the target API.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Sys.Framework;
using ElleTix.Sys.Framework.Designer;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DesignTree;
internal partial class DesignTreeForm : No1Form
{
    /// <summary>
    /// Uses the node's Name as the key for a new SFORMRow and chooses the touch layout when
    /// MiraRix.TouchMode is set. It hands the bytes, that same key and this form's contextId to
    /// XMLDesign, then opens a page titled with the row's NAME rather than the node's text or name.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadDesign(TreeNode node)
    {
        string str;
        SFORMRow row;
        XMLDesign design;
        object text;
        // The key comes from TreeNode.Name, not Text, so a node created without a Name yields
        // whatever row SFORMRow resolves for that value.
        str = (string) GetNodeName(node);
        row = new SFORMRow(str);
        if (MiraRix.TouchMode)
        {
            text = GetFormTsLayout(row);
        }
        else
        {
            text = GetFormLayout(row);
        }
        // The layout object is cast to byte[], so a layout of any other type throws
        // InvalidCastException here, while a null reference passes the cast unchanged into
        // XMLDesign.
        design = new XMLDesign((byte[]) text, "", str, this.contextId);
        this.OpenPage(((string) GetRowName(row)), design, true);
    }

    /// <summary>
    /// Casting a non-disposable object throws InvalidCastException; a null target passes the cast
    /// and then throws NullReferenceException on the Dispose call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeObject(object target)
    {
        ((IDisposable) target).Dispose();
    }

    /// <summary>
    /// Reaches the protected Dispose(bool) of the form; under the standard dispose pattern, true
    /// means managed resources are released as well.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeForm(object target, bool value)
    {
        ((DesignTreeForm) target).Dispose(value);
    }

    /// <summary>
    /// Returns a constant; NoInlining keeps it a real call instead of a literal folded into the
    /// caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysTrue()
    {
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AlwaysFalse()
    {
        return false;
    }

    /// <summary>
    /// Resolves a runtime type handle, such as the one behind a typeof expression, to its Type
    /// object.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
    {
        return Type.GetTypeFromHandle(handle);
    }

    /// <summary>
    /// Components implementing ISupportInitialize defer their property handling until the matching
    /// EndInitObject call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void BeginInitObject(object target)
    {
        ((ISupportInitialize) target).BeginInit();
    }

    /// <summary>
    /// Suspend calls nest, so each one must be matched by a ResumeControlLayout call before layout
    /// runs again for this control.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SuspendControlLayout(object target)
    {
        ((Control) target).SuspendLayout();
    }

    /// <summary>
    /// Same operation as SuspendControlLayout, and under the same pairing rule.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SuspendControlLayoutSecond(object target)
    {
        ((Control) target).SuspendLayout();
    }

    /// <summary>
    /// ResourceManager.GetObject looks the name up for the current UI culture and returns null when
    /// no resource has that name.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetResourceObject(object target, object value)
    {
        return ((ResourceManager) target).GetObject((string) value);
    }

    /// <summary>
    /// Assigning ImageStream replaces the list's images with those in the streamer. This must come
    /// before SetImageKeyName, which indexes into the images it loads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageStream(object target, object value)
    {
        ((ImageList) target).ImageStream = (ImageListStreamer) value;
    }

    /// <summary>
    /// Color.Transparent has alpha zero; its value is passed to SetTransparentColor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetTransparentColor()
    {
        return Color.Transparent;
    }

    /// <summary>
    /// Pixels of this color in the list's images are drawn as transparent.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTransparentColor(object target, Color value)
    {
        ((ImageList) target).TransparentColor = value;
    }

    /// <summary>
    /// Returns the ImageCollection as object, which is the target SetImageKeyName expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetImages(object target)
    {
        return ((ImageList) target).Images;
    }

    /// <summary>
    /// Names the image at an existing index; an index past the end of the collection throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImageKeyName(object target, int index, object key)
    {
        ((ImageList.ImageCollection) target).SetKeyName(index, (string) key);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDock(object target, DockStyle value)
    {
        ((Control) target).Dock = value;
    }

    /// <summary>
    /// Default image index for nodes that set none of their own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTreeViewImageIndex(object target, int value)
    {
        ((TreeView) target).ImageIndex = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTreeViewImageList(object target, object value)
    {
        ((TreeView) target).ImageList = (ImageList) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTreeViewItemHeight(object target, int value)
    {
        ((TreeView) target).ItemHeight = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLocation(object target, Point value)
    {
        ((Control) target).Location = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlName(object target, object value)
    {
        ((Control) target).Name = (string) value;
    }

    /// <summary>
    /// Per-node image index that overrides the tree's default from SetTreeViewImageIndex.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNodeImageIndex(object target, int value)
    {
        ((TreeNode) target).ImageIndex = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNodeName(object target, object value)
    {
        ((TreeNode) target).Name = (string) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNodeSelectedImageIndex(object target, int value)
    {
        ((TreeNode) target).SelectedImageIndex = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNodeText(object target, object value)
    {
        ((TreeNode) target).Text = (string) value;
    }

    /// <summary>
    /// The returned TreeNodeCollection is the target for AddTreeNodeRange, GetNodeCount, the
    /// enumerator, index, add and remove wrappers below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTreeNodes(object target)
    {
        return ((TreeView) target).Nodes;
    }

    /// <summary>
    /// Requires a TreeNode[] array, and adds the nodes in array order after any existing root
    /// nodes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddTreeNodeRange(object target, object value)
    {
        ((TreeNodeCollection) target).AddRange((TreeNode[]) value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTreeViewSelectedImageIndex(object target, int value)
    {
        ((TreeView) target).SelectedImageIndex = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSize(object target, Size value)
    {
        ((Control) target).Size = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTabIndex(object target, int value)
    {
        ((Control) target).TabIndex = value;
    }

    /// <summary>
    /// Handlers receive TreeNodeMouseClickEventArgs, whose node GetClickedNode reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddNodeDoubleClickHandler(object target, object value)
    {
        ((TreeView) target).NodeMouseDoubleClick += (TreeNodeMouseClickEventHandler) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddMouseUpHandler(object target, object value)
    {
        ((Control) target).MouseUp += (MouseEventHandler) value;
    }

    /// <summary>
    /// Returns the navigator's button settings object, which is the target SetButtonDisplayLogic
    /// casts to NavigatorButton.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNavigatorButton(object target)
    {
        return ((KryptonNavigator) target).Button;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetButtonDisplayLogic(object target, ButtonDisplayLogic value)
    {
        ((NavigatorButton) target).ButtonDisplayLogic = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNavigatorName(object target, object value)
    {
        ((KryptonNavigator) target).Name = (string) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlText(object target, object value)
    {
        ((Control) target).Text = (string) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFont(object target, object value)
    {
        ((Control) target).Font = (Font) value;
    }

    /// <summary>
    /// Returns the strip's ToolStripItemCollection for AddToolStripItemRange.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetToolStripItems(object target)
    {
        return ((ToolStrip) target).Items;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddToolStripItemRange(object target, object value)
    {
        ((ToolStripItemCollection) target).AddRange((ToolStripItem[]) value);
    }

    /// <summary>
    /// Opening takes a CancelEventHandler, so a handler can set Cancel to keep the drop-down from
    /// opening.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddOpeningHandler(object target, object value)
    {
        ((ToolStripDropDown) target).Opening += (CancelEventHandler) value;
    }

    /// <summary>
    /// Submenu item collection of a drop-down item; items are added to it through
    /// AddToolStripItemRange.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDropDownItems(object target)
    {
        return ((ToolStripDropDownItem) target).DropDownItems;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemName(object target, object value)
    {
        ((ToolStripItem) target).Name = (string) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemSize(object target, Size value)
    {
        ((ToolStripItem) target).Size = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemText(object target, object value)
    {
        ((ToolStripItem) target).Text = (string) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddClickHandler(object target, object value)
    {
        ((ToolStripItem) target).Click += (EventHandler) value;
    }

    /// <summary>
    /// Reads an image from ElleTix.Sys.Properties.Resources; GetSecondResource, GetThirdResource
    /// and GetFourthResource read the same class through its methods, while GetCopyImage and
    /// GetRefreshImage read properties.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFirstResource()
    {
        return ElleTix.Sys.Properties.Resources.FirstImage();
    }

    /// <summary>
    /// Casts to Image, so any resource passed here must be an Image or null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemImage(object target, object value)
    {
        ((ToolStripItem) target).Image = (Image) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSecondResource()
    {
        return ElleTix.Sys.Properties.Resources.SecondImage();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolStripItemEnabled(object target, bool value)
    {
        ((ToolStripItem) target).Enabled = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCopyImage()
    {
        return ElleTix.Sys.Properties.Resources.Copy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetThirdResource()
    {
        return ElleTix.Sys.Properties.Resources.ThirdImage();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFourthResource()
    {
        return ElleTix.Sys.Properties.Resources.FourthImage();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRefreshImage()
    {
        return ElleTix.Sys.Properties.Resources.Refresh;
    }

    /// <summary>
    /// Identical to GetFormControls; both return the child ControlCollection that AddControl adds
    /// to.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControls(object target)
    {
        return ((Control) target).Controls;
    }

    /// <summary>
    /// Adding a control that already has another parent moves it to this collection.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddControl(object target, object value)
    {
        ((Control.ControlCollection) target).Add((Control) value);
    }

    /// <summary>
    /// The CollapsibleSplitter setters below each assign one of that type's properties as given,
    /// with no checks of their own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAnimationDelay(object target, int value)
    {
        ((CollapsibleSplitter) target).AnimationDelay = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAnimationStep(object target, int value)
    {
        ((CollapsibleSplitter) target).AnimationStep = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBackColor(object target, Color value)
    {
        ((Control) target).BackColor = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBorderStyle3D(object target, Border3DStyle value)
    {
        ((CollapsibleSplitter) target).BorderStyle3D = value;
    }

    /// <summary>
    /// Sets the control the splitter collapses or restores.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlToHide(object target, object value)
    {
        ((CollapsibleSplitter) target).ControlToHide = (Control) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetExpandParentForm(object target, bool value)
    {
        ((CollapsibleSplitter) target).ExpandParentForm = value;
    }

    /// <summary>
    /// Casts to Splitter rather than CollapsibleSplitter, unlike the neighbouring splitter setters.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTabStop(object target, bool value)
    {
        ((Splitter) target).TabStop = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetUseAnimations(object target, bool value)
    {
        ((CollapsibleSplitter) target).UseAnimations = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVisualStyle(object target, VisualStyles value)
    {
        ((CollapsibleSplitter) target).VisualStyle = value;
    }

    /// <summary>
    /// WinForms scales the form by the ratio between these design dimensions and the current ones,
    /// using the unit chosen by SetAutoScaleMode.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAutoScaleDimensions(object target, SizeF value)
    {
        ((ContainerControl) target).AutoScaleDimensions = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAutoScaleMode(object target, AutoScaleMode value)
    {
        ((ContainerControl) target).AutoScaleMode = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetClientSize(object target, Size value)
    {
        ((Form) target).ClientSize = value;
    }

    /// <summary>
    /// Same operation as GetControls, kept for the form itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFormControls(object target)
    {
        return ((Control) target).Controls;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetIcon(object target, object value)
    {
        ((Form) target).Icon = (Icon) value;
    }

    /// <summary>
    /// Same assignment as SetControlName.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlIdentifier(object target, object value)
    {
        ((Control) target).Name = (string) value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetStartPosition(object target, FormStartPosition value)
    {
        ((Form) target).StartPosition = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetWindowState(object target, FormWindowState value)
    {
        ((Form) target).WindowState = value;
    }

    /// <summary>
    /// Ends the initialization begun by BeginInitObject, and must run once for each of those calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void EndInitObject(object target)
    {
        ((ISupportInitialize) target).EndInit();
    }

    /// <summary>
    /// Resumes layout after a suspend; passing true also runs any pending layout at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeControlLayout(object target, bool value)
    {
        ((Control) target).ResumeLayout(value);
    }

    /// <summary>
    /// Same operation as ResumeControlLayout, and each call pairs with one suspend call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeControlLayoutSecond(object target, bool value)
    {
        ((Control) target).ResumeLayout(value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RunStartupInitialization()
    {
        Startup.StartupHelper.Initialize();
    }

    /// <summary>
    /// Count of the nodes at this level only; nodes nested below them are not counted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetNodeCount(object target)
    {
        return ((TreeNodeCollection) target).Count;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVisible(object target, bool value)
    {
        ((Control) target).Visible = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsDesignFeatureEnabled()
    {
        return MiraRix.DesignFeatureEnabled();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEnabled(object target, bool value)
    {
        ((Control) target).Enabled = value;
    }

    /// <summary>
    /// Fills the array from the static data embedded for the field behind the handle, so the
    /// array's element type and length must fit that data.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeArrayFromField(object target, RuntimeFieldHandle value)
    {
        RuntimeHelpers.InitializeArray((Array) target, value);
    }

    /// <summary>
    /// Enumeration follows IEnumerator: call MoveToNextItem first, read GetCurrentItem only while
    /// it returned true, and stop at false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTreeNodeEnumerator(object target)
    {
        return ((TreeNodeCollection) target).GetEnumerator();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCurrentItem(object target)
    {
        return ((System.Collections.IEnumerator) target).Current;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool MoveToNextItem(object target)
    {
        return ((System.Collections.IEnumerator) target).MoveNext();
    }

    /// <summary>
    /// Supplies the key LoadDesign uses to build its SFORMRow.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNodeName(object target)
    {
        return ((TreeNode) target).Name;
    }

    /// <summary>
    /// Uses string equality, which compares characters ordinally and accepts nulls: null against
    /// null is true and null against "a" is false. A non-string argument throws at the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool AreStringsEqual(object target, object value)
    {
        return ((string) target) == ((string) value);
    }

    /// <summary>
    /// Removes the node from this collection and from the tree.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RemoveTreeNode(object target, object value)
    {
        ((TreeNodeCollection) target).Remove((TreeNode) value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDatabaseTable(object target, object value)
    {
        return ((Database) target).GetTable((string) value);
    }

    /// <summary>
    /// The returned DataRowCollection derives from InternalDataCollectionBase, which is the type
    /// GetCollectionEnumerator casts to.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTableRows(object target)
    {
        return ((DataTable) target).Rows;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCollectionEnumerator(object target)
    {
        return ((InternalDataCollectionBase) target).GetEnumerator();
    }

    /// <summary>
    /// Indexer by position; an index outside 0 to Count minus 1 throws ArgumentOutOfRangeException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNodeAt3(object target, int value)
    {
        return ((TreeNodeCollection) target)[value];
    }

    /// <summary>
    /// Row name, which LoadDesign uses as the page title.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRowName(object target)
    {
        return ((SFORMRow) target).NAME;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRowId(object target)
    {
        return ((SFORMRow) target).ID;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetChildNodes(object target)
    {
        return ((TreeNode) target).Nodes;
    }

    /// <summary>
    /// Appends the node and returns its index in this collection; for a collection with 3 nodes the
    /// result is 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int AddTreeNode(object target, object value)
    {
        return ((TreeNodeCollection) target).Add((TreeNode) value);
    }

    /// <summary>
    /// Expands this node and every node beneath it, not only its direct children.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ExpandAllNodes(object target)
    {
        ((TreeNode) target).ExpandAll();
    }

    /// <summary>
    /// Returns the row's TABLETYPE as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetTableType(object target)
    {
        return ((STABLEDESCRow) target).TABLETYPE;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTableDescription(object target)
    {
        return ((STABLEDESCRow) target).DESCRIPTION;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTableId(object target)
    {
        return ((STABLEDESCRow) target).ID;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetClickedNode(object target)
    {
        return ((TreeNodeMouseClickEventArgs) target).Node;
    }

    /// <summary>
    /// Shows the form modally, blocks until it closes and returns its DialogResult.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DialogResult ShowDialogResult(object target)
    {
        return ((Form) target).ShowDialog();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetOwnerForm(object target, object value)
    {
        ((Form) target).Owner = (Form) value;
    }

    /// <summary>
    /// Shows the control without blocking, unlike ShowDialogResult.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ShowControl(object target)
    {
        ((Control) target).Show();
    }

    /// <summary>
    /// Assigns the source object to the tree table's Table property as given; loading it is the
    /// separate LoadTreeTableData call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTreeTableSource(object target, object value)
    {
        ((No1TreeTable) target).Table = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void LoadTreeTableData(object target)
    {
        ((No1TreeTable) target).LoadData();
    }

    /// <summary>
    /// Parent is null for root-level nodes, so callers walking upward stop on null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetParentNode(object target)
    {
        return ((TreeNode) target).Parent;
    }

    /// <summary>
    /// Page collection of the navigator, where the pages opened for designs are kept.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNavigatorPages(object target)
    {
        return ((KryptonNavigator) target).Pages;
    }
}
