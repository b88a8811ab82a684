/*
 * Declares a form that reloads by ID, reports its ID and sets field values.
 */
using System.Windows.Forms;

namespace ElleTix.Sys
{
    public interface IAddEditForm
    {
        void ReLoad(string ID);
        string GetID();
        void SetValue(string fieldName, object fieldID);
    }
}
