using System;

namespace ElleTix.Designer
{
    /// <summary>
    /// Layout modes that generated reports can use.
    /// </summary>
    public enum BuildMode
    {
        Single,
        MasterDetail,
        GridOnly,
        TreeGridTab
    }
}
