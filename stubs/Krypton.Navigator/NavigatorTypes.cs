// Stand-in for the Krypton navigator's option holders, enumerations and event arguments, written from the
// project's callers: the values a KryptonNavigator reads to decide which header buttons it shows and what
// its close and context buttons do.
using System;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum ButtonDisplay { Logic, Hide, ShowDisabled, ShowEnabled }

    /// <summary>Which buttons a ButtonDisplay.Logic setting shows.</summary>
    public enum ButtonDisplayLogic { None, Context, NextPrevious, ContextNextPrevious }

    /// <summary>What happens to the selected page when its close button is pressed.</summary>
    public enum CloseButtonAction { None, RemovePage, RemovePageAndDispose, HidePage }

    /// <summary>What the context button does after raising ContextAction: nothing, or offer the pages to select.</summary>
    public enum ContextButtonAction { None, SelectPage }

    public enum NavigatorMode { BarTabGroup, BarTabOnly, BarRibbonTabGroup, BarRibbonTabOnly }

    public class KryptonPageEventArgs : EventArgs
    {
        public KryptonPageEventArgs(KryptonPage page, int index) { Item = page; Index = index; }
        public KryptonPage Item { get; }
        public int Index { get; }
    }

    public class CloseActionEventArgs : KryptonPageEventArgs
    {
        public CloseActionEventArgs(KryptonPage page, int index, CloseButtonAction action) : base(page, index) { Action = action; }

        /// <summary>The action the navigator takes after the event; a handler sets None to keep the page.</summary>
        public CloseButtonAction Action { get; set; }
    }

    public class ContextActionEventArgs : KryptonPageEventArgs
    {
        public ContextActionEventArgs(KryptonPage page, int index, ContextButtonAction action) : base(page, index) { Action = action; }
        public ContextButtonAction Action { get; set; }
    }

    public class ButtonSpecNavigator : ButtonSpecAny
    {
    }

    /// <summary>The header buttons of a KryptonNavigator; every change redraws the header.</summary>
    public class NavigatorButton
    {
        private readonly KryptonNavigator owner;
        private ButtonDisplay closeButtonDisplay = ButtonDisplay.Logic;
        private ButtonDisplay contextButtonDisplay = ButtonDisplay.Logic;
        private ButtonDisplayLogic buttonDisplayLogic = ButtonDisplayLogic.Context;

        public NavigatorButton(KryptonNavigator owner)
        {
            this.owner = owner;
            ButtonSpecs.Changed += delegate { owner.RefreshHeader(); };
        }

        /// <summary>The context button itself; a ContextMenuStrip set on it drops down when it is pressed.</summary>
        public ButtonSpecNavigator ContextButton { get; } = new ButtonSpecNavigator();

        public ButtonSpecCollection<ButtonSpecNavigator> ButtonSpecs { get; } = new ButtonSpecCollection<ButtonSpecNavigator>();
        public CloseButtonAction CloseButtonAction { get; set; } = CloseButtonAction.RemovePageAndDispose;
        public ContextButtonAction ContextButtonAction { get; set; } = ContextButtonAction.SelectPage;
        public ButtonDisplay CloseButtonDisplay { get { return closeButtonDisplay; } set { closeButtonDisplay = value; owner.RefreshHeader(); } }
        public ButtonDisplay ContextButtonDisplay { get { return contextButtonDisplay; } set { contextButtonDisplay = value; owner.RefreshHeader(); } }
        public ButtonDisplayLogic ButtonDisplayLogic { get { return buttonDisplayLogic; } set { buttonDisplayLogic = value; owner.RefreshHeader(); } }

        internal bool ShowsContext
        {
            get
            {
                if (contextButtonDisplay == ButtonDisplay.Logic)
                    return buttonDisplayLogic == ButtonDisplayLogic.Context || buttonDisplayLogic == ButtonDisplayLogic.ContextNextPrevious;
                return contextButtonDisplay != ButtonDisplay.Hide;
            }
        }
    }

    /// <summary>The tab bar's look; kept as a value.</summary>
    public class NavigatorBar
    {
        public TabStyle TabStyle { get; set; } = TabStyle.HighProfile;
    }

    /// <summary>The pages of a KryptonNavigator; adding and removing pages tells the navigator.</summary>
    public class KryptonPageCollection : TypedCollection<KryptonPage>
    {
        private readonly KryptonNavigator owner;

        public KryptonPageCollection(KryptonNavigator owner) { this.owner = owner; }

        protected override void InsertItem(int index, KryptonPage item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            base.InsertItem(index, item);
            owner.OnPageInserted(item);
        }

        protected override void RemoveItem(int index)
        {
            KryptonPage page = this[index];
            base.RemoveItem(index);
            owner.OnPageRemoved(page, index);
        }

        protected override void SetItem(int index, KryptonPage item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            bool hadSelection = owner.SelectedPage != null;
            owner.Clearing = true;
            try { while (Count > 0) RemoveItem(Count - 1); }
            finally { owner.Clearing = false; }
            owner.OnPagesCleared(hadSelection);
        }
    }
}
