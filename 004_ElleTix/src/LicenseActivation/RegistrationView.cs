/*
 * Builds a registration view around an ElleTix.Sys.IRegister, taking its text boxes and labels
 * from the array that GetGuiObjects returns. The constructor hands those controls, plus a callback
 * that reads the link box, to a handler looked up in MiraRix, and then loads dealer data into the
 * register. When the register raises OnGetDataFromServer, btRetrieve_Click asks the license server
 * for key info for the text in txtAgentYM and fills the email, name and link boxes from the reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LicenseActivation
{
    internal partial class RegistrationView
    {
        private ElleTix.Sys.IRegister register;
        private TextBox txtAgentEmail;
        private TextBox txtAgentName;
        private TextBox txtAgentYM;
        private TextBox txtAgentLink;
        private Control lbMachineCode;
        private Control btRetrieve;
        private Control lbAgentNo;
        private Label lbAgentPhone;
        private Label lbAgentHotline;
        private TextBox txtAgentPhone;
        private TextBox txtAgentHotline;

        public RegistrationView(ElleTix.Sys.IRegister c)
        {
            Startup2.StartupHelper.BoeOhU7FKmS7A();
            this.register = c;
            // The array needs at least 13 entries, because indexes 2 to 12 are read. A slot whose
            // object is not the expected type leaves its field null, since each one is cast with
            // as.
            Object[] objects = (Object[])c.GetGuiObjects();
            this.txtAgentEmail = objects[2] as TextBox;
            this.txtAgentName = objects[3] as TextBox;
            this.txtAgentYM = objects[4] as TextBox;
            this.txtAgentLink = objects[5] as TextBox;
            this.lbMachineCode = objects[6] as Control;
            this.btRetrieve = objects[7] as Control;
            this.lbAgentNo = objects[8] as Control;
            this.lbAgentPhone = objects[9] as Label;
            this.lbAgentHotline = objects[10] as Label;
            this.txtAgentPhone = objects[11] as TextBox;
            this.txtAgentHotline = objects[12] as TextBox;

            List<Object> list = new List<Object>();
            // The handler gets every GUI object in its original order, with the DescrypterFunction
            // delegate added as the last element.
            for (int i = 0; i < objects.Length; ++i)
            {
                Object j = objects[i];
                list.Add(j);
            }
            list.Add(new ElleTix.Sys.DecryptHandler(DescrypterFunction));

            Object handler = ElleTix.Sys.MiraRix.GetObject("FFFF", "FFFE");
            if (handler != null)
            {
                EventHandler m = handler as EventHandler;
                m(list.ToArray(), null);
            }
            // Dealer info is loaded only while no agent email is held. It is passed to the
            // register only when a name exists, in the order email, link, YM, phone, name.
            if (ElleTix.Sys.MiraRix.AgentEmail.Length == 0)
                ElleTix.Sys.MiraRix.LoadDealerInfo();
            if (ElleTix.Sys.MiraRix.AgentName.Length > 0)
                c.UpdateDealer(ElleTix.Sys.MiraRix.AgentEmail, ElleTix.Sys.MiraRix.AgentLink, ElleTix.Sys.MiraRix.AgentYM, ElleTix.Sys.MiraRix.AgentPhone, ElleTix.Sys.MiraRix.AgentName);

            c.OnGetDataFromServer += new EventHandler(btRetrieve_Click);
        }

        internal Form Form
        {
            get
            {
                // Returns null when the register is not a Form.
                return register as Form;
            }
        }

        private int DescrypterFunction()
        {
            return ElleTix.Sys.MiraRix.e6MpHNcVTr9(txtAgentLink.Text, false, false);
        }

        private void btRetrieve_Click(object c, EventArgs e)
        {
           
            int ID = 9999;
            // An empty YM box first triggers the retrieve button. If the box is still empty
            // afterwards, nothing is sent.
            if (txtAgentYM.Text.Length == 0)
                (btRetrieve as IButtonControl).PerformClick();
            if (txtAgentYM.Text.Length == 0)
                return;
            string[] spiltdata = new string[5];
            spiltdata[0] = @"http://license-center.example/runservice.php?Module=";
            // ID becomes the string "9999" and is passed with "M", so this module value is the
            // same on every call.
            spiltdata[1] = (string)ElleTix.Sys.MiraRix.GR8pHtt24Fj(ID.ToString(), "M");
            spiltdata[2] = @"&Command=getkeyinfo&MachineCode=";
            spiltdata[3] = txtAgentYM.Text;
            spiltdata[4] = @"&ClientID=123";
            string SPost = string.Concat(spiltdata);
            try
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                String rstr = wc.DownloadString(SPost);
               
                string[] valueinfo;
                int pos1;

                string data = "data=\"";
                int pos;

                // The reply must contain data="…". With no closing quote, pos1 is -1, Substring
                // throws, and the catch below shows its warning.
                pos = rstr.IndexOf(data);
                if (pos >= 0)
                {
                    pos += data.Length;
                    pos1 = rstr.IndexOf("\"", pos);
                    string Sresult = rstr.Substring(pos, pos1 - pos);
                    valueinfo = Sresult.Split(new String[] {"||"},StringSplitOptions.RemoveEmptyEntries);
                    // Only exactly three non-empty fields are used. For example, "a@x||Ann||site"
                    // fills email, name and link, while any other count changes nothing and shows
                    // no message.
                    if (valueinfo.Length == 3)
                    {
                        this.txtAgentEmail.Text = valueinfo[0];
                        this.txtAgentName.Text = valueinfo[1];
                        this.txtAgentLink.Text = valueinfo[2];
                    }
                }
                else
                {
                    ElleTix.Sys.Msg.ShowWarning("Không tìm thấy thông tin");
                }
            }
            catch
            {
                ElleTix.Sys.Msg.ShowWarning("Không thể lấy thông tin từ máy chủ");
            }
        }
    }
}
