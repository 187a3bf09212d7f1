using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALRARIX.Options
{
    /// <summary>
    /// A label over a preview of the picture file, with Change (choose a file) and Clear buttons.
    /// Picture is the file's path, "" for none.
    /// </summary>
    public class PictureSelect : UserControl
    {
        public delegate void PictureChangedEventHandler(ref PictureSelect sender, string NewPicture);

        /// <summary>
        /// Raised when Picture changes, from the buttons or from code.
        /// </summary>
        public event PictureChangedEventHandler PictureChanged;

        private readonly Label m_oLabel = new Label { AutoSize = true, Location = new Point(0, 0) };
        private readonly PictureBox m_oPreview = new PictureBox { BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Button m_oChangeButton = new Button { Text = "Change", Size = new Size(56, 23) };
        private readonly Button m_oClearButton = new Button { Text = "Clear", Size = new Size(56, 23) };
        private string m_Picture = "";

        public PictureSelect()
        {
            m_oChangeButton.Click += ChangeButton_Click;
            m_oClearButton.Click += (sender, e) => Picture = "";
            Controls.Add(m_oLabel);
            Controls.Add(m_oPreview);
            Controls.Add(m_oChangeButton);
            Controls.Add(m_oClearButton);
            PictureSize = new Size(100, 100);
        }

        /// <summary>
        /// Null is taken as "".
        /// </summary>
        public string Picture
        {
            get { return m_Picture; }
            set
            {
                value = value ?? "";
                if (value != m_Picture)
                {
                    m_Picture = value;
                    ShowPicture();
                    PictureSelect Me = this;
                    PictureChanged?.Invoke(ref Me, value);
                }
            }
        }

        public string PictureLabel
        {
            get { return m_oLabel.Text; }
            set { m_oLabel.Text = value; }
        }

        public Size PictureSize
        {
            get { return m_oPreview.Size; }
            set
            {
                m_oPreview.Bounds = new Rectangle(new Point(0, 16), value);
                m_oChangeButton.Location = new Point(value.Width + 4, 16);
                m_oClearButton.Location = new Point(value.Width + 4, 43);
            }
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

        private void ChangeButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog Dialog = new OpenFileDialog { Filter = "Pictures|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All files|*.*", FileName = m_Picture })
            {
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Picture = Dialog.FileName;
                }
            }
        }

        /// <summary>
        /// The preview is a copy, so the file is not kept locked. A missing file or one that is not
        /// a picture shows no preview.
        /// </summary>
        private void ShowPicture()
        {
            Image Old = m_oPreview.Image;
            m_oPreview.Image = null;
            Old?.Dispose();
            m_oPreview.Image = GALRARIX.Common.CommonFunctions.LoadPicture(m_Picture);
        }
    }
}
