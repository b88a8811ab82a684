/*
 * Feeds characters through a helper that handles them the way a text box would, then compares the
 * text that results. The switches that turn each typing mode on are static on the handler classes,
 * so they are state shared by the whole process. Each test sets a switch before it builds the
 * handler that is checked against it, and it resets the switches in a finally block so a failed
 * assertion cannot leave marking on for later tests in the collection.
 */
using System.Windows.Forms;
using Xunit;

namespace ElleTix.Tests.DevTools
{
    /// <summary>
    /// Vietnamese typing in text boxes: InputMethod.TypingEngine (the grids' filter boxes, switched by
    /// ToggleStates.ActionRequest) and TextInput.TelexInputHandler (switched by the main window's EnableState).
    /// Keys are typed the way a text box gets them: the KeyPress handler first, then the key itself unless handled.
    /// </summary>
    [Collection("db")]
    public class InputMethodTests
    {
        /// <summary>
        /// Replays keys one at a time. The caret goes to the end, the handler sees the key, and the
        /// character is appended only if the handler leaves Handled false. This helper never writes
        /// anything but the raw key, so any marked letter in the result must come from the handler
        /// editing the box itself.
        /// </summary>
        private static string Type(TextBox box, KeyPressEventHandler handler, string keys)
        {
            foreach (char k in keys)
            {
                // The caret sits at the end before the handler runs, so a handler that reads the
                // letters before the caret sees everything typed so far.
                box.SelectionStart = box.TextLength;
                var e = new KeyPressEventArgs(k);
                handler(box, e);
                if (!e.Handled)
                {
                    // The caret is moved to the end again because the handler may have changed the
                    // text and moved it. Assigning SelectedText then appends the key instead of
                    // replacing a selection.
                    box.SelectionStart = box.TextLength;
                    box.SelectedText = k.ToString();
                }
            }
            return box.Text;
        }

        [Fact]
        public void TypingEngineTypesTelexAndVniWhenOn()
        {
            try
            {
                // All three settings are static and must be in place before the engine below is
                // built and typed into.
                InputMethod.TypingEngine.SetEnabled(true);
                InputMethod.TypingEngine.SetModernStyle(false);
                InputMethod.TypingEngine.SetConverter(ToggleStates.ActionRequest.On);
                using (var box = new TextBox())
                {
                    var engine = new InputMethod.TypingEngine(box);
                    // Marks on the letter before the caret.
                    Assert.Equal("Tiếng Việt", Type(box, engine.OnKeyPress, "Tieesng Vieejt"));
                }
                using (var box = new TextBox())
                {
                    var engine = new InputMethod.TypingEngine(box);
                    // VNI marks the letter before a digit: d then 9 gives đ, u then 7 gives ư, o
                    // then 7 gives ơ, and the next 2 puts the grave tone on that ơ, giving đường.
                    Assert.Equal("đường", Type(box, engine.OnKeyPress, "d9u7o72ng"));
                }
                using (var box = new TextBox())
                {
                    var engine = new InputMethod.TypingEngine(box);
                    // Typing the same mark again takes it off and types the key.
                    Assert.Equal("ee", Type(box, engine.OnKeyPress, "eee"));
                }
                InputMethod.TypingEngine.SetModernStyle(true);
                using (var box = new TextBox())
                {
                    var engine = new InputMethod.TypingEngine(box);
                    // Marks on the word: the tone finds its vowel.
                    Assert.Equal("Tiếng Việt", Type(box, engine.OnKeyPress, "Tieengs Vieetj"));
                }
                InputMethod.TypingEngine.SetModernStyle(false);
                // With the converter off, every key passes through unchanged, including the Telex
                // mark letters.
                InputMethod.TypingEngine.SetConverter(ToggleStates.ActionRequest.Off);
                using (var box = new TextBox())
                {
                    var engine = new InputMethod.TypingEngine(box);
                    Assert.Equal("Tieesng Vieetj", Type(box, engine.OnKeyPress, "Tieesng Vieetj"));
                }
            }
            finally
            {
                // These run even when an assertion fails, so the shared switches are always back
                // to off for other tests.
                InputMethod.TypingEngine.SetModernStyle(false);
                InputMethod.TypingEngine.SetConverter(ToggleStates.ActionRequest.Off);
            }
        }

        [Fact]
        public void TelexInputHandlerTypesWhenEnabled()
        {
            try
            {
                TextInput.TelexInputHandler.FreeMarking = true;
                TextInput.TelexInputHandler.SkipTones = false;
                // All three statics are set before the handler is made.
                TextInput.TelexInputHandler.ActiveEngine = TextInput.EnableState.Enabled;
                using (var box = new TextBox())
                {
                    var handler = new TextInput.TelexInputHandler(box);
                    Assert.Equal("Tiếng Việt", Type(box, handler.OnKeyPress, "Tieesng Vieejt"));
                }
                // With SkipTones on, tones typed at the end of a word still land on the right
                // vowel. For example, dduwowngf gives dd→đ, uw→ư, ow→ơ, and the final f puts the
                // grave tone on ơ, giving đường.
                TextInput.TelexInputHandler.SkipTones = true;
                using (var box = new TextBox())
                {
                    var handler = new TextInput.TelexInputHandler(box);
                    Assert.Equal("Tiếng Việt đường", Type(box, handler.OnKeyPress, "Tieengs Vieetj dduwowngf"));
                }
                TextInput.TelexInputHandler.SkipTones = false;
                // Disabled passes the keys through untouched.
                TextInput.TelexInputHandler.ActiveEngine = TextInput.EnableState.Disabled;
                using (var box = new TextBox())
                {
                    var handler = new TextInput.TelexInputHandler(box);
                    Assert.Equal("Tieesng", Type(box, handler.OnKeyPress, "Tieesng"));
                }
            }
            finally
            {
                // Both statics are restored even when an assertion fails.
                TextInput.TelexInputHandler.SkipTones = false;
                TextInput.TelexInputHandler.ActiveEngine = TextInput.EnableState.Disabled;
            }
        }
    }
}
