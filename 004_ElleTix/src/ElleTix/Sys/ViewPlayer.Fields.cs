using DbMapping;
using ElleTix.Db;
using ElleTix.Sys.Ts;
using ElleTix.Utils;
using FastReport;
using System.Collections.Generic;
using System.Data;
using System;

namespace ElleTix.Sys
{
    public partial class ViewPlayer
    {
        // Designer fields that InitializeComponent assigns; their declarations were missing.
        internal ViewLoader viewLoader;
    }
}
