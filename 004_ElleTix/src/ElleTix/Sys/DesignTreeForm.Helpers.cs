using DbMapping;
using ElleTix.Db;
using ElleTix.Sys.Properties;
using ElleTix.Sys;
using ElleTix.Utils;
using FastReport.Common;
using FastReport.Editor.TextSource;
using FastReport.Editor;
using FastReport.Syntax.Lexer;
using FastReport.Syntax;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System;

namespace ElleTix.Sys
{
    /// <summary>Accessor helpers that this class's code calls; their declarations were missing here, the same helpers stand in the classes named.</summary>
    internal partial class DesignTreeForm
    {
        // as in App.Designer.ManagementControl
        internal static int GetFormKind(object c) => ((SFORMRow)c).LOAI;
        // as in App.Designer.ManagementControl
        internal static int GetFormType(object c) => ((SFORMRow)c).FORMTYPE;
        // as in App.TableDesigner.BindingAccessors
        internal static object GetRowName(object c) => ((DbMapping.STABLEDESCRow)c).NAME;
    }
}
