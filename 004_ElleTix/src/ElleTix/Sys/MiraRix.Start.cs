using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using DbMapping;
using ElleTix.PluginHelper;
using ElleTix.Utils;
using FirebirdSql.Data.FirebirdClient;
using Ionic.Zip;

namespace ElleTix.Sys
{
    /// <summary>
    /// The start members of MiraRix that the framework's screens read: the two-key object store,
    /// the licence values (answered by a stand-in for the licence core that holds no licence and
    /// refuses every key), the program's hooks raised at the menus, the system configuration and
    /// the report parameters, and the path and file helpers of the start. Members the callers
    /// know under several names serve under each.
    /// </summary>
    public partial class MiraRix
    {
        #region Object store
        private static readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        /// <summary>Puts an object under two keys (handlers, lists, flags); GetObject reads it back.</summary>
        public static void RegisterHandler(string key1, string key2, object value)
        {
            lock (objects) objects[key1 + "\n" + key2] = value;
        }

        public static object GetObject(string key1, string key2)
        {
            object value;
            lock (objects) return objects.TryGetValue(key1 + "\n" + key2, out value) ? value : null;
        }
        #endregion

        #region Licence core stand-in
        /// <summary>Machine id: the operating system's serial number (RunSystem reads it).</summary>
        internal static string pK1JEURRS4h = "";
        /// <summary>The machine id that the licence marker is encrypted under.</summary>
        public static string WindowID { get { return pK1JEURRS4h; } }
        /// <summary>The licence core's state flag: 1 ends the program once the main window has loaded.</summary>
        public static int hRwJOFI0LLA;
        public static int eexpRvAabxu { get { return hRwJOFI0LLA; } set { hRwJOFI0LLA = value; } }
        /// <summary>End of the warranty (MinValue: unknown), loaded with a valid key.</summary>
        public static DateTime jH3JONDFHPb = DateTime.MinValue;
        public static DateTime qHgpRlT7UGV { get { return jH3JONDFHPb; } }
        /// <summary>True when the licence core holds a service setting.</summary>
        internal static bool nRAJE6OdecF;

        /// <summary>A licence value (section 9999: K key, U user, O company, M module, ...); "" when none.</summary>
        public static object ELCJ3TctnkY(object section, object name)
        {
            return ReadSetting((string)section, (string)name) ?? "";
        }
        public static object GR8pHtt24Fj(object section, object name) { return ELCJ3TctnkY(section, name); }
        public static object ResolveValue(object section, object name) { return ELCJ3TctnkY(section, name); }

        /// <summary>A value the licence core holds, null when it holds none.</summary>
        internal static string ReadSetting(string section, string name)
        {
            return GetObject(section, name) as string;
        }

        /// <summary>
        /// The licence status of a key: 2 locked, 3 no usage count, 4 expired. The licence service
        /// stand-in accepts no key: every key is locked and no warranty date is loaded.
        /// </summary>
        public static int iX4J3fUTjC5(object key, bool check, bool loadWarranty)
        {
            return 2;
        }
        public static int e6MpHNcVTr9(object key, bool check, bool loadWarranty) { return iX4J3fUTjC5(key, check, loadWarranty); }
        public static int QueryCount(object key, bool check, bool loadWarranty) { return iX4J3fUTjC5(key, check, loadWarranty); }

        /// <summary>Records a key's licence state (2 locked).</summary>
        public static void k6pJ3uY2ixI(object key, int state, bool save)
        {
            RegisterHandler((string)key, "STATE", state);
        }
        public static void SetValue(object key, int state, bool save) { k6pJ3uY2ixI(key, state, save); }

        /// <summary>
        /// Days the key has been in use (since its SCONFIG row was made) and, in count, the number
        /// of runs past the allowed days kept in that row's TEXTVALUE.
        /// </summary>
        public static int ReadUsageInfo(object key, bool check, out int count)
        {
            count = 0;
            try
            {
                FbCommand cmd = Config.Db.GetCommand("SELECT TEXTVALUE, TIMECREATED FROM SCONFIG WHERE NAME = @NAME");
                cmd.Parameters.Add("@NAME", FbDbType.VarChar).Value = (string)key;
                DataRow r = Config.Db.GetFirstRow(cmd);
                if (r == null) return 0;
                count = ConvertTo.Int(r["TEXTVALUE"]);
                return r["TIMECREATED"] is DateTime ? (int)(DateTime.Now - (DateTime)r["TIMECREATED"]).TotalDays : 0;
            }
            catch
            {
                return 0;
            }
        }
        public static int ReadUsage(object key, bool check, out int count) { return ReadUsageInfo(key, check, out count); }

        /// <summary>Designer features are licence features: the stand-in licence enables none.</summary>
        public static bool DesignFeatureEnabled()
        {
            return ReadSetting("9999", "DESIGN") == "1";
        }
        #endregion

        /// <summary>Raised by the login when the database is older than DbVersion.</summary>
        public static void RaiseOnDatabaseUpdate()
        {
            if (OnDatabaseUpdate != null) OnDatabaseUpdate(null, EventArgs.Empty);
        }

        /// <summary>The registration window's view; a program may hand in its own.</summary>
        public static OnCreateRegisterDialogHandler OnCreateRegisterDialog = delegate { return new LicenseClient.RegisterView(); };

        /// <summary>The registration window: LicenseForm over the program's view.</summary>
        public static object GetRegisterDialog()
        {
            return new LicenseClient.LicenseForm(OnCreateRegisterDialog()).Form;
        }

        /// <summary>The tree editor's window (see Config.GetTreeMg); a program may hand in its own.</summary>
        public static OnCreateTreeDataMgDialogHandler OnCreateTreeDataMgDialog = delegate { return new TreeDataMg(); };

        #region Main window
        /// <summary>The main window once the login has opened it (MainForm in MiraRix.Run.cs is the same window).</summary>
        internal static IMain mainWindow;
        public static IMain Current { get { return mainWindow; } }
        public static IMain TabControl { get { return mainWindow; } }
        public static IMain PageHost { get { return mainWindow; } }
        public static IMain PageFactory { get { return mainWindow; } }
        public static object GetInstance() { return mainWindow; }
        #endregion

        #region Program hooks
        /// <summary>Lets the program hide a menu entry (set Cancel).</summary>
        public static event OnCustomSeeMenuHandler OnCustomSeeMenu;
        /// <summary>Raised before a menu entry opens; Cancel stops it.</summary>
        public static event OnMenuOpeningHandler OnMenuOpening;
        /// <summary>Lets the program open another menu row in place of the clicked one.</summary>
        public static event OnMenuOpeningExHandler OnMenuOpeningEx;
        public static event OnMenuBeforeShowHandler OnMenuBeforeShow;
        /// <summary>Lets the program choose the function opened after the login.</summary>
        public static event DefaultMenuRequestHandler DefaultMenuRequest;
        /// <summary>Raised once the main window's menus are built.</summary>
        public static event SetupSystemMenuHandler SetupSystemMenu;
        /// <summary>Raised when the main window is made.</summary>
        public static event EventHandler MainFormCreated;
        public static event ThemeSetupHandler ThemeSetup;
        public static event OnSystemConfigControlCreatedHandler OnSystemConfigControlCreated;
        public static event OnSystemConfigurationPageOpeningHandler OnSystemConfigurationPageOpening;
        public static event SystemConfigurationOpeningHandler SystemConfigurationOpening;
        public static event BeforeSystemConfigSaveHanlder BeforeSystemConfigSave;
        public static event OnCustomReportParamControlCreatingHandler OnCustomReportParamControlCreating;
        public static event OnCreatedReportParamControlHandler OnCreatingReportParamControl;
        public static event OnCreatedReportParamControlHandler OnCreatedReportParamControl;

        public static void RaiseOnCustomSeeMenu(SMENURow row, CancelEventArgs e)
        {
            if (OnCustomSeeMenu != null) OnCustomSeeMenu(row, e);
        }

        public static void NotifyOperation(object row, object e)
        {
            if (OnMenuOpening != null) OnMenuOpening((SMENURow)row, (CancelEventArgs)e);
        }
        public static void RunAction(object row, object e) { NotifyOperation(row, e); }

        public static void MenuProperties(object row, out SMENURow newRow)
        {
            newRow = null;
            if (OnMenuOpeningEx != null) OnMenuOpeningEx((SMENURow)row, out newRow);
        }

        public static void NormalizeFunctionId(ref string defaultId)
        {
            if (DefaultMenuRequest != null) DefaultMenuRequest(ref defaultId);
        }
        public static void NormalizeValue(ref string defaultId) { NormalizeFunctionId(ref defaultId); }

        public static void Notify(object main)
        {
            if (SetupSystemMenu != null) SetupSystemMenu((IMain)main);
        }

        public static void ApplyDefaults(object main)
        {
            if (MainFormCreated != null) MainFormCreated(main, EventArgs.Empty);
        }

        public static void sitJESO7UOC(ref PaletteMode theme, ref bool handled, ref InheritBool allowFormChrome)
        {
            if (ThemeSetup != null) ThemeSetup(ref theme, ref handled, ref allowFormChrome);
        }
        public static void GetFormStyle(ref PaletteMode theme, ref bool handled, ref InheritBool allowFormChrome) { sitJESO7UOC(ref theme, ref handled, ref allowFormChrome); }

        public static void DelegateToSystem(object row, object control)
        {
            if (OnSystemConfigControlCreated != null) OnSystemConfigControlCreated((SCONFIGRow)row, (Control)control);
        }

        public static void Execute(object group, object page)
        {
            if (OnSystemConfigurationPageOpening != null) OnSystemConfigurationPageOpening((SCONFIGGROUPRow)group, (KryptonPage)page);
        }

        public static void Execute(object configuration)
        {
            if (SystemConfigurationOpening != null) SystemConfigurationOpening((SystemConfiguration)configuration);
        }

        public static void TriggerBeforeSaveConfig(object items, object e)
        {
            if (BeforeSystemConfigSave != null) BeforeSystemConfigSave((List<ConfigItem>)items, (CancelEventArgs)e);
        }

        public static void rjwJ3SfUA23(object args)
        {
            if (OnCustomReportParamControlCreating != null) OnCustomReportParamControlCreating((CustomReportParamControlCreatingArgs)args);
        }

        public static void q7sJ3c9fBIs(object name, object control)
        {
            if (OnCreatingReportParamControl != null) OnCreatingReportParamControl((string)name, (INo1Control)control);
        }

        public static void prXJ3giq8NR(object name, object control)
        {
            if (OnCreatedReportParamControl != null) OnCreatedReportParamControl((string)name, (INo1Control)control);
        }



        /// <summary>Today as the program sees it: the program's OnGetSystemDate handler when it has one.</summary>
        public static DateTime GetSystemDate()
        {
            DateTime date = DateTime.Now;
            ReadSystemDate(ref date);
            return date;
        }
        static partial void ReadSystemDate(ref DateTime date);
        #endregion

        #region Start helpers
        /// <summary>
        /// The file a Data path names: a program started under another code (App-HN.exe gives HN)
        /// reads its own copy (app.HN.dat beside app.dat) when there is one.
        /// </summary>
        public static object p7lJEQNp2vM(object path)
        {
            string p = (string)path;
            if (AppCode.Length > 0)
            {
                string own = Path.Combine(Path.GetDirectoryName(p), Path.GetFileNameWithoutExtension(p) + "." + AppCode + Path.GetExtension(p));
                if (File.Exists(own)) return own;
            }
            return p;
        }
        internal static object ResolveValueCore(object path) { return p7lJEQNp2vM(path); }

        /// <summary>True when the program runs with administrator rights.</summary>
        public static bool IsRunningAsAdministrator()
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>A file's SHA-256 digest as 64 upper-case hex digits.</summary>
        internal static object ResolveTargetCore(object file)
        {
            using (SHA256 sha = SHA256.Create())
            using (FileStream s = File.OpenRead((string)file))
                return BitConverter.ToString(sha.ComputeHash(s)).Replace("-", "");
        }

        /// <summary>
        /// The dealer shown in the registration and about windows, from Data\dealer.dat: a zip
        /// whose first entry holds the name, e-mail, phone, web link and messenger id, one a line.
        /// </summary>
        public static void LoadDealerInfo()
        {
            string file = Path.Combine(Application.StartupPath, "Data\\dealer.dat");
            if (!File.Exists(file)) return;
            try
            {
                using (ZipFile zip = ZipFile.Read(file))
                using (StreamReader r = new StreamReader(zip[0].OpenReader(), Encoding.UTF8))
                {
                    string[] lines = r.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                    AgentName = lines.Length > 0 ? lines[0] : "";
                    AgentEmail = lines.Length > 1 ? lines[1] : "";
                    AgentPhone = lines.Length > 2 ? lines[2] : "";
                    AgentLink = lines.Length > 3 ? lines[3] : "";
                    AgentYM = lines.Length > 4 ? lines[4] : "";
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
