// Stand-in for the report engine's FRX reader/writer: XML elements map to object types by type name and
// attributes to properties by property name ("Border.Lines" walks into sub-objects), written from the
// project's callers. What the model does not know is kept and written back unchanged.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Format;

namespace FastReport
{
    internal static class FrxSerializer
    {
        private static readonly Dictionary<string, Type> types = typeof(Base).Assembly.GetTypes()
            .Where(t => !t.IsAbstract && (typeof(Base).IsAssignableFrom(t) || typeof(FormatBase).IsAssignableFrom(t)) && t.GetConstructor(Type.EmptyTypes) != null)
            .ToDictionary(t => t.Name, t => t);

        private static readonly Dictionary<Type, object> defaults = new Dictionary<Type, object>();

        /// <summary>Object references read by name, set once the whole report is read.</summary>
        private class Fixup
        {
            public object Target;
            public PropertyInfo Property;
            public string Name;
        }

        #region Reading

        public static void LoadReport(Report report, Stream stream)
        {
            var doc = XDocument.Load(stream);
            var root = doc.Root;
            report.Clear();
            var fixups = new List<Fixup>();
            ReadAttributes(report, root, fixups);
            foreach (var el in root.Elements())
            {
                if (el.Name.LocalName == "ScriptText") report.ScriptText = el.Value;
                else if (el.Name.LocalName == "Dictionary")
                {
                    ReadAttributes(report.Dictionary, el, fixups);
                    ReadChildren(report.Dictionary, el, fixups);
                }
                else if (ReadObject(el, fixups) is Base page && report.CanContain(page)) report.AddChild(page);
                else report.ExtraElements.Add(el);
            }
            Resolve(report, fixups);
        }

        /// <summary>Reads one object (and its children) written by WriteObject; references resolve in the given report.</summary>
        public static Base ReadObject(XElement el, Report report)
        {
            var fixups = new List<Fixup>();
            var obj = ReadObject(el, fixups);
            if (report != null) Resolve(report, fixups);
            return obj;
        }

        private static Base ReadObject(XElement el, List<Fixup> fixups)
        {
            if (!types.TryGetValue(el.Name.LocalName, out var type) || !typeof(Base).IsAssignableFrom(type)) return null;
            var obj = (Base)Activator.CreateInstance(type);
            ReadAttributes(obj, el, fixups);
            ReadChildren(obj, el, fixups);
            return obj;
        }

        /// <summary>Copies every property of source that target also has (not the name or children).</summary>
        public static void Assign(Base target, Base source)
        {
            var el = new XElement("Assign");
            WriteProperties(source, null, "", el);
            var fixups = new List<Fixup>();
            foreach (var a in el.Attributes()) SetPath(target, target, a.Name.LocalName, a.Value, fixups, "");
            if (source is TextObjectBase ts && target is TextObjectBase tt)
            {
                tt.Formats.Clear();
                foreach (FormatBase f in ts.Formats) tt.Formats.Add(f.Clone());
            }
            var report = target.Report ?? source.Report;
            if (report != null) Resolve(report, fixups);
        }

        private static void ReadChildren(Base obj, XElement el, List<Fixup> fixups)
        {
            foreach (var child in el.Elements())
            {
                string name = child.Name.LocalName;
                if (name == "Formats" && obj is TextObjectBase text)
                {
                    text.Formats.Clear();
                    foreach (var f in child.Elements())
                        if (types.TryGetValue(f.Name.LocalName, out var ft) && typeof(FormatBase).IsAssignableFrom(ft))
                        {
                            var format = (FormatBase)Activator.CreateInstance(ft);
                            foreach (var a in f.Attributes()) SetPath(obj, format, a.Name.LocalName, a.Value, fixups, "");
                            text.Formats.Add(format);
                        }
                    continue;
                }
                if (name == "Sort" && obj is DataBand band)
                {
                    foreach (var s in child.Elements())
                        band.Sort.Add(new Sort((string)s.Attribute("Expression") ?? "", (string)s.Attribute("Descending") == "true"));
                    continue;
                }
                var c = ReadObject(child, fixups);
                if (c != null && obj is IParent parent && parent.CanContain(c)) parent.AddChild(c);
                else obj.ExtraElements.Add(child);
            }
        }

        private static void ReadAttributes(Base obj, XElement el, List<Fixup> fixups)
        {
            // Landscape swaps the paper sizes, so it is set before the sizes that follow it.
            foreach (var a in el.Attributes().OrderBy(a => a.Name.LocalName == "Landscape" ? 0 : 1))
                if (!a.IsNamespaceDeclaration) SetPath(obj, obj, a.Name.LocalName, a.Value, fixups, a.Name.LocalName);
        }

        /// <summary>Sets "A.B.C" on target; what cannot be set is kept on owner under fullName (when given).</summary>
        private static void SetPath(Base owner, object target, string path, string value, List<Fixup> fixups, string fullName)
        {
            string[] parts = path.Split('.');
            object o = target;
            for (int i = 0; i < parts.Length - 1 && o != null; i++)
            {
                var p = o.GetType().GetProperty(parts[i], BindingFlags.Public | BindingFlags.Instance);
                o = p?.GetValue(o, null);
            }
            var prop = o?.GetType().GetProperty(parts[parts.Length - 1], BindingFlags.Public | BindingFlags.Instance);
            if (prop != null && prop.GetSetMethod() != null && prop.GetIndexParameters().Length == 0)
            {
                if (typeof(Base).IsAssignableFrom(prop.PropertyType))
                {
                    fixups.Add(new Fixup { Target = o, Property = prop, Name = value });
                    return;
                }
                if (TryParse(prop.PropertyType, value, out object v))
                {
                    try { prop.SetValue(o, v, null); return; }
                    catch (TargetInvocationException) { }
                }
            }
            if (fullName != "") owner.ExtraAttributes[fullName] = value;
        }

        private static void Resolve(Report report, List<Fixup> fixups)
        {
            foreach (var f in fixups)
            {
                object found = typeof(DataSourceBase).IsAssignableFrom(f.Property.PropertyType)
                    ? report.Dictionary.DataSources.FindByName(f.Name) ?? report.GetDataSource(f.Name)
                    : report.FindObject(f.Name);
                if (found != null && f.Property.PropertyType.IsInstanceOfType(found)) f.Property.SetValue(f.Target, found, null);
                else if (f.Target is Base b) b.ExtraAttributes[f.Property.Name] = f.Name;
            }
        }

        private static bool TryParse(Type t, string s, out object value)
        {
            value = null;
            var inv = CultureInfo.InvariantCulture;
            try
            {
                if (t == typeof(string)) value = s;
                else if (t == typeof(bool)) value = string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
                else if (t.IsEnum) value = Enum.Parse(t, s, true);
                else if (t == typeof(int)) value = int.Parse(s, inv);
                else if (t == typeof(float)) value = float.Parse(s, inv);
                else if (t == typeof(double)) value = double.Parse(s, inv);
                else if (t == typeof(decimal)) value = decimal.Parse(s, inv);
                else if (t == typeof(Color)) value = ParseColor(s);
                else if (t == typeof(Font)) value = ParseFont(s);
                else if (t == typeof(System.Windows.Forms.Padding))
                {
                    var n = s.Split(',').Select(x => int.Parse(x.Trim(), inv)).ToArray();
                    value = n.Length == 4 ? new System.Windows.Forms.Padding(n[0], n[1], n[2], n[3]) : new System.Windows.Forms.Padding(n[0]);
                }
                else if (t == typeof(Image)) value = Image.FromStream(new MemoryStream(Convert.FromBase64String(s)));
                else if (t == typeof(FormatBase))
                {
                    if (types.TryGetValue(s + "Format", out var ft) || types.TryGetValue(s, out ft)) value = Activator.CreateInstance(ft);
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException || ex is IndexOutOfRangeException)
            {
                value = null;
            }
            return value != null;
        }

        /// <summary>Reads "Red", "#FF0000", "255, 0, 0", "128, 255, 0, 0" or an ARGB integer.</summary>
        private static Color ParseColor(string s)
        {
            s = s.Trim();
            if (s.Contains(","))
            {
                var n = s.Split(',').Select(x => int.Parse(x.Trim(), CultureInfo.InvariantCulture)).ToArray();
                return n.Length == 4 ? Color.FromArgb(n[0], n[1], n[2], n[3]) : Color.FromArgb(n[0], n[1], n[2]);
            }
            if (s.StartsWith("#")) return ColorTranslator.FromHtml(s);
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int argb)) return Color.FromArgb(argb);
            var c = Color.FromName(s);
            if (!c.IsKnownColor) throw new FormatException(s);
            return c;
        }

        /// <summary>Reads "Arial, 10pt, style=Bold, Italic".</summary>
        private static Font ParseFont(string s)
        {
            var parts = s.Split(',').Select(x => x.Trim()).ToArray();
            float size = 10;
            var style = FontStyle.Regular;
            bool inStyle = false;
            for (int i = 1; i < parts.Length; i++)
            {
                string p = parts[i];
                if (p.StartsWith("style=")) { inStyle = true; p = p.Substring(6); }
                if (inStyle) style |= (FontStyle)Enum.Parse(typeof(FontStyle), p, true);
                else size = float.Parse(p.Replace("pt", ""), CultureInfo.InvariantCulture);
            }
            return new Font(parts[0], size, style);
        }

        #endregion

        #region Writing

        public static void SaveReport(Report report, Stream stream)
        {
            var root = new XElement("Report");
            WriteProperties(report, Default(report.GetType()), "", root);
            foreach (var a in report.ExtraAttributes) root.SetAttributeValue(a.Key, a.Value);
            if (report.ScriptText.Length > 0) root.Add(new XElement("ScriptText", new XCData(report.ScriptText)));
            var dict = new XElement("Dictionary");
            foreach (Base b in report.Dictionary.ChildObjects) dict.Add(WriteObject(b));
            root.Add(dict);
            foreach (Base page in report.Pages) root.Add(WriteObject(page));
            foreach (var e in report.ExtraElements) root.Add(new XElement(e));
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (var w = XmlWriter.Create(stream, settings)) new XDocument(new XDeclaration("1.0", "utf-8", null), root).Save(w);
        }

        public static XElement WriteObject(Base obj)
        {
            var el = new XElement(obj.GetType().Name);
            el.SetAttributeValue("Name", obj.Name);
            WriteProperties(obj, Default(obj.GetType()), "", el);
            foreach (var a in obj.ExtraAttributes) if (el.Attribute(a.Key) == null) el.SetAttributeValue(a.Key, a.Value);
            if (obj is TextObjectBase text && text.Formats.Count > 0)
            {
                if (text.Formats.Count == 1)
                {
                    var f = text.Formats[0];
                    el.SetAttributeValue("Format", f.ShortName);
                    WriteProperties(f, Activator.CreateInstance(f.GetType()), "Format.", el);
                }
                else
                {
                    var formats = new XElement("Formats");
                    foreach (FormatBase f in text.Formats)
                    {
                        var fe = new XElement(f.GetType().Name);
                        WriteProperties(f, Activator.CreateInstance(f.GetType()), "", fe);
                        formats.Add(fe);
                    }
                    el.Add(formats);
                }
            }
            if (obj is DataBand band && band.Sort.Count > 0)
            {
                var sort = new XElement("Sort");
                foreach (Sort s in band.Sort)
                    sort.Add(new XElement("Sort", new XAttribute("Expression", s.Expression), s.Descending ? new XAttribute("Descending", "true") : null));
                el.Add(sort);
            }
            foreach (Base c in obj.ChildObjects) el.Add(WriteObject(c));
            foreach (var e in obj.ExtraElements) el.Add(new XElement(e));
            return el;
        }

        private static object Default(Type t)
        {
            if (!defaults.TryGetValue(t, out var d)) defaults[t] = d = Activator.CreateInstance(t);
            return d;
        }

        /// <summary>Writes the public read/write properties that differ from a new object's.</summary>
        private static void WriteProperties(object obj, object def, string prefix, XElement el)
        {
            foreach (var p in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.Name == "Name" && prefix == "" || p.GetIndexParameters().Length > 0 || p.IsDefined(typeof(FrxSkipAttribute), true)) continue;
                object v = p.GetValue(obj, null);
                object dv = def == null ? null : p.GetValue(def, null);
                if (p.PropertyType == typeof(Border) || p.PropertyType == typeof(BorderLine) || p.PropertyType == typeof(SolidFill))
                {
                    if (v != null) WriteProperties(v, dv, prefix + p.Name + ".", el);
                    continue;
                }
                if (p.GetSetMethod() == null) continue;
                string s = ToString(v, dv);
                if (s != null) el.SetAttributeValue(prefix + p.Name, s);
            }
        }

        /// <summary>The attribute text of a value, or null when it equals the default or cannot be written.</summary>
        private static string ToString(object v, object dv)
        {
            if (v == null || Equals(v, dv)) return null;
            var inv = CultureInfo.InvariantCulture;
            switch (v)
            {
                case Base b: return dv is Base db && db.Name == b.Name ? null : b.Name;
                case string s: return s;
                case bool b: return b ? "true" : "false";
                case float f: return f.ToString(inv);
                case double d: return d.ToString(inv);
                case decimal m: return m.ToString(inv);
                case int i: return i.ToString(inv);
                case Enum e: return e.ToString();
                case Color c: return c.IsNamedColor ? c.Name : c.A == 255 ? $"{c.R}, {c.G}, {c.B}" : $"{c.A}, {c.R}, {c.G}, {c.B}";
                case Font f:
                    if (dv is Font df && df.Name == f.Name && df.Size == f.Size && df.Style == f.Style) return null;
                    return f.Name + ", " + f.Size.ToString(inv) + "pt" + (f.Style != FontStyle.Regular ? ", style=" + f.Style : "");
                case System.Windows.Forms.Padding p: return $"{p.Left}, {p.Top}, {p.Right}, {p.Bottom}";
                case Image img:
                    using (var ms = new MemoryStream())
                    {
                        img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        return Convert.ToBase64String(ms.ToArray());
                    }
            }
            return null;
        }

        #endregion
    }
}
