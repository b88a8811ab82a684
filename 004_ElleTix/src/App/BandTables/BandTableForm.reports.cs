using System.Drawing;

namespace App.BandTables
{
    internal partial class BandTableForm
    {
        public BandTableForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A text of the quick report's title or summary band at the place given in centimetres; fontSize 0 keeps
        /// the default font, another size makes it bold in that size.
        /// </summary>
        private FastReport.TextObject AddTextObject(FastReport.BandBase band, string text, string name, float top, float left, float width, float height, int fontSize)
        {
            float cm = FastReport.Utils.Units.Centimeters;
            FastReport.TextObject textObject = new FastReport.TextObject();
            textObject.Text = text;
            textObject.Left = left * cm;
            textObject.Top = top * cm;
            textObject.Width = width * cm;
            textObject.Height = height * cm;
            if (name.Length > 0) textObject.Name = name;
            if (fontSize > 0) textObject.Font = new Font(textObject.Font.FontFamily, fontSize, FontStyle.Bold);
            band.AddChild(textObject);
            return textObject;
        }
    }
}
