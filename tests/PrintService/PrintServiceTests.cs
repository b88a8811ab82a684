/*
 * Sends real HTTP requests to the PrintService process that PrintServiceHost starts, with one host
 * shared by every test through the class fixture. Each test seeds its rows with the host's Insert,
 * Exec and Template helpers and then calls the service with Call. A short random mark goes into
 * names, so rows and printed pages can be told apart from those of other tests and runs. Printed
 * output is found by its text through Printed, and work done by the service's timers is waited for
 * with Within. Commands that act for a user carry the cashier's name and token, either in the JSON
 * body through User or in the query string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LightBoard;
using Microsoft.AspNet.SignalR.Client;
using Newtonsoft.Json.Linq;
using Xunit;
using static ElleTix.Tests.PrintService.PrintServiceHost;

namespace ElleTix.Tests.PrintService
{
    /// <summary>
    /// PrintService's jobs through real HTTP requests to the running program: its commands, the /{Class}/{Method}
    /// calls with a user's token, the hub's push, the cloud sync of its timers, printing to the CUPS printer "PDF".
    /// </summary>
    [Collection("db")]
    public class PrintServiceTests : IClassFixture<PrintServiceHost>
    {
        /// <summary>
        /// The page every report shares: 80 by 100 with 2 on each margin; Report and the transfer
        /// slip add their bands after it and close it.
        /// </summary>
        private const string Page = "<ReportPage Name=\"Page1\" PaperWidth=\"80\" PaperHeight=\"100\" LeftMargin=\"2\" TopMargin=\"2\" RightMargin=\"2\" BottomMargin=\"2\">";
        private readonly PrintServiceHost host;

        public PrintServiceTests(PrintServiceHost host)
        {
            this.host = host;
        }

        /// <summary>A report: a title of texts, then one line per row of the table with the fields.</summary>
        private static string Report(string title, string table, params string[] fields)
        {
            // Each field becomes a text object bound as [table.field], set 150 apart with width
            // 140, so three fields sit at 0, 150 and 300.
            string band = "";
            for (int i = 0; i < fields.Length; i++)
                band += "<TextObject Name=\"T" + i + "\" Left=\"" + 150 * i + "\" Width=\"140\" Height=\"18.9\" Text=\"[" + table + "." + fields[i] + "]\"/>";
            // The table is declared as a data source named after itself and referenced as
            // Data.table; the title may hold bracketed names that the print fills, such as [NAME]
            // and [DBAN_NAME] in the bill test.
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report><Dictionary><TableDataSource Name=\"" + table + "\" ReferenceName=\"Data." + table + "\"/></Dictionary>" + Page
                + "<ReportTitleBand Name=\"Title\" Height=\"18.9\"><TextObject Name=\"Title1\" Width=\"287\" Height=\"18.9\" Text=\"" + title + "\"/></ReportTitleBand>"
                + "<DataBand Name=\"Lines\" Height=\"18.9\" DataSource=\"" + table + "\">" + band + "</DataBand></ReportPage></Report>";
        }

        private string Mark()
        {
            // Six hex characters of a new GUID, enough to pick this test's rows and pages out of
            // what other tests send to the same printer.
            return Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        private string User(string json)
        {
            // Meant for a flat object: TrimEnd drops the closing brace, a comma is added only when
            // there is content (so {} of two characters gets none), and the two credential fields
            // close it.
            return json.TrimEnd('}') + (json.Length > 2 ? "," : "") + "\"UserName\":\"" + host.UserName + "\",\"UserTokenId\":\"" + host.Token + "\"}";
        }

        [Fact]
        public void PingPathPrintersPicturesAndUnknownCommands()
        {
            // PING and GETPATH are plain GETs; GETPATH naming the test database shows the service
            // reads the Data\config.dat the host wrote.
            Assert.Contains("\"status\":\"OK\"", Call("/PING"));
            Assert.Contains(PrintServiceHost.Db.DatabaseName, Call("/GETPATH"));
            // A body makes Call send a POST; an empty JSON object is enough for the printer list,
            // which must include the CUPS printer PDF.
            Assert.Contains("PDF", Call("/DANHSACHMAYIN", "{}"));
            // An unknown command gets a message naming it, not an HTTP error status, which would
            // make WebClient throw inside Call.
            Assert.Contains("Chức năng /KHONGCO chưa được cài đặt", Call("/KHONGCO", "{}"));
            File.WriteAllBytes(Path.Combine(host.Folder, "anh.png"), new byte[] { 137, 80, 78, 71 });
            // A file put in the service's folder is served at its own path, and the reply read as
            // text ends in PNG.
            Assert.EndsWith("PNG", Call("/anh.png"));
        }

        [Fact]
        public void TheBillOfAnOrderPrintsOnThePdfPrinterAndIsCounted()
        {
            string mark = Mark();
            // The bill template is set on the store before the order exists; its data set is named
            // DataSet and its lines show TENHANG and THANHTIEN.
            Exec("UPDATE DCUAHANG SET STEMPLATEID = @P0 WHERE ID = @P1", Template(Report("HOA DON [NAME] [DBAN_NAME]", "DataSet", "TENHANG", "THANHTIEN")), host.StoreId);
            string order = host.Order("Bàn " + mark, "Phở " + mark, 2, 40000);

            Assert.Contains("\"status\":\"OK\"", Call("/INHOADONMOBILE", User("{\"TDONHANGID\":\"" + order + "\"}")));
            string page = Printed("Phở " + mark);
            // Order names the order HĐ plus its table's name, so the title reads the order name
            // followed by the table name.
            Assert.Contains("HOA DON HĐ Bàn " + mark + " Bàn " + mark, page);
            // 2 × 40000 gives the line's THANHTIEN of 80000.
            Assert.Contains("80000", page);
            // SOLANINBILL counts bill prints: one after this call.
            Assert.Equal(1, Field("SELECT SOLANINBILL FROM TDONHANG WHERE ID = @P0", order));

            // The right user name with a wrong token is refused with a message and nothing is
            // printed.
            Assert.Contains("Tài khoản hoặc mật khẩu không đúng", Call("/INHOADONMOBILE", "{\"TDONHANGID\":\"" + order + "\",\"UserName\":\"thungan\",\"UserTokenId\":\"x\"}"));
        }

        [Fact]
        public void TheKitchenTicketPrintsTheNewLinesOnceAndMarksThem()
        {
            string mark = Mark(), kind = Insert("DLOAIDO", "NAME", "Bếp " + mark, "INPHACHE", 2, "SOLIENIN", 1, "STATUS", 30);
            // The item's group carries this kind, and this DMAYINCHEBIEN row sends the kind to the
            // PDF printer for the store.
            Insert("DMAYINCHEBIEN", "DLOAIDOID", kind, "MAYIN", "PDF", "DCUAHANGID", host.StoreId, "STATUS", 30);
            // The kitchen template reads Table0 and prints the table in its title, so the ticket
            // is found by the item name and checked for the table.
            Exec("UPDATE DCUAHANG SET MAUINCHEBIEN = @P0 WHERE ID = @P1", Template(Report("BEP [BAN]", "Table0", "TENHANG", "SOLUONG")), host.StoreId);
            string order = host.Order("Bàn K" + mark, "Lẩu " + mark, 3, 150000, Insert("DNHOMMATHANG", "NAME", "Lẩu", "DLOAIDOID", kind, "STATUS", 30));

            Assert.Contains("\"status\":\"OK\"", Call("/INCHEBIENMOBILE", User("{\"TDONHANGID\":\"" + order + "\"}")));
            Assert.Contains("BEP Bàn K" + mark, Printed("Lẩu " + mark));
            // SOLUONGDAIN holds the quantity already sent: all 3 of the line after one ticket.
            Assert.Equal(3m, Field("SELECT SOLUONGDAIN FROM TDONHANGCHITIET WHERE TDONHANGID = @P0", order));

            Exec("UPDATE TDONHANG SET GIOINCHEBIEN = NULL WHERE ID = @P0", order); // else a second ticket waits 10 s (another machine may be printing it)
            // With every unit marked as sent, a second call prints nothing and answers with this
            // message.
            Assert.Contains("KHÔNG CÓ MẶT HÀNG NÀO CẦN IN", Call("/INCHEBIENMOBILE", User("{\"TDONHANGID\":\"" + order + "\"}")));
        }

        [Fact]
        public void AKitchenPrinterThatFailsIsAnErrorAndTheOtherLinesAreMarkedPrinted()
        {
            string mark = Mark(), kind = Insert("DLOAIDO", "NAME", "Bếp " + mark, "INPHACHE", 2, "SOLIENIN", 1, "STATUS", 30);
            string broken = Insert("DLOAIDO", "NAME", "Nướng " + mark, "INPHACHE", 2, "SOLIENIN", 1, "STATUS", 30);
            Insert("DMAYINCHEBIEN", "DLOAIDOID", kind, "MAYIN", "PDF", "DCUAHANGID", host.StoreId, "STATUS", 30);
            // The second kind is routed to a printer name that CUPS does not have, so the order
            // holds one line that prints and one that cannot.
            Insert("DMAYINCHEBIEN", "DLOAIDOID", broken, "MAYIN", "Khong co " + mark, "DCUAHANGID", host.StoreId, "STATUS", 30);
            Exec("UPDATE DCUAHANG SET MAUINCHEBIEN = @P0 WHERE ID = @P1", Template(Report("BEP [BAN]", "Table0", "TENHANG", "SOLUONG")), host.StoreId);
            string order = host.Order("Bàn F" + mark, "Gỏi " + mark, 2, 50000, Insert("DNHOMMATHANG", "NAME", "Gỏi", "DLOAIDOID", kind, "STATUS", 30));
            string goods = Insert("DMATHANG", "NAME", "Sườn " + mark, "DNHOMMATHANGID", Insert("DNHOMMATHANG", "NAME", "Nướng", "DLOAIDOID", broken, "STATUS", 30), "STATUS", 30);
            // This line is added by hand with no SOLUONGDAIN and reaches the failing kind through
            // its own group.
            string line = Insert("TDONHANGCHITIET", "TDONHANGID", order, "DMATHANGID", goods, "TENHANG", "Sườn " + mark, "SLXUATCHUAQUYDOI", 1, "DONGIA", 90000, "THUTU", 2, "STATUS", 30);

            string answer = Call("/INCHEBIENMOBILE", User("{\"TDONHANGID\":\"" + order + "\"}"));
            // The failure comes back as status ERROR and names the missing printer.
            Assert.Contains("\"status\":\"ERROR\"", answer);
            Assert.Contains("Khong co " + mark, answer);
            // The line that printed is still marked with its 2 units, while the failed line stays
            // at 0, the COALESCE turning a NULL into 0.
            Assert.Equal(2m, Field("SELECT SOLUONGDAIN FROM TDONHANGCHITIET WHERE TDONHANGID = @P0 AND ID <> @P1", order, line));
            Assert.Equal(0m, Convert.ToDecimal(Field("SELECT COALESCE(SOLUONGDAIN, 0) FROM TDONHANGCHITIET WHERE ID = @P0", line)));
        }

        [Fact]
        public void TheDailyReportPrintsTheDaysPaidItems()
        {
            string mark = Mark(), order = host.Order("Bàn R" + mark, "Chè " + mark, 4, 15000);
            // The order is marked paid, with a payment time of now, so it counts among today's
            // paid items.
            Exec("UPDATE TDONHANG SET DATHANHTOAN = 30, GIOTHANHTOAN = CURRENT_TIMESTAMP WHERE ID = @P0", order);
            string report = Template(Report("THONG KE", "Table1", "TENHANG", "SLXUATCHUAQUYDOI"));

            // The body names the day as yyyy-MM-dd, the store, and the template to print.
            string json = "{\"NGAY\":\"" + DateTime.Today.ToString("yyyy-MM-dd") + "\",\"DCUAHANGID\":\"" + host.StoreId + "\",\"STEMPLATEID\":\"" + report + "\"}";
            Assert.Contains("\"status\":\"OK\"", Call("/INTHONGKEMOBILE", User(json)));
            // The report reads Table1; finding the marked item name on the page shows the order
            // was included.
            Assert.Contains("THONG KE", Printed("Chè " + mark));
        }

        [Fact]
        public void MovingATableAnswersTheTransferSlipsThatPrint()
        {
            string mark = Mark(), kind = Insert("DLOAIDO", "NAME", "Bar " + mark, "INPHACHE", 2, "SOLIENIN", 1, "STATUS", 30);
            Insert("DMAYINCHEBIEN", "DLOAIDOID", kind, "MAYIN", "PDF", "DCUAHANGID", host.StoreId, "STATUS", 30);
            // The slip has no data source, only the two parameters TỪ BÀN and ĐẾN BÀN that its
            // title prints.
            string slip = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report><Dictionary><Parameter Name=\"TỪ BÀN\"/><Parameter Name=\"ĐẾN BÀN\"/></Dictionary>" + Page
                + "<ReportTitleBand Name=\"Title\" Height=\"18.9\"><TextObject Name=\"Title1\" Width=\"287\" Height=\"18.9\" Text=\"CHUYEN [TỪ BÀN] [ĐẾN BÀN]\"/></ReportTitleBand></ReportPage></Report>";
            Exec("UPDATE DCUAHANG SET MAUINCHUYENBAN = @P0 WHERE ID = @P1", Template(slip), host.StoreId);
            string order = host.Order("A" + mark, "Bia " + mark, 1, 20000, Insert("DNHOMMATHANG", "NAME", "Bia", "DLOAIDOID", kind, "STATUS", 30));
            // The order's one line is marked as already sent to the bar before the table moves.
            Exec("UPDATE TDONHANGCHITIET SET SOLUONGDAIN = 1 WHERE TDONHANGID = @P0", order);
            string to = Insert("DBAN", "NAME", "B" + mark, "DKHUVUCID", host.Area, "DCUAHANGID", host.StoreId, "STATUS", 30);

            // Class calls take the user and token in the query string; GOPBAN 0 moves the order to
            // the new table instead of merging.
            JObject moved = JObject.Parse(Call("/TDONHANG0Ae/ChuyenGopBan?user=" + host.UserName + "&token=" + host.Token, "{\"TDONHANGID\":\"" + order + "\",\"DBANID\":\"" + to + "\",\"GOPBAN\":0}"));
            Assert.Equal("OK", (string)moved["status"]);
            Assert.Equal(to, Field("SELECT DBANID FROM TDONHANG WHERE ID = @P0", order));
            // The data field of the move's answer is posted unchanged to INCHUYENBAN, which prints
            // the slip.
            Assert.Contains("\"status\":\"OK\"", Call("/INCHUYENBAN", (string)moved["data"]));
            // The slip's two parameters are filled with the old and new table names, A and B with
            // the mark.
            Assert.NotNull(Printed("CHUYEN A" + mark + " B" + mark));
        }

        [Fact]
        public void MergingARoomBillChargesTheTimeSinceItsLastRoom()
        {
            string mark = Mark(), from = host.Order("P" + mark, "Bia", 1, 20000), to = host.Order("Q" + mark, "Nước", 1, 10000);
            // The moving bill has GIATHOATHUAN 100000, began three days ago, and reached its
            // current room one hour ago.
            Exec("UPDATE TDONHANG SET TIENGIO = 1, CACHTINHGIA = 1, GIATHOATHUAN = 100000, THOATHUANTHEONGAY = 30, BATDAU = DATEADD(-3 DAY TO CURRENT_TIMESTAMP), "
                + "BATDAUPHONGCUOI = DATEADD(-1 HOUR TO CURRENT_TIMESTAMP) WHERE ID = @P0", from);
            string room = (string)Field("SELECT DBANID FROM TDONHANG WHERE ID = @P0", from);

            JObject merged = JObject.Parse(Call("/TDONHANG0Ae/ChuyenGopBan?user=" + host.UserName + "&token=" + host.Token,
                "{\"TDONHANGID\":\"" + from + "\",\"DBANID\":\"" + Field("SELECT DBANID FROM TDONHANG WHERE ID = @P0", to) + "\",\"GOPBAN\":30}"));
            // GOPBAN 30 merges into the other order; the old room's time is then recorded on the
            // target bill as a TDONHANGGIO row for that room.
            Assert.Equal("OK", (string)merged["status"]);
            // The days before the last room were charged when the bill moved there; one day is left.
            Assert.Equal(100000m, Field("SELECT THANHTIEN FROM TDONHANGGIO WHERE TDONHANGID = @P0 AND DBANID = @P1", to, room));
        }

        [Fact]
        public void MovingPartOfAComboKeepsThePrintedChildrenWhereTheyStay()
        {
            string mark = Mark(), order = host.Order("C" + mark, "Combo " + mark, 3, 100000), combo = "cb" + mark;
            string parent = (string)Field("SELECT ID FROM TDONHANGCHITIET WHERE TDONHANGID = @P0", order);
            // The parent line, all 3 units sent, gets a COMBOID; the child below points to it
            // through COMBOPARENTID, with COMBOSL 1 and 3 units sent.
            Exec("UPDATE TDONHANGCHITIET SET COMBOID = @P0, SOLUONGDAIN = 3 WHERE ID = @P1", combo, parent);
            string child = Insert("TDONHANGCHITIET", "TDONHANGID", order, "DMATHANGID", Field("SELECT DMATHANGID FROM TDONHANGCHITIET WHERE ID = @P0", parent), "TENHANG", "Khoai " + mark,
                "SLXUATCHUAQUYDOI", 3, "SOLUONGDAIN", 3, "COMBOSL", 1, "COMBOPARENTID", combo, "DONGIA", 0, "THUTU", 2, "STATUS", 30);
            string table = Insert("DBAN", "NAME", "D" + mark, "DKHUVUCID", host.Area, "DCUAHANGID", host.StoreId, "STATUS", 30);

            // One unit of the parent line moves to a new table.
            Assert.Contains("\"status\":\"OK\"", Call("/TDONHANG0Ae/ChuyenMatHang?user=" + host.UserName + "&token=" + host.Token,
                "{\"DBANID\":\"" + table + "\",\"TDONHANGCHITIETID\":\"" + parent + "\",\"SoLuong\":1}"));
            // The child that stays keeps 2 of its 3 sent units, and the new child made for the
            // moved unit keeps the same COMBOPARENTID and carries the other 1, so the 3 sent units
            // stay 3 in all.
            Assert.Equal(2m, Field("SELECT SOLUONGDAIN FROM TDONHANGCHITIET WHERE ID = @P0", child));
            Assert.Equal(1m, Field("SELECT SOLUONGDAIN FROM TDONHANGCHITIET WHERE COMBOPARENTID = @P0 AND ID <> @P1", combo, child));
        }

        [Fact]
        public void ShippingIsSharedPerUnitInTheReportPrices()
        {
            string order = host.Order("V" + Mark(), "Gà", 2, 40000);
            // The order now has 2 units at 40000 and 1 at 20000, 3 units in all.
            Insert("TDONHANGCHITIET", "TDONHANGID", order, "DMATHANGID", Field("SELECT DMATHANGID FROM TDONHANGCHITIET WHERE TDONHANGID = @P0", order), "TENHANG", "Vịt",
                "SLXUATCHUAQUYDOI", 1, "DONGIA", 20000, "THANHTIEN", 20000, "THUTU", 2, "STATUS", 30);
            FirebirdSql.Data.FirebirdClient.FbCommand lines = PrintServiceHost.Db.GetCommand("SELECT * FROM TDONHANGCHITIET WHERE TDONHANGID = @P0 ORDER BY THUTU");
            lines.Parameters.Add("@P0", order);
            // DoSave gets the order's ID with PHIVANCHUYEN 9000 and TONGCONG 109000 in Maps, and
            // its current lines, read and serialized, as DataSource.
            string save = "{\"e\":{\"ID\":\"" + order + "\",\"SaveType\":0,\"Maps\":[{\"Field\":\"PHIVANCHUYEN\",\"Value\":9000},{\"Field\":\"TONGCONG\",\"Value\":109000}],"
                + "\"DataSource\":" + Newtonsoft.Json.JsonConvert.SerializeObject(PrintServiceHost.Db.GetTable(lines)) + "}}";

            Assert.Contains("\"status\":\"OK\"", Call("/MobileApi/DoSave?user=" + host.UserName + "&token=" + host.Token, save));
            // 9000 over the 3 units (and one more, the last line takes what is left): 2250 on each unit of the first line.
            Assert.Equal(42250m, Field("SELECT DONGIABAOCAO FROM TDONHANGCHITIET WHERE TDONHANGID = @P0 AND THUTU = 1", order));
            // The last line takes the rest: 9000 − 2 × 2250 = 4500, so its report amount is 20000
            // + 4500 = 24500.
            Assert.Equal(24500m, Field("SELECT THANHTIENBAOCAO FROM TDONHANGCHITIET WHERE TDONHANGID = @P0 AND THUTU = 2", order));
        }

        [Fact]
        public void ATableBillIsCancelledOnlyWithinTheStoresMinutes()
        {
            string call = "/TDONHANG0Ae/HuyDonHang?user=" + host.UserName + "&token=" + host.Token;
            string late = host.Order("H" + Mark(), "Trà", 1, 10000), fresh = host.Order("H" + Mark(), "Trà", 1, 10000);
            // One order started two minutes ago and one just now, against a store limit of 1
            // minute set below; finally clears the limit so it does not outlive the test.
            Exec("UPDATE TDONHANG SET BATDAU = DATEADD(-2 MINUTE TO CURRENT_TIMESTAMP) WHERE ID = @P0", late);
            Exec("UPDATE TDONHANG SET BATDAU = CURRENT_TIMESTAMP WHERE ID = @P0", fresh);
            Exec("UPDATE DCUAHANG SET THOIGIANCHOPHEPHUYBILL = 1 WHERE ID = @P0", host.StoreId);
            try
            {
                // The late order is refused with a message, while the fresh one is cancelled and
                // its TDONHANG row is gone.
                Assert.Contains("Đã quá thời gian cho phép hủy bill", Call(call, "{\"TDONHANGID\":\"" + late + "\"}"));
                Assert.Contains("\"status\":\"OK\"", Call(call, "{\"TDONHANGID\":\"" + fresh + "\"}"));
                Assert.Null(Field("SELECT ID FROM TDONHANG WHERE ID = @P0", fresh));
            }
            finally
            {
                Exec("UPDATE DCUAHANG SET THOIGIANCHOPHEPHUYBILL = NULL WHERE ID = @P0", host.StoreId);
            }
        }

        [Fact]
        public void ClassCallsNeedTheUsersToken()
        {
            // area is the query string up to the token, and each call below appends one.
            string area = "?user=" + host.UserName + "&token=", body = "{\"DCUAHANGID\":\"" + host.StoreId + "\"}";
            // An unknown user and a known user with a wrong token get different messages.
            Assert.Contains("Tài khoản không tồn tại", Call("/MobileApi/LayDanhSachKhuVuc?user=khong&token=x", body));
            Assert.Contains("Lỗi xác thực tài khoản", Call("/MobileApi/LayDanhSachKhuVuc" + area + "x", body));

            // Login with the plain password returns a token under Tag.Token, which the class calls
            // below then accept.
            string token = (string)JObject.Parse(Call("/WebApi/Login", "{\"user\":\"thungan\",\"pass\":\"1234\"}"))["Tag"]["Token"];
            Assert.Contains("Tầng 1", Call("/MobileApi/LayDanhSachKhuVuc" + area + token, body));
            string order = host.Order("Bàn L" + Mark(), "Cơm rang", 1, 35000);
            Assert.Contains("Cơm rang", Call("/MobileApi/LoadDonHang" + area + token, "{\"TDONHANGID\":\"" + order + "\",\"DCUAHANGID\":\"" + host.StoreId + "\"}"));
            Assert.Contains("\"status\":\"OK\"", Call("/ThongKe/ReloadMobile" + area + token, body));
            // An empty list of IDs is answered with code 1.
            Assert.Contains("\"code\":1", Call("/TBAOGIAAe/GetGia" + area + token, "{\"lstIds\":[]}"));
        }

        [Fact]
        public void APriceForAUnitThatIsNotOneOfTheItemsIsTheBaseUnitPrice()
        {
            // The item is priced in phần; the unit asked for, hộp, is not one of its units, so the
            // base unit's price applies.
            string unit = Insert("DDONVITINH", "NAME", "phần", "STATUS", 30), other = Insert("DDONVITINH", "NAME", "hộp", "STATUS", 30);
            string goods = Insert("DMATHANG", "NAME", "Bánh " + Mark(), "DDONVITINHID", unit, "GIABAN", 30000, "GIABAN2", 28000, "STATUS", 30);
            string call = "/TBAOGIAAe/GetGia?user=" + host.UserName + "&token=" + host.Token;
            // Each lstIds entry is item;unit, and LoaiGia 0 gives GIABAN 30000 while LoaiGia 2
            // gives GIABAN2 28000.
            Assert.Contains("\"DONGIA\":30000", Call(call, "{\"LoaiGia\":0,\"lstIds\":[\"" + goods + ";" + other + "\"]}"));
            Assert.Contains("\"DONGIA\":28000", Call(call, "{\"LoaiGia\":2,\"lstIds\":[\"" + goods + ";" + other + "\"]}"));
        }

        [Fact]
        public void TheMoveListShowsTheFreeTables()
        {
            string mark = Mark();
            Insert("DBAN", "NAME", "Trong " + mark, "DKHUVUCID", host.Area, "DCUAHANGID", host.StoreId, "STATUS", 30);
            // Both tables are in the host's area: one has no order and the other has an unpaid
            // one.
            host.Order("Co khach " + mark, "Trà", 1, 10000);

            string list = Call("/MobileApi/LayDanhSachBan?user=" + host.UserName + "&token=" + host.Token,
                "{\"DCUAHANGID\":\"" + host.StoreId + "\",\"DKHUVUCID\":\"" + host.Area + "\",\"MODE\":1}");
            // With MODE 1 the list holds the empty table and leaves out the one with an order.
            Assert.Contains("Trong " + mark, list);
            Assert.DoesNotContain("Co khach " + mark, list);
        }

        [Fact]
        public void TheHubPushesTheOrderThatASwitchOpens()
        {
            // The table's IPTHIETBI is the address the switch calls back with, which ties the call
            // to this table.
            string ban = Insert("DBAN", "NAME", "Phòng " + Mark(), "DKHUVUCID", host.Area, "DCUAHANGID", host.StoreId, "STATUS", 30, "IPTHIETBI", "10.9.9.9");
            // The hub listens on port 80 of the same machine; the loadStatus handler is registered
            // before Start so that it is part of the connection.
            using (HubConnection hub = new HubConnection("http://127.0.0.1:80"))
            {
                IHubProxy proxy = hub.CreateHubProxy("ServerHub");
                TaskCompletionSource<JObject> pushed = new TaskCompletionSource<JObject>();
                proxy.On<JObject>("loadStatus", d => pushed.TrySetResult(d));
                hub.Start().Wait(30000);

                // The switch callback gives its IP and signs in with the cashier's plain password,
                // which opens an order on the matching table.
                Assert.Contains("\"status\":\"OK\"", Call("/SWITCH_CALLBACK?ip=10.9.9.9&username=thungan&password=1234"));
                string order = (string)Field("SELECT ID FROM TDONHANG WHERE DBANID = @P0", ban);
                // Waits up to 30 s for loadStatus, which must carry the new order's ID and the
                // table's.
                Assert.True(pushed.Task.Wait(30000));
                Assert.Equal(order, (string)pushed.Task.Result["TDONHANGID"]);
                Assert.Equal(ban, (string)pushed.Task.Result["DBANID"]);
            }
        }

        [Fact]
        public void TheSwitchScanOpensAFreeTableWhoseSwitchAnswers()
        {
            // This table's switch address is the local machine, where the scan looks for an
            // answer.
            string ban = Insert("DBAN", "NAME", "Phòng Q" + Mark(), "DKHUVUCID", host.Area, "DCUAHANGID", host.StoreId, "STATUS", 30, "IPTHIETBI", "127.0.0.1");
            // Turning the switches on also stores 30 in the store's SUDUNGCONGTACDIENTU; finally
            // turns them off so the scan does not go on into later tests.
            Assert.Contains("\"status\":\"OK\"", Call("/KICHHOATCONGTACDIENTU", "{\"SUDUNGCONGTACDIENTU\":30}"));
            try
            {
                // The scan runs on its own, so the order is waited for; a count of exactly one
                // means the table was opened once.
                Assert.True(Within(() => Convert.ToInt32(Field("SELECT COUNT(*) FROM TDONHANG WHERE DBANID = @P0", ban)) == 1));
                Assert.Equal(30, Field("SELECT SUDUNGCONGTACDIENTU FROM DCUAHANG WHERE ID = @P0", host.StoreId));
            }
            finally
            {
                Call("/KICHHOATCONGTACDIENTU", "{\"SUDUNGCONGTACDIENTU\":0}");
            }
        }

        [Fact]
        public void TheTimersSignInAndSyncTheOrdersWithTheCloud()
        {
            string order = host.Order("Bàn S" + Mark(), "Nước cam", 1, 25000);
            // LASTSYNTIME turns into a DateTime once the timers have uploaded the order to the
            // cloud server on 8899.
            Assert.True(Within(() => Field("SELECT LASTSYNTIME FROM TDONHANG WHERE ID = @P0", order) is DateTime));
            // Requests is read under its own lock while the service keeps calling the cloud
            // server.
            lock (host.Cloud.Requests)
            {
                Assert.Contains("/shop/SynData/CheckThongTinCuaHang", host.Cloud.Requests);
                Assert.Contains("/erpconfig", host.Cloud.Requests);
                Assert.Contains("/shop/SynData/UploadDuLieu", host.Cloud.Requests);
            }
            // KiemTraThayDoi may come on a later tick, so it is waited for separately.
            Assert.True(Within(() => { lock (host.Cloud.Requests) return host.Cloud.Requests.Contains("/shop/SynData/KiemTraThayDoi"); }));
        }

        [Fact]
        public void DeviceCommandsAnswer()
        {
            string shop = "{\"APPDOMAIN\":\"127.0.0.1:8899/shop\",\"TenCuaHang\":\"Quán Thử\"}";
            // The answer carries the settings as escaped JSON, and CoManHinhPhu is true from the
            // line the host added to config.dat.
            Assert.Contains("\\\"CoManHinhPhu\\\":true", Call("/KETNOITHIETBI", shop));
            // The connection also writes the cloud address into the service's config.dat as
            // baseUrl.
            Assert.Contains("baseUrl=127.0.0.1:8899/shop", File.ReadAllText(Path.Combine(host.Folder, "config.dat")));
            string lines = "{\"TIENHANG\":50000,\"TONGCONG\":50000,\"ChiTiet\":[{\"TENHANG\":\"Cà phê\",\"SLXUATCHUAQUYDOI\":2,\"DONGIA\":25000,\"THANHTIEN\":50000,\"TILEGIAMGIA\":0}]}";
            Assert.Contains("\"status\":\"OK\"", Call("/HIENMANHINHPHU", lines));
            Assert.Contains("\"status\":\"OK\"", Call("/MOZALOPAY", "{\"TONGCONG\":50000,\"orderurl\":\"http://127.0.0.1:8899/shop/zalopay/1\"}"));
            Assert.Contains("\"status\":\"OK\"", Call("/TATZALOPAY", "{}"));
            // No card writer is attached, so CHECKINCARD answers with its connection message.
            Assert.Contains("KHÔNG KẾT NỐI ĐƯỢC THIẾT BỊ GHI THẺ", Call("/CHECKINCARD", "{\"ROOMADDRESS\":\"101\",\"TIMEIN\":\"2024-05-01 14:00:00\",\"TIMEOUT\":\"2024-05-02 12:00:00\"}"));
            Assert.Contains("CHƯA CÀI ĐẶT CÂY HIỂN THỊ GIÁ", Call("/CAYHIENTHIGIA", "{\"Line1\":\"a\",\"Line2\":\"b\"}"));
            Assert.Contains("\"status\":\"OK\"", Call("/SOLUONGTRENCAN", "{}"));

            // Barcode labels: the rows, each as many times as its SOLUONG, go to the label program with the shop's label file (nhan.btw).
            Assert.Contains("\"status\":\"OK\"", Call("/INMAVACH", "[{\"MAVACH\":\"8930001\",\"TENHANG\":\"Bánh\",\"SOLUONG\":2}]"));
            // SOLUONG 2 gives two lines of the barcode and the name in barcode_data.txt in the
            // temp folder.
            Assert.Equal(2, File.ReadAllLines(Path.Combine(Path.GetTempPath(), "barcode_data.txt")).Count(l => l.StartsWith("8930001\tBánh")));
        }

        [Fact]
        public void ALightGoesOnByCommandAndOffByTheTimerWhenItsTimeIsUp()
        {
            // A local light board on 8897 with 4 lights and its own account; numberOfLight 2 in
            // the command picks Lights[2].
            using (LightBoardServer board = new LightBoardServer("http://127.0.0.1:8897/", 4, "den", "123"))
            {
                string light = "\"url\":\"127.0.0.1:8897\",\"account\":\"den\",\"password\":\"123\",\"numberOfLight\":2";
                Assert.Contains("\"status\":\"OK\"", Call("/BATTATDEN", "{" + light + ",\"on\":true}"));
                Assert.True(board.Lights[2]);

                // Connecting with SuDungCongTacDienTu 30 and the shop's credentials turns the
                // switches on for the timers.
                Call("/KETNOITHIETBI", "{\"APPDOMAIN\":\"127.0.0.1:8899/shop\",\"SuDungCongTacDienTu\":30,\"UserName\":\"shop\",\"UserTokenId\":\"" + host.Token + "\"}");
                // An entry with on false queued in the cloud's LightsDue is what the timer fetches
                // and turns off; the list empties once it is taken.
                lock (host.Cloud.LightsDue) host.Cloud.LightsDue.Add(JObject.Parse("{\"DBANID\":\"ban-den\",\"on\":false," + light + "}"));
                Assert.True(Within(() => !board.Lights[2]));
                Assert.True(Within(() => { lock (host.Cloud.LightsDue) return host.Cloud.LightsDue.Count == 0; }));
            }
        }
    }
}
