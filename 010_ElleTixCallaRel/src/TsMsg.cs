/*
 * Static helpers that show a modal TsMessageBox, choosing the header caption and icon by the kind
 * of message.
 */
using System.Windows.Forms;

namespace ElleTix.Sys.Ts
{
  public class TsMsg
  {
    public static void ShowInfo(string message)
    {
      TsMessageBox frm = new TsMessageBox();
      // The single-button variants hide Cancel and move OK into its place.
      frm.btnCancel.Visible = false;
      frm.btnOK.Left = frm.btnCancel.Left;
      frm.lblMessage.Text = message;
      frm.lblHeader.Text = "THÔNG TIN";
      frm.IconIndex = frm.ID_INFO;
      frm.ShowDialog();
    }
    public static void ShowWarning(string message)
    {
      TsMessageBox frm = new TsMessageBox();
      frm.btnCancel.Visible = false;
      frm.btnOK.Left = frm.btnCancel.Left;
      frm.lblMessage.Text = message;
      frm.lblHeader.Text = "CẢNH BÁO";
      frm.IconIndex = frm.ID_WARNING;
      frm.ShowDialog();
    }
    public static void ShowError(string message)
    {
      TsMessageBox frm = new TsMessageBox();
      frm.btnCancel.Visible = false;
      frm.btnOK.Left = frm.btnCancel.Left;
      frm.lblMessage.Text = message;
      frm.lblHeader.Text = "LỖI";
      frm.IconIndex = frm.ID_ERROR;
      frm.ShowDialog();
    }


    public static DialogResult ShowConfirm(string question)
    {
      TsMessageBox frm = new TsMessageBox();
      frm.btnOK.Text = "YES";
      frm.btnCancel.Text = "NO";
      frm.lblMessage.Text = question;
      frm.lblHeader.Text = "XÁC NHẬN";
      frm.IconIndex = frm.ID_QUESTION;
      DialogResult rs = frm.ShowDialog();
      // Both buttons stay visible with new labels; an OK result becomes Yes, and any other way of
      // closing the box reads as No.
      return rs == DialogResult.OK ? DialogResult.Yes : DialogResult.No;
    }
  }
}
