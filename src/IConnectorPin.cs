using System.Drawing;
using PdfSharp.Drawing;

namespace CYNOTEC.Controls
{
    /// <summary>
    /// One connector pin: its data, its state and its drawing on screen and on a PDF page
    /// </summary>
    public interface IConnectorPin
    {
        /// <summary>
        /// Pin number shown on the pin
        /// </summary>
        string DisplayPinNr { get; set; }

        /// <summary>
        /// Pin name, shown beside the pin on a PDF page
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Description of the pin
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Group the pin belongs to
        /// </summary>
        PinGroup Group { get; set; }

        /// <summary>
        /// Index of the pin in its group, the bit of a port value it takes
        /// </summary>
        int IndexInGroup { get; set; }

        /// <summary>
        /// Pin state; the pin is active when it is not 0
        /// </summary>
        int Value { get; set; }

        /// <summary>
        /// Fill color of an active pin
        /// </summary>
        Color ActiveColor { get; set; }

        /// <summary>
        /// Fill color of an inactive pin
        /// </summary>
        Color InactiveColor { get; set; }

        /// <summary>
        /// Number color of an active pin
        /// </summary>
        Color ActiveFontColor { get; set; }

        /// <summary>
        /// Number color of an inactive pin
        /// </summary>
        Color InactiveFontColor { get; set; }

        /// <summary>
        /// Place the pin on screen
        /// </summary>
        void SetLocation(int x, int y);

        /// <summary>
        /// Draw the pin at its location
        /// </summary>
        void DrawPin(Graphics graphics);

        /// <summary>
        /// Draw the pin with its number into a rectangle of a PDF page
        /// </summary>
        void DrawPdfPin(XGraphics xGraphics, XRect rect);

        /// <summary>
        /// Draw the pin name beside the pin: left of it for a negative offset, right of it for a positive one
        /// </summary>
        void DrawPdfPinName(XGraphics xGraphics, XRect rect, int offset);
    }
}
