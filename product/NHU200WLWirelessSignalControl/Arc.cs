/*
 * Splits a ring-shaped band, symmetric about the top of its bounding rectangle, into equal wedges
 * and controls how each one is drawn and filled. SetDrawingDetails builds an outer arc, an inner
 * arc inset by the arc width, and a stack of concentric fill arcs between them. It then walks the
 * segments, passing each one its slice of those arcs plus the two radial lines that close its
 * ends, and advances every start angle by one sweep. Call SetDrawingDetails first, because it
 * replaces every Segment. Then call SetGraphics, SetSegmentFillColor, SetFillAplicable and
 * SetRobustValue, in that order, and finally Draw or Fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace NHU200WLWirelessSignalControl
{
    internal class Arc
    {
        /// <summary>
        /// Starts with empty details whose segment count is zero, so every loop over segments does
        /// nothing until SetDrawingDetails runs.
        /// </summary>
        public Arc()
        {
            _arcDrawingDetails = new ArcDrawingDetails();
            _arcSegments = new Dictionary<int, Segment>();
        }
        /// <summary>
        /// Sets Graphics.
        /// </summary>
        /// <param name="graphics"></param>
        public void SetGraphics(Graphics graphics)
        {
            _graphics = graphics;
            // Only the segments that exist now receive the Graphics, and a later SetDrawingDetails
            // creates new Segment objects without one, so this must be called after it.
            for (int index = 0; index < _arcDrawingDetails.NoOfSegments;index++)
            {
                _arcSegments[index].SetGraphics(graphics);
            }
        }
        /// <summary>
        /// Sets Drawing Details.
        /// </summary>
        /// <param name="arcDrawingDetails"></param>
        public void SetDrawingDetails(ArcDrawingDetails arcDrawingDetails)
        {
            // Keeps a copy, so later edits to the caller's object do not change the count and
            // sizes the loops below read.
            _arcDrawingDetails = (ArcDrawingDetails)arcDrawingDetails.Clone();
            CreateAllSegmentsForArc(arcDrawingDetails.NoOfSegments);
            SegmentDrawingDetails outerSegmentDetails = CreateOuterSegmentDetailsforArcDetails(_arcDrawingDetails);
            SegmentDrawingDetails innerDrawingDetails = CreateInnerSegmentDetailsforOuterandArcDetails(outerSegmentDetails, _arcDrawingDetails);
            IList<SegmentDrawingDetails> fillingDetailsForSegment = CreateFillingDetailsForSegment(outerSegmentDetails, innerDrawingDetails, _arcDrawingDetails);
            // One instance is reused for every segment; this works because
            // Segment.SetDrawingDetails clones it instead of keeping the reference.
            LineDrawingDetails lineDrawingDetails = new LineDrawingDetails();

            for (int index = 0; index < _arcDrawingDetails.NoOfSegments; index++)
            {
                // The start edge of the wedge runs from the outer arc's point at the current start
                // angle to the inner arc's point at the same angle.
                GetSegmentCloseLines(outerSegmentDetails, innerDrawingDetails, ref lineDrawingDetails.SourcePointForSegmentStart,
                    ref lineDrawingDetails.DestinationPointForSegmentStart);

                // Works on clones so that moving to the end angle leaves the current segment's
                // start angles untouched for the call below.
                SegmentDrawingDetails nextOuterSegmentDetails = (SegmentDrawingDetails)outerSegmentDetails.Clone();
                SegmentDrawingDetails nextInnerDrawingDetails = (SegmentDrawingDetails)innerDrawingDetails.Clone();
                nextOuterSegmentDetails.StartAngle = nextOuterSegmentDetails.StartAngle + nextOuterSegmentDetails.SweepAngle;
                nextInnerDrawingDetails.StartAngle = nextInnerDrawingDetails.StartAngle + nextInnerDrawingDetails.SweepAngle;

                GetSegmentCloseLines(nextOuterSegmentDetails, nextInnerDrawingDetails, ref lineDrawingDetails.SourcePointForSegmentEnd,
                    ref lineDrawingDetails.DestinationPointForSegmentEnd);

                // The segment clones the outer, inner, line and fill details, so mutating them
                // afterwards for the next segment does not affect this one.
                _arcSegments[index].SetDrawingDetails(outerSegmentDetails, innerDrawingDetails,
                    lineDrawingDetails, fillingDetailsForSegment);

                // Steps both arcs one sweep forward, for example start 150 with four segments of
                // 60 degrees gives segments at 150, 210, 270 and 330.
                outerSegmentDetails.StartAngle = outerSegmentDetails.StartAngle + outerSegmentDetails.SweepAngle;
                innerDrawingDetails.StartAngle = innerDrawingDetails.StartAngle + innerDrawingDetails.SweepAngle;
                // The fill arcs are advanced in step, so each segment gets fill arcs that cover
                // its own angular range.
                UpdateFillingDetailsForNextSegment(ref fillingDetailsForSegment);
            }
        }
        /// <summary>
        /// Sets Fill Color for segments.
        /// </summary>
        /// <param name="color"></param>
        public void SetSegmentFillColor(Color color)
        {
            for (int index = 0; index < _arcDrawingDetails.NoOfSegments; index++)
            {
                _arcSegments[index].SetFillColor(color);
            }
        }
        /// <summary>
        /// Sets Flag to decide if Fill Segments.
        /// </summary>
        /// <param name="fillApplicable"></param>
        public void SetFillAplicable(bool fillApplicable)
        {
            _fillApplicable = fillApplicable;
        }
        /// <summary>
        /// Sets value for robust calculation.
        /// It decides which segments are to be filled based on Robust value.
        /// </summary>
        /// <param name="robustValue"></param>
        public void SetRobustValue(int robustValue)
        {
            // Requires SetFillAplicable(true) beforehand; otherwise no segment is marked.
            if (!_fillApplicable)
                return;
            // A value above the segment count changes nothing, and zero or a negative value marks
            // nothing because the loop does not run.
            if (robustValue > _arcDrawingDetails.NoOfSegments)
                return;
            // Marks segments outward from the middle, alternating left and right: with 5 segments
            // and a value of 5, the index runs 2, 1, 3, 0, 4.
            int index = (_arcDrawingDetails.NoOfSegments / 2);
            for (int subIndex = 1; subIndex <= robustValue; subIndex++)
            {
                // Flags are only ever set to true, so segments marked by an earlier call stay
                // marked.
                _arcSegments[index].SetFillApplicable(true);
                if (subIndex % 2 == 0) index += subIndex;
                else index -= subIndex;
            }
        }
        /// <summary>
        /// Draw Arcs with segments.
        /// </summary>
        public void Draw()
        {
            // Draws only outlines; the fill arcs are painted separately by Fill.
            for (int index = 0; index < _arcDrawingDetails.NoOfSegments; index++)
            {
                _arcSegments[index].Draw();
            }
        }
        /// <summary>
        /// Fills the draw arc.
        /// </summary>
        public void Fill()
        {
            for (int index = 0; index < _arcDrawingDetails.NoOfSegments; index++)
            {
                _arcSegments[index].Fill();
            }
        }
        /// <summary>
        /// Create Inner Segment Details from Outer arc segment details.
        /// </summary>
        /// <param name="outerSegmentDetails">Outer Arc Segment Details.</param>
        /// <param name="arcDrawingDetails">Arc Details.</param>
        /// <returns>Inner Arc segment details.</returns>
        private SegmentDrawingDetails CreateInnerSegmentDetailsforOuterandArcDetails(SegmentDrawingDetails outerSegmentDetails,
        ArcDrawingDetails arcDrawingDetails)
        {
            SegmentDrawingDetails innerSegmentDetails = new SegmentDrawingDetails();
            // Insets by SegmentWidth truncated to int on every side; for a rectangle 0,0,100,100
            // with ArcWidth 10 the inner rectangle is 10,10,80,80.
            innerSegmentDetails.RectangleForSegment.X = (outerSegmentDetails.RectangleForSegment.X + (int)outerSegmentDetails.SegmentWidth);
            innerSegmentDetails.RectangleForSegment.Y = (outerSegmentDetails.RectangleForSegment.Y + (int)outerSegmentDetails.SegmentWidth);
            innerSegmentDetails.RectangleForSegment.Width =
                (outerSegmentDetails.RectangleForSegment.Width - (int)(outerSegmentDetails.SegmentWidth * 2));
            innerSegmentDetails.RectangleForSegment.Height =
            (outerSegmentDetails.RectangleForSegment.Height - (int)(outerSegmentDetails.SegmentWidth * 2));
            innerSegmentDetails.StartAngle = outerSegmentDetails.StartAngle;
            // The inner start equals the outer start, so GetSegmentLength returns the same sweep
            // and the wedge edges line up radially.
            innerSegmentDetails.SweepAngle = GetSegmentLength(arcDrawingDetails.NoOfSegments, innerSegmentDetails.StartAngle);
            innerSegmentDetails.Color = arcDrawingDetails.Color;
            return innerSegmentDetails;
        }
        /// <summary>
        /// Create Fillers.
        /// </summary>
        /// <param name="outerSegmentDetails"></param>
        /// <param name="innerDrawingDetails"></param>
        /// <param name="arcDrawingDetails"></param>
        /// <returns>Returns List containing all the segment fill boundary details.</returns>
        private IList<SegmentDrawingDetails> CreateFillingDetailsForSegment(SegmentDrawingDetails outerSegmentDetails,
            SegmentDrawingDetails innerDrawingDetails, ArcDrawingDetails arcDrawingDetails)
        {
            IList<SegmentDrawingDetails> fillingDetails = new List<SegmentDrawingDetails>();
            //line width
            int lineWidth = (int)arcDrawingDetails.ArcWidth / 2;
            SegmentDrawingDetails nextArcDetail = (SegmentDrawingDetails)outerSegmentDetails.Clone();
            // Because the inner start angle copies the outer one, this step is zero and all fill
            // arcs share one start angle.
            float diffrenceInStartingAngle = System.Math.Abs(nextArcDetail.StartAngle - innerDrawingDetails.StartAngle) / lineWidth;
            // The rectangle steps use integer division before conversion to float; with ArcWidth
            // 10, lineWidth is 5, X and Y step by 2 and Width and Height by 4.
            float diffrenceInRectXForSegment = System.Math.Abs(nextArcDetail.RectangleForSegment.X - innerDrawingDetails.RectangleForSegment.X) / lineWidth;
            float diffrenceInRectYForSegment = System.Math.Abs(nextArcDetail.RectangleForSegment.Y - innerDrawingDetails.RectangleForSegment.Y) / lineWidth;
            float diffrenceInRectWidthForSegment = System.Math.Abs(nextArcDetail.RectangleForSegment.Width - innerDrawingDetails.RectangleForSegment.Width) / lineWidth;
            float diffrenceInRectHeightForSegment = System.Math.Abs(nextArcDetail.RectangleForSegment.Height - innerDrawingDetails.RectangleForSegment.Height) / lineWidth;
            // Builds lineWidth concentric arcs. The example above gives insets 0, 2, 4, 6 and 8,
            // which fill the band down to the inner arc at 10.
            for (int index = 0; index < lineWidth; index++)
            {
                fillingDetails.Add(CreateSingleFillingDetail(nextArcDetail, arcDrawingDetails));
                nextArcDetail.StartAngle = nextArcDetail.StartAngle + diffrenceInStartingAngle;
                nextArcDetail.RectangleForSegment.X = nextArcDetail.RectangleForSegment.X + (int)diffrenceInRectXForSegment;
                nextArcDetail.RectangleForSegment.Y = nextArcDetail.RectangleForSegment.Y + (int)diffrenceInRectYForSegment;
                nextArcDetail.RectangleForSegment.Width = nextArcDetail.RectangleForSegment.Width - (int)diffrenceInRectWidthForSegment;
                nextArcDetail.RectangleForSegment.Height = nextArcDetail.RectangleForSegment.Height - (int)diffrenceInRectHeightForSegment;
                nextArcDetail.SweepAngle = GetSegmentLength(arcDrawingDetails.NoOfSegments, nextArcDetail.StartAngle);
            }
            return fillingDetails;
        }
        /// <summary>
        /// Creates Single Filling Details.
        /// </summary>
        /// <param name="outerDrawingDetails"></param>
        /// <returns> Returns single Filling Details</returns>
        private SegmentDrawingDetails CreateSingleFillingDetail(SegmentDrawingDetails outerDrawingDetails, ArcDrawingDetails arcDrawingDetails)
        {
            SegmentDrawingDetails fillSegmentDetail = new SegmentDrawingDetails();
            fillSegmentDetail.RectangleForSegment.X = outerDrawingDetails.RectangleForSegment.X;
            fillSegmentDetail.RectangleForSegment.Y = outerDrawingDetails.RectangleForSegment.Y;
            fillSegmentDetail.RectangleForSegment.Width = outerDrawingDetails.RectangleForSegment.Width;
            fillSegmentDetail.RectangleForSegment.Height = outerDrawingDetails.RectangleForSegment.Height;
            fillSegmentDetail.StartAngle = outerDrawingDetails.StartAngle;
            fillSegmentDetail.Color = Color.DarkGreen;
            fillSegmentDetail.SweepAngle = GetSegmentLength(arcDrawingDetails.NoOfSegments, outerDrawingDetails.StartAngle);
            // Records the full arc width, which is not reduced as the fill arcs move inward.
            fillSegmentDetail.SegmentWidth = arcDrawingDetails.ArcWidth;
            return fillSegmentDetail;
        }
        /// <summary>
        /// Updates Filling Details For next.
        /// </summary>
        /// <param name="fillingDetailsList"></param>
        private void UpdateFillingDetailsForNextSegment(ref IList<SegmentDrawingDetails> fillingDetailsList)
        {
            for (int index = 0; index < fillingDetailsList.Count; index++)
            {
                // Each fill arc moves by its own sweep, which matches the outer arc's sweep
                // because all are computed from the same start angle and count.
                fillingDetailsList[index].StartAngle = fillingDetailsList[index].StartAngle + fillingDetailsList[index].SweepAngle;
            }
        }
        /// <summary>
        /// Creates Outer Segment Details for ArcDetails.
        /// </summary>
        /// <param name="arcDrawingDetails"></param>
        /// <returns>Retuns Outer Arc SegmentDetails.</returns>
        private SegmentDrawingDetails CreateOuterSegmentDetailsforArcDetails(ArcDrawingDetails arcDrawingDetails)
        {
            SegmentDrawingDetails outerSegmentDetails = new SegmentDrawingDetails();
            outerSegmentDetails.RectangleForSegment.X = arcDrawingDetails.RectangleForArc.X;
            outerSegmentDetails.RectangleForSegment.Y = arcDrawingDetails.RectangleForArc.Y;
            outerSegmentDetails.RectangleForSegment.Width = arcDrawingDetails.RectangleForArc.Width;
            outerSegmentDetails.RectangleForSegment.Height = arcDrawingDetails.RectangleForArc.Height;
            outerSegmentDetails.StartAngle = arcDrawingDetails.StartAngle;
            outerSegmentDetails.Color = arcDrawingDetails.Color;
            // The sweep is the size of one wedge, so NoOfSegments wedges laid end to end cover the
            // whole band.
            outerSegmentDetails.SweepAngle = GetSegmentLength(arcDrawingDetails.NoOfSegments, arcDrawingDetails.StartAngle);
            outerSegmentDetails.SegmentWidth = arcDrawingDetails.ArcWidth;
            return outerSegmentDetails;
        }
        /// <summary>
        /// Creates Segments for Arc.
        /// </summary>
        /// <param name="numberOfSegments"></param>
        private void CreateAllSegmentsForArc(int numberOfSegments)
        {
            // Discards the previous Segment objects along with their graphics, fill colour and
            // fill flags.
            if (_arcSegments != null)
                _arcSegments.Clear();
            // The count is read from _arcDrawingDetails, not from the parameter, so this must run
            // after SetDrawingDetails has replaced that field.
            for (int index = 0; index < _arcDrawingDetails.NoOfSegments; index++)
            {
                _arcSegments.Add(index, new Segment());
            }
        }
        /// <summary>
        /// Retrieves Close Source and Destination points for Segment.
        /// </summary>
        /// <param name="outerSegmentDetails"></param>
        /// <param name="innerSegmentDetails"></param>
        /// <param name="sourcePoint">Source Point.</param>
        /// <param name="destinationPoint">Destination Point.</param>
        private void GetSegmentCloseLines(SegmentDrawingDetails outerSegmentDetails, SegmentDrawingDetails innerSegmentDetails,
            ref PointF sourcePoint, ref PointF destinationPoint)
        {
            float centreX = 0, xRadius = 0,radianOfStartAngleOuter = 0, centreY = 0;
            // Width and Height are ints, so halving them truncates, which can shift the centre by
            // half a pixel for odd sizes.
            centreX = (outerSegmentDetails.RectangleForSegment.X + (outerSegmentDetails.RectangleForSegment.Width / 2));
            centreY = (outerSegmentDetails.RectangleForSegment.Y + (outerSegmentDetails.RectangleForSegment.Height / 2));
            // Half the width serves as the radius for both axes, so the computed points lie on the
            // arc only when the rectangle is square.
            xRadius = (outerSegmentDetails.RectangleForSegment.Width / 2);
            radianOfStartAngleOuter = GetRadian(outerSegmentDetails.StartAngle);

            float centreXInner = 0, xRadiusInner = 0,
                radianOfStartAngleInner = 0, centreYInner = 0;
            centreXInner = (innerSegmentDetails.RectangleForSegment.X + (innerSegmentDetails.RectangleForSegment.Width / 2));
            centreYInner = (innerSegmentDetails.RectangleForSegment.Y + (innerSegmentDetails.RectangleForSegment.Height / 2));
            xRadiusInner = (innerSegmentDetails.RectangleForSegment.Width / 2);
            radianOfStartAngleInner = GetRadian(innerSegmentDetails.StartAngle);

            // Because the y axis points down, cos and sin of the angle follow the same clockwise
            // angles that DrawArc uses; at 270 degrees the point is the top of the circle, at
            // centreX, centreY minus the radius.
            sourcePoint.X = (float)(centreX + xRadius * System.Math.Cos(radianOfStartAngleOuter));
            sourcePoint.Y = (float)(centreY + xRadius * System.Math.Sin(radianOfStartAngleOuter));
            destinationPoint.X = (float)(centreXInner + xRadiusInner * System.Math.Cos(radianOfStartAngleInner));
            destinationPoint.Y = (float)(centreYInner + xRadiusInner * System.Math.Sin(radianOfStartAngleInner));
        }
        /// <summary>
        /// Get Radian for angle.
        /// </summary>
        /// <param name="val">Angle Value.</param>
        /// <returns>Radian Value.</returns>
        private static float GetRadian(float val)
        {
            // Converts degrees, as used by GDI+, to the radians that Math.Cos and Math.Sin expect.
            return (float)(val * Math.PI / 180);
        }
        /// <summary>
        /// Get Centre Point for Next Arc i.e. Updates Centre Point based on Arc Width.
        /// </summary>
        /// <param name="centrePointForCurrentArc"></param>
        /// <returns>Updated Centre Point.</returns>
        private Point GetCentrePointForNextArc(Point centrePointForCurrentArc)
        {
            return
                new Point { X = centrePointForCurrentArc.X + (int)_arcDrawingDetails.ArcWidth,
                    Y = centrePointForCurrentArc.Y + (int)_arcDrawingDetails.ArcWidth };
        }
        /// <summary>
        /// Get Next Rectangle i.e Limits the Length of the plane.
        /// </summary>
        /// <param name="currentRect"></param>
        /// <returns>Updated Rectangle.</returns>
        private Rectangle GetNextRect(Rectangle currentRect)
        {
            return new Rectangle
            { Width = currentRect.Width - (int)(_arcDrawingDetails.ArcWidth * 2), Height = currentRect.Height - (int)(_arcDrawingDetails.ArcWidth * 2) };
        }
        /// <summary>
        /// Get Segment Lengths based on Number of Segments.
        /// </summary>
        /// <param name="noOfSegments"></param>
        /// <param name="startingAngle"></param>
        /// <returns></returns>
        private float GetSegmentLength(int noOfSegments,float startingAngle)
        {
            // The band spans from startingAngle to 540 minus startingAngle, which is symmetric
            // about 270 at the top; for start 150 the total is 60 + 180 = 240 degrees, ending at
            // 390, and with 4 segments each wedge is 60.
            float length = ((180 - startingAngle) * 2) + 180;
            return length / noOfSegments;
        }

        #region Fields

        //Graphics...
        private Graphics _graphics;
        //ArcDrawing Details.
        private ArcDrawingDetails _arcDrawingDetails;
        //Starting Point for Drawing...
        private Point _startingPoint = new Point(3, 3);
        //NextPoint Centre point of a Arc.
        private Point _nextPointCentre = new Point(3, 3);
        //set of arc Segments.
        private IDictionary<int, Segment> _arcSegments = null;
        //Sets Fill is Applicable for lines.
        private bool _fillApplicable = false;
        #endregion
    }
}
