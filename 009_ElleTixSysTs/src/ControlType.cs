/*
 * Names seven control kinds as public static string fields, so callers get text such as "CheckBox"
 * rather than an enum value.
 */
namespace ElleTix.Sys.Ts
{
    internal class ControlType
    {
        public static string DATE = "Date";
        public static string NUMBER = "Number";
        public static string TEXT = "Text";
        public static string IMAGE = "Image";
        public static string LOOKUP = "Lookup";
        public static string CHECKBOX = "CheckBox";
        public static string RADIOBUTTON = "RadioButton";
    }
}
