// Stand-in for the framework's label + combo box + unit control (DTGLblCmbUnit), written from its
// callers. Registered (IRegUnregister), its entries are the enumeration of ObjectNameCombo (texts
// from the owner's resources) less those its "&&ObjectLimit&&" mask forbids (0); the item's value
// selects the entry, and selecting an entry writes its value to the item. Text is the label's text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public enum ComboParameterIcon { None, Changed, Dynamic, Invalid, ManualTriggered, ReadOnly }

    public class DTGLblCmbUnit : LabelUnitControl, IRegUnregister
    {
        const string ObjectLimitPrefix = "&&ObjectLimit&&";

        /// <summary>One entry of the combo: the enumeration value and its text.</summary>
        sealed class Entry
        {
            public int Value;
            public string Text;
            public override string ToString() { return Text; }
        }

        readonly ComboBox _combo = new ComboBox { Left = 100, Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
        int _comboHandle, _maskHandle;
        bool _showing;

        public DTGLblCmbUnit()
        {
            Height = _combo.Height;
            Controls.AddRange(new Control[] { _label, _combo, _unit });
            _combo.SelectedIndexChanged += (sender, e) => Write();
        }

        #region IRegUnregister

        public GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource parent)
        {
            UnRegister();
            _owner = parent;
            _view = new ItemView(this, OnItemChanged);
            GeneralCodes result = _view.Register(clsAppletItemManager);
            if (result == GeneralCodes.OK && !string.IsNullOrEmpty(ObjectNameCombo))
            {
                _comboHandle = _view.Subscribe(ObjectNameCombo, CycleTimeCombo);
                _maskHandle = _comboHandle != 0 ? _view.Subscribe(ObjectLimitPrefix + ObjectNameCombo, 0) : 0;
                _unitHandle = _view.Subscribe(ObjectNameUnit, 0);
                result = _comboHandle != 0 ? GeneralCodes.OK : GeneralCodes.OBJECT_NOT_FOUND;
            }
            RegisterStatusCombo = _comboHandle != 0;
            RegisterStatusUnit = _unitHandle != 0;
            RefreshResourceString();
            Fill();
            ShowUnit();
            return result;
        }

        public GeneralCodes UnRegister()
        {
            if (_view == null)
                return GeneralCodes.OK;
            GeneralCodes result = _view.UnRegister();
            _view = null;
            _comboHandle = _maskHandle = _unitHandle = 0;
            return result;
        }

        /// <summary>The label (LabelTextId), the unit (UnitTextId, without a unit item) and the entries' texts.</summary>
        public bool RefreshResourceString()
        {
            ShowTexts();
            Fill();
            return true;
        }

        /// <summary>Invalid after a value the item refused; Modified while the item's value differs from the device's.</summary>
        public DataState ControlDataChanged()
        {
            if (_invalid)
                return DataState.Invalid;
            string value = null, device = null;
            if (_view != null && _comboHandle != 0)
            {
                _view.Manager.fncGetAsString(_comboHandle, ref value, false);
                _view.Manager.fncGetAsString(_comboHandle, ref device, true);
            }
            return value != device ? DataState.Modified : DataState.None;
        }

        /// <summary>A selection is written when it is made.</summary>
        public bool CommitParameterChange()
        {
            return !_invalid;
        }

        /// <summary>Selects the item's value again.</summary>
        public bool DiscardParameterChange()
        {
            ShowValue();
            return true;
        }

        #endregion

        void OnItemChanged(int itemHandle)
        {
            if (_view == null)
                return;
            if (itemHandle == _comboHandle)
                ShowValue();
            else if (itemHandle == _maskHandle)
                Fill();
            else if (itemHandle == _unitHandle)
                ShowUnit();
        }

        /// <summary>Fills the combo with the entries the mask allows, then selects the item's value.</summary>
        void Fill()
        {
            if (_view == null || _comboHandle == 0)
                return;
            var manager = _view.Manager as AppletItemManager;
            AppletItem maskItem = manager != null && _maskHandle != 0 ? manager.Find(_maskHandle) : null;
            int[] mask = maskItem != null ? maskItem.Value as int[] : null;
            List<KeyValuePair<int, string>> entries = _view.Entries(_comboHandle, _owner);
            _showing = true;
            _combo.Items.Clear();
            for (int i = 0; i < entries.Count; i++)
                if (mask == null || i >= mask.Length || mask[i] != 0)
                    _combo.Items.Add(new Entry { Value = entries[i].Key, Text = entries[i].Value });
            _showing = false;
            ShowValue();
        }

        /// <summary>Selects the entry of the item's value (none when the value has no entry).</summary>
        void ShowValue()
        {
            if (_view == null || _comboHandle == 0)
                return;
            string value = string.Empty;
            double number;
            _view.Manager.fncGetAsString(_comboHandle, ref value, false);
            _showing = true;
            _combo.SelectedItem = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                ? _combo.Items.Cast<Entry>().FirstOrDefault(e => e.Value == number)
                : null;
            _showing = false;
            _invalid = false;
        }

        void Write()
        {
            var entry = _combo.SelectedItem as Entry;
            if (_showing || _view == null || _comboHandle == 0 || entry == null)
                return;
            bool refused = _view.Manager.fncPutValueAsString(_comboHandle, entry.Value.ToString(CultureInfo.InvariantCulture)) != GeneralCodes.OK;
            if (refused)
                ShowValue();
            _invalid = refused;
        }

        /// <summary>The selected entry; setting an enumeration value selects its entry.</summary>
        public object SelectedItem
        {
            get { return _combo.SelectedItem; }
            set
            {
                _combo.SelectedItem = value == null ? null
                    : _combo.Items.Cast<Entry>().FirstOrDefault(e => e.Value == Convert.ToInt32(value, CultureInfo.InvariantCulture));
            }
        }

        public int SelectedIndex { get { return _combo.SelectedIndex; } set { _combo.SelectedIndex = value; } }

        /// <summary>The label's text.</summary>
        public override string Text
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        public string ObjectNameCombo { get; set; }
        public short CycleTimeCombo { get; set; }
        public bool RegisterStatusCombo { get; set; }

        public int LeftCombo { get { return _combo.Left; } set { _combo.Left = value; } }
        public int ComboWidth { get { return _combo.Width; } set { _combo.Width = value; } }
        public ComboBoxStyle DropDownStyle { get { return _combo.DropDownStyle; } set { _combo.DropDownStyle = value; } }
        public Color BackColorControl { get { return _combo.BackColor; } set { _combo.BackColor = value; } }

        // Look only.
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoCompleteSource AutoCompleteSource { get; set; }
        public object DataSource { get; set; }
        public DrawMode DrawMode { get; set; }
        public int DropDownHeight { get; set; }
        public int DropDownWidth { get; set; }
        public bool Editable { get; set; }
        public FlatStyle FlatStyle { get; set; }
        public IFormatProvider FormatInfo { get; set; }
        public bool FormattingEnabled { get; set; }
        public bool IntegralHeight { get; set; }
        public int ItemHeight { get; set; }
        public int MaxDropDownItems { get; set; }
        public int MaxLength { get; set; }
        public object SelectedValue { get; set; }
        public ComboParameterIcon SetIcon { get; set; }
        public bool Sorted { get; set; }
    }
}
