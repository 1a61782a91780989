// Stand-in for the device and its description: a plain data file (stubs/device.txt) read into
// memory. It holds the items with their types and values, enumerations, records (HART commands),
// sequences, menus and the general section. The device's own values live here; records copy them
// to and from the applet items.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class ItemDefinition
    {
        public string Name;
        public DataTypeId Type;
        public object Value;
        public string Enumeration;
        public string Format;
        public double Min = double.NaN;
        public double Max = double.NaN;
        public int Length;
        /// <summary>A local item (the DTM's own, not held by the device): a put sets its device-side value too.</summary>
        public bool Local;
    }

    public sealed class RecordDefinition
    {
        public string Name;
        public int Command;
        public bool Write;
        public List<string> Items = new List<string>();
    }

    public sealed class DeviceData
    {
        public const string DefaultFileName = "device.txt";

        public readonly Dictionary<string, string> General = new Dictionary<string, string>();
        public readonly Dictionary<string, ItemDefinition> Items = new Dictionary<string, ItemDefinition>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, List<KeyValuePair<int, string>>> Enumerations = new Dictionary<string, List<KeyValuePair<int, string>>>();
        public readonly Dictionary<string, RecordDefinition> Records = new Dictionary<string, RecordDefinition>();
        public readonly Dictionary<string, List<string>> Sequences = new Dictionary<string, List<string>>();
        public readonly Dictionary<string, Dictionary<string, string>> Menus = new Dictionary<string, Dictionary<string, string>>();
        public readonly List<string[]> ObserveObjects = new List<string[]>();

        /// <summary>The values held by the device itself, by item name.</summary>
        public readonly Dictionary<string, object> DeviceValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The HART response code each record answers with; 0 unless set.</summary>
        public readonly Dictionary<string, int> ResponseCodes = new Dictionary<string, int>();

        /// <summary>The codes a record answers with after its present one, in order (the last stays).</summary>
        public readonly Dictionary<string, Queue<int>> LaterResponseCodes = new Dictionary<string, Queue<int>>();

        /// <summary>Reads the data file in the program's folder.</summary>
        public static DeviceData Load()
        {
            return Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DefaultFileName));
        }

        public static DeviceData Load(string path)
        {
            var data = new DeviceData();
            string section = string.Empty, name = string.Empty;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string[] head = line.Substring(1, line.Length - 2).Split(new[] { ' ' }, 2);
                    section = head[0];
                    name = head.Length > 1 ? head[1].Trim() : string.Empty;
                    data.Open(section, name);
                    continue;
                }
                data.Add(section, name, line);
            }
            foreach (ItemDefinition item in data.Items.Values)
                data.DeviceValues[item.Name] = item.Value;
            return data;
        }

        void Open(string section, string name)
        {
            switch (section)
            {
                case "Enum": Enumerations[name] = new List<KeyValuePair<int, string>>(); break;
                case "Record": Records[name] = new RecordDefinition { Name = name }; break;
                case "Sequence": Sequences[name] = new List<string>(); break;
                case "Menu": Menus[name] = new Dictionary<string, string>(); break;
            }
        }

        void Add(string section, string name, string line)
        {
            string key, value;
            Split(line, '=', out key, out value);
            switch (section)
            {
                case "General": General[key] = value; break;
                case "Items": AddItem(line); break;
                case "Enum": Enumerations[name].Add(new KeyValuePair<int, string>(int.Parse(key, CultureInfo.InvariantCulture), value)); break;
                case "Sequence": Sequences[name].AddRange(List(line)); break;
                case "Menu": Menus[name][key] = value; break;
                case "Observe": ObserveObjects.Add(line.Split('|').Select(s => s.Trim()).ToArray()); break;
                case "Record":
                    RecordDefinition record = Records[name];
                    if (key == "command") record.Command = int.Parse(value, CultureInfo.InvariantCulture);
                    else if (key == "response")
                    {
                        LaterResponseCodes[name] = new Queue<int>(List(value).Select(c => int.Parse(c, CultureInfo.InvariantCulture)));
                        ResponseCodes[name] = LaterResponseCodes[name].Dequeue();
                    }
                    else { record.Write = key == "write"; record.Items.AddRange(List(value)); }
                    break;
            }
        }

        /// <summary>An item line: name | type | value [| key=value ...].</summary>
        void AddItem(string line)
        {
            string[] cols = line.Split('|').Select(s => s.Trim()).ToArray();
            var item = new ItemDefinition { Name = cols[0], Type = (DataTypeId)Enum.Parse(typeof(DataTypeId), cols[1]) };
            for (int i = 3; i < cols.Length; i++)
            {
                string key, value;
                Split(cols[i], '=', out key, out value);
                switch (key)
                {
                    case "enum": item.Enumeration = value; break;
                    case "format": item.Format = value; break;
                    case "min": item.Min = Number(value); break;
                    case "max": item.Max = Number(value); break;
                    case "len": item.Length = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "local": item.Local = true; break;
                }
            }
            item.Value = Parse(item.Type, cols.Length > 2 ? cols[2] : string.Empty);
            Items[item.Name] = item;
        }

        /// <summary>Turns the text of a value into the boxed value an item of the type holds.</summary>
        public static object Parse(DataTypeId type, string text)
        {
            switch (type)
            {
                case DataTypeId.DT_Boolean:
                    return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
                case DataTypeId.DT_String:
                    return text;
                default:
                    return text.Length == 0 ? double.NaN : Number(text);
            }
        }

        static double Number(string text)
        {
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        static IEnumerable<string> List(string text)
        {
            return text.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0);
        }

        static void Split(string line, char separator, out string key, out string value)
        {
            int at = line.IndexOf(separator);
            key = (at < 0 ? line : line.Substring(0, at)).Trim();
            value = at < 0 ? string.Empty : line.Substring(at + 1).Trim();
        }
    }
}
