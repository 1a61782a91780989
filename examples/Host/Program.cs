/*
 * Hosts the DTM as a frame would: it loads the device data, starts the always view, connects, and
 * shows a window with one button per frame call plus one per control type the DTM assembly
 * provides. Buttons and the public Call method both run the same stored action, so scripts and
 * users go through one path. Results of every call land in a shared text box that each call
 * overwrites. Opened controls get a numbered invoke id that ties their tab page to the frame's
 * close event, so the page can be found and removed later.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;
using Jigfdt.Fdt100;

namespace Host
{
    /// <summary>
    /// Does the frame's part and no more: starts the stand-in frame over the device data, starts
    /// the DTM's always view, connects, and opens a window that offers the frame's calls and the
    /// DTM's controls (every IDtmActiveXControl the DTM holds).
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // A first argument is passed to DeviceData.Load as its source. With no arguments the
            // parameterless Load is used.
            Application.Run(new HostWindow(args.Length > 0 ? DeviceData.Load(args[0]) : DeviceData.Load()));
        }
    }

    /// <summary>
    /// The window owns the frame and the always view for its whole lifetime. Its public members
    /// (Offer, Call, Open, Result, Views) let code drive the same calls that its buttons offer.
    /// </summary>
    public sealed class HostWindow : Form
    {
        /// <summary>
        /// Holds only the outcome of the latest call, because Show replaces the whole text each
        /// time.
        /// </summary>
        readonly TextBox _result = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Bottom, Height = 150, WordWrap = false };
        readonly FlowLayoutPanel _calls = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        readonly TabControl _views = new TabControl { Dock = DockStyle.Fill };
        readonly ComboBox _sequences = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 330 };
        /// <summary>
        /// Both arrays start empty, not null, and are passed by ref to the callback, which may
        /// replace them. Verify and update writes whatever the last fetch left in _dataset, so it
        /// should follow one of the fetch buttons.
        /// </summary>
        DatasetItem[] _dataset = new DatasetItem[0];
        DatasetItem[] _comparison = new DatasetItem[0];
        /// <summary>
        /// Incremented before use, so the first control opened gets invoke id "1". The same string
        /// is stored in the page's Tag to match the close event.
        /// </summary>
        int _invokeId;

        public HostWindow(DeviceData device)
        {
            Frame = new FrameHost(device);
            AlwaysView = new AlwaysView();
            // The always view is started before Connect runs, so the DTM already has its frame
            // when the connection is made.
            Frame.Start(AlwaysView);
            Frame.Connect();

            Text = "DTM host";
            // Docked controls are laid out from the last added to the first. Adding _views first
            // lets _calls take the top and _result the bottom before the tab control fills what is
            // left.
            Controls.Add(_views);
            Controls.Add(_result);
            Controls.Add(_calls);
            // The frame reports closing and control requests by invoke id. Closing removes the
            // matching page, and a request is only shown in the result box.
            Frame.ControlClosed += (sender, invokeId) => Closed(invokeId);
            Frame.ControlRequested += (operation, viewName, invokeId) => Show(operation, viewName, "invoke id " + invokeId);
            Offer("Upload", () => StartSequence("UPLOAD"));
            Offer("Download", () => StartSequence("DOWNLOAD"));
            // Sequence names are listed case-insensitively sorted, so "upload" and "UPLOAD" sort
            // next to each other.
            _sequences.Items.AddRange(Frame.Device.Sequences.Keys.OrderBy(name => name, StringComparer.OrdinalIgnoreCase).ToArray<object>());
            // Setting SelectedIndex to 0 throws when the device data defines no sequences.
            _sequences.SelectedIndex = 0;
            _calls.Controls.Add(_sequences);
            Offer("Start sequence", () => StartSequence((string)_sequences.SelectedItem));
            // The frame's language, as it tells the DTM at start and on a change (English, German).
            Offer("English", () => Language(1033));
            Offer("Deutsch", () => Language(1031));
            Offer("Device status", DeviceStatus);
            // The result shown is only the returned value. Verify dataset produces no detail text.
            Offer("Verify dataset", () => Show("VerifyDataset", Callback.VerifyDataset()));
            // _comparison is passed by ref, so after the call Lines shows the array the callback
            // left there, not the empty one it started with.
            Offer("Fetch for comparison", () => Show("FetchDatasetforDiagnosisComparison", Callback.FetchDatasetforDiagnosisComparison(ref _comparison), Lines(_comparison)));
            Offer("Compare", Compare);
            foreach (SingleDataAccessType type in Enum.GetValues(typeof(SingleDataAccessType)))
            {
                // Each lambda captures this copy rather than the loop variable, so every button
                // fetches with its own access type.
                SingleDataAccessType access = type;
                Offer("Fetch " + type, () => Show("FetchDatasetforSingleDataAccess " + access, Callback.FetchDatasetforSingleDataAccess(ref _dataset, access), Lines(_dataset)));
            }
            Offer("Verify and update", VerifyAndUpdate);
            // Every type in the DTM assembly that is both a Control and an IDtmActiveXControl gets
            // a button. A type without a public parameterless constructor fails only when its
            // button is clicked, inside Open.
            foreach (Type type in typeof(AlwaysView).Assembly.GetTypes().Where(t => typeof(IDtmActiveXControl).IsAssignableFrom(t) && typeof(Control).IsAssignableFrom(t)))
            {
                Type view = type;
                Offer(type.Name, () => Open(view));
            }
            // Large enough for the largest control's page (Operate sizes itself to 758x644).
            ClientSize = new System.Drawing.Size(900, _calls.GetPreferredSize(new System.Drawing.Size(900, 0)).Height + _result.Height + 680);
        }

        public FrameHost Frame { get; private set; }

        public AlwaysView AlwaysView { get; private set; }

        /// <summary>
        /// Returns the same AlwaysView object typed as IDTMStartAlwaysCallback. Methods such as
        /// CompareOnlineDiagnosisDataset are implemented explicitly on that interface and are
        /// reachable only through this view.
        /// </summary>
        IDTMStartAlwaysCallback Callback { get { return AlwaysView; } }

        /// <summary>The text of the last result shown.</summary>
        public string Result { get { return _result.Text; } }

        /// <summary>Adds a button for a call; clicking it runs the call.</summary>
        public Button Offer(string caption, Action call)
        {
            // The action is kept in Tag so Call can run it later by caption without simulating a
            // click. Call uses the first button whose text matches, so duplicate captions reach
            // only the earliest one.
            var button = new Button { Text = caption, AutoSize = true, Tag = call };
            button.Click += (sender, e) => call();
            _calls.Controls.Add(button);
            return button;
        }

        /// <summary>Runs the call offered under the caption, as its button does.</summary>
        public void Call(string caption)
        {
            ((Action)_calls.Controls.OfType<Button>().First(b => b.Text == caption).Tag)();
        }

        /// <summary>Opens one of the DTM's controls in a page of the window, as the frame does.</summary>
        public Control Open(Type type)
        {
            // Activator.CreateInstance needs a public parameterless constructor and throws
            // otherwise. In that case no invoke id is used and no page is added.
            var control = (Control)Activator.CreateInstance(type);
            string invokeId = (++_invokeId).ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The frame initialises the control before it is placed on a page. The result of that
            // call is shown even when it reports failure, and the page is added anyway.
            Show("Init " + type.Name, Frame.Open((IDtmActiveXControl)control, invokeId, string.Empty));
            // The invoke id in Tag is what Closed later matches against.
            var page = new TabPage(type.Name) { Tag = invokeId };
            control.Dock = DockStyle.Fill;
            _views.TabPages.Add(page);
            page.Controls.Add(control);
            _views.SelectedTab = page;
            return control;
        }

        /// <summary>The pages of the controls open now.</summary>
        public TabControl.TabPageCollection Views { get { return _views.TabPages; } }

        void Closed(string invokeId)
        {
            // An invoke id with no open page, such as a second close for the same control, finds
            // nothing and is ignored.
            TabPage page = _views.TabPages.Cast<TabPage>().FirstOrDefault(p => (string)p.Tag == invokeId);
            if (page != null)
            {
                // Mono's tab control can't remove a page that holds the focus.
                if (page.ContainsFocus)
                    _views.Focus();
                _views.TabPages.Remove(page);
                // Disposing the page also disposes the control it holds, so a closed control
                // cannot be shown again.
                page.Dispose();
            }
        }

        void DeviceStatus()
        {
            // These starting values are only placeholders for the ref parameters. The callback
            // sets the real status and information.
            DeviceStatusFlag status = DeviceStatusFlag.Stable;
            StatusInformation[] info = new StatusInformation[0];
            bool ok = Callback.GetOnlineDeviceStatus(ref status, ref info);
            Show("GetOnlineDeviceStatus", ok, status + Environment.NewLine + Lines(info));
        }

        void Compare()
        {
            DatasetComparisonStatusFlag status = DatasetComparisonStatusFlag.DatasetIdenticalFlag;
            StatusInformation[] info = new StatusInformation[0];
            bool ok = Callback.CompareOnlineDiagnosisDataset(ref status, ref info);
            Show("CompareOnlineDiagnosisDataset", ok, status + Environment.NewLine + Lines(info));
        }

        void VerifyAndUpdate()
        {
            StatusInformation[] info = new StatusInformation[0];
            // Passes the dataset by ref, so the callback may replace _dataset with an updated
            // array that the next call then uses.
            bool ok = Callback.VerifyDatasetandUpdateforSingleDataAccess(ref _dataset, ref info, SingleDataAccessType.WriteToDevice);
            Show("VerifyDatasetandUpdateforSingleDataAccess", ok, Lines(info));
        }

        void Language(int countryCode)
        {
            // The item is looked up by name on every click, then written with the country code.
            // The shown result is whatever Put returns.
            Show("&&private&&CountryCode = " + countryCode, Frame.Manager.Put(Frame.Manager.Find("&&private&&CountryCode"), countryCode, 0));
        }

        void StartSequence(string name)
        {
            Show(name, AlwaysView.StartSequence(name, false));
        }

        static string Lines(DatasetItem[] dataset)
        {
            // A null array counts as empty, and items without a Parameter are left out. For
            // example, pear = 1 and a blank item print as just "pear = 1".
            return string.Join(Environment.NewLine, (dataset ?? new DatasetItem[0]).Where(d => d.Parameter != null).Select(d => d.Parameter + " = " + d.Value));
        }

        static string Lines(StatusInformation[] info)
        {
            // Entries whose name is null are skipped, so the unfilled trailing slots of a
            // fixed-size status array print nothing.
            return string.Join(Environment.NewLine, (info ?? new StatusInformation[0]).Where(i => i.name != null).Select(i => i.name + ": " + i.description));
        }

        void Show(string call, object result, string detail = "")
        {
            // The new text replaces everything shown before, so only the last call's result stays
            // visible.
            _result.Text = call + ": " + result + Environment.NewLine + detail;
        }
    }
}
