// Stand-in for the framework's button row (DTGButtonControl), written from its callers: four
// buttons at the right, each with its text, enabled state and visibility; the third raises
// Button3Click.
using System;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGButtonControl : UserControl
    {
        readonly Button[] _buttons = new Button[4];

        public DTGButtonControl()
        {
            var row = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            for (int i = 3; i >= 0; i--)
            {
                int index = i;
                _buttons[i] = new Button { Name = "button" + (i + 1), AutoSize = true };
                _buttons[i].Click += (sender, e) => OnButtonClick(index);
                row.Controls.Add(_buttons[i]);
            }
            Controls.Add(row);
        }

        /// <summary>Raised when the third button is clicked (the callers' Close button).</summary>
        public event EventHandler Button3Click;

        void OnButtonClick(int index)
        {
            EventHandler handler = Button3Click;
            if (index == 2 && handler != null)
                handler(this, EventArgs.Empty);
        }

        public string Button1Text { get { return _buttons[0].Text; } set { _buttons[0].Text = value; } }
        public string Button2Text { get { return _buttons[1].Text; } set { _buttons[1].Text = value; } }
        public string Button3Text { get { return _buttons[2].Text; } set { _buttons[2].Text = value; } }
        public string Button4Text { get { return _buttons[3].Text; } set { _buttons[3].Text = value; } }

        public bool Button1Enabled { get { return _buttons[0].Enabled; } set { _buttons[0].Enabled = value; } }
        public bool Button2Enabled { get { return _buttons[1].Enabled; } set { _buttons[1].Enabled = value; } }
        public bool Button3Enabled { get { return _buttons[2].Enabled; } set { _buttons[2].Enabled = value; } }
        public bool Button4Enabled { get { return _buttons[3].Enabled; } set { _buttons[3].Enabled = value; } }

        public bool ShowButton1 { get { return _buttons[0].Visible; } set { _buttons[0].Visible = value; } }
        public bool ShowButton2 { get { return _buttons[1].Visible; } set { _buttons[1].Visible = value; } }
        public bool ShowButton3 { get { return _buttons[2].Visible; } set { _buttons[2].Visible = value; } }
        public bool ShowButton4 { get { return _buttons[3].Visible; } set { _buttons[3].Visible = value; } }
    }
}
