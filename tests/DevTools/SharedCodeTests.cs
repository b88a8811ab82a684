using System.Linq;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;
using Xunit;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// Công cụ nhà phát triển › Code (CodeEditor.CodeEditorPanel): the shared code starts from the add-in template;
    /// "Cập nhật" stores the edited code in SCONFIG SharedCode and builds it (Đóng gói), and a class of it is then
    /// made by name from the compiled code.
    /// </summary>
    [Collection("db")]
    public class SharedCodeTests
    {
        [Fact]
        public void SharedCodeIsStoredCompiledAndItsClassesAreMade()
        {
            Config.Db = TestDatabase.Db;
            SystemConfig.SharedCode = null;
            try
            {
                using (var tools = new App.Ui.Helpers.MainForm(3))
                using (var d = Dialogs.Answer(DialogResult.OK))
                {
                    d.Keep = f => f is BuildTool.BuildForm;
                    tools.Show();
                    TreeView items = (TreeView)tools.Controls.Find("tvMain", true).Single();
                    typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(items, new object[] { new TreeNodeMouseClickEventArgs(items.Nodes["SharedCode"], MouseButtons.Left, 2, 0, 0) });
                    var page = (CodeEditor.CodeEditorPanel)tools.Controls.Find("ShareCodeEditor", true).Single();
                    Control editor = page.Controls.OfType<FastReport.Editor.SyntaxEdit>().Single();
                    Assert.Contains("public class Plugin : IPlugin", editor.Text);
                    int end = editor.Text.LastIndexOf('}');
                    editor.Text = editor.Text.Substring(0, end) + "    public class DevToolsGreeting\r\n    {\r\n        public override string ToString() { return \"Xin chào \" + Config.Db.GetFirstField(\"SELECT COUNT(*) FROM STABLEDESC WHERE NAME = 'SMENU'\"); }\r\n    }\r\n}\r\n";
                    ((ToolStrip)page.Controls.Find("toolStrip1", true).Single()).Items["tsbUpdate"].PerformClick();
                    Assert.Empty(d.Seen);
                }

                Assert.Contains("class DevToolsGreeting", ConvertTo.StringEx(SystemConfig.SharedCode));
                Assert.Equal("Xin chào 1", Config.GetCodeRunner("DevToolsGreeting").ToString());
            }
            finally
            {
                SystemConfig.SharedCode = null;
            }
        }
    }
}
