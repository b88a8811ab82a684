/*
 * Declares binding a DataTable to a control with named display and value columns.
 */
using System.Data;

namespace ElleTix.Sys {
  public interface IValueMemberControl {
    void SetDataSource(DataTable dt, string displayMember, string valueMember);
  }
}
