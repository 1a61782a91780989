using System;
using System.Drawing;

namespace NHU200WLWirelessSignalControl
{
    /// <summary>
    /// Geometry of one arc: the GDI+ bounding rectangle plus start and sweep in degrees, clockwise
    /// from the x axis.
    /// </summary>
    internal class SegmentDrawingDetails:ICloneable
    {
        /// <summary>
        /// Rectangle For the Segment.
        /// </summary>
        public Rectangle RectangleForSegment;
        /// <summary>
        /// Color.
        /// </summary>
        public Color Color;
        /// <summary>
        /// Starting Angle.
        /// </summary>
        public float StartAngle;
        /// <summary>
        /// Sweep Angle...
        /// </summary>
        public float SweepAngle;

        /// <summary>
        /// The band thickness; Arc insets the inner rectangle by this amount on each side.
        /// </summary>
        public float SegmentWidth;

        #region ICloneable Members

        /// <summary>
        /// Copies all fields, including SegmentWidth. Rectangle and Color are value types, so the
        /// copy shares no state with the original.
        /// </summary>
        public object Clone()
        {
            SegmentDrawingDetails copiedObject = new SegmentDrawingDetails();
            copiedObject.RectangleForSegment = new Rectangle(this.RectangleForSegment.X, this.RectangleForSegment.Y,
                this.RectangleForSegment.Width, this.RectangleForSegment.Height);
            copiedObject.Color = this.Color;
            copiedObject.StartAngle = this.StartAngle;
            copiedObject.SweepAngle = this.SweepAngle;
            copiedObject.SegmentWidth = this.SegmentWidth;
            return copiedObject;
        }

        #endregion
    }
    /// <summary>
    /// Endpoints of the two radial closing lines: Source points lie on the outer arc and
    /// Destination points on the inner arc.
    /// </summary>
    internal class LineDrawingDetails : ICloneable
    {
        /// <summary>
        /// Source Point for Segment Start.
        /// </summary>
        public PointF SourcePointForSegmentStart;
        /// <summary>
        /// Destination Point For Segement Start.
        /// </summary>
        public PointF DestinationPointForSegmentStart;
        /// <summary>
        /// Source Point For Segement End.
        /// </summary>
        public PointF SourcePointForSegmentEnd;
        /// <summary>
        /// Destination Point For Segement End.
        /// </summary>
        public PointF DestinationPointForSegmentEnd;
        #region ICloneable Members

        /// <summary>
        /// PointF is a struct, so plain assignment would copy the points as well; ClonePointf gives
        /// the same result.
        /// </summary>
        public object Clone()
        {
            LineDrawingDetails copiedObject = new LineDrawingDetails();
           copiedObject.SourcePointForSegmentStart =  ClonePointf(this.SourcePointForSegmentStart);
           copiedObject.SourcePointForSegmentEnd = ClonePointf(this.SourcePointForSegmentEnd);
           copiedObject.DestinationPointForSegmentStart = ClonePointf(this.DestinationPointForSegmentStart);
           copiedObject.DestinationPointForSegmentEnd = ClonePointf(this.DestinationPointForSegmentEnd);
           return copiedObject;
        }
        /// <summary>
        /// Clones Point Values.
        /// </summary>
        /// <param name="pointTobeCloned"></param>
        /// <returns></returns>
        private PointF ClonePointf(PointF pointTobeCloned)
        {
            return new PointF { X = pointTobeCloned.X, Y = pointTobeCloned.Y };
        }
        #endregion
    }
    /// <summary>
    /// Arc Drawing details.
    /// </summary>
    internal class ArcDrawingDetails : ICloneable
    {
        /// <summary>
        /// Arc Rectangle Details.
        /// </summary>
        public Rectangle RectangleForArc;
        /// <summary>
        /// Color.
        /// </summary>
        public Color Color;
        /// <summary>
        /// Start Angle.
        /// </summary>
        public float StartAngle;
        /// <summary>
        /// End Angle.
        /// </summary>
        public float EndAngle;
        /// <summary>
        /// Arc Width.
        /// </summary>
        public float ArcWidth;
        /// <summary>
        /// Number of Segments in an arc
        /// </summary>
        public int NoOfSegments;
        #region ICloneable Members

        /// <summary>
        /// Arc clones its input with this method, so callers may reuse or change their instance
        /// afterwards.
        /// </summary>
        public object Clone()
        {
            ArcDrawingDetails copiedObject = new ArcDrawingDetails();
            copiedObject.RectangleForArc = new Rectangle(this.RectangleForArc.X, this.RectangleForArc.Y,
                this.RectangleForArc.Width, this.RectangleForArc.Height);
            copiedObject.Color = this.Color;
            copiedObject.StartAngle = this.StartAngle;
            copiedObject.EndAngle = this.EndAngle;
            copiedObject.ArcWidth = this.ArcWidth;
            copiedObject.NoOfSegments = this.NoOfSegments;
            return copiedObject;
        }

        #endregion
    }
}
