/*
 * Declares the value sets shared by ElleTix.Sys code: drawing, text and arrow modes, tracking and
 * role kinds, menu and form kinds, grid column and lookup styles, Excel formula token kinds, and
 * navigation and dialog options. Members are numbered from zero in declaration order unless a
 * value is given, so default(T) is the first member of every enum here except ObjectType. Several
 * enums add alias names that share a number with an earlier member; such names compare equal, and
 * ToString on that value may print any name sharing it.
 */
namespace ElleTix.Sys
{
    public enum LabelDrawMode
    {
        Cirle,
        Round,
        CirleLeft,
        CirleRight
    }

    public enum TextMode
    {
        TextOnBottom,
        TextOnRight
    }

    public enum EndCapMode
    {
        Arrow,
        Up,
        Down
    }

    public enum TreeCustomNodePosition
    {
        Top,
        Bottom,
        None
    }

    public enum ArrowNode
    {
        None,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    public enum TrackingMode
    {
        Add,
        Edit,
        Delete,
        LoginSucess,
        LoginFail,
        Logout,
        Other
    }

    public enum ArrowMode
    {
        TopDown,
        BottomUp,
        LeftRight,
        RightLeft
    }

    public enum SortBy
    {
        Name,
        SortOrder,
        Code
    }

    public enum SenderType
    {
        SAVE,
        SAVE_NEW,
        SAVE_CLOSE,
        PRINT,
        PRINT_PREVIEW,
        PROGRAMMATICALLY,
    }

    public enum ColumnDataType
    {
        Number,
        Text,
        Date
    }

    public enum ControlButton
    {
        Print,
        PrintPreview,
        Save,
        SaveNew,
        SaveClose,
        Close
    }

    public enum ExcelColumnType
    {
        ThongTinNhanVien,
        CotLuong,
        ThamSo
    }

    public enum ExcelFormulaTokenSubtype
    {
        Nothing,
        Start,
        Stop,
        Text,
        Number,
        Logical,
        Error,
        Range,
        Math,
        Concatenation,
        Intersection,
        Union
    }

    public enum ExcelFormulaTokenType
    {
        Noop,
        Operand,
        Function,
        Subexpression,
        Argument,
        OperatorPrefix,
        OperatorInfix,
        OperatorPostfix,
        Whitespace,
        Unknown
    }

    public enum FORM_TYPE
    {
        THEM_SUA,
        QUAN_TRI,
        CONG_NO_TRU_DUOI,
        CONG_NO_THEO_DON,
        TON_QUY,
        CUSTOM_CONTROL,
        CUSTOM_FORM,
        TON_KHO,
        THEM_SUA_KO_THEO_LOAI,
        TON_QUY_TAB,
        TON_NHIEU_KHO,
        CUSTOM_CLASS
    }

    /// <summary>
    /// Hidden is 0, so an unset column type reads as Hidden; each alias below resolves to one of
    /// the nine base kinds, for example LOOKUP is ComboMenu (2) and Date3 is DateTime (6).
    /// </summary>
    public enum GridColumnType
    {
        Hidden,
        TextBox,
        ComboMenu,
        ComboBox,
        NumericUpDown,
        CheckBox,
        DateTime,
        Progress,
        Image,
        // Other names the callers use for the same column kinds.
        Combo = ComboBox,
        Number = NumericUpDown,
        CheckColumn = CheckBox,
        TEXT = TextBox,
        LOOKUP = ComboMenu,
        NUMBER = NumericUpDown,
        Number2 = NumericUpDown,
        DATETIME = DateTime,
        Date3 = DateTime,
        BOOLEAN = CheckBox,
        NormalStringType = TextBox,
        NormalNumericType = NumericUpDown
    }

    public enum LookupStyle
    {
        Image,
        Menu
    }

    public enum MENU_OPERATION
    {
        QUAN_TRI,
        THEM_MOI,
        THEM_MOI_TAB,
        MO_FORM,
        MO_FORM_TAB,
        XEM_REPORT,
        GUI_EMAIL,
        GUI_SMS,
        PHAN_TICH,
        CUSTOM,
        XEM_REPORT_MOI,
        // Callers test default(MENU_OPERATION) under this name.
        MO_Default = QUAN_TRI
    }

    public enum MenuPanelStyle
    {
        Office2007,
        Office2010
    }

    /// <summary>
    /// Every button except Ok has its own bit, so buttons can be OR-combined and tested with a
    /// mask: Yes | No is 6, and 6 &amp; No is 4. Ok is 0, so it adds nothing to a combined value
    /// and cannot be detected inside one.
    /// </summary>
    public enum MessageBoxExButtons
    {
        Ok = 0,
        Cancel = 1,
        Yes = 2,
        No = 4,
        Abort = 8,
        Retry = 16,
        Ignore = 32
    }

    public enum MessageBoxExIcon
    {
        None,
        Asterisk,
        Error,
        Exclamation,
        Hand,
        Information,
        Question,
        Stop,
        Warning
    }

    public enum NavigationMode
    {
        NEXT,
        BACK,
        NEW,
        // The touch grid steps to the previous row with UP, as BACK does.
        UP = BACK
    }

    /// <summary>
    /// Values start at 1, so default(ObjectType) is 0, which matches no member; None is 5, not the
    /// default.
    /// </summary>
    public enum ObjectType
    {
        Table = 1,
        View = 2,
        StoreProc = 3,
        None = 5
    }

    /// <summary>
    /// Each right has its own bit (16, 32, 64, 128), so rights can be OR-combined: ViewNew | AddNew
    /// is 80, and 80 &amp; AddNew is 64, showing add is present. Locked is 0, and the aliases below
    /// reuse those same bits.
    /// </summary>
    public enum RoleMode
    {
        Locked = 0,
        ViewNew = 16,
        EditNew = 32,
        AddNew = 64,
        RemoveNew = 128,
        // Other names the callers use for the same rights.
        View = ViewNew,
        USE = ViewNew,
        VISIBLE = ViewNew,
        Edit = EditNew,
        EDIT = EditNew,
        Add = AddNew,
        ADD = AddNew,
        DELETE = RemoveNew,
        NONE = Locked,
        CANLOGIN = ViewNew,
        CANALLOW = EditNew,
        CANADD = AddNew,
        CANDELETE = RemoveNew
    }

    public enum SetValueMode
    {
        Text,
        Spin,
        Progress,
        DateTime,
        Check
    }

    public enum ShowDialogMode
    {
        Modal,
        None,
        Mdi
    }

    public enum TABLE_TYPE
    {
        TREE,
        VIEW,
        GRID,
        MASTER,
        DETAIL,
        SYSTEM,
        LINK
    }

    /// <summary>
    /// Default is 0, so an unset result reads as Default rather than Cancel or Timeout.
    /// </summary>
    public enum TimeoutResult
    {
        Default,
        Cancel,
        Timeout
    }

    public enum TreeItemType
    {
        Data,
        Folder,
        Separator,
        Custom,
        // Other names the callers use: leaf items (Root is the default value, 0) and nodes with children.
        Item = Data,
        Root = Data,
        FieldValue = Data,
        RefTable = Folder,
        HasChild = Folder,
        ChildCategory = Folder
    }
}
