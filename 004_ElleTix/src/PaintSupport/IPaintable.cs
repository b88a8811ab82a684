/*
 * Declares an object that paints itself from paint event arguments and has settable visibility.
 */
namespace PaintSupport {
  internal interface IPaintable
  {
    void DoPaint(System.Windows.Forms.PaintEventArgs e);
    bool IsVisible { get; set; }
  }
}
