/*
 * Static pass-through helpers for BackupPanel. Most of them take their target as object, cast it
 * to a WinForms, Krypton, FastColoredTextBox, ImageList, resource or Database type, and do one
 * thing: read a property, write a property, subscribe a handler or call a method. No helper holds
 * state. Every value comes from the arguments or from static library members, so the caller alone
 * sets the order of calls. Because of NoInlining, the JIT keeps each one as its own call. A target
 * of the wrong type fails at the cast with InvalidCastException, and a null target fails at the
 * member access with NullReferenceException.
 */
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Docking;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Db;
using System.Drawing;

using FastColoredTextBoxNS;
namespace App.Backup
{
	internal partial class BackupPanel : UserControl
	{
		/// <summary>
		/// Dispose(bool) is protected, and this static member reaches it through the cast because
		/// it belongs to the same class. Passing true also releases managed resources; any object
		/// that is not a BackupPanel throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeContainer(object c, bool e)=>((BackupPanel)c).Dispose(e);
	    /// <summary>
	    /// Returns a constant. NoInlining keeps the call in place, so the JIT does not fold the
	    /// value into callers.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()=>true;
	    /// <summary>
	    /// Returns a constant false. Like AlwaysTrue, NoInlining keeps it an actual call rather
	    /// than a value fixed at the call site.
	    /// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()=>false;
		/// <summary>
		/// Resolves a runtime type handle to its Type object. A default, empty handle yields null,
		/// so callers must check the result before using it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c){
			return 
			Type
			.GetTypeFromHandle(c);
		}
		/// <summary>
		/// Opens a batch-initialization scope on a component such as a split container. Per
		/// ISupportInitialize, each call must be matched later by EndComponentInit on the same
		/// object, after its properties are set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object c)=>((ISupportInitialize)c).BeginInit();
		/// <summary>
		/// Returns the first panel of a Krypton split container as object, so child controls can be
		/// added to it through GetControlControls and AddControlToCollection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSplitContainerPanel1(object c)=>((KryptonSplitContainer)c).Panel1;
        /// <summary>
        /// SuspendLayout raises a per-control suspend count. Layout stays deferred until a matching
        /// ResumeLayout brings the count back to zero, so every call needs its own resume.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)=>((Control)c).SuspendLayout();
        /// <summary>
        /// Counterpart of GetSplitContainerPanel1 for the second pane. It returns the same kind of
        /// panel, so the same control-collection helpers apply.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSplitContainerPanel2(object c)=>((KryptonSplitContainer)c).Panel2;
        /// <summary>
        /// Does exactly what SuspendControlLayout does. Each call still adds to the suspend count,
        /// so it must also be paired with a ResumeLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayoutAgain(object c)=>((Control)c).SuspendLayout();
		/// <summary>
		/// Returns the shared arrow cursor from the Cursors class. The instance is cached by the
		/// library and is meant to be assigned, not disposed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()=>Cursors.Default;
		/// <summary>
		/// Assigns the cursor shown while the pointer is over the control. The second argument must
		/// be a Cursor, such as the value from GetDefaultCursor or GetIBeamCursor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object c, object e)=>((Control)c).Cursor=(Cursor)e;
		/// <summary>
		/// Docking controls position and size: Fill makes the control take all the client area its
		/// parent has left, and setting Location or Size afterwards is overridden by the dock.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object c, DockStyle e)=>((Control)c).Dock=(DockStyle)e;
        /// <summary>
        /// Chooses which split pane keeps its size when the container is resized; the other pane
        /// absorbs the change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerFixedPanel(object c, FixedPanel e)=>((KryptonSplitContainer)c).FixedPanel=(FixedPanel)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object c, Point e)=>((Control)c).Location=(Point)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerName(object c, object e)=>((KryptonSplitContainer)c).Name=(string)e;
		/// <summary>
		/// Orientation decides whether the splitter bar runs vertically or horizontally, and with
		/// it whether SplitterDistance is measured in width or height.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerOrientation(object c, Orientation e)=>((KryptonSplitContainer)c).Orientation=(Orientation)e;
		/// <summary>
		/// Returns the live child collection; anything added through AddControlToCollection becomes
		/// a child of this control.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlControls(object c)=>((Control)c).Controls;
        /// <summary>
        /// Adds a child to a ControlCollection. Adding a control that already has another parent
        /// moves it out of that parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object c, object e)=>((Control.ControlCollection)c).Add((Control)e);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, Size e)=>((Control)c).Size=(Size)e;
		/// <summary>
		/// Sets the splitter position in pixels from the fixed edge. Set Orientation and Size
		/// first, because the valid range depends on the container's current extent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterDistance(object c, int e)=>((KryptonSplitContainer)c).SplitterDistance=(int)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object c, int e)=>((Control)c).TabIndex=(int)e;
		/// <summary>
		/// The FastColoredTextBox setters that follow each cast to the editor type, so they throw
		/// InvalidCastException for any other control, including a plain TextBox.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorAllowMacroRecording(object c, bool e)=>((FastColoredTextBox)c).AllowMacroRecording=(bool)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorAutoScrollMinSize(object c, Size e)=>((FastColoredTextBox)c).AutoScrollMinSize=(Size)e;
        /// <summary>
        /// The brush is only stored, not copied, so the caller keeps ownership of the Brush object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorBackBrush(object c, object e)=>((FastColoredTextBox)c).BackBrush=(Brush)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorCharHeight(object c, int e)=>((FastColoredTextBox)c).CharHeight=(int)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorCharWidth(object c, int e)=>((FastColoredTextBox)c).CharWidth=(int)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetIBeamCursor()=>Cursors.IBeam;
		/// <summary>
		/// Assigns the editor's description file path as a plain string. How that file is read is
		/// up to the editor library, not this helper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorDescriptionFile(object c, object e)=>((FastColoredTextBox)c).DescriptionFile=(string)e;
		/// <summary>
		/// The arguments are, in order, alpha, red, green and blue, each 0 to 255. For example,
		/// (255, 0, 0, 255) gives opaque blue, while 256 in any slot throws ArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color MakeColorFromArgb(int c, int e, int g, int i)=>Color.FromArgb(c,e,g,i);
		/// <summary>
		/// Usually fed from MakeColorFromArgb, which lets the caller give a disabled color with
		/// partial transparency through its alpha argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorDisabledColor(object c, Color e)=>((FastColoredTextBox)c).DisabledColor=(Color)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorReplaceMode(object c, bool e)=>((FastColoredTextBox)c).IsReplaceMode=(bool)e;
        /// <summary>
        /// The left and right bracket characters form a pair for highlighting matching brackets, so
        /// set them together with SetEditorRightBracket.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorLeftBracket(object c, char e)=>((FastColoredTextBox)c).LeftBracket=(char)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorLineInterval(object c, int e)=>((FastColoredTextBox)c).LineInterval=(int)e;
		/// <summary>
		/// Does the same as SetControlName, writing Control.Name from a string cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlInternalName(object c, object e)=>((Control)c).Name=(string)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorPaddings(object c, Padding e)=>((FastColoredTextBox)c).Paddings=(Padding)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorRightBracket(object c, char e)=>((FastColoredTextBox)c).RightBracket=(char)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorSelectionColor(object c, Color e)=>((FastColoredTextBox)c).SelectionColor=(Color)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorZoom(object c, int e)=>((FastColoredTextBox)c).Zoom=(int)e;
		/// <summary>
		/// Uses += so each call adds another subscription. Calling it twice with the same handler
		/// makes that handler run twice per key press.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlKeyDownHandler(object c, object e)=>((Control)c).KeyDown+=(KeyEventHandler)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object c, object e)=>((Control)c).Font=(Font)e;
		/// <summary>
		/// Returns the live item collection of a ToolStrip, for AddToolStripItemRange.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object c)=>((ToolStrip)c).Items;
		/// <summary>
		/// Adds the items in array order, which is also their display order on the strip. An item
		/// already on another strip is moved from there.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemRange(object c, object e)=>((ToolStripItemCollection)c).AddRange((ToolStripItem[])e);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object e)=>((Control)c).Text=(string)e;
		/// <summary>
		/// Each GetResource helper forwards to one static member of the resources class and returns
		/// what it produces. Seven and Eight return it typed as object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Image GetResourceOne()=>ElleTix.Sys.Properties.Resources.ResourceOne();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object c, object e)=>((ToolStripItem)c).Image=(Image)e;
		/// <summary>
		/// Pairs with SetToolStripItemTransparentColor: pixels of exactly this color in an item
		/// image are drawn transparent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor()=>Color.Magenta;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTransparentColor(object c, Color e)=>((ToolStripItem)c).ImageTransparentColor=(Color)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object c, object e)=>((ToolStripItem)c).Name=(string)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object c, Size e)=>((ToolStripItem)c).Size=(Size)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object c, object e)=>((ToolStripItem)c).Text=(string)e;
		/// <summary>
		/// Like the key handler, this subscribes with +=, so repeated calls add duplicate Click
		/// subscriptions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemClickHandler(object c, object e)=>((ToolStripItem)c).Click+=(EventHandler)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Image GetResourceTwo()=>ElleTix.Sys.Properties.Resources.ResourceTwo();
		/// <summary>
		/// ResourceManager.GetObject returns null when no resource has the given name, so the
		/// result must be checked before being cast to an image or streamer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object c, object e)=>((System.Resources.ResourceManager)c).GetObject((string)e);
		/// <summary>
		/// With CheckOnClick true, each click flips the button's Checked state before Click
		/// handlers run. SetToolStripButtonChecked sets the same state directly from code.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripButtonCheckOnClick(object c, bool e)=>((ToolStripButton)c).CheckOnClick=(bool)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Image GetResourceThree()=>ElleTix.Sys.Properties.Resources.ResourceThree();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Image GetResourceFour()=>ElleTix.Sys.Properties.Resources.ResourceFour();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Image GetResourceFive()=>ElleTix.Sys.Properties.Resources.ResourceFive();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Image GetResourceSix()=>ElleTix.Sys.Properties.Resources.ResourceSix();
        /// <summary>
        /// Selecting an index at or past the number of pages throws ArgumentOutOfRangeException, so
        /// pages must be added before this is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlSelectedIndex(object c, int e)=>((TabControl)c).SelectedIndex=(int)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object c, Point e)=>((TabPage)c).Location=(Point)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object c, Padding e)=>((Control)c).Padding=(Padding)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object c, int e)=>((TabPage)c).TabIndex=(int)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageUseVisualStyleBackColor(object c, bool e)=>((TabPage)c).UseVisualStyleBackColor=(bool)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBaseMultiline(object c, bool e)=>((TextBoxBase)c).Multiline=(bool)e;
        /// <summary>
        /// Scroll bars on a TextBox only show when Multiline is true, so call
        /// SetTextBoxBaseMultiline first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxScrollBars(object c, ScrollBars e)=>((TextBox)c).ScrollBars=(ScrollBars)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBaseWordWrap(object c, bool e)=>((TextBoxBase)c).WordWrap=(bool)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripRenderMode(object c, ToolStripRenderMode e)=>((ToolStrip)c).RenderMode=(ToolStripRenderMode)e;
        /// <summary>
        /// Spring makes a status label take the space left over on its StatusStrip, pushing later
        /// items to the far edge.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStatusLabelSpring(object c, bool e)=>((ToolStripStatusLabel)c).Spring=(bool)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextAlign(object c, ContentAlignment e)=>((ToolStripItem)c).TextAlign=(ContentAlignment)e;
        /// <summary>
        /// Marquee style animates on its own and ignores Value, while Blocks and Continuous show
        /// Value between Minimum and Maximum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetProgressBarStyle(object c, ProgressBarStyle e)=>((ToolStripProgressBar)c).Style=(ProgressBarStyle)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemVisible(object c, bool e)=>((ToolStripItem)c).Visible=(bool)e;
		/// <summary>
		/// Assigning ImageStream replaces the image list's contents with the serialized set. It
		/// must come before SetImageKeyName, whose index must already exist.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListStreamer(object c, object e)=>((ImageList)c).ImageStream=(System.Windows.Forms.ImageListStreamer)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()=>Color.Transparent;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageListTransparentColor(object c, Color e)=>((ImageList)c).TransparentColor=(Color)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageListImages(object c)=>((ImageList)c).Images;
		/// <summary>
		/// Gives the image at index e the key g. An index outside the collection throws
		/// ArgumentOutOfRangeException, so the stream must be loaded first.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageKeyName(object c, int e, object g)=>((ImageList.ImageCollection)c).SetKeyName(e,(string)g);
		/// <summary>
		/// Subscribes to a drop-down's Opening event. The handler may set Cancel to stop the menu
		/// from opening, and repeated calls add duplicate subscriptions.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDropDownOpeningHandler(object c, object e)=>((ToolStripDropDown)c).Opening+=(System.ComponentModel.CancelEventHandler)e;
        /// <summary>
        /// AutoScaleDimensions records the DPI or font size the layout was designed at. Together
        /// with AutoScaleMode, it decides how child bounds are scaled on other displays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleDimensions(object c, SizeF e)=>((ContainerControl)c).AutoScaleDimensions=(SizeF)e;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object c, AutoScaleMode e)=>((ContainerControl)c).AutoScaleMode=(AutoScaleMode)e;
		/// <summary>
		/// Returns the same Controls collection as GetControlControls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object c)=>((Control)c).Controls;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object e)=>((Control)c).Name=(string)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlExtent(object c, Size e)=>((Control)c).Size=(Size)e;
        /// <summary>
        /// Closes the scope opened by BeginComponentInit; the component applies its batched
        /// settings at this point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object c)=>((ISupportInitialize)c).EndInit();
        /// <summary>
        /// ResumeLayout(true) lowers the suspend count and, once it reaches zero, runs any pending
        /// layout. Passing false only lowers the count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool e)=>((Control)c).ResumeLayout(e);
        /// <summary>
        /// Forces a layout pass right away. It is typically called after a ResumeLayout(false), so
        /// that layout runs only once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)=>((Control)c).PerformLayout();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAgain(object c, bool e)=>((Control)c).ResumeLayout(e);
        /// <summary>
        /// Calls the static Initialize member of Bootstrap.Bootstrapper and returns nothing to the
        /// caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeExternalInitializer()=>Bootstrap.Bootstrapper.Initialize();
        /// <summary>
        /// The Database helpers only cast and forward to Copy, TryConnect, DatabaseName and
        /// ServerName. Any result or failure comes from the Database type itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CopyDatabase(object c)=>((Database)c).Copy();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TryConnectDatabase(object c)=>((Database)c).TryConnect();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemText(object c)=>((ToolStripItem)c).Text;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDatabaseName(object c)=>((Database)c).DatabaseName;
		/// <summary>
		/// String concatenation treats null as empty: ConcatStrings(null, "db") gives "db", and two
		/// nulls give "". A non-string argument throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object e)=>(string)c+(string)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDatabaseServerName(object c)=>((Database)c).ServerName;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripButtonChecked(object c, bool e)=>((ToolStripButton)c).Checked=(bool)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceSeven()=>ElleTix.Sys.Properties.Resources.ResourceSeven();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceEight()=>ElleTix.Sys.Properties.Resources.ResourceEight();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object c, bool e)=>((Control)c).Visible=(bool)e;
        /// <summary>
        /// True when the calling thread does not own the control's handle; in that case, use
        /// InvokeControlDelegate rather than touching the control directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsControlInvokeRequired(object c)=>((Control)c).InvokeRequired;
        /// <summary>
        /// Control.Invoke runs the delegate on the control's UI thread, blocks until it finishes
        /// and returns its result. The third argument supplies the delegate's parameters in order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeControlDelegate(object c, object e, object g)=>((Control)c).Invoke((Delegate)e,(object[])g);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemEnabled(object c, bool e)=>((ToolStripItem)c).Enabled=(bool)e;
		/// <summary>
		/// The page must already be in the control's TabPages; selecting it raises the
		/// selection-change events as usual.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlSelectedTab(object c, object e)=>((TabControl)c).SelectedTab=(TabPage)e;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTabControlTabPages(object c)=>((TabControl)c).TabPages;
		/// <summary>
		/// Reads the current page count, often paired with RemoveTabPageAt. For example, removing
		/// index 0 while Count is 3 leaves two pages, and the old page 1 is now page 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTabPageCount(object c)=>((TabControl.TabPageCollection)c).Count;
        /// <summary>
        /// Removing shifts every later page down by one, so a loop that removes pages should run
        /// from the highest index down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveTabPageAt(object c, int e)=>((TabControl.TabPageCollection)c).RemoveAt(e);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEditorSelectedText(object c)=>((FastColoredTextBox)c).SelectedText;
        /// <summary>
        /// A null argument throws NullReferenceException instead of returning 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)=>((System.String)c).Length;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)=>((Control)c).Text;
		/// <summary>
		/// String.Contains is ordinal and case-sensitive, so "Backup.bak" does not contain
		/// "backup". Every string contains "", and a null argument throws ArgumentNullException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringContains(object c, object e)=>((System.String)c).Contains((string)e);
		/// <summary>
		/// Tests the string against an already built Regex. A null input throws
		/// ArgumentNullException, and a match anywhere in the string counts unless the pattern is
		/// anchored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEntryMatch(object c, object e)=>((System.Text.RegularExpressions.Regex)c).IsMatch((string)e);
        /// <summary>
        /// The single-argument String.EndsWith compares using the current culture;
        /// "a.BAK".EndsWith(".bak") is false because case still matters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object c, object e)=>((System.String)c).EndsWith((string)e);
		/// <summary>
		/// Takes g characters starting at e: ("backup.bak", 0, 6) gives "backup", while e + g
		/// beyond the length (such as 5 + 6 on a 10-character string) throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StringSubstring(object c, int e, int g)=>((System.String)c).Substring(e,g);
	}
}
