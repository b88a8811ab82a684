/*
 * Bundles an SCONFIGRow with the INo1Control and No1Label paired with it, plus a change flag.
 */
using ComponentFactory.Krypton.Docking;
using ElleTix.Utils;
using DbMapping;
using System.Windows.Forms;
using ElleTix.Db;

namespace ElleTix.Sys
{
    public class ConfigItem
    {
        /// <summary>
        /// Starts false in the constructor; no member here sets it to true, so any update comes
        /// from outside the class.
        /// </summary>
        public bool IsChanged;
        public SCONFIGRow Row;
        public INo1Control Control;
        public No1Label Label;
        public ConfigItem(INo1Control Control, No1Label Label, SCONFIGRow row)
        {
            this.Control = Control;
            this.Label = Label;
            this.Row = row;
            this.IsChanged = false;
        }
    }
}
