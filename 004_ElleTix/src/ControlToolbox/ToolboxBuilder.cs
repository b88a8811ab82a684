/*
 * Builds the toolbox for a designer host as a category of named groups, each holding a collection
 * of draggable control types. LoadToolbox either parses an XML file named by GetPathToolbox or,
 * when that path is null or empty, builds four fixed groups from the type arrays filled in the
 * constructor. Default groups get their types by name in FillItemTypes; XML groups get theirs by
 * matching full type names against every loaded assembly in LoadItemTypes. Any exception while
 * loading shows a message box and makes LoadToolbox return null.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using Ao239OEamXjuXLvEhvM;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using dgT6i21H7yJKgjhMSrs;
using TypedCollections;
using iS4cO6tFJZcDdKxOuJo;
using ElleTix.Sys;
using ElleTix.Sys.Ts;

namespace ControlToolbox
{
    class ToolboxBuilder
    {
        /// <summary>
        /// Held as object and cast back to Toolbox.DesignerHost by the Toolbox property.
        /// </summary>
        object host;
        /// <summary>
        /// These four fields each hold a Type[] typed as object; FillItemTypes casts them back.
        /// </summary>
        object windowsFormsTypes;
        object homeControlTypes;
        object commonTypes;
        object touchTypes;
        public ToolboxBuilder(Toolbox.DesignerHost c)
        {
            host = c;
            // Array order becomes the order of entries in the group, because FillItemTypes adds
            // types by index.
            windowsFormsTypes = new Type[] { 
                typeof(Label), typeof(LinkLabel), typeof(Button), typeof(TextBox), typeof(CheckBox), typeof(RadioButton), typeof(GroupBox), typeof(PictureBox),				
                typeof(Panel), typeof(DataGridView), typeof(ListBox), typeof(CheckedListBox), typeof(ComboBox), typeof(ListView), typeof(DoublebufferedListView), typeof(TreeView), 
                typeof(TabControl), typeof(DateTimePicker), typeof(Timer), typeof(Splitter), typeof(SplitContainer), typeof(NumericUpDown), typeof(ProgressBar), typeof(RichTextBox),
                typeof(ImageList), typeof(ToolStrip), typeof(NotifyIcon), typeof(ToolTip), typeof(ContextMenu), typeof(ContextMenuStrip), typeof(Menu),
                typeof(System.Windows.Forms.DataVisualization.Charting.Chart) 
            };
            commonTypes = new Type[] 
            { 
                typeof(Label), typeof(KryptonSplitContainer), typeof(KryptonGroupBox), typeof(KryptonLabel), typeof(KryptonPanel), typeof(TabControl), typeof(KryptonNavigator),				
                typeof(No1FieldMapper), typeof(AeController), typeof(GridMapper), typeof(No1DataGrid), typeof(DataSearch), typeof(No1TreeGrid), typeof(No1TreeTable), typeof(No1Label), typeof(No1LookupEdit),
                typeof(No1RichEdit), typeof(No1TextBox), typeof(No1DatePicker), typeof(No1RadioGroup), typeof(No1ComboBox), typeof(No1ColorPicker), typeof(No1ComboPrinter), typeof(No1NumericUpDown), typeof(No1CheckBox), 
                typeof(No1GridLookup), typeof(No1ListBox), typeof(ReminderCtrl), typeof(MyLinkLabel), typeof(MiscDataGridView), typeof(MyLabelControl), typeof(ArrowControl), typeof(SummaryBand), typeof(FilterDateRange), typeof(FilterManager), 
                typeof(No1Button), typeof(FastColoredTextBoxNS.FastColoredTextBox), typeof(TreeGridView), typeof(PeriodSelector), typeof(SourceGrid.Grid), typeof(ReportHeaderDesign)
            };
            // Types for the "Home Controls" group.
            this.homeControlTypes = new Type[] { typeof(HomePanel), typeof(VirtualPanel), typeof(VirtualArrow), typeof(VirtualCategory), typeof(VirtualButton) };
            // Types for the "Touch" group.
            this.touchTypes = new Type[] { 
                typeof(TSLabel), typeof(TSButton), typeof(TSCheckBox), typeof(TSDatePicker), typeof(TSGrid), typeof(TSDataView), typeof(TSDataGrid), typeof(TSKeyBoard), typeof(TSLine), typeof(TSLookupEdit), 
                typeof(TSProgressBar), typeof(TSTextBox), typeof(TSNumericUpDown), typeof(TsTree), typeof(TSComboBox), typeof(TSFilterDateRange)
            };
        }
        public ToolboxCategory LoadToolbox()
        {
            ToolboxCategory category;
            try
            {
                // A null or empty path selects the built-in groups instead of a file.
                if (Toolbox.GetPathToolbox() != null && Toolbox.GetPathToolbox() != "")
                {
                    XmlDocument document = new XmlDocument();
                    // With no resolver, no external DTDs or entities are fetched while the file
                    // loads.
                    document.XmlResolver = null;
                    document.Load(Toolbox.GetPathToolbox());
                    category = this.ParseToolbox(document);
                }
                else
                    category = this.CreateDefaultToolbox();
            }
            catch (Exception ex)
            {
                // The message includes the full exception text with its stack trace, and callers
                // must handle a null category.
                MessageBox.Show("Error occured in reading Toolbox.xml file.\n" + ex.ToString());
                category = null;
            }
            return category;
        }
        Toolbox.DesignerHost Toolbox { get { return (Toolbox.DesignerHost)host; } }
        ToolboxCategory CreateDefaultToolbox()
        {
            ToolboxCategory category = new ToolboxCategory();
            int index;
            // Group order comes from the array indexes, not from the order of assignment: Windows
            // Forms, Home Controls, Touch, Common.
            string[] groupNames = new string[4];
            groupNames[0] = "Windows Forms";
            groupNames[2] = "Touch";
            groupNames[1] = "Home Controls";
            groupNames[3] = "Common";
            for (index = 0; index < groupNames.Length; index++)
            {
                ToolboxItem item = new ToolboxItem();
                item.Name = groupNames[index];
                // Types are filled before the item is added, so each group is complete when it
                // joins the category.
                this.FillItemTypes(item);
                category.UCLpQZMm0l0(item);
            }
            return category;
        }
        /// <summary>
        /// Picks a type array by exact, case-sensitive group name, so only the four names used in
        /// CreateDefaultToolbox select types.
        /// </summary>
        void FillItemTypes(ToolboxItem c)
        {
            if (c == null)
                return;
            Type[] types;
            if(c.Name == "Windows Forms")
            {
                types = (Type[])this.windowsFormsTypes;
            }
            else if (c.Name == "Common")
            {
                types = (Type[])this.commonTypes;
            }
            else if (c.Name == "Home Controls")
            {
                types = (Type[])this.homeControlTypes;
            }
            else if (c.Name == "Touch")
            {
                types = (Type[])this.touchTypes;
            }
            else
                types = null;
            // Each entry gets the type and its short name, for example typeof(Button) gives the
            // name "Button".
            TypeItemCollection collection = new TypeItemCollection();
            for (int index = 0; index < types.Length; index++)
            {
                DragPayloadType entry = new DragPayloadType();
                entry.Type = types[index];
                entry.Name = types[index].Name;
                collection.Add2(entry);
            }
            c.UrxpoQSGCAT(collection);
        }
        /// <summary>
        /// Expects document.FirstChild.FirstChild to be the element whose children are groups. Each
        /// group's first child must contain a Name element, or that group is skipped. Returns null
        /// if nothing usable is found.
        /// </summary>
        ToolboxCategory ParseToolbox(XmlDocument document)
        {
            ToolboxCategory result = null;
            if (document != null && document.FirstChild != null)
            {
                XmlNode root = document.FirstChild.FirstChild;
                if (root != null)
                {
                    XmlNodeList itemNodes = root.ChildNodes;
                    if (itemNodes != null)
                    {
                        ToolboxCategory category = new ToolboxCategory();
                        foreach (XmlNode itemNode in itemNodes)
                        {
                            XmlNode firstChild = itemNode.FirstChild;
                            if (firstChild == null)
                                continue;
                            // The indexer returns the first child element called Name, or null if
                            // there is none.
                            XmlNode nameNode = firstChild["Name"];
                            if (nameNode == null)
                                continue;
                            ToolboxItem item = new ToolboxItem();
                            // InnerXml keeps markup as is, so a name written as "A &amp; B" stays
                            // escaped.
                            item.Name = nameNode.InnerXml.ToString();
                            // Types come from a ToolboxItemCollection element directly under the
                            // group node, not under its first child.
                            LoadItemTypes(itemNode, item);
                            category.UCLpQZMm0l0(item);
                        }
                        // A file with no valid groups yields null rather than an empty category.
                        if (category.Count > 0)
                            result = category;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// For each child of ToolboxItemCollection, the text of its Type element is compared with
        /// Type.FullName, for example "System.Windows.Forms.Button". Names that match no loaded
        /// type add nothing. Unlike FillItemTypes, this sets no entry Name.
        /// </summary>
        void LoadItemTypes(XmlNode itemNode, ToolboxItem item)
        {
            if (itemNode == null)
                return;
            XmlNode collectionNode = itemNode["ToolboxItemCollection"];
            if (collectionNode != null)
            {
                XmlNodeList typeNodes = collectionNode.ChildNodes;
                if (typeNodes != null)
                {
                    TypeItemCollection collection = new TypeItemCollection();
                    foreach (XmlNode typeNode in typeNodes)
                    {
                        XmlNode typeNameNode = typeNode["Type"];
                        if (typeNameNode != null)
                        {
                            bool found = false;
                            // Only assemblies already loaded into the current domain are searched,
                            // and the whole scan runs again for every type node.
                            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                            for (int assemblyIndex = 0; assemblyIndex < assemblies.Length && !found; assemblyIndex++)
                            {
                                Assembly assembly = assemblies[assemblyIndex];
                                // GetTypes can throw when an assembly has types that fail to load;
                                // the exception reaches the catch in LoadToolbox.
                                Type[] types = assembly.GetTypes();
                                if (types != null)
                                {
                                    for (int typeIndex = 0; typeIndex < types.Length && !found; typeIndex++)
                                    {
                                        Type type = types[typeIndex];
                                        if (type.FullName == typeNameNode.InnerXml.ToString())
                                        {
                                            DragPayloadType entry = new DragPayloadType();
                                            entry.Type = type;
                                            collection.Add2(entry);
                                            // Setting found ends both loops, so only the first
                                            // type with that full name is added.
                                            found = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The collection is attached even when it is empty, but a group with no
                    // ToolboxItemCollection element gets none at all.
                    item.UrxpoQSGCAT(collection);
                }
            }
        }
    }
}
