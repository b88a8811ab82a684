/*
 * Declares a page that raises its tab-closing event with cancellable arguments.
 */
namespace PageTypes {
  internal interface ClosablePage
  {
    void RaiseTabClosingEvent(System.ComponentModel.CancelEventArgs e);
  }
}
