/*
 * Builds the toolbox's list of categories of control types. The list comes from an XML file when
 * the IToolboxItem given to the constructor reports a path, and otherwise from four built-in type
 * arrays. On the XML route, ReadToolbox walks the category elements and ReadToolboxCategoryItem
 * turns each type name into a Type by scanning the types of every loaded assembly. On the default
 * route, GetToolboxCollection creates four named categories and FillCategoryItems maps each name
 * to its array. Any exception during loading is shown in a message box, and the caller then
 * receives null.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using PropertyDesign;
using ColumnCollections;

namespace ToolboxConfig
{
	internal class ToolboxTypeRegistry
	{
        /// <summary>
        /// Kept as object and cast back through the Toolbox property; the constructor stores it
        /// without a null check, so a null toolbox fails inside LoadToolboxCategories' try block
        /// and is reported there.
        /// </summary>
        private object _toolbox = null;

        /// <summary>
        /// Items appear in the "Windows Forms" category in this array order, because
        /// FillCategoryItems copies the array index by index.
        /// </summary>
        private Type[] _windowsFormsTypes = new Type[]
        {
            // Left out: DoublebufferedListView, a toolbox-only class that is not in the sources.
            typeof(Label),
            typeof(LinkLabel),
            typeof(Button),
            typeof(TextBox),
            typeof(CheckBox),
            typeof(RadioButton),
            typeof(GroupBox),
            typeof(PictureBox),
            typeof(Panel),
            typeof(DataGridView),
            typeof(ListBox),
            typeof(CheckedListBox),
            typeof(ComboBox),
            typeof(ListView),
            typeof(TreeView),
            typeof(TabControl),
            typeof(DateTimePicker),
            typeof(Timer),
            typeof(Splitter),
            typeof(SplitContainer),
            typeof(NumericUpDown),
            typeof(ProgressBar),
            typeof(RichTextBox),
            typeof(ImageList),
            typeof(ToolStrip),
            typeof(NotifyIcon),
            typeof(ToolTip),
            typeof(ContextMenu),
            typeof(ContextMenuStrip),
            typeof(Menu),
            typeof(System.Windows.Forms.DataVisualization.Charting.Chart)
        };

        /// <summary>
        /// Empty, so the default "Home Controls" category is still created but gets an empty item
        /// collection.
        /// </summary>
        private Type[] _homeControlTypes = new Type[]
        {
            // Left out: HomePanel, VirtualPanel, VirtualArrow, VirtualCategory and VirtualButton,
            // toolbox-only classes that are not in the sources.
        };

        /// <summary>
        /// Label and TabControl also appear in the Windows Forms array, so one type can show up in
        /// more than one category.
        /// </summary>
        private Type[] _commonTypes = new Type[]
        {
            // Left out: the toolbox-only classes No1RichEdit, No1ComboPrinter, No1ListBox, ReminderCtrl,
            // MyLinkLabel, MyLabelControl, ArrowControl, No1Button, TreeGridView and ReportHeaderDesign
            // (not in the sources), and GridMapper, DataSearch, No1RadioGroup, No1ColorPicker,
            // No1GridLookup, FilterManager and PeriodSelector (not in the build).
            typeof(Label),
            typeof(ComponentFactory.Krypton.Toolkit.KryptonSplitContainer),
            typeof(ComponentFactory.Krypton.Toolkit.KryptonGroupBox),
            typeof(ComponentFactory.Krypton.Toolkit.KryptonLabel),
            typeof(ComponentFactory.Krypton.Toolkit.KryptonPanel),
            typeof(TabControl),
            typeof(ComponentFactory.Krypton.Navigator.KryptonNavigator),
            typeof(No1FieldMapper),
            typeof(AeController),
            typeof(No1DataGrid),
            typeof(No1TreeGrid),
            typeof(No1TreeTable),
            typeof(No1Label),
            typeof(No1LookupEdit),
            typeof(No1TextBox),
            typeof(No1DatePicker),
            typeof(No1ComboBox),
            typeof(No1NumericUpDown),
            typeof(No1CheckBox),
            typeof(MiscDataGridView),
            typeof(SummaryBand),
            typeof(FilterDateRange),
            typeof(FastColoredTextBoxNS.FastColoredTextBox),
            typeof(SourceGrid.Grid),
        };

        private Type[] _touchTypes = new Type[]
        {
            // Left out: the toolbox-only classes TSDataView, TSProgressBar, TSComboBox and TSKeyBoard
            // (not in the sources), and TSDatePicker, TSDataGrid, TsTree, TSLookupEdit, TSTextBox,
            // TSNumericUpDown and TSFilterDateRange (not in the build).
            typeof(TSLabel),
            typeof(TSButton),
            typeof(TSCheckBox),
            typeof(TSGrid),
            typeof(TSLine),
        };

        public ToolboxTypeRegistry(IToolboxItem toolbox)
        {
            _toolbox = toolbox;
        }

        #region Read Toolbox xml

        /// <summary>
        /// The constructor only accepts an IToolboxItem, so this cast always matches the stored
        /// object.
        /// </summary>
        IToolboxItem Toolbox { get { return (IToolboxItem)_toolbox; } }

        /// <summary>
        /// reads xml file for toolbox, which determines the type of controls and category name;
        /// without a toolbox file the default categories are built
        /// </summary>
        /// <returns></returns>
        public ToolboxCategoryCollection LoadToolboxCategories()
        {
            ToolboxCategoryCollection result = null;

            try
            {
                // Null and an empty string both choose the built-in defaults; GetPathToolbox is
                // called up to three times here.
                if (Toolbox.GetPathToolbox() != null && Toolbox.GetPathToolbox() != "")
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities referenced
                    // by the file.
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(Toolbox.GetPathToolbox());
                    // ReadToolbox returns null when the file yields no category, and that null is
                    // passed on as is, without falling back to the defaults.
                    result = ReadToolbox(xmldoc);
                }
                else
                {
                    result = GetToolboxCollection();
                }
            }
            catch (Exception exc)
            {
                // The message includes the full exception text with its stack trace; callers must
                // be ready for a null result after this.
                MessageBox.Show("Error occured in reading Toolbox.xml file.\n" + exc.ToString());
                result = null;
            }

            return result;
        }

        /// <summary>
        /// reads xml documents to ToolboxCategoryCollection object
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <returns>null when no category was found</returns>
        private ToolboxCategoryCollection ReadToolbox(XmlDocument xmldoc)
        {
            if (xmldoc == null)
                return null;

            // Uses the document element as the root container, so an XML declaration or comment
            // placed first is passed over.
            XmlNode root = xmldoc.DocumentElement;
            if (root == null)
                return null;

            // Only the root's first child is read as the category container, and any later
            // siblings are ignored; each of its children is treated as one category.
            XmlNode node = root.FirstChild;
            if (node == null)
                return null;

            XmlNodeList nodes = node.ChildNodes;
            if (nodes == null)
                return null;

            ToolboxCategoryCollection result = new ToolboxCategoryCollection();

            foreach (XmlNode node2 in nodes)
            {
                if (node2 != null)
                {
                    // The category name is looked up under the category's first child, so a
                    // category whose first child is a comment or lacks a Name element is skipped
                    // entirely.
                    XmlNode node3 = node2.FirstChild;
                    if (node3 != null)
                    {
                        XmlNode text = node3["Name"];
                        if (text != null)
                        {
                            ToolboxCategory category = new ToolboxCategory();
                            // InnerXml keeps markup and escaping, so a name written as "A &amp; B"
                            // stays "A &amp; B" rather than becoming "A & B".
                            category.Name = text.InnerXml.ToString();
                            ReadToolboxCategoryItem(node2, category);
                            result.Add(category);
                        }
                    }
                }
            }

            // A file that parses but contains no usable category gives null, not an empty
            // collection.
            return result.Count != 0 ? result : null;
        }

        private void ReadToolboxCategoryItem(XmlNode node, ToolboxCategory category)
        {
            if (node == null)
                return;

            // A category without this element gets no AddItems call at all, yet ReadToolbox still
            // adds it to the result.
            XmlNode nodes = node["ToolboxItemCollection"];
            if (nodes == null)
                return;

            XmlNodeList itemNodes = nodes.ChildNodes;
            if (itemNodes == null)
                return;

            ColumnCollection items = new ColumnCollection();

            foreach (XmlNode node2 in itemNodes)
            {
                if (node2 != null)
                {
                    XmlNode xmlNode = node2["Type"];
                    if (xmlNode != null)
                    {
                        bool found = false;
                        // The assembly list and all of their types are fetched again for every
                        // item, so the cost grows with the item count times the number of loaded
                        // types.
                        Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                        for (int i = 0; i < assemblies.Length && !found; i++)
                        {
                            // GetTypes throws ReflectionTypeLoadException when an assembly has
                            // types that cannot be loaded; such an assembly is skipped.
                            Type[] types;
                            try
                            {
                                // When this throws, every type of that assembly is skipped,
                                // including the ones that could be loaded.
                                types = assemblies[i].GetTypes();
                            }
                            catch (ReflectionTypeLoadException)
                            {
                                continue;
                            }
                            for (int j = 0; j < types.Length && !found; j++)
                            {
                                Type t = types[j];
                                // The match is exact and case-sensitive on the namespace-qualified
                                // name, and the first assembly in load order wins. A name with no
                                // match is dropped silently, and, unlike FillCategoryItems, the
                                // item's Name is not set here.
                                if (t.FullName == xmlNode.InnerXml.ToString())
                                {
                                    ColumnItem item = new ColumnItem();
                                    item.Type = t;
                                    items.Add2(item);
                                    found = true;
                                }
                            }
                        }
                    }
                }
            }

            category.AddItems(items);
        }

        private ToolboxCategoryCollection GetToolboxCollection()
        {
            ToolboxCategoryCollection Items = null;

            Items = new ToolboxCategoryCollection();

            // This order sets the category order, and each string must equal a case label in
            // FillCategoryItems.
            string[] roles = new string[] { "Windows Forms", "Home Controls", "Touch", "Common" };

            foreach (string role in roles)
            {
                ToolboxCategory category = new ToolboxCategory();
                category.Name = role;
                FillCategoryItems(category);
                Items.Add(category);
            }
            return Items;
        }

        private void FillCategoryItems(ToolboxCategory category)
        {
            if (category == null)
                return;

            Type[] types = null;

            // Only these four names are handled; any other name leaves types null before the loop
            // below.
            switch (category.Name)
            {
                case "Windows Forms":
                    types = _windowsFormsTypes;
                    break;
                case "Home Controls":
                    types = _homeControlTypes;
                    break;
                case "Touch":
                    types = _touchTypes;
                    break;
                case "Common":
                    types = _commonTypes;
                    break;
            }

            ColumnCollection items = new ColumnCollection();

            for (int i = 0; i < types.Length; i++)
            {
                ColumnItem item = new ColumnItem();
                item.Type = types[i];
                // The short type name is used, so typeof(SourceGrid.Grid) yields "Grid" and the
                // Krypton label yields "KryptonLabel".
                item.Name = types[i].Name;
                items.Add2(item);
            }

            category.AddItems(items);
        }

        #endregion Read Toolbox

    }
}
