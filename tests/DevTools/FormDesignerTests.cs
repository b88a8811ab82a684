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

            using (Form window = new Form())
            using (var d = Dialogs.Answer(DialogResult.OK))
            {
                d.Keep = f => f is BuildTool.BuildForm;
                ManagementControl designer = new ManagementControl(form.ID, default(DesignModes.ControlKind), 3);
                designer.Dock = DockStyle.Fill;
                window.Controls.Add(designer);
                window.Show();
                Label label = (Label)designer.puonc9yZRg.CreateTool(typeof(Label));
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
