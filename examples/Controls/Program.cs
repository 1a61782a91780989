/*
 * Builds one window that shows each stand-alone control side by side, with its display values
 * taken from command-line arguments of the form name=value and falling back to fixed defaults. The
 * extended label is the only control fed through the device data path: its value is written into
 * the device values, the label registers with the frame's manager, and an upload sequence is
 * requested.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;
using GARVAVIA.Src.Diagnosis;
using NHU200WLWirelessSignalControl;
using PowerSignal;

// Shows each stand-alone control with values from the command line, given as name=value:
//   previous= present= next= (LabelStatus)  strength= robust= (FieldKeyWirelessSignal)
//   power= (Powersignal)  join= (TrafficLight)  sort= order= (ListView column, Ascending/Descending)
//   progress= (VerticalProgressBar)  label= (LabelExtended's item value)
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        // Each argument is split at its first '=' only, so "label=1=2" gives the value "1=2".
        // Arguments without '=' are dropped. A name given twice makes ToDictionary throw before
        // any window opens.
        var a = args.Select(x => x.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
        string Text(string name, string fallback) => a.TryGetValue(name, out var v) ? v : fallback;
        // int.Parse throws FormatException for a value that is not a whole number, such as
        // "power=high". The fallback goes through ToString and back, so it always parses.
        int Number(string name, int fallback) => int.Parse(Text(name, fallback.ToString()));

        var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
        panel.Controls.Add(new LabelStatus.LabelStatus { Size = new Size(150, 150), MsgPreviousState = Text("previous", "Attempt to Join"),
            MsgPresentState = Text("present", "Join Now"), MsgNextState = Text("next", "Do not Join now") });
        panel.Controls.Add(new FieldKeyWirelessSignal { StrengthValue = Number("strength", 3), RobustValue = Number("robust", 3) });
        panel.Controls.Add(new Powersignal { Powerlevel = Number("power", 2) });
        panel.Controls.Add(new TrafficLight.TrafficLight { Size = new Size(100, 100), JoinStatus = Number("join", 1) });

        var list = new ListView { View = View.Details, Size = new Size(200, 120) };
        list.Columns.Add("Name", 100);
        list.Columns.Add("Value", 80);
        list.Items.AddRange(new[] { new ListViewItem(new[] { "pear", "1" }), new ListViewItem(new[] { "Apple", "3" }), new ListViewItem(new[] { "fig", "2" }) });
        // Enum.Parse here is case-sensitive, so "order=descending" throws, while "Descending"
        // sorts the list the other way.
        list.ListViewItemSorter = new ListViewColumnSorter(CultureInfo.CurrentCulture) { SortColumn = Number("sort", 0),
            Order = (SortOrder)Enum.Parse(typeof(SortOrder), Text("order", "Ascending")) };
        panel.Controls.Add(list);

        panel.Controls.Add(new VerticalProgressBar { Size = new Size(20, 120), Value = Number("progress", 60) });

        // LabelExtended bound to the stand-in item PRIMARY_RANGE_HIGH: the device holds the value and
        // the frame stand-in reads it.
        var frame = new FrameHost(DeviceData.Load());
        // The value is parsed with the invariant culture, so "42.5" means 42.5 whatever the
        // machine's decimal separator is.
        frame.Device.DeviceValues["PRIMARY_RANGE_HIGH"] = double.Parse(Text("label", "42.5"), CultureInfo.InvariantCulture);
        var label = new DorraVio.LabelExtended { ObjectNameLabel = "PRIMARY_RANGE_HIGH", SetPrecision = 2, AutoSize = true };
        ((IRegUnregister)label).Register(frame.Manager, null);
        // The label is registered before the upload is requested, so it is already known to the
        // manager when the sequence runs.
        frame.NormalSequenceRequest("1", "UPLOAD");
        panel.Controls.Add(label);

        Application.Run(new Form { Text = "Controls", Size = new Size(800, 400), Controls = { panel } });
    }
}
