/*
 * Draws a Windows Forms signal gauge made of five nested gray arcs, and the arcs selected by the
 * strength value blink between two fill colors. The constructor creates the Arc objects and starts
 * the blink timer. Each Paint pass rebuilds the nested rectangles, gives every Arc the paint
 * Graphics and the current color, applies strength and robustness, and then fills and draws it.
 * The property setters do not repaint, so their changes show on the next timer tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NHU200WLWirelessSignalControl {
  public class FieldKeyWirelessSignal : UserControl {

    private Graphics _graphics = null;
    const int _arcSegmentThickness = 10;
    private int _centrePointDifference = 30;
    const float _arcBorderThickness = 2f;
    const int _noOfSegments = 5;
    const int _noOfArcs = 5;
    const int _noOfSignalSegments = 5;
    const int _noOfSignalArcs = 5;
    const float _arcStartingAngle = 170f;
    const float _totalArcLength = 200f;

    private int _rectangleDifference = 60;
    private Rectangle _startingRectangle;
    private Point _startingPoint = new Point(5, 5);
    private int _gapBetweenUserControlandDrawing = 7;
    private int _strengthValue = 0;
    private int _robustValue = 0;
    private Color _fillColor = Color.DarkGreen;
    private Color _fillAlternateColor = Color.LimeGreen;
    private Color _currentcolor;
    /// <summary>
    /// Keys run from 0 to _noOfArcs - 1. Key 0 gets the largest rectangle, so higher keys are the
    /// inner arcs.
    /// </summary>
    private IDictionary<int , Arc> _arcs;
    private System.ComponentModel.IContainer components = null;
    private Timer _timer;
    private int _blinkingTimePeriod = 1000;
    public FieldKeyWirelessSignal() {
      InitializeComponent();
      _currentcolor = Color.DarkGreen;
      // The designer size of 125x125 gives a rectangle of (5, 5, 118, 118).
      _startingRectangle = new Rectangle(_startingPoint.X , _startingPoint.Y , this.Width - _gapBetweenUserControlandDrawing,
          this.Height - _gapBetweenUserControlandDrawing);
      _centrePointDifference = _arcSegmentThickness;
      _rectangleDifference = _arcSegmentThickness + _centrePointDifference;
      _arcs = new Dictionary<int, Arc>();
      Initialize();
      _timer.Start();
    }

    public int StrengthValue {
      get { return _strengthValue; }
      set { _strengthValue = value; }
    }
    public int RobustValue { get { return _robustValue; } set { _robustValue = value; } }
    public Color FillColor {
      get { return _fillColor; }
      set { _fillColor = value; }
    }
    public Color FillAlternateColor { get { return _fillAlternateColor; } set { _fillAlternateColor = value; } }
    public int BlinkingTimePeriod {
      get { return _blinkingTimePeriod; }
      set {
        _blinkingTimePeriod = value;
        // Timer.Interval throws for values below 1, so a setting of zero or less fails here.
        _timer.Interval = _blinkingTimePeriod;
      }
    }
    private void Initialize() {
      CreateAllArcsForControl(_noOfArcs);
    }

    private void Onpaint(object sender, PaintEventArgs e) {
      _graphics = e.Graphics;
      InitializeandSetArcDetails();
      RenderArc();
    }

    private void RenderArc() {
      for ( int count = 0 ; count < _noOfArcs ; count++ ) {
        _arcs[ count ].SetGraphics(_graphics);
        _arcs[ count ].SetSegmentFillColor(_currentcolor);
        // This is called before each Fill, so arcs that come later in the loop are already marked
        // when they are filled.
        SetStrengthandRobustValue(_strengthValue , _robustValue);
        _arcs[ count ].Fill();
        _arcs[ count ].Draw();
      }
    }
    private void InitializeandSetArcDetails() {
      float lengthOfASegment = GetSegmentLength(_noOfSegments);
      Point startingPoints = _startingPoint;
      Rectangle defaultrectangle = _startingRectangle;

      ArcDrawingDetails arcDrawingDetails = new ArcDrawingDetails();
      arcDrawingDetails.RectangleForArc = defaultrectangle;
      arcDrawingDetails.StartAngle = _arcStartingAngle;
      arcDrawingDetails.ArcWidth = _arcSegmentThickness;
      arcDrawingDetails.Color = Color.Gray;
      arcDrawingDetails.NoOfSegments = _noOfSegments;

      for ( int count = 0 ; count < _noOfArcs ; count++ ) {
        // The rectangle shrinks by ArcWidth on every side for the next arc. With width 118 and
        // ArcWidth 10, the widths are 118, 98, 78, 58 and 38, and X goes 5, 15, 25 and so on.
        _arcs[ count ].SetDrawingDetails(arcDrawingDetails);

        arcDrawingDetails.RectangleForArc.X = arcDrawingDetails.RectangleForArc.X + ( int ) arcDrawingDetails.ArcWidth;
        arcDrawingDetails.RectangleForArc.Y = arcDrawingDetails.RectangleForArc.Y + ( int ) arcDrawingDetails.ArcWidth;
        arcDrawingDetails.RectangleForArc.Width = arcDrawingDetails.RectangleForArc.Width - ( int ) ( arcDrawingDetails.ArcWidth * 2 );
        arcDrawingDetails.RectangleForArc.Height = arcDrawingDetails.RectangleForArc.Height - ( int ) ( arcDrawingDetails.ArcWidth * 2 );

      }
    }

    private void CreateAllArcsForControl(int numberOfArcs) {
      // Dictionary.Add throws on a duplicate key, so clearing first lets the arcs be recreated.
      if ( _arcs != null )
        _arcs.Clear();

      for ( int count = 0 ; count < numberOfArcs ; count++ ) {
        _arcs.Add(count , new Arc());
      }
    }

    private float GetSegmentLength(int noOfSegments) {
      return _totalArcLength / noOfSegments;
    }

    private void OnSizeChanged(object sender , System.EventArgs e) {
      // Only the size is updated, and the offset stays at (5, 5). The new size takes effect on the
      // next paint, because InitializeandSetArcDetails copies this rectangle each time.
      _startingRectangle.Width = this.Width - _gapBetweenUserControlandDrawing;
      _startingRectangle.Height = this.Height - _gapBetweenUserControlandDrawing;
    }  
    private void SetStrengthandRobustValue(int strengthValue , int robustValue) {
      // A strength above the arc count marks no arcs at all.
      if ( strengthValue > _arcs.Count )
        return;

      for ( int count = 1 ; count <= strengthValue ; count++ ) {
        // Counting back from the last key marks the innermost arcs. For example, strength 2 marks
        // keys 4 and 3.
        _arcs[ _arcs.Count - count ].SetFillAplicable(true);
        _arcs[ _arcs.Count - count ].SetRobustValue(robustValue);
      }
    }

    private void Time_Tick(object sender , EventArgs e) {
      // If the current color matches neither color, for example after FillColor is changed, the
      // first tick switches to _fillColor.
      if ( _currentcolor == _fillColor ) {
        _currentcolor = _fillAlternateColor;
      }
      else {
        _currentcolor = _fillColor;
      }
      // Invalidate queues a repaint, and Onpaint applies the new color.
      this.Invalidate();
    }

    protected override void Dispose(bool disposing) {
      // The components container owns the timer, so disposing it also disposes the timer.
      if ( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Component Designer generated code

    /// <summary>
    /// Wires the Tick, Paint and SizeChanged handlers, and limits the control to between 125 and
    /// 300 pixels on each side.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this._timer = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // _timer
      // 
      this._timer.Interval = 1000;
      this._timer.Tick += new System.EventHandler(this.Time_Tick);
      // 
      // FieldKeyWirelessSignal
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F , 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.MaximumSize = new System.Drawing.Size(300 , 300);
      this.MinimumSize = new System.Drawing.Size(125 , 125);
      this.Name = "FieldKeyWirelessSignal";
      this.Size = new System.Drawing.Size(125 , 125);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.Onpaint);
      this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
