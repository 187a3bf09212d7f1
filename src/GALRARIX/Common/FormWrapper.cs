using System;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Hands a form on as the owner of the windows that it opens (options, help, notices).
    /// </summary>
    public class FormWrapper : IWin32Window
    {
        private Form m_oForm;

        public FormWrapper(Form TheForm)
        {
            m_oForm = TheForm;
        }

        public Form Form
        {
            get
            {
                return m_oForm;
            }
        }

        public IntPtr Handle
        {
            get
            {
                return m_oForm.Handle;
            }
        }
    }
}
