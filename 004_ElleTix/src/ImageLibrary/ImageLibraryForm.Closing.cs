using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElleTix.Sys;

namespace ImageLibrary
{
    internal class ImageLibraryForm : No1Form
	{
		/// <summary>
		/// Starts hidden and disabled, and is the form's AcceptButton; a caller that wants a picked
		/// icon must make it visible.
		/// </summary>
		internal Button SelectButton;

		/// <summary>
		/// Gives an empty string when nothing is selected.
		/// </summary>
		public string SelectedImageName => (lvImage.SelectedItems.Count == 0) ? "" : (lvImage.SelectedItems[0].Tag as DbMapping.SIMAGERow).ID;

		#region UI

        private void ImageLibraryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                ElleTix.Sys.Config.PWypy56VBvv();
            }
        }
		#endregion
    }
}
