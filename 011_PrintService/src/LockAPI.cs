/*
 * Turns numeric result codes from a card lock operation into English text and wraps a code and
 * message into a success flag plus message.
 */
namespace PrintService
{
    internal class KOKMessage
    {
        public static string GetMessage(int code)
        {
            // Codes outside the listed cases, such as 6 or 8, give an empty message.
            switch (code)
            {
                case 0:
                    return "Successful";
                case 1:
                    return "No Card";
                case 2:
                    return "Card Error";
                case 3:
                    return "Password Error";
                case 4:
                    return "Serial Port Communication Error";
                case 5:
                    return "Authorization Error";
                case 7:
                    return "New Card";
                case 10:
                    return "Data Error";
                case 11:
                    return "Configuration file Error";
                default:
                    return "";
            }
        }
    }

    internal class HotelLockResult
    {
        public HotelLockResult()
        {
        }

        public HotelLockResult(int _ret, string _msg)
        {
            // Only code 0 counts as success; any other code sets ret to false and keeps the
            // message.
            ret = _ret == 0;
            message = _msg;
        }

        public bool ret { get; set; }
        public string message { get; set; }
    }
}
