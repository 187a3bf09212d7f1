using System.Drawing;

namespace GALRARIX.LED
{
    /// <summary>
    /// A time in seven-segment digit groups, one group per entry of Parts (each entry is the
    /// highest value of its group), with a separator between groups. Text is split at ':' and
    /// '.' into the groups, the last text part in the last group ("M:SS", "MM:SS", "SS.d"). A
    /// group after '.' (decimals) is aligned left, others right. The separator is drawn as the
    /// character of the text: two dots for ':', one low dot for '.'.
    /// </summary>
    public class LEDTime : LEDBase
    {
        public enum TextModeEnum
        {
            Interpreted
        }

        private const float SEPARATOR_WIDTH = 0.14f;

        private long[] m_Parts = { 99L, 99L };
        private int m_PaddingSeparator;
        private Color m_SeparatorColor = Color.White;
        private bool m_ShowSeparators = true;
        private TextModeEnum m_TextMode = TextModeEnum.Interpreted;

        public long[] Parts
        {
            get { return m_Parts; }
            set { m_Parts = value ?? new long[0]; Invalidate(); }
        }

        public int PaddingSeparator
        {
            get { return m_PaddingSeparator; }
            set { m_PaddingSeparator = value; Invalidate(); }
        }

        public Color SeparatorColor
        {
            get { return m_SeparatorColor; }
            set { m_SeparatorColor = value; Invalidate(); }
        }

        public bool ShowSeparators
        {
            get { return m_ShowSeparators; }
            set { m_ShowSeparators = value; Invalidate(); }
        }

        public TextModeEnum TextMode
        {
            get { return m_TextMode; }
            set { m_TextMode = value; Invalidate(); }
        }

        private float SeparatorCellWidth
        {
            get { return 2 * m_PaddingSeparator + SEPARATOR_WIDTH * FontSize; }
        }

        protected override float ContentWidth
        {
            get
            {
                float Width = 0;
                foreach (long Part in m_Parts)
                {
                    Width += GroupWidth(Part);
                }
                return m_Parts.Length == 0 ? 0 : Width + (m_Parts.Length - 1) * SeparatorCellWidth;
            }
        }

        protected override void DrawContent(Graphics g)
        {
            string Shown = Text ?? "";
            string[] Groups = Shown.Split(':', '.');
            string Separators = "";
            foreach (char Character in Shown)
            {
                if (Character == ':' || Character == '.')
                {
                    Separators += Character;
                }
            }
            // The last text group goes to the last part; missing leading groups stay blank.
            int FirstGroup = Groups.Length - m_Parts.Length;
            float X = 0;
            for (int i = 0; i < m_Parts.Length; i++)
            {
                int GroupIndex = FirstGroup + i;
                char SeparatorBefore = GroupIndex >= 1 ? Separators[GroupIndex - 1] : '\0';
                if (i > 0)
                {
                    if (m_ShowSeparators)
                    {
                        DrawSeparator(g, X + m_PaddingSeparator, SeparatorBefore);
                    }
                    X += SeparatorCellWidth;
                }
                X = DrawGroup(g, X, m_Parts[i], GroupIndex >= 0 ? Groups[GroupIndex] : "", SeparatorBefore == '.');
            }
        }

        private void DrawSeparator(Graphics g, float X, char Separator)
        {
            float Size = SEGMENT_THICKNESS * FontSize;
            float Left = X + (SEPARATOR_WIDTH * FontSize - Size) / 2;
            using (SolidBrush SeparatorBrush = new SolidBrush(m_SeparatorColor))
            {
                if (Separator == ':')
                {
                    g.FillRectangle(SeparatorBrush, Left, FontSize * 0.3f - Size / 2, Size, Size);
                    g.FillRectangle(SeparatorBrush, Left, FontSize * 0.7f - Size / 2, Size, Size);
                }
                else if (Separator == '.')
                {
                    g.FillRectangle(SeparatorBrush, Left, FontSize - Size, Size, Size);
                }
            }
        }
    }
}
