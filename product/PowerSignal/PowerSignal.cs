using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PowerSignal
{
	/// <summary>
	/// Summary description for Powersignal.
	/// </summary>
	public class Powersignal : System.Windows.Forms.UserControl
	{
		#region Private Variables

		Graphics _graphics;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// Instanitaes user control and sets the properties like width and height
		/// </summary>
		
		public Powersignal()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// These match the designer size of 30 by 40, which gives five bars 28 wide and 8 tall.
			this.Width = 30;
			this.Height = 40;
			ObjectName = "Power_Level";
			DarkColor = Color.FromArgb(43,176,71);
			LightColor = Color.FromArgb(1,127,1);
			Interval = 500;

		}

		#endregion

		
		#region Public Properties

		/// <summary>
		/// Sets the Power level of the user control
		/// </summary>
		[Description("Sets the Power level of the user control")]
		[Category("Appearance")]
		[DefaultValue(0)]
		[Browsable(true)]
		public int Powerlevel
		{
			get
			{
				return (powerlevel);
			}
			set
			{
				powerlevel = value;
				this.Invalidate();
			}
		}

		public int powerlevel;
		
		/// <summary>
		/// Sets the Dark Color of the user control
		/// </summary>
		
		[Browsable(true)]
		[Description("Sets the Dark Color of the user control")]
		[Category("Appearance")]

		public Color DarkColor
		{
			get
			{
				return (this.darkcolor);
			}
			set
			{
				this.darkcolor = value;
				// Both colour setters write ForeColor, so ForeColor ends as whichever colour was
				// set last. The constructor sets LightColor last.
				this.ForeColor = this.darkcolor;
				this.Invalidate();
			}
		}

		public Color darkcolor;

		/// <summary>
		/// Sets the Light Color of the user control
		/// </summary>
		
		[Category("Appearance")]
		[Browsable(true)]
		[Description("Sets the Light Color of the user control")]
		public Color LightColor
		{
			get
			{
				return (this.lightcolor);
			}
			set
			{
				this.lightcolor = value;
				this.ForeColor = this.lightcolor;
				this.Invalidate();
			}
		}

		public Color lightcolor;
        
		/// <summary>
		/// Sets the Tooltip of the user control
		/// </summary>
		
		[Browsable(true)]
		[DefaultValue(0)]
		[Description("Sets the Tooltip of the user control")]
		[Category("Appearance")]
		public string Tooltip
		{
			set
			{
				this.strtooltip = value;
				this.Invalidate();
			}
		}

		public string strtooltip;

		/// <summary>
		/// Determines to resize user control
		/// </summary>
		
		[Category("Appearance")]
		[DefaultValue(true)]
		[Browsable(true)]
		[Description("Determines to resize user control")]
		public bool Resizeable
		{
			get
			{
				return (this.resize);
			}
			set
			{
				this.resize = value;
				this.Invalidate();
			}
		}

		public bool resize;

		/// <summary>
		/// Sets the Objectname of the user control
		/// </summary>
		
		[Category("RENLABEX-Text")]
		[Browsable(true)]
		[Description("Sets the Objectname of the user control")]
		[DefaultValue(true)]
		public string ObjectName
		{
			get
			{
				return (objectname);
			}
			set
			{
				objectname = value;
				this.Invalidate();
			}
		}

		public string objectname;
        
		/// <summary>
		/// Sets the Timer interval of the user control
		/// </summary>
		
		[Browsable(true)]
		[Description("Sets the Timer interval of the user control")]
		[Category("Appearance")]
		[DefaultValue(500)]
		public int Interval
		{
			get
			{
				return (this.interval);
			}
			set
			{
				this.interval = value;
				this.Invalidate();
			}
		}

		public int interval;
        
		#endregion

		#region Paint Method
		/// <summary>
		/// Starts the blinking timer when the control is painted.
		/// </summary>
	
		private void BELLAVANIntermediatePowersignal_Paint(object sender, PaintEventArgs e)
		{
			// The timer is started from Paint, so a new Interval only takes effect once the
			// control repaints; the Interval setter invalidates for that reason.
			timer_PowerSignal.Enabled = true;
			timer_PowerSignal.Interval = this.Interval;
			timer_PowerSignal.Start();
		}
		#endregion

		#region Tick Elapsed

		/// <summary>
		/// Draws the LED segments for the current power level.
		/// </summary>
		
		private void timer_PowerSignal_Tick(object sender, System.EventArgs e)
		{
			// The bars are drawn on each tick rather than in Paint, so a repaint clears them until
			// the next tick. The rectangles are recomputed here, so a size change needs no extra
			// step.
			_graphics = this.CreateGraphics();
			Rectangle[] bars = funcPaintRectangle();

			SolidBrush darkbrush = new SolidBrush(this.DarkColor);
			SolidBrush lightbrush = new SolidBrush(this.LightColor); 
			SolidBrush blankbrush = new SolidBrush(Color.Empty);

			// Only levels 0 to 4 light any bars; any other value leaves the five outlines
			// unfilled. Each level lights one bar more than its number, filling upward from the
			// bottom bar bars[4], so level 4 fills all five.
			switch (this.Powerlevel)
			{
				case 0:  // 0 LED on
					// lastFillDark flips on every tick, so the lit bars alternate between DarkColor and
					// LightColor at the timer interval.
					if (lastFillDark == false)
				{
					_graphics.FillRectangle(darkbrush,bars[4]);
					
					lastFillDark = true;
				}
				else
				{
					_graphics.FillRectangle(lightbrush,bars[4]);
					
					lastFillDark = false;
				}
					_graphics.FillRectangle(blankbrush,bars[4]);
					break;
			
				case 1:  // 1 LED On
					if (lastFillDark == false)
				{
					_graphics.FillRectangle(darkbrush,bars[4]);
				
					_graphics.FillRectangle(darkbrush,bars[3]);
				
					lastFillDark = true;
				}
				else
				{
					_graphics.FillRectangle(lightbrush,bars[4]);
					
					_graphics.FillRectangle(lightbrush,bars[3]);

					lastFillDark = false;
				}
					_graphics.FillRectangle(blankbrush,bars[4]);
				
					_graphics.FillRectangle(blankbrush,bars[3]);
					break;

				case 2:  // 2 LEDs on
					if (lastFillDark == false)
				{
					_graphics.FillRectangle(darkbrush,bars[4]);
				
					_graphics.FillRectangle(darkbrush,bars[3]);
				
					_graphics.FillRectangle(darkbrush,bars[2]);

					lastFillDark = true;
				}
				else
				{
					_graphics.FillRectangle(lightbrush,bars[4]);
				
					_graphics.FillRectangle(lightbrush,bars[3]);
				
					_graphics.FillRectangle(lightbrush,bars[2]);

					lastFillDark = false;
				}
					_graphics.FillRectangle(blankbrush,bars[4]);
				
					_graphics.FillRectangle(blankbrush,bars[3]);

					_graphics.FillRectangle(blankbrush,bars[2]);
					break;

				case 3:  // 3 LEDs on
					if (lastFillDark == false)
				{
					_graphics.FillRectangle(darkbrush,bars[4]);
				
					_graphics.FillRectangle(darkbrush,bars[3]);
				
					_graphics.FillRectangle(darkbrush,bars[2]);
				
					_graphics.FillRectangle(darkbrush,bars[1]);

					lastFillDark = true;
				}
				else
				{
					_graphics.FillRectangle(lightbrush,bars[4]);
				
					_graphics.FillRectangle(lightbrush,bars[3]);
				
					_graphics.FillRectangle(lightbrush,bars[2]);
				
					_graphics.FillRectangle(lightbrush,bars[1]);

					lastFillDark = false;
				}
					_graphics.FillRectangle(blankbrush,bars[4]);
				
					_graphics.FillRectangle(blankbrush,bars[3]);
				
					_graphics.FillRectangle(blankbrush,bars[2]);
				
					_graphics.FillRectangle(blankbrush,bars[1]);
					break;

				case 4: // 4 LEDs on
					if (lastFillDark == false)
				{
					_graphics.FillRectangle(darkbrush,bars[0]);
				
					_graphics.FillRectangle(darkbrush,bars[1]);
				
					_graphics.FillRectangle(darkbrush,bars[2]);
				
					_graphics.FillRectangle(darkbrush,bars[3]);
				
					_graphics.FillRectangle(darkbrush,bars[4]);

					lastFillDark = true;
				}
				else
				{
					_graphics.FillRectangle(lightbrush,bars[0]);
				
					_graphics.FillRectangle(lightbrush,bars[1]);
				
					_graphics.FillRectangle(lightbrush,bars[2]);
				
					_graphics.FillRectangle(lightbrush,bars[3]);

					_graphics.FillRectangle(lightbrush,bars[4]);
					lastFillDark = false;
				}
					_graphics.FillRectangle(blankbrush,bars[0]);
				
					_graphics.FillRectangle(blankbrush,bars[1]);
				
					_graphics.FillRectangle(blankbrush,bars[2]);
				
					_graphics.FillRectangle(blankbrush,bars[3]);

					_graphics.FillRectangle(blankbrush,bars[4]);
					break;
			}
			
			// The outlines are drawn after the fills so the 2-pixel gray border stays on top of
			// the lit bars.
			_graphics.DrawRectangles(outlinePen,bars);
		
			_graphics.Dispose();
			darkbrush.Dispose();
			lightbrush.Dispose();
			blankbrush.Dispose();
		}
		#endregion

		private void BELLAVANIntermediatePowersignal_SizeChanged(object sender, System.EventArgs e)
		{
			// Invalidating triggers Paint, which restarts the timer with the current Interval.
			this.Invalidate();
		}
		
		#region method

		/// <summary>
		/// Calculates the five LED segment rectangles from the control size.
		/// </summary>
		public Rectangle[] funcPaintRectangle()
		{
			// nHeight holds the control height, so the bars stack vertically. With Height 40 and
			// Width 30, each bar is 28 by 8 at Y 0, 8, 16, 24 and 32. Integer division can leave
			// one-pixel gaps: with Height 42 the bars are 8 tall at Y 0, 8, 16, 25 and 33.
			int nHeight = this.Height,nX = 0,nY=0;
				
			bars[0].Width = this.Width - 2;
			bars[0].Height = this.Height /5;

			bars[1].Width = this.Width - 2;
			bars[1].Height = this.Height /5;

			bars[2].Width = this.Width - 2;
			bars[2].Height = this.Height / 5 ;

			bars[3].Width = this.Width - 2;
			bars[3].Height = this.Height /5;

			bars[4].Width = this.Width - 2;
			bars[4].Height = this.Height /5;

			bars[0].X = nX;
			bars[0].Y = nY;

			bars[1].X = nX;
			bars[1].Y = nY + nHeight / 5;

			bars[2].X = 0;
			bars[2].Y = nY + nHeight * 2 / 5; 

			bars[3].X = 0;
			bars[3].Y = nY + nHeight * 3 / 5; 

			bars[4].X = 0;
			bars[4].Y = nY + nHeight * 4 / 5; 
			return bars;
		}
		private Pen outlinePen = new Pen(Color.Gray,2);
		private Rectangle[] bars =new Rectangle[5];
		private bool lastFillDark = false;
		#endregion

		#region Cleanup
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// The timer was created with this container, so disposing components also
					// disposes the timer and stops further ticks.
					components.Dispose();
				}
				outlinePen.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		private System.Windows.Forms.Timer timer_PowerSignal;
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer_PowerSignal = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timer_PowerSignal
			// 
			this.timer_PowerSignal.Interval = 500;
			this.timer_PowerSignal.Tick += new System.EventHandler(this.timer_PowerSignal_Tick);
			// 
			// Powersignal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "Powersignal";
			this.Size = new System.Drawing.Size(30, 40);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.BELLAVANIntermediatePowersignal_Paint);
			this.SizeChanged += new System.EventHandler(this.BELLAVANIntermediatePowersignal_SizeChanged);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
