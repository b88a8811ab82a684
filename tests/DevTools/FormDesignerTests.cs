using System.Linq;
using System.Windows.Forms;
using App.Designer;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;
using Xunit;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// The form designer (Công cụ nhà phát triển › Form): a control put on a form from the toolbox is
    /// saved with the form's code to its SFORM row (layout, designer code, code), the save compiles the
    /// stored code, and the form then opens from the compiled code with the control on it.
    /// </summary>
    [Collection("db")]
    public class FormDesignerTests
    {
        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        [Fact]
        public void DesignedFormIsSavedToItsRowAndOpensFromTheCompiledCode()
        {
            Config.Db = TestDatabase.Db;
            SystemConfig.SharedCode = null;
            SFORMRow form = new SFORMRow();
            form.NAME = "Phiếu thu";
            form.CLASSNAME = "DevToolsReceiptForm";
            form.FORMTYPE = (int)FORM_TYPE.CUSTOM_FORM;
            form.Update();

            using (var tools = new App.Ui.Helpers.MainForm(3))
            using (ProgramRun.WorkerContext())
            using (var d = Dialogs.Answer(DialogResult.OK))
            {
                // Công cụ nhà phát triển › Form › the form (a double click opens its designer page).
                d.Keep = f => f is BuildTool.BuildForm;
                tools.Show();
                TreeView items = (TreeView)tools.Controls.Find("tvMain", true).Single();
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(items, new object[] { new TreeNodeMouseClickEventArgs(items.Nodes["Form"].Nodes[form.ID], MouseButtons.Left, 2, 0, 0) });
                ManagementControl designer = All(tools).OfType<ManagementControl>().Single();
                Label label = (Label)designer.toolbox.CreateTool(typeof(Label));
                label.Text = "Số tiền";
                designer.indentState.SelectedTab = designer.codePage;
                designer.pendingAction.PerformClick();
                Assert.Empty(d.Seen);
            }

            SFORMRow saved = new SFORMRow(form.ID);
            Assert.Contains("Số tiền", ConvertTo.StringEx(saved.AELAYOUT));
            Assert.Contains("InitializeComponent", ConvertTo.StringEx(saved.DESIGNCODE));
            Assert.Contains("class DevToolsReceiptForm", ConvertTo.StringEx(saved.CODE));
            using (Form opened = (Form)Config.GetCodeRunner("DevToolsReceiptForm"))
            {
                opened.Show();
                Assert.Equal("Số tiền", opened.Controls.OfType<Label>().Single().Text);
            }
        }
    }
}
