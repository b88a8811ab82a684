using System.Collections.Generic;
using System.Linq;
using DbMapping;
using ElleTix.Sys;
using Xunit;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// The grid's "Design columns" smart tag: the column designer lists the grid's columns and gives
    /// them back with the kind each one was given.
    /// </summary>
    public class GridColumnDesignerTests
    {
        [Fact]
        public void DesignerGivesBackEachColumnWithItsKind()
        {
            No1DataGrid grid = new No1DataGrid { Table = Tables.SCOLUMN };
            GridColumnType[] kinds = { GridColumnType.Combo, GridColumnType.Number, GridColumnType.CheckColumn, GridColumnType.DateTime };
            SCOLUMNInfo[] fields = { SCOLUMNInfo.STABLEDESCID, SCOLUMNInfo.SORTORDER, SCOLUMNInfo.ISSYSTEM, SCOLUMNInfo.TIMECREATED };
            grid.Columns = fields.Select((f, i) => new No1GridColumn { DataField = f, ColumnType = kinds[i] }).ToList();

            using (ElleTix.Designer.GridColumnDesigner designer = new ElleTix.Designer.GridColumnDesigner(grid))
            {
                List<No1GridColumn> columns = designer.Columns;
                Assert.Equal(fields.Cast<object>(), columns.Select(c => c.DataField));
                Assert.Equal(kinds, columns.Select(c => c.ColumnType).ToArray());
            }
        }
    }
}
