// Stand-in for the framework's label + text box + unit control (DTGLabelTextUnit), written from
// its callers. Registered (IRegUnregister), it shows the value of ObjectNameDispVal (or of
// ObjectNameText when that is empty) and the unit item's value, with texts from the owner's
// resources; when the user has edited the text and focus leaves the control, it writes the text to
// ObjectNameText. Text is the text box's text. Mouse and key events of the text box are raised as
// the control's own.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGLabelTextUnit : LabelUnitControl, IRegUnregister
    {
        readonly TextBox _text = new TextBox { Left = 100, Width = 100 };
        int _textHandle, _shownHandle;
        string _shown = string.Empty;

        public DTGLabelTextUnit()
        {
            Height = _text.Height;
            Controls.AddRange(new Control[] { _label, _text, _unit });
            _text.MouseClick += (sender, e) => OnMouseClick(e);
            _text.MouseDoubleClick += (sender, e) => OnMouseDoubleClick(e);
            _text.KeyPress += (sender, e) => OnKeyPress(e);
            _text.MouseLeave += (sender, e) => OnMouseLeave(e);
        }

        #region IRegUnregister

        public GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource parent)
        {
            UnRegister();
            _owner = parent;
            _view = new ItemView(this, OnItemChanged);
            GeneralCodes result = _view.Register(clsAppletItemManager);
            if (result == GeneralCodes.OK && !string.IsNullOrEmpty(ObjectNameText))
            {
                _textHandle = _view.Subscribe(ObjectNameText, CycleTimeText);
                _shownHandle = string.IsNullOrEmpty(ObjectNameDispVal) ? _textHandle : _view.Subscribe(ObjectNameDispVal, CycleTimeText);
                _unitHandle = _view.Subscribe(ObjectNameUnit, CycleTimeUnit);
                result = _textHandle != 0 && _shownHandle != 0 ? GeneralCodes.OK : GeneralCodes.OBJECT_NOT_FOUND;
            }
            RegisterStatusText = _textHandle != 0;
            RegisterStatusUnit = _unitHandle != 0;
            RefreshResourceString();
            ShowValue();
            ShowUnit();
            return result;
        }

        public GeneralCodes UnRegister()
        {
            if (_view == null)
                return GeneralCodes.OK;
            GeneralCodes result = _view.UnRegister();
            _view = null;
            _textHandle = _shownHandle = _unitHandle = 0;
            return result;
        }

        /// <summary>The label (LabelTextId) and, without a unit item, the unit (UnitTextId) from the owner's resources.</summary>
        public bool RefreshResourceString()
        {
            ShowTexts();
            return true;
        }

        /// <summary>
        /// Invalid after a write the item refused; Modified while the text differs from the value
        /// shown or the item's value differs from the device's; otherwise None.
        /// </summary>
        public DataState ControlDataChanged()
        {
            if (_invalid)
                return DataState.Invalid;
            if (_text.Text != _shown)
                return DataState.Modified;
            if (_view != null && _textHandle != 0)
            {
                string value = null, device = null;
                _view.Manager.fncGetAsString(_textHandle, ref value, false);
                _view.Manager.fncGetAsString(_textHandle, ref device, true);
                if (value != device)
                    return DataState.Modified;
            }
            return DataState.None;
        }

        /// <summary>Writes an edited text to the item; true when the item took it.</summary>
        public bool CommitParameterChange()
        {
            if (_view == null || _textHandle == 0 || ReadOnly || _text.Text == _shown)
                return false;
            _invalid = _view.Manager.fncPutValueAsString(_textHandle, _text.Text) != GeneralCodes.OK;
            if (_invalid)
                return false;
            ShowValue();
            return true;
        }

        /// <summary>Drops an edit not yet written: the text goes back to the value shown.</summary>
        public bool DiscardParameterChange()
        {
            _text.Text = _shown;
            _invalid = false;
            return true;
        }

        #endregion

        void OnItemChanged(int itemHandle)
        {
            if (_view == null)
                return;
            if (itemHandle == _shownHandle)
                ShowValue();
            if (itemHandle == _unitHandle)
                ShowUnit();
        }

        void ShowValue()
        {
            if (_view == null || _shownHandle == 0)
                return;
            _shown = _view.ValueText(_shownHandle, _owner, SetPrecision);
            _text.Text = _shown;
            _invalid = false;
        }

        /// <summary>Focus leaving the control (after its Leave handlers ran) writes an edited text.</summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            CommitParameterChange();
        }

        /// <summary>The text box's text.</summary>
        public override string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public string ObjectNameText { get; set; }
        public string ObjectNameDispVal { get; set; }
        public short CycleTimeText { get; set; }
        public short CycleTimeUnit { get; set; }
        public bool RegisterStatusText { get; set; }
        public int SetPrecision { get; set; }

        public int LeftText { get { return _text.Left; } set { _text.Left = value; } }
        public int TextWidth { get { return _text.Width; } set { _text.Width = value; } }

        public bool AcceptsReturn { get { return _text.AcceptsReturn; } set { _text.AcceptsReturn = value; } }
        public AutoCompleteMode AutoCompleteMode { get { return _text.AutoCompleteMode; } set { _text.AutoCompleteMode = value; } }
        public AutoCompleteSource AutoCompleteSource { get { return _text.AutoCompleteSource; } set { _text.AutoCompleteSource = value; } }
        public Color BackColorControl { get { return _text.BackColor; } set { _text.BackColor = value; } }
        public new BorderStyle BorderStyle { get { return _text.BorderStyle; } set { _text.BorderStyle = value; } }
        public CharacterCasing CharacterCasing { get { return _text.CharacterCasing; } set { _text.CharacterCasing = value; } }
        public bool HideSelection { get { return _text.HideSelection; } set { _text.HideSelection = value; } }
        public string[] Lines { get { return _text.Lines; } set { _text.Lines = value; } }
        public int MaxLength { get { return _text.MaxLength; } set { _text.MaxLength = value; } }
        public bool Multiline { get { return _text.Multiline; } set { _text.Multiline = value; } }
        public char PasswordChar { get { return _text.PasswordChar; } set { _text.PasswordChar = value; } }
        public bool ReadOnly { get { return _text.ReadOnly; } set { _text.ReadOnly = value; } }
        public ScrollBars ScrollBars { get { return _text.ScrollBars; } set { _text.ScrollBars = value; } }
        public HorizontalAlignment TextAlign { get { return _text.TextAlign; } set { _text.TextAlign = value; } }
        public bool UseSystemPasswordChar { get { return _text.UseSystemPasswordChar; } set { _text.UseSystemPasswordChar = value; } }
        public bool WordWrap { get { return _text.WordWrap; } set { _text.WordWrap = value; } }

        // Look only.
        public string MaxLimt { get; set; }
        public string MinLimt { get; set; }
        public ParameterIcon SetIcon { get; set; }
    }
}
