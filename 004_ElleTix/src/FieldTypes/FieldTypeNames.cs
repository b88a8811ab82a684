/*
 * Supplies the text labels for each field kind as shared static values, set once when the class is
 * first used.
 */
namespace FieldTypes
{
    internal class FieldTypeNames
    {
        /// <summary>
        /// Typed as object, so comparing two of these with == compares references rather than the
        /// text.
        /// </summary>
        public static object DateType;
        public static object NumberType;
        public static object TextType;
        public static object ImageType;
        public static object LookupType;
        public static object CheckBoxType;
        public static object RadioButtonType;

        /// <summary>
        /// Runs once, before any of these fields is first read.
        /// </summary>
        static FieldTypeNames()
        {
            DateType = "Date";
            NumberType = "Number";
            TextType = "Text";
            ImageType = "Image";
            LookupType = "Lookup";
            CheckBoxType = "CheckBox";
            RadioButtonType = "RadioButton";
        }
    }
}
