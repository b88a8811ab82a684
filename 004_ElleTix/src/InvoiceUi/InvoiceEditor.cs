using System.Windows.Forms;
using DbMapping;
using ElleTix.Sys;

namespace InvoiceUi
{
    /// <summary>
    /// A table's add/edit form in a page of the main window (menu rows "THEM_MOI_TAB"), written from
    /// its caller (App.Login.FormHelpers): the table's registered form, its category preset after
    /// each load, and the management that moves between records.
    /// </summary>
    internal class InvoiceEditor : UserControl
    {
        private readonly Form form;
        private readonly int category;
        private IManagement management;

        public InvoiceEditor(STABLEDESCRow table, string filter, int category)
        {
            this.category = category;
            form = Config.CreateAeForm(table.NAME, (CustomAeFormHandler)null, "") as Form;
            if (form == null) return;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            Controls.Add(form);
            form.Show();
        }

        public IManagement Management() { return management; }

        public void ReLoad(string id)
        {
            IAddEditForm editor = form as IAddEditForm;
            if (editor == null) return;
            editor.ReLoad(id);
            if (category >= 0) editor.SetValue("LOAI", category);
        }

        public void SetManagement(IManagement value)
        {
            management = value;
            if (form is IManagementSupport) ((IManagementSupport)form).SetManagement(value);
        }
    }
}
