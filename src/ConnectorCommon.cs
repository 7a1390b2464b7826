using System.Drawing;
using PdfSharp.Drawing;

namespace CYNOTEC.Controls
{
    /// <summary>
    /// What every connector control shares: its description, its pins and pin groups, their
    /// states, and the drawing of its panel, descriptions and remarks
    /// </summary>
    public class ConnectorCommon
    {
        private const string _pdfFontName = "Arial";
        private const double _pdfFontSize = 9;
        private const double _pdfLineHeight = 12;
        private readonly string _connectorType;
        private readonly string _panelName;

        //----------------------------------------------------------------------------------------
        #region Constructor
        /// <summary>
        /// A connector of pinCount pins, of the given kind, mounted on the named panel
        /// </summary>
        public ConnectorCommon(int pinCount, string connectorType, string panelName)
        {
            _connectorType = connectorType;
            _panelName = panelName;
            Pins = new IConnectorPin[pinCount];
        }
        #endregion

        //----------------------------------------------------------------------------------------
        #region Public properties

        /// <summary>
        /// Name of a board using this connector
        /// </summary>
        public string BoardName { get; set; } = string.Empty;

        /// <summary>
        /// Name of a connector
        /// </summary>
        public string ConnectorName { get; set; } = string.Empty;

        /// <summary>
        /// Schematic designator
        /// </summary>
        public string Designator { get; set; } = string.Empty;

        /// <summary>
        /// Short notes related to connector pins usage
        /// </summary>
        public string[] Remarks { get; set; } = new string[0];

        /// <summary>
        /// List describing pins groups; port N is the group at index N
        /// </summary>
        public PinGroupCollection PinGroups { get; } = new PinGroupCollection();

        /// <summary>
        /// All connector pins, filled by the connector control
        /// </summary>
        public IConnectorPin[] Pins { get; }

        #endregion

        //----------------------------------------------------------------------------------------
        #region Public methods

        /// <summary>
        /// Assign number, name, description, pin group and index in that group for a pin
        /// </summary>
        public void AssignPin(int pinIndex, string displayPinNr, string pinName, string pinDescription, PinGroup group, int indexInGroup)
        {
            IConnectorPin pin = Pins[pinIndex];
            pin.DisplayPinNr = displayPinNr;
            pin.Name = pinName;
            pin.Description = pinDescription;
            pin.Group = group;
            pin.IndexInGroup = indexInGroup;
        }

        /// <summary>
        /// Set all connector pins value
        /// </summary>
        public void SetPinsValue(int pinValue)
        {
            foreach (IConnectorPin pin in Pins)
            {
                pin.Value = pinValue;
            }
        }

        /// <summary>
        /// Set description of a pin
        /// </summary>
        public void SetPinDescription(int pinIndex, string pinDescription)
        {
            Pins[pinIndex].Description = pinDescription;
        }

        /// <summary>
        /// Set active and inactive color of a pin
        /// </summary>
        public void SetPinColors(int pinIndex, Color activeColor, Color inactiveColor)
        {
            Pins[pinIndex].ActiveColor = activeColor;
            Pins[pinIndex].InactiveColor = inactiveColor;
        }

        /// <summary>
        /// Set active and inactive font color of a pin
        /// </summary>
        public void SetPinFontColors(int pinIndex, Color activeColor, Color inactiveColor)
        {
            Pins[pinIndex].ActiveFontColor = activeColor;
            Pins[pinIndex].InactiveFontColor = inactiveColor;
        }

        /// <summary>
        /// Each pin of the group PinGroups[port] takes bit IndexInGroup of value; other pins keep their value
        /// </summary>
        public void SetPort(int port, int value)
        {
            PinGroup group = PinGroups[port];
            foreach (IConnectorPin pin in Pins)
            {
                if (pin.Group == group)
                {
                    pin.Value = (value >> pin.IndexInGroup) & 1;
                }
            }
        }

        /// <summary>
        /// Draw the slot panel over the whole rectangle, which is left as it is
        /// </summary>
        public void DrawConnectorPanel(Graphics graphics, ref Rectangle rect)
        {
            graphics.FillRectangle(Brushes.Silver, rect);
        }

        /// <summary>
        /// Draw the slot panel of a PDF page over the connector rectangle, which is left as it is
        /// </summary>
        public void DrawPdfConnectorPanel(XGraphics xGraphics, ref XRect connRect)
        {
            xGraphics.DrawRectangle(XPens.Black, XBrushes.Silver, connRect);
        }

        /// <summary>
        /// Draw under the panel the designator, connector and board name, connector kind, panel name and the additional description
        /// </summary>
        public void DrawPdfDescription(XGraphics xGraphics, XRect connRect, string additionalDescription)
        {
            string[] lines = { Designator, ConnectorName, BoardName, _connectorType, _panelName, additionalDescription };
            XFont font = new XFont(_pdfFontName, _pdfFontSize);
            XRect lineRect = new XRect(connRect.X, connRect.Bottom + 4, connRect.Width, _pdfLineHeight);

            foreach (string line in lines)
            {
                xGraphics.DrawString(line, font, XBrushes.Black, lineRect, XStringFormats.Center);
                lineRect.Y += _pdfLineHeight;
            }
        }

        /// <summary>
        /// Draw the remarks, one a line, at the bottom of the rectangle under the connectors
        /// </summary>
        public void DrawPdfRemarks(XGraphics xGraphics, XRect rect)
        {
            XFont font = new XFont(_pdfFontName, _pdfFontSize);
            XRect lineRect = new XRect(rect.X + 20, rect.Bottom - 20 - Remarks.Length * _pdfLineHeight, rect.Width - 40, _pdfLineHeight);

            foreach (string remark in Remarks)
            {
                xGraphics.DrawString(remark, font, XBrushes.Black, lineRect, XStringFormats.CenterLeft);
                lineRect.Y += _pdfLineHeight;
            }
        }

        #endregion
    }
}
