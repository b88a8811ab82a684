/*
 * Full-screen on-screen keyboard dialog that builds a text value from either the TSKeyBoard
 * buttons or the physical keyboard and closes with OK or Cancel. Physical keys are caught in
 * ProcessKeyPreview and translated by TrappedKeyDown. Both routes end in SetText or DoBackspace,
 * which update the private value and the label together, masking the label with '*' in password
 * mode. DoOkAndCloseForm refuses an empty entry unless allowEmpty is set and shows the warning
 * picture instead; callers read InputValue after the dialog returns.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ElleTix.Sys.Ts
{
  public class KeyBoard : Form
  {
    AutoSizeHelper autoSize;
    private bool allowEmpty;
    private TSKeyBoard board;
    private TSLabel lblValue;
    private TSLabel lblTieuDe;
    private System.Windows.Forms.PictureBox ptWarning;
    private System.ComponentModel.IContainer components = null;

    [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private static extern bool PeekMessage([In, Out] ref MSG msg, System.Runtime.InteropServices.HandleRef hwnd, int msgMin, int msgMax, int remove);

    private bool password = false;
    private string value = "";
    public KeyBoard(string Title, bool password, bool allowEmpty)
    {
      InitializeComponent();
      lblTieuDe.Text = Title;
      this.allowEmpty = allowEmpty;
      this.password = password;
      // The form is sized to the primary screen before DoResize so the helper scales the designer
      // layout to that size; the warning icon is then placed relative to the resized value label.
      autoSize = new AutoSizeHelper(this,board.Left);
      Size = Screen.PrimaryScreen.Bounds.Size;
      autoSize.DoResize();
      ptWarning.Top = lblValue.Top+(lblValue.Height/2 - 23);
      ptWarning.Left = lblValue.Left + 17;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      Focus();
    }
    protected override bool ProcessKeyPreview(ref Message m)
    {
      KeyEventArgs e = null;
      // Messages 258, 262 and 0x286 go straight to the base; only the remaining key messages
      // become KeyEventArgs, with WParam taken as the key code and the current modifier keys
      // added.
      if (((m.Msg != 258) && (m.Msg != 262)) && (m.Msg != 0x286))
      {
        e = new KeyEventArgs(((Keys)(int)((long)m.WParam)) | ModifierKeys);
        if ((m.Msg == 0x100) || (m.Msg == 260))
        {
          this.TrappedKeyDown(e);
        }
        if (e.SuppressKeyPress)
        {
          // When SuppressKeyPress is set, queued messages of these codes are discarded so the base
          // never sees them; 0x102 and 0x106 are the same codes as 258 and 262 above.
          this.RemovePendingMessages(0x102, 0x102);
          this.RemovePendingMessages(0x106, 0x106);
          this.RemovePendingMessages(0x286, 0x286);
        }
        if (e.Handled)
        {
          return e.Handled;
        }
      }
      return base.ProcessKeyPreview(ref m);
    }
    private void RemovePendingMessages(int msgMin, int msgMax)
    {
      if (!this.IsDisposed)
      {
        MSG msg = new MSG();
        IntPtr hWnd = this.Handle;
        // PeekMessage is called with the remove flag until nothing in the range is left, so the
        // loop body is empty.
        while (PeekMessage(ref msg, new HandleRef(this, hWnd), msgMin, msgMax, 1))
        {
        }
      }
    }

    private void TrappedKeyDown(KeyEventArgs e)
    {
      if(e.KeyCode==Keys.V && e.Control)
      {
        try
        {
          if (Clipboard.ContainsText())
          {
            // Ctrl+V pastes clipboard text with line breaks and tabs stripped, only when it is
            // shorter than 200 characters; clipboard failures are ignored.
            string s = Clipboard.GetText().Replace("\r", "").Replace("\n", "").Replace("\t", "");
            if (s.Length < 200)
              SetText(s);
          }
        }
        catch { }
      }
      else if (e.KeyCode == Keys.Escape)
      {
        Close();
      }
      else if (e.KeyCode == Keys.Enter)
      {
        DoOkAndCloseForm();
      }
      else if (!e.Control && !e.Alt)
      {
        if (e.KeyCode == Keys.Back)
        {
          this.DoBackspace();
        }
        else
        {
          // Letter key codes equal the upper-case ASCII letters, so Shift chooses between the code
          // itself and its lower-case form; digits map directly, a few other key values map to
          // fixed symbols, and all other keys are ignored.
          char CH = (char)e.KeyValue;
          if (CH >= 'A' && CH <= 'Z')
          {
            if (e.Shift)
              SetText(CH.ToString());
            else
              SetText(CH.ToString().ToLower());
          }
          else if (CH >= '0' && CH <= '9')
          {
            SetText(CH.ToString());
          }
          else if (e.KeyValue == 189)
          {
            SetText("-");
          }
          else if (e.KeyValue == 32)
          {
            SetText(" ");
          }
          else if (e.KeyValue == 190)
          {
            SetText(".");
          }
          else if (e.KeyValue == 186)
          {
            SetText(";");
          }
          else if (e.KeyValue == 187)
          {
            SetText("=");
          }
        }
      }
    }    
    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams cp = base.CreateParams;
        cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
        return cp;
      }
    }
    private void board_OnOkButtonClicked(object sender, EventArgs e)
    {
      DoOkAndCloseForm();
    }
    private void DoOkAndCloseForm()
    {
      // Whitespace-only input counts as empty; setting DialogResult to OK ends the dialog when it
      // was opened with ShowDialog.
      if (!allowEmpty && lblValue.Text.Trim().Length == 0)
      {
        ptWarning.Visible = true;
        return;
      }
      DialogResult = DialogResult.OK;
    }
    public string InputValue
    {
      get { return value; }
      set
      {
        this.value = value;
        // The label gets one '*' per character in password mode, so label and value have equal
        // lengths and DoBackspace can trim one character from each.
        lblValue.Text = (password && value != null) ? new string('*', value.Length) : value;
      }
    }

    private void board_OnCancelButtonClicked(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void board_OnButtonPressed(string text)
    {
      if (text == "Back")
      {
        DoBackspace();
        return;
      }
      SetText(text);
    }
    private void DoBackspace()
    {
      if (lblValue.Text.Length > 0)
      {
        string st = lblValue.Text.Substring(0, lblValue.Text.Length - 1);
        lblValue.Text = st;
        value = value.Substring(0, value.Length - 1);
      }
      ptWarning.Visible = false;
    }
    private void SetText(string text)
    {
      if (password)
      {
        for (int i = 0; i < text.Length; i++)
          lblValue.Text += "*";
      }
      else
      {
        lblValue.Text +=text;
      }
      value += text;
      ptWarning.Visible = false;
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
      this.ptWarning = new System.Windows.Forms.PictureBox();
      this.lblTieuDe = new TSLabel();
      this.board = new TSKeyBoard();
      this.lblValue = new TSLabel();
      ((System.ComponentModel.ISupportInitialize)(this.ptWarning)).BeginInit();
      this.SuspendLayout();
      // ptWarning
      this.ptWarning.BackColor = System.Drawing.Color.White;
      this.ptWarning.Image = Properties.Resources.warning;
      this.ptWarning.Location = new System.Drawing.Point(21, 112);
      this.ptWarning.Name = "ptWarning";
      this.ptWarning.Size = new System.Drawing.Size(46, 46);
      this.ptWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.ptWarning.TabIndex = 3;
      this.ptWarning.TabStop = false;
      this.ptWarning.Visible = false;
      // lblTieuDe
      this.lblTieuDe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(135)))), ((int)(((byte)(162)))));
      this.lblTieuDe.BorderColor = System.Drawing.Color.White;
      this.lblTieuDe.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTieuDe.ForeColor = System.Drawing.Color.White;
      this.lblTieuDe.Location = new System.Drawing.Point(4, 4);
      this.lblTieuDe.Name = "lblTieuDe";
      this.lblTieuDe.ParentColor = System.Drawing.Color.Transparent;
      this.lblTieuDe.Round = true;
      this.lblTieuDe.Size = new System.Drawing.Size(792, 68);
      this.lblTieuDe.TabIndex = 2;
      this.lblTieuDe.Text = "TIÊU ĐỀ";
      this.lblTieuDe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // board
      this.board.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(135)))), ((int)(((byte)(162)))));
      this.board.Location = new System.Drawing.Point(4, 190);
      this.board.Name = "board";
      this.board.Size = new System.Drawing.Size(793, 406);
      this.board.TabIndex = 0;
      this.board.OnButtonPressed += new TSKeyBoard.OnButtonPressedHandler(this.board_OnButtonPressed);
      this.board.OnOkButtonClicked += new System.EventHandler(this.board_OnOkButtonClicked);
      this.board.OnCancelButtonClicked += new System.EventHandler(this.board_OnCancelButtonClicked);
      // lblValue
      this.lblValue.BackColor = System.Drawing.Color.White;
      this.lblValue.BorderColor = System.Drawing.Color.White;
      this.lblValue.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblValue.ForeColor = System.Drawing.Color.Black;
      this.lblValue.Location = new System.Drawing.Point(4, 78);
      this.lblValue.Name = "lblValue";
      this.lblValue.ParentColor = System.Drawing.Color.Transparent;
      this.lblValue.Round = true;
      this.lblValue.Size = new System.Drawing.Size(792, 106);
      this.lblValue.TabIndex = 1;
      this.lblValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // KeyBoard
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(65)))), ((int)(((byte)(85)))));
      this.ClientSize = new System.Drawing.Size(800, 600);
      this.Controls.Add(this.ptWarning);
      this.Controls.Add(this.lblTieuDe);
      this.Controls.Add(this.board);
      this.Controls.Add(this.lblValue);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "KeyBoard";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "KeyBoard";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      ((System.ComponentModel.ISupportInitialize)(this.ptWarning)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
