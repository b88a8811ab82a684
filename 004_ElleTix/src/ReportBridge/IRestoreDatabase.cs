/*
 * Declares a restore dialog that raises file-selection and start events, holds separate backup and
 * restore file names through getter and setter pairs, and takes messages and a finish call.
 */
using System;

namespace ElleTix.Sys
{
    public interface IRestoreDatabase
    {
        event EventHandler OnSelectRestoreFile;
        event EventHandler OnSelectBackupFile;
        event EventHandler OnStart;
        void OnFinish();
        void OnMessage(string message);
        string GetBackupFileName();
        void SetBackupFileName(string fileName);
        string GetRestoreFileName();
        void SetRestoreFileName(string fileName);
    }
}
