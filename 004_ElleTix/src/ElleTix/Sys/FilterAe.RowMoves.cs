/*
 * Lets the user reorder rows in two grids and fills those grids from two stored XML tables when
 * the form loads. HandleLoad calls LoadFilterData, which binds filterGrid to the "From" table and
 * fieldsGrid to the "To" table. The four button handlers check that a neighbouring row exists,
 * then call MoveRow. MoveRow swaps cell values with the adjacent row, or hands Top and Bottom
 * moves to ShiftRows. Rows are never removed or reinserted; only cell values are rewritten, and
 * SelectRow then puts the highlight on the moved row.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ElleTix.Utils;
using ElleTix.Db;
using ElleTix.Sys;
using DbMapping;

namespace ElleTix.Sys
{
	public partial class FilterAe : Form,IAddEditForm,ITreeQuickAdd
	{
      private void MoveFieldUp( object sender, EventArgs e )
      {
          // Row 0 has nothing above it, so MoveRow's id - 1 is never computed below zero.
          if( fieldsGrid.CurrentCell == null || fieldsGrid.CurrentCell.RowIndex <= 0 )
              return;
          MoveRow( fieldsGrid, RowMoveAction.MoveDirection.Up );
      }

      private void MoveFieldDown( object sender, EventArgs e )
      {
          // The current row must have a row after it, so MoveRow's id + 1 stays inside Rows.
          if( fieldsGrid.CurrentCell == null || fieldsGrid.CurrentCell.RowIndex >= fieldsGrid.Rows.Count - 1 )
              return;
          MoveRow( fieldsGrid, RowMoveAction.MoveDirection.Down );
      }

      private void MoveFilterUp( object sender, EventArgs e )
      {
          if( filterGrid.CurrentCell == null || filterGrid.CurrentCell.RowIndex <= 0 )
              return;
          MoveRow( filterGrid, RowMoveAction.MoveDirection.Up );
      }

      private void MoveFilterDown( object sender, EventArgs e )
      {
          if( filterGrid.CurrentCell == null || filterGrid.CurrentCell.RowIndex >= filterGrid.Rows.Count - 1 )
              return;
          MoveRow( filterGrid, RowMoveAction.MoveDirection.Down );
      }

      private void LoadFilterData()
      {
          // The columns are declared before ReadXml because DataTable.ReadXml needs an existing
          // schema to fill.
          DataTable dt1=new DataTable("FILTER");
          dt1.Columns.Add("FromField",typeof(string));
          dt1.Columns.Add("FromName",typeof(string));
          dt1.Columns.Add("FromType",typeof(string));
          DataTable dt2=new DataTable("FILTER");
          dt2.Columns.Add("ToField",typeof(string));
          dt2.Columns.Add("ToName",typeof(string));
          dt2.Columns.Add("ToType",typeof(string));

           try
           {
               // The stored bytes are turned back into an XML string and parsed with DTDs
               // prohibited and no resolver. If any step throws, the table stays empty but is
               // still bound below.
               string xml = (string)Utils.SerialObjectUtil.ReStruct(fieldMapper.GetFieldByte(SFILTERInfo.FromView));
               StringReader sr = new StringReader(xml);
               dt1.ReadXml(XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
           }
           catch
           { }
           try
           {
               string xml = (string)Utils.SerialObjectUtil.ReStruct(fieldMapper.GetFieldByte(SFILTERInfo.ToView));
               StringReader sr = new StringReader(xml);
               dt2.ReadXml(XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
           }
           catch
           { }

           // The From columns go to filterGrid and the To columns go to fieldsGrid.
           this.filterGrid.DataSource = dt1;
           this.fieldsGrid.DataSource = dt2;
      }

		private void HandleLoad(object c,EventArgs e)
		{
          LoadFilterData();
		}

      private void MoveRow( DataGridView c, RowMoveAction.MoveDirection t )
      {
         int id = c.CurrentCell.RowIndex;
         if( id == -1 )
            return;
         // The current row is copied into b first, because the swap overwrites that row before b
         // is written to the neighbour.
         object[] b = new object[ c.Columns.Count ];
         for( int i = 0; i <= c.Columns.Count - 1; i++ )
         {
            b[ i ] = c.Rows[ id ].Cells[ i ].Value;
         }
         int idx2 = 0;
         if( t == RowMoveAction.MoveDirection.Down )
         {
            idx2 = id + 1;
         }
         else if( t == RowMoveAction.MoveDirection.Up )
         {
            idx2 = id - 1;
         }

         // Example: for rows A,B,C with row 1 current and Up, idx2 is 0, so row 0 becomes B and
         // row 1 becomes A, and the selection follows to row 0.
         if( t == RowMoveAction.MoveDirection.Up || t == RowMoveAction.MoveDirection.Down )
         {
            for( int i = 0; i <= c.Columns.Count - 1; i++ )
            {
               c.Rows[ id ].Cells[ i ].Value = c.Rows[ idx2 ].Cells[ i ].Value;
               c.Rows[ idx2 ].Cells[ i ].Value = b[ i ];
            }
            SelectRow( c, idx2 );
         }
         else if( t == RowMoveAction.MoveDirection.Top || t == RowMoveAction.MoveDirection.Bottom )
         {
            // Top and Bottom reuse the buffered values so the current row can be written at the
            // far end after the others shift.
            ShiftRows( c, b, id, t );
         }
      }

      private void SelectRow( DataGridView c, int row )
      {
         // Keep the user's column so the highlight stays in the same column after the move.
         // CurrentCell follows the moved row along with the selection.
         int col = c.CurrentCell != null ? c.CurrentCell.ColumnIndex : 0;
         c.ClearSelection();
         c.CurrentCell = c.Rows[ row ].Cells[ col ];
         c.Rows[ row ].Cells[ col ].Selected = true;
      }

      private void ShiftRows( DataGridView c, object[] values, int index, RowMoveAction.MoveDirection t )
      {
         // Any direction other than Top is treated as Bottom. Example: for A,B,C,D with index 1,
         // rows 2..3 slide up and B lands last, giving A,C,D,B with row 3 selected.
         if( t != RowMoveAction.MoveDirection.Top )
         {
            int last = c.Rows.Count - 1;
            if( index >= last )
               return;
            for( int o = index; o <= last - 1; o++ )
            {
               for( int i = 0; i <= c.Columns.Count - 1; i++ )
               {
                  c.Rows[ o ].Cells[ i ].Value = c.Rows[ o + 1 ].Cells[ i ].Value;
               }
            }
            for( int i = 0; i <= c.Columns.Count - 1; i++ )
            {
               c.Rows[ last ].Cells[ i ].Value = values[ i ];
            }
            SelectRow( c, last );
         }
         else
         {
            int first = 0;
            if( index <= first )
               return;
            // The loop walks downward so each row is copied before it is overwritten. Example: for
            // A,B,C,D with index 2, the rows become C,A,B,D and row 0 is selected.
            for( int o = index; o >= 1; o-- )
            {
               for( int i = 0; i <= c.Columns.Count - 1; i++ )
               {
                  c.Rows[ o ].Cells[ i ].Value = c.Rows[ o - 1 ].Cells[ i ].Value;
               }
            }
            for( int i = 0; i <= c.Columns.Count - 1; i++ )
            {
               c.Rows[ first ].Cells[ i ].Value = values[ i ];
            }
            SelectRow( c, first );
         }
      }
	}

}
