/*
 * Runs the application's startup sequence: it installs global exception handlers, refuses to run
 * from a folder path containing Vietnamese accents, and reads the machine serial, display scale
 * and version data from Data\app.dat. It applies an optional fix.zip, then checks each listed file
 * against a stored value and exits if any file is missing or differs. Finally it registers
 * handlers and callbacks and hands the loading form to RunAction or InvokeStep, depending on
 * TouchMode.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Threading;
using Ionic.Zip;
using System.Management;
using System;
using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.PluginHelper;

namespace ElleTix.Sys
{
    public partial class MiraRix
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunSystem(Form frmLoading)
        {
            // Handlers are attached first so that failures anywhere later in startup reach them.
            AddThreadExceptionHandler(new ThreadExceptionEventHandler(Application_ThreadException));
            ((AppDomain)GetCurrentDomain()).UnhandledException += new UnhandledExceptionEventHandler(LoiPhatSinhKhongXacDinh);

            var appPath = (string)NormalizePath(GetStartupPath());
            var appPathNoAccents = (string)RemoveVietnameseAccents(appPath);

            var exeName = (string)GetFileNameWithoutExt(GetExecutablePath());
            // Takes the text after the first dash as AppCode, for example "App-Beta" gives dash 3
            // and AppCode "Beta"; a name with no dash, or with the dash first or last, leaves
            // AppCode unchanged.
            var dash = IndexOfText(exeName, "-");
            if (dash > 0 && dash < exeName.Length - 1)
                AppCode = exeName.Substring(dash + 1);

            // The path is compared with its accent-stripped form, so any accented character in the
            // path makes them differ and stops startup after closing the loading form.
            if (appPath != appPathNoAccents)
            {
                CloseForm(frmLoading);
                ShowMessage("Chương trình không thể chạy trong thư mục có dấu tiếng Việt");
                return;
            }

            try
            {
                // Queries the single Win32_OperatingSystem instance through WMI; a failure or null
                // serial leaves an empty value.
                ManagementObject oMObject = new ManagementObject("Win32_OperatingSystem=@");
                pK1JEURRS4h = (string)oMObject["SerialNumber"];
                if (pK1JEURRS4h == null) pK1JEURRS4h = "";
            }
            catch { }

            // Falls back to a fixed serial so later code always sees a non-empty value.
            if (string.IsNullOrEmpty(pK1JEURRS4h))
                pK1JEURRS4h = "238921327893712";

            try
            {
                // If scaling cannot be read, DisplayScale keeps its previous value.
                DisplayScale = GetDisplayScale();

            }
            catch { }

            RegisterAddEditConfig(new TableAddEditConfig(DbMapping.Tables.dmnguoidung.ToString(), typeof(UserManagement.UserEditForm), false));

            RegisterHandler("FFFE", "0001", new EventHandler(SystemCheckHandler));

            var app_dat_file_path = (string)ResolveValue(ConcatStrings(GetStartupPath(), "\\Data\\app.dat"));

            var title = (string)ReadIniString(app_dat_file_path, "DATA", "TITLE");

            // The suffix is added unless the title already equals that exact literal.
            MainFormTitle = title + (title.Equals("BLUE HARBOR") ? "" : " - BLUE HARBOR SOFTWARE");

            AppVersion = ToInt32(ReadIniString(app_dat_file_path, "DATA", "VERSIONNO"));
            AppVersionStr = (string)ReadIniString(app_dat_file_path, "DATA", "VERSION");
            // The database version is set to the same values as the application version.
            DbVersion = AppVersion;
            DbVersionStr = AppVersionStr;
            ReleaseDate = (string)ReadIniString(app_dat_file_path, "DATA", "RELEASE");

            var fix_file_path = (string)ConcatStrings(GetStartupPath(), "\\fix.zip");
            // The archive is extracted only when every entry resolves inside the startup folder;
            // any error is swallowed and startup continues. Extraction runs before the file check
            // below, so extracted files must still match their stored values.
            if (FileExists(fix_file_path))
            {
                try
                {
                    var zip = new ZipFile(fix_file_path);
                    if (ZipEntriesStayInside(zip, (string)GetStartupPath()))
                        ExtractZipAll(zip, GetStartupPath(), ExtractExistingFileAction.OverwriteSilently);
                }
                catch { }
            }

            var app_infos = GetFileHashes();

            foreach (var x in app_infos.Keys)
            {
                var a1 = (string)CombinePaths(GetStartupPath(), x);
                var a2 = app_infos[x];

                bool isChanged = false;

                // A missing file counts as changed, and the first mismatch exits the application
                // without checking the rest.
                if (FileExists(a1))
                {
                    var n = (string)ResolveTarget(a1);
                    if (n != a2) isChanged = true;
                }
                else isChanged = true;

                if (isChanged)
                {
                    ExitApplication();
                    return;
                }
            }

            var core_file_path = (string)CombinePaths(GetStartupPath(), "ElleTix.Core.Dll");
            // The core DLL is queued only when nothing is pending yet, no plugins are loaded and
            // the file exists.
            if (PendingFiles == null && GetPluginCount(Plugins) == 0 && FileExists(core_file_path))
            {
                PendingFiles = new List<string>();
                PendingFiles.Add(core_file_path);
            }

            // Step 0 registers an empty list and step 1 a list filled by CollectItems, each under
            // keys built from MaxOf(step, 9999) and the step number.
            for (int step = 0; step < 2; step++)
            {
                var items = new List<object>();
                if (step == 1)
                    CollectItems(items);
                RegisterHandler(MaxOf(step, 9999).ToString(), step.ToString(), items);
            }

            ELOJOW3h0Rc = new NoArgHandler(NoArgCallback);
            functionHandle = new FunctionHandle(FunctionCallback);
            SetObject(ELOJOW3h0Rc);
            SetFunction(functionHandle);

            // The flag is true whenever the setting exists, whatever its value.
            nRAJE6OdecF = ReadSetting("7777", "SERVICE") != null;

            if (!TouchMode)
                RunAction(frmLoading);
            else
                InvokeStep(frmLoading);
        }

        /// <summary>
        /// Maps paths relative to the startup folder to the string that ResolveTarget must return
        /// for each file in the check inside RunSystem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dictionary<string, string> GetFileHashes()
        {
            return new Dictionary<string, string>
            {
                { "Data\\sconfig.dat", "654803183949DE0A4D67C197557A25C8BBB4A65EF7AE6345D927C09472C89D1F" },
                { "ElleTix.Core.Dll", "0C0FE133C5F03B2CF21F6919802CA2FCF01F371BAD27B27F6C5B76867FD33A22" },
                { "ElleTix.Sys.Ts.dll", "6A97618D3B4BF17E80D33707050E5E5454E19C9FB644440E5752948F09E12DA6" },
                { "ElleTix.Db.dll", "CEF10D5C332F79952F1126CFF658CC1400D862D515F01ADDE0B77CD8C5BB7001" },
                { "DbMapping.dll", "EC29465DD684F574FC2B9DA8AA69FC101E4FF1765B5B6730EEA942E1E865C346" },
                { "ElleTix.Run.dll", "3217306C5D5C6C69EA658B6EB94559A24D6FFE48D75649C916A99B71413A55CE" },
                { "ElleTix.Designer.dll", "18EDB228D5D0F5401E811841EE851EE5CE7996D93D10866CC78AA20E722C0820" },
                { "ElleTix.PluginHelper.dll", "CCE5AFE2333B45F5F771D8E7AFDD02E74FDC89CBFFCDE039C0AD5E9A40116A6F" },
                { "ElleTix.Utils.dll", "E2E46D7F9FFD7B04E840CA26AB7D1296FAB3F7375BE77B4FEED1232087D8227A" }
            };
        }

        private static bool ZipEntriesStayInside(ZipFile zip, string baseDir)
        {
            // A trailing separator is enforced so a sibling folder such as "C:\AppX" does not pass
            // the prefix test for "C:\App"; an entry like "..\x.dll" resolves outside the root and
            // rejects the whole archive.
            var root = Path.GetFullPath(baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            foreach (ZipEntry entry in zip)
            {
                var target = Path.GetFullPath(Path.Combine(root, entry.FileName));
                if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RunMainWindow(object loadingForm)
        {
            // Dealer info is loaded while the loading form is still shown; the form is closed
            // before the main form starts.
            RunLoadDealerInfo();

            if (loadingForm != null)
            {
                CloseForm(loadingForm);
                loadingForm = null;
            }

            RunMainForm(new MainTs());
        }
    }
}
