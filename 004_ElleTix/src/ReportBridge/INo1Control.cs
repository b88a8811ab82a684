/*
 * Declares an editor control with an object EditValue and a change event, a LockEvent flag, an
 * IsEmpty check, read-only switching, focus, random input and a back colour setter.
 */
using System.Drawing;

namespace ElleTix.Sys
{
    public interface INo1Control
    {
        event No1ControlChangedHandler OnEditValueChanged;
        object EditValue { get; set; }
        bool LockEvent { get; set; }
        bool IsEmpty { get; }
        void SetReadOnly();
        void ResetReadOnly();
        void ActiveInput();
        void InputRandomData();
        void SetBackColor(Color c);
    }
}
