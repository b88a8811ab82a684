using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// The caption label of a mapped field (No1FieldMap.LabelControl); a plain Label.
    /// </summary>
    public class No1Label : Label
    {
    }
}
