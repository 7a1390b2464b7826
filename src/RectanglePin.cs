using System.Drawing;
using PdfSharp.Drawing;

namespace CYNOTEC.Controls
{
    /// <summary>
    /// A rectangular pin, filled by its state and labelled with its number
    /// </summary>
    public class RectanglePin : IConnectorPin
    {
        private const string _pdfFontName = "Arial";
        private Rectangle _rect;

        //----------------------------------------------------------------------------------------
        #region Constructor
        /// <summary>
        /// A pin of the given size; until a number is assigned it shows index + 1
        /// </summary>
        public RectanglePin(int index, int width, int height)
        {
            _rect = new Rectangle(0, 0, width, height);
            DisplayPinNr = (index + 1).ToString();
        }
        #endregion

        //----------------------------------------------------------------------------------------
        #region Public properties

        /// <summary>
        /// Size of the pin number font
        /// </summary>
        public float FontSize { get; set; } = 8.0f;

        /// <summary>
        /// Pin number shown on the pin
        /// </summary>
        public string DisplayPinNr { get; set; }

        /// <summary>
        /// Pin name, shown beside the pin on a PDF page
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Description of the pin
        /// </summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// Group the pin belongs to
        /// </summary>
        public PinGroup Group { get; set; }

        /// <summary>
        /// Index of the pin in its group, the bit of a port value it takes
        /// </summary>
        public int IndexInGroup { get; set; }

        /// <summary>
        /// Pin state; the pin is active when it is not 0
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// Fill color of an active pin
        /// </summary>
        public Color ActiveColor { get; set; } = Color.LimeGreen;

        /// <summary>
        /// Fill color of an inactive pin
        /// </summary>
        public Color InactiveColor { get; set; } = Color.LightGray;

        /// <summary>
        /// Number color of an active pin
        /// </summary>
        public Color ActiveFontColor { get; set; } = Color.Black;

        /// <summary>
        /// Number color of an inactive pin
        /// </summary>
        public Color InactiveFontColor { get; set; } = Color.Black;

        #endregion

        //----------------------------------------------------------------------------------------
        #region Public methods

        /// <summary>
        /// Place the pin on screen
        /// </summary>
        public void SetLocation(int x, int y)
        {
            _rect.Location = new Point(x, y);
        }

        /// <summary>
        /// Draw the pin at its location, filled and numbered in the colors of its state
        /// </summary>
        public void DrawPin(Graphics graphics)
        {
            using (SolidBrush brush = new SolidBrush(FillColor))
            using (SolidBrush fontBrush = new SolidBrush(FontColor))
            using (Font font = new Font(FontFamily.GenericSansSerif, FontSize))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                graphics.FillRectangle(brush, _rect);
                graphics.DrawRectangle(Pens.Black, _rect);
                graphics.DrawString(DisplayPinNr, font, fontBrush, _rect, format);
            }
        }

        /// <summary>
        /// Draw the pin with its number into a rectangle of a PDF page
        /// </summary>
        public void DrawPdfPin(XGraphics xGraphics, XRect rect)
        {
            xGraphics.DrawRectangle(XPens.Black, new XSolidBrush(XColor.FromArgb(FillColor.ToArgb())), rect);
            xGraphics.DrawString(DisplayPinNr, new XFont(_pdfFontName, FontSize), new XSolidBrush(XColor.FromArgb(FontColor.ToArgb())), rect, XStringFormats.Center);
        }

        /// <summary>
        /// Draw the pin name beside the pin: left of it and right-aligned for a negative offset, right of it for a positive one
        /// </summary>
        public void DrawPdfPinName(XGraphics xGraphics, XRect rect, int offset)
        {
            XRect nameRect = new XRect(rect.X + offset, rect.Y, rect.Width, rect.Height);
            xGraphics.DrawString(Name, new XFont(_pdfFontName, FontSize), XBrushes.Black, nameRect, offset < 0 ? XStringFormats.CenterRight : XStringFormats.CenterLeft);
        }

        #endregion

        //----------------------------------------------------------------------------------------
        #region Private properties

        private Color FillColor => Value != 0 ? ActiveColor : InactiveColor;

        private Color FontColor => Value != 0 ? ActiveFontColor : InactiveFontColor;

        #endregion
    }
}
