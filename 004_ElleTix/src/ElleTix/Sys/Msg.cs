/*
 * Shows the framework's standard message boxes, each titled with the main window's title or, when
 * that is null or empty, with the product name; the yes/no variants return the button the user
 * pressed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElleTix.Sys
{
    /// <summary>
    /// The framework's message boxes, titled with the application title.
    /// </summary>
    public static partial class Msg
    {
        private static string Title
        {
            // The title is read again on every call, so a title set after the first box appears in
            // later boxes.
            get { return string.IsNullOrEmpty(MiraRix.MainFormTitle) ? Application.ProductName : MiraRix.MainFormTitle; }
        }
        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        public static void ShowInfo(string message)
        {
            MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static void ShowError(string message)
        {
            MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static DialogResult ShowYesNo(string message)
        {
            return MessageBox.Show(message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        /// <summary>The standard message box has no room for a picture, so the image is not shown.</summary>
        public static DialogResult ShowYesNo(string message, Image image)
        {
            return ShowYesNo(message);
        }
        public static DialogResult ShowYesNoCancel(string message)
        {
            // Closing the box with Escape or its close button returns Cancel, the same as pressing
            // Cancel.
            return MessageBox.Show(message, Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
    }
}
