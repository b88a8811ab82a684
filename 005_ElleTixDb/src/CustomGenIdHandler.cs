/*
 * Defines a callback signature whose handlers may rewrite the passed ID in place.
 */
namespace ElleTix.Db
{
  /// <summary>
  /// Because ID is ref, a handler's assignment changes the caller's own variable.
  /// </summary>
  public delegate void CustomGenIdHandler(ref string ID);
}
