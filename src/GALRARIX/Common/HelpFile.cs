/*
 * Keeps at most one help window for each HelpFile. Show builds it on the first call, or again
 * after it was closed (closing a modeless form disposes it), and otherwise only brings it forward.
 * The text is read from the file when the window is built, so later changes to the file appear
 * only in a rebuilt window. The purchase button raises PurchaseInformationClicked and passes the
 * help window as the owner for whatever the handler opens.
 */
using System.IO;
using System.Windows.Forms;

namespace GALRARIX.Common
{
    /// <summary>
    /// Shows a plain text help file in a window, with a button for purchase information.
    /// </summary>
    public class HelpFile
    {
        public event PurchaseInformationClickedEventHandler PurchaseInformationClicked;
        public delegate void PurchaseInformationClickedEventHandler(HelpFile sender, IWin32Window SourceForm);

        private string m_sTitle;
        private string m_sFilePath;
        private Form m_oWindow;
        private Button m_oPurchaseButton;

        public HelpFile(string Title, string FilePath)
        {
            m_sTitle = Title;
            m_sFilePath = FilePath;
        }

        /// <summary>
        /// Brings the window forward when it is already open; otherwise opens it, owned by the
        /// given form.
        /// </summary>
        public void Show(FormWrapper owner, bool ShowPurchaseInformation)
        {
            // Checking IsDisposed means a window the user has closed is built again instead of
            // being reused.
            if (m_oWindow is null || m_oWindow.IsDisposed)
            {
                m_oWindow = CreateWindow();
                // With a null owner, the window is shown with no owner.
                m_oWindow.Show(owner?.Form);
            }

            // CreateWindow assigns the button, so it exists by this point. Its visibility is set
            // on every call, even when the window was already open.
            m_oPurchaseButton.Visible = ShowPurchaseInformation;
            m_oWindow.Activate();
        }

        private Form CreateWindow()
        {
            var Window = new Form();
            Window.Text = m_sTitle;
            Window.ClientSize = new System.Drawing.Size(560, 480);
            Window.StartPosition = FormStartPosition.CenterScreen;

            var Content = new TextBox();
            Content.Multiline = true;
            Content.ReadOnly = true;
            Content.ScrollBars = ScrollBars.Vertical;
            Content.Dock = DockStyle.Fill;
            // The lines are joined with "\r\n" because a multiline TextBox breaks lines only on
            // CRLF. A missing file shows a message with its path instead.
            Content.Text = File.Exists(m_sFilePath) ? string.Join("\r\n", File.ReadAllLines(m_sFilePath)) : "The help file was not found: " + m_sFilePath;
            Window.Controls.Add(Content);

            var Buttons = new FlowLayoutPanel();
            // With right-to-left flow, Close (added first) sits at the right and the purchase
            // button to its left.
            Buttons.FlowDirection = FlowDirection.RightToLeft;
            Buttons.Dock = DockStyle.Bottom;
            Buttons.Height = 35;
            var CloseButton = new Button();
            CloseButton.Text = "Close";
            CloseButton.Click += (sender, e) => Window.Close();
            m_oPurchaseButton = new Button();
            m_oPurchaseButton.Text = "Purchase information";
            m_oPurchaseButton.AutoSize = true;
            m_oPurchaseButton.Click += (sender, e) => PurchaseInformationClicked?.Invoke(this, Window);
            Buttons.Controls.Add(CloseButton);
            Buttons.Controls.Add(m_oPurchaseButton);
            Window.Controls.Add(Buttons);
            // As CancelButton, Close also runs when the user presses Escape.
            Window.CancelButton = CloseButton;
            return Window;
        }
    }
}
