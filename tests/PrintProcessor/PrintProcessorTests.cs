/*
 * Runs the external print program the way the web front-end does. A DataTable describing the
 * request is written as XML into the temp folder, the program is started under mono with that
 * file's name, and the reply it writes to a file with the same name plus _out is read back. Each
 * test inserts its own rows through parameterized commands with fresh GUIDs, then checks the reply
 * text together with the counters and flags the program writes back to TDONHANG and TINCHEBIEN.
 * NoSuchPrinter is used wherever a failing printer is wanted.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using ElleTix.Db;
using FirebirdSql.Data.FirebirdClient;
using Xunit;

namespace ElleTix.Tests.Printing
{
    /// <summary>
    /// PrintProcessor.exe as the web front-end runs it: a request file in temp\, the program under mono, the reply
    /// in temp\&lt;name&gt;_out. Jobs print to the CUPS printer "PDF".
    /// </summary>
    [Collection("db")]
    public class PrintProcessorTests
    {
        private static readonly Database db = TestDatabase.Db;
        /// <summary>
        /// The program, its working directory and the temp folder all live here.
        /// </summary>
        private static readonly string AppDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// After line endings are normalised, a successful print job always ends its reply with
        /// this text.
        /// </summary>
        private const string Printed = "\nOK\n";


        private static string Insert(string table, params object[] values)
        {
            string id = Guid.NewGuid().ToString(), cols = "ID", pars = "@ID";
            for (int i = 0; i < values.Length; i += 2)
            {
                cols += ", " + values[i];
                pars += ", @P" + i;
            }
            FbCommand cmd = db.GetCommand("INSERT INTO " + table + " (" + cols + ") VALUES (" + pars + ")");
            cmd.Parameters.Add("@ID", id);
            for (int i = 0; i < values.Length; i += 2)
                cmd.Parameters.Add("@P" + i, values[i + 1]);
            db.ExecSql(cmd);
            return id;
        }

        private static int Field(string sql, string id)
        {
            FbCommand cmd = db.GetCommand(sql);
            cmd.Parameters.Add("@ID", id);
            return db.GetFirstFieldInt(cmd);
        }

        /// <summary>Writes the request (GET url, headers "NAME=VALUE", DBPATH), runs the program, returns its reply (lines end in \n).</summary>
        private static string Run(string url, params string[] headers)
        {
            DataTable dt = new DataTable("data");
            dt.Columns.Add("NAME", typeof(string));
            dt.Columns.Add("VALUE", typeof(string));
            // The TYPE column tells the program what each row carries: the URL, the method and the
            // database path, with headers typed 2.
            dt.Columns.Add("TYPE", typeof(int));
            dt.Rows.Add("", url, 0);
            dt.Rows.Add("", "get", 1);
            dt.Rows.Add("", db.DatabaseName, 8);
            foreach (string h in headers)
                dt.Rows.Add(h.Split('=')[0], h.Split('=')[1], 2);
            // A GUID in the file name keeps concurrent or leftover requests from colliding.
            string request = Path.Combine(AppDir, "temp", "req" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(AppDir, "temp"));
            dt.WriteXml(request);

            // Only the file name is passed, so the program finds it relative to the working
            // directory set below.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "PrintProcessor.exe " + Path.GetFileName(request));
            psi.WorkingDirectory = AppDir;
            psi.UseShellExecute = false;
            // MONO_IOMAP=all makes mono ignore case and path separator differences in file paths.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
                Assert.True(p.WaitForExit(120000));
            // CRLF is turned into LF so the assertions can use \n.
            string reply = File.ReadAllText(request + "_out").Replace("\r\n", "\n");
            File.Delete(request);
            File.Delete(request + "_out");
            return reply;
        }

        /// <summary>
        /// LADOAN on the item's group decides routing: the tests show 30 printed by the kitchen and
        /// DBNull left for the bar.
        /// </summary>
        private static string NewItem(string name, object laDoAn)
        {
            string group = Insert("DNHOMMATHANG", "NAME", name, "LADOAN", laDoAn);
            return Insert("DMATHANG", "NAME", name, "DNHOMMATHANGID", group, "DDONVITINHID", Insert("DDONVITINH", "NAME", "phần"));
        }

        [Fact]
        public void PrintKitchenPrintsNewLinesOnceAndMarksTheOrder()
        {
            string order = Insert("TDONHANG", "DBANID", Insert("DBAN", "NAME", "Bàn 1"), "SO", 7);
            string food = NewItem("Phở", 30), drink = NewItem("Trà đá", DBNull.Value);
            Insert("TINCHEBIEN", "TDONHANGID", order, "DMATHANGID", food, "SOLUONG", 2, "DAIN", 0, "NOTE", "ít hành");
            Insert("TINCHEBIEN", "TDONHANGID", order, "DMATHANGID", drink, "SOLUONG", 1, "DAIN", 0);
            string[] headers = { "INBEP=1", "INBAR=1", "MAYINBEP=PDF", "MAYINBAR=PDF" };

            // Both kitchen and bar printing are on, so both lines print in one run.
            string reply = Run("/printkitchen?TDONHANGID=" + order + "&USER=Lan", headers);
            Assert.StartsWith("HTTP/1.0 200 OK\nContent-Type: text/html;charset=UTF-8\nConnection: close\n\n", reply);
            Assert.EndsWith(Printed, reply);
            // A successful run raises LANIN to 1 and sets every line's DAIN to 30.
            Assert.Equal(1, Field("SELECT LANIN FROM TDONHANG WHERE ID = @ID", order));
            Assert.Equal(0, Field("SELECT COUNT(*) FROM TINCHEBIEN WHERE TDONHANGID = @ID AND DAIN <> 30", order));

            // Lines already printed are not printed again, and the order keeps its count.
            Assert.EndsWith("\nNOTHING\n", Run("/printkitchen?TDONHANGID=" + order, headers));
            // A second run over lines that are all already marked prints nothing and leaves LANIN
            // at 1.
            Assert.Equal(1, Field("SELECT LANIN FROM TDONHANG WHERE ID = @ID", order));
        }

        [Fact]
        public void PrintKitchenLeavesTheDrinksForTheBarPrinter()
        {
            string order = Insert("TDONHANG", "DBANID", Insert("DBAN", "NAME", "Bàn 8"), "SO", 9);
            Insert("TINCHEBIEN", "TDONHANGID", order, "DMATHANGID", NewItem("Bún", 30), "SOLUONG", 1, "DAIN", 0);
            string drink = Insert("TINCHEBIEN", "TDONHANGID", order, "DMATHANGID", NewItem("Nước chanh", DBNull.Value), "SOLUONG", 1, "DAIN", 0);

            // With only kitchen printing on, the drink keeps DAIN 0; the bar run afterwards marks
            // it 30.
            Assert.EndsWith(Printed, Run("/printkitchen?TDONHANGID=" + order, "INBEP=1", "MAYINBEP=PDF"));
            Assert.Equal(0, Field("SELECT DAIN FROM TINCHEBIEN WHERE ID = @ID", drink));
            Assert.EndsWith(Printed, Run("/printkitchen?TDONHANGID=" + order, "INBAR=1", "MAYINBAR=PDF"));
            Assert.Equal(30, Field("SELECT DAIN FROM TINCHEBIEN WHERE ID = @ID", drink));
        }

        [Fact]
        public void PrintKitchenThatCannotPrintLeavesTheOrderUnmarked()
        {
            // LANIN starts at 3 so the test can prove a failed job leaves the counter untouched.
            string order = Insert("TDONHANG", "DBANID", Insert("DBAN", "NAME", "Bàn 2"), "LANIN", 3);
            Insert("TINCHEBIEN", "TDONHANGID", order, "DMATHANGID", NewItem("Lẩu", 30), "SOLUONG", 1, "DAIN", 0);

            string reply = Run("/printkitchen?TDONHANGID=" + order, "INBEP=1", "MAYINBEP=NoSuchPrinter");
            // The reply names the printer that failed, lacks the OK ending, and leaves both the
            // order and its line unmarked.
            Assert.Contains("NoSuchPrinter", reply);
            Assert.DoesNotContain(Printed, reply);
            Assert.Equal(3, Field("SELECT LANIN FROM TDONHANG WHERE ID = @ID", order));
            Assert.Equal(0, Field("SELECT DAIN FROM TINCHEBIEN WHERE TDONHANGID = @ID", order));
        }

        [Fact]
        public void PrintInvoicePrintsOnTheAreaPrinterAndCountsTheBill()
        {
            string area = Insert("DKHUVUC", "NAME", "Tầng 1", "MAYIN", "PDF");
            string order = Insert("TDONHANG", "DBANID", Insert("DBAN", "NAME", "Bàn 3", "DKHUVUCID", area),
                "NGAY", DateTime.Now, "SOORDER", 12, "TONGCONG", 90000m);
            Insert("TDONHANGCHITIET", "TDONHANGID", order, "TENHANG", "Cà phê", "SOLUONG", 3, "DONGIA", 30000m, "THANHTIEN", 90000m, "STATUS", 30);

            // The area's printer wins over the one the request names.
            Assert.EndsWith(Printed, Run("/printinvoice?TDONHANGID=" + order, "MAYINHOADON=NoSuchPrinter"));
            // A normal invoice raises LANINBILL from nothing to 1.
            Assert.Equal(1, Field("SELECT LANINBILL FROM TDONHANG WHERE ID = @ID", order));

            // A preview (the check bill) marks the order instead of counting a bill.
            Assert.EndsWith(Printed, Run("/printinvoice?TDONHANGID=" + order + "&PREVIEW=1"));
            // The preview leaves LANINBILL at 1 and sets DAINPHIEUINTHU to 30 instead.
            Assert.Equal(1, Field("SELECT LANINBILL FROM TDONHANG WHERE ID = @ID", order));
            Assert.Equal(30, Field("SELECT DAINPHIEUINTHU FROM TDONHANG WHERE ID = @ID", order));
        }

        [Fact]
        public void PrintInvoiceOfAGroupPrintsTheGroupBill()
        {
            // Two orders on the same table share one NHOMGUID; the request names only the first.
            string group = Guid.NewGuid().ToString(), table = Insert("DBAN", "NAME", "Bàn 4");
            string first = Insert("TDONHANG", "DBANID", table, "NHOMGUID", group, "STATUS", 30, "TONGCONG", 50000m);
            string second = Insert("TDONHANG", "DBANID", table, "NHOMGUID", group, "STATUS", 30, "TONGCONG", 20000m);
            Insert("TDONHANGCHITIET", "TDONHANGID", first, "TENHANG", "Bia", "SOLUONG", 2, "DONGIA", 25000m, "THANHTIEN", 50000m, "STATUS", 30);
            Insert("TDONHANGCHITIET", "TDONHANGID", second, "TENHANG", "Lạc", "SOLUONG", 1, "DONGIA", 20000m, "THANHTIEN", 20000m, "STATUS", 30);

            Assert.EndsWith(Printed, Run("/printinvoice?TDONHANGID=" + first, "MAYINHOADON=PDF"));
            // LANINBILL is checked on the requested order only.
            Assert.Equal(1, Field("SELECT LANINBILL FROM TDONHANG WHERE ID = @ID", first));
        }

        [Fact]
        public void ChuyenBanPrintsTheMoveTicketOnEachPrinter()
        {
            string from = Insert("DBAN", "NAME", "Bàn 5"), to = Insert("DBAN", "NAME", "Bàn 6");
            string url = "/chuyenban?TUBANID=" + from + "&DENBANID=" + to + "&SUSER=Lan";

            // With the kitchen and bar printers working, the move ticket prints and the reply ends
            // OK.
            Assert.EndsWith(Printed, Run(url, "MAYINBEP=PDF", "MAYINBAR=PDF"));
            // The ticket shipped beside the program is really printed: a printer that does not exist fails it.
            Assert.Contains("NoSuchPrinter", Run(url, "MAYINBEP=PDF", "MAYINKHAC=NoSuchPrinter"));
        }

        [Fact]
        public void UnknownJobAndMissingOrderGetTheErrorReplies()
        {
            // An unknown path gets the not-found text, and an order ID that matches nothing gets
            // the try-again text.
            Assert.EndsWith("\n\nRất tiếc, không tìm thấy nội dung bạn cần\n", Run("/printmenu?TDONHANGID=1"));
            Assert.EndsWith("\nCHƯA IN ĐƯỢC, MỜI BẠN THOÁT RA VÀ THỬ LẠI\n", Run("/printkitchen?TDONHANGID=none", "INBEP=1", "MAYINBEP=PDF"));

            // An exception adds a second status block and the message with its stack trace.
            string reply = Run("/printinvoice?TDONHANGID=none", "MAYINHOADON=PDF");
            // Splitting on the status line and subtracting one counts its occurrences, which must
            // be exactly two.
            Assert.Equal(2, reply.Split(new[] { "HTTP/1.0 200 OK" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<br>", reply);
        }
    }
}
