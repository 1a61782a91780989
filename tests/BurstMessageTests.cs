/*
 * Opens the burst settings page in a shown host window and works its two burst message controls,
 * as the frame would. Each test finds controls by name, sets combos or types text, then checks the
 * frame's items, the device's stored values or control visibility. Message boxes are closed by a
 * timer that watches for new forms. Worker-thread notifications are checked with cross-thread
 * checking turned on. The window is shown before BurstSettings is called, and the settings control
 * is taken as the first control of the first view.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Host;
using Jigfdt.Fdt100;
using VELSAZO.Src.BurstMessages;
using Xunit;

/// <summary>The burst settings (burst messages 1 and 2) opened by the host example as the frame does.</summary>
public sealed class BurstMessageTests : IDisposable
{
    readonly HostWindow _window = new HostWindow(DeviceData.Load());
    readonly Control _settings;

    public BurstMessageTests()
    {
        _window.Show();
        _window.Call("BurstSettings");
        // Both burst messages sit inside this control, and each of them is found by its type.
        _settings = _window.Views[0].Controls[0];
    }

    public void Dispose()
    {
        _window.Dispose();
    }

    AppletItemManager Manager { get { return _window.Frame.Manager; } }

    Control Message1 { get { return _settings.Controls.OfType<BurstMessage1>().Single(); } }

    Control Message2 { get { return _settings.Controls.OfType<BurstMessage2>().Single(); } }

    /// <summary>Runs the action, answering the message box it shows; the box's caption, or null.</summary>
    static string AnswerMessageBox(Action action)
    {
        string caption = null;
        // Open forms are recorded before the action so that only forms the action opened are
        // closed.
        Form[] before = Application.OpenForms.Cast<Form>().ToArray();
        // This Windows Forms timer ticks on the UI thread, and a modal message box runs its own
        // message loop. The tick therefore fires while action() is blocked, closes the box and
        // records its caption. If more than one box appears, the last caption wins.
        using (var timer = new Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Except(before).ToList())
                {
                    caption = box.Text;
                    box.Close();
                }
            };
            timer.Start();
            action();
        }
        return caption;
    }

    [Fact]
    public void BurstCommand9ShowsEightVariableSlots33FourAndAnyOtherNone()
    {
        foreach (Control message in new[] { Message1, Message2 })
        {
            var command = Pages.Find<DTGLblCmbUnit>(message, "dtgLCUBurstCommand");
            var variables = Pages.Find<GroupBox>(message, "grpBurstVariables");
            DTGLblCmbUnit[] slots = Enumerable.Range(0, 8).Select(i => Pages.Find<DTGLblCmbUnit>(message, "dtgLCUBVarCode" + i)).ToArray();

            // 1 hides the variables group, 33 shows four slots and 9 shows all eight slots.
            command.SelectedItem = 1;
            Assert.False(variables.Visible);
            command.SelectedItem = 33;
            Assert.Equal(4, slots.Count(s => s.Visible));
            command.SelectedItem = 9;
            Assert.Equal(8, slots.Count(s => s.Visible));
        }
    }

    [Fact]
    public void EachMessageOpensWithTheSlotsOfItsCommand()
    {
        // Pumping lets the slot layout queued at startup run before the count.
        Ui.Pump();

        Assert.Equal(4, Enumerable.Range(0, 8).Count(i => Pages.Find<DTGLblCmbUnit>(Message2, "dtgLCUBVarCode" + i).Visible));
    }

    [Fact]
    public void TheUpdatePeriodComboWritesPeriodsUnder60AndOpensTheCustomPeriodWhichTakes60To3600()
    {
        foreach (var message in new[] { Tuple.Create(Message1, "", "Burst Message 1"), Tuple.Create(Message2, "1", "Burst Message 2") })
        {
            var combo = Pages.Find<DTGLblCmbUnit>(message.Item1, "dtgLCUUPDATE_PERIOD");
            var custom = Pages.Find<DTGLabelTextUnit>(message.Item1, "txtUpdatePeriod");
            // Message 2's items carry the suffix "1", and Message 1's carry none.
            string shown = "UPDATE_PERIOD_OBJ_DIS" + message.Item2, ticks = "UPDATE_PERIOD_OBJ" + message.Item2;

            combo.SelectedItem = 4;
            Assert.Equal(4.0, Manager.Find(shown).Value);
            // 4 s × 32000 = 128000 ticks. The custom box stays disabled for periods under 60.
            Assert.Equal(128000.0, Manager.Find(ticks).Value);
            Assert.False(custom.Enabled);

            combo.SelectedItem = 60;
            Assert.True(custom.Enabled);
            Pages.Enter(custom, "3600");
            Assert.Equal(3600.0, Manager.Find(shown).Value);
            // 3600 × 32000 = 115200000.
            Assert.Equal(115200000.0, Manager.Find(ticks).Value);

            // 3601 is out of range: the message box carries the message's caption, and both items
            // keep 3600.
            Assert.Equal(message.Item3, AnswerMessageBox(() => Pages.Enter(custom, "3601")));
            Assert.Equal(3600.0, Manager.Find(shown).Value);
            Assert.Equal(115200000.0, Manager.Find(ticks).Value);
        }
    }

    /// <summary>Puts the combo's item from a worker thread, as the frame may notify; the custom period is open after.</summary>
    bool CustomPeriodOpensOnAWorkerThreadsNotification(Control message, string combo)
    {
        Ui.Pump();
        bool check = Control.CheckForIllegalCrossThreadCalls;
        // With the check turned on, any control touched from the worker throws, so the page must
        // marshal the notification to the UI thread. The earlier setting is restored in finally.
        Control.CheckForIllegalCrossThreadCalls = true;
        try
        {
            var worker = new System.Threading.Thread(() => Manager.Put(Manager.Find(combo), 60, 0));
            worker.Start();
            worker.Join();
        }
        finally
        {
            Control.CheckForIllegalCrossThreadCalls = check;
        }
        // Pumping runs the invoke that was queued from the worker before the custom box is
        // checked.
        Ui.Pump();
        var custom = Pages.Find<DTGLabelTextUnit>(message, "txtUpdatePeriod");
        return custom.Visible && custom.Enabled;
    }

    [Fact]
    public void Message1OpensTheCustomPeriodOnAComboNotificationFromAWorkerThread()
    {
        Assert.True(CustomPeriodOpensOnAWorkerThreadsNotification(Message1, "UPDATE_PERIOD_OBJ_DIS_60_3600"));
    }

    [Fact]
    public void Message2OpensTheCustomPeriodOnAComboNotificationFromAWorkerThread()
    {
        Assert.True(CustomPeriodOpensOnAWorkerThreadsNotification(Message2, "UPDATE_PERIOD_OBJ_DIS_60_3600_1"));
    }

    [Fact]
    public void BurstSettingsDownloadWritesEachMessagesCommandAndUpdatePeriodToTheDevice()
    {
        Pages.Find<DTGLblCmbUnit>(Message1, "dtgLCUBurstCommand").SelectedItem = 33;
        Pages.Find<DTGLblCmbUnit>(Message2, "dtgLCUUPDATE_PERIOD").SelectedItem = 4;

        Assert.Equal(GeneralCodes.OK, _window.AlwaysView.StartSequence("BURSTSETTINGS_DOWNLOAD", false));

        // 4 s becomes 128000 ticks on Message 2's period item.
        Assert.Equal(new object[] { 33.0, 128000.0 }, new[] { "BURST_COMMAND_OBJ", "UPDATE_PERIOD_OBJ1" }.Select(n => _window.Frame.Device.DeviceValues[n]));
    }

    [Fact]
    public void BurstMessage1ShowsTheDevicesBurstModeInItsCombo()
    {
        _window.Frame.Device.DeviceValues["BURST_MODE_OBJ"] = 4.0;
        _window.Frame.NormalSequenceRequest("1", "BURSTSETTINGS_UPLOAD");

        // The upload runs through the frame's normal sequence request, and the device's mode value
        // of 4 shows as this combo text.
        Assert.Equal("Enabled on all data link layers", Pages.Find<DTGLblCmbUnit>(Message1, "dtgLCUBurstMode").SelectedItem.ToString());
    }

    [Fact]
    public void TheTextsAreAppliedAtTheStartAndAgainOnACultureChange()
    {
        Assert.Equal("Burst message 1", Pages.Find<GroupBox>(Message1, "grpburstMessage1").Text);

        // A country code change must translate the texts already shown on both messages. Message
        // 2's group also carries the name grpburstMessage1.
        _window.AlwaysView.DTGItems.PutItemValue("&&private&&CountryCode", 1031);

        Assert.Equal("Burst-Nachricht 1", Pages.Find<GroupBox>(Message1, "grpburstMessage1").Text);
        Assert.Equal("Burst-Nachricht 2", Pages.Find<GroupBox>(Message2, "grpburstMessage1").Text);
    }

    [Fact]
    public void PrepareToReleaseLetsNoChangeReachThePages()
    {
        var variables = Pages.Find<GroupBox>(Message1, "grpBurstVariables");

        Assert.True(((IDtmActiveXControl)_settings).PrepareToRelease());
        // After the release, a command of 1, which would hide the variables group, must no longer
        // reach the page, so the group stays visible.
        Manager.Put(Manager.Find("BURST_COMMAND_OBJ"), 1, 0);

        Assert.True(variables.Visible);
    }
}
