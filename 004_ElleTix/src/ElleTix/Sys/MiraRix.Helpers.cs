using ComponentFactory.Krypton.Navigator;
using ElleTix.Sys;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    public partial class MiraRix
    {
        // as in App.BandTables.BandTableForm
        internal static int IndexOfText(object text, object value) => ((string)text).IndexOf((string)value);
    }
}
