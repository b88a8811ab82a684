/*
 * Builds and runs a borderless popup that shows a tree of menu entries with OK and Cancel buttons
 * and a link label, and hides itself on Cancel or as soon as it loses activation. The static
 * constructor and the instance constructor each call into Bootstrap before anything else runs.
 * InitializeComponent then lays out the controls, taking their names and captions from StringTable
 * by number. Each property change and event hookup goes through a small static helper that casts
 * an object parameter to the WinForms type it needs, so a wrong argument type fails with
 * InvalidCastException inside that helper.
 */
using ElleTix.Sys;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NavigationUi
{
	/// <summary>
	/// Its own handlers hide the form rather than close it, so one instance keeps its tree and
	/// settings and can be shown again.
	/// </summary>
	internal class NavigationForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NavigationForm()
		{
			// Runs before InitializeComponent, so the bootstrap step is finished before the first
			// StringTable lookup for control text.
			InitializeRuntime();
			// components is private, the class is not partial, and this is its only assignment, so
			// Dispose never takes its own branch and disposal is left to the base class.
			this.components = null;
			this.InitializeComponent();
		}

		/// <summary>
		/// A static constructor runs once, before the first instance is built, so Initialize always
		/// precedes the Warmup call in the instance constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static NavigationForm()
		{
			InitializeStaticResources();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetShowCheckBoxes()
		{
			// Reads TreeView.CheckBoxes directly and caches no flag of its own, so the result
			// always matches the tree.
			return GetTreeCheckBoxes(this.menuTree);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetShowCheckBoxes(bool value)
		{
			// While this is on, menuTree_BeforeCheck sees each checkbox change before it is
			// applied.
			SetTreeCheckBoxes(this.menuTree, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetTitle()
		{
			// title is stored as object, so this returns null until SetTitle is called.
			return (string)this.title;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetTitle(string value)
		{
			// Only stores the value and leaves the form's caption Text unchanged.
			this.title = value;
		}

		protected override CreateParams CreateParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Starting from base.CreateParams keeps the styles WinForms computed. The OR adds
				// one extended bit without clearing any other, so clicking the popup does not make
				// it the foreground window.
				CreateParams createParams = base.CreateParams;
				// WS_EX_NOACTIVATE
				SetExStyle(createParams, GetExStyle(createParams) | 0x08000000);
				return createParams;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// disposing is false when called from the finalizer, and then managed members must not
			// be touched; base.Dispose still runs in both cases.
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The panel fills the form and holds all four controls. Its left padding of 27 and the
		/// tree's x of 30 leave a strip free on the left. OK spans 184 to 252 and Cancel 254 to 322
		/// in the 326-wide client, and both are anchored bottom-right, so they keep a 4 px right
		/// margin as the form resizes. Layout is suspended on the panel and the form first, then
		/// resumed without layout, and one explicit PerformLayout on the panel arranges everything
		/// once after all properties are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.linkLabel = new LinkLabel();
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.menuTree = new TreeView();
			this.menuPanel = new No1MenuPanel();
			SuspendPanelLayout(this.menuPanel);
			SuspendFormLayout(this);

			SetAnchor(this.linkLabel, AnchorStyles.Bottom | AnchorStyles.Left);
			SetAutoSize(this.linkLabel, true);
			SetLocation(this.linkLabel, new Point(40, 288));
			SetControlName(this.linkLabel, LookupString(81112));
			SetSize(this.linkLabel, new Size(56, 13));
			SetTabIndex(this.linkLabel, 4);
			SetLabelTabStop(this.linkLabel, true);
			SetText(this.linkLabel, LookupString(44280));

			SetAnchor(this.cancelButton, AnchorStyles.Bottom | AnchorStyles.Right);
			SetDialogResult(this.cancelButton, DialogResult.Cancel);
			SetLocation(this.cancelButton, new Point(254, 283));
			SetControlName(this.cancelButton, LookupString(2766));
			SetSize(this.cancelButton, new Size(68, 23));
			SetTabIndex(this.cancelButton, 3);
			SetText(this.cancelButton, LookupString(1450));
			SetUseVisualStyleBackColor(this.cancelButton, true);
			AddClickHandler(this.cancelButton, new EventHandler(this.cancelButton_Click));

			SetAnchor(this.okButton, AnchorStyles.Bottom | AnchorStyles.Right);
			SetLocation(this.okButton, new Point(184, 283));
			SetControlName(this.okButton, LookupString(17310));
			SetSize(this.okButton, new Size(68, 23));
			SetTabIndex(this.okButton, 2);
			SetText(this.okButton, LookupString(17324));
			SetUseVisualStyleBackColor(this.okButton, true);

			SetAnchor(this.menuTree, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			SetBorderStyle(this.menuTree, BorderStyle.None);
			SetLocation(this.menuTree, new Point(30, 4));
			SetControlName(this.menuTree, LookupString(2862));
			SetSize(this.menuTree, new Size(293, 273));
			SetTabIndex(this.menuTree, 1);
			AddBeforeCheckHandler(this.menuTree, new TreeViewCancelEventHandler(this.menuTree_BeforeCheck));

			SetBackColor(this.menuPanel, MakeColor(250, 250, 250));
			AddControl(GetControls(this.menuPanel), this.cancelButton);
			AddControl(GetControls(this.menuPanel), this.menuTree);
			AddControl(GetControls(this.menuPanel), this.okButton);
			AddControl(GetControls(this.menuPanel), this.linkLabel);
			SetDock(this.menuPanel, DockStyle.Fill);
			SetLocation(this.menuPanel, new Point(0, 0));
			SetControlName(this.menuPanel, LookupString(16816));
			SetPadding(this.menuPanel, new Padding(27, 1, 1, 3));
			SetSize(this.menuPanel, new Size(326, 312));
			SetTabIndex(this.menuPanel, 5);

			SetAcceptButton(this, this.okButton);
			SetAutoScaleDimensions(this, new SizeF(6f, 13f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetCancelButton(this, this.cancelButton);
			SetClientSize(this, new Size(326, 312));
			AddControl(GetFormControls(this), this.menuPanel);
			SetFormBorderStyle(this, FormBorderStyle.None);
			SetFormName(this, LookupString(81136));
			SetShowIcon(this, false);
			SetShowInTaskbar(this, false);
			SetStartPosition(this, FormStartPosition.Manual);
			SetText(this, LookupString(81136));
			AddDeactivateHandler(this, new EventHandler(this.NavigationForm_Deactivate));
			ResumeControlLayout(this.menuPanel, false);
			PerformControlLayout(this.menuPanel);
			ResumeFormLayout(this, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Hide makes the form invisible without disposing it. Pressing Escape also ends up
			// here, because Cancel is the form's CancelButton.
			HideControl(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NavigationForm_Deactivate(object sender, EventArgs e)
		{
			// Clicking anywhere outside deactivates the form, which dismisses the popup just as
			// Cancel does.
			HideControl(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void menuTree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			Bootstrap.Bootstrapper.Warmup();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetTreeCheckBoxes(object obj)
		{
			return ((TreeView)obj).CheckBoxes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeCheckBoxes(object obj, bool value)
		{
			((TreeView)obj).CheckBoxes = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetExStyle(object obj)
		{
			return ((CreateParams)obj).ExStyle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExStyle(object obj, int value)
		{
			((CreateParams)obj).ExStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void HideControl(object obj)
		{
			((Control)obj).Hide();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object obj)
		{
			((IDisposable)obj).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendPanelLayout(object obj)
		{
			((Control)obj).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendFormLayout(object obj)
		{
			((Control)obj).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object obj, AnchorStyles value)
		{
			((Control)obj).Anchor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object obj, bool value)
		{
			((Control)obj).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object obj, Point value)
		{
			((Control)obj).Location = value;
		}

		/// <summary>
		/// Returns object. SetText and SetControlName cast the result to string, so an entry that
		/// is not a string would throw in those helpers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int id)
		{
			return StringTable.GetString(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object obj, object value)
		{
			((Control)obj).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object obj, Size value)
		{
			((Control)obj).Size = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object obj, int value)
		{
			((Control)obj).TabIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTabStop(object obj, bool value)
		{
			((Label)obj).TabStop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object obj, object value)
		{
			((Control)obj).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object obj, DialogResult value)
		{
			((Button)obj).DialogResult = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object obj, bool value)
		{
			((ButtonBase)obj).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object obj, object value)
		{
			((Control)obj).Click += (EventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object obj, BorderStyle value)
		{
			((TreeView)obj).BorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddBeforeCheckHandler(object obj, object value)
		{
			((TreeView)obj).BeforeCheck += (TreeViewCancelEventHandler)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColor(int red, int green, int blue)
		{
			// The three-argument overload fixes alpha at 255. Each channel must lie in 0 to 255 or
			// it throws ArgumentException; 250, 250, 250 gives the panel's near-white background.
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object obj, Color value)
		{
			((Control)obj).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object obj)
		{
			return ((Control)obj).Controls;
		}

		/// <summary>
		/// Adding a control to a collection makes the owner its parent, and the order of additions
		/// sets the z-order, with the first one added on top.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object obj, object value)
		{
			((Control.ControlCollection)obj).Add((Control)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object obj, DockStyle value)
		{
			((Control)obj).Dock = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object obj, Padding value)
		{
			((Control)obj).Padding = value;
		}

		/// <summary>
		/// AcceptButton makes Enter perform a click on the given button.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAcceptButton(object obj, object value)
		{
			((Form)obj).AcceptButton = (IButtonControl)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object obj, SizeF value)
		{
			((ContainerControl)obj).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object obj, AutoScaleMode value)
		{
			((ContainerControl)obj).AutoScaleMode = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCancelButton(object obj, object value)
		{
			((Form)obj).CancelButton = (IButtonControl)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object obj, Size value)
		{
			((Form)obj).ClientSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object obj)
		{
			return ((Control)obj).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object obj, FormBorderStyle value)
		{
			((Form)obj).FormBorderStyle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object obj, object value)
		{
			((Control)obj).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object obj, bool value)
		{
			((Form)obj).ShowIcon = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowInTaskbar(object obj, bool value)
		{
			((Form)obj).ShowInTaskbar = value;
		}

		/// <summary>
		/// With Manual the form opens at whatever Location the caller sets and ignores the default
		/// Windows placement.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object obj, FormStartPosition value)
		{
			((Form)obj).StartPosition = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDeactivateHandler(object obj, object value)
		{
			((Form)obj).Deactivate += (EventHandler)value;
		}

		/// <summary>
		/// Passing false defers arranging the controls, which is why PerformControlLayout follows
		/// for the panel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object obj, bool performLayout)
		{
			((Control)obj).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object obj)
		{
			((Control)obj).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object obj, bool performLayout)
		{
			((Control)obj).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeStaticResources()
		{
			Bootstrap.Bootstrapper.Initialize();
		}

		private object title;

		private object components;

		/// <summary>
		/// Internal, so other types in the assembly can fill in the nodes before the form is shown.
		/// </summary>
		internal TreeView menuTree;

		private Button cancelButton;

		internal Button okButton;

		internal LinkLabel linkLabel;

		private No1MenuPanel menuPanel;
	}
}
