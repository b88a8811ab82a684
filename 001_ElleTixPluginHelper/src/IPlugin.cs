/*
 * Declares the contract each plugin implements: identity, version and load-order metadata,
 * lifecycle calls that receive the host's IMain, optional About, Options and Register actions,
 * data exchange and reminder entries.
 */
using System;
using System.Collections.Generic;

namespace ElleTix.PluginHelper
{
    public delegate void VoidEventHandler();

    /// <summary>
    /// Each value is a distinct power of two, so values can be combined bitwise.
    /// </summary>
    public enum PluginState
    {
        None = 1,
        About = 2,
        Options = 4,
        Register = 8
    }

    public interface IPlugin
    {
        string PluginName { get; }
        string Description { get; }
        string ModuleName { get; }
        int Version { get; }
        string VersionStr { get; }
        void Connect(IMain MainForm);
        void Load();
        void Init();
        void Disconnect();
        string PluginStatus { get; }
        string RegisteredTo { get; }
        PluginState GetState();
        void About();
        void Options();
        void Register();
        string Guid { get; }
        int LoadOrder { get; }
        bool IsSystem { get; }
        void SendData(CrossDataObject obj);
        List<ReminderObject> Reminder();
    }
}
