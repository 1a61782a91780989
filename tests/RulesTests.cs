/*
 * Checks edge rules of the signal and sorting controls. Out-of-range strength or level values
 * light nothing, lowering the power level darkens bars at once, and the column sorter ignores case
 * and treats every pair as equal under SortOrder.None. The rendering checks reuse the lit-segment
 * and lit-bar helpers of ControlsTests.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GARVAVIA;
using PowerSignal;
using Xunit;

/// <summary>Rules the control jobs rest on: values out of range, later changes, comparison details.</summary>
public class RulesTests
{
    [Theory]
    [InlineData(6, 3)]
    [InlineData(3, 6)]
    [InlineData(0, 3)]
    public void WirelessSignal_OutOfRangeValuesLightNothing(int strength, int robust)
    {
        // Each digit is one segment, in groups of five. Every pair here leaves all of them at 0.
        Assert.Equal("00000 00000 00000 00000 00000", ControlsTests.LitSegments(strength, robust));
    }

    [Theory]
    [InlineData(5)]
    [InlineData(-1)]
    public void Powersignal_LevelOutsideZeroToFourLightsNoBar(int level)
    {
        var power = new Powersignal { Size = new Size(30, 40), Interval = 60000, Powerlevel = level };
        using (Ui.Show(power))
            Assert.Equal("00000", ControlsTests.LitBars(power));
    }

    [Fact]
    public void Powersignal_LoweringTheLevelDarkensTheBarsAbove()
    {
        var power = new Powersignal { Size = new Size(30, 40), Interval = 60000, Powerlevel = 4 };
        using (Ui.Show(power))
        {
            Assert.Equal("11111", ControlsTests.LitBars(power));
            // Lowering from 4 to 1 turns off the three leading bars without showing the control
            // again.
            power.Powerlevel = 1;
            Assert.Equal("00011", ControlsTests.LitBars(power));
        }
    }

    [Fact]
    public void ListViewColumnSorter_IgnoresCase_AndNoneKeepsPairsEqual()
    {
        var sorter = new ListViewColumnSorter(CultureInfo.InvariantCulture);
        Assert.True(sorter.Compare(ControlsTests.Row("apple"), ControlsTests.Row("Banana")) < 0);
        Assert.Equal(0, sorter.Compare(ControlsTests.Row("abc"), ControlsTests.Row("ABC")));
        // With SortOrder.None every pair compares as 0, so sorting imposes no order between rows.
        sorter.Order = SortOrder.None;
        Assert.Equal(0, sorter.Compare(ControlsTests.Row("a"), ControlsTests.Row("b")));
    }
}
