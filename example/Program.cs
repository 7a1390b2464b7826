/*
 * Builds a MilaRa with an inputs group and an outputs group of eight pins each. With one argument
 * it draws the connector onto an A4 PDF page saved to that path; otherwise it shows the connector
 * in a window. CreateConnector adds both groups before assigning pins, because SetPort finds a
 * group by its index in PinGroups.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYNOTEC.Controls;
using CYNOTEC.Controls.MilaRa;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Snippets.Font;

namespace MilaRaExample
{
    /// <summary>
    /// Shows a MilaRa in a window, or with a file path as its one argument writes it to an A4 PDF page
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            MilaRa connector = CreateConnector();

            // Exactly one argument is taken as the output file path, and no window is shown.
            if (args.Length == 1)
            {
                // PDFsharp finds no system fonts on Linux; the caller chooses a resolver.
                GlobalFontSettings.FontResolver = new FailsafeFontResolver();
                PdfDocument document = new PdfDocument();
                PdfPage page = document.AddPage();
                page.Size = PageSize.A4;
                using (XGraphics xGraphics = XGraphics.FromPdfPage(page))
                {
                    // The rectangle covers the whole page in points, about 595 by 842 for A4.
                    connector.DrawPdfConnector(xGraphics, new XRect(0, 0, page.Width.Point, page.Height.Point));
                }
                document.Save(args[0]);
                return;
            }

            Form form = new Form { Text = "MilaRa example", AutoSize = true };
            form.Controls.Add(connector);
            Application.Run(form);
        }

        private static MilaRa CreateConnector()
        {
            MilaRa connector = new MilaRa
            {
                BoardName = "IO board",
                ConnectorName = "Digital IO",
                Designator = "X1",
                Remarks = new[] { "Inputs are 24 V, active high.", "Outputs drive at most 0.5 A each." }
            };

            PinGroup inputs = new PinGroup("digital inputs");
            PinGroup outputs = new PinGroup("digital outputs");
            connector.PinGroups.Add(inputs);
            connector.PinGroups.Add(outputs);

            // Each pass fills one pin in each block of 34. For i = 1, pin 1 becomes I1, pin 35
            // becomes O1, pin 69 becomes I5 and pin 103 becomes O5, so each group's bits 0 to 7
            // are used once.
            for (int i = 0; i < 4; ++i)
            {
                connector.AssignPin(i, "I" + i, "DI" + i, "Digital input " + i, inputs, i);
                connector.AssignPin(34 + i, "O" + i, "DO" + i, outputs, i);
                connector.AssignPin(68 + i, "I" + (4 + i), "DI" + (4 + i), inputs, 4 + i);
                connector.AssignPin(102 + i, "O" + (4 + i), "DO" + (4 + i), outputs, 4 + i);
            }

            connector.SetPinColors(135, Color.Orange, Color.SteelBlue);
            connector.SetPinFontColors(135, Color.Black, Color.White);
            // Port 0 is the inputs group. 0x35 is binary 110101, which sets bits 0, 2, 4 and 5, so
            // I0, I2, I4 and I5 (pins 0, 2, 68 and 69) turn active while the outputs keep their
            // values.
            connector.SetPort(0, 0x35);
            return connector;
        }
    }
}
