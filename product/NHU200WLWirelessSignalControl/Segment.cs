using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace NHU200WLWirelessSignalControl
{
    /// <summary>
    /// One gauge segment: outer and inner arc outlines, two radial closing lines, and a set of
    /// concentric arcs that paint its fill.
    /// </summary>
    internal class Segment
    {
        public Segment()
        {
            _innerFillDetailsofSegment = new List<SegmentDrawingDetails>();
        }
        /// <summary>
        /// Sets the graphics.
        /// </summary>
        /// <param name="graphics"></param>
        public void SetGraphics(Graphics graphics)
        {
            _graphics = graphics;
        }
        /// <summary>
        /// Sets Drawing Details.
        /// </summary>
        /// <param name="outerArcSegmentDetails">Outer Arc Segment Details.</param>
        /// <param name="innerArcSegmentDetails">Inner Arc Segment Details.</param>
        /// <param name="lineDrawingDetails">Line Source & destination points.</param>
        /// <param name="fillSegmentDetails">Filling Segment Details.</param>
        public void SetDrawingDetails(SegmentDrawingDetails outerArcSegmentDetails,
            SegmentDrawingDetails innerArcSegmentDetails, LineDrawingDetails lineDrawingDetails,
            IList<SegmentDrawingDetails> fillSegmentDetails)
        {
            // Clones are kept because Arc keeps advancing the objects it passes in after this
            // call.
            _outerArcSegmentDetails = (SegmentDrawingDetails)outerArcSegmentDetails.Clone();
            _innerArcSegmentDetails = (SegmentDrawingDetails)innerArcSegmentDetails.Clone();
            _lineDrawingDetails = (LineDrawingDetails)lineDrawingDetails.Clone();
            CopyFillSegmentDetails(fillSegmentDetails);
        }
        /// <summary>
        /// Draws One Segment.
        /// </summary>
        /// <param name="startingPoint">Starting Point.</param>
        /// <param name="color">Color.</param>
        /// <param name="penWidth">Pen Width.</param>
        /// <param name="arcWidth">Arc Width.</param>
        /// <param name="arcHeight">Arc Height.</param>
        /// <param name="arcStartAngle">Arc Start Angle.</param>
        /// <param name="arcSweepAngle">Arc Sweep Angle.</param>
        public void DrawSegment(Point startingPoint, Color color, float penWidth, int arcWidth, int arcHeight, float arcStartAngle
            , float arcSweepAngle)
        {
            // The penWidth parameter is ignored; every pen here uses the fixed thickness of 2.
            Pen pen = new Pen(color, _segmentMinorThicknessScale);
            Rectangle rectForArc =
            new Rectangle(startingPoint.X, startingPoint.Y, arcWidth, arcHeight);
            _graphics.DrawArc(pen, rectForArc, arcStartAngle, arcSweepAngle);
            pen.Dispose();
        }
        /// <summary>
        /// Draw a Segment.
        /// </summary>
        public void Draw()
        {
            //Draw Outer Arc.
            DrawOuterArc();
            //Draw Inner Arc.
            DrawInnerArc();
            //Draw Lines.
            DrawLine();
        }
        /// <summary>
        /// Fill Line Segments for a given color.
        /// </summary>
        public void Fill()
        {
            FillLine();
        }
        /// <summary>
        /// Set Fill Color.
        /// </summary>
        /// <param name="color"></param>
        public void SetFillColor(Color color)
        {
            _fillColor = color;
        }
        /// <summary>
        /// Sets Flag to decide wheter Line Segmnet are to be filled or not.
        /// </summary>
        /// <param name="fillApplicable"></param>
        public void SetFillApplicable(bool fillApplicable)
        {
            _fillApplicable = fillApplicable;
        }
        #region Methods
        /// <summary>
        /// Fills Line Segmnets.
        /// </summary>
        private void FillLine()
        {
            if (!_fillApplicable)
                return;
            foreach (var fillDetail in _innerFillDetailsofSegment)
            {
                Pen pen = new Pen(_fillColor, _segmentMinorThicknessScale);
                // The sweep is shortened by one degree so adjacent segments' fills stay visibly
                // separated.
                _graphics.DrawArc(pen, fillDetail.RectangleForSegment, fillDetail.StartAngle, fillDetail.SweepAngle - 1);
                pen.Dispose();
            }
        }
        /// <summary>
        /// Draws Outer Arc.
        /// </summary>
        private void DrawOuterArc()
        {
            Pen pen = new Pen(_outerArcSegmentDetails.Color, _segmentMinorThicknessScale);
            _graphics.DrawArc(pen, _outerArcSegmentDetails.RectangleForSegment, _outerArcSegmentDetails.StartAngle, _outerArcSegmentDetails.SweepAngle);
            pen.Dispose();
        }
        /// <summary>
        /// Draws Inner Arc.
        /// </summary>
        private void DrawInnerArc()
        {
            Pen pen = new Pen(_innerArcSegmentDetails.Color, _segmentMinorThicknessScale);
            // The inner arc deliberately reuses the outer sweep; the two are equal by construction
            // in Arc.
            _graphics.DrawArc(pen, _innerArcSegmentDetails.RectangleForSegment, _innerArcSegmentDetails.StartAngle, _outerArcSegmentDetails.SweepAngle);
            pen.Dispose();
        }
        /// <summary>
        /// Draws Lines.
        /// </summary>
        private void DrawLine()
        {
            Pen pen = new Pen(_innerArcSegmentDetails.Color, _segmentMinorThicknessScale);
            _graphics.DrawLine(pen, _lineDrawingDetails.SourcePointForSegmentStart, _lineDrawingDetails.DestinationPointForSegmentStart);
            _graphics.DrawLine(pen, _lineDrawingDetails.SourcePointForSegmentEnd, _lineDrawingDetails.DestinationPointForSegmentEnd);
            pen.Dispose();
        }
        /// <summary>
        /// Copies Segment Details.
        /// </summary>
        /// <param name="fillSegmentDetails"></param>
        private void CopyFillSegmentDetails(IList<SegmentDrawingDetails> fillSegmentDetails)
        {
            if (_innerFillDetailsofSegment != null)
                _innerFillDetailsofSegment.Clear();
            // fillSegmentDetails must not be null; each item is cloned so Arc's later angle
            // updates do not leak in.
            foreach (var fillDetail in fillSegmentDetails)
            {
                _innerFillDetailsofSegment.Add((SegmentDrawingDetails)fillDetail.Clone());
            }
        }
        #endregion
        #region Fields
        //Graphics...
        private Graphics _graphics;

        private SegmentDrawingDetails _outerArcSegmentDetails;

        private SegmentDrawingDetails _innerArcSegmentDetails;

        private LineDrawingDetails _lineDrawingDetails;

        private IList<SegmentDrawingDetails> _innerFillDetailsofSegment;

        private Color _fillColor = Color.Red;

        private bool _fillApplicable = false;

        /// <summary>
        /// Used as the pen width for every outline and fill arc.
        /// </summary>
        private int _segmentMinorThicknessScale = 2;
        #endregion

    }

}
