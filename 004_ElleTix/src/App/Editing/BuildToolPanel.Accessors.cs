/*
 * Wraps single framework, database and resource operations in static methods that take and return
 * object, so callers need no typed references. Each method casts its arguments to the expected
 * type and forwards to one call or one property set, with no logic of its own. The wrappers fall
 * into groups: data access and conversion, writing byte arrays onto form, report and table rows,
 * setting up the panel's controls, tool strip and splitter, and driving layout suspension. An
 * argument of the wrong type raises InvalidCastException at the cast, before the target member
 * runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Sys.Framework;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Utils;

namespace App.Editing
{
	internal partial class BuildToolPanel : UserControl, IManagement
	{
		/// <summary>
		/// NoInlining stops the JIT from inlining this wrapper into its callers, so it keeps its
		/// own frame in stack traces; every member below carries the same attribute.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime ToDate(object value)
		{
			// How null or unparsable input is handled is decided by ConvertTo.Date; nothing here
			// checks the value first.
			return ConvertTo.Date(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDatabaseTable(object database, object tableName)
		{
			// tableName must be a string or null, since the cast fails for any other type; a null
			// database makes the call throw NullReferenceException.
			return ((Database)database).GetTable((string)tableName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectRows(object table, object filter)
		{
			// DataTable.Select evaluates filter as a DataColumn expression and returns a DataRow
			// array, which is empty when no row matches.
			return ((DataTable)table).Select((string)filter);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetScriptFileName(object value)
		{
			// Forwards the value uncast to BuildScriptFileName in another part of this partial
			// class.
			return BuildScriptFileName(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DispatchCall(object first, object second, object third, object fourth, bool flag)
		{
			// Arguments pass through unchanged to SaveScriptRecord, so their order, first to
			// fourth plus flag, must match that method's parameters.
			SaveScriptRecord(first, second, third, fourth, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConfigTableById(object id)
		{
			// id is cast to string, so a boxed number or any other non-string id throws
			// InvalidCastException here.
			return Config.GetTableByID((string)id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt(object value)
		{
			// Any parsing or default rule for integers lives in ConvertTo.Int.
			return ConvertTo.Int(value);
		}

		/// <summary>
		/// A null value is stored as null, because casting null to byte[] succeeds; any other
		/// non-array value throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStableDescTsCode(object row, object value)
		{
			((STABLEDESCRow)row).TSCODE = (byte[])value;
		}

		/// <summary>
		/// Writes CODE on the same row type whose TSCODE column is written by SetStableDescTsCode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStableDescCode(object row, object value)
		{
			((STABLEDESCRow)row).CODE = (byte[])value;
		}

		/// <summary>
		/// Same pattern as the stable description setters, applied to the TSCODE column of a form
		/// row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormTsCode(object row, object value)
		{
			((SFORMRow)row).TSCODE = (byte[])value;
		}

		/// <summary>
		/// Writes the CODE column of a form row; it pairs with SetFormTsCode.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormCode(object row, object value)
		{
			((SFORMRow)row).CODE = (byte[])value;
		}

		/// <summary>
		/// Report rows get only a CODE setter here, with no TSCODE counterpart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReportCode(object row, object value)
		{
			((SREPORTRow)row).CODE = (byte[])value;
		}

		/// <summary>
		/// Update is reached through the BaseRow&lt;SREPORTInfo&gt; base, so the row passed must
		/// derive from that generic type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveReport(object row)
		{
			((BaseRow<SREPORTInfo>)row).Update();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSharedCode(object value)
		{
			// Replaces SystemConfig.SharedCode as a whole; a non-array argument throws before
			// anything is stored.
			SystemConfig.SharedCode = (byte[])value;
		}

		/// <summary>
		/// A static member of the same class may call the protected Dispose(bool) overload; under
		/// the dispose pattern, true also releases managed resources.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeContainer(object container, bool disposing)
		{
			((BuildToolPanel)container).Dispose(disposing);
		}

		/// <summary>
		/// Suspensions nest, so each SuspendLayout must be matched by a ResumeLayout before layout
		/// runs again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PauseLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// Makes the same SuspendLayout call as PauseLayout, so both count toward the same nesting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		/// <summary>
		/// Adds rather than replaces a handler, so adding the same delegate twice makes it fire
		/// twice per selection change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTabSelectionHandler(object tabControl, object handler)
		{
			((TabControl)tabControl).SelectedIndexChanged += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageLocation(object tabPage, Point value)
		{
			((TabPage)tabPage).Location = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(object control, System.Windows.Forms.Padding value)
		{
			((Control)control).Padding = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageIndex(object tabPage, int value)
		{
			((TabPage)tabPage).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}

		/// <summary>
		/// true makes the page paint its background with the current visual style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabPageVisualStyle(object tabPage, bool value)
		{
			((TabPage)tabPage).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object control, object value)
		{
			((Control)control).Font = (Font)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object items, object range)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelImage()
		{
			object result = Resources.GetPanelImage();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentKeyColor()
		{
			// Meant for SetImageTransparentColor, so pixels of exactly this color in a tool strip
			// image are drawn transparent.
			Color result = Color.Magenta;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageTransparentColor(object item, Color value)
		{
			((ToolStripItem)item).ImageTransparentColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemName(object item, object value)
		{
			((ToolStripItem)item).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemSize(object item, Size value)
		{
			((ToolStripItem)item).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object item, object value)
		{
			((ToolStripItem)item).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemAlignment(object item, ToolStripItemAlignment value)
		{
			((ToolStripItem)item).Alignment = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultIcon()
		{
			object result = Resources.GetDefaultIcon();
			return result;
		}

		/// <summary>
		/// With CheckOnClick true, each click toggles the button's Checked state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckOnClick(object button, bool value)
		{
			((ToolStripButton)button).CheckOnClick = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolbarImages()
		{
			object result = Resources.GetToolbarImages();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAuxiliaryResource()
		{
			object result = Resources.GetAuxiliaryResource();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceData()
		{
			object result = Resources.GetResourceData();
			return result;
		}

		/// <summary>
		/// Delay and step pass straight through; their units and valid ranges are set by
		/// CollapsibleSplitter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnimationDelay(object splitter, int value)
		{
			((CollapsibleSplitter)splitter).AnimationDelay = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnimationStep(object splitter, int value)
		{
			((CollapsibleSplitter)splitter).AnimationStep = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle3D(object splitter, Border3DStyle value)
		{
			((CollapsibleSplitter)splitter).BorderStyle3D = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlToHide(object splitter, object control)
		{
			((CollapsibleSplitter)splitter).ControlToHide = (Control)control;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExpandParentForm(object splitter, bool value)
		{
			((CollapsibleSplitter)splitter).ExpandParentForm = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterTabStop(object splitter, bool value)
		{
			((Splitter)splitter).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseAnimations(object splitter, bool value)
		{
			((CollapsibleSplitter)splitter).UseAnimations = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetVisualStyle(object splitter, VisualStyles value)
		{
			((CollapsibleSplitter)splitter).VisualStyle = value;
		}

		/// <summary>
		/// host is cast to IDesignerHost, the standard design-time service interface, before the
		/// toolbox receives it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDesignerHost(object toolbox, object host)
		{
			((Toolbox.DesignerHost)toolbox).Initialize((IDesignerHost)host);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyDesignerCategory(object toolbox, object category)
		{
			((Toolbox.DesignerHost)toolbox).ApplyCategory((string)category);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDesignerSelectedCategory(object toolbox, object category)
		{
			((Toolbox.DesignerHost)toolbox).SelectedCategory = (string)category;
		}

		/// <summary>
		/// AutoScaleDimensions records the size the layout was designed at; with AutoScaleMode it
		/// sets how child controls rescale when font or DPI differ at run time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlCollection(object control)
		{
			// Returns the live ControlCollection, so adding a control to it makes this control its
			// parent.
			object result = ((Control)control).Controls;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlIdentifier(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyControlSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		/// <summary>
		/// false ends one suspension without running the pending layout; true runs it at once when
		/// no suspension remains.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// PerformLayout forces a layout pass now, unless layout is still suspended.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// Same ResumeLayout call as ResumeControlLayout; each call releases one level of
		/// suspension.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutDeferred(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Same forced layout pass as ApplyControlLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}
	}
}
