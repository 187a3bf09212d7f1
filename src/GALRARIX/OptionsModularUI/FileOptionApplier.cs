using System;
using System.Windows.Forms;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
    /// <summary>
    /// Applies a file option: calls the apply callback with the file to use at once and again
    /// whenever the option changes, until disposed.
    /// </summary>
    public class FileOptionApplier : IDisposable
    {
        public delegate void ApplyDelegate(FileOptionApplier sender, string TheUseFilePath);

        public enum PictureBoxPropertyEnum
        {
            ImageLocation
        }

        private FileOption m_oOption;
        private readonly ApplyDelegate m_oApply;

        public FileOptionApplier(FileOption TheOption, ApplyDelegate Apply)
        {
            m_oOption = TheOption;
            m_oApply = Apply;
            m_oOption.ValueChanged += m_oOption_ValueChanged;
            m_oApply(this, m_oOption.UseFilePath);
        }

        public FileOptionApplier(FileOption TheOption, PictureBox ThePictureBox, PictureBoxPropertyEnum TheProperty)
            : this(TheOption, CreateApplyCallbackForPictureBox(ThePictureBox, TheProperty))
        {
        }

        /// <summary>
        /// ImageLocation: the picture box shows the file, or no image for "".
        /// </summary>
        public static ApplyDelegate CreateApplyCallbackForPictureBox(PictureBox ThePictureBox, PictureBoxPropertyEnum TheProperty)
        {
            return (FileOptionApplier sender, string TheUseFilePath) =>
            {
                ThePictureBox.ImageLocation = string.IsNullOrEmpty(TheUseFilePath) ? null : TheUseFilePath;
            };
        }

        private void m_oOption_ValueChanged(BaseOptionValue sender)
        {
            m_oApply(this, m_oOption.UseFilePath);
        }

        /// <summary>
        /// Stops following the option; calling it twice is harmless.
        /// </summary>
        public void Dispose()
        {
            if (m_oOption != null)
            {
                m_oOption.ValueChanged -= m_oOption_ValueChanged;
                m_oOption = null;
            }
        }
    }
}
