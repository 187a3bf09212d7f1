// Stands in for Microsoft.VisualBasic.PowerPacks (not served by any package registry).
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks.Printing
{
    /// <summary>
    /// Prints an image of a form's client area through a PrintDocument.
    /// </summary>
    public class PrintForm : Component
    {
        public enum PrintOption
        {
            ClientAreaOnly
        }

        public PrintForm(IContainer container)
        {
            container.Add(this);
        }

        public string DocumentName { get; set; } = "document";

        public Form Form { get; set; }

        public PrintAction PrintAction { get; set; } = PrintAction.PrintToPrinter;

        public PrinterSettings PrinterSettings { get; set; } = new PrinterSettings();

        public string PrintFileName { get; set; }

        public void Print(Form printForm, PrintOption printFormOption)
        {
            using (Bitmap ClientImage = CaptureClientArea(printForm))
            using (PrintDocument Document = new PrintDocument())
            {
                Document.DocumentName = DocumentName;
                Document.PrinterSettings = PrinterSettings;
                Document.DefaultPageSettings = PrinterSettings.DefaultPageSettings;
                if (PrintAction == PrintAction.PrintToFile)
                {
                    PrinterSettings.PrintToFile = true;
                    PrinterSettings.PrintFileName = PrintFileName;
                }
                Document.PrintPage += (sender, e) => e.Graphics.DrawImage(ClientImage, e.MarginBounds.Location);
                Document.Print();
            }
        }

        // The whole window is drawn, then the part that lies under the client area is cut out.
        private static Bitmap CaptureClientArea(Form TheForm)
        {
            Rectangle WindowBounds = TheForm.Bounds;
            Point ClientOrigin = TheForm.PointToScreen(Point.Empty);
            Rectangle ClientArea = new Rectangle(ClientOrigin.X - WindowBounds.X, ClientOrigin.Y - WindowBounds.Y, TheForm.ClientSize.Width, TheForm.ClientSize.Height);
            using (Bitmap WindowImage = new Bitmap(WindowBounds.Width, WindowBounds.Height))
            {
                TheForm.DrawToBitmap(WindowImage, new Rectangle(Point.Empty, WindowBounds.Size));
                return WindowImage.Clone(ClientArea, WindowImage.PixelFormat);
            }
        }
    }
}
