/*
 * Stores a font as FontConverter's invariant text and rebuilds the font from that text, writing
 * null as an empty string.
 */
using System.Drawing;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A font, stored as FontConverter's invariant string (for example "Arial, 12pt, style=Bold").
    /// </summary>
    public class FontOption : BaseOptionValue<Font>
    {
        public FontOption(Font DefaultValue) : base(DefaultValue)
        {
        }

        protected override string ValueToString(Font TheValue)
        {
            // A null font is saved as "", which loading rejects, so that entry keeps the current
            // font.
            return TheValue == null ? "" : new FontConverter().ConvertToInvariantString(TheValue);
        }

        protected override bool TryValueFromString(string Text, out Font TheValue)
        {
            TheValue = null;
            if (string.IsNullOrEmpty(Text))
            {
                return false;
            }
            // Any converter exception counts as unreadable text, so bad stored text keeps the
            // current font and does not abort the load.
            try
            {
                TheValue = (Font)new FontConverter().ConvertFromInvariantString(Text);
            }
            catch (System.Exception)
            {
                return false;
            }
            return TheValue != null;
        }
    }
}
