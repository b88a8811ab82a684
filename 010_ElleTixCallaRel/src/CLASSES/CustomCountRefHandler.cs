/*
 * Handler gets two table names and can set Cancel by reference.
 */
namespace ElleTix.CallaRel.CLASSES
{
    public delegate void CustomCountRefHandler(string Table,string RefTable,ref bool Cancel);
}
