/*
 * A text box that reports its text through an edit-value interface. Every text change raises
 * OnEditValueChanged with the new text, unless LockEvent is set. That lets code assign EditValue
 * without notifying subscribers. The font is set to Tahoma 18 bold at construction.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ElleTix.CallaRel
{
    public class TSTextBox : TextBox,ICallaRel
    {
        private CallaRelChangedHandler iJCEditValueChanged;
        private bool lockEvent = false;

        public TSTextBox()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Tahoma", 18, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ResumeLayout(false); 
           
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The base handler runs first, so regular TextChanged subscribers are notified even
            // while LockEvent is set.
            if (!lockEvent && iJCEditValueChanged != null) this.iJCEditValueChanged(this, this.Text);
        }



        #region ICallaRelInterface 成員

        public event CallaRelChangedHandler OnEditValueChanged
        {
            add
            {
                iJCEditValueChanged += value;
            }
            remove
            {
                iJCEditValueChanged -= value;
            }
        }

        public object EditValue
        {
            get
            {
                return this.Text;
            }
            set
            {
                // Null becomes an empty string; any other value is stored through ToString.
                this.Text = (value == null) ? "" : value.ToString();
            }
        }

        public bool LockEvent
        {
            get
            {
                return lockEvent;
            }
            set
            {
                lockEvent = value;
            }
        }
        #endregion
    }
}
