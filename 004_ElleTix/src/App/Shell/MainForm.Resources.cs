/*
 * Gathers static helpers for the main form that return resource objects and set control properties
 * through loosely typed object parameters, casting each argument to its Krypton or Windows Forms
 * type before assigning. The setters cover palettes, navigator settings, scaling, size, window
 * state and event bindings, ending with the layout-resume, EndInit and PerformLayout calls that
 * close a form's setup. A nested class declares kernel32 imports for loading libraries and
 * resolving exports, and a delegate declares a native callback signature.
 */
using Bootstrap;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ElleTix.Db;
using ElleTix.Designer;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using ElleTix.Sys.Properties;
using ElleTix.Sys.Ts;
using ElleTix.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace App.Shell
{
	internal partial class MainForm : No1Form, IMain
	{
		/// <summary>
		/// Each resource getter passes the Resources value through unchanged, typed as object, so
		/// callers must cast it.
		/// </summary>
		internal static object GetFirstResource()
		{
			return Resources.u5OxgTMV4E();
		}

		/// <summary>
		/// A wrong runtime type for c throws InvalidCastException; the same cast rule holds for
		/// every setter below, including the string casts of e.
		/// </summary>
		internal static void SetMenuShortcutKeys(object c, Keys e) => ((ToolStripMenuItem)c).ShortcutKeys = e;

		internal static object GetSecondResource()
		{
			return Resources.EoB9R4nvFA();
		}

		internal static object GetPluginResource()
		{
			return Resources.Plugin;
		}

		internal static object GetThirdResource()
		{
			return Resources.DVdR95DtlH();
		}

		internal static object GetFourthResource()
		{
			return Resources.UeLR2V6wbI();
		}

		internal static object GetFifthResource()
		{
			return Resources.xsnRaJBK2P();
		}

		internal static object GetSixthResource()
		{
			return Resources.bMw9QNmwKu();
		}

		internal static object GetSeventhResource()
		{
			return Resources.iBd9b1EEyS();
		}

		internal static void SetGlobalPalette(object c, object e) => ((KryptonManager)c).GlobalPalette = (IPalette)e;

		internal static void SetGlobalPaletteMode(object c, PaletteModeManager e) => ((KryptonManager)c).GlobalPaletteMode = e;

		internal static void SetToolStripRenderMode(object c, ToolStripRenderMode e) => ((ToolStrip)c).RenderMode = e;

		internal static void SetAllowPageReorder(object c, bool e) => ((KryptonNavigator)c).AllowPageReorder = e;

		internal static void SetNavigatorName(object c, object e) => ((KryptonNavigator)c).Name = (string)e;

		/// <summary>
		/// Uses += so an existing handler stays attached; binding the same handler twice makes it
		/// run twice per page change.
		/// </summary>
		internal static void BindSelectedPageChanged(object c, object e) => ((KryptonNavigator)c).SelectedPageChanged += (EventHandler)e;

		internal static void SetAutoScaleDimensions(object c, SizeF e) => ((ContainerControl)c).AutoScaleDimensions = e;

		internal static void SetAutoScaleMode(object c, AutoScaleMode e) => ((ContainerControl)c).AutoScaleMode = e;

		internal static void SetClientSize(object c, Size e) => ((Form)c).ClientSize = e;

		internal static object GetControls(object c) => ((Control)c).Controls;

		internal static void SetControlName2(object c, object e) => ((Control)c).Name = (string)e;

		internal static void SetVisualFormPalette(object c, object e) => ((VisualForm)c).Palette = (IPalette)e;

		internal static void SetVisualFormPaletteMode(object c, PaletteMode e) => ((VisualForm)c).PaletteMode = e;

		internal static void SetFormWindowState(object c, FormWindowState e) => ((Form)c).WindowState = e;

		internal static void BindFormLoad(object c, object e) => ((Form)c).Load += (EventHandler)e;

		internal static void BindFormClosing(object c, object e) => ((Form)c).FormClosing += (FormClosingEventHandler)e;

		/// <summary>
		/// Passing true applies pending layout immediately, while false defers it until the next
		/// layout pass.
		/// </summary>
		internal static void ResumeControlLayout(object c, bool e) => ((Control)c).ResumeLayout(e);

		/// <summary>
		/// Completes batch initialization begun with BeginInit, letting the component apply
		/// settings collected while initializing.
		/// </summary>
		internal static void EndComponentInit(object c) => ((ISupportInitialize)c).EndInit();

		/// <summary>
		/// Behaves exactly like ResumeControlLayout.
		/// </summary>
		internal static void ResumeControlLayoutAlt(object c, bool e) => ((Control)c).ResumeLayout(e);

		/// <summary>
		/// Forces an immediate layout of the control's children, useful after resuming with false.
		/// </summary>
		internal static void RunControlLayout(object c) => ((Control)c).PerformLayout();

		private class NativeLibraryLoader
		{
			/// <summary>
			/// Strings are marshalled as ANSI, so characters outside the system code page may not
			/// survive.
			/// </summary>
			[DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
			public static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)] [In] string p0);

			/// <summary>
			/// Returns IntPtr.Zero when the module handle is invalid or the export name is not
			/// found.
			/// </summary>
			[DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
			public static extern IntPtr GetProcAddress([In] IntPtr p0, [MarshalAs(UnmanagedType.LPStr)] [In] string p1);

			/// <summary>
			/// Decrements the module's reference count; the library unloads only when the count
			/// reaches zero.
			/// </summary>
			[DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
			public static extern bool FreeLibrary([In] IntPtr p0);

			/// <summary>
			/// If the startup check throws, the following call never runs and construction fails.
			/// </summary>
			public NativeLibraryLoader()
			{
				RunStartupChecks();
				HTGijGZUq9aaZH029mty(this);
			}

			internal static void RunStartupChecks()
			{
				Bootstrapper.R7vDEuovImyqo();
			}

			internal static bool AlwaysTrue()
			{
				return true;
			}

			internal static bool AlwaysFalse()
			{
				return false;
			}
		}

		/// <summary>
		/// Describes a native function taking six strings and two ints and returning int; the
		/// native side must use the caller-cleans Cdecl convention or the stack is corrupted on
		/// return.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int HardwareInfoCallback(string Info, string Hoten, string DonVi, string ProcessorID, string CurProcessorID, int Fix, int Mode, string MoreInfo);
	}
}
