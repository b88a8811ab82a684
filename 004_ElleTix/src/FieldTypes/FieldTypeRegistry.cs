/*
 * Holds seven field type names as static strings, assigned by the static constructor before any
 * member is first used.
 */
namespace FieldTypes;

internal class FieldTypeRegistry
{
    /// <summary>
    /// Typed as object, not string, so using a name as a string needs a cast or ToString.
    /// </summary>
    public static object DateTypeName;

    public static object NumberTypeName;

    public static object TextTypeName;

    public static object ImageTypeName;

    public static object LookupTypeName;

    public static object CheckBoxTypeName;

    public static object RadioButtonTypeName;

    static FieldTypeRegistry()
    {
        DateTypeName = "Date";
        NumberTypeName = "Number";
        TextTypeName = "Text";
        ImageTypeName = "Image";
        LookupTypeName = "Lookup";
        CheckBoxTypeName = "CheckBox";
        RadioButtonTypeName = "RadioButton";
    }
}
