/*
 * Static helpers that layout code calls to configure the split panels, the category tree table, a
 * link label, a tree view and a timer through object-typed arguments. Each helper casts its first
 * argument to a concrete control type and sets a property or attaches a handler.
 */
using System;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that InitializeLayout (SystemConfiguration.Designer.cs) calls; their declarations were missing.</summary>
    public partial class SystemConfiguration
    {
        // written from InitializeLayout's calls (SystemConfiguration.Designer.cs): the No1TreeTable options
        // are its designer properties in their designer order (AutoLoad, DoubleRaiseEditEvent,
        // ImageColumn, MultiDataLevel, ReadOnly).
        internal static object GetPanel1(object c) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Panel1;
        internal static object GetPanel2(object c) => ((ComponentFactory.Krypton.Toolkit.KryptonSplitContainer)c).Panel2;
        /// <summary>
        /// Always returns Color.Transparent, whatever control it is used for.
        /// </summary>
        internal static System.Drawing.Color GetBackgroundColor() => System.Drawing.Color.Transparent;
        internal static object GetSearchImage() => ElleTix.Sys.Properties.Resources.GetImage();
        /// <summary>
        /// The letters map to ImageColumn (A), DoubleRaiseEditEvent (B), AutoLoad (C), ReadOnly (D)
        /// and MultiDataLevel (E).
        /// </summary>
        internal static void SetTreeTableOptionA(object c, bool e) => ((No1TreeTable)c).ImageColumn = e;
        internal static void SetTreeTableOptionB(object c, bool e) => ((No1TreeTable)c).DoubleRaiseEditEvent = e;
        internal static void SetTreeTableOptionC(object c, bool e) => ((No1TreeTable)c).AutoLoad = e;
        internal static void SetTreeTableOptionD(object c, bool e) => ((No1TreeTable)c).ReadOnly = e;
        internal static void SetTreeTableOptionE(object c, bool e) => ((No1TreeTable)c).MultiDataLevel = e;
        internal static void SetTreeTableSource(object c, object e) => ((No1TreeTable)c).Table = e;
        /// <summary>
        /// Each call subscribes the handler again, so calling it twice makes the handler run twice;
        /// a delegate of another type throws InvalidCastException at the cast.
        /// </summary>
        internal static void AddCustomLoadDataHandler(object c, object e) => ((No1TreeTable)c).CustomLoadData += (CustomLoadDataHandler)e;
        internal static void AddFocusedNodeChangedHandler(object c, object e) => ((No1TreeTable)c).OnFocusedNodeChanged += (No1TreeTable.OnFocusedNodeChangedHandler)e;
        internal static void AddEditFormCreatedHandler(object c, object e) => ((No1TreeTable)c).AfterCreateEditForm += (No1TreeTable.OnEditFormCreatedHandler)e;
        internal static void AddAfterSelectHandler(object c, object e) => ((TreeView)c).AfterSelect += (TreeViewEventHandler)e;
        internal static void AddLinkClickedHandler(object c, object e) => ((LinkLabel)c).LinkClicked += (LinkLabelLinkClickedEventHandler)e;
        /// <summary>
        /// The timer is a Windows Forms timer, so Tick runs on the UI thread.
        /// </summary>
        internal static void AddTickHandler(object c, object e) => ((Timer)c).Tick += (EventHandler)e;
        /// <summary>
        /// The interval is in milliseconds.
        /// </summary>
        internal static void SetInterval(object c, int e) => ((Timer)c).Interval = e;
    }
}
