namespace PlayerEnums
{
    /// <summary>
    /// How the report player lays the report out; the three view buttons of ViewPlayer ("Chế độ chuẩn",
    /// "Chế độ rộng", "Chế độ đầy màn hình") pick one. The code names each mode several ways.
    /// </summary>
    public enum PlayerState
    {
        /// <summary>Standard: the page at its paper width, centred, with its title drawn above the grid.</summary>
        Single = 0,
        None = Single,
        /// <summary>Wide: the columns stretched over the control's width; the design widths are kept to print with.</summary>
        List = 1,
        Restored = List,
        NoTitle = List,
        ADD_RECORD = List,
        /// <summary>Full screen: the grid alone fills the control.</summary>
        Tree = 2,
        Fill = Tree
    }
}
