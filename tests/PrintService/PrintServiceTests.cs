using System;
using System.Windows.Forms;
using Xunit;

namespace ElleTix.Tests.PrintService
{
    [Collection("db")]
    public class PrintServiceTests : IClassFixture<PrintServiceHost>
    {
        private readonly PrintServiceHost host;

        public PrintServiceTests(PrintServiceHost host)
        {
            this.host = host;
        }

        [Fact]
        public void PingAndPath()
        {
            Assert.Contains("\"status\":\"OK\"", PrintServiceHost.Call("/PING"));
            Assert.Contains(PrintServiceHost.Db.DatabaseName, PrintServiceHost.Call("/GETPATH"));
        }
    }
}
