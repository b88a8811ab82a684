/*
 * Pairs a field name with an optional fixed value for an update; only the two-argument constructor
 * stores a value and sets GetFromValue.
 */
using System.Windows.Forms;
using DbMapping;
using ElleTix;
using ElleTix.Db;

namespace ElleTix.Sys
{
    public class UpdateMap
    {
        /// <summary>
        /// 指名欄位
        /// </summary>
        public string Field;
        /// <summary>
        /// 必填值
        /// </summary>
        public object Value;
        /// <summary>
        /// 從輸入值決定
        /// </summary>
        public bool GetFromValue = false;

        /// <summary>
        /// 必需指定欄位值
        /// </summary>
        public UpdateMap(string field)
        {
            // Value stays null and GetFromValue keeps its false default.
            this.Field = field;
        }
        /// <summary>
        /// Passing any value, even null, sets GetFromValue true, so read the flag rather than test
        /// Value for null.
        /// </summary>
        public UpdateMap(string field, object Value)
        {
            this.Field = field;
            this.Value = Value;
            this.GetFromValue = true;
        }
    }
}
