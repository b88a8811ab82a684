using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// Saves the records of an add/edit form (UpdateList); CanClose asks before a form with
    /// unsaved changes closes. The form's save and cancel buttons are kept here for its code.
    /// </summary>
    public class No1Manager : Component, ISupportInitialize
    {
        private readonly List<No1UpdateList> updateList = new List<No1UpdateList>();
        private Button saveButton, cancelButton;
        private ToolStripButton saveStripButton, cancelStripButton;

        public List<No1UpdateList> UpdateList { get { return updateList; } }
        public Button SaveButton { get { return saveButton; } set { saveButton = value; } }
        public Button CancelButton { get { return cancelButton; } set { cancelButton = value; } }
        public ToolStripButton SaveStripButton { get { return saveStripButton; } set { saveStripButton = value; } }
        public ToolStripButton CancelStripButton { get { return cancelStripButton; } set { cancelStripButton = value; } }
        public void BeginInit() { }

        /// <summary>Once the form is set up: an edit in one of the records enables the save button.</summary>
        public void EndInit()
        {
            foreach (No1UpdateList u in updateList)
                if (u.FieldMapper != null)
                    u.FieldMapper.OnChanged += delegate
                    {
                        if (saveButton != null) saveButton.Enabled = true;
                        if (saveStripButton != null) saveStripButton.Enabled = true;
                    };
        }

        /// <summary>Whether one of the records has unsaved changes.</summary>
        public bool IsChanged
        {
            get
            {
                foreach (No1UpdateList u in updateList)
                    if (u.FieldMapper != null && u.FieldMapper.IsChanged) return true;
                return false;
            }
        }

        /// <summary>Saves every record in order; stops at the first that fails and returns false.</summary>
        public bool Update()
        {
            foreach (No1UpdateList u in updateList)
                if (u.FieldMapper != null && !u.FieldMapper.Update()) return false;
            return true;
        }

        /// <summary>
        /// True when the form may close: nothing changed, or the user chose to save (and it
        /// worked) or not to save; false when the user cancelled or saving failed.
        /// </summary>
        public bool CanClose
        {
            get
            {
                if (!IsChanged) return true;
                DialogResult r = Msg.ShowYesNoCancel("Dữ liệu đã thay đổi, bạn có muốn ghi lại trước khi thoát không?");
                if (r == DialogResult.Cancel) return false;
                if (r == DialogResult.No) return true;
                return Update();
            }
        }
    }
}
