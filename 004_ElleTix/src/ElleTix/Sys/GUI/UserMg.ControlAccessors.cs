/*
 * Provides static helpers for the partial UserMg form that take their target as object, cast it to
 * a concrete WinForms, Krypton, SourceGrid-hosting or No1 control type, and then set one property,
 * subscribe one handler or return one value. Getter helpers hand back a sub-object or collection
 * (navigator button and pages, image collection, grid columns, control collection) as object,
 * which is then passed as the target of a matching helper such as AddPageRange or
 * SetImageCollectionKeyName. The class holds no fields, so every call acts only on its arguments.
 * A target of the wrong runtime type throws InvalidCastException, and a null target throws
 * NullReferenceException when the member is used. A null value cast to a reference type passes
 * through as null. NoInlining keeps each helper as its own call and stack frame.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using SourceGrid;
using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Sys.Ts;

namespace ElleTix.Sys.GUI
{
	public partial class UserMg : No1Form
	{
		/// <summary>
		/// The (string) cast lets null through, which clears the text, but a boxed non-string such
		/// as an int throws InvalidCastException instead of being converted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object target, object value)
		{
			((ToolStripItem)target).Text = (string)value;
		}

		/// <summary>
		/// Uses += so it adds to any handlers already present; calling it twice with the same
		/// delegate makes that handler run twice per click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemClick(object target, object handler)
		{
			((ToolStripItem)target).Click += (EventHandler)handler;
		}

		/// <summary>
		/// Returns whatever the resource accessor R7sPtQjnsg yields, typed as object, so the caller
		/// must cast it back to the expected type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValueA()
		{
			return ElleTix.Sys.Properties.Resources.R7sPtQjnsg();
		}

		/// <summary>
		/// Reads the Delete resource property on each call and returns it as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValueB()
		{
			return ElleTix.Sys.Properties.Resources.Delete;
		}

		/// <summary>
		/// Like the Delete, Edit, Print and Refresh setters below, this casts to ToolStripButton,
		/// so a ToolStripMenuItem or other ToolStripItem kind throws InvalidCastException, while
		/// null is accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridAddButton(object target, object value)
		{
			((No1DataGrid)target).AddButton = (ToolStripButton)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridAllowAdding(object target, bool value)
		{
			((No1DataGrid)target).AllowAdding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridAllowDeleting(object target, bool value)
		{
			((No1DataGrid)target).AllowDeleting = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridColumnCaption(object target, object value)
		{
			((No1GridColumn)target).Caption = (string)value;
		}

		/// <summary>
		/// DataField is assigned with no cast, which compiles only because the property takes
		/// object; any value, including null, is stored as given. Value and the grid's Table below
		/// work the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridColumnDataField(object target, object value)
		{
			((No1GridColumn)target).DataField = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGridColumnValue(object target, object value)
		{
			((No1GridColumn)target).Value = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridDeleteButton(object target, object value)
		{
			((No1DataGrid)target).DeleteButton = (ToolStripButton)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridEditButton(object target, object value)
		{
			((No1DataGrid)target).EditButton = (ToolStripButton)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridGuid(object target, object value)
		{
			((No1DataGrid)target).GUID = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridPrintButton(object target, object value)
		{
			((No1DataGrid)target).PrintButton = (ToolStripButton)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridRealDelete(object target, bool value)
		{
			((No1DataGrid)target).RealDelete = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridRefreshButton(object target, object value)
		{
			((No1DataGrid)target).RefreshButton = (ToolStripButton)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridFunctionId(object target, object value)
		{
			((No1DataGrid)target).sFunctionID = (string)value;
		}

		/// <summary>
		/// Table is set uncast, so the grid receives whatever object is passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridTable(object target, object value)
		{
			((No1DataGrid)target).Table = value;
		}

		/// <summary>
		/// The handler must be a CustomLoadDataHandler instance; a delegate of another type with
		/// the same signature still fails the cast, because delegate types are not interchangeable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDataGridCustomLoadData(object target, object handler)
		{
			((No1DataGrid)target).CustomLoadData += (CustomLoadDataHandler)handler;
		}

		/// <summary>
		/// Handler type is the grid's nested OnFocusedRowChangedHandler, not a general
		/// EventHandler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDataGridFocusedRowChanged(object target, object handler)
		{
			((No1DataGrid)target).OnFocusedRowChanged += (No1DataGrid.OnFocusedRowChangedHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDataGridAfterCreatedEditForm(object target, object handler)
		{
			((No1DataGrid)target).AfterCreatedEditForm += (No1DataGrid.AfterCreatedFormHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemToolTipText(object target, object value)
		{
			((ToolStripItem)target).ToolTipText = (string)value;
		}

		/// <summary>
		/// Returns the navigator's Button settings as object, which SetNavigatorButtonDisplayLogic
		/// and SetNavigatorButtonCloseButtonDisplay take as their target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKryptonNavigatorButton(object target)
		{
			return ((KryptonNavigator)target).Button;
		}

		/// <summary>
		/// Target must be the NavigatorButton from GetKryptonNavigatorButton; passing the
		/// KryptonNavigator itself fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNavigatorButtonDisplayLogic(object target, ButtonDisplayLogic value)
		{
			((NavigatorButton)target).ButtonDisplayLogic = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNavigatorButtonCloseButtonDisplay(object target, ButtonDisplay value)
		{
			((NavigatorButton)target).CloseButtonDisplay = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNavigatorName(object target, object value)
		{
			((KryptonNavigator)target).Name = (string)value;
		}

		/// <summary>
		/// Returns the page collection as object; AddPageRange casts it back to
		/// TypedCollection&lt;KryptonPage&gt;.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNavigatorPages(object target)
		{
			return ((KryptonNavigator)target).Pages;
		}

		/// <summary>
		/// Pages must be a real KryptonPage[]; an object[] holding pages or a
		/// List&lt;KryptonPage&gt; fails the cast, since array casts check the array's runtime
		/// element type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPageRange(object target, object pages)
		{
			((TypedCollection<KryptonPage>)target).AddRange((KryptonPage[])pages);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageAutoHiddenSlideSize(object target, Size value)
		{
			((KryptonPage)target).AutoHiddenSlideSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageFlags(object target, int value)
		{
			((KryptonPage)target).Flags = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageLastVisibleSet(object target, bool value)
		{
			((KryptonPage)target).LastVisibleSet = value;
		}

		/// <summary>
		/// Casts to Control rather than a specific type, so it serves pages, grids and any other
		/// control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlMinimumSize(object target, Size value)
		{
			((Control)target).MinimumSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageSize(object target, Size value)
		{
			((KryptonPage)target).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageToolTipTitle(object target, object value)
		{
			((KryptonPage)target).ToolTipTitle = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageUniqueName(object target, object value)
		{
			((KryptonPage)target).UniqueName = (string)value;
		}

		/// <summary>
		/// With false, the selected node stays highlighted after the tree loses focus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewHideSelection(object target, bool value)
		{
			((TreeView)target).HideSelection = value;
		}

		/// <summary>
		/// Indexes into the ImageList given by SetTreeViewImageList and sets the default image for
		/// nodes; SetTreeViewSelectedImageIndex does the same for the selected node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewImageIndex(object target, int value)
		{
			((TreeView)target).ImageIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewImageList(object target, object value)
		{
			((TreeView)target).ImageList = (ImageList)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeNodeName(object target, object value)
		{
			((TreeNode)target).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeNodeText(object target, object value)
		{
			((TreeNode)target).Text = (string)value;
		}

		/// <summary>
		/// Target is a TreeNodeCollection such as TreeView.Nodes or a node's own Nodes, so the same
		/// helper builds root and child levels; nodes must be a TreeNode[].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTreeNodeCollectionRange(object target, object nodes)
		{
			((TreeNodeCollection)target).AddRange((TreeNode[])nodes);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewSelectedImageIndex(object target, int value)
		{
			((TreeView)target).SelectedImageIndex = value;
		}

		/// <summary>
		/// AfterSelect fires once the selection has changed, so a handler sees the new node in its
		/// event args.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTreeViewAfterSelect(object target, object handler)
		{
			((TreeView)target).AfterSelect += (TreeViewEventHandler)handler;
		}

		/// <summary>
		/// Looks a named object up through the ResourceManager; an unknown name yields null and a
		/// null name makes GetObject throw ArgumentNullException. Its result can feed
		/// SetImageListStreamer, which casts it to ImageListStreamer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object manager, object name)
		{
			return ((ResourceManager)manager).GetObject((string)name);
		}

		/// <summary>
		/// Loading the streamer replaces the list's images, so key names given through
		/// SetImageCollectionKeyName belong after this call, once the indices they name exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageListStreamer(object target, object value)
		{
			((ImageList)target).ImageStream = (ImageListStreamer)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageListTransparentColor(object target, Color value)
		{
			((ImageList)target).TransparentColor = value;
		}

		/// <summary>
		/// Returns the image collection as object for SetImageCollectionKeyName to use as its
		/// target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetImageListImages(object target)
		{
			return ((ImageList)target).Images;
		}

		/// <summary>
		/// Attaches a string key to the image at a zero-based index so it can be fetched by key;
		/// the index must name an existing image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageCollectionKeyName(object target, int index, object name)
		{
			((ImageList.ImageCollection)target).SetKeyName(index, (string)name);
		}

		/// <summary>
		/// When true the grid shows an extra blank row at the bottom for entering a new record.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewAllowUserToAddRows(object target, bool value)
		{
			((DataGridView)target).AllowUserToAddRows = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewAllowUserToDeleteRows(object target, bool value)
		{
			((DataGridView)target).AllowUserToDeleteRows = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewAllowUserToOrderColumns(object target, bool value)
		{
			((DataGridView)target).AllowUserToOrderColumns = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewAllowUserToResizeRows(object target, bool value)
		{
			((DataGridView)target).AllowUserToResizeRows = value;
		}

		/// <summary>
		/// Three-argument FromArgb fixes alpha at 255, and each component must lie in 0 to 255 or
		/// it throws ArgumentException; CreateColor(224, 224, 224) gives light grey with ARGB
		/// FFE0E0E0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color CreateColor(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		/// <summary>
		/// Colours a standalone cell style, which SetDataGridViewAlternatingRowsDefaultCellStyle
		/// then applies to the second, fourth and later rows of a grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleBackColor(object target, Color value)
		{
			((DataGridViewCellStyle)target).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewAlternatingRowsDefaultCellStyle(object target, object value)
		{
			((DataGridView)target).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewBackgroundColor(object target, Color value)
		{
			((DataGridView)target).BackgroundColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewBorderStyle(object target, BorderStyle value)
		{
			((DataGridView)target).BorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewCellBorderStyle(object target, DataGridViewCellBorderStyle value)
		{
			((DataGridView)target).CellBorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnHeadersHeightSizeMode(object target, DataGridViewColumnHeadersHeightSizeMode value)
		{
			((DataGridView)target).ColumnHeadersHeightSizeMode = value;
		}

		/// <summary>
		/// Returns the column collection as object for AddDataGridViewColumnRange.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataGridViewColumns(object target)
		{
			return ((DataGridView)target).Columns;
		}

		/// <summary>
		/// Columns must arrive as a DataGridViewColumn[]; the DataGridView collection rejects a
		/// null entry or a column already in another grid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDataGridViewColumnRange(object target, object columns)
		{
			((DataGridViewColumnCollection)target).AddRange((DataGridViewColumn[])columns);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMiscDataGridDeleteButton(object target, object value)
		{
			((MiscDataGridView)target).DeleteButton = (ToolStripButton)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMiscDataGridEditButton(object target, object value)
		{
			((MiscDataGridView)target).EditButton = (ToolStripButton)value;
		}

		/// <summary>
		/// Casts to BaseDataGridView rather than MiscDataGridView, so it accepts any grid of that
		/// type or a subclass.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBaseDataGridViewGuid(object target, object value)
		{
			((BaseDataGridView)target).GUID = (string)value;
		}

		/// <summary>
		/// Grid-level ReadOnly blocks editing in every cell whatever each column's own setting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewReadOnly(object target, bool value)
		{
			((DataGridView)target).ReadOnly = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewRowHeadersVisible(object target, bool value)
		{
			((DataGridView)target).RowHeadersVisible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewRowHeadersWidthSizeMode(object target, DataGridViewRowHeadersWidthSizeMode value)
		{
			((DataGridView)target).RowHeadersWidthSizeMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMiscDataGridSearchTextBox(object target, object value)
		{
			((MiscDataGridView)target).SearchTextBox = (No1TextBox)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewSelectionMode(object target, DataGridViewSelectionMode value)
		{
			((DataGridView)target).SelectionMode = value;
		}

		/// <summary>
		/// CellMouseClick also fires for header clicks, where RowIndex or ColumnIndex is -1, so
		/// handlers must check before indexing rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDataGridViewCellMouseClick(object target, object handler)
		{
			((DataGridView)target).CellMouseClick += (DataGridViewCellMouseEventHandler)handler;
		}

		/// <summary>
		/// Expects the view's nested OnCustomFilterHandler delegate type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMiscDataGridCustomFilter(object target, object handler)
		{
			((MiscDataGridView)target).OnCustomFilter += (MiscDataGridView.OnCustomFilterHandler)handler;
		}

		/// <summary>
		/// Without a DataError handler the DataGridView shows its own error dialog when formatting
		/// or parsing a cell value fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDataGridViewDataError(object target, object handler)
		{
			((DataGridView)target).DataError += (DataGridViewDataErrorEventHandler)handler;
		}

		/// <summary>
		/// Names the bound data column or property whose values fill this column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnDataPropertyName(object target, object value)
		{
			((DataGridViewColumn)target).DataPropertyName = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnHeaderText(object target, object value)
		{
			((DataGridViewColumn)target).HeaderText = (string)value;
		}

		/// <summary>
		/// The column name is the key for Columns["name"] lookups, separate from the HeaderText
		/// users see.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnName(object target, object value)
		{
			((DataGridViewColumn)target).Name = (string)value;
		}

		/// <summary>
		/// Targets DataGridViewBand, the common base of columns and rows, so it sets ReadOnly on
		/// either.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewBandReadOnly(object target, bool value)
		{
			((DataGridViewBand)target).ReadOnly = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnWidth(object target, int value)
		{
			((DataGridViewColumn)target).Width = value;
		}

		/// <summary>
		/// DataGridViewTriState.NotSet makes the band inherit resizability from the grid instead of
		/// fixing it here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewBandResizable(object target, DataGridViewTriState value)
		{
			((DataGridViewBand)target).Resizable = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnSortMode(object target, DataGridViewColumnSortMode value)
		{
			((DataGridViewColumn)target).SortMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItemTextChanged(object target, object handler)
		{
			((ToolStripItem)target).TextChanged += (EventHandler)handler;
		}

		/// <summary>
		/// Right places the item at the far end of its ToolStrip instead of in left-to-right order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemAlignment(object target, ToolStripItemAlignment value)
		{
			((ToolStripItem)target).Alignment = value;
		}

		/// <summary>
		/// Calls the SelectAllImage resource method and returns its result as object;
		/// GetResourceValueD does the same for SelectNoneImage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValueC()
		{
			return ElleTix.Sys.Properties.Resources.SelectAllImage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValueD()
		{
			return ElleTix.Sys.Properties.Resources.SelectNoneImage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeTableDoubleRaiseEditEvent(object target, bool value)
		{
			((No1TreeTable)target).DoubleRaiseEditEvent = value;
		}

		/// <summary>
		/// Uses the same CustomLoadDataHandler type as AddDataGridCustomLoadData, so one delegate
		/// instance can be wired to both a grid and a tree table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTreeTableCustomLoadData(object target, object handler)
		{
			((No1TreeTable)target).CustomLoadData += (CustomLoadDataHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object target, bool value)
		{
			((Control)target).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object target, Color value)
		{
			((Control)target).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlForeColor(object target, Color value)
		{
			((Control)target).ForeColor = value;
		}

		/// <summary>
		/// Anchored edges keep a fixed distance to the matching parent edges when the parent
		/// resizes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAnchor(object target, AnchorStyles value)
		{
			((Control)target).Anchor = value;
		}

		/// <summary>
		/// A non-None DialogResult closes a modally shown form with that result when the button is
		/// clicked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonDialogResult(object target, DialogResult value)
		{
			((Button)target).DialogResult = value;
		}

		/// <summary>
		/// When true the button draws its visual-style background and ignores BackColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonBaseUseVisualStyleBackColor(object target, bool value)
		{
			((ButtonBase)target).UseVisualStyleBackColor = value;
		}

		/// <summary>
		/// Separate from AddToolStripItemClick because ToolStripItem does not derive from Control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlClick(object target, object handler)
		{
			((Control)target).Click += (EventHandler)handler;
		}

		/// <summary>
		/// A null image clears the picture box; any non-Image value fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxImage(object target, object value)
		{
			((PictureBox)target).Image = (Image)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxSizeMode(object target, PictureBoxSizeMode value)
		{
			((PictureBox)target).SizeMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxTabIndex(object target, int value)
		{
			((PictureBox)target).TabIndex = value;
		}

		/// <summary>
		/// With TabStop false the Tab key skips this picture box, whatever TabIndex holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxTabStop(object target, bool value)
		{
			((PictureBox)target).TabStop = value;
		}

		/// <summary>
		/// AutoScaleDimensions records the design-time font or DPI measure that the form compares
		/// with the current one to scale its controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContainerAutoScaleDimensions(object target, SizeF value)
		{
			((ContainerControl)target).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContainerAutoScaleMode(object target, AutoScaleMode value)
		{
			((ContainerControl)target).AutoScaleMode = value;
		}

		/// <summary>
		/// The control set here is clicked when the user presses Escape on the form; it must
		/// implement IButtonControl or the cast fails.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormCancelButton(object target, object value)
		{
			((Form)target).CancelButton = (IButtonControl)value;
		}

		/// <summary>
		/// ClientSize excludes the border and title bar, so the outer window ends up larger than
		/// this value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object target, Size value)
		{
			((Form)target).ClientSize = value;
		}

		/// <summary>
		/// Returns the child control collection as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlControls(object target)
		{
			return ((Control)target).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object target, FormBorderStyle value)
		{
			((Form)target).FormBorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormMaximizeBox(object target, bool value)
		{
			((Form)target).MaximizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormMinimizeBox(object target, bool value)
		{
			((Form)target).MinimizeBox = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}
	}
}
