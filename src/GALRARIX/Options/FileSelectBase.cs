/*
 * Provides a shared file-picking control: a read-only box showing only the name part of the chosen
 * path, plus buttons to browse for a file, clear it or ask for a default. Every change of file
 * goes through the FileName setter, whether it comes from the Change button, the Clear button or a
 * subclass. That setter lets AllowChange refuse the change and then calls OnFileChanged.
 * Subclasses pass the open-dialog filter to the constructor and must supply OnDefaultClicked; this
 * base never picks a file for Default itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    /// <summary>
    /// The part SoundSelect and MediaSelect share: a label over the file's name and the Change,
    /// Clear and Default buttons. An empty DefaultButtonText hides the Default button.
    /// </summary>
    public abstract class FileSelectBase : UserControl
    {
        private readonly Label m_oLabel = new Label { AutoSize = true, Location = new Point(0, 0) };
        private readonly TextBox m_oFileNameBox = new TextBox { ReadOnly = true, TabStop = false };
        private readonly Button m_oChangeButton = new Button { Text = "Change" };
        private readonly Button m_oClearButton = new Button { Text = "Clear" };
        private readonly Button m_oDefaultButton = new Button { Text = "Default" };
        private readonly string m_Filter;
        private string m_FileName = "";
        private long m_FileNameWidth = 100;

        protected FileSelectBase(string Filter)
        {
            m_Filter = Filter;
            m_oChangeButton.Click += ChangeButton_Click;
            // Clearing goes through the FileName setter, so AllowChange can refuse it like any
            // other change, and it does nothing when no file is set.
            m_oClearButton.Click += (sender, e) => FileName = "";
            m_oDefaultButton.Click += (sender, e) => OnDefaultClicked();
            Controls.Add(m_oLabel);
            Controls.Add(m_oFileNameBox);
            Controls.Add(m_oChangeButton);
            Controls.Add(m_oClearButton);
            Controls.Add(m_oDefaultButton);
            ArrangeControls();
        }

        public string ChangeButtonText
        {
            get { return m_oChangeButton.Text; }
            set { m_oChangeButton.Text = value; }
        }

        public string ClearButtonText
        {
            get { return m_oClearButton.Text; }
            set { m_oClearButton.Text = value; }
        }

        public string DefaultButtonText
        {
            get { return m_oDefaultButton.Text; }
            set
            {
                m_oDefaultButton.Text = value;
                // The button is hidden for null or empty text but keeps its slot, which is the
                // last one in the row.
                m_oDefaultButton.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public long FileNameWidth
        {
            get { return m_FileNameWidth; }
            set
            {
                m_FileNameWidth = value;
                ArrangeControls();
            }
        }

        protected string FileLabel
        {
            get { return m_oLabel.Text; }
            set { m_oLabel.Text = value; }
        }

        /// <summary>
        /// The file's path, "" for none; null is taken as "". A change goes through AllowChange
        /// first, then OnFileChanged.
        /// </summary>
        protected string FileName
        {
            get { return m_FileName; }
            set
            {
                // Null is turned into "" first, so that null and "" count as the same, unchanged
                // value.
                value = value ?? "";
                if (value != m_FileName && AllowChange(value))
                {
                    m_FileName = value;
                    // Only the name part is shown, so a path ending in sounds\horn.wav shows
                    // horn.wav, while FileName keeps the full path.
                    m_oFileNameBox.Text = System.IO.Path.GetFileName(value);
                    OnFileChanged(value);
                }
            }
        }

        protected virtual bool AllowChange(string NewFileName)
        {
            return true;
        }

        protected virtual void OnFileChanged(string NewFileName)
        {
        }

        protected abstract void OnDefaultClicked();

        private void ChangeButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current path. Cancelling it leaves FileName as it was.
            using (OpenFileDialog Dialog = new OpenFileDialog { Filter = m_Filter, FileName = m_FileName })
            {
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                {
                    FileName = Dialog.FileName;
                }
            }
        }

        private void ArrangeControls()
        {
            // The buttons follow the name box from left to right, each 75 wide with a 4-pixel gap.
            // With FileNameWidth 100 they start at x 104, 183 and 262.
            int X = (int)m_FileNameWidth + 4;
            m_oFileNameBox.SetBounds(0, 17, (int)m_FileNameWidth, m_oFileNameBox.Height);
            foreach (Button TheButton in new[] { m_oChangeButton, m_oClearButton, m_oDefaultButton })
            {
                TheButton.SetBounds(X, 16, 75, 23);
                X += 79;
            }
        }
    }
}
