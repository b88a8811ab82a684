using System.Linq;
using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;
using ElleTix.Utils;
using Xunit;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// "Đóng gói": the C# code stored for a form (SFORM.CODE with its designer code DESIGNCODE) is compiled at
    /// run time against the program's own assemblies, stored back in SCONFIG 'CompliedCode', and the form it
    /// defines is then created by name (Config.GetCodeRunner) and opens.
    /// </summary>
    [Collection("db")]
    public class CodeBuildTests
    {
        private const string Code = "using System.Windows.Forms;\r\nusing ElleTix.Sys;\r\nnamespace No1Run\r\n{\r\n    public partial class DevToolsOrderForm : No1Form\r\n    {\r\n        public DevToolsOrderForm() { InitializeComponent(); }\r\n        public string Greeting { get { return lblHello.Text; } }\r\n    }\r\n}\r\n";
        private const string Design = "private Label lblHello;\r\nprivate void InitializeComponent()\r\n{\r\n    lblHello = new Label();\r\n    lblHello.Text = \"Xin chào\";\r\n    Controls.Add(lblHello);\r\n    Text = \"Đơn hàng\";\r\n}";

        [Fact]
        public void FormCodeIsCompiledStoredAndItsFormOpens()
        {
            Config.Db = TestDatabase.Db;
            // The job compiles every stored code: the shared code is left empty here (other tests store bytes in it).
            SystemConfig.SharedCode = null;
            SFORMRow form = new SFORMRow();
            form.NAME = "Đơn hàng";
            form.CLASSNAME = "DevToolsOrderForm";
            form.FORMTYPE = 6;
            form.CODE = ConvertTo.ByteArr(Code);
            form.DESIGNCODE = ConvertTo.ByteArr(Design);
            form.Update();

            using (ProgramRun.WorkerContext())
            using (var d = Dialogs.Answer(DialogResult.OK))
            {
                d.Keep = f => f is BuildTool.BuildForm;
                Assert.Equal(DialogResult.OK, new BuildTool.BuildForm(false).ShowDialog());
                Assert.Empty(d.Seen);
            }
            Assert.NotEmpty(ConvertTo.Array(Config.Db.GetFirstField("SELECT BLOBVALUE FROM SCONFIG WHERE NAME = 'CompliedCode'")));

            Config.Initialize();
            using (Form opened = (Form)Config.GetCodeRunner("DevToolsOrderForm"))
            {
                opened.Show();
                Assert.Equal("Đơn hàng", opened.Text);
                Assert.Equal("Xin chào", opened.Controls.OfType<Label>().Single().Text);
            }
        }
    }
}
