// Stand-in for the Krypton toolkit's typed collections and button specs, written from the project's callers:
// a list that tells its owner when items come and go, and the extra buttons a header may carry.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class TypedCollection<T> : Collection<T>
    {
        /// <summary>Raised after any change (add, insert, remove, clear), so the owner can relayout.</summary>
        public event EventHandler Changed;

        public void AddRange(T[] items)
        {
            if (items == null) return;
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        protected virtual void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>An extra button shown in a header beside its own buttons.</summary>
    public class ButtonSpec
    {
        private Image image;

        public string UniqueName { get; set; } = Guid.NewGuid().ToString("N").ToUpperInvariant();
        public Image Image { get { return image; } set { image = value; OnButtonSpecPropertyChanged(); } }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        public event EventHandler Click;

        /// <summary>Raised when a shown value changes, so the header that carries the button can redraw it.</summary>
        public event EventHandler ButtonSpecPropertyChanged;

        /// <summary>Raises Click, then drops down the ContextMenuStrip (if any) under the given screen point.</summary>
        public void PerformClick(System.Drawing.Point menuAt)
        {
            Click?.Invoke(this, EventArgs.Empty);
            ContextMenuStrip?.Show(menuAt);
        }

        protected void OnButtonSpecPropertyChanged() { ButtonSpecPropertyChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class ButtonSpecAny : ButtonSpec
    {
        private bool visible = true;
        public bool Visible { get { return visible; } set { visible = value; OnButtonSpecPropertyChanged(); } }
    }

    public class ButtonSpecCollection<T> : TypedCollection<T> where T : ButtonSpec
    {
    }
}
