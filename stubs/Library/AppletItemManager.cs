// Stand-in for the host's applet item manager: named items with handles, data types and values,
// the views registered at them, and the notifications a put sends to those views. Items come from
// the device data file; the DTM's own "&&...&&" items are made on first use.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class AppletItem
    {
        public int Handle;
        public string Name;
        public DataTypeId Type;
        public ItemDefinition Definition;
        /// <summary>The DTM's working value.</summary>
        public object Value;
        /// <summary>The value last exchanged with the device.</summary>
        public object Shadow;
        public object OldValue;
    }

    sealed class Subscription
    {
        public int View;
        public int UserLong;
    }

    public sealed class AppletItemManager : IAppletItemManager, IDDManager
    {
        const string ObjectLimitPrefix = "&&ObjectLimit&&";
        const string HexFormat = "X8";
        readonly object _lock = new object();
        readonly Dictionary<string, AppletItem> _byName = new Dictionary<string, AppletItem>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<int, AppletItem> _byHandle = new Dictionary<int, AppletItem>();
        readonly Dictionary<int, IView> _views = new Dictionary<int, IView>();
        readonly Dictionary<int, List<Subscription>> _subscriptions = new Dictionary<int, List<Subscription>>();
        int _nextItemHandle = 1000;
        int _nextViewHandle = 1;
        // The thread that made the manager (the frame's): initial notifications are posted to it.
        readonly SynchronizationContext _thread = new WindowsFormsSynchronizationContext();

        public AppletItemManager(DeviceData data)
        {
            Data = data;
            Sequences = new SequenceRunner(this);
            foreach (ItemDefinition definition in data.Items.Values)
                Create(definition.Name, definition.Type, definition);
        }

        public DeviceData Data { get; private set; }

        internal SequenceRunner Sequences { get; private set; }

        /// <summary>The frame that hosts the DTM's controls (closes them on CloseActivex).</summary>
        public IFDTManagerCallback Host { get; set; }

        public IDDManager DDManagInst { get { return this; } }

        public ISequence GetISequenceInstance { get { return Sequences; } }

        #region items

        AppletItem Create(string name, DataTypeId type, ItemDefinition definition)
        {
            var item = new AppletItem { Handle = _nextItemHandle++, Name = name, Type = type, Definition = definition };
            item.Value = item.Shadow = item.OldValue = definition != null ? definition.Value : DefaultValue(name, type);
            _byName[name] = item;
            _byHandle[item.Handle] = item;
            return item;
        }

        object DefaultValue(string name, DataTypeId type)
        {
            if (name.StartsWith(ObjectLimitPrefix, StringComparison.Ordinal))
            {
                ItemDefinition limited;
                List<KeyValuePair<int, string>> entries;
                int count = Data.Items.TryGetValue(name.Substring(ObjectLimitPrefix.Length), out limited)
                    && limited.Enumeration != null && Data.Enumerations.TryGetValue(limited.Enumeration, out entries) ? entries.Count : 0;
                return Enumerable.Repeat(255, count).ToArray();
            }
            return DeviceData.Parse(type, string.Empty) is double ? (object)0.0 : DeviceData.Parse(type, string.Empty);
        }

        /// <summary>Finds an item; the DTM's own "&&" items are made on first use.</summary>
        public AppletItem Find(string name, DataTypeId type = DataTypeId.DT_Signed)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            lock (_lock)
            {
                AppletItem item;
                if (_byName.TryGetValue(name, out item))
                    return item;
                return name.StartsWith("&&", StringComparison.Ordinal) ? Create(name, type, null) : null;
            }
        }

        public AppletItem Find(int handle)
        {
            lock (_lock)
            {
                AppletItem item;
                return _byHandle.TryGetValue(handle, out item) ? item : null;
            }
        }

        public object GetValue(AppletItem item, bool shadow)
        {
            return shadow ? item.Shadow : item.Value;
        }

        /// <summary>
        /// Puts a value. A value the item can't hold (wrong type, not in its enumeration, too long)
        /// fails, and so does a value the DTM puts beyond the item's min/max (the device's answers
        /// are not held to them). The views registered at the item are notified when the value
        /// changes; the view that put it gets the PutCalling bit, and a change made in the DTM (not an
        /// exchange with the device) carries the OldValue bit.
        /// </summary>
        public GeneralCodes Put(AppletItem item, object value, int putter, int stateInfo = 0, bool always = false)
        {
            object converted;
            bool fromDevice = (stateInfo & (int)StateInfo.FromDevice) != 0;
            if (item == null || !TryConvert(item, value, fromDevice, out converted))
                return GeneralCodes.E_FAIL;
            bool changed;
            lock (_lock)
            {
                changed = !Same(item.Value, converted) || (fromDevice && !Same(item.Shadow, converted));
                if (changed)
                    item.OldValue = item.Value;
                item.Value = converted;
                if (fromDevice || (item.Definition != null && item.Definition.Local))
                    item.Shadow = converted;
            }
            // A put to a local item notifies even when the value stays (a view rebinds a label and puts it).
            if (changed || always || (stateInfo & (int)StateInfo.Read) != 0 || (item.Definition != null && item.Definition.Local))
                Notify(item, stateInfo | (changed && !fromDevice ? (int)StateInfo.OldValue : 0), putter);
            return GeneralCodes.OK;
        }

        /// <summary>Puts a state the framework reports (sequence and record states): always notifies.</summary>
        internal void Set(AppletItem item, object value)
        {
            Put(item, value, 0, 0, true);
        }

        /// <summary>Finds or makes an item (the state items of sequences and records).</summary>
        internal AppletItem Ensure(string name, DataTypeId type)
        {
            lock (_lock)
            {
                AppletItem item;
                return _byName.TryGetValue(name, out item) ? item : Create(name, type, null);
            }
        }

        /// <summary>Raised before the views of a changed item are notified (DTGSVItem.ValueChanged).</summary>
        internal event Action<AppletItem> Changed;

        /// <summary>Updates the item's DTGSVItems, then notifies every view registered at the item.</summary>
        public void Notify(AppletItem item, int stateInfo, int putter)
        {
            Action<AppletItem> changed = Changed;
            if (changed != null)
                changed(item);
            List<KeyValuePair<IView, Subscription>> targets;
            lock (_lock)
            {
                List<Subscription> subscriptions;
                if (!_subscriptions.TryGetValue(item.Handle, out subscriptions))
                    subscriptions = new List<Subscription>();
                targets = subscriptions.Where(s => _views.ContainsKey(s.View))
                    .Select(s => new KeyValuePair<IView, Subscription>(_views[s.View], s)).ToList();
            }
            foreach (var target in targets)
            {
                int info = stateInfo | (target.Value.View == putter ? (int)StateInfo.PutCalling : 0);
                try
                {
                    target.Key.NotifyChanged(item.Handle, false, info, target.Value.UserLong);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("NotifyChanged of " + item.Name + " failed: " + ex);
                }
            }
        }

        bool TryConvert(AppletItem item, object value, bool fromDevice, out object converted)
        {
            converted = null;
            try
            {
                if (item.Value is int[] || value is int[])
                {
                    converted = (value as int[] ?? new int[0]).ToArray();
                    return value is int[];
                }
                switch (item.Type)
                {
                    case DataTypeId.DT_Boolean:
                        converted = value is string ? ((string)value == "1" || bool.Parse((string)value)) : Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                        return true;
                    case DataTypeId.DT_String:
                        string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
                        converted = text;
                        return item.Definition == null || item.Definition.Length == 0 || text.Length <= item.Definition.Length;
                    default:
                        double number = ToDouble(value);
                        converted = number;
                        return InRange(item, number, fromDevice);
                }
            }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            catch (OverflowException) { return false; }
        }

        static double ToDouble(object value)
        {
            string text = value as string;
            if (text == null)
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                return number;
            throw new FormatException(text);
        }

        bool InRange(AppletItem item, double number, bool fromDevice)
        {
            ItemDefinition d = item.Definition;
            if (d == null || double.IsNaN(number))
                return true;
            if (!fromDevice && (number < d.Min || number > d.Max))
                return false;
            List<KeyValuePair<int, string>> entries;
            return d.Enumeration == null || !Data.Enumerations.TryGetValue(d.Enumeration, out entries)
                || entries.Any(e => e.Key == number);
        }

        static bool Same(object a, object b)
        {
            if (a is int[] && b is int[])
                return ((int[])a).SequenceEqual((int[])b);
            return Equals(a, b);
        }

        #endregion

        #region views

        public GeneralCodes fncRegisterView(IView view)
        {
            if (view == null)
                return GeneralCodes.E_FAIL;
            int handle;
            lock (_lock)
            {
                if (_views.ContainsValue(view))
                    return GeneralCodes.OK;
                handle = _nextViewHandle++;
                _views[handle] = view;
            }
            return view.SetAppletItemManagRef(handle, this) == ViewResult.OK ? GeneralCodes.OK : GeneralCodes.E_FAIL;
        }

        public GeneralCodes fncUnRegisterView(IView view)
        {
            lock (_lock)
            {
                int handle = _views.Where(v => v.Value == view).Select(v => v.Key).FirstOrDefault();
                if (handle == 0)
                    return GeneralCodes.OBJECT_NOT_FOUND;
                _views.Remove(handle);
                foreach (List<Subscription> list in _subscriptions.Values)
                    list.RemoveAll(s => s.View == handle);
                return GeneralCodes.OK;
            }
        }

        /// <summary>Starts a form: the view is registered unless the frame already did.</summary>
        public GeneralCodes fncStartFormbyRef(ref IView view, string formName)
        {
            return fncRegisterView(view);
        }

        public GeneralCodes fncRegisterViewAtAppletItem(string itemName, bool cyclic, int viewHandle, ref int itemHandle, int userLong, int cycleTime)
        {
            AppletItem item = Find(itemName);
            if (item == null)
                return GeneralCodes.OBJECT_NOT_FOUND;
            bool added;
            lock (_lock)
            {
                List<Subscription> list;
                if (!_subscriptions.TryGetValue(item.Handle, out list))
                    _subscriptions[item.Handle] = list = new List<Subscription>();
                added = !list.Any(s => s.View == viewHandle);
                if (added)
                    list.Add(new Subscription { View = viewHandle, UserLong = userLong });
            }
            itemHandle = item.Handle;
            if (added)
                NotifyInitial(item, viewHandle, userLong);
            return GeneralCodes.OK;
        }

        /// <summary>
        /// Tells a view that has just registered at an item its value once, with the Initial bit. The
        /// notification is posted to the frame's thread, so it comes after the view has finished
        /// registering, and only while the view is still registered.
        /// </summary>
        void NotifyInitial(AppletItem item, int viewHandle, int userLong)
        {
            SendOrPostCallback notify = state =>
            {
                IView view;
                lock (_lock)
                    if (!_views.TryGetValue(viewHandle, out view) || !IsRegistered(viewHandle, item.Handle))
                        return;
                try
                {
                    view.NotifyChanged(item.Handle, false, (int)StateInfo.Initial, userLong);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("NotifyChanged of " + item.Name + " failed: " + ex);
                }
            };
            _thread.Post(notify, null);
        }

        public int fncUnRegisterViewAtAppletItem(int viewHandle, int itemHandle, bool shadow)
        {
            lock (_lock)
            {
                List<Subscription> list;
                if (!_subscriptions.TryGetValue(itemHandle, out list) || list.RemoveAll(s => s.View == viewHandle) == 0)
                    return (int)GeneralCodes.OBJECT_NOT_FOUND;
                return (int)GeneralCodes.OK;
            }
        }

        /// <summary>Whether the view is registered at the item.</summary>
        public bool IsRegistered(int viewHandle, int itemHandle)
        {
            lock (_lock)
            {
                List<Subscription> list;
                return _subscriptions.TryGetValue(itemHandle, out list) && list.Any(s => s.View == viewHandle);
            }
        }

        #endregion

        #region get and put by handle

        public GeneralCodes GetItemHandle(string itemName, out int itemHandle)
        {
            AppletItem item = Find(itemName);
            itemHandle = item != null ? item.Handle : 0;
            return item != null ? GeneralCodes.OK : GeneralCodes.OBJECT_NOT_FOUND;
        }

        public GeneralCodes GetItemName(int itemHandle, out string itemName)
        {
            AppletItem item = Find(itemHandle);
            itemName = item != null ? item.Name : null;
            return item != null ? GeneralCodes.OK : GeneralCodes.OBJECT_NOT_FOUND;
        }

        GeneralCodes Get<T>(int handle, bool shadow, Func<object, T> convert, ref T value)
        {
            AppletItem item = Find(handle);
            if (item == null)
                return GeneralCodes.OBJECT_NOT_FOUND;
            try
            {
                value = convert(GetValue(item, shadow));
                return GeneralCodes.OK;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return GeneralCodes.E_FAIL;
            }
        }

        public GeneralCodes GetUIntValue(int itemHandle, ref int value)
        {
            return Get(itemHandle, false, v => Convert.ToInt32(v, CultureInfo.InvariantCulture), ref value);
        }

        public GeneralCodes GetUIntValueEx(int itemHandle, ref uint value)
        {
            return GetUIntEx(itemHandle, ref value, false);
        }

        public GeneralCodes GetUIntEx(int itemHandle, ref uint value, bool shadow)
        {
            return Get(itemHandle, shadow, v => Convert.ToUInt32(v, CultureInfo.InvariantCulture), ref value);
        }

        public GeneralCodes fncGetUIntEx(int itemHandle, ref uint value, bool shadow)
        {
            return GetUIntEx(itemHandle, ref value, shadow);
        }

        public GeneralCodes fncGetUIntValueEx(int itemHandle, ref uint value)
        {
            return GetUIntEx(itemHandle, ref value, false);
        }

        public GeneralCodes fncGetUInt(int itemHandle, ref double value, bool shadow)
        {
            return Get(itemHandle, shadow, v => Convert.ToDouble(v, CultureInfo.InvariantCulture), ref value);
        }

        public GeneralCodes GetFloat(int itemHandle, ref float value, bool shadow)
        {
            return Get(itemHandle, shadow, v => Convert.ToSingle(v, CultureInfo.InvariantCulture), ref value);
        }

        public GeneralCodes fncGetBoolean(int itemHandle, ref bool value, bool shadow)
        {
            return Get(itemHandle, shadow, v => Convert.ToBoolean(v, CultureInfo.InvariantCulture), ref value);
        }

        public GeneralCodes fncGetBooleanValue(int itemHandle, ref bool value)
        {
            return fncGetBoolean(itemHandle, ref value, false);
        }

        /// <summary>The value as text: numbers in the invariant culture, NaN as "NAN", an item of hex format as 8 hex digits.</summary>
        public GeneralCodes fncGetAsString(int itemHandle, ref string value, bool shadow)
        {
            if (Hex(Find(itemHandle)))
                return Get(itemHandle, shadow, v => Convert.ToUInt32(v, CultureInfo.InvariantCulture).ToString(HexFormat, CultureInfo.InvariantCulture), ref value);
            return Get(itemHandle, shadow, AsString, ref value);
        }

        /// <summary>Whether the device data gives the item the hex format (X8).</summary>
        static bool Hex(AppletItem item)
        {
            return item != null && item.Definition != null && item.Definition.Format == HexFormat;
        }

        public static string AsString(object value)
        {
            if (value is double && double.IsNaN((double)value))
                return "NAN";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public GeneralCodes fncPutStringValue(int itemHandle, string value)
        {
            return Put(Find(itemHandle), value, 0);
        }

        /// <summary>Puts the text; for an item of hex format the text is read as hex (8 digits at most).</summary>
        public GeneralCodes fncPutValueAsString(int itemHandle, string value)
        {
            AppletItem item = Find(itemHandle);
            uint number;
            if (Hex(item))
                return uint.TryParse(value, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number) ? Put(item, (double)number, 0) : GeneralCodes.E_FAIL;
            return Put(item, value, 0);
        }

        public GeneralCodes fncPutUIntValueEx(int itemHandle, uint value)
        {
            return Put(Find(itemHandle), (double)value, 0);
        }

        #endregion

        #region IDDManager

        public GeneralCodes GetEnumerationData(string enumName, out string formatData, out Dictionary<int, string> entries)
        {
            formatData = enumName;
            List<KeyValuePair<int, string>> list;
            entries = new Dictionary<int, string>();
            if (enumName == null || !Data.Enumerations.TryGetValue(enumName, out list))
                return GeneralCodes.OBJECT_NOT_FOUND;
            foreach (var entry in list)
                entries[entry.Key] = entry.Value;
            return GeneralCodes.OK;
        }

        /// <summary>The item's type and format: an enumeration's name, or a C1 format string.</summary>
        public GeneralCodes GetObjectDataTypeInfo(string itemName, out string vid, out DataTypeId dataType, out int flags, out FormatId format, out string formatData)
        {
            AppletItem item = Find(itemName);
            vid = itemName;
            flags = 0;
            dataType = item != null ? item.Type : DataTypeId.DT_String;
            format = FormatId.DT_FidNone;
            formatData = string.Empty;
            if (item == null)
                return GeneralCodes.OBJECT_NOT_FOUND;
            if (item.Definition != null && item.Definition.Enumeration != null)
            {
                format = FormatId.DT_FidEnum;
                formatData = item.Definition.Enumeration;
            }
            else if (item.Definition != null && item.Definition.Format != null)
            {
                format = FormatId.DT_FidC1;
                formatData = item.Definition.Format;
            }
            return GeneralCodes.OK;
        }

        #endregion
    }
}
