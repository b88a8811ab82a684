/*
 * Declares a login view that raises RequestConnectDb, reports success and shows messages in a
 * supplied Label.
 */
namespace Contracts {
  internal interface ICardLoginView
  {
    event ElleTix.Sys.RequestConnectDbHandler RequestConnectDb;
    void Active();
    bool IsLoginSuccessed();
    void SetMsgLabel(System.Windows.Forms.Label label);
  }
}
