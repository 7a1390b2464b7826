/*
 * Renders a MilaRa onto an A4 PDF page, reads the page back and checks which strings it shows.
 * DrawnStrings saves to memory and parses the page's content stream, so the tests see only text
 * that reached the file. One test checks the description and remarks blocks; the other checks
 * every pin number and assigned name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYNOTEC.Controls;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using PdfSharp.Snippets.Font;
using Xunit;
using Control = CYNOTEC.Controls.MilaRa.MilaRa;

namespace MilaRa.Tests
{
    public class PdfTests
    {
        // Draws the connector onto an A4 page, saves and reopens the document, and returns the
        // strings that its page shows.
        private static List<string> DrawnStrings(Control connector)
        {
            // The resolver is a process-wide setting. It is set only when none is present, so a
            // resolver chosen earlier is kept.
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new FailsafeFontResolver();
            }
            PdfDocument document = new PdfDocument();
            PdfPage page = document.AddPage();
            page.Size = PdfSharp.PageSize.A4;
            using (XGraphics xGraphics = XGraphics.FromPdfPage(page))
            {
                connector.DrawPdfConnector(xGraphics, new XRect(0, 0, page.Width.Point, page.Height.Point));
            }
            MemoryStream stream = new MemoryStream();
            // False keeps the stream open so it can be read back below.
            document.Save(stream, false);

            CSequence content = ContentReader.ReadContent(PdfReader.Open(stream, PdfDocumentOpenMode.Import).Pages[0]);
            // Each Tj operator shows one string, held in its first operand; text drawn by other
            // operators is not collected.
            return content.OfType<COperator>().Where(o => o.OpCode.OpCodeName == OpCodeName.Tj)
                .Select(o => ((CString)o.Operands[0]).Value).ToList();
        }

        [Fact]
        public void DescriptionsAndRemarksPrintWhatTheConnectorKeeps()
        {
            Control connector = new Control
            {
                BoardName = "IO board",
                ConnectorName = "Digital IO",
                Designator = "X1",
                Remarks = new[] { "Inputs are 24 V.", "Outputs drive 0.5 A." }
            };

            List<string> strings = DrawnStrings(connector);

            Assert.Equal(new[] { "IO board", "Digital IO", "X1" }, new[] { connector.BoardName, connector.ConnectorName, connector.Designator });
            foreach (string text in new[] { "X1", "Digital IO", "IO board", "VHDCI connector", "Slot panel" })
            {
                // Each descriptor line is expected twice, once per description block, alongside
                // the part labels checked below. The connector kind and panel name come from the
                // connector itself.
                Assert.Equal(2, strings.Count(s => s == text));
            }
            Assert.Contains("Left part", strings);
            Assert.Contains("Right part", strings);
            Assert.Contains("Inputs are 24 V.", strings);
            Assert.Contains("Outputs drive 0.5 A.", strings);
        }

        [Fact]
        public void DrawsEveryPinWithItsNumberAndAssignedNames()
        {
            Control connector = new Control();
            PinGroup inputs = new PinGroup("digital inputs");
            connector.PinGroups.Add(inputs);
            connector.AssignPin(0, "I0", "DI0", inputs, 0);
            connector.AssignPin(135, "I1", "DI1", inputs, 1);

            List<string> strings = DrawnStrings(connector);

            Assert.Contains("I0", strings);
            Assert.Contains("DI0", strings);
            Assert.Contains("I1", strings);
            Assert.Contains("DI1", strings);
            // Range(2, 134) yields 2 to 135, the default numbers (index + 1) of pins 1 to 134.
            // Pins 0 and 135 show I0 and I1 instead.
            Assert.All(Enumerable.Range(2, 134), n => Assert.Contains(n.ToString(), strings));
        }
    }
}
