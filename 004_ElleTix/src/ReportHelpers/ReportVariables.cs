/*
 * Builds the name-to-value map of variables a report shows and copies it into a FastReport report.
 * CreateReportVariables first adds the selected system-config entries and the current user name
 * through AddConfigVariables, then adds two fixed placeholders. AddSystemVariables later turns
 * each entry into a system variable on the report.
 */
#undef DEBUG
using System.Collections.Generic;
using ElleTix.Utils;

using System.Runtime.CompilerServices;

namespace ReportHelpers
{
    internal class ReportVariables
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Dictionary<string, object> CreateReportVariables(object report)
        {
            Dictionary<string, object> p = new Dictionary<string, object>();
            AddConfigVariables(p);
            // Each placeholder's value is its own key wrapped in << >>; Add throws
            // ArgumentException if a config entry already used either key.
            p.Add("TIÊU ĐỀ BÁO CÁO", "<<TIÊU ĐỀ BÁO CÁO>>");
            p.Add("Tham số báo cáo", "<<Tham số báo cáo>>");
            return p;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddConfigVariables(Dictionary<string, object> variables)
        {
            System.Data.DataTable ent = DbMapping.BaseSystemConfig.AllConfigs;
            foreach (System.Data.DataRow entR in ent.Rows)
            {
                // Only rows whose SHOWONREPORT converts to 30 are taken; DATATYPE is cast to
                // ConfigItemType so GetValue knows how to read the entry named by NAME.
                if (ConvertTo.Int(entR["SHOWONREPORT"]) == 30)
                {
                    string strColEn = entR["NAME"].ToString();
                    variables.Add(strColEn, DbMapping.BaseSystemConfig.GetValue(strColEn, (DbMapping.ConfigItemType)ConvertTo.Int(entR["DATATYPE"])));
                }
            }
            variables.Add("In bởi", ElleTix.Db.DbConfig.UserName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSystemVariables(Dictionary<string, object> variables, object report)
        {
            // report must be a FastReport.Report, or the as cast yields null and the first Add
            // throws NullReferenceException; an empty map adds nothing.
            foreach (string strColEn in variables.Keys)
            {
                object strValue = variables[strColEn];
                FastReport.Data.SystemVariable sysv3 = new FastReport.Data.SystemVariable();
                sysv3.Name = strColEn;
                sysv3.Value = strValue;
                (report as FastReport.Report).Dictionary.SystemVariables.Add(sysv3);
            }
        }
    }
}
