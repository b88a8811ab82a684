/*
 * Contract with one read-write edit value, typed as object.
 */
namespace ElleTix.Sys.Ts
{
    public interface ITsDialog
    {
        object EditValue { get; set; }
    }
}
