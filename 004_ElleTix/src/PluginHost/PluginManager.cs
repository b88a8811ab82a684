/*
 * Reads plugin file names from Plugins.xml in the Plugin folder under the startup path. Each named
 * file is opened with ZipConfigLoader, the Plugin type is created from its payload assembly, and
 * the loader is kept in a shared static list keyed by version. The connect, load and disconnect
 * passes walk that list in ascending version order and call the matching IPlugin method on each
 * Header. Any exception in those passes goes to UiUtils.ProcessException, so one failing plugin
 * does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Configuration;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using ReminderNotice;
namespace PluginHost
{
	internal class PluginManager
	{
		/// <summary>
		/// Keyed by loader.Version, so two files with the same version cannot both be registered,
		/// and enumeration runs in ascending version order.
		/// </summary>
		internal static SortedList<int, ZipConfigLoader> Plugins = new SortedList<int, ZipConfigLoader>();

		private static ReminderForm reminderForm;

		internal static void ClearPlugins()
		{
			Plugins.Clear();
		}

		internal static void LoadPlugin(object c)
		{
			try
			{
				ZipConfigLoader loader = new ZipConfigLoader((string)c);
				Assembly assembly = Assembly.Load((byte[])loader.Payload);
				string fullName = assembly.FullName;
				string typeName = fullName.Substring(0, fullName.IndexOf(",")) + ".Plugin";
				Type type = assembly.GetType(typeName);
				// The first constructor is invoked with no arguments, so it must be parameterless.
				ConstructorInfo constructorInfo = type.GetConstructors()[0];
				IPlugin argPlugin = (IPlugin)constructorInfo.Invoke(new object[0]);
				argPlugin.Init();
				loader.Header = argPlugin;
				// On a duplicate version the earlier plugin stays and this one is dropped after a
				// warning, though its Init has already run.
				if (!Plugins.ContainsKey(loader.Version))
				{
					Plugins.Add(loader.Version, loader);
				}
				else
				{
					Msg.ShowWarning("Không thể tải bộ cài thêm '" + loader.Title + "', có thể đã tồn tại các phiên bản khác nhau trong thư mục Plugin");
				}
			}
			catch
			{
			}
		}

		internal static void LoadPluginList()
		{
			string path = Application.StartupPath + "\\Plugin\\";
			string path2 = Application.StartupPath + "\\Plugin\\Plugins.xml";
			// Each line is taken as a plain file name inside the Plugin folder rather than parsed
			// as XML; if the list file is missing, nothing is loaded.
			string[] array = File.Exists(path2) ? File.ReadAllLines(path2) : null;
			if (array == null)
			{
				return;
			}
			for (int num = 0; num < array.Length; num++)
			{
				string text = array[num];
				if (File.Exists(path + text))
				{
					LoadPlugin(path + text);
				}
			}
		}

		public static void ShowReminderWindow(object c)
		{
			if (reminderForm == null || reminderForm.IsDisposed || !reminderForm.Visible)
			{
				reminderForm = new ReminderForm();
				reminderForm.Owner = MiraRix.MainForm;
				return;
			}
			Msg.ShowInfo("Cửa sổ nhắc việc đang hiển thị ở góc dưới bên phải bạn.");
		}

		internal static void ConnectPlugins(object c)
		{
			// The cast of c to IMain happens inside the per-plugin try, so a wrong argument is
			// reported once for each plugin.
			No1LookupEdit.Initialize();
			IEnumerator<ZipConfigLoader> enumerator = Plugins.Values.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ZipConfigLoader current = enumerator.Current;
					try
					{
						current.Header.Connect((IMain)c);
					}
					catch (Exception ex)
					{
						UiUtils.ProcessException(ex);
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
		}

		internal static void LoadAllPlugins()
		{
			IEnumerator<ZipConfigLoader> enumerator = Plugins.Values.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ZipConfigLoader current = enumerator.Current;
					try
					{
						current.Header.Load();
					}
					catch (Exception ex)
					{
						UiUtils.ProcessException(ex);
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
		}

		internal static void DisconnectPlugins()
		{
			IEnumerator<ZipConfigLoader> enumerator = Plugins.Values.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ZipConfigLoader current = enumerator.Current;
					try
					{
						current.Header.Disconnect();
					}
					catch (Exception ex)
					{
						UiUtils.ProcessException(ex);
					}
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
		}
	}
}
