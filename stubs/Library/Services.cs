// Stand-in for the host's DTM framework library: tracing, number and enumeration helpers, the
// message dialogs, the resource server and the menu manager.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public static class DebugTrace
    {
        public static void LogError(string component, string message)
        {
            Trace.WriteLine(component + ": " + message);
        }

        public static void LogError(string component, Severity severity, string message)
        {
            Trace.WriteLine(component + " [" + severity + "]: " + message);
        }
    }

    public sealed class DTGDebuggerHelper
    {
        static readonly DTGDebuggerHelper Instance = new DTGDebuggerHelper();

        public static DTGDebuggerHelper GetInstance { get { return Instance; } }

        public void DTGTraceMessage(string component, Severity severity, string message)
        {
            DebugTrace.LogError(component, severity, message);
        }

        public void DTGDebugMessage(string component, Severity severity, string message)
        {
            DebugTrace.LogError(component, severity, message);
        }
    }

    public static class DTGHelper
    {
        /// <summary>
        /// Formats a number given in invariant text with the culture and the number of decimals;
        /// text that is no number (an enumeration's text, "NAN") comes back unchanged.
        /// </summary>
        public static string ConvertToCultureSpecificNumericValue(CultureInfo culture, string value, int precision)
        {
            double number;
            if (value == null || !double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) || double.IsNaN(number))
                return value;
            return number.ToString("F" + Math.Max(0, precision).ToString(CultureInfo.InvariantCulture), culture);
        }

        /// <summary>The text of the entry with the value in an enumeration string "value=text;..."; empty when none.</summary>
        public static string FncStringValFromEnmString(ref string enumString, int value)
        {
            string key = value.ToString(CultureInfo.InvariantCulture) + "=";
            foreach (string entry in (enumString ?? string.Empty).Split(';'))
                if (entry.StartsWith(key, StringComparison.Ordinal))
                    return entry.Substring(key.Length);
            return string.Empty;
        }
    }

    /// <summary>The frame's message dialogs.</summary>
    public sealed class Dlg : IDlg
    {
        static readonly Dlg Instance = new Dlg();

        public static Dlg GetInstance { get { return Instance; } }

        /// <summary>
        /// Answers the dialogs in place of the user (text, caption, buttons); when null, a message
        /// box asks the user.
        /// </summary>
        public static Func<string, string, MessageBoxButtons, DialogResult> Answer;

        /// <summary>The folder the DTM is installed in, with a trailing separator.</summary>
        public string GetInstallationRoot
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar; }
        }

        public DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string caption)
        {
            Func<string, string, MessageBoxButtons, DialogResult> answer = Answer;
            if (answer != null)
                return answer(text, caption, buttons);
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public void DTGErrorMsg(string text, SeverityLevel level, string caption)
        {
            DTGMessageBox(text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, caption);
        }

        public void CleanUp()
        {
        }
    }

    /// <summary>
    /// Serves the DTM's texts from the plain resource file the DTM names (&lt;name&gt;.txt beside
    /// the DTM: "key=text" lines, a "[culture]" line before each language's texts). A key it
    /// doesn't hold comes back as the key itself.
    /// </summary>
    public sealed class ResourceServer : IResourceServer
    {
        static readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> Files =
            new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
        CultureInfo _culture = new CultureInfo("en-US");

        public void SetCulture(string culture)
        {
            _culture = new CultureInfo(culture);
        }

        public void SetCulture(int countryCode)
        {
            _culture = new CultureInfo(countryCode);
        }

        /// <summary>The framework's own texts: it holds none, so the key comes back.</summary>
        public string GetString(string key)
        {
            return key;
        }

        public string GetStringFromFile(string key, string resourceSet)
        {
            if (key == null)
                return null;
            Dictionary<string, Dictionary<string, string>> cultures = Load(resourceSet);
            string text;
            foreach (string name in new[] { _culture.TwoLetterISOLanguageName, "en" })
            {
                Dictionary<string, string> texts;
                if (cultures.TryGetValue(name, out texts) && texts.TryGetValue(key, out text))
                    return text;
            }
            return key;
        }

        /// <summary>The key of the last icon served.</summary>
        public static string LastIcon { get; private set; }

        /// <summary>
        /// The framework's own icons: those of a parameter's state (the pencil icons), as blank
        /// placeholders; null for any other key.
        /// </summary>
        public Icon GetIcon(string key)
        {
            if (Array.IndexOf(new[] { "value_is_changed_by_user", "insecure_value", "invalide_value", "dynamic_value" }, key) < 0)
                return null;
            LastIcon = key;
            using (var blank = new Bitmap(16, 16))
                return Icon.FromHandle(blank.GetHicon());
        }

        public object GetIconFromFile(string key, string resourceSet)
        {
            return null;
        }

        public object GetImageFromFile(string key, string resourceSet)
        {
            return null;
        }

        static Dictionary<string, Dictionary<string, string>> Load(string resourceSet)
        {
            lock (Files)
            {
                Dictionary<string, Dictionary<string, string>> cultures;
                if (Files.TryGetValue(resourceSet, out cultures))
                    return cultures;
                Files[resourceSet] = cultures = new Dictionary<string, Dictionary<string, string>>();
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, resourceSet + ".txt");
                if (!File.Exists(path))
                    return cultures;
                Dictionary<string, string> texts = cultures["en"] = new Dictionary<string, string>();
                foreach (string raw in File.ReadAllLines(path))
                {
                    string line = raw.Trim();
                    int at = line.IndexOf('=');
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        string culture = line.Substring(1, line.Length - 2);
                        if (!cultures.TryGetValue(culture, out texts))
                            cultures[culture] = texts = new Dictionary<string, string>();
                    }
                    else if (at > 0 && !line.StartsWith("#"))
                        texts[line.Substring(0, at).Trim()] = line.Substring(at + 1).Trim().Replace("\\n", Environment.NewLine);
                }
                return cultures;
            }
        }
    }

    public sealed class DTGMenu
    {
        public string Identifier { get; internal set; }
        public MenuType Type { get; internal set; }
        public string Caption { get; internal set; }
        public string[] Sections { get; internal set; }
        /// <summary>Whether the frame offers the menu; a toggle stays as it is.</summary>
        public bool Enabled { get; internal set; }
    }

    public sealed class DTGMenuManager
    {
        readonly DTGSVItems _items;
        readonly Dictionary<string, DTGMenu> _menus = new Dictionary<string, DTGMenu>();

        public DTGMenuManager(DTGSVItems items)
        {
            _items = items;
        }

        /// <summary>Adds the menu with its caption and sections from the menu data.</summary>
        public GeneralCodes AddMenu(string identifier, MenuType type)
        {
            System.Collections.Hashtable data = _items.GetNormalMenuData(identifier);
            var menu = new DTGMenu
            {
                Identifier = identifier,
                Type = type,
                Caption = data != null ? (string)data["Caption"] : identifier,
                Sections = data != null ? ((string)data["Sections"]).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray() : new string[0],
                Enabled = type == MenuType.enuToggle
            };
            lock (_menus)
                _menus[identifier] = menu;
            return GeneralCodes.OK;
        }

        /// <summary>Connected enables every menu but the toggles; any other state disables them.</summary>
        public GeneralCodes EnableDisableMenus(ConnectState state)
        {
            lock (_menus)
                foreach (DTGMenu menu in _menus.Values.Where(m => m.Type != MenuType.enuToggle))
                    menu.Enabled = state == ConnectState.Connected;
            return GeneralCodes.OK;
        }

        public DTGMenu GetMenu(string identifier)
        {
            DTGMenu menu;
            lock (_menus)
                return identifier != null && _menus.TryGetValue(identifier, out menu) ? menu : null;
        }
    }
}
