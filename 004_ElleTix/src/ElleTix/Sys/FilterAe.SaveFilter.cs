/*
 * Validates the filter editor's two grids and turns them into a stored query text, stopping at the
 * first failing check after showing that tab or cell and a message. The sort grid becomes an
 * ordered column list. Each condition row becomes one expression, chosen by its operator text and
 * the column's GridColumnType, chained with the row's join, open and close texts. The result is
 * test-run on Config.Connection first. Only a query that runs is written, as UTF-8 bytes, into the
 * FILTERDATA field of fieldMapper. EscapeSqlValue doubles single quotes in every user value placed
 * in the text.
 */
#pragma warning disable 108, 114
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;
using ElleTix.Db;
using ElleTix.Utils;
using ElleTix.PluginHelper;
namespace ElleTix.Sys
{
    public partial class FilterAe : Form, IAddEditForm, ITreeQuickAdd
    {
        private bool SaveFilter()
        {
            // At least one of the three column check boxes must be ticked; otherwise the columns
            // tab is shown and the save stops.
            if (!visibleCheck.Checked && !editableCheck.Checked && !requiredCheck.Checked)
            {
                mainTabs.SelectedTab = columnsTab;
                MessageBox.Show(GetString(39252));
                return false;
            }
            // Every fieldsGrid row needs both a field and a sort choice; the rows give columnList
            // entries in row order.
            string columnList = "";
            for (int row = 0; row < fieldsGrid.Rows.Count; row++)
            {
                // This display name is looked up in columnsByName below, so it must be a key of
                // that dictionary.
                string fieldName = fieldsGrid.Rows[row].Cells[0].Value.ToString();
                if (fieldName.Length == 0)
                {
                    mainTabs.SelectedTab = filterTab;
                    fieldsGrid.Focus();
                    fieldsGrid.Rows[row].Cells[0].Selected = true;
                    MessageBox.Show(GetString(39416));
                    return false;
                }
                string sortText = fieldsGrid.Rows[row].Cells[1].Value.ToString();
                if (sortText.Length == 0)
                {
                    mainTabs.SelectedTab = filterTab;
                    fieldsGrid.Focus();
                    fieldsGrid.Rows[row].Cells[1].Selected = true;
                    MessageBox.Show(GetString(39496));
                    return false;
                }
                // The separator goes only between entries, so a single row gives one entry with no
                // leading separator.
                if (columnList.Length > 0)
                    columnList += GetString(35652);
                No1GridColumn gridColumn = columnsByName[fieldName];
                // The sort suffix is picked by comparing the cell with emptyItemText: equal text
                // gives one suffix, any other text gives the other.
                columnList = columnList + gridColumn.DbColumn + (sortText == emptyItemText ? GetString(39564) : GetString(39550));
            }
            // The position of the operator text in this array selects the switch case below; text
            // not in the array gives -1 and falls to the default branch.
            string[] operators = new string[]
            {
                GetString(39010), GetString(39044), GetString(39084), GetString(39098),
                GetString(39124), GetString(39150), GetString(39178), GetString(39196)
            };
            // The same lookup is used for a DateTime column's value: a match selects a fixed
            // expression with no user value embedded.
            string[] datePresets = new string[]
            {
                GetString(38710), GetString(38728), GetString(38748), GetString(38768),
                GetString(38790), GetString(38826), GetString(38864), GetString(38902)
            };
            // Rows A and B with join J give openA+exprA+closeA+J+openB+exprB+closeB; the first
            // row's join text is never used.
            string condition = "";
            for (int row = 0; row < filterGrid.Rows.Count; row++)
            {
                DataGridViewCellCollection cells = filterGrid.Rows[row].Cells;
                // The cell under ownerColumn holds the field name; an empty one stops the save
                // with that cell selected.
                string columnName = cells[ownerColumn.Index].Value.ToString();
                if (columnName.Length == 0)
                {
                    mainTabs.SelectedTab = filterTab;
                    filterGrid.Focus();
                    cells[ownerColumn.Index].Selected = true;
                    MessageBox.Show(GetString(39576));
                    return false;
                }
                string joinText = cells[operatorColumn.Index].Value.ToString();
                string openText = cells[descriptionColumn.Index].Value.ToString();
                string closeText = cells[captionColumn.Index].Value.ToString();
                string operatorText = cells[fieldColumn.Index].Value.ToString();
                string valueText = cells[sortColumn.Index].Value.ToString();
                string expression = "";
                No1GridColumn column = columnsByName[columnName];
                // The column's DbColumn is wrapped on both sides in the same string, and every
                // branch reuses it.
                string quoted = GetString(12864) + column.DbColumn + GetString(12864);
                switch (Array.IndexOf(operators, operatorText))
                {
                    // Cases 0 and 1 share one list builder; case 1 only puts a prefix before the
                    // list.
                    case 0:
                    case 1:
                        {
                            if (operatorText == operators[1])
                                expression = GetString(39648);
                            // The cell holds several values separated by backspace characters, and
                            // empty pieces are dropped, so "a\b\bb" gives two values.
                            string[] values = valueText.Split(new char[] { '\b' }, StringSplitOptions.RemoveEmptyEntries);
                            string valueList = "";
                            foreach (string value in values)
                            {
                                if (valueList.Length > 0)
                                    valueList += GetString(13112);
                                valueList = valueList + GetString(3072) + EscapeSqlValue(value) + GetString(3072);
                            }
                            expression = expression + GetString(39658) + valueList + GetString(10184);
                            // For ComboMenu columns the list is wrapped in a further text naming
                            // column.MenuTable; other types put the list directly after the
                            // column.
                            if (column.ColumnType != GridColumnType.ComboMenu)
                                expression = quoted + expression;
                            else
                                expression = quoted + GetString(39672) + column.MenuTable + GetString(39718) + expression + GetString(10184);
                            break;
                        }
                    case 2:
                        // TextBox columns get the column twice, with two fragments; other types
                        // get only the second fragment.
                        if (column.ColumnType == GridColumnType.TextBox)
                            expression = quoted + GetString(25852) + quoted + GetString(25874);
                        else
                            expression = quoted + GetString(25874);
                        break;
                    case 3:
                        if (column.ColumnType == GridColumnType.TextBox)
                            expression = quoted + GetString(39748) + quoted + GetString(39774);
                        else
                            expression = quoted + GetString(39774);
                        break;
                    // Cases 4 to 7 embed the escaped value once, between a fixed prefix and
                    // suffix.
                    case 4:
                        expression = quoted + GetString(16532) + EscapeSqlValue(valueText) + GetString(12142);
                        break;
                    case 5:
                        expression = quoted + GetString(39802) + EscapeSqlValue(valueText) + GetString(3072);
                        break;
                    case 6:
                        expression = quoted + GetString(39802) + EscapeSqlValue(valueText) + GetString(12142);
                        break;
                    case 7:
                        expression = quoted + GetString(39822) + EscapeSqlValue(valueText) + GetString(12142);
                        break;
                    default:
                        // Operator text that is not in the array is embedded as typed; ComboMenu
                        // columns pass the value through MenuTable.
                        if (column.ColumnType == GridColumnType.ComboMenu)
                        {
                            expression = string.Concat(new object[]
                            {
                                quoted, GetString(12562), operatorText, GetString(39850),
                                column.MenuTable, GetString(10612), EscapeSqlValue(valueText), GetString(39906)
                            });
                        }
                        else if (column.ColumnType == GridColumnType.DateTime)
                        {
                            // A date value that is not in datePresets matches no case and leaves
                            // expression empty, so the row adds only its join, open and close
                            // texts.
                            switch (Array.IndexOf(datePresets, valueText))
                            {
                                case 0:
                                    expression = quoted + GetString(39914);
                                    break;
                                case 1:
                                    expression = quoted + GetString(39948);
                                    break;
                                case 2:
                                    expression = quoted + GetString(40016);
                                    break;
                                case 3:
                                    expression = quoted + GetString(40310);
                                    break;
                                case 4:
                                    expression = quoted + GetString(40630);
                                    break;
                                case 5:
                                    expression = quoted + GetString(40744);
                                    break;
                                case 6:
                                    expression = quoted + GetString(40860);
                                    break;
                                case 7:
                                    expression = quoted + GetString(40976);
                                    break;
                            }
                        }
                        else
                        {
                            expression = quoted + GetString(12562) + operatorText + GetString(11004) + EscapeSqlValue(valueText) + GetString(3072);
                        }
                        break;
                }
                if (condition.Length > 0)
                    condition += joinText;
                condition = condition + openText + expression + closeText;
            }
            // The table comes from the FILTERTABLE field, and the condition part is added only
            // when some row was built.
            string selectSql = GetString(41092) + fieldMapper.Get(DbMapping.SFILTERInfo.FILTERTABLE).Value.ToString() + GetString(12864) + (condition.Length > 0 ? GetString(12870) + condition : "");
            string fullSql = GetString(41108) + selectSql + (columnList.Length > 0 ? GetString(12888) + columnList : "");
            // The tested and stored texts get different prefixes, and only the stored one carries
            // the column list.
            selectSql = GetString(41130) + selectSql;
            try
            {
                // Any exception from running the query cancels the save with a message; the result
                // itself is not used.
                Config.Connection.ExecuteQuery(selectSql);
            }
            catch
            {
                MessageBox.Show(GetString(41166));
                return false;
            }
            // FILTERDATA is written only here, so a failed check leaves the field as it was.
            byte[] data = Encoding.UTF8.GetBytes(fullSql);
            fieldMapper.Get(DbMapping.SFILTERInfo.FILTERDATA).Value = data;
            return true;
        }

        private static string EscapeSqlValue(string text)
        {
            // For example, it's becomes it''s; all other characters pass unchanged.
            return text.Replace("'", "''");
        }
    }
}
