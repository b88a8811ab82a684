using System.Windows.Forms;

namespace ToggleStates
{
    /// <summary>
    /// Which keys InputMethod.TypingEngine turns into Vietnamese marks (the user's INPUTMODE: the
    /// main window's "Tắt bộ gõ" / "Bật bộ gõ" box gives Off or On). Processing.HandlerFactory
    /// builds the mapper for each value.
    /// </summary>
    public enum ActionRequest
    {
        /// <summary>No key is a mark: the text is typed as it is.</summary>
        Off = 0,
        /// <summary>Telex letters (s f r x j, aa ee oo w, dd, z) and VNI digits.</summary>
        On = 1,
        /// <summary>As On, and the VIQR punctuation marks (' ` ? ~ . ^ + * ( -) too.</summary>
        AllMarks = 2,
    }
}

namespace InputMethod
{
    /// <summary>
    /// The text box or combo box a TypingEngine types into: the caret, the text, and removing and
    /// inserting text at a position.
    /// </summary>
    internal class EditorTextBox
    {
        readonly TextBoxBase textBox;
        readonly ComboBox comboBox;

        public EditorTextBox(TextBoxBase control) { textBox = control; }

        public EditorTextBox(ComboBox control) { comboBox = control; }

        public string Text
        {
            get { return textBox != null ? textBox.Text : comboBox.Text; }
        }

        /// <summary>The caret: the start of the selection.</summary>
        public int GetCaret()
        {
            return textBox != null ? textBox.SelectionStart : comboBox.SelectionStart;
        }

        /// <summary>Removes length characters from start; the caret is left at start.</summary>
        public void RemoveText(int start, int length)
        {
            Select(start, length);
            SetSelectedText("");
        }

        /// <summary>Inserts text at the caret (over the selection); the caret moves past it.</summary>
        public void InsertText(string text)
        {
            SetSelectedText(text);
        }

        void Select(int start, int length)
        {
            if (textBox != null)
                textBox.Select(start, length);
            else
                comboBox.Select(start, length);
        }

        void SetSelectedText(string text)
        {
            if (textBox != null)
                textBox.SelectedText = text;
            else
                comboBox.SelectedText = text;
        }
    }

    /// <summary>
    /// Turns a typed key into a mark code for the word in front of the caret: a digit is a tone or
    /// diacritic (1 sắc, 2 huyền, 3 hỏi, 4 ngã, 5 nặng, 6 hat, 7 horn, 8 breve, 9 đ, 0 none), any
    /// other character replaces the previous one, and '\0' leaves the key to the control.
    /// </summary>
    internal abstract class MapperBase
    {
        public abstract char MapCharacter(char key, char previous, string word);
    }
}

namespace CharacterMapping
{
    /// <summary>The mapper of ActionRequest.Off: no key is a mark.</summary>
    internal class CharMapper : InputMethod.MapperBase
    {
        public override char MapCharacter(char key, char previous, string word)
        {
            return '\0';
        }
    }
}

namespace Processing
{
    /// <summary>
    /// The mapper of ActionRequest.On: VNI digits and Telex letters, without the VIQR punctuation
    /// (so '.', '?' and the like are typed as they are). Text.Mapping.CharacterMapper maps those too.
    /// </summary>
    internal class SpecialHandler : InputMethod.MapperBase
    {
        readonly Text.Mapping.CharacterMapper letters = new Text.Mapping.CharacterMapper();

        public override char MapCharacter(char key, char previous, string word)
        {
            if (!char.IsLetterOrDigit(key))
                return '\0';
            return letters.MapCharacter(key, previous, word);
        }
    }
}
