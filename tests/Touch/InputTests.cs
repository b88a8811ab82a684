using System;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using Xunit;

namespace ElleTix.Tests.Touch
{
    /// <summary>The touch inputs: the date pop-up and the time dialog with its number pad fill their fields; the rules of the pads.</summary>
    [Collection("db")]
    public class InputTests : TouchTest
    {
        private static void TypeOnPad(Form pad, params string[] keys)
        {
            foreach (string k in keys) Finger.Tap(Finger.Find<TSButton>(pad, k));
        }

        [Fact]
        public void DateAndTimeSelectorsFillThePickers()
        {
            MiraRix.TouchMode = true;
            using (Form f = new Form())
            {
                TSDatePicker date = new TSDatePicker();
                TSDatePicker time = new TSDatePicker { ShowTime = true, Top = 40 };
                f.Controls.Add(date);
                f.Controls.Add(time);
                f.Show();

                Finger.Tap(Finger.Find<TSButton>(date));
                DateSelector ds = Application.OpenForms.OfType<DateSelector>().Last();
                Finger.Find<MonthCalendar>(ds).SetDate(new DateTime(2024, 3, 5));
                Finger.Tap(Finger.Find<TSButton>(ds, "CHẤP NHẬN"));
                Assert.Equal(new DateTime(2024, 3, 5), date.EditValue);

                Finger.Tap(Finger.Find<TSButton>(time));
                TimeSelector ts = Application.OpenForms.OfType<TimeSelector>().Last();
                using (Dialogs.Answer(DialogResult.Cancel, pad => TypeOnPad(pad, "1", "4", "CHẤP NHẬN")))
                    Finger.Tap(ts.Controls.Find("btnGio", true)[0]);
                using (Dialogs.Answer(DialogResult.Cancel, pad => TypeOnPad(pad, "3", "0", "CHẤP NHẬN")))
                    Finger.Tap(ts.Controls.Find("btnPhut", true)[0]);
                Finger.Tap(ts.Controls.Find("btnOK", true)[0]);
                DateTime t = (DateTime)time.EditValue;
                Assert.Equal("14:30", t.ToString("HH:mm"));
                ts.Close();
            }
        }

        [Fact]
        public void TheKeyboardsInputReachesTheLoginCard()
        {
            using (MainTs main = MainTests.Open())
            {
                App.Login.LoginForm card = Finger.Find<App.Login.LoginForm>(main);
                using (Dialogs.Answer(DialogResult.Cancel, kb => TypeOnPad(kb, "Back", "Back", "Back", "Back", "Back", "Shift", "k", "Shift", "t", "v", "OK")))
                    Finger.Tap(card.userTextBox.btnKeyboard);
                Assert.Equal("Ktv", card.userTextBox.txt.Text);

                // No such user: the card says so and stays.
                MainTests.LogIn(main);
                Assert.Contains("TÀI KHOẢN KHÔNG ĐÚNG", main.Controls.Find("lblMessage", true)[0].Text);
                Assert.True(card.Visible);
            }
        }

        [Fact]
        public void TheKeyboardKeepsAnEmptyValueOpen()
        {
            using (KeyBoard keyboard = new KeyBoard("TÀI KHOẢN", false, false))
            {
                keyboard.Show();
                Finger.Tap(Finger.Find<TSButton>(keyboard, "OK"));
                Assert.Equal(DialogResult.None, keyboard.DialogResult);
                Finger.Tap(Finger.Find<TSButton>(keyboard, "Cancel"));
                Assert.Equal(DialogResult.Cancel, keyboard.DialogResult);
            }
        }

        [Fact]
        public void NumberPadRefusesValuesAboveItsMaximum()
        {
            using (NumberInput pad = new NumberInput("NHẬP GIỜ", false) { MaxValue = 23 })
            {
                pad.Show();
                TypeOnPad(pad, "2", "5", "CHẤP NHẬN");
                Assert.Equal(DialogResult.None, pad.DialogResult);
                TypeOnPad(pad, "XÓA", "CHẤP NHẬN");
                Assert.Equal(2m, pad.Value);
                Assert.Equal(DialogResult.OK, pad.DialogResult);
            }
        }
    }
}
