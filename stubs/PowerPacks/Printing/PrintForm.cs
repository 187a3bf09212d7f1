// Stands in for Microsoft.VisualBasic.PowerPacks (not served by any package registry).
// The printer is a device: where none is installed, or "Print to file" is ticked, the page is
// written as a PNG file instead, to PrinterSettings.PrintFileName or else to
// <DocumentName>.png in the user's documents folder.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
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
            if (PrintAction == PrintAction.PrintToFile)
            {
                PrinterSettings.PrintToFile = true;
                PrinterSettings.PrintFileName = PrintFileName;
            }
            using (Bitmap ClientImage = CaptureClientArea(printForm))
            {
                if (PrinterSettings.PrintToFile || PrinterSettings.InstalledPrinters.Count == 0)
                {
                    string FilePath = PrinterSettings.PrintFileName;
                    if (string.IsNullOrEmpty(FilePath))
                    {
                        FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), DocumentName + ".png");
                    }
                    ClientImage.Save(FilePath, ImageFormat.Png);
                    return;
                }
                using (PrintDocument Document = new PrintDocument())
                {
                    Document.DocumentName = DocumentName;
                    Document.PrinterSettings = PrinterSettings;
                    Document.DefaultPageSettings = PrinterSettings.DefaultPageSettings;
                    Document.PrintPage += (sender, e) => e.Graphics.DrawImage(ClientImage, e.MarginBounds.Location);
                    Document.Print();
                }
            }
        }

        // The client area is copied from the screen as it is shown, because Mono's DrawToBitmap
        // draws no child controls. The form is painted again first, so that the print dialog
        // that has just closed leaves nothing on it.
        private static Bitmap CaptureClientArea(Form TheForm)
        {
            TheForm.Refresh();
            Application.DoEvents();
            Bitmap ClientImage = new Bitmap(TheForm.ClientSize.Width, TheForm.ClientSize.Height);
            using (Graphics ImageGraphics = Graphics.FromImage(ClientImage))
            {
                ImageGraphics.CopyFromScreen(TheForm.PointToScreen(Point.Empty), Point.Empty, TheForm.ClientSize);
            }
            return ClientImage;
        }
    }
}
