/*
 * Keeps process-wide registries in three static hashtables: named message boxes, the response
 * saved for each box name, and the default caption for each MessageBoxExButtons value. The static
 * constructor fills the caption table before any member runs. Boxes are created and named through
 * CreateMessageBox, then looked up or disposed by name. A box's response is stored with SetValue
 * and read back with GetValue, both keyed by the box's Name, so only named boxes take part.
 */
#define DEBUG
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Xml.Serialization;

using System.Runtime.CompilerServices;

namespace MessageBoxExSupport
{
    /// <summary>
    /// Keeps track of the named message boxes, the responses saved for them
    /// and the default labels of the buttons.
    /// </summary>
    internal class MessageBoxExRegistry
	{
        /// <summary>
        /// Maps a box name to its MessageBoxExItem; only boxes created with a non-null name are
        /// entered.
        /// </summary>
        private static Hashtable messageBoxes;
        /// <summary>
        /// Maps a box name to the last value passed to SetValue; RemoveMessageBox does not touch
        /// it, so a saved value outlives its box and is returned for a later box of the same name.
        /// </summary>
        private static Hashtable savedValues;
        /// <summary>
        /// Maps the string form of each MessageBoxExButtons value to its caption, read by
        /// GetButtonLabel.
        /// </summary>
        private static Hashtable defaultButtonSets;

        /// <summary>
        /// Runs once, before the first use of the class, and builds all three tables; the caption
        /// table gets the same seven entries whether or not the try block throws, so GetButtonLabel
        /// never finds it empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MessageBoxExRegistry()
		{
            messageBoxes = new Hashtable();
            savedValues = new Hashtable();
            defaultButtonSets = new Hashtable();
            try
            {
                Assembly assembly = typeof(MessageBoxExRegistry).Assembly;

                String[] allNames = assembly.GetManifestResourceNames();
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Ok)).ToString()] = "Ok";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Cancel)).ToString()] = "Cancel";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Yes)).ToString()] = "Yes";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.No)).ToString()] = "No";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Abort)).ToString()] = "Abort";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Retry)).ToString()] = "Retry";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Ignore)).ToString()] = "Ignore";
            }
            catch (Exception ex)
            {
                // DEBUG is defined at the top of the file, so this assertion is compiled in and
                // reports the exception before the captions are written.
                Debug.Assert(false, "Unable to load resources for MessageBoxEx", ex.ToString());
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Ok)).ToString()] = "Ok";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Cancel)).ToString()] = "Cancel";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Yes)).ToString()] = "Yes";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.No)).ToString()] = "No";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Abort)).ToString()] = "Abort";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Retry)).ToString()] = "Retry";
                ((Hashtable)defaultButtonSets)[((ElleTix.Sys.MessageBoxExButtons.Ignore)).ToString()] = "Ignore";
            }

        }
        /// <summary>
        /// Creates a new message box and registers it under its name
        /// </summary>
        /// <param name="name">The name of the message box; a message box
        /// without a name is not registered</param>
        /// <returns>The new message box</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MessageBoxEx.MessageBoxExItem CreateMessageBox(object name)
		{
            // A null name skips the duplicate check; for example, CreateMessageBox("Confirm")
            // throws on its second call, while repeated null names each get a fresh box that is
            // not registered.
            if (name != null && messageBoxes.ContainsKey(name))
            {
                throw new ArgumentException(String.Format("A MessageBox with the name {0} already exists.", name), "name");
            }

            MessageBoxEx.MessageBoxExItem messageBox = new MessageBoxEx.MessageBoxExItem();
            // The cast needs a string or null; any other type throws InvalidCastException here,
            // after the duplicate check has run.
            messageBox.Name = (string)name;
            if (messageBox.Name != null)
            {
                messageBoxes[name] = messageBox;
            }

            return messageBox;
		}
        /// <summary>
        /// Retrieves a registered message box
        /// </summary>
        /// <param name="name">The name of the message box</param>
        /// <returns>The message box or null if not found</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MessageBoxEx.MessageBoxExItem GetMessageBox(object name)
        {
            MessageBoxEx.MessageBoxExItem messageBox;
            // A missing name gives null instead of throwing.
            if (!messageBoxes.Contains(name))
            {
                messageBox = null;
            }
            else
            {
                messageBox = messageBoxes[name] as MessageBoxEx.MessageBoxExItem;
            }

            return messageBox;
        }
        /// <summary>
        /// Disposes a registered message box and removes it from memory
        /// </summary>
        /// <param name="name">The name of the message box to delete</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveMessageBox(object name)
		{
            if (name != null && messageBoxes.Contains(name))
            {
                MessageBoxEx.MessageBoxExItem messageBox = messageBoxes[name] as MessageBoxEx.MessageBoxExItem;
                // The box is disposed before its entry is removed; a null or unknown name does
                // nothing.
                messageBox.Dispose();
                messageBoxes.Remove(name);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintMessageBox(object name)
		{
			throw new NotImplementedException( "This feature has not yet been implemented");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExportMessageBox(object name)
		{
			throw new NotImplementedException( "This feature has not yet been implemented");
		}

        /// <summary>
        /// Removes the response saved for a message box
        /// </summary>
        /// <param name="name">The name of the message box</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveValue(object name)
		{
            // Only the saved response is dropped; a registered box of that name stays.
            if (name != null && savedValues.ContainsKey(name))
            {
                savedValues.Remove(name);
            }
        }

        /// <summary>
        /// Removes all saved responses
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearValues()
		{
			// Registered boxes and button captions are kept; only responses are cleared.
			savedValues.Clear();
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValue(object messageBox, object value)
		{
            // The argument must be a MessageBoxExItem or the cast throws; the value of an unnamed
            // box is dropped without error.
            MessageBoxEx.MessageBoxExItem item = (MessageBoxEx.MessageBoxExItem)messageBox;
            if (item.Name != null)
            {
                savedValues[item.Name] = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetValue(object messageBox)
		{
            MessageBoxEx.MessageBoxExItem item = (MessageBoxEx.MessageBoxExItem)messageBox;
            // Returns the stored object's ToString form, so a saved value of 5 comes back as "5";
            // unnamed boxes and names with nothing saved give null.
            string name = (string)item.Name;
            if (name == null || !savedValues.ContainsKey(name))
            {
                return null;
            }

			return savedValues[item.Name].ToString();
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetButtonLabel(object key)
		{
            String strCol=null;
            // Valid keys are the ToString forms written in the static constructor; any other key
            // gives null.
            if (!defaultButtonSets.ContainsKey(key))
            {
                strCol = null;
            }
            else
            {
                strCol = (string)defaultButtonSets[key];
            }

            return strCol;
		}
    }
}
