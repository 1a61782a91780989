/*
 * Exercises the Operate view end to end through a host window. Each test opens Operate with the
 * window's Call, then acts on its controls by name and checks four things: item values in the
 * frame's manager, the observed item list, the trend filter and the texts the always view loads.
 * Device values are seeded before opening or before a read sequence, while edits go through the
 * DTM items and the window's Download, so both directions of data flow are covered. Open must run
 * before any Find, because Find searches the control that Open stores.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;
using GARVAVIA.Src.Operate;
using Host;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>The Operate view's jobs, with Operate opened by the host example as the frame does.</summary>
public sealed class OperateTests : IDisposable
{
    /// <summary>
    /// Each test gets a fresh window over freshly loaded device data, because xUnit constructs the
    /// class once per test.
    /// </summary>
    readonly HostWindow _window = new HostWindow(DeviceData.Load());
    /// <summary>
    /// Set only by Open and null until then, so every helper that searches controls needs Open
    /// first.
    /// </summary>
    Control _operate;

    public OperateTests()
    {
        // The window is shown up front because a child control's Visible reads false while its
        // form is hidden, and the tests assert Visible true.
        _window.Show();
    }

    /// <summary>Opens Operate through the host's button, after setting the device's values.</summary>
    void Open(params object[] deviceItemsAndValues)
    {
        // Arguments come in name and value pairs: an even position holds the item name and the
        // next position its value, converted to double. With an odd count the last name has no
        // value and the index runs past the array. Example: Open("CFG_SV_SELECT", 5) sets
        // DeviceValues["CFG_SV_SELECT"] to 5.0.
        for (int i = 0; i < deviceItemsAndValues.Length; i += 2)
            _window.Frame.Device.DeviceValues[(string)deviceItemsAndValues[i]] = Convert.ToDouble(deviceItemsAndValues[i + 1]);
        // The device values are set before this call, so the theory test at the end can check the
        // choice Operate makes while opening.
        _window.Call("Operate");
        // Assumes Operate is the only open view and its control is that view's first child.
        _operate = _window.Views[0].Controls[0];
        Ui.Pump();
    }

    public void Dispose()
    {
        // Clears the shared dialog answer and the recorded help call so that neither carries into
        // the next test, then disposes the window.
        Dlg.Answer = null;
        DlgHelp.LastCall = null;
        _window.Dispose();
    }

    AppletItemManager Manager { get { return _window.Frame.Manager; } }

    T Find<T>(string name) where T : Control
    {
        // Searches the whole Operate control tree. Single throws if the name is missing or
        // repeated, and the cast throws if the type differs, so a renamed designer control fails
        // here.
        return (T)_operate.Controls.Find(name, true).Single();
    }

    DTGHeaderBar HeaderBar { get { return Find<DTGHeaderBar>("dtgHeaderBar1"); } }

    object Value(string item)
    {
        // Reads the value held by the frame's item manager, not the raw device value.
        return Manager.Find(item).Value;
    }

    /// <summary>The items the observe view shows, in order.</summary>
    string[] Observed()
    {
        // The child order of the observe control is taken as the display order. Each child is
        // named after its item, such as PRIMARY_VALUE.
        return Find<Observe>("observe1").Controls.Cast<Control>().Select(c => c.Name).ToArray();
    }

    /// <summary>Sets the device's values and runs the frame's read of them.</summary>
    void ReadFromDevice(params object[] itemsAndValues)
    {
        // Pairs work as in Open. Afterwards the frame runs the OPERATE_READ sequence, so the
        // values reach the items of an already open view.
        for (int i = 0; i < itemsAndValues.Length; i += 2)
            _window.Frame.Device.DeviceValues[(string)itemsAndValues[i]] = Convert.ToDouble(itemsAndValues[i + 1]);
        _window.Frame.NormalSequenceRequest("1", "OPERATE_READ");
        Ui.Pump();
    }

    /// <summary>Changes the values in the DTM and downloads them as the host's Download does.</summary>
    void Download(params object[] itemsAndValues)
    {
        // Each value is written into the DTM items and must return GeneralCodes.OK, so a rejected
        // item fails here rather than in a later assertion. Unlike Open, the values keep their own
        // type.
        for (int i = 0; i < itemsAndValues.Length; i += 2)
            Assert.Equal(GeneralCodes.OK, _window.AlwaysView.DTGItems.PutItemValue((string)itemsAndValues[i], itemsAndValues[i + 1]));
        _window.Call("Download");
        Ui.Pump();
    }

    [Fact]
    public void ObserveShowsThePrimaryValueAndTheValuesTheSelectionsChoose()
    {
        Open();
        // As delivered: SV sensor 2, TV code 2 (calculated), QV code 3 (calculated).
        Assert.Equal(new[] { "PRIMARY_VALUE", "SECONDARY_VALUE_S2", "TERTIARY_VALUE_CALC", "QUATERNARY_VALUE_CALC" }, Observed());
        Assert.True(Find<Observe>("observe1").Visible);
        // The always view's trend label text follows the SV selection as well.
        Assert.Equal("SV: Sensor 2", _window.AlwaysView.LoadResString("DTM_TREND_SV"));
    }

    [Fact]
    public void AChangedSelectionRenamesTheValueOnAlwaysViewAndReloads()
    {
        Open();
        // Selection 8 for SV and 0 for QV give SECONDARY_VALUE_ELEC and QUATERNARY_VALUE_S1 below,
        // while the primary and tertiary entries stay the same.
        Download("CFG_SV_SELECT", 8, "CFG_QV_SELECT", 0);

        Assert.Equal(new[] { "PRIMARY_VALUE", "SECONDARY_VALUE_ELEC", "TERTIARY_VALUE_CALC", "QUATERNARY_VALUE_S1" }, Observed());
        Assert.Equal("SV: Electronics temperature", _window.AlwaysView.LoadResString("DTM_TREND_SV"));
        Assert.Equal("QV: Sensor 1", _window.AlwaysView.LoadResString("DTM_TREND_QV"));
    }

    [Fact]
    public void TheTrendFilterNamesThePositionsOfTheValuesShown()
    {
        Open();
        // The filter is a semicolon-terminated list with one position for each observed value, in
        // the observe view's order.
        Assert.Equal("1;3;10;16;", Value("TREND_FILTER"));
    }

    [Fact]
    public void TheValueStatusIsGoodOnlyWhenTheTopTwoBitsAreSet()
    {
        Open();
        ReadFromDevice("PrimaryValueStatus_Read", 0xC4, "SecondaryValueStatus_Read", 0x85,
            "TeritiaryValueStatus_Read", 0x40, "QuaternaryValueStatus_Read", 0xFF);

        // Only the top two bits count. 0xC4 and 0xFF have both set and give 3.0. 0x85 has only the
        // top bit and 0x40 only the next one, so both give 0.0.
        Assert.Equal(new object[] { 3.0, 0.0, 0.0, 3.0 },
            new[] { "PrimaryValueStatus", "SecondaryValueStatus", "TeritiaryValueStatus", "QuaternaryValueStatus" }.Select(Value).ToArray());
        // The second label shows the SV status, which the 0x85 read made Bad.
        Assert.Equal("Bad", Find<DTGLabelTextUnit>("dtgLabelTextUnit2").Text);
    }

    [Fact]
    public void ASensorTypeChangeSelectsTheMeasurementTypeAndReloads()
    {
        Open();
        // With selection code 5 the measurement type comes from SENSORTYPE1, and the delivered
        // sensor type gives the OHM value.
        Download("CFG_SV_SELECT", 5);
        Assert.Equal("SECONDARY_VALUE_OHM", Observed()[1]);

        // Only the sensor type changes and the selection stays the same. It must still trigger the
        // reload that turns OHM into MV and moves the filter's second position from 6 to 7.
        Download("SENSORTYPE1", 137);

        Assert.Equal("SECONDARY_VALUE_MV", Observed()[1]);
        Assert.StartsWith("1;7;", (string)Value("TREND_FILTER"));
    }

    [Fact]
    public void TheNavigationTreeSwitchesBetweenObserveAndTrend()
    {
        Open();
        var tree = Find<RadTreeView>("radTreeView1");
        RadTreeNode root = tree.Nodes[0];
        // A single root holds the two view nodes in this order, and the indices below rely on it.
        Assert.Equal(new[] { "Observe", "Trend" }, root.Nodes.Cast<RadTreeNode>().Select(n => n.Text).ToArray());

        // Only one of Observe and Trend is visible at a time, and the window name shows the path
        // to the chosen node.
        tree.PerformNodeMouseUp(root.Nodes[1]);
        Assert.True(Find<DTGTrend>("dtgTrend1").Visible);
        Assert.False(Find<Observe>("observe1").Visible);
        Assert.Equal("Operate/Trend", Find<Label>("dtglblWindowName").Text);

        tree.PerformNodeMouseUp(root.Nodes[0]);
        Assert.True(Find<Observe>("observe1").Visible);
        Assert.False(Find<DTGTrend>("dtgTrend1").Visible);
        Assert.Equal("Operate/Observe", Find<Label>("dtglblWindowName").Text);
    }

    [Fact]
    public void TheNavigationAndIdentificationItemsShowAndHideTheirPanels()
    {
        Open();
        var split = Find<SplitContainer>("splitContainer1");
        // The header bar holds exactly one Panel, which is taken as the identification area.
        Panel identification = HeaderBar.Controls.OfType<Panel>().Single();
        Assert.False(split.Panel1Collapsed);
        Assert.True(identification.Visible);

        // Each menu item toggles only its own panel: the first click hides it and the second
        // restores it.
        HeaderBar.NavigationToolStripMenuItem.PerformClick();
        HeaderBar.IdentficationToolStripMenuItem.PerformClick();
        Assert.True(split.Panel1Collapsed);
        Assert.False(identification.Visible);

        HeaderBar.NavigationToolStripMenuItem.PerformClick();
        HeaderBar.IdentficationToolStripMenuItem.PerformClick();
        Assert.False(split.Panel1Collapsed);
        Assert.True(identification.Visible);
    }

    /// <summary>
    /// The topic depends on both the culture and the selected node. English ids come from
    /// HelpIdDefine and German ids from HelpDefines_German.
    /// </summary>
    [Theory]
    [InlineData(1033, 0, (int)HelpIdDefine.HID_ProcessVariablesGtObserve)]
    [InlineData(1033, 1, (int)HelpIdDefine.HID_ProcessVariablesGtTrend)]
    [InlineData(1031, 0, (int)HelpDefines_German.HID_BedienenGtBeobachten)]
    [InlineData(1031, 1, (int)HelpDefines_German.HID_BedienenGtTrend)]
    public void HelpOpensTheHelpAtTheTopicOfTheCultureAndView(int countryCode, int node, int topic)
    {
        Open();
        // The country code changes after opening, so the help call must use the current code and
        // not one captured when Operate opened.
        _window.AlwaysView.DTGItems.PutItemValue("&&private&&CountryCode", countryCode);
        var tree = Find<RadTreeView>("radTreeView1");
        tree.PerformNodeMouseUp(tree.Nodes[0].Nodes[node]);

        HeaderBar.HelpDTMToolStripMenuItem.PerformClick();

        // DlgHelp.LastCall records the last help request, and its owner must be the Operate
        // control itself.
        Assert.Same(_operate, DlgHelp.LastCall.Owner);
        Assert.Equal(@"Help\DTM.chm", DlgHelp.LastCall.HelpFile);
        Assert.Equal(countryCode, DlgHelp.LastCall.CountryCode);
        Assert.Equal(topic, DlgHelp.LastCall.ContextHelpId);
    }

    [Fact]
    public void PrintShowsThePrintView()
    {
        Open();
        HeaderBar.PrintToolStripMenuItem.PerformClick();

        // The print view is found by form name among the open forms. It is closed before
        // asserting, so a failed check leaves no form open.
        Form print = Application.OpenForms.Cast<Form>().Single(f => f.Name == "DTMPrintView");
        string text = print.Controls[0].Text;
        print.Close();
        Assert.Contains("PRIMARY_VALUE = 21.5", text);
    }

    [Fact]
    public void AboutAsksTheFrameToOpenTheAboutView()
    {
        Open();
        HeaderBar.AboutToolStripMenuItem.PerformClick();

        // Operate does not show About itself. It fills the FDT private items with an invoke id, a
        // view name and an operation, and the window's Result records the request.
        Assert.Equal("1", Value("&&private_FDT&&FDT_InvokeId"));
        Assert.Equal("DRAVEVIO.DTM500.Library.DTGAbout", Value("&&private_FDT&&ActiveX_Viewname"));
        Assert.Equal("IFdtActiveX::OpenActiveXControlRequest", Value("&&private_FDT&&FDT_Operation"));
        Assert.StartsWith("IFdtActiveX::OpenActiveXControlRequest: DRAVEVIO.DTM500.Library.DTGAbout", _window.Result);
    }

    [Fact]
    public void CloseDiscardsTheEditsAndClosesTheControl()
    {
        Open();
        string closed = null;
        // ControlClosed reports the invoke id of the closed control, the same "1" that About uses.
        _window.Frame.ControlClosed += (sender, invokeId) => closed = invokeId;
        var status = Find<DTGLabelTextUnit>("dtgLabelTextUnit1");
        status.Text = "edited";

        HeaderBar.CloseToolStripMenuItem.PerformClick();

        // The edited text goes back to the stored status, so Close discards edits in the UI before
        // it closes.
        Assert.Equal("Good", status.Text);
        Assert.Equal("1", closed);
        Assert.Empty(_window.Views);
    }

    [Fact]
    public void TheControlIsEnabledOnlyWhileConnected()
    {
        Open();
        // Writing 0 to the connect item disables the open control, and writing 2 enables it again
        // without reopening it.
        Manager.Put(Manager.Find("&&private&&Connect"), 0, 0);
        Assert.False(_operate.Enabled);

        Manager.Put(Manager.Find("&&private&&Connect"), 2, 0);
        Assert.True(_operate.Enabled);
    }

    [Fact]
    public void PrepareToReleaseClosesTheControl()
    {
        Open();
        // Setting the release flag alone removes the view, with no menu action.
        Manager.Put(Manager.Find("&&private&&PreparetoRelease"), true, 0);

        Assert.Empty(_window.Views);
    }

    [Fact]
    public void ACultureChangeRefreshesTheTexts()
    {
        Open();
        // Code 1031 switches the loaded texts to the German ones asserted below, while the status
        // value Good stays as it is.
        _window.AlwaysView.DTGItems.PutItemValue("&&private&&CountryCode", 1031);

        Assert.Equal("Bedienen/Beobachten", Find<Label>("dtglblWindowName").Text);
        Assert.Equal("Wertstatus", Find<GroupBox>("groupBox1").Text);
        Assert.Equal("SV: Fühler 2", Find<DTGLabelTextUnit>("dtgLabelTextUnit2").CaptionLabel);
        Assert.Equal("Good", Find<DTGLabelTextUnit>("dtgLabelTextUnit2").Text);
    }

    [Fact]
    public void AfterACultureChangeTheTreeStillSwitchesTheViewsAndTheRootKeepsThePage()
    {
        Open();
        // The culture is changed through the window first, so the clicks check that the tree
        // handlers still work after the switch.
        _window.Call("Deutsch");
        var tree = Find<RadTreeView>("radTreeView1");
        tree.PerformNodeMouseUp(tree.Nodes[0].Nodes[1]);
        tree.PerformNodeMouseUp(tree.Nodes[0].Nodes[0]);
        Assert.True(Find<Observe>("observe1").Visible);
        Assert.False(Find<DTGTrend>("dtgTrend1").Visible);

        // Clicking the root instead of a view node must leave the page open.
        tree.PerformNodeMouseUp(tree.Nodes[0]);
        Assert.NotEmpty(_window.Views);
    }

    /// <summary>
    /// Codes 0 and 4 pick a fixed value, S1 or CALC, whatever the sensors. Codes 5 and 6 take the
    /// measurement type from SENSORTYPE1 and SENSORTYPE2 respectively. The filter's second position
    /// follows the shown value: S1 gives 2, CALC 4, OHM 6 and MV 7.
    /// </summary>
    [Theory]
    [InlineData(0, 3, 251, "SECONDARY_VALUE_S1", "1;2;")]
    [InlineData(4, 3, 251, "SECONDARY_VALUE_CALC", "1;4;")]
    [InlineData(5, 61, 251, "SECONDARY_VALUE_OHM", "1;6;")]
    [InlineData(5, 129, 251, "SECONDARY_VALUE_MV", "1;7;")]
    [InlineData(6, 3, 11, "SECONDARY_VALUE_OHM", "1;6;")]
    [InlineData(6, 3, 244, "SECONDARY_VALUE_MV", "1;7;")]
    public void TheSelectionCodeAndTheSensorsMeasurementTypeChooseTheValueShown(int code, int sensorType1, int sensorType2, string shown, string filter)
    {
        // The values are seeded before Open, so this checks the choice made while opening and not
        // one made on a reload.
        Open("CFG_SV_SELECT", code, "SENSORTYPE1", sensorType1, "SENSORTYPE2", sensorType2);

        Assert.Equal(shown, Observed()[1]);
        Assert.StartsWith(filter, (string)Value("TREND_FILTER"));
    }
}
