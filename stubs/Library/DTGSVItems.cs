// Stand-in for the host's DTM framework library: DTGSVItems, one view's access to the applet
// items (register, get, put, enumerations, menus data, sequences, closing the control).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(object value) { Value = value; }
        public object Value { get; private set; }
    }

    public sealed class DTGSVItem
    {
        public DTGSVItem(string itemName, DataTypeId dataType, int groupHandle, bool shadow)
        {
            ItemName = itemName;
            DataType = dataType;
            GroupHandle = groupHandle;
            Shadow = shadow;
            ItemType = DTGSVItemType.Normal;
        }

        public string ItemName { get; private set; }
        public DataTypeId DataType { get; private set; }
        public int GroupHandle { get; private set; }
        public bool Shadow { get; private set; }
        public DTGSVItemType ItemType { get; set; }
        public int ItemHandle { get; internal set; }

        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        internal void RaiseValueChanged(object value)
        {
            EventHandler<ValueChangedEventArgs> handler = ValueChanged;
            if (handler != null)
                handler(this, new ValueChangedEventArgs(value));
        }
    }

    public struct ObserveObject_struct
    {
        public string DisplaySVDObject;
    }

    public sealed class DTGSVItems : IDisposable
    {
        // A name may be registered more than once (a callback registers an item for a moment); the
        // latest registration is the one found, and the view stays registered until the last goes.
        readonly Dictionary<string, List<DTGSVItem>> _items = new Dictionary<string, List<DTGSVItem>>(StringComparer.OrdinalIgnoreCase);
        readonly AppletItemManager _manager;
        readonly int _viewHandle;

        public DTGSVItems(IAppletItemManager appletItemManager, int viewHandle)
        {
            AppletItemManager = appletItemManager;
            _manager = (AppletItemManager)appletItemManager;
            _viewHandle = viewHandle;
            _manager.Changed += OnChanged;
        }

        public IAppletItemManager AppletItemManager { get; private set; }

        internal AppletItemManager Manager { get { return _manager; } }

        void OnChanged(AppletItem item)
        {
            List<DTGSVItem> svItems;
            lock (_items)
                svItems = _items.TryGetValue(item.Name, out svItems) ? svItems.ToList() : new List<DTGSVItem>();
            foreach (DTGSVItem svItem in svItems)
                svItem.RaiseValueChanged(_manager.GetValue(item, svItem.Shadow));
        }

        #region register

        public DTGSVItem Register(DataTypeId dataType, string itemName, bool shadow)
        {
            return Register(dataType, itemName, shadow, 0, DTGSVItemType.Normal);
        }

        public DTGSVItem Register(DataTypeId dataType, string itemName, bool shadow, int groupHandle)
        {
            return Register(dataType, itemName, shadow, groupHandle, DTGSVItemType.Normal);
        }

        public DTGSVItem Register(DataTypeId dataType, string itemName, bool shadow, DTGSVItemType itemType)
        {
            return Register(dataType, itemName, shadow, 0, itemType);
        }

        /// <summary>Registers the view at the item; null when the item doesn't exist.</summary>
        public DTGSVItem Register(DataTypeId dataType, string itemName, bool shadow, int groupHandle, DTGSVItemType itemType)
        {
            var item = new DTGSVItem(itemName, dataType, groupHandle, shadow) { ItemType = itemType };
            return Register(item) ? item : null;
        }

        public bool Register(DTGSVItem item)
        {
            if (item == null || _manager.Find(item.ItemName, item.DataType) == null)
                return false;
            int handle = 0;
            if (_manager.fncRegisterViewAtAppletItem(item.ItemName, false, _viewHandle, ref handle, 0, 0) != GeneralCodes.OK)
                return false;
            item.ItemHandle = handle;
            List<DTGSVItem> list;
            lock (_items)
            {
                if (!_items.TryGetValue(item.ItemName, out list))
                    _items[item.ItemName] = list = new List<DTGSVItem>();
                list.Add(item);
            }
            return true;
        }

        public GeneralCodes UnRegister(DTGSVItem item)
        {
            if (item == null)
                return GeneralCodes.E_FAIL;
            lock (_items)
            {
                List<DTGSVItem> list;
                if (!_items.TryGetValue(item.ItemName, out list) || !list.Remove(item))
                    return GeneralCodes.OBJECT_NOT_FOUND;
                if (list.Count > 0)
                    return GeneralCodes.OK;
                _items.Remove(item.ItemName);
            }
            return (GeneralCodes)_manager.fncUnRegisterViewAtAppletItem(_viewHandle, item.ItemHandle, item.Shadow);
        }

        /// <summary>Registers the frame's items every control writes on About and Close.</summary>
        public bool RegisterFDTItems()
        {
            return new[] { "&&private_Fdt&&InvokeId", "&&private_Fdt&&ActiveXViewName", "&&private_Fdt&&FunctionCall", "&&private_Fdt&&Locked" }
                .All(name => Register(DataTypeId.DT_String, name, false, DTGSVItemType.Private) != null);
        }

        public DTGSVItem GetItemByName(string itemName)
        {
            List<DTGSVItem> list;
            lock (_items)
                return itemName != null && _items.TryGetValue(itemName, out list) ? list[list.Count - 1] : null;
        }

        public DTGSVItem GetItemByHandle(int itemHandle)
        {
            lock (_items)
                return _items.Values.Select(l => l[l.Count - 1]).FirstOrDefault(i => i.ItemHandle == itemHandle);
        }

        #endregion

        #region values

        public object GetItemCurrentValue(string itemName)
        {
            return GetItemCurrentValue(itemName, false);
        }

        public object GetItemCurrentValue(string itemName, bool shadow)
        {
            AppletItem item = _manager.Find(itemName);
            return item == null ? null : _manager.GetValue(item, shadow);
        }

        public object GetItemCurrentValue(DTGSVItem item)
        {
            return item == null ? null : GetItemCurrentValue(item.ItemName, item.Shadow);
        }

        public object GetItemOldValue(string itemName)
        {
            AppletItem item = _manager.Find(itemName);
            return item == null ? null : item.OldValue;
        }

        public GeneralCodes GetItemCurrentUIntValue(string itemName, ref int value)
        {
            object current = GetItemCurrentValue(itemName);
            if (current == null)
                return GeneralCodes.OBJECT_NOT_FOUND;
            value = Convert.ToInt32(current, CultureInfo.InvariantCulture);
            return GeneralCodes.OK;
        }

        public GeneralCodes PutItemValue(string itemName, object value)
        {
            return _manager.Put(_manager.Find(itemName), value, _viewHandle);
        }

        public GeneralCodes PutItemIntValue(string itemName, int value)
        {
            return PutItemValue(itemName, value);
        }

        #endregion

        #region enumerations

        /// <summary>An enumeration as text: "value=text;value=text...".</summary>
        public string FncEnumFromDdm2String(string enumName)
        {
            List<KeyValuePair<int, string>> entries;
            if (enumName == null || !_manager.Data.Enumerations.TryGetValue(enumName, out entries))
                return string.Empty;
            return string.Join(";", entries.Select(e => e.Key.ToString(CultureInfo.InvariantCulture) + "=" + e.Value));
        }

        /// <summary>The value of the enumeration's entry at the position; -1 past its end.</summary>
        public int FncEnumValFromPos(string enumName, int position)
        {
            List<KeyValuePair<int, string>> entries;
            if (enumName == null || !_manager.Data.Enumerations.TryGetValue(enumName, out entries) || position < 0 || position >= entries.Count)
                return -1;
            return entries[position].Key;
        }

        #endregion

        #region device description data

        public string GetGeneralSectionData(string key)
        {
            string value;
            return _manager.Data.General.TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>The menu's data: "Sections" (comma list) and "FunctionName".</summary>
        public Hashtable GetNormalMenuData(string menuName)
        {
            Dictionary<string, string> menu;
            if (menuName == null || !_manager.Data.Menus.TryGetValue(menuName, out menu))
                return null;
            var data = new Hashtable();
            foreach (string key in new[] { "Caption", "Sections", "FunctionName" })
            {
                string value;
                data[key] = menu.TryGetValue(key, out value) ? value : string.Empty;
            }
            return data;
        }

        public bool CheckForMenuItem(string menuName)
        {
            return menuName != null && _manager.Data.Menus.ContainsKey(menuName);
        }

        public ObserveObject_struct[] GetObserveObjects()
        {
            return _manager.Data.ObserveObjects.Select(o => new ObserveObject_struct { DisplaySVDObject = o[0] }).ToArray();
        }

        /// <summary>The help file, relative to the installation root, with Windows separators.</summary>
        public string FetchHelpFileName()
        {
            return GetGeneralSectionData("HelpFile");
        }

        #endregion

        #region sequences and the frame

        public GeneralCodes StartSequence(string sequenceName)
        {
            return _manager.Sequences.Start(sequenceName, false);
        }

        public GeneralCodes ForceSequence(string sequenceName)
        {
            return _manager.Sequences.Start(sequenceName, true);
        }

        public GeneralCodes StartAdjust(string sequenceName)
        {
            return _manager.Sequences.Adjust(sequenceName);
        }

        /// <summary>Asks the frame to connect; it answers with the connect items.</summary>
        public GeneralCodes Connect(string parameter)
        {
            var host = _manager.Host as IConnectingHost;
            return host != null && host.Connect() ? GeneralCodes.OK : GeneralCodes.E_FAIL;
        }

        /// <summary>Asks the frame to close the control opened with the invoke id.</summary>
        public GeneralCodes CloseActivex(string invokeId)
        {
            var host = _manager.Host as IConnectingHost;
            return host != null && host.Close(invokeId) ? GeneralCodes.OK : GeneralCodes.E_FAIL;
        }

        public void Dispose()
        {
            _manager.Changed -= OnChanged;
            List<DTGSVItem> items;
            lock (_items)
                items = _items.Values.SelectMany(l => l).ToList();
            foreach (DTGSVItem item in items)
                UnRegister(item);
        }

        #endregion
    }

    /// <summary>What the frame stand-in does for DTGSVItems: connect and close controls.</summary>
    public interface IConnectingHost
    {
        bool Connect();
        bool Close(string invokeId);
    }
}
