using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
namespace TrafficLight
{
    public static class Constants
    {
        internal const string SEQUENCE_STATE_EASYSETUP_UPLOAD = "&&Sequence_State&&EasySetUp_Upload";
        public static int origin = 0;
        public static int y1 = 4;
        public static int y2 = 3;
        public static int y3 = 2;
        public static int y4 = 1;
    }
	public class TrafficLight : UserControl
	{
        string _ToolTipText;
        public int _joinstatus;
		private System.Windows.Forms.ToolTip toolTip1;
		private Panel pnlTrafficLight;
        
		private System.ComponentModel.IContainer components = null;
       
		public TrafficLight()
		{
			
			InitializeComponent();

		}

		private void TrafficLight_Load(object sender, EventArgs e)
		{

            this.Paint += new PaintEventHandler(pnlTrafficLight_Paint);

		}

        [Description("Set the tooltip text for traffic status")]
        [Category("Appearance")]
        [DefaultValue("Traffic Signal")]
        [Browsable(true)]
        public string ToolTipText
        {
            get
            {
                return _ToolTipText;
            }
            set
            {
                _ToolTipText = value;
                toolTip1.SetToolTip(this.pnlTrafficLight, _ToolTipText);
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [DefaultValue(100)]
        [Description("Set the Join Status of the user control")]
        public int JoinStatus
        {
            get
            {
                return _joinstatus;
            }
            set
            {
                _joinstatus = value;
                this.Invalidate(true);
            }
        }

		private void TrafficLight_SizeChanged(object sender, EventArgs e)
		{

		}

		private void pnlTrafficLight_Paint(object sender, PaintEventArgs e)
		{
			Graphics gr = e.Graphics;
			
			Pen pen = new Pen(Color.Black, 2);
			int height = (this.Size.Height / 3)-3;
			int width = this.Size.Width-3;
            e.Graphics.DrawEllipse(pen, Constants.origin, Constants.y1, width, height);
            e.Graphics.DrawEllipse(pen, Constants.origin, Constants.y2, width-1, height-1);
            e.Graphics.DrawEllipse(pen,Constants.origin, Constants.y3, width-2, height-2);
            e.Graphics.DrawEllipse(pen, Constants.origin, Constants.y4, width-3, height-3);
            
            e.Graphics.DrawEllipse(pen, Constants.origin, Constants.y1 + height, width, height);
            e.Graphics.DrawEllipse(pen, Constants.origin, Constants.y2 + height, width - 1, height - 1);
            e.Graphics.DrawEllipse(pen, Constants.origin, Constants.y3 + height, width - 2, height - 2);
            e.Graphics.DrawEllipse(pen, Constants.origin, Constants.y4 + height, width - 3, height - 3);
            
            e.Graphics.DrawEllipse(pen, Constants.origin, Constants.y1 + height*2, width, height);
            e.Graphics.DrawEllipse(pen,Constants.origin, Constants.y2 + height*2, width-1, height-1);
            e.Graphics.DrawEllipse(pen,Constants.origin, Constants.y3 + height*2, width-2, height-2);
            e.Graphics.DrawEllipse(pen,Constants.origin, Constants.y4 + height*2, width-3, height-3);

            if (_joinstatus == 1)
            {
                e.Graphics.FillEllipse(Brushes.Red, Constants.origin, Constants.y4, width - 3, height - 3);
            }
            else if (_joinstatus == 2)
            {
                e.Graphics.FillEllipse(Brushes.Yellow, Constants.origin, Constants.y4 + height, width - 3, height - 3);
            }
            else if (_joinstatus == 3)
            {
                e.Graphics.FillEllipse(Brushes.Green, Constants.origin, Constants.y4 + height*2, width - 3, height - 3);
            }
            else
            {
                e.Graphics.FillEllipse(Brushes.WhiteSmoke, Constants.origin, Constants.y4, width - 3, height - 3); 
                e.Graphics.FillEllipse(Brushes.WhiteSmoke, Constants.origin, Constants.y4 + height, width - 3, height - 3);
                e.Graphics.FillEllipse(Brushes.WhiteSmoke, Constants.origin, Constants.y4 + height*2, width - 3, height - 3);
            }
            pen.Dispose();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{

			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.pnlTrafficLight = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pnlTrafficLight
			// 
			this.pnlTrafficLight.Location = new System.Drawing.Point(0, 0);
			this.pnlTrafficLight.MaximumSize = new System.Drawing.Size(100, 300);
			this.pnlTrafficLight.MinimumSize = new System.Drawing.Size(30, 90);
			this.pnlTrafficLight.Name = "pnlTrafficLight";
			this.pnlTrafficLight.Size = new System.Drawing.Size(100, 100);
			this.pnlTrafficLight.TabIndex = 0;
			this.pnlTrafficLight.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTrafficLight_Paint);
			// 
			// TrafficLight
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.pnlTrafficLight);
			this.MaximumSize = new System.Drawing.Size(100, 300);
			this.MinimumSize = new System.Drawing.Size(30, 90);
			this.Name = "TrafficLight";
			this.Size = new System.Drawing.Size(100, 100);
			this.Load += new System.EventHandler(this.TrafficLight_Load);
			this.ResumeLayout(false);

		}
    } 
}
