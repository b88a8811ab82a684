using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>One filter of a list: the field it filters, its input control and caption label.</summary>
    public class FilterMap
    {
        public string Field = "";
        public INo1Control Control;
        public Control Label;
    }
}
