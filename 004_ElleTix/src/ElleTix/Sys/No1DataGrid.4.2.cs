using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace ElleTix.Sys
{
    public partial class No1DataGrid : System.Windows.Forms.UserControl, ISupportInitialize, IManagement
    {
        /// <summary>
        /// ref parameter lets a handler cancel the add by setting cancel to true; the value left
        /// after all handlers run is what the caller sees.
        /// </summary>
        public delegate void OnAddingHandler(ref bool cancel);

        public delegate void OnContextMenuShowingHandler(ContextMenuStrip menu, DataRow SelectingRow);

        /// <summary>
        /// Handlers veto the edit through e.Cancel rather than a return value, so several
        /// subscribers can each cancel.
        /// </summary>
        public delegate void OnEditingHandler(string ID, System.ComponentModel.CancelEventArgs e);
        /// <summary>
        /// Permanent tells handlers whether the delete is final, so they can cancel only permanent
        /// removals.
        /// </summary>
        public delegate void OnDeletingHandler(string ID, bool Permanent, System.ComponentModel.CancelEventArgs e);
        public delegate void OnDeletedHandler(string ID, bool Permanent);
        public delegate void OnInitNewRecordHandler(No1DataGrid grid, object aeform);

        public delegate void OnColumnEditCreatedHandler(No1GridColumn col, DataGridViewColumn columnEdit);
        /// <summary>
        /// Receives the permitted actions for the newly focused row.
        /// </summary>
        public delegate void OnFocusedRowChangedHandler(bool CanRemove, bool canAdd, bool CanEdit);
        public delegate void AfterCreatedFormHandler(IAddEditForm form, string ID);

        public delegate void BeforeSetDataSourceHandler(object sender, DataTable dt);

        public delegate void EditValueChangedByLookupHandler(No1GridColumn col, string NewID, int RowIndex, int ColumnIndex);

        internal delegate void PendingActionHandler();

        private delegate void DeferredActionHandler();
    }
}
