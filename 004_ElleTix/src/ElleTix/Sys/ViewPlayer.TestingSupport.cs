using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using FastReport.Preview;

namespace ElleTix.Sys
{
  public interface ITestingSupport
  {
    void GridIsFocused();
    void AddTab();
    void RemoveTab();
    int CurrentRow { get; }
    string CurrentProgram { get; }
    void ExecIsEnable();
    void ExecIsDisable();
    int TabCount { get; }
  }

  public partial class ViewPlayer : UserControl, ITestingSupport
  {
    #region ITestingSupport Members

    /// <summary>
    /// The auto test counts a programs from the top of the class hierarchy, 
    /// when it meets a grid checks its status - IsFirstRow
    /// therefore this method, used in the test is required
    /// </summary>
    public void GridIsFocused()
    {
      // Throws InvalidCastException if the selected page is not a MainDataPage.
      MainDataView view = ((MainDataPage)SelectedPage).View;
      view.Focus();
    }

    public void AddTab()
    {
      // Uses CurrentRow as a row index into the PROGRAM table, while CurrentProgram uses the same
      // value as a PROGID key, so both only agree when ids match positions.
      ProgramUtils.RunProgram((DbMapping.PROGRAMRow)((DbMapping.PROGRAMDataTable)(DataSource).DataSource).GetDataRow(CurrentRow), null, true, null);
    }

    public void RemoveTab()
    {
      UiUtils.CloseActiveTab();
    }

    public int CurrentRow
    {
      // the auto test calls this property in the form class instance context
      get { return this.Grids[this.SelectedIndex].IdRow; }
    }

    public string CurrentProgram
    {
      get { return ((DbMapping.PROGRAMDataTable)(DataSource).DataSource).FindByPROGID(CurrentRow).CAPTION; }
    }

    public void ExecIsEnable()
    {
      // Starts the execution timer; ExecIsDisable stops it.
      Timer.Start();
    }

    public void ExecIsDisable()
    {
      Timer.Stop();
    }

    public int TabCount
    {
      get { return Tabs.Count; }
    }

    #endregion
  }
}
