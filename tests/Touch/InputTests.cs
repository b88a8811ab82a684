/*
 * Tests the touch input dialogs in two ways. The keyboard is opened from the login card's boxes
 * inside MainTests.Run, so the card is on screen. The bare keyboard and number pad are built
 * directly, shown and tapped.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Sys.Ts;
using Xunit;

namespace ElleTix.Tests.Touch
{
    /// <summary>The touch inputs: the on-screen keyboard fills the login card; the rules of the keyboard and the number pad.</summary>
    [Collection("db")]
    public class InputTests : TouchTest
    {
        [Fact]
        public void TheKeyboardsInputReachesTheLoginCard()
        {
            MainTests.Run(main =>
            {
                App.Login.LoginForm card = Finger.Find<App.Login.LoginForm>(main);
                // The five Backs empty whatever the user box held before. The expected text shows
                // that Shift toggles: the first Shift capitalises k, the second turns capitals off
                // before t and v, giving Ktv.
                using (Dialogs.Answer(DialogResult.Cancel, kb => Finger.Type(kb, "Back", "Back", "Back", "Back", "Back", "Shift", "k", "Shift", "t", "v", "OK")))
                    Finger.Tap(card.userTextBox.btnKeyboard);
                Assert.Equal("Ktv", card.userTextBox.txt.Text);

                // No such user: the card says so and stays.
                MainTests.LogIn(main);
                // Ktv matches no user, so logging in fails, lblMessage carries the error and the
                // card is still visible.
                Assert.Contains("TÀI KHOẢN KHÔNG ĐÚNG", main.Controls.Find("lblMessage", true)[0].Text);
                Assert.True(card.Visible);
            });
        }

        [Fact]
        public void TheKeyboardOfThePasswordBoxShowsThePasswordMasked()
        {
            MainTests.Run(main =>
            {
                App.Login.LoginForm card = Finger.Find<App.Login.LoginForm>(main);
                // The password is set straight on the inner box, so the keyboard opens with it. It
                // shows one asterisk per character: four characters give four asterisks.
                card.passwordTextBox.txt.Text = "mk12";
                string shown = null;
                using (Dialogs.Answer(DialogResult.Cancel, kb => shown = kb.Controls.Find("lblValue", true)[0].Text))
                    Finger.Tap(card.passwordTextBox.btnKeyboard);
                Assert.Equal("****", shown);
            });
        }

        [Fact]
        public void TheKeyboardKeepsAnEmptyValueOpen()
        {
            using (KeyBoard keyboard = new KeyBoard("TÀI KHOẢN", false, false))
            {
                keyboard.Show();
                // OK on an empty value leaves DialogResult at None, so the keyboard stays open.
                // Only Cancel sets a result.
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
                // Typing 2 then 5 makes 25, which is above MaxValue 23, so the accept leaves
                // DialogResult at None. XÓA drops the last digit, leaving 2, which is accepted.
                Finger.Type(pad, "2", "5", "CHẤP NHẬN");
                Assert.Equal(DialogResult.None, pad.DialogResult);
                Finger.Type(pad, "XÓA", "CHẤP NHẬN");
                Assert.Equal(2m, pad.Value);
                Assert.Equal(DialogResult.OK, pad.DialogResult);
            }
        }
    }
}
