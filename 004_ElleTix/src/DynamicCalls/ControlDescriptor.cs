using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DbMapping;
using DesignModes;
using ElleTix.Sys;
using ElleTix.Utils;

namespace DynamicCalls
{
    /// <summary>
    /// The design of a form (SFORM row) or of a table's add/edit form (STABLEDESC row). The layout is
    /// kept as XML in AELAYOUT (TSLAYOUT in touch mode): an Object element per component (type and
    /// name) holding its Property, Reference (to another component by name), Event (handler name)
    /// and child Object elements. Saving also writes the designer code (fields and
    /// InitializeComponent, DESIGNCODE / TSDESIGNCODE) that BuildForm merges into the form's code.
    /// In the form designer it is the designer loader; at run time Query builds the control from the
    /// layout, with its events bound to the methods of the form's compiled code (the code runner).
    /// </summary>
    internal class ControlDescriptor : BasicDesignerLoader
    {
        private readonly string id;
        private readonly ControlKind kind;
        private readonly List<KeyValuePair<object, XmlElement>> references = new List<KeyValuePair<object, XmlElement>>();
        private Dictionary<string, object> named;
        private IDesignerHost host;
        private object eventTarget;

        /// <summary>The size of a new root (one with no stored layout).</summary>
        public Size DefaultSize = new Size(400, 400);

        public ControlDescriptor(string id, ControlKind kind)
        {
            this.id = id;
            this.kind = kind;
        }

        #region The row
        private bool IsTable
        {
            get { return kind == ControlKind.Table; }
        }

        private byte[] ReadColumn(string column)
        {
            string table = IsTable ? "STABLEDESC" : "SFORM";
            if (MiraRix.TouchMode) column = "TS" + column.Replace("AE", "");
            return ConvertTo.Array(Config.Db.GetFirstField("SELECT " + column + " FROM " + table + " WHERE ID = '" + id.Replace("'", "''") + "'"));
        }

        /// <summary>The class name of the form's code: SFORM.CLASSNAME, or the table name and "Ae".</summary>
        public string ClassName
        {
            get
            {
                if (IsTable) return new STABLEDESCRow(id).NAME + "Ae";
                SFORMRow form = new SFORMRow(id);
                if (!string.IsNullOrEmpty(form.CLASSNAME)) return form.CLASSNAME;
                string name = "";
                foreach (string word in (form.NAME ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    name += UiUtils.UpperFirstChar(DbUtils.LoaiBoDauTiengViet(word));
                return name.Length > 0 ? name : "Form" + id.Replace("-", "");
            }
        }

        /// <summary>The root's class: a form for a custom form (FORMTYPE CUSTOM_FORM), otherwise a user control.</summary>
        public Type RootType
        {
            get { return !IsTable && new SFORMRow(id).FORMTYPE == (int)FORM_TYPE.CUSTOM_FORM ? typeof(No1Form) : typeof(No1UserControl); }
        }
        #endregion

        #region Design time
        protected override void PerformLoad(IDesignerSerializationManager serializationManager)
        {
            host = LoaderHost;
            byte[] layout = ReadColumn("AELAYOUT");
            if (layout == null || layout.Length == 0)
            {
                Control root = (Control)host.CreateComponent(RootType, ClassName);
                root.Size = DefaultSize;
                return;
            }
            Read(layout);
        }

        protected override void PerformFlush(IDesignerSerializationManager serializationManager)
        {
            StringBuilder code = new StringBuilder();
            byte[] layout = Write(LoaderHost, code);
            string table = IsTable ? "STABLEDESC" : "SFORM";
            string prefix = MiraRix.TouchMode ? "TS" : "";
            ElleTix.Db.Database db = Config.Db;
            FirebirdSql.Data.FirebirdClient.FbCommand command = db.GetCommand("UPDATE " + table + " SET " + (MiraRix.TouchMode ? "TSLAYOUT" : "AELAYOUT") + " = @LAYOUT, " + prefix + "DESIGNCODE = @DESIGNCODE WHERE ID = @ID");
            command.Parameters.Add("@LAYOUT", FirebirdSql.Data.FirebirdClient.FbDbType.Binary).Value = layout;
            command.Parameters.Add("@DESIGNCODE", FirebirdSql.Data.FirebirdClient.FbDbType.Binary).Value = ConvertTo.ByteArr(code.ToString());
            command.Parameters.Add("@ID", id);
            db.ExecSql(command);
        }

        /// <summary>Saves the design (layout and designer code) and the form's code text (CODE / TSCODE).</summary>
        public void SaveCode(string code)
        {
            Flush();
            if (code == null) return;
            FirebirdSql.Data.FirebirdClient.FbCommand command = Config.Db.GetCommand("UPDATE " + (IsTable ? "STABLEDESC" : "SFORM") + " SET " + (MiraRix.TouchMode ? "TSCODE" : "CODE") + " = @CODE WHERE ID = @ID");
            command.Parameters.Add("@CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Binary).Value = ConvertTo.ByteArr(code);
            command.Parameters.Add("@ID", id);
            Config.Db.ExecSql(command);
        }

        /// <summary>The stored form code, or a new class for the root when none is stored.</summary>
        public string GetCode()
        {
            string code = ConvertTo.StringEx(ReadColumn("CODE"));
            if (code.Length > 0) return code;
            string className = ClassName + (MiraRix.TouchMode ? "Ts" : "");
            string baseName = host != null && host.RootComponent != null ? host.RootComponent.GetType().Name : RootType.Name;
            return "using System;\r\nusing System.Drawing;\r\nusing System.Data;\r\nusing System.Text;\r\nusing System.Windows.Forms;\r\nusing ElleTix.Sys;\r\nusing ElleTix.Db;\r\nusing ElleTix.Utils;\r\nusing DbMapping;\r\n\r\nnamespace No1Run\r\n{\r\n    public partial class " + className + " : " + baseName + "\r\n    {\r\n        public " + className + "()\r\n        {\r\n            InitializeComponent();\r\n        }\r\n    }\r\n}\r\n";
        }
        #endregion

        #region Run time
        /// <summary>
        /// The control of the design: the code runner itself when the form's compiled code is a
        /// control (its designer code builds it), otherwise the control built from the layout with
        /// its events bound to the code runner's methods; null when nothing is designed.
        /// </summary>
        public object Query(object codeRunner)
        {
            if (codeRunner is Control) return codeRunner;
            byte[] layout = ReadColumn("AELAYOUT");
            if (layout == null || layout.Length == 0) return null;
            host = null;
            eventTarget = codeRunner;
            return Read(layout);
        }

        public object Resolve(object codeRunner) { return Query(codeRunner); }
        public object Execute(object codeRunner) { return Query(codeRunner); }
        public object Process(object codeRunner) { return Query(codeRunner); }
        #endregion

        #region Reading the layout
        private object Read(byte[] layout)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(ConvertTo.StringEx(layout));
            named = new Dictionary<string, object>();
            references.Clear();
            object root = ReadObject((XmlElement)document.DocumentElement.SelectSingleNode("Object"), null);
            foreach (KeyValuePair<object, XmlElement> reference in references)
            {
                object target;
                if (named.TryGetValue(reference.Value.InnerText, out target))
                    SetProperty(reference.Key, reference.Value.GetAttribute("name"), target);
            }
            return root;
        }

        private object ReadObject(XmlElement element, Control parent)
        {
            Type type = FindType(element.GetAttribute("type"));
            string name = element.GetAttribute("name");
            object instance;
            if (host != null) instance = host.CreateComponent(type, name);
            else
            {
                instance = Activator.CreateInstance(type);
                if (instance is Control) ((Control)instance).Name = name;
                BindField(name, instance);
            }
            named[name] = instance;
            ReadMembers(instance, element);
            Control control = instance as Control;
            if (control != null && parent != null) parent.Controls.Add(control);
            foreach (XmlNode child in element.ChildNodes)
                if (child.Name == "Object") ReadObject((XmlElement)child, control ?? parent);
            return instance;
        }

        private void ReadMembers(object instance, XmlElement element)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement member = node as XmlElement;
                if (member == null) continue;
                string name = member.GetAttribute("name");
                if (member.Name == "Reference") references.Add(new KeyValuePair<object, XmlElement>(instance, member));
                else if (member.Name == "Event") BindEvent(instance, name, member.InnerText);
                else if (member.Name != "Property") continue;
                else if (member.SelectSingleNode("Item|Property|Reference") == null)
                {
                    PropertyDescriptor property = TypeDescriptor.GetProperties(instance)[name];
                    if (property != null) property.SetValue(instance, property.Converter.ConvertFromInvariantString(member.InnerText));
                }
                else
                {
                    object value = TypeDescriptor.GetProperties(instance)[name].GetValue(instance);
                    IList list = value as IList;
                    if (list == null)
                    {
                        ReadMembers(value, member);
                        continue;
                    }
                    foreach (XmlElement item in member.SelectNodes("Item"))
                    {
                        object entry = item.HasAttribute("ref") ? named[item.GetAttribute("ref")] : Activator.CreateInstance(FindType(item.GetAttribute("type")));
                        ReadMembers(entry, item);
                        list.Add(entry);
                    }
                }
            }
        }

        private static void SetProperty(object instance, string name, object value)
        {
            TypeDescriptor.GetProperties(instance)[name].SetValue(instance, value);
        }

        private void BindEvent(object instance, string eventName, string method)
        {
            if (host != null)
            {
                IEventBindingService events = (IEventBindingService)host.GetService(typeof(IEventBindingService));
                if (events != null) events.GetEventProperty(TypeDescriptor.GetEvents(instance)[eventName]).SetValue(instance, method);
                return;
            }
            if (eventTarget == null) return;
            EventInfo info = instance.GetType().GetEvent(eventName);
            MethodInfo handler = eventTarget.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null && handler != null) info.AddEventHandler(instance, Delegate.CreateDelegate(info.EventHandlerType, eventTarget, handler));
        }

        /// <summary>At run time the code runner's field of the component's name (if any) holds it.</summary>
        private void BindField(string name, object instance)
        {
            if (eventTarget == null) return;
            FieldInfo field = eventTarget.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field != null && field.FieldType.IsInstanceOfType(instance)) field.SetValue(eventTarget, instance);
        }

        private static Type FindType(string name)
        {
            Type type = Type.GetType(name);
            if (type != null) return type;
            string fullName = name.Split(',')[0].Trim();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(fullName);
                if (type != null) return type;
            }
            throw new TypeLoadException(name);
        }
        #endregion

        #region Writing the layout and the designer code
        /// <summary>Writes the host's components as the layout XML and their designer code.</summary>
        internal static byte[] Write(IDesignerHost designerHost, StringBuilder code)
        {
            Writer writer = new Writer(designerHost);
            return writer.Run(code);
        }

        private sealed class Writer
        {
            private readonly IDesignerHost host;
            private readonly IContainer container;
            private readonly XmlDocument document = new XmlDocument();
            private readonly StringBuilder fields = new StringBuilder();
            private readonly StringBuilder creates = new StringBuilder();
            private readonly StringBuilder body = new StringBuilder();
            private int items;

            public Writer(IDesignerHost host)
            {
                this.host = host;
                container = host.Container;
            }

            public byte[] Run(StringBuilder code)
            {
                XmlElement design = document.CreateElement("Design");
                document.AppendChild(design);
                IComponent root = host.RootComponent;
                XmlElement rootElement = WriteObject(design, root);
                foreach (IComponent component in container.Components)
                    if (component != root && !(component is Control)) WriteObject(rootElement, component);
                code.Append(fields);
                code.Append("\r\nprivate void InitializeComponent()\r\n{\r\n");
                code.Append(creates);
                if (root is Control) code.Append("this.SuspendLayout();\r\n");
                code.Append(body);
                if (root is Control) code.Append("this.ResumeLayout(false);\r\n");
                code.Append("}\r\n");
                MemoryStream stream = new MemoryStream();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.Encoding = new UTF8Encoding(false);
                using (XmlWriter xml = XmlWriter.Create(stream, settings)) document.Save(xml);
                return stream.ToArray();
            }

            private string Name(object component)
            {
                return component == host.RootComponent ? "this" : "this." + ((IComponent)component).Site.Name;
            }

            private XmlElement WriteObject(XmlElement parent, IComponent component)
            {
                XmlElement element = document.CreateElement("Object");
                element.SetAttribute("type", component.GetType().FullName + ", " + component.GetType().Assembly.GetName().Name);
                element.SetAttribute("name", component.Site.Name);
                parent.AppendChild(element);
                if (component != host.RootComponent)
                {
                    fields.Append("private " + TypeName(component.GetType()) + " " + component.Site.Name + ";\r\n");
                    creates.Append(Name(component) + " = new " + TypeName(component.GetType()) + "();\r\n");
                }
                WriteMembers(element, component, Name(component));
                WriteEvents(element, component);
                Control control = component as Control;
                if (control == null) return element;
                foreach (Control child in control.Controls)
                {
                    if (child.Site == null || child.Site.Container != container) continue;
                    WriteObject(element, child);
                    body.Append(Name(control) + ".Controls.Add(" + Name(child) + ");\r\n");
                }
                return element;
            }

            private void WriteMembers(XmlElement element, object instance, string target)
            {
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(instance))
                {
                    if (property.DesignTimeOnly || property.Name == "Name" || property.Name == "Controls" || property.SerializationVisibility == DesignerSerializationVisibility.Hidden) continue;
                    if (!property.ShouldSerializeValue(instance)) continue;
                    object value = property.GetValue(instance);
                    if (property.SerializationVisibility == DesignerSerializationVisibility.Content)
                    {
                        if (value == null) continue;
                        XmlElement content = Member(element, "Property", property.Name, null);
                        IList list = value as IList;
                        if (list == null) WriteMembers(content, value, target + "." + property.Name);
                        else WriteItems(content, list, target + "." + property.Name);
                        continue;
                    }
                    if (property.IsReadOnly) continue;
                    IComponent component = value as IComponent;
                    if (component != null && component.Site != null && component.Site.Container == container)
                    {
                        Member(element, "Reference", property.Name, component.Site.Name);
                        body.Append(target + "." + property.Name + " = " + Name(component) + ";\r\n");
                        continue;
                    }
                    TypeConverter converter = property.Converter;
                    if (value != null && !(converter.CanConvertTo(typeof(string)) && converter.CanConvertFrom(typeof(string)))) continue;
                    Member(element, "Property", property.Name, converter.ConvertToInvariantString(value));
                    body.Append(target + "." + property.Name + " = " + Expression(value, property.PropertyType) + ";\r\n");
                }
            }

            private void WriteItems(XmlElement content, IList list, string target)
            {
                foreach (object item in list)
                {
                    XmlElement element = document.CreateElement("Item");
                    content.AppendChild(element);
                    IComponent component = item as IComponent;
                    if (component != null && component.Site != null && component.Site.Container == container)
                    {
                        element.SetAttribute("ref", component.Site.Name);
                        body.Append(target + ".Add(" + Name(component) + ");\r\n");
                        continue;
                    }
                    string local = "item" + (++items);
                    element.SetAttribute("type", item.GetType().FullName + ", " + item.GetType().Assembly.GetName().Name);
                    body.Append(TypeName(item.GetType()) + " " + local + " = new " + TypeName(item.GetType()) + "();\r\n");
                    WriteMembers(element, item, local);
                    body.Append(target + ".Add(" + local + ");\r\n");
                }
            }

            private void WriteEvents(XmlElement element, IComponent component)
            {
                IEventBindingService events = (IEventBindingService)host.GetService(typeof(IEventBindingService));
                if (events == null) return;
                foreach (EventDescriptor descriptor in TypeDescriptor.GetEvents(component))
                {
                    string method = events.GetEventProperty(descriptor).GetValue(component) as string;
                    if (string.IsNullOrEmpty(method)) continue;
                    Member(element, "Event", descriptor.Name, method);
                    body.Append(Name(component) + "." + descriptor.Name + " += new " + TypeName(descriptor.EventType) + "(this." + method + ");\r\n");
                }
            }

            private XmlElement Member(XmlElement element, string kind, string name, string text)
            {
                XmlElement member = document.CreateElement(kind);
                member.SetAttribute("name", name);
                if (text != null) member.InnerText = text;
                element.AppendChild(member);
                return member;
            }

            /// <summary>A C# expression of the value: a literal, an enum, a component, or its type converter's creation.</summary>
            private string Expression(object value, Type type)
            {
                if (value == null) return "null";
                if (value is string) return Literal((string)value);
                if (value is bool) return (bool)value ? "true" : "false";
                if (value is char) return "'" + ((char)value == '\'' ? "\\'" : value.ToString()) + "'";
                if (value is Enum)
                {
                    string typeName = TypeName(value.GetType());
                    if (Enum.IsDefined(value.GetType(), value)) return typeName + "." + value;
                    string parts = "";
                    foreach (string part in value.ToString().Split(new string[] { ", " }, StringSplitOptions.None))
                        parts += (parts.Length > 0 ? " | " : "") + typeName + "." + part;
                    return "((" + typeName + ")(" + parts + "))";
                }
                if (value is int || value is short || value is byte) return "((" + TypeName(value.GetType()) + ")(" + Convert.ToString(value, CultureInfo.InvariantCulture) + "))";
                if (value is long) return Convert.ToString(value, CultureInfo.InvariantCulture) + "L";
                if (value is float) return ((float)value).ToString("R", CultureInfo.InvariantCulture) + "F";
                if (value is double) return ((double)value).ToString("R", CultureInfo.InvariantCulture) + "D";
                if (value is decimal) return ((decimal)value).ToString(CultureInfo.InvariantCulture) + "M";
                if (value is Type) return "typeof(" + TypeName((Type)value) + ")";
                IComponent component = value as IComponent;
                if (component != null && component.Site != null && component.Site.Container == container) return Name(component);
                TypeConverter converter = TypeDescriptor.GetConverter(value);
                if (converter.CanConvertTo(typeof(InstanceDescriptor)))
                {
                    InstanceDescriptor descriptor = (InstanceDescriptor)converter.ConvertTo(value, typeof(InstanceDescriptor));
                    string arguments = "";
                    ParameterInfo[] parameters = descriptor.MemberInfo is MethodBase ? ((MethodBase)descriptor.MemberInfo).GetParameters() : new ParameterInfo[0];
                    int index = 0;
                    foreach (object argument in descriptor.Arguments)
                    {
                        arguments += (arguments.Length > 0 ? ", " : "") + Expression(argument, index < parameters.Length ? parameters[index].ParameterType : typeof(object));
                        index++;
                    }
                    if (descriptor.MemberInfo is ConstructorInfo && descriptor.IsComplete) return "new " + TypeName(descriptor.MemberInfo.DeclaringType) + "(" + arguments + ")";
                    if (descriptor.MemberInfo is MethodInfo) return TypeName(descriptor.MemberInfo.DeclaringType) + "." + descriptor.MemberInfo.Name + "(" + arguments + ")";
                    if (descriptor.MemberInfo is FieldInfo || descriptor.MemberInfo is PropertyInfo) return TypeName(descriptor.MemberInfo.DeclaringType) + "." + descriptor.MemberInfo.Name;
                }
                return "((" + TypeName(value.GetType()) + ")(System.ComponentModel.TypeDescriptor.GetConverter(typeof(" + TypeName(value.GetType()) + ")).ConvertFromInvariantString(" + Literal(converter.ConvertToInvariantString(value)) + ")))";
            }

            private static string Literal(string text)
            {
                StringBuilder literal = new StringBuilder("\"");
                foreach (char c in text)
                {
                    switch (c)
                    {
                        case '"': literal.Append("\\\""); break;
                        case '\\': literal.Append("\\\\"); break;
                        case '\r': literal.Append("\\r"); break;
                        case '\n': literal.Append("\\n"); break;
                        case '\t': literal.Append("\\t"); break;
                        default: literal.Append(c); break;
                    }
                }
                return literal.Append('"').ToString();
            }

            private static string TypeName(Type type)
            {
                if (type.IsGenericType)
                {
                    string arguments = "";
                    foreach (Type argument in type.GetGenericArguments())
                        arguments += (arguments.Length > 0 ? ", " : "") + TypeName(argument);
                    string name = type.FullName.Substring(0, type.FullName.IndexOf('`'));
                    return "global::" + name.Replace('+', '.') + "<" + arguments + ">";
                }
                return "global::" + type.FullName.Replace('+', '.');
            }
        }
        #endregion
    }
}
