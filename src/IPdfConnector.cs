using PdfSharp.Drawing;

namespace CYNOTEC.Controls
{
    /// <summary>
    /// A connector that draws itself onto a PDF page
    /// </summary>
    public interface IPdfConnector
    {
        /// <summary>
        /// Drawing connector on pdf file
        /// </summary>
        void DrawPdfConnector(XGraphics xGraphics, XRect rect);
    }
}
