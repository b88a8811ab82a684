using System.ComponentModel;

namespace ElleTix.Sys
{
    /// <summary>A save that a handler may cancel; Sender tells which button asked for it.</summary>
    public class SaveCancelEventArgs : CancelEventArgs
    {
        public SenderType Sender;

        public SaveCancelEventArgs() { }
        public SaveCancelEventArgs(SenderType sender) { Sender = sender; }
    }
}
