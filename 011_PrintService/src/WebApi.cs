/*
 * Handles mobile login against SUSER. Login looks up an active account (STATUS = 30) by user name
 * and compares its PASSWORD with Shared.Md5 applied twice to the submitted password. It then
 * builds a UserInfo to decide the menu IDs it returns with a token and display name. LoginArg and
 * LoginMobileResult are the JSON request and reply.
 */
using FirebirdSql.Data.FirebirdClient;
using ElleTix.Db;
using ElleTix.Sys;
using ElleTix.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace PrintService
{
    public class WebApi
    {
        /// <summary>
        /// An unknown user name gets an ErrorResult with no message, and a wrong password gets an
        /// ERROR BaseResult with a message. Any exception is logged and its message returned. The
        /// copied database is disconnected in every case.
        /// </summary>
        public BaseResult Login(string data)
        {
            Database Db = Config.Db.Copy();
            try
            {
                LoginArg arg = JsonConvert.DeserializeObject<LoginArg>(data);
                using (FbCommand command = Db.GetCommand(@"SELECT ID, NAME, PASSWORD, USERNAME, ISADMIN FROM SUSER WHERE STATUS=30 AND USERNAME=@USER"))
                {
                    command.Parameters.Add("@USER", FbDbType.VarChar).Value = arg.user;
                    DataRow r = Db.GetFirstRow(command);
                    if (r == null) return new ErrorResult(null);
                    string passTrue = r["PASSWORD"].ToString();
                    if (passTrue != Shared.Md5(Shared.Md5(arg.pass)))
                    {
                        return new BaseResult() { code = ReturnCode.ERROR, strData = "Tài khoản không tồn tại hoặc sai mật khẩu" };
                    }
                    //tao thong tin user
                    UserInfo LogUser = new UserInfo() { UserId = ConvertTo.String(r["ID"]), UserName = ConvertTo.String(r["USERNAME"]), IsAdmin = ConvertTo.Int(r["ISADMIN"]) == 1 };
                    // These two menu IDs are always sent. The third is added only when the user
                    // holds Functions.BatTatKiemTraPhong and Shared.MoHinh is KARAOKE.
                    List<string> menu = new List<string>() { "5b4cfc4a-c9a4-468d-a099-cf8c06bb3a1c", "b785023b-dd02-4cc7-b9e0-c126da58387a" };
                    if (Shared.CanLogin(Db, LogUser, Functions.BatTatKiemTraPhong))
                    {
                        if (Shared.MoHinh == MoHinhCuaHang.KARAOKE)
                        {
                            menu.Add("002ae11e-1138-4059-897f-fa2553b965e8");
                        }
                    }

                    // Token is the single Md5 of the password, and UserName is the account's NAME,
                    // not its login USERNAME.
                    LoginMobileResult result = new LoginMobileResult()
                    {
                        Token = Shared.Md5(arg.pass),
                        UserName = r["NAME"].ToString(),
                        Menu = menu
                    };
                    return new OkResult(result);
                }
            }
            catch (Exception ex)
            {
                Shared.Log(ex.Message);
                return new ErrorResult(ex.Message);
            }
            finally
            {
                Db.Disconnect();
            }

        }
    }

    /// <summary>
    /// Shape of the JSON request body that Login deserializes.
    /// </summary>
    public class LoginArg
    {
        public string user { get; set; }
        public string pass { get; set; }
    }

    /// <summary>
    /// Shape of the reply that Login returns inside an OkResult.
    /// </summary>
    public class LoginMobileResult
    {
        public string Token { get; set; }
        public string UserName { get; set; }
        public List<string> Menu { get; set; }
    }
}
