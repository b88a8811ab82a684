/*
 * Builds a small add-in from C# source at test time, puts it in the Plugin folder beside the
 * program and lists it in Plugins.xml, then checks the host end to end. The checks cover loading
 * the list, the main window gaining the add-in's menu item, the reminder window showing its
 * reminder, and the plugin manager showing the package checked with its version and status. The
 * finally block unloads the add-ins and removes the files, so later tests start without them.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using Microsoft.CSharp;
using Xunit;

namespace ElleTix.Tests.Admin
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, so this test never shares the
    /// database or the open windows with another db test.
    /// </summary>
    [Collection("db")]
    public class PluginTests
    {
        // The add-in: a Plugin class in the namespace named as its assembly, as the host looks it up.
        private const string Source = @"using System.Collections.Generic; using ElleTix.PluginHelper;
namespace AdminPlugin {
    public class Plugin : IPlugin {
        public string PluginName { get { return ""So tay""; } }
        public string Description { get { return ""Ghi chep cua ke toan""; } }
        public string ModuleName { get { return ""AdminPlugin""; } }
        public int Version { get { return 9301; } }
        public string VersionStr { get { return ""9.3.1""; } }
        public void Connect(IMain main) { main.ManagementItem.DropDownItems.Add(""So tay ke toan""); }
        public void Load() { } public void Init() { } public void Disconnect() { }
        public string PluginStatus { get { return ""Dang chay""; } }
        public string RegisteredTo { get { return """"; } }
        public PluginState GetState() { return PluginState.About; }
        public void About() { } public void Options() { } public void Register() { }
        public string Guid { get { return ""admin-plugin""; } }
        public int LoadOrder { get { return 0; } }
        public bool IsSystem { get { return false; } }
        public void SendData(CrossDataObject obj) { }
        public List<ReminderObject> Reminder() { return new List<ReminderObject> { new ReminderObject(null, ""Nop bao cao thue"", null) }; }
    }
}";

        [Fact]
        public void APluginListedInPluginsXmlIsLoadedAndItsMenuItemAppears()
        {
            Config.Db = TestDatabase.Db;
            // The Plugin folder beside the program (under the test host, its folder).
            string folder = Path.Combine(Application.StartupPath, "Plugin");
            Directory.CreateDirectory(folder);
            // References the framework assemblies that the source's Connect needs and the assembly
            // holding IPlugin, and writes AdminPlugin.dll so the file name matches the AdminPlugin
            // namespace.
            var options = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll", typeof(IPlugin).Assembly.Location }, Path.Combine(folder, "AdminPlugin.dll"));
            // The compiler's Errors collection also holds warnings, so the source must build
            // without any.
            Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(options, Source).Errors);
            File.WriteAllText(Path.Combine(folder, "Plugins.xml"), "AdminPlugin.dll\n");
            // Cleanup sits in finally, so a failed assertion still leaves no add-in loaded and no
            // package listed for later tests.
            try
            {
                // The start loads the packages Plugins.xml lists; the main window connects them as it is made.
                PluginHost.PluginManager.LoadPluginList();
                var main = new App.Shell.MainForm();
                Assert.Contains(main.ManagementItem.DropDownItems.Cast<ToolStripItem>(), i => i.Text == "So tay ke toan");

                // Nhắc việc (when HienThiCanhBao is on): the add-ins' reminders in their window.
                PluginHost.PluginManager.ShowReminderWindow(main);
                // Single fails if no reminder window is open, or more than one is.
                Form reminders = Application.OpenForms.OfType<ReminderNotice.ReminderForm>().Single();
                Assert.Contains("Nop bao cao thue", Dialogs.Texts(reminders));
                reminders.Close();
                main.Dispose();

                // Cài thêm: the package checked in the list, the loaded add-in's version and status shown when chosen.
                var form = new PluginManagement.PluginManagerForm();
                form.Show();
                var list = (CheckedListBox)form.Controls.Find("lstPlugin", true)[0];
                Assert.True(list.GetItemChecked(list.Items.IndexOf("AdminPlugin.dll")));
                // Once the item is selected, the Phiên bản line should carry VersionStr and the
                // status line PluginStatus, both from Source.
                list.SelectedItem = "AdminPlugin.dll";
                var texts = Dialogs.Texts(form).ToList();
                Assert.Contains("Phiên bản: 9.3.1", texts);
                Assert.Contains("Dang chay", texts);
                form.Close();
            }
            finally
            {
                PluginHost.PluginManager.ClearPlugins();
                File.Delete(Path.Combine(folder, "Plugins.xml"));
                File.Delete(Path.Combine(folder, "AdminPlugin.dll"));
                // The folder is removed only when nothing else is left in it.
                if (!Directory.EnumerateFileSystemEntries(folder).Any()) Directory.Delete(folder);
            }
        }
    }
}
