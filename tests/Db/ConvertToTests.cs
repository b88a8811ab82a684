using System;
using System.Data;
using ElleTix.Utils;
using Xunit;

namespace ElleTix.Tests.Db
{
    public class ConvertToTests
    {
        [Fact]
        public void NullAndDbNullGiveEmptyValues()
        {
            Assert.Equal("", ConvertTo.String(DBNull.Value));
            Assert.Equal(0, ConvertTo.Int(null));
            Assert.Equal(0m, ConvertTo.Decimal(DBNull.Value));
            Assert.False(ConvertTo.Bool(null));
            Assert.Null(ConvertTo.Array(DBNull.Value));
            // A DBNull date comes back with year 1, as default(DateTime) has.
            Assert.Equal(1, ConvertTo.Date(DBNull.Value).Year);
            Assert.Equal(12, ConvertTo.Int("12"));
            // 3.7m gives 3: the decimal is truncated, not rounded.
            Assert.Equal(3, ConvertTo.Int(3.7m));
            // A number such as 30 reads as true.
            Assert.True(ConvertTo.Bool(30));
        }

        [Fact]
        public void TableRoundTripsThroughBytes()
        {
            DataTable t = new DataTable("cfg");
            t.Columns.Add("NAME", typeof(string));
            t.Columns.Add("WIDTH", typeof(int));
            t.Rows.Add("Tên", 120);
            t.Rows.Add("Giá", DBNull.Value);

            // The target table must have its columns declared before the rows are filled into it.
            DataTable back = new DataTable();
            back.Columns.Add("NAME", typeof(string));
            back.Columns.Add("WIDTH", typeof(int));
            ConvertTo.DataTable(ConvertTo.DataTableToArray(t), back);

            Assert.Equal(2, back.Rows.Count);
            Assert.Equal("Tên", back.Rows[0]["NAME"]);
            Assert.Equal(120, back.Rows[0]["WIDTH"]);
            // A DBNull cell comes back as DBNull, not 0.
            Assert.Equal(DBNull.Value, back.Rows[1]["WIDTH"]);
            Assert.Equal("Giá", ConvertTo.StringEx(ConvertTo.ByteArr("Giá")));
        }
    }
}
