// Stand-in for the framework's button row (DTGButtonControl), written from its callers: four
// buttons at the right, each with its text (a key of the owner's resources), enabled state and
// visibility; the third raises Button3Click. As an IRegUnregister control it shows the owner's
// texts for the keys when the item handler registers it.
using System;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGButtonControl : UserControl, IRegUnregister
    {
        readonly Button[] _buttons = new Button[4];
        readonly string[] _keys = new string[4];
        IResource _owner;

        public DTGButtonControl()
        {
            var row = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
            for (int i = 3; i >= 0; i--)
            {
                int index = i;
                _buttons[i] = new Button { Name = "button" + (i + 1), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, MinimumSize = new System.Drawing.Size(75, 0) };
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

        void SetText(int index, string key)
        {
            _keys[index] = key;
            _buttons[index].Text = ItemView.Text(_owner, key);
        }

        public GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource parent)
        {
            _owner = parent;
            RefreshResourceString();
            return GeneralCodes.OK;
        }

        public GeneralCodes UnRegister()
        {
            return GeneralCodes.OK;
        }

        /// <summary>Each button shows the owner's text for its key.</summary>
        public bool RefreshResourceString()
        {
            for (int i = 0; i < _buttons.Length; i++)
                SetText(i, _keys[i]);
            return true;
        }

        public DataState ControlDataChanged() { return DataState.None; }

        public bool CommitParameterChange() { return true; }

        public bool DiscardParameterChange() { return true; }

        public string Button1Text { get { return _keys[0]; } set { SetText(0, value); } }
        public string Button2Text { get { return _keys[1]; } set { SetText(1, value); } }
        public string Button3Text { get { return _keys[2]; } set { SetText(2, value); } }
        public string Button4Text { get { return _keys[3]; } set { SetText(3, value); } }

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
