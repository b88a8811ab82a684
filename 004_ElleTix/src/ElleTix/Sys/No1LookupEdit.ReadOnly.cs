/*
 * Adds a read-only switch to the lookup edit control and changes the window style it is created
 * with.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ElleTix.Utils;

namespace ElleTix.Sys
{
	public partial class No1LookupEdit : UserControl, INo1Control, ISupportInitialize, IRefreshable
	{
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// Clears the style bits that are zero in this mask and keeps the base class's
				// other bits.
				createParams.Style &= -4235265;
				return createParams;
			}
		}

		public bool ReadOnly
		{
			get
			{
				return this.readOnlyValue;
			}
			set
			{
				// Repeated sets with an unchanged value skip the inner text box.
				if (value != this.readOnlyValue)
				{
					this.readOnlyValue = value;
					this.txbTextList.ReadOnly = value;
				}
			}
		}
	}
}
