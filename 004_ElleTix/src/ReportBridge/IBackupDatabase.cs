/*
 * Declares a backup dialog that raises save-file and start events, holds a file name, and takes
 * messages and a finish call.
 */
using System;

namespace ElleTix.Sys
{
    public interface IBackupDatabase
    {
        event EventHandler OnSaveFile;
        event EventHandler OnStart;
        void OnFinish();
        void OnMessage(string message);
        string GetBackupFileName();
        void SetBackupFileName(string fileName);
    }
}
