using System.Data;
using ElleTix.Utils;
using System.Windows.Forms;
using ElleTix.Db;
using System.Data.Common;
using DbMapping;

namespace ElleTix.Sys
{
    // <summary>
    // Mapping if 'Field' should be criteria or update field in Update Operations
    // </summary>
    public class UpdateMap
    {
        public string Field;
        public object Value;
        /// <summary>
        /// True if Value should be DataRow column name.
        /// No need to specify if create using field and value
        /// </summary>
        public bool GetFromValue;

        //Initialise using Field Name
        public UpdateMap(string field)
        {
            Field = field;
            // With only a field name, Value stays null and GetFromValue is false.
            GetFromValue = false;
        }
        //Initialise using Field Name and Value
        public UpdateMap(string field, object Value)
        {
            Field = field;
            this.Value = Value;
            // Passing a value always sets GetFromValue to true, so callers need not set it
            // themselves.
            GetFromValue = true;
        }
    }
}
