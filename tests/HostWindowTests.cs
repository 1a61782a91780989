/*
 * Checks the host window's own jobs rather than one view: closing a focused page, sizing a page
 * for Operate, starting sequences from its list, and the dataset compare. Ui.Pump after Show lets
 * the window finish layout before the first step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA.Src.Calibration;
using GARVAVIA.Src.Operate;
using Host;
using Xunit;

/// <summary>The host window's own jobs: its pages, the frame's sequence requests and its datasets.</summary>
public sealed class HostWindowTests : IDisposable
{
    readonly HostWindow _window = new HostWindow(DeviceData.Load());

    public HostWindowTests()
    {
        _window.Show();
        Ui.Pump();
    }

    public void Dispose()
    {
        _window.Dispose();
    }

    [Fact]
    public void ClosingAPageWhoseControlHoldsTheFocusLeavesTheHostAndAnotherControlOpens()
    {
        Control calibration = _window.Open(typeof(Calibration));
        Ui.Pump();
        // Focus is put inside the page so the close happens while the page holds it; the window
        // must still drop the page and accept a new one.
        calibration.Controls.Find("radTreeView1", true).Single().Focus();
        Assert.True(_window.Views[0].ContainsFocus);

        ((Button)calibration.Controls.Find("button3", true).Single()).PerformClick();

        Assert.Empty(_window.Views);
        _window.Open(typeof(Operate));
        Assert.Single(_window.Views);
    }

    [Fact]
    public void APageIsLargeEnoughForOperate()
    {
        Control operate = _window.Open(typeof(Operate));
        Ui.Pump();

        // Operate must get at least 758 by 644, fill the page's client area, and keep panel3 above
        // the close row so they do not overlap.
        Assert.True(operate.Width >= 758 && operate.Height >= 644, operate.Size.ToString());
        Assert.Equal(_window.Views[0].ClientRectangle, operate.Bounds);
        Control panel = operate.Controls.Find("panel3", true).Single(), closeRow = operate.Controls.Find("dtgButtonControl1", true).Single();
        Assert.True(panel.Bottom <= closeRow.Top, panel.Bounds + " " + closeRow.Bounds);
    }

    [Fact]
    public void TheSequenceListStartsTheChosenSequence()
    {
        // The sequence list is the only ComboBox in the window's only FlowLayoutPanel.
        ComboBox list = _window.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<ComboBox>().Single();
        _window.Frame.Device.DeviceValues["Network_Id"] = "BEEF";

        // The upload copies the device's Network_Id into the always view's items, so the string
        // set on the device comes back; Result holds "name: code" plus whitespace, hence Trim.
        list.SelectedItem = "NETWORKSETTINGS_UPLOAD";
        _window.Call("Start sequence");
        Assert.Equal("NETWORKSETTINGS_UPLOAD: " + GeneralCodes.OK, _window.Result.Trim());
        Assert.Equal("BEEF", _window.AlwaysView.DTGItems.GetItemCurrentValue("Network_Id"));

        list.SelectedItem = "READ_DIAG_INFO";
        _window.Call("Start sequence");
        Assert.Equal("READ_DIAG_INFO: " + GeneralCodes.OK, _window.Result.Trim());
    }

    [Fact]
    public void VerifyAndUpdateAfterAFetchForComparisonUsesTheSingleDataAccessDataset()
    {
        // The fetch must come first; verify then reports the single data access dataset with True
        // at the start of Result.
        _window.Call("Fetch for comparison");
        _window.Call("Verify and update");

        Assert.StartsWith("VerifyDatasetandUpdateforSingleDataAccess: True", _window.Result);
    }
}
