/*
 * Groups native window handles, flags and position values into one value type, copied whole on
 * assignment.
 */
namespace Interop {
  internal struct NativeMessage
  {
    public System.IntPtr Handle;
    public int Flags;
    public System.IntPtr ParentHandle;
    public System.IntPtr OwnerHandle;
    public int Left;
    public int Top;
    public int Width;
  }
}
