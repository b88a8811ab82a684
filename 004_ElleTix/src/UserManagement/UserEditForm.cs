using DbMapping;
using ElleTix.Sys;

namespace UserManagement
{
    /// <summary>
    /// The add/edit form of a user (SUSER, which the code also names dmnguoidung) that RunSystem
    /// registers; written from that caller, the class was missing: the table's dialog made from
    /// its columns, as the user management opens it for a table without a form of its own.
    /// </summary>
    internal class UserEditForm : DynamicAeForm
    {
        public UserEditForm() : base(Config.GetTableDesc(Tables.SUSER.ToString()), null, -1)
        {
        }
    }
}
