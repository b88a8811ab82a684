/*
 * Holds the settings of one column as a node of an Aga tree model, so that a tree view can show
 * and edit them. Most settings are plain stored values. Setting the column id also resolves the
 * display caption in ParamCaption by looking the id up through Config, first as a table and then
 * as a column. IsLeaf decides whether the node can expand, using the node text and the attached
 * column row.
 */
using ElleTix.Sys;

namespace ColumnModel
{
    internal class ColumnNode : Aga.Controls.Tree.Node
    {
        /// <summary>
        /// Must be null or a DbMapping.SCOLUMNRow, because IsLeaf casts it to that type.
        /// </summary>
        public object ColumnRow = null;
        public object Payload = null;

        /// <summary>
        /// These fields are typed object, but each property casts them back to string. They start
        /// as "", so a getter returns an empty string until a value is set.
        /// </summary>
        private object total = "";
        private object formula = "";
        private object caption = "";
        private object selectOrder = "";
        private object replace = "";
        private object alias = "";

        private bool defaultFlag = false;
        private bool notEmpty = false;
        private bool notDuplicate = false;
        private bool dontCreateColumn = false;
        private bool readOnly = false;

        private object columnId = "";

        private object paramCaption = "";
        private object sort = "";

        private object filter = "";
        private object condition = "";
        private bool isChecked = false;

        public ColumnNode(string c, System.Drawing.Image e)
        {
            this.Text = c;
            this.Image = e;
        }

        public string Total
        {
            get => (string)total;
            set => total = value;
        }

        public string Formula
        {
            get => (string)formula;
            set => formula = value;
        }

        public string Caption
        {
            get => (string)caption;
            set => caption = value;
        }

        public string SelectOrder
        {
            get => (string)selectOrder;
            set => selectOrder = value;
        }

        public string Replace
        {
            get => (string)replace;
            set => replace = value;
        }

        public string Alias
        {
            get => (string)alias;
            set => alias = value;
        }

        public bool GetDefaultFlag()
        {
            return defaultFlag;
        }

        public void SetDefaultFlag(bool value)
        {
            defaultFlag = value;
        }

        public bool NotEmpty
        {
            get => notEmpty;
            set => notEmpty = value;
        }

        public bool NotDuplicate
        {
            get => notDuplicate;
            set => notDuplicate = value;
        }

        public bool DontCreateColumn
        {
            get => dontCreateColumn;
            set => dontCreateColumn = value;
        }

        public bool ReadOnly
        {
            get => readOnly;
            set => readOnly = value;
        }

        public string GetColumnId()
        {
            return (string)columnId;
        }

        /// <summary>
        /// Stores the id and then refreshes ParamCaption. A later direct set of ParamCaption
        /// overrides the looked-up caption.
        /// </summary>
        public void SetColumnId(string value)
        {
            columnId = value;

            DbMapping.SCOLUMNRow r = null;
            DbMapping.STABLEDESCRow tbl = null;

            // A null or empty id clears the caption and skips both lookups.
            if (value == null || value.Length == 0)
            {
                ParamCaption = "";
                return;
            }

            // A table match takes precedence: its DESCRIPTION becomes the caption, and the column
            // lookup is not done.
            tbl = (DbMapping.STABLEDESCRow)Config.GetTableByID((string)columnId);
            if (tbl != null)
            {
                ParamCaption = tbl.DESCRIPTION;
                return;
            }

            // With no table match, the caption comes from the column's CAPTION. An id that matches
            // neither a table nor a column leaves the caption empty.
            r = (DbMapping.SCOLUMNRow)Config.GetColumnByID((string)columnId);
            if (r == null)
            {
                ParamCaption = "";
                return;
            }
            ParamCaption = r.CAPTION;
        }

        public string ParamCaption
        {
            get => (string)paramCaption;
            set => paramCaption = value;
        }

        public string Sort
        {
            get => (string)sort;
            set => sort = value;
        }

        public string GetFilter()
        {
            return (string)filter;
        }

        public void SetFilter(string value)
        {
            filter = value;
        }

        public string Condition
        {
            get => (string)condition;
            set => condition = value;
        }

        public bool Checked
        {
            get => isChecked;
            set => isChecked = value;
        }

        public override bool IsLeaf
        {
            get
            {
                // A node is a leaf if its text is exactly "[Custom Field]" or if its column row
                // has an empty REFTABLEID. A row with a non-empty REFTABLEID stays expandable, and
                // so does a node with no row unless its text matches.
                return (this.Text == "[Custom Field]" || (ColumnRow != null && ((DbMapping.SCOLUMNRow)ColumnRow).REFTABLEID.Length == 0));
            }
        }
    }
}
