/*
 * Drives the Calibration view end to end inside a HostWindow. Each test builds a window over
 * loaded device data and opens the view through Open. It then works the view's controls by name
 * and checks device values, frame items and labels. Open must run before Get, ShowPage or Trim,
 * since those search _view's controls. Frame items are written through Put, which goes through the
 * frame's manager, so the view's registered controls react as at run time. Dlg.Answer is replaced
 * while the test runs and cleared in Dispose.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DorraVio;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;
using GARVAVIA.Src.Calibration;
using Host;
using Jigfdt.Fdt100;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>Calibration as the host opens it (IDtmActiveXControl.Init), driven through its controls.</summary>
public sealed class CalibrationTests : IDisposable
{
    /// <summary>
    /// The trim and reset buttons of both sensors, checked together because all six follow the same
    /// lock and user-level rule.
    /// </summary>
    static readonly string[] TrimButtons = { "btnTrimLow1", "btnTrimHigh1", "btnResetTrim1", "btnTrimLow2", "btnTrimHigh2", "btnResetTrim2" };
    /// <summary>
    /// xUnit creates a new class instance per test, so each test gets its own window and device
    /// data and no values carry over between tests.
    /// </summary>
    readonly HostWindow _window = new HostWindow(DeviceData.Load());
    Control _view;

    public CalibrationTests()
    {
        // Returning OK means any dialog the view raises during a trim or reset click proceeds
        // instead of waiting for a user.
        Dlg.Answer = (text, caption, buttons) => DialogResult.OK;
        _window.Show();
    }

    public void Dispose()
    {
        // Cleared so the static answer does not carry into other test classes.
        Dlg.Answer = null;
        _window.Dispose();
    }

    /// <summary>Opens Calibration with the device's sensor 2 type and the frame's user role (4 administrator, as the frame starts).</summary>
    void Open(double sensorType2 = 3, int userLevel = 4)
    {
        // Set before the view is created; the sensor 2 test shows the view takes SENSORTYPE2 into
        // account on opening, and later changes need a read sequence.
        _window.Frame.Device.DeviceValues["SENSORTYPE2"] = sensorType2;
        Put("&&private&&UserLevel", userLevel);
        _view = _window.Open(typeof(Calibration));
    }

    T Get<T>(string name) where T : Control
    {
        // Single throws if the name matches no control or several, so a renamed or duplicated
        // control fails the test instead of testing the wrong one.
        return (T)_view.Controls.Find(name, true).Single();
    }

    /// <summary>A put by the frame.</summary>
    void Put(string item, object value)
    {
        // The put through the manager reaches the controls registered on that item, which is how
        // the view hears of role, lock and language changes.
        _window.Frame.Manager.Put(_window.Frame.Manager.Find(item), value, 0);
    }

    object Value(string item)
    {
        return _window.Frame.Manager.Find(item).Value;
    }

    void ShowPage(int sensor)
    {
        // Nodes[0] is the calibration root and its children are the sensor pages in order, so
        // sensor 1 is index 0; a node mouse-up is what switches page and title.
        var tree = Get<RadTreeView>("radTreeView1");
        tree.PerformNodeMouseUp(tree.Nodes[0].Nodes[sensor - 1]);
    }

    /// <summary>Types the trim point into its field (written as focus leaves) and clicks the trim button.</summary>
    void Trim(int sensor, string input, string button, string value)
    {
        ShowPage(sensor);
        // Setting Text alone writes nothing; CommitParameterChange writes the item as leaving the
        // field would, and must come before the click so the trim uses the typed point.
        var field = Get<DTGLabelTextUnit>(input);
        field.Text = value;
        field.CommitParameterChange();
        Get<Button>(button).PerformClick();
    }

    [Fact]
    public void TheTreeSwitchesBetweenTheSensorPagesAndSetsTheTitle()
    {
        Open();
        var tree = Get<RadTreeView>("radTreeView1");
        Assert.Equal(new[] { "Sensor 1", "Sensor 2" }, tree.Nodes[0].Nodes.Cast<RadTreeNode>().Select(n => n.Text));
        Assert.Equal("Calibration / Sensor 1 trim", Get<LabelExtended>("dtglblWindowName").Text);

        // Switching hides the other sensor's group and changes the title; switching back restores
        // both.
        ShowPage(2);
        Assert.True(Get<GroupBox>("grpbxSensor2").Visible);
        Assert.False(Get<GroupBox>("grpbxSensor1").Visible);
        Assert.Equal("Calibration / Sensor 2 trim", Get<LabelExtended>("dtglblWindowName").Text);

        ShowPage(1);
        Assert.True(Get<GroupBox>("grpbxSensor1").Visible);
        Assert.False(Get<GroupBox>("grpbxSensor2").Visible);
        Assert.Equal("Calibration / Sensor 1 trim", Get<LabelExtended>("dtglblWindowName").Text);
    }

    [Fact]
    public void TrimLowAndHighWriteTheTrimPointAndItsLabelShowsIt()
    {
        Open();
        // Each tuple holds sensor, input field, trim button, result label, device item and typed
        // value; sensor 2's control names use a different word order, so they are listed as they
        // stand.
        var trims = new[]
        {
            Tuple.Create(1, "txtLowTrim1", "btnTrimLow1", "txtLowTrim1Value", "LOWER_TRIM_SENSOR1", "12.5"),
            Tuple.Create(1, "txtTrimHigh1", "btnTrimHigh1", "txtHighTrim1Value", "UPPER_TRIM_SENSOR1", "98.25"),
            Tuple.Create(2, "txtLowTrim2", "btnTrimLow2", "txtTrimLow2Value", "LOWER_TRIM_SENSOR2", "-3"),
            Tuple.Create(2, "txtTrimHigh2", "btnTrimHigh2", "txtTrimHigh2Value", "UPPER_TRIM_SENSOR2", "150"),
        };
        foreach (var trim in trims)
        {
            Trim(trim.Item1, trim.Item2, trim.Item3, trim.Item6);

            // The typed text reaches the device as a double, e.g. "-3" as -3.0.
            Assert.Equal(double.Parse(trim.Item6), _window.Frame.Device.DeviceValues[trim.Item5]);
            var label = Get<LabelExtended>(trim.Item4);
            // After a trim the label is bound to the item's _WORKAROUND_NUMBER twin and shows two
            // decimals, e.g. 150 as "150.00".
            Assert.Equal(trim.Item5 + "_WORKAROUND_NUMBER", label.ObjectNameLabel);
            Assert.Equal(double.Parse(trim.Item6).ToString("F2"), label.Text);
        }
    }

    [Fact]
    public void ResetTrimSendsItsCommandAndBothLabelsShowDashes()
    {
        Open();
        foreach (int sensor in new[] { 1, 2 })
        {
            // Sensor 1 and sensor 2 labels differ in word order, so each name is chosen per
            // sensor.
            string low = sensor == 1 ? "txtLowTrim1Value" : "txtTrimLow2Value", high = sensor == 1 ? "txtHighTrim1Value" : "txtTrimHigh2Value";
            string record = sensor == 1 ? "HART_COMMAND_164_Reset_Trim_S1" : "HART_COMMAND_165_Reset_Trim_S2";
            // A trim first gives the reset a shown value to clear; 7 appears as "7.00".
            Trim(sensor, sensor == 1 ? "txtLowTrim1" : "txtLowTrim2", "btnTrimLow" + sensor, "7");
            Assert.Equal("7.00", Get<LabelExtended>(low).Text);

            Get<Button>("btnResetTrim" + sensor).PerformClick();

            // The reset writes the sensor's own command record, whose value reads back as
            // REC_WRITE_SUCCESS cast to a double.
            Assert.Equal((double)(int)RecordState.REC_WRITE_SUCCESS, Value(record));
            // Reset rebinds both labels from the number items to the _WORKAROUND_STRING items,
            // which show "-/-".
            Assert.Equal("LOWER_TRIM_SENSOR" + sensor + "_WORKAROUND_STRING", Get<LabelExtended>(low).ObjectNameLabel);
            Assert.Equal("UPPER_TRIM_SENSOR" + sensor + "_WORKAROUND_STRING", Get<LabelExtended>(high).ObjectNameLabel);
            Assert.Equal("-/-", Get<LabelExtended>(low).Text);
            Assert.Equal("-/-", Get<LabelExtended>(high).Text);
        }
    }

    [Fact]
    public void ReadingSensor2TypeOffDisablesItsGroupAndAnyOtherTypeEnablesIt()
    {
        // With 251 set before opening, the view disables sensor 2's group at once.
        Open(sensorType2: 251);
        Assert.False(Get<GroupBox>("grpbxSensor2").Enabled);

        // The device value alone does not reach the view; READ_SENSOR2 reads it through the frame,
        // after which type 3 enables the group again.
        _window.Frame.Device.DeviceValues["SENSORTYPE2"] = 3.0;
        Assert.Equal(GeneralCodes.OK, _window.AlwaysView.StartSequence("READ_SENSOR2", true));
        Assert.True(Get<GroupBox>("grpbxSensor2").Enabled);

        _window.Frame.Device.DeviceValues["SENSORTYPE2"] = 251.0;
        Assert.Equal(GeneralCodes.OK, _window.AlwaysView.StartSequence("READ_SENSOR2", true));
        Assert.False(Get<GroupBox>("grpbxSensor2").Enabled);
    }

    /// <summary>The trim and reset buttons: not locked and maintenance (2) or administrator (4); a lock change re-evaluates.</summary>
    [Fact]
    public void TrimButtonsNeedNoLockAndMaintenanceOrAdministrator()
    {
        // Evaluated on each call, since the enabled states change after each put.
        Func<bool[]> enabled = () => TrimButtons.Select(b => Get<Button>(b).Enabled).ToArray();
        Open(userLevel: 2);
        Assert.All(enabled(), Assert.True);

        // Locking disables all six even for the maintenance role.
        Put("&&private_Fdt&&Locked", true);
        Assert.All(enabled(), Assert.False);
        Put("&&private_Fdt&&Locked", false);
        Assert.All(enabled(), Assert.True);

        // The role is set first and the lock toggled afterwards; at level 1 all six stay disabled.
        Put("&&private&&UserLevel", 1);
        Put("&&private_Fdt&&Locked", true);
        Put("&&private_Fdt&&Locked", false);
        Assert.All(enabled(), Assert.False);

        // Back at administrator, the same toggle enables them again.
        Put("&&private&&UserLevel", 4);
        Put("&&private_Fdt&&Locked", true);
        Put("&&private_Fdt&&Locked", false);
        Assert.All(enabled(), Assert.True);
    }

    [Fact]
    public void PrepareToReleaseWritesTheFixedCurrentZero()
    {
        Open();
        // A non-zero fixed current, so the write to 0 on release is visible.
        Put("PRIMARY_FIXED_CURRENT", 12.0);

        Assert.True(((IDtmActiveXControl)_view).PrepareToRelease());

        Assert.Equal(0.0, Value("PRIMARY_FIXED_CURRENT"));
    }

    [Fact]
    public void HelpPrintAboutAndCloseFromTheHeaderMenu()
    {
        Open();
        var bar = Get<DTGHeaderBar>("dtgHeaderBar1");

        // Cleared first so the assertion sees the help call from this click only.
        DlgHelp.LastCall = null;
        bar.HelpDTMToolStripMenuItem.PerformClick();
        Assert.Equal((int)HelpIdDefine.IDH_X300Calibration, DlgHelp.LastCall.ContextHelpId);

        bar.PrintToolStripMenuItem.PerformClick();
        // The print view opens as a separate form, found by name among the application's open
        // forms, and is closed so it does not outlive the test.
        Form print = Application.OpenForms["DTMPrintView"];
        Assert.NotNull(print);
        print.Close();

        bar.AboutToolStripMenuItem.PerformClick();
        // About is requested from the frame by writing the invoke id, view name and operation
        // items, which are read back here.
        Assert.Equal("1", Value("&&private_FDT&&FDT_InvokeId"));
        Assert.Equal("DRAVEVIO.DTM500.Library.DTGAbout", Value("&&private_FDT&&ActiveX_Viewname"));
        Assert.Equal("IFdtActiveX::OpenActiveXControlRequest", Value("&&private_FDT&&FDT_Operation"));

        bar.CloseToolStripMenuItem.PerformClick();
        Assert.Empty(_window.Views);
    }

    [Fact]
    public void TheButtonRowShowsTheCloseTextOfTheFramesLanguage()
    {
        // The button text is set when the view opens, so after the language change Open runs again
        // to build a view in the new language.
        Open();
        Assert.Equal("Close", Get<Button>("button3").Text);

        Put("&&private&&CountryCode", 1031);
        Open();
        Assert.Equal("Schließen", Get<Button>("button3").Text);
    }

    [Fact]
    public void ACultureChangeRefreshesTheTextsAndTheHelpTopic()
    {
        Open();
        // On the open view, 1031 switches the texts to German without reopening, and the help
        // click then uses the German help id.
        Put("&&private&&CountryCode", 1031);
        Assert.Equal("Kalibrierung / Abgleich Sensor 1", Get<LabelExtended>("dtglblWindowName").Text);
        Assert.Equal("Abgleich Sensor 2", Get<GroupBox>("grpbxSensor2").Text);
        Assert.Equal("Abgleich unten", Get<Button>("btnTrimLow1").Text);
        Assert.Equal("Zurücksetzen", Get<Button>("btnResetTrim2").Text);
        Assert.Equal("Kalibrierung", Get<RadTreeView>("radTreeView1").Nodes[0].Text);
        Get<DTGHeaderBar>("dtgHeaderBar1").HelpDTMToolStripMenuItem.PerformClick();
        Assert.Equal((int)HelpDefines_German.IDH_X300Calibration, DlgHelp.LastCall.ContextHelpId);

        // 1033 brings the English texts back.
        Put("&&private&&CountryCode", 1033);
        Assert.Equal("Calibration / Sensor 1 trim", Get<LabelExtended>("dtglblWindowName").Text);
        Assert.Equal("Trim high", Get<Button>("btnTrimHigh2").Text);
    }
}
