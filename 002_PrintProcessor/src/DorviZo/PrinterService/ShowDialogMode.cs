/*
 * Defines three named modes for showing dialogs: Modal, None and Mdi.
 */
namespace DorviZo.PrinterService
{
    internal enum ShowDialogMode
    {
        Modal,
        None,
        Mdi
    }
}
