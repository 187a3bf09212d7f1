using System.Drawing;

namespace GALRARIX.LED
{
    /// <summary>
    /// A number in seven-segment digits, with as many digits as MaxValue has (a narrow leading
    /// digit when MaxValue starts with 1, as in 199). Text is shown right-aligned.
    /// </summary>
    public class LEDNumber : LEDBase
    {
        private long m_MaxValue = 99;

        public long MaxValue
        {
            get { return m_MaxValue; }
            set { m_MaxValue = value; Invalidate(); }
        }

        protected override float ContentWidth
        {
            get { return GroupWidth(m_MaxValue); }
        }

        protected override void DrawContent(Graphics g)
        {
            DrawGroup(g, 0, m_MaxValue, Text, false);
        }
    }
}
