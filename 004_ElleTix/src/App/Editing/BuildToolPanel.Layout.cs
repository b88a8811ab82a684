/*
 * Builds the visual layout of the designer panel: a four-page tab control in the centre, a left
 * toolbox and a right property panel, each with a collapsible splitter, and a tool strip along the
 * top whose buttons are wired to handlers defined elsewhere in the class. BuildLayout creates
 * every child object first, then sets each one's properties and handlers, and only then adds the
 * children to the panel, between the pause and resume layout calls. The small static helpers below
 * wrap single property writes or resource reads.
 */
using Toolbox;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Sys.Framework;

namespace App.Editing
{
	internal partial class BuildToolPanel : UserControl, IManagement
	{
		/// <summary>
		/// Creates, configures and attaches all child controls. Every field it assigns here is read
		/// by the later calls in the same method, so the creation block must stay before the
		/// property calls.
		/// </summary>
		private void BuildLayout()
		{
			currentState = new TabControl();
			designTabPage = new TabPage();
			codeTabPage = new TabPage();
			deleteTarget = new TabPage();
			cutTarget = new TabPage();
			mainToolStrip = new ToolStrip();
			clipboardData2 = new ToolStripButton();
			firstSeparator = new ToolStripSeparator();
			enabledProperty = new ToolStripButton();
			cachedPosition = new ToolStripButton();
			layoutSnapshot = new ToolStripSeparator();
			visibleProperty = new ToolStripButton();
			gridVisibleProperty = new ToolStripButton();
			bindingSource = new Panel();
			clipboardFormat = new CollapsibleSplitter();
			lockState = new DesignerHost();
			gridSize = new CollapsibleSplitter();
			// Each pause or suspend call here is matched by a resume call at the end of the
			// method, so layout work is deferred until all properties are set.
			PauseLayout(currentState);
			PauseLayout(mainToolStrip);
			SuspendControlLayout(this);
			// Tab pages are added in Design, Code, server code, Javascript order, which matches
			// the page indices 0 to 3 set on each page below.
			AddChildControl(GetControlCollection2(currentState), designTabPage);
			AddChildControl(GetControlCollection2(currentState), codeTabPage);
			AddChildControl(GetControlCollection2(currentState), deleteTarget);
			AddChildControl(GetControlCollection2(currentState), cutTarget);
			SetControlDock(currentState, DockStyle.Fill);
			// The tab control sits after the 119-pixel toolbox and the 8-pixel splitter at x 119,
			// so it starts at x 127; 127 + 573 = 700, where the right splitter begins.
			SetLocation(currentState, new Point(127, 25));
			SetControlName(currentState, "tabMain");
			SetTabSelectedIndex(currentState, 0);
			// 417 is the panel height of 442 minus the 25-pixel tool strip.
			SetControlSize(currentState, new Size(573, 417));
			SetControlTabIndex(currentState, 0);
			AddTabSelectionHandler(currentState, new EventHandler(UpdateStateFlags));
			// Every page gets the same bounds: 565 by 391 is the 573 by 417 tab control less the
			// 4-pixel side borders and the 22-pixel tab header and bottom border.
			SetTabPageLocation(designTabPage, new Point(4, 22));
			SetControlName(designTabPage, "pageDesign");
			SetControlPadding(designTabPage, new Padding(3));
			SetControlSize(designTabPage, new Size(565, 391));
			SetTabPageIndex(designTabPage, 0);
			SetControlText(designTabPage, "Design");
			SetTabPageVisualStyle(designTabPage, true);
			SetTabPageLocation(codeTabPage, new Point(4, 22));
			SetControlName(codeTabPage, "pageCode");
			SetControlPadding(codeTabPage, new Padding(3));
			SetControlSize(codeTabPage, new Size(565, 391));
			SetTabPageIndex(codeTabPage, 1);
			SetControlText(codeTabPage, "Code");
			SetTabPageVisualStyle(codeTabPage, true);
			SetTabPageLocation(deleteTarget, new Point(4, 22));
			SetControlName(deleteTarget, "pageServerCode");
			SetControlPadding(deleteTarget, new Padding(3));
			SetControlSize(deleteTarget, new Size(565, 391));
			SetTabPageIndex(deleteTarget, 2);
			SetControlText(deleteTarget, "Asp.net code");
			SetTabPageVisualStyle(deleteTarget, true);
			SetTabPageLocation(cutTarget, new Point(4, 22));
			SetControlName(cutTarget, "pageJavascript");
			SetControlPadding(cutTarget, new Padding(3));
			SetControlSize(cutTarget, new Size(565, 391));
			SetTabPageIndex(cutTarget, 3);
			SetControlText(cutTarget, "Javascript code");
			SetTabPageVisualStyle(cutTarget, true);
			SetControlFont(mainToolStrip, new Font("Segoe UI", 9f));
			// Item order here sets the strip order: save, separator, the hidden reset button, the
			// tab toggle, separator, then the two Visual Studio buttons.
			AddToolStripItems(GetToolStripItems(mainToolStrip), new ToolStripItem[]
			{
				(ToolStripItem)clipboardData2,
				(ToolStripItem)firstSeparator,
				(ToolStripItem)enabledProperty,
				(ToolStripItem)cachedPosition,
				(ToolStripItem)layoutSnapshot,
				(ToolStripItem)visibleProperty,
				(ToolStripItem)gridVisibleProperty
			});
			SetLocation(mainToolStrip, new Point(0, 0));
			SetControlName(mainToolStrip, "toolStrip1");
			SetControlSize(mainToolStrip, new Size(908, 25));
			SetControlTabIndex(mainToolStrip, 2);
			SetControlText(mainToolStrip, "toolStrip1");
			// Every image button uses the same transparent key colour, so pixels of that colour in
			// each bitmap are drawn as background.
			SetItemImage(clipboardData2, GetSaveImage());
			SetImageTransparentColor(clipboardData2, GetTransparentKeyColor());
			SetToolStripItemName(clipboardData2, "tsbSave");
			SetToolStripItemSize(clipboardData2, new Size(97, 22));
			SetToolStripItemText(clipboardData2, "Lưu (Ctrl + S)");
			AttachItemClick(clipboardData2, new EventHandler(OnDesignerSave));
			SetToolStripItemName(firstSeparator, "toolStripSeparator1");
			SetToolStripItemSize(firstSeparator, new Size(6, 25));
			// This button is right-aligned and then made invisible, so it keeps its click handler
			// but is not shown until code elsewhere sets it visible.
			SetToolStripItemAlignment(enabledProperty, ToolStripItemAlignment.Right);
			SetItemImage(enabledProperty, GetDefaultIcon());
			SetImageTransparentColor(enabledProperty, GetTransparentKeyColor());
			SetToolStripItemName(enabledProperty, "tsbXoa");
			SetToolStripItemSize(enabledProperty, new Size(113, 22));
			SetToolStripItemText(enabledProperty, "Xóa trắng tạo lại");
			SetItemVisible(enabledProperty, false);
			AttachItemClick(enabledProperty, new EventHandler(ResetDesignCodes));
			// Check-on-click makes this a toggle: each click flips its checked state before
			// RefreshDesignerHost runs.
			SetCheckOnClick(cachedPosition, true);
			SetItemImage(cachedPosition, GetToolbarImages());
			SetImageTransparentColor(cachedPosition, GetTransparentKeyColor());
			SetToolStripItemName(cachedPosition, "tsbTab");
			SetToolStripItemSize(cachedPosition, new Size(97, 22));
			SetToolStripItemText(cachedPosition, "Tab (Ctrl + T)");
			AttachItemClick(cachedPosition, new EventHandler(RefreshDesignerHost));
			SetToolStripItemName(layoutSnapshot, "toolStripSeparator2");
			SetToolStripItemSize(layoutSnapshot, new Size(6, 25));
			SetItemImage(visibleProperty, GetAuxiliaryResource());
			SetImageTransparentColor(visibleProperty, GetTransparentKeyColor());
			SetToolStripItemName(visibleProperty, "tsbVisualStudio");
			SetToolStripItemSize(visibleProperty, new Size(95, 22));
			SetToolStripItemText(visibleProperty, "Visual Studio");
			AttachItemClick(visibleProperty, new EventHandler(OnPageUnloaded));
			SetItemImage(gridVisibleProperty, GetResourceData());
			SetImageTransparentColor(gridVisibleProperty, GetTransparentKeyColor());
			SetToolStripItemName(gridVisibleProperty, "tsbSaveVisual");
			SetToolStripItemSize(gridVisibleProperty, new Size(51, 22));
			SetToolStripItemText(gridVisibleProperty, "Save");
			AttachItemClick(gridVisibleProperty, new EventHandler(HandleControlEvent));
			// The property panel docks right: x 708 + width 200 = 908, the full panel width.
			SetControlDock(bindingSource, DockStyle.Right);
			SetLocation(bindingSource, new Point(708, 25));
			SetControlName(bindingSource, "pnlProperty");
			SetControlSize(bindingSource, new Size(200, 417));
			SetControlTabIndex(bindingSource, 2);
			// Animation delay and step are set, but animations are turned off below, so the
			// splitter collapses at once.
			SetAnimationDelay(clipboardFormat, 20);
			SetAnimationStep(clipboardFormat, 20);
			SetBorderStyle(clipboardFormat, Border3DStyle.Flat);
			// This splitter collapses the toolbox on the left, while the second splitter collapses
			// the property panel on the right.
			SetControlToHide(clipboardFormat, lockState);
			SetExpandParentForm(clipboardFormat, false);
			SetLocation(clipboardFormat, new Point(119, 25));
			SetControlName(clipboardFormat, "collapsibleSplitter3");
			SetControlTabIndex(clipboardFormat, 4);
			SetSplitterTabStop(clipboardFormat, false);
			SetUseAnimations(clipboardFormat, false);
			SetVisualStyle(clipboardFormat, VisualStyles.DoubleDots);
			// The toolbox is initialised, given no category and no selected category before it is
			// docked left at 119 pixels wide.
			InitializeDesignerHost(lockState, null);
			SetControlDock(lockState, DockStyle.Left);
			ApplyDesignerCategory(lockState, null);
			SetLocation(lockState, new Point(0, 25));
			SetControlName(lockState, "toolbox1");
			SetDesignerSelectedCategory(lockState, null);
			SetControlSize(lockState, new Size(119, 417));
			SetControlTabIndex(lockState, 1);
			SetAnimationDelay(gridSize, 20);
			SetAnimationStep(gridSize, 20);
			SetBorderStyle(gridSize, Border3DStyle.Flat);
			SetControlToHide(gridSize, bindingSource);
			SetControlDock(gridSize, DockStyle.Right);
			SetExpandParentForm(gridSize, false);
			SetLocation(gridSize, new Point(700, 25));
			SetControlName(gridSize, "collapsibleSplitter2");
			SetControlTabIndex(gridSize, 3);
			SetSplitterTabStop(gridSize, false);
			SetUseAnimations(gridSize, false);
			SetVisualStyle(gridSize, VisualStyles.DoubleDots);
			// Font auto-scaling with a 6 by 13 base lets WinForms rescale the fixed pixel sizes
			// above when the system font differs.
			SetAutoScaleDimensions(this, new SizeF(6f, 13f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			// The fill-docked tab control is added first; in WinForms docking, controls later in
			// the collection claim their edges first, so the tab control ends up with the space
			// left between the side panels.
			AddChildControl(GetControlCollection(this), currentState);
			AddChildControl(GetControlCollection(this), clipboardFormat);
			AddChildControl(GetControlCollection(this), lockState);
			AddChildControl(GetControlCollection(this), gridSize);
			AddChildControl(GetControlCollection(this), bindingSource);
			AddChildControl(GetControlCollection(this), mainToolStrip);
			SetControlIdentifier(this, "FormDesigner");
			// 908 by 442 equals the tool strip width and 25 + 417 of strip and body height.
			ApplyControlSize(this, new Size(908, 442));
			// Resume passes false, so the children are not laid out one by one; the final layout
			// and refresh calls then run once for the whole panel.
			ResumeControlLayout(currentState, false);
			ResumeControlLayout(mainToolStrip, false);
			ApplyControlLayout(mainToolStrip);
			ResumeLayoutDeferred(this, false);
			RefreshControlLayout(this);
		}

		/// <summary>
		/// Returns one image from the shared resource class. NoInlining keeps each of these
		/// wrappers a separate call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceValue()
		{
			return ElleTix.Sys.Properties.Resources.qWy7n3yAmC();
		}

		/// <summary>
		/// Sets a tool strip item's image. Both arguments are cast directly, so a non-item or
		/// non-image argument throws an InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemImage(object c, object e)
		{
			((ToolStripItem)c).Image = (Image)e;
		}

		/// <summary>
		/// Returns the resource image exposed as SaveVisualImage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceIcon()
		{
			return ElleTix.Sys.Properties.Resources.SaveVisualImage();
		}

		/// <summary>
		/// Shows or hides a tool strip item. The cast throws InvalidCastException if the object is
		/// not a ToolStripItem.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemVisible(object c, bool e)
		{
			((ToolStripItem)c).Visible = e;
		}
	}
}
