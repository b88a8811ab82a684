/*
 * Maps each report grid field name to its caption and search flag; configuring the same field
 * again replaces its earlier settings.
 */
using System;
using System.Collections.Generic;

namespace ElleTix.Sys
{
    public class ReportGridSearchConfig
    {
        public Dictionary<string, Object[]> Columns;

        public ReportGridSearchConfig()
        {
            Columns = new Dictionary<string, Object[]>();
        }

        public void AddConfig(string field, string caption, bool allowSearch)
        {
            // Readers must know the layout: index 0 holds the caption string, and index 1 holds
            // the boxed bool.
            Object[] parms = new Object[2];
            parms[0] = caption;
            parms[1] = allowSearch;

            if (!Columns.ContainsKey(field))
            {
                Columns.Add(field, parms);
            }
            else
            {
                Columns[field] = parms;
            }

        }
    }
}
