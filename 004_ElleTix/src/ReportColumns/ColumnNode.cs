/*
 * Holds one report column's settings as a node in a tree view, with string options that start
 * empty and flags that start false. The constructor puts the display text and image onto the base
 * node. LoadParamCaption records a source id and fills ParamCaption by first looking the id up as
 * a table in ElleTix.Sys.Config, then as a column. IsLeaf uses the node text and the referenced
 * column's REFTABLEID to decide whether the node can expand. The static helpers at the end cast
 * the object-typed values to their concrete row and node types.
 */
#pragma warning disable 1591

namespace ReportColumns
{
    internal partial class ColumnNode : Aga.Controls.Tree.Node
    {
        /// <summary>
        /// When set, this must be a DbMapping.SCOLUMNRow, because IsLeaf reads its REFTABLEID
        /// through a cast.
        /// </summary>
        public object ReferencedColumn;
        public object UserData;
        /// <summary>
        /// The string settings are stored as object and cast back to string by their getters.
        /// </summary>
        private object total;
        private object formula;
        private object caption;
        private object selectOrder;
        private object replace;
        private object alias;
        private bool visible;
        private bool notEmpty;
        private bool notDuplicate;
        private bool dontCreateColumn;
        private bool readOnly;
        /// <summary>
        /// Only LoadParamCaption writes this, and GetSourceId reads it.
        /// </summary>
        private object sourceId;
        private object paramCaption;
        private object sort;
        private object extraText;
        private object condition;
        private bool isChecked;

        /// <summary>
        /// Every string field starts as "", so a new node returns empty strings rather than null
        /// from its getters.
        /// </summary>
        public ColumnNode(string text, System.Drawing.Image image)
        {
            total = "";
            formula = "";
            caption = "";
            selectOrder = "";
            replace = "";
            alias = "";
            visible = false;
            notEmpty = false;
            notDuplicate = false;
            dontCreateColumn = false;
            readOnly = false;
            sourceId = "";
            paramCaption = "";
            sort = "";
            extraText = "";
            condition = "";
            SetNodeText(this, text);
            SetNodeImage(this, image);
        }

        public string Total {
            get {
                return (string)total;
            }
            set {
                total = value;
            }
        }
        public string Formula {
            get {
                return (string)formula;
            }
            set {
                formula = value;
            }
        }
        public string Caption {
            get {
                return (string)caption;
            }
            set {
                caption = value;
            }
        }
        public string SelectOrder {
            get {
                return (string)selectOrder;
            }
            set {
                selectOrder = value;
            }
        }
        public string Replace {
            get {
                return (string)replace;
            }
            set {
                replace = value;
            }
        }
        public string Alias {
            get {
                return (string)alias;
            }
            set {
                alias = value;
            }
        }
        public bool GetVisible()
        {
            return visible;
        }
        public void SetVisible(bool value)
        {
            visible = value;
        }

        public bool NotEmpty
        {
            get
            {
                return notEmpty;
            }
            set
            {
                notEmpty = value;
            }
        }

        public bool NotDuplicate
        {
            get
            {
                return notDuplicate;
            }
            set
            {
                notDuplicate = value;
            }
        }

        public bool DontCreateColumn
        {
            get
            {
                return dontCreateColumn;
            }
            set
            {
                dontCreateColumn = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
            }
        }
        public string GetSourceId()
        {
            return (string)sourceId;
        }
        /// <summary>
        /// The id is stored before any lookup, so GetSourceId returns it even when neither lookup
        /// finds a match and the caption ends up "".
        /// </summary>
        public void LoadParamCaption(string id)
        {
            sourceId = id;
            // A null or empty id clears the caption without querying the configuration.
            if (id == null || GetLength(id) == 0)
            {
                ParamCaption = "";
                return;
            }
            // The table lookup comes first, so an id that matches both a table and a column takes
            // the table's DESCRIPTION.
            DbMapping.STABLEDESCRow table = (DbMapping.STABLEDESCRow)FindTableById(sourceId);
            if (table != null)
            {
                ParamCaption = (string)GetTableDescription(table);
                return;
            }
            // This is reached only when no table matched. If the column lookup also fails, the
            // caption is cleared rather than left with an earlier value.
            DbMapping.SCOLUMNRow column = (DbMapping.SCOLUMNRow)FindColumnById(sourceId);
            if (column == null)
                ParamCaption = "";
            else
                ParamCaption = (string)GetColumnCaption(column);
        }

        public string ParamCaption
        {
            get
            {
                return (string)paramCaption;
            }
            set
            {
                paramCaption = value;
            }
        }

        public string Sort
        {
            get
            {
                return (string)sort;
            }
            set
            {
                sort = value;
            }
        }

        public string GetExtraText()
        {
            return (string)extraText;
        }
        public void SetExtraText(string value)
        {
            extraText = value;
        }

        public string Condition
        {
            get
            {
                return (string)condition;
            }
            set
            {
                condition = value;
            }
        }

        public bool Checked
        {
            get
            {
                return isChecked;
            }
            set
            {
                isChecked = value;
            }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the node is a leaf when its text is exactly
        /// "[Custom Field]", or when it has a referenced column whose REFTABLEID is empty. For
        /// example, a node with any other text and a null ReferencedColumn is not a leaf.
        /// </summary>
        public override bool IsLeaf
        {
            get
            {
                return IsEqualText(GetNodeText(this), "[Custom Field]") || ReferencedColumn != null && GetLength(GetReferenceTableId(ReferencedColumn)) == 0;
            }
        }

        internal static void SetNodeImage(object node, object image) => ((Aga.Controls.Tree.Node)node).Image = (System.Drawing.Image)image;

        internal static int GetLength(object text) => ((string)text).Length;
        /// <summary>
        /// The string id is passed to the configuration's table lookup, and the result is returned
        /// as object for the caller to cast.
        /// </summary>
        internal static object FindTableById(object id)
        {
            return ElleTix.Sys.Config.GetTableByID((string)id);
        }

        internal static object GetTableDescription(object table) => ((DbMapping.STABLEDESCRow)table).DESCRIPTION;
        /// <summary>
        /// This matches FindTableById but uses the configuration's column lookup.
        /// </summary>
        internal static object FindColumnById(object id)
        {
            return ElleTix.Sys.Config.GetColumnByID((string)id);
        }

        internal static object GetColumnCaption(object column) => ((DbMapping.SCOLUMNRow)column).CAPTION;
        internal static object GetNodeText(object node) => ((Aga.Controls.Tree.Node)node).Text;
        /// <summary>
        /// Both sides are cast to string, so == compares their contents ordinally and case matters.
        /// </summary>
        internal static bool IsEqualText(object left, object right)
        {
            return (string)left == (string)right;
        }
        internal static object GetReferenceTableId(object column) => ((DbMapping.SCOLUMNRow)column).REFTABLEID;

    }
}
#pragma warning restore 1591
