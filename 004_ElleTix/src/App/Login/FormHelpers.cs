using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Utils;
using ElleTix.PluginHelper;
using ElleTix.Db;
using App.Setup;
using System.Resources;

namespace App.Login
{
	internal partial class FormHelpers
	{
		private object loginView;
		
		private object menuBar;
		
		private object configData;
		
		private object database;

		private readonly object syncLock = new object();
		
		private object preLoginHandler;
		
		private object languageChangedHandlers;
		
		private static bool allowShortcut;
		
		private object connectThread;
		
		private int loadStep;
		
		private object pendingState;
		
		private static int MaxLevel;
		
		private int ItemIndex;
		
		internal static Dictionary<string, Image> ImageCache;
		
		private int NodeCounter;
		
		private static object currentMenuRow;
		
		public FormHelpers(ILogin c)
		{
			this.loadStep = 0;
			this.NodeCounter = 2;
			this.loginView = c;
			this.menuBar = new System.Windows.Forms.Timer();
			BindTimerTick(this.menuBar, new EventHandler(this.OnShortcutKeyDown));
			BindDataClickHandler(c, new EventHandler(this.OnChangeDatabaseRequested));
			BindLoginClickHandler(c, new EventHandler(this.OnCheckDatabaseConnection));
			BindStatusClickHandler(c, new EventHandler(this.OnStatusRequested));
		}
		
		private void OnStatusRequested(object c, EventArgs e)
		{
			this.ShowConfigStatus();
		}
		
		private void OnCheckDatabaseConnection(object c, EventArgs e)
		{
			if (Config.CurrentDatabase == null)
			{
				ShowWarning("Bạn chưa cấu hình cơ sở dữ liệu, mời bạn cấu hình cơ sở dữ liệu trước!");
				return;
			}
			this.SetConnecting(true);
			SetStatusText("Kết nối tới cơ sở dữ liệu...");
			this.connectThread = new Thread(new ThreadStart(this.ConnectToDatabase));
			StartThread(this.connectThread);
		}
		
		private void OnChangeDatabaseRequested(object c, EventArgs e)
		{
			try
			{
				string k = (string)ConcatText(GetStartupPath(), "\\Data\\grid.dat");
				string g = (string)ReadIniValue(k, "Config", "ChangeDb");
				if (StringEquals(g, "lock"))
				{
					ShowWarning("Bạn không được phép thay đổi kết nối tới cơ sở dữ liệu. Mời bạn liên hệ nhà cung cấp để xử lý.");
					return;
				}
				DatabaseConnectionSetup setup = (DatabaseConnectionSetup)GetSystemObject();
				if (ShowFormDialog(GetFormFromHost(setup)) == DialogResult.OK)
					Config.CurrentDatabase = (Database)CopyDatabase(setup.selectedDatabase);
				else if (!IsHostValid(setup))
					Config.CurrentDatabase = null;
				this.ShowConfigStatus();
			}
			catch
			{
				ShowWarning("Bạn không có quyền thực hiện chức năng này");
			}
		}
		
		public Form Form
		{
			get
			{
				return this.loginView as Form;
			}
		}
		
		public void InitializeWithDatabase(Database c)
		{
			this.LoadConfigData();
			MiraRix.LoginState = 0;
			SetBusyState(false);
			ElleTix.Sys.DbUtils.CachedDatabase = null;
			SetLoginIcon(this.loginView, GetApplicationIcon());
			// The shared images are cloned under the lock so the view gets its own copies.
			lock (this.syncLock)
			{
				Image image = MiraRix.Icon64;
				if (image != null)
					SetLoginImage(this.loginView, (Image)CloneImage(image));
				image = MiraRix.LogoImage;
				if (image != null)
					SetLoginBanner(this.loginView, (Image)CloneImage(image));
			}
			this.LoadLanguages2();
			this.ReadDatabaseSettings(c);
			LoadLogin(this.loginView);
			// The timer is started only when shortcuts are allowed and the view has auto-login
			// turned on.
			if (allowShortcut && GetAutoLogin2(this.loginView))
				SetTimerEnabled(this.menuBar, true);
		}
		
		private void LoadConfigData()
		{
			string k = (string)ConcatText(GetStartupPath(), "\\Data\\config.dat");
			this.configData = ResolveObject(k);
		}
		
		private void LoadLanguages2()
		{
			List<string> c = ElleTix.Sys.Language.GetLangs();
			List<string> e = (List<string>)c;
			string g = (string)GetDefaultLanguage();
			((ILogin)this.loginView).LoadLanguages(e, g);
		}
		
		public event EventHandler StatusChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.preLoginHandler = (EventHandler)CombineDelegates(this.preLoginHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.preLoginHandler = (EventHandler)RemoveDelegate(this.preLoginHandler, value);
			}
		}
		
		public event EventHandler LanguageChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.languageChangedHandlers = (EventHandler)CombineDelegates(this.languageChangedHandlers, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.languageChangedHandlers = (EventHandler)RemoveDelegate(this.languageChangedHandlers, value);
			}
		}
		
		private void ReadDatabaseSettings(Database c)
		{
			this.database = ReadDatabaseSettings(this.configData, this.loginView);
			// A database passed in by the caller always wins over the one read from the file.
			if (c != null)
				this.database = c;
			if (this.database != null)
				ElleTix.Sys.Config.CurrentDatabase = (Database)CopyDatabase(this.database);
			this.ShowConfigStatus();
		}
		
		/// <summary>
		/// The database the saved login (configData, Data\config.dat) names, or null; its auto-login
		/// settings go to the login view when there is one (the touch card MainTs reads it without).
		/// </summary>
		internal static Database ReadDatabaseSettings(object configData, object loginView)
		{
			Database database = null;
			bool z;
			if (FileExists(configData))
			{
				string e = (string)ReadAllTextFile(configData);
				// Splitting on both CR and LF with empty entries removed means blank lines do not
				// count as positions, so a blank line shifts every later field up by one.
				string[] g = (string[])SplitLines(e, new char[]{'\n', '\r'}, StringSplitOptions.RemoveEmptyEntries);
				// The settings file must hold at least eight non-empty lines; with fewer, nothing
				// is read from it and only the passed-in database, if any, is used.
				if (g.Length >= 8)
				{
					try
					{
						database = new Database();
						SetServerName(database, g[0]);
						// A ninth line, when present, overrides the user name; otherwise it falls
						// back to SYSDBA. The user name is set before line 7 is decrypted because
						// it is passed in as the decryption key.
						SetUserName(database, g.Length > 8 ? g[8] : "SYSDBA");
						SetPassword(database, (string)DecryptText(g[7], GetUserName2(database)));
						SetUsingEmbedded(database, ParseBool(g[2]));
						string i = g[1];
						// Only an embedded database given without a drive path is resolved under
						// the Database folder beside the executable; a server database name is
						// kept as written.
						if (!GetUsingEmbedded(database))
							z = false;
						else
							z = !(ContainsText(i, ":\\"));
						if (z)
							i = (string)ConcatThree(GetStartupPath(), "\\Database\\", i);
						SetDatabaseName(database, i);
						bool j = ParseBool(g[3]);
						bool m = ParseBool(g[4]);
						string o = "";
						string p = "";
						if (m)
						{
							o = g[5];
							// The saved login password on line 6 is decrypted with the database
							// password, so the database password must already be set above.
							p = (string)DecryptText(g[6], GetDbPassword(database));
						}
						if (loginView != null)
							SetupAutoLogin2(loginView, j, m, o, p);
					}
					catch
					{
						database = null;
					}
				}
			}
			return database;
		}
		
		private void ShowConfigStatus()
		{
			if (!(ElleTix.Sys.Config.CurrentDatabase != null))
			{
				SetDbName2(this.loginView, "Chưa cấu hình");
				return;
			}
			SetDbName2(this.loginView, GetFileNameOnly(GetDatabaseName((Database)ElleTix.Sys.Config.CurrentDatabase)));
		}
	}
}
