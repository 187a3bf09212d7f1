using System;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// A form passed as an owner window.
    /// </summary>
    public class FormWrapper : IWin32Window
    {
        public FormWrapper(Form TheForm)
        {
            Form = TheForm;
        }

        public Form Form { get; }

        public IntPtr Handle => Form.Handle;
    }
}
