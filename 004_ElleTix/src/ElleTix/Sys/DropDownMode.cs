/*
 * Two drop-down modes; Menu is 0 and DropDownForm 1 by implicit numbering.
 */
namespace ElleTix.Sys
{
    public enum DropDownMode
    {
        Menu,
        DropDownForm,
    }
}
