/*
 * Opens the Diagnosis view in a HostWindow and checks how device values reach it. Open sets device
 * values before the view is created, while Read sets them afterwards and runs the frame's
 * READ_DIAG_INFO sequence. Both pump messages so the view has handled the update before the
 * assertions. Assertions read the join-status labels, the overview and simulation trees, and items
 * the view publishes on the frame's manager, such as Dummy_Join_Status_Image and
 * &&private&&DiagnosisStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA.Src.Diagnosis;
using Host;
using Jigfdt.Fdt100;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The diagnosis control opened by the host example as the frame does: the wireless connection
/// page and the diagnosis tree (overview and simulation).
/// </summary>
public sealed class DiagnosisTests : IDisposable
{
    /// <summary>
    /// The join status bits in ascending order; each has a label named customLabelControl followed
    /// by the bit's value.
    /// </summary>
    static readonly int[] JoinBits = { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024 };
    readonly HostWindow _window = new HostWindow(DeviceData.Load());
    Control _diagnosis;

    public DiagnosisTests()
    {
        _window.Show();
    }

    public void Dispose()
    {
        _window.Dispose();
    }

    AppletItemManager Manager { get { return _window.Frame.Manager; } }

    /// <summary>Opens the control over the device's values (it reads them on opening).</summary>
    void Open(params object[] deviceItemsAndValues)
    {
        SetDevice(deviceItemsAndValues);
        _diagnosis = _window.Open(typeof(Diagnosis));
        // Pumping lets updates the view posts while opening run before the test looks.
        Ui.Pump();
    }

    /// <summary>Sets the device's values and runs the frame's read of the diagnosis.</summary>
    void Read(params object[] deviceItemsAndValues)
    {
        SetDevice(deviceItemsAndValues);
        _window.Frame.NormalSequenceRequest("1", "READ_DIAG_INFO");
        Ui.Pump();
    }

    void SetDevice(object[] itemsAndValues)
    {
        // Arguments alternate item name and value, so the array needs even length; values are
        // stored as doubles, e.g. the mask 0x105 as 261.0.
        for (int i = 0; i < itemsAndValues.Length; i += 2)
            _window.Frame.Device.DeviceValues[(string)itemsAndValues[i]] = Convert.ToDouble(itemsAndValues[i + 1]);
    }

    T Find<T>(string name) where T : Control
    {
        return (T)_diagnosis.Controls.Find(name, true).Single();
    }

    int[] Ticked()
    {
        // Returns ticked bits in JoinBits order, so expected arrays must be ascending.
        return JoinBits.Where(bit => Find<CustomLabelControl>("customLabelControl" + bit).Checked).ToArray();
    }

    /// <summary>The tree's node of the name, shown or hidden.</summary>
    RadTreeNode Node(string tree, string name)
    {
        // Searches the whole tree recursively, including hidden nodes; Single requires the name to
        // be unique across the tree.
        return All(Find<RadTreeView>(tree).Nodes).Single(n => n.Name == name);
    }

    static IEnumerable<RadTreeNode> All(RadTreeNodeCollection nodes)
    {
        // Depth first, each node before its children.
        return nodes.Cast<RadTreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
    }

    string[] Texts(RadTreeNode node)
    {
        return node.Nodes.Cast<RadTreeNode>().Select(n => n.Text).ToArray();
    }

    /// <summary>
    /// Each row gives the mask, the bits whose labels tick, and the published image state and text.
    /// 0x105 is 1 + 4 + 256, 0x79F sets every bit but 32 and 64, and 0xFFFF ticks none and
    /// publishes state 0 with empty text.
    /// </summary>
    [Theory]
    [InlineData(0x105, new[] { 1, 4, 256 }, 2, "Network joined")]
    [InlineData(0x79F, new[] { 1, 2, 4, 8, 16, 128, 256, 512, 1024 }, 3, "Join complete")]
    [InlineData(0x41, new[] { 1, 64 }, 1, "Join failed")]
    [InlineData(0, new int[0], 1, "Not joined")]
    [InlineData(0xFFFF, new int[0], 0, "")]
    public void JoinStatusBitsTickTheirLabelsAndTheJoinStateIsShownAndPublished(int mask, int[] ticked, int state, string text)
    {
        Open("Join_Status", mask);

        Assert.Equal(ticked, Ticked());
        // An image is shown in every row, whatever the state.
        Assert.NotNull(Find<PictureBox>("picJoinStatus").Image);
        Assert.Equal((double)state, Manager.Find("Dummy_Join_Status_Image").Value);
        Assert.Equal(text, Manager.Find("Dummy_Join_Status").Value);
    }

    [Theory]
    [InlineData(3, new[] { "101", "102", "103", "", "" }, new[] { "-45", "-60.5", "-72", "", "" })]
    [InlineData(1, new[] { "101", "", "", "", "" }, new[] { "-45", "", "", "", "" })]
    public void TheNeighbourDetailsShowTheCountAndEachCountedNeighboursNicknameAndSignalStrength(int count, string[] nicknames, string[] strengths)
    {
        // Four neighbours are stored on the device, but only as many as NeighbourCount are shown;
        // rows past the count and the fifth row stay empty, and strengths show as plain text such
        // as -60.5.
        Open("NeighbourCount", count, "NicknameOfNeighbour", 101, "NicknameOfNeighbour2", 102, "NicknameOfNeighbour3", 103, "NicknameOfNeighbour4", 104,
            "Signal_Strength1", -45, "Signal_Strength2", -60.5, "Signal_Strength3", -72, "Signal_Strength4", -80);

        Assert.Equal("Number of neighbours", Find<Label>("lblNeighbourCountText").Text);
        Assert.Equal(count.ToString(), Find<Label>("lblNeighbourCount").Text);
        Assert.Equal(nicknames, Enumerable.Range(1, 5).Select(n => Find<Label>("lblNickname" + n).Text));
        Assert.Equal(strengths, Enumerable.Range(1, 5).Select(n => Find<Label>("lblSignalStrength" + n).Text));
    }

    [Fact]
    public void NotConnectedShowsTheUnknownStateAndClearsTheLabels()
    {
        Open("Join_Status", 0x79F);

        // Disconnecting unticks every label and publishes image state 4.
        Manager.Put(Manager.Find("&&private&&Connect"), (int)ConnectState.Disconnected, 0);

        Assert.Empty(Ticked());
        Assert.Equal(4.0, Manager.Find("Dummy_Join_Status_Image").Value);
    }

    [Fact]
    public void ADiagnosisValueShowsItsMessageAndTheWorstStateRollsUpToHealth()
    {
        Open();
        RadTreeNode health = Node("radTreeOverview", "nodeHealth");
        RadTreeNode battery = Node("radTreeOverview", "LowBatteryLifetime");
        Assert.Equal("Health : OK", health.Text);
        // Entries at 0 stay hidden until a read gives them a value.
        Assert.False(battery.Visible);

        // Sensordrift 1 adds cause and action as child nodes, sets its group's icon to Maintenance
        // and rolls up to the health text and the published DiagnosisStatus.
        Read("Sensordrift", 1);
        Assert.Equal(new[] { "Possible cause: The sensor values drift apart.", "Suggested action: Check the sensors." },
            Texts(Node("radTreeOverview", "Sensordrift")));
        Assert.Equal((int)ImageListIconIndex.Maintenance, Node("radTreeOverview", "nodeSensor").ImageIndex);
        Assert.Equal("Health : Maintenance required", health.Text);
        Assert.Equal((double)DeviceDiagnosisStatus.NeedMaintenance, Manager.Find("&&private&&DiagnosisStatus").Value);

        // The second of the entry's conditions matches, and a failure is worse than maintenance.
        Read("LowBatteryLifetime", 2);
        Assert.True(battery.Visible);
        Assert.Equal(new[] { "Possible cause: The battery is empty.", "Suggested action: Replace the battery." }, Texts(battery));
        Assert.Equal((int)ImageListIconIndex.Fail, battery.ImageIndex);
        Assert.Equal((int)ImageListIconIndex.Fail, Node("radTreeOverview", "nodeOperatingConditions").ImageIndex);
        Assert.Equal("Health : Failure", health.Text);
        Assert.Equal((double)DeviceDiagnosisStatus.MalFunction, Manager.Find("&&private&&DiagnosisStatus").Value);

        // Back at 0, the battery entry hides and health falls back to the sensor drift's
        // maintenance state.
        Read("LowBatteryLifetime", 0);
        Assert.False(battery.Visible);
        Assert.Equal("Health : Maintenance required", health.Text);
    }

    [Fact]
    public void AnEntryAt0IsNotListedAndIsListedUnderItsGroupAgainWhenItsValueIsNot0()
    {
        Open();
        RadTreeNode battery = Node("radTreeOverview", "LowBatteryLifetime");
        // An entry at 0 is detached from the tree, not only hidden, so its TreeView is null.
        Assert.Null(battery.TreeView);

        Read("LowBatteryLifetime", 2);
        // A non-zero read attaches it again under its own group.
        Assert.Same(Node("radTreeOverview", "nodeOperatingConditions"), battery.Parent);
        Assert.NotNull(battery.TreeView);
    }

    [Fact]
    public void CheckingASimulationNodeMarksItModifiedAndItsGroupFollows()
    {
        Open();
        RadTreeNode drift = Node("radTreeSimulation", "Sensordrift");
        RadTreeNode group = Node("radTreeSimulation", "nodeSensor");

        // Checking sets Modified on both the node and its group; unchecking returns both to OK.
        drift.Checked = true;
        Assert.Equal((int)ImageListIconIndex.Modified, drift.ImageIndex);
        Assert.Equal((int)ImageListIconIndex.Modified, group.ImageIndex);

        drift.Checked = false;
        Assert.Equal((int)ImageListIconIndex.OK, drift.ImageIndex);
        Assert.Equal((int)ImageListIconIndex.OK, group.ImageIndex);
        // Entries available for the overview only are not simulated.
        Assert.Empty(All(Find<RadTreeView>("radTreeSimulation").Nodes).Where(n => n.Name == "Device_Not_Calibrated"));
    }

    [Fact]
    public void ACultureChangeRefreshesTheTexts()
    {
        Open();
        Assert.Equal("Wireless signal found", Find<CustomLabelControl>("customLabelControl1").Text);

        // The language change goes through the always view's item store, and the view hears it as
        // it would a frame put.
        _window.AlwaysView.DTGItems.PutItemValue("&&private&&CountryCode", 1031);

        Assert.Equal("Drahtlossignal gefunden", Find<CustomLabelControl>("customLabelControl1").Text);
        Assert.Equal("Verbindungsstatus", Find<GroupBox>("grpJoinMode").Text);
        // The wireless connection page is the third tab.
        Assert.Equal("Drahtlosverbindung", _diagnosis.Controls.OfType<TabControl>().Single().TabPages[2].Text);
        Assert.StartsWith("Zustand", Find<RadTreeView>("radTreeOverview").Nodes[0].Text);
    }

    [Fact]
    public void TheTreesMadeAgainInTheNewLanguageShowTheCurrentStatesAtOnce()
    {
        // Opening with a state already set shows the trees rebuilt for the new language take over
        // the current state.
        Open("Sensordrift", 1);

        _window.AlwaysView.DTGItems.PutItemValue("&&private&&CountryCode", 1031);

        // The expected text uses the same resource string the view loads.
        Assert.Equal("Zustand : " + _window.AlwaysView.LoadResString("DTM_NAMUR_MAINTENANCE_REQUEST"), Node("radTreeOverview", "nodeHealth").Text);
        Assert.Equal((int)ImageListIconIndex.Maintenance, Node("radTreeOverview", "nodeSensor").ImageIndex);
        Assert.Equal(2, Texts(Node("radTreeOverview", "Sensordrift")).Length);
        Assert.Equal((int)ImageListIconIndex.Maintenance, Node("radTreeSimulation", "Sensordrift").ImageIndex);
    }

    [Fact]
    public void PrepareToReleaseUnregistersThePageAndTheTree()
    {
        Open();
        RadTreeNode drift = Node("radTreeOverview", "Sensordrift");
        object published = Manager.Find("Dummy_Join_Status_Image").Value;

        Assert.True(((IDtmActiveXControl)_diagnosis).PrepareToRelease());
        // After release, a read that would tick labels, change the published image and show the
        // drift leaves all three unchanged.
        Read("Join_Status", 0x79F, "Sensordrift", 1);

        Assert.Empty(Ticked());
        Assert.Equal(published, Manager.Find("Dummy_Join_Status_Image").Value);
        Assert.False(drift.Visible);
    }
}
