// Stand-in for the framework's data-bound controls, written from their callers: the label and the
// unit that DTGLabelTextUnit and DTGLblCmbUnit show beside their text box or combo box, with the
// texts from the owner's resources and the unit item's value.
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public abstract class LabelUnitControl : UserControl
    {
        private protected readonly Label _label = new Label { AutoSize = false, Width = 100 };
        private protected readonly Label _unit = new Label { AutoSize = false, Left = 200, Width = 40 };
        private protected ItemView _view;
        private protected IResource _owner;
        private protected int _unitHandle;
        private protected bool _invalid;
        bool _visibleLabel = true, _visibleUnit = true;

        /// <summary>The label (LabelTextId) and, without a unit item, the unit (UnitTextId) from the owner's resources.</summary>
        private protected void ShowTexts()
        {
            if (!string.IsNullOrEmpty(LabelTextId))
                _label.Text = ItemView.Text(_owner, LabelTextId);
            if (_unitHandle == 0 && !string.IsNullOrEmpty(UnitTextId))
                _unit.Text = ItemView.Text(_owner, UnitTextId);
        }

        /// <summary>The unit item's value as the unit.</summary>
        private protected void ShowUnit()
        {
            if (_view != null && _unitHandle != 0)
                _unit.Text = _view.ValueText(_unitHandle, _owner, 0);
        }

        public string ObjectNameUnit { get; set; }
        public string LabelTextId { get; set; }
        public string UnitTextId { get; set; }
        public bool RegisterStatusUnit { get; set; }

        public string CaptionLabel { get { return _label.Text; } set { _label.Text = value; } }
        public string CaptionUnit { get { return _unit.Text; } set { _unit.Text = value; } }
        public ContentAlignment AlignmentLabel { get { return _label.TextAlign; } set { _label.TextAlign = value; } }
        public ContentAlignment AlignmentUnit { get { return _unit.TextAlign; } set { _unit.TextAlign = value; } }
        public int LeftLabel { get { return _label.Left; } set { _label.Left = value; } }
        public int WidthLabel { get { return _label.Width; } set { _label.Width = value; } }
        public int LeftUnit { get { return _unit.Left; } set { _unit.Left = value; } }
        public int WidthUnit { get { return _unit.Width; } set { _unit.Width = value; } }
        public bool VisibleLabel { get { return _visibleLabel; } set { _label.Visible = _visibleLabel = value; } }
        public bool VisibleUnit { get { return _visibleUnit; } set { _unit.Visible = _visibleUnit = value; } }

        // Look only.
        public bool ShowIcon { get; set; }
        public bool SuppressResize { get; set; }
        public string ToolTipIcon { get; set; }
        public string ToolTipText { get; set; }
    }
}
