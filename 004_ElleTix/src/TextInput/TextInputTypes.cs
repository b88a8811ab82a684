using System.Windows.Forms;

namespace TextInput
{
    /// <summary>
    /// The main window's "Tắt bộ gõ" / "Bật bộ gõ" choice for TextInput.TelexInputHandler:
    /// Disabled maps no key, Enabled maps Telex, VNI and VIQR keys (TextInput.EngineConverter).
    /// </summary>
    public enum EnableState
    {
        Disabled = 0,
        Enabled = 1,
    }
}

namespace TextInput
{
    /// <summary>The text box or combo box a TelexInputHandler types into.</summary>
    internal class TextBoxAdapter
    {
        readonly TextBoxBase textBox;
        readonly ComboBox comboBox;

        public TextBoxAdapter(TextBoxBase control) { textBox = control; }

        public TextBoxAdapter(ComboBox control) { comboBox = control; }

        public string Text
        {
            get { return textBox != null ? textBox.Text : comboBox.Text; }
        }

        public int GetSelectionStart()
        {
            return textBox != null ? textBox.SelectionStart : comboBox.SelectionStart;
        }

        public void Select(int start, int length)
        {
            if (textBox != null)
                textBox.Select(start, length);
            else
                comboBox.Select(start, length);
        }

        /// <summary>Replaces the selection (or inserts at the caret) with text.</summary>
        public void ReplaceSelection(string text)
        {
            if (textBox != null)
                textBox.SelectedText = text;
            else
                comboBox.SelectedText = text;
        }
    }

    /// <summary>The key mapper for each EnableState.</summary>
    internal static class EngineConverter
    {
        public static CharMapping.CharMapperBase ToMapper(EnableState state)
        {
            if (state == EnableState.Enabled)
                return new CharTranslation.CharTranslator();
            return new NoMarks();
        }

        /// <summary>EnableState.Disabled: no key is a mark.</summary>
        class NoMarks : CharMapping.CharMapperBase
        {
            public char MapChar(char first, char second, string text) { return '\0'; }
        }
    }
}
