namespace ElleTix.Sys
{
    using System;
    using DbMapping;

    public class TableAddEditConfig
    {
        // Constructor
        public TableAddEditConfig(string table, Type aeType)
        {
            Table = table;
            AddEditType = aeType;
            // Quick add/edit is on by default here; use the three-argument overload to turn it
            // off.
            AllowQuickAddEdit = true;
        }

        // Constructor
        public TableAddEditConfig(string table, Type aeType, bool allowQuickAddEdit)
        {
            Table = table;
            AddEditType = aeType;
            AllowQuickAddEdit = allowQuickAddEdit;
        }
        public string Table;
        public Type AddEditType;
        public bool AllowQuickAddEdit;
    }

    /// <summary>
    /// Ghi lại cấu hình lúc gọi in để tạo các tham số cần thiết
    /// </summary>
    public class PrintConfig
    {
        public PrintConfig()
        {
            // Text fields start as empty strings, not null, but TableRow and both callbacks stay
            // null until they are set.
            SFORMID = "";
            SREPORTTEMPLATEID = "";
            // One copy is printed by default, and both preview and template selection start off.
            PrintCount = 1;
            RecordID = "";
            ShowSelectTemplate = false;
            ShowPreview = false;
            Printer = "";
        }

        /// <summary>
        /// Bảng khai báo biểu mẫu in
        /// </summary>
        public STABLEDESCRow TableRow;
        /// <summary>
        /// Mã biểu mẫu in
        /// </summary>
        public string SFORMID;
        /// <summary>
        /// Mã bản ghi in
        /// </summary>
        public string RecordID;
        public string SREPORTTEMPLATEID;
        public bool ShowSelectTemplate;
        public bool ShowPreview;
        public CustomReportHandler OnCustomReport;
        public AfterReportPrintedHandler OnAfterReportPrinted;
        public int PrintCount;
        public string Printer;
    }
}
