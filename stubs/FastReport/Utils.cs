// Stand-in for the report engine's utility namespace (collections, units, configuration, UI style and
// function registry), written from the project's callers.
using System;
using System.Collections;

namespace FastReport.Utils
{
    /// <summary>A list of report objects owned by a parent object: items added get the owner as parent.</summary>
    public class FRCollectionBase : CollectionBase
    {
        public Base Owner { get; }

        public FRCollectionBase() { }
        public FRCollectionBase(Base owner) { Owner = owner; }

        public int Add(Base value) => List.Add(value);
        public void Remove(Base value) { if (List.Contains(value)) List.Remove(value); }
        public int IndexOf(Base value) => List.IndexOf(value);
        public bool Contains(Base value) => List.Contains(value);

        /// <summary>An item added to an owned list leaves its old parent.</summary>
        protected override void OnInsertComplete(int index, object value)
        {
            if (Owner == null || !(value is Base b)) return;
            if (b.Parent != null && b.Parent != Owner) (b.Parent as IParent)?.RemoveChild(b);
            b.SetParentCore(Owner);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (Owner != null && value is Base b && b.Parent == Owner) b.SetParentCore(null);
        }

        protected override void OnClear()
        {
            if (Owner != null)
                foreach (object o in List)
                    if (o is Base b && b.Parent == Owner) b.SetParentCore(null);
        }
    }

    /// <summary>Report units: how many report pixels (96 dpi) one unit is.</summary>
    public static class Units
    {
        public const float Millimeters = 3.78f;
        public const float Centimeters = 37.8f;
        public const float Inches = 96f;
        public const float HundrethsOfInch = 0.96f;
    }

    /// <summary>Global engine settings.</summary>
    public static class Config
    {
        /// <summary>True when the engine runs without a desktop (a service): no dialogs are shown.</summary>
        public static bool WebMode { get; set; }
    }

    /// <summary>Visual styles of the engine's windows.</summary>
    public enum UIStyle { VisualStudio2005, Office2003, Office2007Blue, Office2007Silver, Office2007Black, VistaGlass }

    /// <summary>Registry of functions that report expressions may call.</summary>
    public static class RegisteredObjects
    {
        internal static readonly System.Collections.Generic.List<System.Reflection.MethodInfo> Functions = new System.Collections.Generic.List<System.Reflection.MethodInfo>();

        public static void AddFunctionCategory(string category, string text) { }

        public static void AddFunction(System.Reflection.MethodInfo method, string category)
        {
            if (method != null && !Functions.Contains(method)) Functions.Add(method);
        }
    }
}
