/*
 * Draws three stacked text lines on a panel that fills the control: the previous-state message
 * near the top, the present-state message bold and indented near the middle, and the next-state
 * message near the bottom. Each message setter stores its text and invalidates the control so the
 * panel's Paint handler redraws with the new value.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;


namespace LabelStatus
{
    public partial class LabelStatus : UserControl  //now it will be a control that can be added to a ToolBox
    {
        private ToolTip toolTip1;   //for tooltip

        /// <summary>
        /// Starts null, so no tooltip is attached until the property is set.
        /// </summary>
        string _ToolTipText;
        public string _lblPreviousState = "Attempt to Join";
        public string _lblPresentState = "Join Now";
        public string _lblNextState = "Do not Join now";
        public LabelStatus()
        {
            InitializeComponent();
        }
        //ToolTip
        [Description("Set the tooltip text for traffic status")]
        [Category("Appearance")]
        [DefaultValue("Traffic Signal")]
        [Browsable(true)]
        public string ToolTipText
           //will allow to get/set tooltip text
        {
            get
            {
                return _ToolTipText;
            }
            set
            {
                _ToolTipText = value;
                // The tooltip goes on panel1 rather than the control itself because the docked
                // panel covers the whole surface and receives the mouse.
                toolTip1.SetToolTip(panel1, _ToolTipText);
                this.Invalidate();
            }
        }
        //labels
        [Browsable(true)]
        [Category("Appearance")]
        [DefaultValue("Attempt to Join")]
        [Description("Message for Attempt to Join")]
        public string MsgPreviousState
        {
            get { return _lblPreviousState; }
            set
            {
                _lblPreviousState = value;
                // Passing true also invalidates child controls, so panel1, which does the drawing,
                // repaints.
                this.Invalidate(true);
            }
        }

        [Browsable(true)]
        [Description("Message for Join Now")]
        [Category("Appearance")]
        [DefaultValue("Join Now")]
        public string MsgPresentState
        {
            get { return _lblPresentState; }
            set
            {
                _lblPresentState = value;
                this.Invalidate(true);

            }
        }

        [DefaultValue("Do not Join now")]
        [Description("Message for do not Join now")]
        [Browsable(true)]
        [Category("Appearance")]
        public string MsgNextState
        {
            get { return _lblNextState; }
            set
            {
                _lblNextState = value;
                this.Invalidate(true);
            }
        }
       
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Positions scale with the control's size less 3 pixels; at the designer size of 150
            // by 150, height and width are 147, so the lines sit at y = 24, 73 and 122, and the
            // bold line starts at x = 21.
            int height = this.Size.Height - 3;
            int width = this.Size.Width-3;

            // Fonts are created on each paint and disposed by the using block, while the shared
            // system brush is left alone.
            using (Font font = new Font("Microsoft Sans Serif", 8.25F), boldFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold))
            {
                e.Graphics.DrawString(_lblPreviousState, font, Brushes.Black, new PointF(0, height / 6));
                e.Graphics.DrawString(_lblPresentState, boldFont, Brushes.Black, new PointF(width/7, height / 2));
                e.Graphics.DrawString(_lblNextState, font, Brushes.Black, new PointF(0, (height*5) / 6));
            }

            
        }
    }

}
