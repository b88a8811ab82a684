using System.Windows.Forms;
using System.Reflection;

namespace MdiWorkspace
{
	internal partial class MdiHostPanel : ComponentFactory.Krypton.Toolkit.KryptonPanel
	{

		public MdiHostPanel()
		{
			// The client must exist before InitializeComponent so it is available when the panel's
			// controls are set up.
			mdiClient = new MdiClient();
			InitializeComponent();
			Controls.Add(mdiClient);
		}

		public Form GetHostForm()
		{
			if (hostForm == null)
			{
				hostForm = new Form();
				hostForm.FormBorderStyle = FormBorderStyle.None;
				// Reflection writes the private MDI client field, so this form's MDI children are
				// placed in the panel's client instead of a client of its own.
				FieldInfo field = typeof(Form).GetField("ctlClient", BindingFlags.Instance | BindingFlags.NonPublic);
				if (field != null)
					field.SetValue(hostForm, mdiClient);
				else
				{
					// Mono's forms have no such field, and its MDI client must sit in the form that
					// owns its children: the form itself, an MDI container shown as a child
					// control, takes the client's place in the panel.
					Controls.Remove(mdiClient);
					hostForm.TopLevel = false;
					hostForm.IsMdiContainer = true;
					hostForm.Dock = DockStyle.Fill;
					Controls.Add(hostForm);
					hostForm.Show();
				}
			}
			return hostForm;
		}

		private Form hostForm;
		private MdiClient mdiClient;
	}
}
