/*
 * Builds the editor for one table-description row. It first loads lookup lists and shows or hides
 * option controls according to the row's table type. It then sets up the combo-menu grid columns
 * and fills an autocomplete list with every user table name plus "ID". After that it copies the
 * row's fields into the form, and finally binds the row's SCOLUMN records to the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElleTix.Utils;
using DbMapping;
using ElleTix.Db;
using ElleTix.Sys;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Docking;
using System.Collections;

namespace App.Controls
{
    internal partial class ColumnEditor : UserControl
    {

        public ColumnEditor(STABLEDESCRow stableDesc, int designType)
        {
            OeVpUIOP4Tu = null;
            cachedValue50 = new AutoCompleteStringCollection();
            cachedValue51 = new AutoCompleteStringCollection();

            InitializeComponent();

            cachedValue52 = stableDesc;
            designTypeCode = designType;
            cachedValue48 = GetStableDescName(cachedValue52);

            LookupEditLoadData(cachedValue34, DbMapping.Tables.SCOTTANG.ToString());
            // The stored value is applied only when non-empty; otherwise the lookup keeps whatever
            // it shows after loading.
            if (GetStringLength(GetStableDescCottang(cachedValue52)) > 0)
            {
                SetLookupEditValue(cachedValue34, GetStableDescCottang(cachedValue52));
            }

            // Type 3 and type 2 only switch extra controls on; nothing here hides them for other
            // types, so those controls keep their designer visibility.
            if (GetStableDescTableType(cachedValue52) == 3)
            {
                SetControlVisible(cachedValue15, true);
                SetControlVisible(cachedValue14, true);
                SetToolStripItemVisible(cachedValue25, true);
                SetToolStripItemVisible(cachedValue32, true);
            }
            else if (GetStableDescTableType(cachedValue52) == 2)
            {
                SetControlVisible(cachedValue30, true);
                SetToolStripItemVisible(cachedValue32, true);
            }

            // Unlike the branches above, this visibility is set both ways: shown for type 0 and
            // hidden for any other type.
            SetControlVisible(cachedValue36, GetStableDescTableType(cachedValue52) == 0);

            SetComboMenuTableName(bindingSource, DbMapping.Tables.SCOLUMN.ToString());
            AddComboMenuAfterGetDataHandler(cachedValue43, new DataGridViewComboMenuColumn.AfterGetDataHandler(AddNoRow));
            SetComboMenuTableName(cachedValue43, DbMapping.Tables.STABLEDESC.ToString());
            AddComboMenuAfterGetDataHandler(cachedValue44, new DataGridViewComboMenuColumn.AfterGetDataHandler(AddNoRow));
            SetComboMenuTableName(cachedValue44, DbMapping.Tables.STABLEDESC.ToString());
            AddComboMenuAfterGetDataHandler(ssepIx7dPm0, new DataGridViewComboMenuColumn.AfterGetDataHandler(AddDisplayColumns));
            SetComboMenuTableName(ssepIx7dPm0, DbMapping.Tables.STABLEDESC.ToString());

            LoadTableList();

            // The default query reads the Firebird/InterBase catalog for non-system relations,
            // excluding view columns. It is swapped for a SQL Server sys.objects query listing
            // user tables when that back end is configured.
            string sql = "SELECT DISTINCT TRIM(RDB$RELATION_NAME) AS Name FROM RDB$RELATION_FIELDS WHERE RDB$SYSTEM_FLAG=0 AND RDB$VIEW_CONTEXT IS NULL ORDER BY RDB$RELATION_NAME;";
            if (GetDatabaseIsSqlServer(Config.DbAccess))
            {
                sql = "SELECT name FROM sys.objects WHERE is_ms_shipped = 0 and type like 'U%' Order BY name";
            }

            DataTable referencetable = (DataTable)GetDatabaseTable(Config.DbAccess, sql);

            IEnumerator reader = (IEnumerator)GetCollectionEnumerator(GetTableRows(referencetable));
            try
            {
                while (MoveNextEnumerator(reader))
                {
                    var row = (DataRow)GetEnumeratorCurrent(reader);
                    // Each trimmed table name gets "ID" appended, so a table CUSTOMER yields the
                    // suggestion CUSTOMERID.
                    string item = (string)ConcatTwoStrings(TrimString(GetRowValue(row, "Name").ToString()), "ID");

                    AddAutoCompleteString(cachedValue50, item);
                }
            }
            finally
            {
                // The enumerator is disposed only if it implements IDisposable, and the finally
                // block runs even when the loop throws.
                IDisposable disposable = reader as IDisposable;
                if (disposable != null)
                    DisposeResource(disposable);
            }

            SetControlText(cachedValue10, GetStableDescDescription(cachedValue52));
            SetControlText(cachedValue13, GetStableDescName(cachedValue52));
            LookupEditLoadData(cachedValue17, DbMapping.Tables.SFUNCTION.ToString());
            SetControlText(cachedValue14, GetStableDescNoTemplate(cachedValue52));
            // Each flag checkbox is checked only when its field equals exactly 30; any other value
            // leaves it unchecked.
            SetCheckBoxChecked(cachedValue15, GetStableDescGenNo(cachedValue52) == 30);
            SetLookupEditValue(cachedValue17, GetStableDescFunctionId(cachedValue52));
            SetCheckBoxChecked(cachedValue11, GetStableDescUseDefaultAeForm(cachedValue52) == 30);
            // The list's selected index is taken directly from the table type number, so type 2
            // selects the third entry.
            SetListSelectedIndex(cachedValue26, GetStableDescTableType(cachedValue52));
            SetCheckBoxChecked(cachedValue22, GetStableDescBarcodePrint(cachedValue52) == 30);
            SetCheckBoxChecked(cachedValue23, GetStableDescInvoicePrint(cachedValue52) == 30);
            SetCheckBoxChecked(cachedValue30, GetStableDescMustSelectCategory(cachedValue52) == 30);
            SetCheckBoxChecked(cachedValue33, GetStableDescAutoReport(cachedValue52) == 30);

            // Single quotes are doubled because the id is spliced into a quoted SQL literal; O'X
            // becomes O''X.
            string stableDescId = Convert.ToString(GetStableDescId(stableDesc)).Replace("'", "''");
            DataTable columns = (DataTable)GetDatabaseTable(Config.DbAccess, ConcatThreeStrings("SELECT * FROM SCOLUMN WHERE STABLEDESCID = '", stableDescId, "'"));
            cachedValue49 = ForwardToHelperOne(cachedValue48, columns);

            // Auto-generation is turned off before binding, so the grid shows only its predefined
            // columns.
            SetGridAutoGenerateColumns(bindingSource2, false);
            SetGridDataSource(bindingSource2, cachedValue49);

            // The check is for Shift alone at construction time. Shift combined with Ctrl or Alt
            // does not match, and the list then keeps its designer visibility.
            if (GetModifierKeys() == Keys.Shift)
            {
                SetControlVisible(cachedValue26, true);
            }
        }
    }
}
