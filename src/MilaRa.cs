/*
 * Draws a connector made of two 68-pin halves as a WinForms user control, and draws the same
 * connector into a PDF page through PdfSharp. Pin data lives in one ConnectorCommon object. The
 * public properties and setters only forward to it, and the control itself handles layout and
 * drawing. On screen, OnPaint draws the panel, then for each half its screws, outline and pin
 * positions, and then all 136 pins. Pin positions are computed once per size, and OnSizeChanged
 * clears two flags so the next paint recomputes them. PDF drawing keeps no state: it lays out two
 * fixed-size parts around the page centre, then draws the remarks.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualStudio.Shell;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace CYNOTEC.Controls.MilaRa
{
    /// <summary>
    /// User control for VHDCI connector displaying
    /// </summary>
    [ProvideToolboxControl("CYNOTEC", false)]
    public class MilaRa : UserControl, IConnector, IPdfConnector
    {
        /// <summary>
        /// On-screen pin size in pixels, handed to every RectanglePin.
        /// </summary>
        const int _pinsWidth = 24;
        const int _pinsHeight = 18;
        /// <summary>
        /// Despite the name, the screen code also uses this 20 as the vertical pin step and as the
        /// screw diameter. The PDF code uses it as pin width.
        /// </summary>
        const int _pdfPinsWidth = 20;
        /// <summary>
        /// PDF pin height. The screen layout also adds it to the top offset of the first pin.
        /// </summary>
        const int _pdfPinsHeight = 12;

        /// <summary>
        /// The column loops rely on _pinCount being exactly twice _connectorPinCount, split into
        /// halves of 34.
        /// </summary>
        private readonly int _connectorPinCount = 68;
        /// <summary>
        /// Pins 0–67 belong to the left half and 68–135 to the right half, 34 per column.
        /// </summary>
        private readonly int _pinCount = 136;
        /// <summary>
        /// Pen width for the on-screen outlines only. The PDF outlines use the default XPens.Blue.
        /// </summary>
        private readonly int _connectorPenWidth = 2;
        /// <summary>
        /// Used as the arc bounding size by both the screen and the PDF outlines, and added to the
        /// top offset of the first on-screen pin.
        /// </summary>
        private int _cornerDiameter = 20;
        private float _fontSize = 8.0f;
        /// <summary>
        /// Set once the right half's pin positions have been computed. Cleared on every size
        /// change.
        /// </summary>
        private bool _locationARightInitialized = false;
        /// <summary>
        /// Same as the right-half flag, for the left half. Kept separate because each half is laid
        /// out by its own method.
        /// </summary>
        private bool _locationBLeftInitialized = false;
        private ConnectorCommon _connectorCommon;

        private System.ComponentModel.IContainer components = null;

        //----------------------------------------------------------------------------------------
        #region Constructor
        /// <summary>
        /// Initialization of control parameters and pins list, pin dimensions and font size
        /// </summary>
        public MilaRa()
        {
            // Sets the 160 x 800 default and minimum size and turns on double buffering before any
            // pin exists.
            InitializeComponent();

            // ConnectorCommon owns the Pins array that InitPins fills, so it has to be created
            // first.
            _connectorCommon = new ConnectorCommon(_pinCount, "VHDCI connector", "Slot panel");
            InitPins();
        }

        private void InitPins()
        {
            // All 136 pins get an on-screen size of 24 x 18 pixels. Their positions are assigned
            // on the first paint after each size change.
            for (int i = 0; i < _pinCount; ++i)
            {
                // The loop index becomes the pin's index, and each pin gets the control's font
                // size.
                _connectorCommon.Pins[i] = new RectanglePin(i, _pinsWidth, _pinsHeight) { FontSize = _fontSize };
            }
        }

        #endregion

        //----------------------------------------------------------------------------------------
        #region Public properties

        /// <summary>
        /// Name of a board using this connector
        /// </summary>
        public string BoardName
        {
            // These properties keep no state in the control. Reads and writes go straight to the
            // shared ConnectorCommon.
            get { return _connectorCommon.BoardName; }
            set { _connectorCommon.BoardName = value; }
        }

        /// <summary>
        /// Name of a connector
        /// </summary>
        public string ConnectorName
        {
            get { return _connectorCommon.ConnectorName; }
            set { _connectorCommon.ConnectorName = value; }
        }

        /// <summary>
        /// Schematic designator
        /// </summary>
        public string Designator
        {
            get { return _connectorCommon.Designator; }
            set { _connectorCommon.Designator = value; }
        }

        /// <summary>
        /// Short notes related to connector pins usage
        /// </summary>
        public string[] Remarks
        {
            get { return _connectorCommon.Remarks; }
            set { _connectorCommon.Remarks = value; }
        }

        /// <summary>
        /// List describing pins groups (for example name digital input and output pins)
        /// </summary>
        public PinGroupCollection PinGroups => _connectorCommon.PinGroups;

        /// <summary>
        /// All connector pins
        /// </summary>
        public IConnectorPin[] Pins => _connectorCommon.Pins;
        #endregion

        //----------------------------------------------------------------------------------------
        #region Public methods

        /// <summary>
        /// Assign name, pin group and description for a pin
        /// </summary>
        public void AssignPin(int pinIndex, string displayPinNr, string pinName, string pinDescription, PinGroup group, int indexInGroup)
        {
            _connectorCommon.AssignPin(pinIndex, displayPinNr, pinName, pinDescription, group, indexInGroup);
        }

        /// <summary>
        /// Assign name and pin group for a pin
        /// </summary>
        public void AssignPin(int pinIndex, string displayPinNr, string pinName, PinGroup group, int indexInGroup)
        {
            // This overload passes an empty string as the description, so it clears any earlier
            // description of the pin.
            _connectorCommon.AssignPin(pinIndex, displayPinNr, pinName, string.Empty, group, indexInGroup);
        }

        /// <summary>
        /// Set all connector pins value
        /// </summary>
        public void SetPinsValue(int pinValue)
        {
            // Unlike SetPort, this does not call Invalidate, so the change appears only at the
            // next paint.
            _connectorCommon.SetPinsValue(pinValue);
        }

        /// <summary>
        /// Set description of a pin
        /// </summary>
        public void SetPinDescription(int pinIndex, string pinDescription)
        {
            _connectorCommon.SetPinDescription(pinIndex, pinDescription);
        }

        /// <summary>
        /// Set active and inactive color of a pin
        /// </summary>
        public void SetPinColors(int pinIndex, Color activeColor, Color inactiveColor)
        {
            _connectorCommon.SetPinColors(pinIndex, activeColor, inactiveColor);
        }

        /// <summary>
        /// Set active and inactive font color of a pin
        /// </summary>
        public void SetPinFontColors(int pinIndex, Color activeColor, Color inactiveColor)
        {
            _connectorCommon.SetPinFontColors(pinIndex, activeColor, inactiveColor);
        }

        /// <summary>
        /// Set pins according to a port
        /// </summary>
        public void SetPort(int port, int value)
        {
            // SetPort is the only setter here that repaints right away. The other setters rely on
            // a later paint.
            _connectorCommon.SetPort(port, value);
            Invalidate();
        }

        #endregion

        //----------------------------------------------------------------------------------------
        #region Protected methods

        /// <summary>
        /// Drawing connector panel and connector, nothing if width is too small
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Below 10 pixels nothing is drawn, not even the panel, but handlers attached through
            // base.OnPaint have already run.
            if (Width < 10)
            {
                return;
            }

            // Passed by ref, so whatever the panel call leaves in the rectangle is what the
            // connector drawing uses for screw positions and sizes.
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            DrawConnectorPanel(e.Graphics, ref rect);
            DrawConnector(e.Graphics, ref rect);
        }

        /// <summary>
        /// Placing the pins again on the next paint, for the new size
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Touches only the flags and Invalidate, so it does no harm if raised while
            // InitializeComponent sets the size, before _connectorCommon exists.
            base.OnSizeChanged(e);
            _locationBLeftInitialized = false;
            _locationARightInitialized = false;
            Invalidate();
        }

        #endregion

        #region Private methods

        private void DrawConnector(Graphics graphics, ref Rectangle rect)
        {
            // The setting stays on this Graphics for the rest of the paint, so screws, outlines
            // and pins are all anti-aliased.
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Each half gets half the width minus 10. At the default 160 x 800 this gives 70 wide,
            // starting at x 4 and y 30, and 740 high.
            int width = rect.Width / 2 - 10;
            Rectangle connRect = new Rectangle(4, 30, width, rect.Height - 60);

            // Screws come first so the outline, drawn between them, is not covered by them.
            DrawConnectorScrews(graphics, ref rect, ref connRect);
            DrawVhdciOutlineBLeft(graphics, ref connRect);
            InitPinsBLeft(graphics, ref connRect);

            // The right half starts at width + 13, which is 83 at the default size. It keeps the
            // same width, top and height as the left half.
            connRect.X = width + 10 + 5 - 2;
            DrawConnectorScrews(graphics, ref rect, ref connRect);
            DrawVhdciOutlineARight(graphics, ref connRect);
            InitPinsARight(graphics, ref connRect);

            // Pins are drawn last so they sit on top of both outlines. Each one uses the location
            // set by its half's init method.
            for (int i = 0; i < _pinCount; i++)
            {
                _connectorCommon.Pins[i].DrawPin(graphics);
            }
        }

        private void DrawConnectorPanel(Graphics graphics, ref Rectangle rect)
        {
            // The rectangle goes by ref so ConnectorCommon can change it for the connector drawing
            // that follows.
            _connectorCommon.DrawConnectorPanel(graphics, ref rect);
        }

        private void DrawVhdciOutlineBLeft(Graphics graphics, ref Rectangle rect)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                // Each arc starts where the previous one ends (180 to 255, 255 to 360, 0 to 105,
                // 105 to 180), so the four arcs form one closed outline. The 15-pixel insets on
                // the left-hand arcs shorten the left edge. _cornerDiameter is the arc's bounding
                // size, so corners round with radius 10. The PDF outline repeats these numbers.
                path.AddArc(rect.X, rect.Y + 15            , _cornerDiameter, _cornerDiameter, 180, 75);
                path.AddArc(rect.X + rect.Width - _cornerDiameter, rect.Y                   , _cornerDiameter, _cornerDiameter, 255, 105);
                path.AddArc(rect.X + rect.Width - _cornerDiameter, rect.Y + rect.Height - _cornerDiameter, _cornerDiameter, _cornerDiameter, 0  , 105);
                path.AddArc(rect.X, rect.Y + rect.Height - 15 - _cornerDiameter, _cornerDiameter, _cornerDiameter, 105, 75);

                // CloseFigure joins the end of the fourth arc back to the start of the first.
                path.CloseFigure();

                using (SolidBrush brush = new SolidBrush(Color.MintCream))
                {
                    // Filling before stroking keeps the 2-pixel border from being painted over by
                    // the fill.
                    graphics.FillPath(brush, path);

                    using (Pen pen = new Pen(Color.Blue, _connectorPenWidth))
                    {
                        graphics.DrawPath(pen, path);
                    }
                }
            }
        }

        private void DrawVhdciOutlineARight(Graphics graphics, ref Rectangle rect)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                // Mirror image of the left outline: the arcs run 180 to 285, 285 to 360, 0 to 75
                // and 75 to 180. Here the 15-pixel insets sit on the right-hand arcs, so the right
                // edge is the short one.
                path.AddArc(rect.X, rect.Y                  , _cornerDiameter, _cornerDiameter, 180, 105);
                path.AddArc(rect.X + rect.Width - _cornerDiameter, rect.Y + 15            , _cornerDiameter, _cornerDiameter, 285, 75);
                path.AddArc(rect.X + rect.Width - _cornerDiameter, rect.Y + rect.Height - _cornerDiameter - 15, _cornerDiameter, _cornerDiameter, 0  , 75);
                path.AddArc(rect.X, rect.Y + rect.Height - _cornerDiameter, _cornerDiameter, _cornerDiameter, 75, 105);
                
                path.CloseFigure();

                using (SolidBrush brush = new SolidBrush(Color.MintCream))
                {
                    graphics.FillPath(brush, path);

                    using (Pen pen = new Pen(Color.Blue, _connectorPenWidth))
                    {
                        graphics.DrawPath(pen, path);
                    }
                }
            }
        }

        private void DrawConnectorScrews(Graphics graphics, ref Rectangle rect, ref Rectangle connRect)
        {
            // A 20 x 20 screw centred across the half. At the default size X is 4 + (70 − 20) / 2
            // = 29, and Y is 10 if the panel left rect.Y at 0. That screw then ends at y 30, where
            // the outline begins.
            Rectangle ellipseRect = new Rectangle
            {
                Width = _pdfPinsWidth,
                Height = _pdfPinsWidth,
                X = connRect.X + (connRect.Width - _pdfPinsWidth) / 2,
                Y = rect.Y + 10
            };

            graphics.FillEllipse(Brushes.White, ellipseRect);
            graphics.DrawEllipse(Pens.Black, ellipseRect);
                
            Rectangle ellipseInteriorRect = new Rectangle(ellipseRect.Location, ellipseRect.Size);
            // Inflate(-4, -4) shrinks each side by 4, so the inner disc is 12 x 12 and centred in
            // the 20 x 20 screw.
            ellipseInteriorRect.Inflate(-4, -4);
            graphics.FillEllipse(Brushes.DimGray, ellipseInteriorRect);
            graphics.DrawEllipse(Pens.Black, ellipseInteriorRect);

            // The bottom screw ends 10 pixels above rect.Bottom. At height 800 it spans 770–790,
            // starting where the 740-high outline ends (30 + 740).
            ellipseRect.Y = rect.Bottom - 10 - _pdfPinsWidth;
            graphics.FillEllipse(Brushes.White, ellipseRect);
            graphics.DrawEllipse(Pens.Black, ellipseRect);

            ellipseInteriorRect = new Rectangle(ellipseRect.Location, ellipseRect.Size);
            ellipseInteriorRect.Inflate(-4, -4);
            graphics.FillEllipse(Brushes.DimGray, ellipseInteriorRect);
            graphics.DrawEllipse(Pens.Black, ellipseInteriorRect);
        }

        private void InitPinsBLeft(Graphics graphics, ref Rectangle rect)
        {
            // Pin locations are computed on the first paint after the control is created or
            // resized. Later paints reuse them.
            if (_locationBLeftInitialized)
            {
                return;
            }

            // At the default size the first pin is at y 30 + 20 + 12 = 62.
            int yOffset = rect.Top + _cornerDiameter + _pdfPinsHeight;
            // The left column ends 2 pixels left of the half's centre line. At the default size
            // this is x 4 + 35 − 24 − 2 = 13.
            int xOffset = rect.Left + rect.Width / 2 - _pinsWidth - 2;
            int y = yOffset;

            for (int i = 0; i < _connectorPinCount / 2; ++i)
            {
                _connectorCommon.Pins[i].SetLocation(xOffset, y);
                // A step of 20 with pins 18 high leaves a 2-pixel gap. The 34th pin sits at 62 +
                // 33 × 20 = 722 and ends at 740.
                y += _pdfPinsWidth;
            }

            y = yOffset;
            // The second column starts 2 pixels right of the centre line, at x 41 at the default
            // size, so the two columns are 4 pixels apart.
            xOffset = rect.Left + rect.Width / 2 + 2;
            for (int i = _connectorPinCount / 2; i < _connectorPinCount; ++i)
            {
                _connectorCommon.Pins[i].SetLocation(xOffset, y);
                y += _pdfPinsWidth;
            }

            _locationBLeftInitialized = true;
        }

        private void InitPinsARight(Graphics graphics, ref Rectangle rect)
        {
            if (_locationARightInitialized)
            {
                return;
            }

            int yOffset = rect.Top + _cornerDiameter + _pdfPinsHeight;
            // Same formulas as the left half, applied to the right half's rectangle. At the
            // default size (X 83) the columns are at x 92 and x 120.
            int xOffset = rect.Left + rect.Width / 2 - _pinsWidth - 2;
            int y = yOffset;

            // Pins 68–101 fill the first column of the right half, and 102–135 fill the second.
            for (int i = _connectorPinCount; i < _connectorPinCount + _connectorPinCount / 2; ++i)
            {
                _connectorCommon.Pins[i].SetLocation(xOffset, y);
                y += _pdfPinsWidth;
            }

            y = yOffset;
            xOffset = rect.Left + rect.Width / 2 + 2;
            for (int i = _connectorPinCount + _connectorPinCount / 2; i < _pinCount; ++i)
            {
                _connectorCommon.Pins[i].SetLocation(xOffset, y);
                y += _pdfPinsWidth;
            }

            _locationARightInitialized = true;
        }
        #endregion

        #region Pdf generation methods

        /// <summary>
        /// Drawing connector on pdf file
        /// </summary>
        public void DrawPdfConnector(XGraphics xGraphics, XRect rect)
        {
            // The PDF layout is fixed at 72 x 620 per part, whatever the page rectangle's size.
            XRect connRect = new XRect
            {
                Width = 72,
                Height = 620,
            };

            // The left part's right edge and the right part's left edge sit 90 units either side
            // of the page centre, leaving a 180-unit gap.
            connRect.X = rect.Left + rect.Width / 2 - connRect.Width - 90;
            connRect.Y = rect.Top + 20;
            // The part rectangle goes by ref, so any change ConnectorCommon makes carries into the
            // screws, the inset and the description.
            DrawPdfConnectorPanel(xGraphics, ref connRect);
            DrawPdfScrews(xGraphics, connRect);

            XRect cutRect = new XRect(connRect.Location, connRect.Size);
            // PdfSharp's Inflate moves each side, so for an unchanged 72 x 620 part the outline
            // area is 60 x 530: 6 units in from each side and 45 from top and bottom.
            cutRect.Inflate(-6, -45);
            DrawPdfConnectorBoundsBLeft(xGraphics, cutRect);
            DrawPdfPinsBLeft(xGraphics, cutRect);
            DrawPdfDescription(xGraphics, connRect, "Left part");

            // Only X changes for the right part. Y and the size stay as the left part left them.
            connRect.X = rect.Left + rect.Width / 2 + 90;
            DrawPdfConnectorPanel(xGraphics, ref connRect);
            DrawPdfScrews(xGraphics, connRect);

            cutRect = new XRect(connRect.Location, connRect.Size);
            cutRect.Inflate(-6, -45);
            DrawPdfConnectorBoundsARight(xGraphics, cutRect);
            DrawPdfPinsARight(xGraphics, cutRect);
            DrawPdfDescription(xGraphics, connRect, "Right part");

            // Remarks get the full page rectangle, not a part rectangle.
            DrawPdfRemarks(xGraphics, rect);
        }

        private void DrawPdfConnectorPanel(XGraphics xGraphics, ref XRect connRect)
        {
            _connectorCommon.DrawPdfConnectorPanel(xGraphics, ref connRect);
        }

        private void DrawPdfDescription(XGraphics xGraphics, XRect connRect, string additionalDescription)
        {
            _connectorCommon.DrawPdfDescription(xGraphics, connRect, additionalDescription);
        }

        private void DrawPdfRemarks(XGraphics xGraphics, XRect rect)
        {
            _connectorCommon.DrawPdfRemarks(xGraphics, rect);
        }

        private void DrawPdfConnectorBoundsBLeft(XGraphics xGraphics, XRect rect)
        {
            XGraphicsPath path = new XGraphicsPath();
            path.AddArc(rect.X, rect.Y + 15, _cornerDiameter, _cornerDiameter, 180, 75);
            path.AddArc(rect.X + rect.Width - _cornerDiameter, rect.Y, _cornerDiameter, _cornerDiameter, 255, 105);
            path.AddArc(rect.X + rect.Width - _cornerDiameter, rect.Y + rect.Height - _cornerDiameter, _cornerDiameter, _cornerDiameter, 0, 105);
            path.AddArc(rect.X, rect.Y + rect.Height - 15 - _cornerDiameter, _cornerDiameter, _cornerDiameter, 105, 75);
            path.CloseFigure();

            // Fills and strokes in one call, with the fill under the blue outline.
            xGraphics.DrawPath(XPens.Blue, XBrushes.MintCream, path);
        }

        private void DrawPdfConnectorBoundsARight(XGraphics xGraphics, XRect rect)
        {
            XGraphicsPath path = new XGraphicsPath();
            path.AddArc(rect.X, rect.Y, _cornerDiameter, _cornerDiameter, 180, 105);
            path.AddArc(rect.X + rect.Width - _cornerDiameter, rect.Y + 15, _cornerDiameter, _cornerDiameter, 285, 75);
            path.AddArc(rect.X + rect.Width - _cornerDiameter, rect.Y + rect.Height - _cornerDiameter - 15, _cornerDiameter, _cornerDiameter, 0, 75);
            path.AddArc(rect.X, rect.Y + rect.Height - _cornerDiameter, _cornerDiameter, _cornerDiameter, 75, 105);
            path.CloseFigure();

            xGraphics.DrawPath(XPens.Blue, XBrushes.MintCream, path);
        }

        private void DrawPdfScrews(XGraphics xGraphics, XRect rect)
        {
            // The PDF screws are the same 20 x 20 size as on screen but sit 15 units in from the
            // part's top and bottom edges instead of 10.
            XRect ellipseRect = new XRect
            {
                Width = 20,
                Height = 20,
                X = rect.X + (rect.Width - 20) / 2,
                Y = rect.Y + 15
            };
            
            xGraphics.DrawEllipse(XPens.Black, XBrushes.White, ellipseRect);
            // Built from the two corners, this is a copy of the screw rectangle. Inflate(-4, -4)
            // then leaves a 12 x 12 inner disc.
            XRect ellipseInteriorRect = new XRect(ellipseRect.TopLeft, ellipseRect.BottomRight);
            ellipseInteriorRect.Inflate(-4, -4);
            xGraphics.DrawEllipse(XPens.Black, XBrushes.DimGray, ellipseInteriorRect);

            ellipseRect.Y = rect.Bottom - 15 - 20;
            xGraphics.DrawEllipse(XPens.Black, XBrushes.White, ellipseRect);
            ellipseInteriorRect = new XRect(ellipseRect.TopLeft, ellipseRect.BottomRight);
            ellipseInteriorRect.Inflate(-4, -4);
            xGraphics.DrawEllipse(XPens.Black, XBrushes.DimGray, ellipseInteriorRect);
        }

        private void DrawPdfPinsBLeft(XGraphics xGraphics, XRect rect)
        {
            // A column of 34 pins 12 high at a step of 14 spans 33 × 14 + 12 = 474, so subtracting
            // 462 + 12 centres the column vertically. For the 530-high inset this puts the first
            // pin 28 units down.
            double yOffset = rect.Top + (rect.Height - 462 - _pdfPinsHeight) / 2;
            // For the 60-wide inset the columns start at Left + 8 and Left + 32, 2 units either
            // side of the centre.
            double xOffset = rect.Left + rect.Width / 2 - _pdfPinsWidth - 2;
            XRect pinRect = new XRect(xOffset, yOffset, _pdfPinsWidth, _pdfPinsHeight);

            for (int i = 0; i < _connectorPinCount / 2; ++i)
            {
                _connectorCommon.Pins[i].DrawPdfPin(xGraphics, pinRect);
                // The left column passes −25 and the right column +25 to DrawPdfPinName, so the
                // two columns' names get opposite offsets.
                _connectorCommon.Pins[i].DrawPdfPinName(xGraphics, pinRect, -25);
                // The step is one pin height plus a 2-unit gap, 14 in all.
                pinRect.Y += _pdfPinsHeight + 2;
            }

            xOffset = rect.Left + rect.Width / 2 + 2;
            pinRect.X = xOffset;
            pinRect.Y = yOffset;

            for (int i = _connectorPinCount / 2; i < _connectorPinCount; ++i)
            {
                _connectorCommon.Pins[i].DrawPdfPin(xGraphics, pinRect);
                _connectorCommon.Pins[i].DrawPdfPinName(xGraphics, pinRect, 25);
                pinRect.Y += _pdfPinsHeight + 2;
            }
        }

        private void DrawPdfPinsARight(XGraphics xGraphics, XRect rect)
        {
            // Same geometry as the left part. Only the pin index ranges, 68–101 and 102–135,
            // differ.
            double yOffset = rect.Top + (rect.Height - 462 - _pdfPinsHeight) / 2;
            double xOffset = rect.Left + rect.Width / 2 - _pdfPinsWidth - 2;
            XRect pinRect = new XRect(xOffset, yOffset, _pdfPinsWidth, _pdfPinsHeight);

            for (int i = _connectorPinCount; i < _connectorPinCount + _connectorPinCount / 2; ++i)
            {
                _connectorCommon.Pins[i].DrawPdfPin(xGraphics, pinRect);
                _connectorCommon.Pins[i].DrawPdfPinName(xGraphics, pinRect, -25);
                pinRect.Y += _pdfPinsHeight + 2;
            }

            xOffset = rect.Left + rect.Width / 2 + 2;
            pinRect.X = xOffset;
            pinRect.Y = yOffset;

            for (int i = _connectorPinCount + _connectorPinCount / 2; i < _pinCount; ++i)
            {
                _connectorCommon.Pins[i].DrawPdfPin(xGraphics, pinRect);
                _connectorCommon.Pins[i].DrawPdfPinName(xGraphics, pinRect, 25);
                pinRect.Y += _pdfPinsHeight + 2;
            }
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it has been set, and only on an explicit dispose,
            // not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MinimumSize equals the starting size, so layout cannot shrink the control below 160 x
        /// 800, the size behind the on-screen numbers used in these comments.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            DoubleBuffered = true;
            MinimumSize = new Size(160, 800);
            Name = "MilaRa";
            Size = new Size(160, 800);
            ResumeLayout(false);
        }

        #endregion
    }
}
