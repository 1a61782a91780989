// Stand-in for the framework's data-bound controls, written from their callers: the view such a
// control registers at the applet item manager. It subscribes to the control's items, hands each
// notification to the control on its thread, and reads item values as the user sees them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    sealed class ItemView : IView
    {
        readonly Control _control;
        readonly Action<int> _changed;
        readonly List<int> _items = new List<int>();

        public ItemView(Control control, Action<int> changed)
        {
            _control = control;
            _changed = changed;
        }

        public IAppletItemManager Manager { get; private set; }

        public int Handle { get; private set; }

        public GeneralCodes Register(IAppletItemManager manager)
        {
            Manager = manager;
            return manager.fncRegisterView(this);
        }

        /// <summary>Subscribes to the item; its handle, or 0 when there is no such item.</summary>
        public int Subscribe(string itemName, short cycleTime)
        {
            int itemHandle = 0;
            if (string.IsNullOrEmpty(itemName)
                || Manager.fncRegisterViewAtAppletItem(itemName, cycleTime != 0, Handle, ref itemHandle, 0, cycleTime) != GeneralCodes.OK)
                return 0;
            _items.Add(itemHandle);
            return itemHandle;
        }

        public GeneralCodes UnRegister()
        {
            foreach (int itemHandle in _items)
                Manager.fncUnRegisterViewAtAppletItem(Handle, itemHandle, false);
            _items.Clear();
            return Manager.fncUnRegisterView(this);
        }

        /// <summary>The item's data type and format (an enumeration's name, a format string).</summary>
        FormatId Format(int itemHandle, out DataTypeId type, out string formatData)
        {
            string name, vid;
            int flags;
            FormatId format = FormatId.DT_FidNone;
            type = DataTypeId.DT_String;
            formatData = null;
            if (Manager.GetItemName(itemHandle, out name) == GeneralCodes.OK)
                Manager.DDManagInst.GetObjectDataTypeInfo(name, out vid, out type, out flags, out format, out formatData);
            return format;
        }

        /// <summary>The item's enumeration entries (value, text through the resources); empty when it has none.</summary>
        public List<KeyValuePair<int, string>> Entries(int itemHandle, IResource resource)
        {
            var entries = new List<KeyValuePair<int, string>>();
            DataTypeId type;
            string enumName, enumData;
            Dictionary<int, string> enumeration;
            if (Format(itemHandle, out type, out enumName) == FormatId.DT_FidEnum
                && Manager.DDManagInst.GetEnumerationData(enumName, out enumData, out enumeration) == GeneralCodes.OK)
                foreach (KeyValuePair<int, string> entry in enumeration)
                    entries.Add(new KeyValuePair<int, string>(entry.Key, Text(resource, entry.Value)));
            return entries;
        }

        /// <summary>
        /// The item's value as shown: an enumeration entry's text, a float in the current culture
        /// with the precision, otherwise the value's text.
        /// </summary>
        public string ValueText(int itemHandle, IResource resource, int precision)
        {
            string value = string.Empty;
            if (Manager.fncGetAsString(itemHandle, ref value, false) != GeneralCodes.OK)
                return string.Empty;
            DataTypeId type;
            string formatData;
            int number;
            if (Format(itemHandle, out type, out formatData) == FormatId.DT_FidEnum
                && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                foreach (KeyValuePair<int, string> entry in Entries(itemHandle, resource))
                    if (entry.Key == number)
                        return entry.Value;
            return type == DataTypeId.DT_Float
                ? DTGHelper.ConvertToCultureSpecificNumericValue(CultureInfo.CurrentCulture, value, precision)
                : value;
        }

        /// <summary>A text from the owner's resources; the id itself when there is none.</summary>
        public static string Text(IResource resource, string id)
        {
            string text = resource != null && !string.IsNullOrEmpty(id) ? resource.GetTextFromResource(id) : null;
            return text ?? id;
        }

        ViewResult IView.NotifyChanged(int iAppletItemHandle, bool bShadowValue, int iStateInfo, int iUserlong)
        {
            if (_control.InvokeRequired)
                _control.BeginInvoke((MethodInvoker)(() => _changed(iAppletItemHandle)));
            else
                _changed(iAppletItemHandle);
            return ViewResult.OK;
        }

        ViewResult IView.SetAppletItemManagRef(int iViewHandle, IAppletItemManager clsAppletItemManager)
        {
            Handle = iViewHandle;
            return ViewResult.OK;
        }

        ViewResult IView.Destroy() { return ViewResult.OK; }

        ViewResult IView.Hide() { return ViewResult.OK; }

        ViewResult IView.Show() { return ViewResult.OK; }
    }
}
