/*
 * Masked text box with a picker button that edits either a date (dd/MM/yyyy) or a time (HH:mm),
 * exposing the parsed result through EditValue as a DateTime or null. Typing only sets wasChanged;
 * the check happens on Leave, which either rejects unparsable text and restores lastVal or raises
 * OnEditValueChanged when the text differs from lastVal. The button opens a DateSelector or
 * TimeSelector whose accepted value is pushed back through EditValue. lastVal holds the last text
 * reported to listeners, and LockEvent suppresses notifications.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
	public partial class TSDatePicker : UserControl, INo1Control
	{
    private string NULL_STRING;
    private string lastVal;
    internal bool wasChanged;
    private No1ControlChangedHandler f;
    private bool lockEvent;

    private string format = "dd/MM/yyyy";
    private bool showTime = false;

    private System.Windows.Forms.MaskedTextBox txtDate;
    private TSButton btnSelect;
    private System.ComponentModel.IContainer components = null;
   
    public TSDatePicker()
		{
			InitializeComponent();
      txtDate.ValidatingType = typeof(DateTime);
      txtDate.Culture = new CultureInfo("en-Us");
      wasChanged = false;
      NULL_STRING = "__/__/____";
      lastVal = NULL_STRING;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [DefaultValue(false)]
    public bool ShowTime
    {
      get { return showTime; }
      set
      {
        showTime = value;
        btnSelect.Icon = value ? Properties.Resources._1294822805_clock : Properties.Resources._1294820141_001_44;
        SetFormat();
      }
    }
    private void SetFormat()
    {
      // Switching mode replaces format, mask and the empty-text marker together, then re-renders
      // lastValue in the new format, so a value set earlier survives a change of ShowTime.
      if (showTime)
      {

        format = "HH:mm";
        txtDate.Mask = "00:00";
        NULL_STRING = "  :";
        lastVal = NULL_STRING;
      }
      else
      {
        format = "dd/MM/yyyy";
        NULL_STRING = "  /  /";
        lastVal = NULL_STRING;
        txtDate.Mask = "00/00/0000";
      }
      if (lastValue == null || lastValue == System.DBNull.Value)
        txtDate.Text = NULL_STRING;
      else
        txtDate.Text = ((DateTime)lastValue).ToString(format, new CultureInfo("en-Us"));
      lastVal = txtDate.Text;
    }

    public event No1ControlChangedHandler OnEditValueChanged
    {
      add
      {
        f = (No1ControlChangedHandler)Delegate.Combine(f, value);
      }
      remove
      {
        f = (No1ControlChangedHandler)Delegate.Remove(f, value);
      }
    }

    private object lastValue=null;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public object EditValue
		{
			get 
      {
        // Text equal to the empty marker means no value; any other text that does not match format
        // exactly, such as a partly filled date, also yields null.
        if (txtDate.Text == NULL_STRING)
          return null;
        else
        {
          try
          {
            return DateTime.ParseExact(txtDate.Text, format ,new CultureInfo("en-Us"));
          }
          catch { return null; }
        }
      }
      set
      {
        lastValue = value;
        if (value == null || value == System.DBNull.Value)
          txtDate.Text = NULL_STRING;
        else
          txtDate.Text = ((DateTime)value).ToString(format, new CultureInfo("en-Us"));
        // Setting the value in code also resets lastVal, so the next Leave sees no difference and
        // raises no change event.
        lastVal = txtDate.Text;
      }
		}

    private void txtDate_Leave(object sender, EventArgs e)
    {
      if (!wasChanged)
        return;
      // A null EditValue is accepted only when the text is one of the blank forms; otherwise an
      // error is shown and the previous text is restored.
      if (EditValue == null && !(txtDate.Text == "  /  /" || txtDate.Text=="  /  /       :"|| txtDate.Text=="  :"))
      {
        TsMsg.ShowError("Giá trị: ["+txtDate.Text.Replace("_","")+"] không phải là giá trị ngày tháng! Mời bạn nhập lại, định dạng dd/MM/yyyy");
        txtDate.Text = lastVal;
      }
      else
        if (lastVal != txtDate.Text)
        {
          RaiseEventChanged();
        }
    }
    private void RaiseEventChanged()
    {
      if (lockEvent)
        return;
      // Listeners get the freshly parsed EditValue; lastVal and wasChanged are then reset so the
      // same text is not reported twice. While LockEvent is set, nothing is reset either.
      if (f != null)
        f(this, EditValue);
      lastVal = txtDate.Text;
      wasChanged = false;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool LockEvent
    {
      get { return lockEvent; }
      set
      {
        lockEvent = value;
      }
    }

    private void txtDate_TextChanged(object sender, EventArgs e)
    {
      wasChanged = true;
    }

    private void txtDate_Enter(object sender, EventArgs e)
    {
      txtDate.SelectionStart = 0;
      txtDate.SelectAll();
      txtDate.Select();
    }

    private Form dropedForm;
    private void CreateForm()
    {
      // The popup form is reused until it is disposed, so the accept handler is attached once per
      // form instance.
      if (dropedForm != null && !dropedForm.IsDisposed)
        return;
      if (showTime)
      {
        dropedForm = new TimeSelector();
      }
      else
      {
        dropedForm = new DateSelector();
      }
      (dropedForm as ITsDialog).OnValueAccepted += new OnValueAcceptedHandler(dropedForm_OnValueAccepted);
    }

    private void dropedForm_OnValueAccepted(object Value)
    {
      // Setting EditValue overwrites lastVal, so the previous text is saved and put back first;
      // without that, the comparison below could never see a change.
      string prev = lastVal;
      EditValue = (dropedForm as ITsDialog).EditValue;
      lastVal = prev;
      if (lastVal != txtDate.Text)
        RaiseEventChanged();
    }
    private void btnSelect_Click(object sender, EventArgs e)
    {
      CreateForm();
      (dropedForm as ITsDialog).EditValue = EditValue;
      // The popup is placed just below this control in screen coordinates and shown modeless.
      dropedForm.Location = this.PointToScreen(new System.Drawing.Point(0, this.Height));
      dropedForm.Show();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.txtDate = new System.Windows.Forms.MaskedTextBox();
      this.btnSelect = new TSButton();
      this.SuspendLayout();
      // txtDate
      this.txtDate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtDate.Location = new System.Drawing.Point(0, 0);
      this.txtDate.Mask = "00/00/0000";
      this.txtDate.Name = "txtDate";
      this.txtDate.Size = new System.Drawing.Size(172, 31);
      this.txtDate.TabIndex = 1;
      this.txtDate.Enter += new System.EventHandler(this.txtDate_Enter);
      this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
      this.txtDate.Leave += new System.EventHandler(this.txtDate_Leave);
      // btnSelect
      this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.btnSelect.ForeColor = System.Drawing.Color.White;
      this.btnSelect.Icon = Properties.Resources._1294820141_001_44;
      this.btnSelect.IconAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.btnSelect.Image = null;
      this.btnSelect.Location = new System.Drawing.Point(141, 1);
      this.btnSelect.Name = "btnSelect";
      this.btnSelect.Size = new System.Drawing.Size(30, 29);
      this.btnSelect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.btnSelect.TabIndex = 2;
      this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
      // TSDatePicker
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnSelect);
      this.Controls.Add(this.txtDate);
      this.Name = "TSDatePicker";
      this.Size = new System.Drawing.Size(172, 31);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
	}
}
