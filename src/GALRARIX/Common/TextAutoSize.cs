using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Shrinks the font of labels (family and style kept) until their text fits; labels given
    /// together share the smallest size. Each label keeps a desired size: the size it had at first,
    /// or the size someone else (like a Stretch) gave it since the last refresh. So the text grows
    /// back to the desired size when it gets shorter.
    /// </summary>
    public class TextAutoSize
    {
        private const float MINIMUM_SIZE = 1f;
        private const float SIZE_PRECISION = 0.25f;

        private readonly bool m_MultiLine;
        private readonly Label[] m_oLabels;
        private readonly Dictionary<Label, float> m_oDesiredSizes = new Dictionary<Label, float>();
        private readonly Dictionary<Label, float> m_oSetSizes = new Dictionary<Label, float>();

        // MultiLine lets the text wrap to the label's width; otherwise it must fit on one line.
        public TextAutoSize(bool MultiLine, params Label[] Labels)
        {
            m_MultiLine = MultiLine;
            m_oLabels = Labels;
            RefreshFont();
        }

        public void RefreshFont()
        {
            float SharedSize = float.MaxValue;
            foreach (Label TheLabel in m_oLabels)
            {
                float SetSize;
                if (!m_oSetSizes.TryGetValue(TheLabel, out SetSize) || TheLabel.Font.Size != SetSize)
                {
                    m_oDesiredSizes[TheLabel] = TheLabel.Font.Size;
                }
                SharedSize = Math.Min(SharedSize, FittingSize(TheLabel, m_oDesiredSizes[TheLabel]));
            }
            foreach (Label TheLabel in m_oLabels)
            {
                Font Current = TheLabel.Font;
                if (Current.Size != SharedSize)
                {
                    TheLabel.Font = new Font(Current.FontFamily, SharedSize, Current.Style, Current.Unit);
                }
                m_oSetSizes[TheLabel] = TheLabel.Font.Size;
            }
        }

        // The largest size up to DesiredSize (found by halving) at which the label's text fits.
        private float FittingSize(Label TheLabel, float DesiredSize)
        {
            if (Fits(TheLabel, DesiredSize))
            {
                return DesiredSize;
            }
            float Low = MINIMUM_SIZE;
            float High = DesiredSize;
            while (High - Low > SIZE_PRECISION)
            {
                float Middle = (Low + High) / 2;
                if (Fits(TheLabel, Middle))
                {
                    Low = Middle;
                }
                else
                {
                    High = Middle;
                }
            }
            return Low;
        }

        private bool Fits(Label TheLabel, float Size)
        {
            if (string.IsNullOrEmpty(TheLabel.Text))
            {
                return true;
            }
            Size Available = TheLabel.ClientSize - TheLabel.Padding.Size;
            TextFormatFlags Flags = m_MultiLine ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            if (!TheLabel.UseMnemonic)
            {
                Flags |= TextFormatFlags.NoPrefix;
            }
            using (Font TestFont = new Font(TheLabel.Font.FontFamily, Size, TheLabel.Font.Style, TheLabel.Font.Unit))
            {
                Size Needed = TextRenderer.MeasureText(TheLabel.Text, TestFont, new Size(m_MultiLine ? Available.Width : int.MaxValue, int.MaxValue), Flags);
                return Needed.Height <= Available.Height && (m_MultiLine || Needed.Width <= Available.Width);
            }
        }
    }
}
