using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using ElleTix.Sys;

namespace LicenseClient
{
    partial class LicenseForm
    {
        public LicenseForm(IRegister register)
        {
            registerObject = register;

            object[] guiObjects = register.GetGuiObjects();
            List<object> guiName = new List<object>();

            for (int i = 0; i < guiObjects.Length; i++)
            {
                guiName.Add(guiObjects[i]);
            }

            DecryptHandler handDecryptHandler = new DecryptHandler(ValidateEnteredKey);
            // The handler receives the register's GUI objects in their original order, with this
            // delegate appended as the last element.
            guiName.Add(handDecryptHandler);

            // These are fixed positions in the array from GetGuiObjects, so it must hold at least
            // 13 entries; a wrong type at a position leaves the field null.
            guiControl6 = guiObjects[6] as Control;
            btnGetMachineCode = guiObjects[7] as Control;
            txtServerInfo1 = guiObjects[2] as TextBox;
            txtServerInfo2 = guiObjects[3] as TextBox;
            txtMachineCode = guiObjects[4] as TextBox;
            txtKey = guiObjects[5] as TextBox;
            guiControl8 = guiObjects[8] as Control;
            guiLabel9 = guiObjects[9] as Label;
            guiLabel10 = guiObjects[10] as Label;
            guiTextBox11 = guiObjects[11] as TextBox;
            guiTextBox12 = guiObjects[12] as TextBox;

            object handler = MiraRix.GetObject("FFFF", "FFFE");
            if (handler != null)
            {
                EventHandler evEventHandler = handler as EventHandler;
                // The whole array is passed as the sender argument.
                evEventHandler.Invoke(guiName.ToArray(), null);
            }

            if (MiraRix.AgentEmail.Length == 0)
                MiraRix.LoadDealerInfo();

            // The dealer is pushed to the register only when a name is known.
            if (MiraRix.AgentName.Length > 0)
            {
                register.UpdateDealer(
                       MiraRix.AgentEmail
                       , MiraRix.AgentLink
                       , MiraRix.AgentYM
                       , MiraRix.AgentPhone
                       , MiraRix.AgentName
                       );
            }

            register.OnGetDataFromServer += new EventHandler(CompareMachineWithServer);
        }

        int ValidateEnteredKey()
        {
            return MiraRix.iX4J3fUTjC5(txtKey.Text, false, false);
        }

        void CompareMachineWithServer(object sender, EventArgs e)
        {
            // The request needs a machine code, so an empty box first triggers the generate
            // button; if it is still empty the lookup stops without a message.
            if (txtMachineCode.Text.Length == 0)
            {
                (btnGetMachineCode as IButtonControl).PerformClick();

                if (txtMachineCode.Text.Length == 0)
                {
                    return;
                }
            }

            string url = "http://license-service.example/runservice.php?Module=" + (string)MiraRix.ELCJ3TctnkY(9999.ToString(), "M") + "&Command=getkeyinfo&MachineCode=" + txtMachineCode.Text + "&ClientID=123";

            string s = string.Empty; ;
            try
            {
                WebClient rssReader = new WebClient();

                s = rssReader.DownloadString(url);

                string startMarker = "data=\"";
                string endMarker = "\"";
                int start = s.IndexOf(startMarker);
                if (start < 0)
                {
                    Msg.ShowWarning("Không tìm thấy thông tin");
                    return;
                }

                // For a response containing data="a||b||c", data becomes "a||b||c" and splits into
                // three fields.
                start += startMarker.Length;
                int end = s.IndexOf(endMarker, start);
                string data = s.Substring(start, end - start);

                string[] array = data.Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                // Any other field count leaves the boxes unchanged and shows no message.
                if (array.Length == 3)
                {
                    txtServerInfo1.Text = array[0];
                    txtServerInfo2.Text = array[1];
                    txtKey.Text = array[2];
                }
            }
            catch
            {
                // Download and parsing failures both end here.
                Msg.ShowWarning("Không thể lấy thông tin từ máy chủ");
            }
        }

        object registerObject;
        public System.Windows.Forms.Form Form { get { return registerObject as System.Windows.Forms.Form; } }

        TextBox txtServerInfo1;
        TextBox txtServerInfo2;
        TextBox txtMachineCode;
        TextBox txtKey;
        Control guiControl6;
        Control btnGetMachineCode;
        Control guiControl8;
        Label guiLabel9;
        Label guiLabel10;
        TextBox guiTextBox11;
        TextBox guiTextBox12;
    }
}
