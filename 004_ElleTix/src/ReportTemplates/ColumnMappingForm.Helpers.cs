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

namespace ReportTemplates
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class ColumnMappingForm
    {
        // as in App.BandTables.BandTableForm
        internal static void SetFieldValue(object field, object value) => ((No1FieldMap)field).Value = value;
    }
}
