/*
 * Static getters and setters that take controls, Krypton pages and navigators, resource managers
 * and collections as object, cast each argument to one concrete type and read or assign a single
 * member, so layout code can configure controls through uniform calls. None of them keeps state;
 * each call acts at once on the object passed in. An argument of the wrong type throws
 * InvalidCastException at the cast, and a null target throws NullReferenceException when its
 * member is touched. The getters return what the matching adders accept: GetControlCollection's
 * result fits AddControl and GetPages' result fits AddPages. SuspendControlLayout and
 * SuspendFormLayout both call SuspendLayout, which holds off layout until ResumeLayout is called
 * on the same control.
 */
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys.Framework;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Sys;
using ElleTix.Utils;
using FastColoredTextBoxNS;
using FastReport.Common;
using FastReport.Editor.TextSource;
using FastReport.Editor;
using FastReport.Syntax.Lexer;
using FastReport.Syntax;
using FastReport.Utils;
using FastReport;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms.Layout;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    public partial class SystemConfiguration
    {
        // as in App.Activation.MainForm
        internal static void AddClickHandler(object L, object q) => ((Control)L).Click += (EventHandler)q;
        // as in App.MasterDetail.SFormEditor
        internal static void AddControl(object c, object e)
        {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)e);
        }
        // as in App.MasterDetail.SFormEditor
        internal static void AddPages(object c, object e)
        {
            ((ComponentFactory.Krypton.Toolkit.TypedCollection<ComponentFactory.Krypton.Navigator.KryptonPage>)c).AddRange((ComponentFactory.Krypton.Navigator.KryptonPage[])e);
        }
        // as in ElleTix.Sys.GUI.UserMg
        internal static void BeginInitComponent(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }
        // as in App.Designer.ManagementControl
        internal static object GetControlCollection(object c) => ((Control)c).Controls;
        // as in App.Activation.MainForm
        internal static object GetDefaultCursor()
        {
            // Returned as object so that SetCursor, which casts its argument back to Cursor, can
            // assign it to any control.
            return Cursors.Default;
        }
        // as in App.BandTables.BandTableForm
        internal static object GetNavigatorButton(object target) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).Button;
        // as in App.MasterDetail.SFormEditor
        internal static object GetPages(object c)
        {
            // Returns the navigator's own page collection, so pages added through it appear as
            // tabs. AddPages casts its argument to TypedCollection<KryptonPage> and calls
            // AddRange, so this result can be passed straight to it.
            return ((ComponentFactory.Krypton.Navigator.KryptonNavigator)c).Pages;
        }
        // as in App.Activation.MainForm
        internal static object GetResourceObject(object manager, object name) => ((global::System.Resources.ResourceManager)manager).GetObject((string)name);
        // as in App.Backup.BackupPanel
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            // Converts a RuntimeTypeHandle back to its Type; for example, the handle from
            // typeof(Form).TypeHandle gives typeof(Form).
            return Type.GetTypeFromHandle(c);
        }
        // as in App.Designer.ManagementControl
        internal static void SetAcceptButton(object form, object button) => ((Form)form).AcceptButton = (IButtonControl)button;
        // as in App.QuickAdd.QuickAddForm
        internal static void SetAnchor(object c, AnchorStyles e)
        {
            ((System.Windows.Forms.Control)c).Anchor = e;
        }
        // as in App.MasterDetail.SFormEditor
        internal static void SetAutoHiddenSlideSize(object c, System.Drawing.Size e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonPage)c).AutoHiddenSlideSize = e;
        }
        // as in App.MasterDetail.SFormEditor
        internal static void SetAutoSize(object c, bool e)
        {
            ((System.Windows.Forms.Control)c).AutoSize = e;
        }
        // as in App.MasterDetail.SFormEditor
        internal static void SetBackColor(object c, System.Drawing.Color e)
        {
            ((System.Windows.Forms.Control)c).BackColor = e;
        }
        // as in App.MasterDetail.SFormEditor
        internal static void SetButtonDisplayLogic(object c, ComponentFactory.Krypton.Navigator.ButtonDisplayLogic e)
        {
            ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).ButtonDisplayLogic = e;
        }
        // as in ElleTix.Sys.No1TreeGrid
        internal static void SetButtonImage(object c, object e) => ((ButtonBase)c).Image = (System.Drawing.Image)e;
        // as in App.MasterDetail.SFormEditor
        internal static void SetCloseButtonDisplay(object c, ComponentFactory.Krypton.Navigator.ButtonDisplay e)
        {
            ((ComponentFactory.Krypton.Navigator.NavigatorButton)c).CloseButtonDisplay = e;
        }
        // as in ReportDesigner.StyleEditorForm
        internal static void SetCursor(object c, object e) => ((System.Windows.Forms.Control)(c)).Cursor = (System.Windows.Forms.Cursor)(e);
        // as in App.MasterDetail.SFormEditor
        internal static void SetDock(object c, System.Windows.Forms.DockStyle e)
        {
            ((System.Windows.Forms.Control)c).Dock = e;
        }
        // as in DesignTree.DesignTreeForm
        internal static void SetEnabled(object target, bool value)
        {
            ((Control)target).Enabled = value;
        }
        // as in App.MasterDetail.SFormEditor
        internal static void SetFont(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)e;
        }
        // as in App.MasterDetail.SFormEditor
        internal static void SetLastVisibleSet(object c, bool e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonPage)c).LastVisibleSet = e;
        }
        // as in App.Editing.BuildToolPanel
        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }
        // as in App.MasterDetail.SFormEditor
        internal static void SetMinimumSize(object c, System.Drawing.Size e)
        {
            ((System.Windows.Forms.Control)c).MinimumSize = e;
        }
        // as in App.QuickAdd.QuickAddForm
        internal static void SetName(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Name = (string)e;
        }
        // as in App.BandTables.BandTableForm
        internal static void SetNavigatorName(object target, object value) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)target).Name = (string)value;
        // as in App.BandTables.BandTableForm
        internal static void SetPageFlags(Object c, Int32 e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).Flags = (Int32)e;
        // as in App.BandTables.BandTableForm
        internal static void SetPageSize(Object c, Size e) => ((ComponentFactory.Krypton.Navigator.KryptonPage)c).Size = (Size)e;
        // as in App.QuickAdd.QuickAddForm
        internal static void SetPasswordChar(object c, char e) => ((System.Windows.Forms.TextBox)c).PasswordChar = e;
        // as in PluginManagement.PluginManagerForm
        internal static void SetPictureImage(object pictureBox, object image)
        {
            ((System.Windows.Forms.PictureBox)(pictureBox)).Image = ((System.Drawing.Image)(image));
        }
        // as in ImageLibrary.ImageLibraryForm
        internal static void SetPictureTabIndex(object c, int e)
        {
            ((PictureBox)c).TabIndex = e;
        }
        // as in PluginManagement.PluginManagerForm
        internal static void SetPictureTabStop(object pictureBox, bool value)
        {
            ((System.Windows.Forms.PictureBox)(pictureBox)).TabStop = value;
        }
        // as in App.Activation.MainForm
        internal static void SetSelectedIndex(object L, int q) => ((ComponentFactory.Krypton.Navigator.KryptonNavigator)L).SelectedIndex = q;
        // as in App.MasterDetail.SFormEditor
        internal static void SetSize(object c, System.Drawing.Size e)
        {
            ((System.Windows.Forms.Control)c).Size = e;
        }
        // as in ImageLibrary.ImageLibraryForm
        internal static void SetSizeMode(object c, PictureBoxSizeMode e)
        {
            ((PictureBox)c).SizeMode = e;
        }
        // as in App.Backup.BackupPanel
        internal static void SetSplitContainerName(object c, object e) => ((KryptonSplitContainer)c).Name = (string)e;
        // as in App.Backup.BackupPanel
        internal static void SetSplitterDistance(object c, int e) => ((KryptonSplitContainer)c).SplitterDistance = (int)e;
        // as in App.MasterDetail.SFormEditor
        internal static void SetTabIndex(object c, int e)
        {
            ((System.Windows.Forms.Control)c).TabIndex = e;
        }
        // as in DesignTree.DesignTreeForm
        internal static void SetTabStop(object target, bool value)
        {
            ((Control)target).TabStop = value;
        }
        // as in App.MasterDetail.SFormEditor
        internal static void SetText(object c, object e)
        {
            ((System.Windows.Forms.Control)c).Text = (string)e;
        }
        // as in ElleTix.Sys.MenuTs
        internal static void SetTextImageRelation(object target, TextImageRelation value) => ((ButtonBase)target).TextImageRelation = value;
        // as in App.MasterDetail.SFormEditor
        internal static void SetToolTipTitle(object c, object e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonPage)c).ToolTipTitle = (string)e;
        }
        // as in App.MasterDetail.SFormEditor
        internal static void SetUniqueName(object c, object e)
        {
            ((ComponentFactory.Krypton.Navigator.KryptonPage)c).UniqueName = (string)e;
        }
        // as in App.Controls.ControlAccessors
        internal static void SetUseVisualStyleBackColor(object target, bool value) => ((ButtonBase)target).UseVisualStyleBackColor = value;
        // as in DesignTree.DesignTreeForm
        internal static void SetVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }
        // as in App.Activation.MainForm
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();
        // as in App.Shell.MainForm
        internal static void SuspendFormLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }
    }
}
