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
        TreeGridTab,
        // The web forms that WebHelper builds: a new record or an existing one, each with or
        // without the page shown after a successful save.
        Add,
        AddSuccess,
        Edit,
        EditSuccess
    }
}
