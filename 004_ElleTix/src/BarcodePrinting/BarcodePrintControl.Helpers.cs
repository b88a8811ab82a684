using DbMapping;
using ElleTix.Db;
using ElleTix.PluginHelper;
using ElleTix.Sys;
using ElleTix.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System;

namespace BarcodePrinting
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class BarcodePrintControl
    {
    }
}
