/*
 * Opens a tree node's stored form layout as a design page, and supplies many static helpers that
 * take loosely typed object arguments, cast them to Windows Forms, Krypton Navigator, splitter or
 * data-row types, and make one member access. Most helpers do only the cast and that single
 * access. A wrong argument type therefore fails with InvalidCastException at the cast, and a null
 * object fails with NullReferenceException on the access. Calls to the helpers must be paired in
 * the usual way: BeginComponentInit with EndComponentInit, and each Suspend*Layout with a
 * Resume*Layout. Enumeration goes through three helpers in a fixed order: get the enumerator, call
 * MoveEnumeratorNext, and read GetEnumeratorCurrent only after a true result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Utils;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using ElleTix.Designer;
using FastReport;
using FastReport.Utils;
using ElleTix.Sys.Framework;
using Microsoft.Win32;
using FirebirdSql.Data.FirebirdClient;
using DbMapping;
using ElleTix.Sys.Framework.Designer;
namespace  App.Ui.Helpers 
{ 
	internal partial class MainForm:No1Form
	{
		/// <summary>
		/// The node's Name, not its Text, is used as the key of the form to open.
		/// </summary>
		private void LoadTreeNodeDesign(TreeNode c)
		{
			string j;
			SFORMRow p;
			XMLDesign z;
			object layout;
			j=c.Name;
			// The name goes straight into the SFORMRow constructor, so it must be the key that
			// constructor expects; an empty or unset name is not rejected here.
			p=new SFORMRow(j);
			// Touch mode reads the layout through GetFormTsLayout, otherwise through
			// GetFormLayout; both get the same row.
			if(MiraRix.TouchMode)
				layout=GetFormTsLayout(p);
			else
				layout=GetFormLayout(p);
			// A layout that is not a byte[] throws InvalidCastException here, before any page
			// opens; a null layout passes the cast and reaches XMLDesign as null.
			z=new XMLDesign((byte[])layout,"",j,currentUserId);
			// The page title comes from the row's NAME, which may differ from the node text the
			// user clicked.
			OpenPage(p.NAME,z,true);
		}

		/// <summary>
		/// Any object that does not implement IDisposable throws at the cast.
		/// </summary>
		internal static void DisposeResource(object resource)
		{
			((IDisposable)resource).Dispose();
		}

		/// <summary>
		/// The argument must be a MainForm instance; any other form type fails the cast.
		/// </summary>
		internal static void DisposeFormResources(object form, bool disposing)
		{
			((MainForm)form).DisposeForm(disposing);
		}

		/// <summary>
		/// Every BeginInit must be matched by EndComponentInit on the same component.
		/// </summary>
		internal static void BeginComponentInit(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		/// <summary>
		/// This has the same body as SuspendContainerLayout. Suspensions nest, so layout resumes
		/// only after each suspend has been matched by a ResumeLayout.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SuspendContainerLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// ResourceManager.GetObject returns null when no resource of that name exists.
		/// </summary>
		internal static object GetResourceObject(object resourceManager, object name)
		{
			return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
		}

		/// <summary>
		/// Assigning ImageStream replaces the whole image set of the list.
		/// </summary>
		internal static void SetImageStream(object imageList, object stream)
		{
			((ImageList)imageList).ImageStream = (ImageListStreamer)stream;
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		internal static void SetImageTransparentColor(object imageList, Color color)
		{
			((ImageList)imageList).TransparentColor = color;
		}

		internal static object GetImageListImages(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		/// <summary>
		/// The index must address an image that is already in the collection. The key name then
		/// allows lookup by ImageKey.
		/// </summary>
		internal static void SetImageKeyName(object images, int index, object name)
		{
			((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
		}

		internal static void SetControlDock(object control, DockStyle dock)
		{
			((Control)control).Dock = dock;
		}

		/// <summary>
		/// The index refers to an image in the TreeView's ImageList.
		/// </summary>
		internal static void SetTreeViewImageIndex(object treeView, int index)
		{
			((TreeView)treeView).ImageIndex = index;
		}

		internal static void SetTreeViewImageList(object treeView, object imageList)
		{
			((TreeView)treeView).ImageList = (ImageList)imageList;
		}

		internal static void SetTreeViewItemHeight(object treeView, int height)
		{
			((TreeView)treeView).ItemHeight = height;
		}

		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetTreeNodeImageIndex(object node, int index)
		{
			((TreeNode)node).ImageIndex = index;
		}

		internal static void SetTreeNodeName(object node, object name)
		{
			((TreeNode)node).Name = (string)name;
		}

		internal static void SetTreeNodeSelectedImageIndex(object node, int index)
		{
			((TreeNode)node).SelectedImageIndex = index;
		}

		internal static void SetTreeNodeText(object node, object text)
		{
			((TreeNode)node).Text = (string)text;
		}

		internal static object GetTreeViewNodes(object treeView)
		{
			return ((TreeView)treeView).Nodes;
		}

		internal static void AddTreeNodes(object nodes, object range)
		{
			((TreeNodeCollection)nodes).AddRange((TreeNode[])range);
		}

		internal static void SetTreeViewSelectedImageIndex(object treeView, int index)
		{
			((TreeView)treeView).SelectedImageIndex = index;
		}

		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetControlTabIndex(object control, int index)
		{
			((Control)control).TabIndex = index;
		}

		/// <summary>
		/// The delegate must be exactly a TreeNodeMouseClickEventHandler. A different delegate type
		/// with a matching signature still throws at the cast.
		/// </summary>
		internal static void AddNodeDoubleClickHandler(object treeView, object handler)
		{
			((TreeView)treeView).NodeMouseDoubleClick += (TreeNodeMouseClickEventHandler)handler;
		}

		internal static void AddMouseUpHandler(object control, object handler)
		{
			((Control)control).MouseUp += (MouseEventHandler)handler;
		}

		internal static object GetNavigatorButton(object navigator)
		{
			return ((ComponentFactory.Krypton.Navigator.KryptonNavigator)navigator).Button;
		}

		internal static void SetButtonDisplayLogic(object button, ComponentFactory.Krypton.Navigator.ButtonDisplayLogic logic)
		{
			((ComponentFactory.Krypton.Navigator.NavigatorButton)button).ButtonDisplayLogic = logic;
		}

		internal static void SetNavigatorName(object navigator, object name)
		{
			((ComponentFactory.Krypton.Navigator.KryptonNavigator)navigator).Name = (string)name;
		}

		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		internal static void AddToolStripItems(object items, object range)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
		}

		internal static void AddOpeningHandler(object dropDown, object handler)
		{
			((ToolStripDropDown)dropDown).Opening += (CancelEventHandler)handler;
		}

		internal static object GetDropDownItems(object item)
		{
			return ((ToolStripDropDownItem)item).DropDownItems;
		}

		internal static void SetToolStripItemName(object item, object name)
		{
			((ToolStripItem)item).Name = (string)name;
		}

		internal static void SetToolStripItemSize(object item, Size size)
		{
			((ToolStripItem)item).Size = size;
		}

		internal static void SetToolStripItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		internal static void AddToolStripItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		/// <summary>
		/// This getter, like GetLibraryResourceB to D, GetCopyImage and GetRefreshImage, builds a
		/// new Bitmap on every call, so each caller owns the image it receives.
		/// </summary>
		internal static Image GetLibraryResourceA()
		{
			return ElleTix.Sys.Properties.Resources.LibraryResourceA();
		}

		internal static void SetToolStripItemImage(object item, object image)
		{
			((ToolStripItem)item).Image = (Image)image;
		}

		internal static Image GetLibraryResourceB()
		{
			return ElleTix.Sys.Properties.Resources.LibraryResourceB();
		}

		internal static void SetToolStripItemEnabled(object item, bool enabled)
		{
			((ToolStripItem)item).Enabled = enabled;
		}

		internal static Image GetCopyImage()
		{
			return ElleTix.Sys.Properties.Resources.Copy;
		}

		internal static Image GetLibraryResourceC()
		{
			return ElleTix.Sys.Properties.Resources.LibraryResourceC();
		}

		internal static Image GetLibraryResourceD()
		{
			return ElleTix.Sys.Properties.Resources.LibraryResourceD();
		}

		internal static Image GetRefreshImage()
		{
			return ElleTix.Sys.Properties.Resources.Refresh;
		}

		internal static object GetChildControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddChildControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		/// <summary>
		/// The splitter setters cast to CollapsibleSplitter, so a plain Splitter fails them.
		/// </summary>
		internal static void SetSplitterAnimationDelay(object splitter, int value)
		{
			((CollapsibleSplitter)splitter).AnimationDelay = value;
		}

		internal static void SetSplitterAnimationStep(object splitter, int value)
		{
			((CollapsibleSplitter)splitter).AnimationStep = value;
		}

		internal static void SetControlBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		internal static void SetSplitterBorderStyle3D(object splitter, Border3DStyle value)
		{
			((CollapsibleSplitter)splitter).BorderStyle3D = value;
		}

		internal static void SetSplitterControlToHide(object splitter, object control)
		{
			((CollapsibleSplitter)splitter).ControlToHide = (Control)control;
		}

		internal static void SetSplitterExpandParentForm(object splitter, bool value)
		{
			((CollapsibleSplitter)splitter).ExpandParentForm = value;
		}

		/// <summary>
		/// Only this setter casts to the base Splitter, so it also accepts any Splitter subclass.
		/// </summary>
		internal static void SetSplitterTabStop(object splitter, bool value)
		{
			((Splitter)splitter).TabStop = value;
		}

		internal static void SetSplitterUseAnimations(object splitter, bool value)
		{
			((CollapsibleSplitter)splitter).UseAnimations = value;
		}

		internal static void SetSplitterVisualStyle(object splitter, ElleTix.Sys.Framework.VisualStyles value)
		{
			((CollapsibleSplitter)splitter).VisualStyle = value;
		}

		/// <summary>
		/// The target must derive from ContainerControl, for example a Form or UserControl; a plain
		/// Control fails.
		/// </summary>
		internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
		{
			((ContainerControl)control).AutoScaleDimensions = dimensions;
		}

		internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
		{
			((ContainerControl)control).AutoScaleMode = mode;
		}

		internal static void SetFormClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		/// <summary>
		/// This returns the same collection as GetChildControls.
		/// </summary>
		internal static object GetControlCollection(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void SetFormIcon(object form, object icon)
		{
			((Form)form).Icon = (Icon)icon;
		}

		/// <summary>
		/// This has the same body as SetControlName.
		/// </summary>
		internal static void AssignControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetFormStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

		internal static void SetFormWindowState(object form, FormWindowState state)
		{
			((Form)form).WindowState = state;
		}

		internal static void EndComponentInit(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		/// <summary>
		/// Passing false defers the pending layout to the next layout pass instead of running it
		/// now.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void ResumeContainerLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static int GetTreeNodeCount(object nodes)
		{
			return ((TreeNodeCollection)nodes).Count;
		}

		internal static void SetControlVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}

		internal static bool IsDesignFeatureEnabled()
		{
			return MiraRix.DesignFeatureEnabled();
		}

		internal static void SetControlEnabled(object control, bool enabled)
		{
			((Control)control).Enabled = enabled;
		}

		/// <summary>
		/// The returned object works only with MoveEnumeratorNext and GetEnumeratorCurrent.
		/// </summary>
		internal static object GetTreeNodeEnumerator(object nodes)
		{
			return ((TreeNodeCollection)nodes).GetEnumerator();
		}

		/// <summary>
		/// Current is only meaningful after MoveEnumeratorNext has returned true.
		/// </summary>
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		internal static bool MoveEnumeratorNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static object GetTreeNodeName(object node)
		{
			return ((TreeNode)node).Name;
		}

		/// <summary>
		/// The comparison is an ordinal value compare, so "Form1" and "form1" differ. Two nulls
		/// compare equal, while null and "" do not.
		/// </summary>
		internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		internal static void RemoveTreeNode(object nodes, object node)
		{
			((TreeNodeCollection)nodes).Remove((TreeNode)node);
		}

		internal static object GetDatabaseTable(object database, object tableName)
		{
			return ((ElleTix.Db.Database)database).GetTable((string)tableName);
		}

		internal static object GetTableRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		/// <summary>
		/// DataRowCollection derives from InternalDataCollectionBase, so the result of GetTableRows
		/// can be passed here.
		/// </summary>
		internal static object GetDataCollectionEnumerator(object collection)
		{
			return ((InternalDataCollectionBase)collection).GetEnumerator();
		}

		/// <summary>
		/// The index must lie between 0 and Count minus 1, else ArgumentOutOfRangeException is
		/// thrown.
		/// </summary>
		internal static object GetTreeNodeAt(object nodes, int index)
		{
			return ((TreeNodeCollection)nodes)[index];
		}

		internal static object GetRowName(object row)
		{
			return ((SFORMRow)row).NAME;
		}

		internal static object GetRowId(object row)
		{
			return ((SFORMRow)row).ID;
		}

		internal static object GetChildNodes(object node)
		{
			return ((TreeNode)node).Nodes;
		}

		/// <summary>
		/// This returns the position the node took. In an unsorted tree with 3 nodes, the new node
		/// gets index 3.
		/// </summary>
		internal static int AddTreeNode(object nodes, object node)
		{
			return ((TreeNodeCollection)nodes).Add((TreeNode)node);
		}

		/// <summary>
		/// ExpandAll expands the node together with every descendant.
		/// </summary>
		internal static void ExpandAllNodes(object node)
		{
			((TreeNode)node).ExpandAll();
		}

		internal static int GetTableType(object row)
		{
			return ((STABLEDESCRow)row).TABLETYPE;
		}

		internal static object GetTableDescription(object row)
		{
			return ((STABLEDESCRow)row).DESCRIPTION;
		}

		internal static object GetTableId(object row)
		{
			return ((STABLEDESCRow)row).ID;
		}

		/// <summary>
		/// The args must be TreeNodeMouseClickEventArgs, as NodeMouseDoubleClick supplies.
		/// </summary>
		internal static object GetClickedNode(object args)
		{
			return ((TreeNodeMouseClickEventArgs)args).Node;
		}

		/// <summary>
		/// The dialog is modal, and this call blocks until it closes.
		/// </summary>
		internal static DialogResult ShowFormDialog(object form)
		{
			return ((Form)form).ShowDialog();
		}

		internal static void SetFormOwner(object form, object owner)
		{
			((Form)form).Owner = (Form)owner;
		}

		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		/// <summary>
		/// Table is typed object here, so any value passes through without a cast.
		/// </summary>
		internal static void SetTreeTableSource(object treeTable, object table)
		{
			((No1TreeTable)treeTable).Table = table;
		}

		internal static void LoadTreeTableData(object treeTable)
		{
			((No1TreeTable)treeTable).LoadData();
		}

		/// <summary>
		/// Parent is null for a root node.
		/// </summary>
		internal static object GetParentNode(object node)
		{
			return ((TreeNode)node).Parent;
		}
	}

}
