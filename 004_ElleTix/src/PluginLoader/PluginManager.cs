/*
 * Finds, loads and runs add-in assemblies for the application. LoadAllPlugins reads a list of file
 * names from the Plugin folder under the startup path. For each entry, LoadPlugin builds a
 * PluginConfigLoader, loads its byte payload as an assembly, creates and initializes the entry
 * type, and stores it in the shared Plugins list keyed by version. ConnectPlugins, LoadPlugins and
 * DisconnectPlugins then walk that list in ascending version order, guarding each plugin so that
 * one failure does not stop the rest. The remaining members are thin wrappers that cast object
 * arguments to their real types, so a wrong argument type raises an InvalidCastException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using PluginLoading;
using ReminderApp;
namespace PluginLoader
{
	internal class PluginManager
	{
		#region Fields

		/// <summary>
		/// Shared registry of loaded plugins, keyed by config.Version. SortedList keeps its keys
		/// ascending, which fixes the order in which every lifecycle loop visits plugins. Its keys
		/// are unique, so two plugins with the same version cannot both be registered.
		/// </summary>
		internal static SortedList<int, PluginConfigLoader> Plugins = new SortedList<int, PluginConfigLoader>();

		/// <summary>
		/// Holds the most recently created reminder window, so ShowReminder can tell whether one is
		/// still open.
		/// </summary>
		private static object reminderForm;

		#endregion Fields

		#region Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResetPlugins()
		{
			// Only empties the registry; the removed plugin objects are not disconnected by this
			// call.
			ClearPlugins(Plugins);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void LoadPlugin(object path)
		{
			Assembly assembly = default;
			string typeName = default;
			Type type = default;
			ConstructorInfo constructor = default;
			IPlugin plugin = default;
			bool isNew = default;
			try
			{
				// The path goes to PluginConfigLoader, whose Payload must be a byte array for
				// LoadAssembly. Every failure from here on, including a bad cast, is swallowed by
				// the empty catch, so a plugin that cannot be loaded is silently skipped.
				PluginConfigLoader config = new PluginConfigLoader((String)path);
				assembly = (Assembly)LoadAssembly(config.Payload);
				
				typeName = (String)ConcatStrings(GetSubstring(GetAssemblyName(assembly), 0, IndexOfString(GetAssemblyName(assembly), ",")), ".Plugin");
				// GetType returns null when no such type exists, which makes the next line throw,
				// so the plugin is skipped.
				type = GetTypeFromAssembly(assembly, typeName);
				// Takes the first public constructor and invokes it with no arguments. The entry
				// type therefore needs a parameterless public constructor that is listed first.
				constructor = type.GetConstructors()[0];
				plugin = (IPlugin)InvokeConstructor(constructor, new Object[0]);
				// Init runs before the duplicate check, so a plugin whose version is already
				// registered is still constructed and initialized before it is dropped.
				InitPlugin(plugin);
				config.Reserved = plugin;
				// Checking first avoids the ArgumentException that SortedList.Add throws on a
				// duplicate key; instead, the user sees a warning naming config.Title.
				isNew = !Plugins.ContainsKey(config.Version);
				if (isNew)
				{
					Plugins.Add(config.Version, config);
				}
				else
				{
					ShowWarning(ConcatThreeStrings("Không thể tải bộ cài thêm '", config.Title, "', có thể đã tồn tại các phiên bản khác nhau trong thư mục Plugin"));
				}
			}
			catch
			{
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void LoadAllPlugins()
        {
			String pluginDir = default, configPath = default;
			String[] lines = default;
			string fileName = default;
			bool flag = default;
			String[] names = default;
			int index = default;
			// Both paths are built under the application's startup folder. pluginDir ends with a
			// backslash, so file names from the list can be appended directly.
			pluginDir = (String)ConcatStrings(GetStartupPath(), "\\Plugin\\");
			configPath = (String)ConcatStrings(GetStartupPath(), "\\Plugin\\Plugins.xml");
			object result = null;
			// Without the list file, result stays null and the method returns without loading
			// anything.
			if (FileExists(configPath))
			{
				result = ReadAllLines(configPath);
			}
			lines = (String[])result;
			flag = !(lines == null);
			if (!flag)
			{
				return;
			}
			names = lines;
			// Each line of the list is treated as a file name relative to pluginDir. An empty line
			// yields the directory path itself, which File.Exists rejects, so blank lines and
			// missing files are both skipped.
			for (index = 0; index < names.Length; index++)
			{
				fileName = names[index];
				flag = !FileExists(ConcatStrings(pluginDir, fileName));
				if (!flag)
				{
					LoadPluginFromPath(ConcatStrings(pluginDir, fileName));
				}
			}
		}
		#region Public Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ShowReminder(object main)
		{
			// An existing reminder window that is neither disposed nor hidden is kept; the user is
			// told where it is instead of getting a second one.
			if (reminderForm != null && !IsControlDisposed(reminderForm) && IsControlVisible(reminderForm))
			{
				ShowInfo("Cửa sổ nhắc việc đang hiển thị ở góc dưới bên phải bạn.");
				return;
			}
			// Otherwise a new ReminderForm replaces the stored reference and is given an owner
			// form.
			reminderForm = new ReminderForm();
			SetOwner(reminderForm, MiraRix.qrApRxLLEx3);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ConnectPlugins(object main)
		{
			// RefreshLookup runs once, before any plugin is connected.
			RefreshLookup();
			using (IEnumerator<PluginConfigLoader> enumerator = Plugins.Values.GetEnumerator())
				while (MoveNextEnumerator(enumerator))
				{
					PluginConfigLoader config = enumerator.Current;
					try
					{
						// main is cast to IMain for each plugin. A wrong argument therefore fails
						// inside this try for every plugin and is reported through
						// ProcessException rather than ending the loop.
						ConnectPlugin(config.Reserved, main);
					}
					catch (Exception ex)
					{
						ProcessException(ex);
					}
				}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void LoadPlugins()
		{
			using (IEnumerator<PluginConfigLoader> enumerator = Plugins.Values.GetEnumerator())
				while (MoveNextEnumerator(enumerator))
				{
					PluginConfigLoader config = enumerator.Current;
					try
					{
						// Calls Load on each registered plugin. A failure is reported and the loop
						// continues with the next plugin.
						LoadPluginInstance(config.Reserved);
					}
					catch (Exception ex)
					{
						ProcessException(ex);
					}
				}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisconnectPlugins()
		{
			using (IEnumerator<PluginConfigLoader> enumerator = Plugins.Values.GetEnumerator())
				while (MoveNextEnumerator(enumerator))
				{
					PluginConfigLoader config = enumerator.Current;
					try
					{
						// Calls Disconnect on each plugin in version order; one plugin's exception
						// does not keep the others from disconnecting.
						DisconnectPlugin(config.Reserved);
					}
					catch (Exception ex)
					{
						ProcessException(ex);
					}
				}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearPlugins(object list) => ((SortedList<int, PluginConfigLoader>)list).Clear();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LoadAssembly(object data)
		{
			// Loads an assembly from a raw byte image. A non-byte-array argument or an invalid
			// image throws to the caller, which in LoadPlugin is the empty catch.
			return Assembly.Load((Byte[])data);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAssemblyName(object assembly) => ((Assembly)assembly).FullName;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int IndexOfString(object text, object value) => ((String)text).IndexOf((string)value);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSubstring(object text, int start, int length) => ((String)text).Substring(start, length);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			// Both arguments must be strings; a null string is treated as empty by String.Concat.
			return String.Concat((String)first, (string)second);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromAssembly(object assembly, object name) => ((Assembly)assembly).GetType((string)name);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object InvokeConstructor(object constructor, object args) => ((ConstructorInfo)constructor).Invoke((object [])args);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitPlugin(object plugin) => ((IPlugin)plugin).Init();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return String.Concat((String)first, (string)second, (string)third);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowWarning(object message)
		{
			Msg.ShowWarning((String)message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((String)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReadAllLines(object path)
		{
			// Returns one array element per line of the file, so the list file is read as plain
			// lines rather than parsed as XML.
			return File.ReadAllLines((string)path);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void LoadPluginFromPath(object path)
		{
			LoadPlugin(path);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsControlDisposed(object control) => ((Control)control).IsDisposed;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsControlVisible(object control) => ((Control)control).Visible;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowInfo(object message)
		{
			Msg.ShowInfo((String)message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetOwner(object form, object owner) => ((Form)form).Owner = (Form)owner;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RefreshLookup()
		{
			No1LookupEdit.P5CWHogb97();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ConnectPlugin(object plugin, object main) => ((IPlugin)plugin).Connect((IMain)main);
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ProcessException(object exception)
		{
			// Passes the exception on to UiUtils.ProcessException, the single reporting point for
			// all three lifecycle loops.
			UiUtils.ProcessException((Exception)exception);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool MoveNextEnumerator(object enumerator) => ((IEnumerator)enumerator).MoveNext();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void LoadPluginInstance(object plugin) => ((IPlugin)plugin).Load();
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisconnectPlugin(object plugin) => ((IPlugin)plugin).Disconnect();

		#endregion Public Methods

		#endregion Methods
	}
}
