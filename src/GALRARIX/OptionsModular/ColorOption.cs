using System.Drawing;
using System.Globalization;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A colour, stored as its ARGB number. Two colours with the same ARGB count as the same value
    /// (a named colour and its loaded copy).
    /// </summary>
    public class ColorOption : BaseOptionValue<Color>
    {
        public ColorOption(Color DefaultValue) : base(DefaultValue)
        {
        }

        protected override bool ValuesEqual(Color First, Color Second)
        {
            return First.ToArgb() == Second.ToArgb();
        }

        protected override string ValueToString(Color TheValue)
        {
            return TheValue.ToArgb().ToString(CultureInfo.InvariantCulture);
        }

        protected override bool TryValueFromString(string Text, out Color TheValue)
        {
            int Argb;
            bool Parsed = int.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out Argb);
            TheValue = Color.FromArgb(Argb);
            return Parsed;
        }
    }
}
