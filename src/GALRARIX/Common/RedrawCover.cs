using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Holds back the layout of Target while it is changed. Covers nest: the first Cover suspends
    /// the layout, the matching last Uncover resumes it and redraws the target.
    /// </summary>
    public class RedrawCover
    {
        private int m_CoverCount;

        public RedrawCover()
        {
        }

        public RedrawCover(ref Control Target)
        {
            this.Target = Target;
        }

        public Control Target { get; set; }

        public void Cover()
        {
            m_CoverCount++;
            if (m_CoverCount == 1 && Target != null)
            {
                Target.SuspendLayout();
            }
        }

        public void Uncover()
        {
            if (m_CoverCount == 0)
            {
                return;
            }
            m_CoverCount--;
            if (m_CoverCount == 0 && Target != null)
            {
                Target.ResumeLayout(true);
                Target.Invalidate(true);
            }
        }
    }
}
