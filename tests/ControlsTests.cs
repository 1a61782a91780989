/*
 * Checks the stand-alone display controls by showing each one, taking a screenshot and reading its
 * pixels; the sorter and progress bar are checked through their code. LitSegments and LitBars turn
 * sampled pixels into strings of 0 and 1, so each theory compares one readable pattern. Sample
 * points are computed from the control's size, so changing a Size here moves them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GARVAVIA;
using GARVAVIA.Src.Diagnosis;
using NHU200WLWirelessSignalControl;
using PowerSignal;
using Xunit;

/// <summary>One test per job of the stand-alone controls; values are set the way a running screen sets them.</summary>
public class ControlsTests
{
    [Fact]
    public void LabelStatus_ShowsThreeTexts_PresentOneBold()
    {
        // The 150 px height splits into three 50 px bands, one per text from top to bottom, and
        // Ui.Ink counts drawn pixels in each band.
        var label = new LabelStatus.LabelStatus { Size = new Size(150, 150) };
        using (Ui.Show(label))
        {
            label.MsgPreviousState = "WWWW";
            label.MsgPresentState = "WWWW";
            label.MsgNextState = "WW";
            var shot = Ui.Shot(label);
            // Previous and present hold the same text, so extra ink in the present band can only
            // come from its bold font; "WW" draws less than "WWWW" but more than nothing.
            int previous = Ui.Ink(shot, 0, 50), present = Ui.Ink(shot, 50, 100), next = Ui.Ink(shot, 100, 150);
            Assert.True(next > 0 && previous > next, $"previous {previous}, next {next}");
            Assert.True(present > previous, $"bold present {present} against regular {previous}");
        }
    }

    [Fact]
    public void LabelStatus_ShowsItsDefaultTextsWhenNoneIsSet()
    {
        var label = new LabelStatus.LabelStatus { Size = new Size(150, 150) };
        using (Ui.Show(label))
        {
            var shot = Ui.Shot(label);
            // With no texts set, each band still has ink, so default texts are drawn.
            Assert.True(Ui.Ink(shot, 0, 50) > 0 && Ui.Ink(shot, 50, 100) > 0 && Ui.Ink(shot, 100, 150) > 0);
        }
    }

    // Rows are arcs from outermost to innermost, columns the segments left to right.
    [Theory]
    [InlineData(2, 3, "00000 00000 00000 01110 01110")]
    [InlineData(5, 5, "11111 11111 11111 11111 11111")]
    public void WirelessSignal_LightsInnerArcsAndMiddleSegments(int strength, int robust, string lit)
    {
        // For strength 2 and robust 3 only the two innermost arcs light, and on them only the
        // three middle segments.
        Assert.Equal(lit, LitSegments(strength, robust));
    }

    // Bars from top to bottom.
    [Theory]
    [InlineData(0, "00001")]
    [InlineData(1, "00011")]
    [InlineData(2, "00111")]
    [InlineData(3, "01111")]
    [InlineData(4, "11111")]
    public void Powersignal_LightsBottomBarsForLevel(int level, string lit)
    {
        // The 60000 ms interval keeps the control's own timer from drawing between the two ticks
        // LitBars runs.
        var power = new Powersignal { Size = new Size(30, 40), Interval = 60000 };
        using (Ui.Show(power))
        {
            // Level 0 still lights the bottom bar, and each level adds one bar above it.
            power.Powerlevel = level;
            Assert.Equal(lit, LitBars(power));
        }
    }

    // Lamps from top to bottom.
    [Theory]
    [InlineData(1, "Red - -")]
    [InlineData(2, "- Yellow -")]
    [InlineData(3, "- - Green")]
    [InlineData(0, "WhiteSmoke WhiteSmoke WhiteSmoke")]
    public void TrafficLight_ShowsLampForJoinStatus(int status, string lamps)
    {
        var light = new TrafficLight.TrafficLight { Size = new Size(100, 100) };
        using (Ui.Show(light))
        {
            light.JoinStatus = status;
            var shot = Ui.Shot(light);
            // The lamps sit in thirds of the height: for 100 px, h = 33 - 3 = 30 and x = 47, so
            // lamp k is sampled at y = 1 + 30k + 13, i.e. 14, 44 and 74.
            int h = light.Height / 3 - 3, x = (light.Width - 6) / 2;
            // A sample is named only when its ARGB equals one of the four colours exactly;
            // anything else reads "-".
            var names = Enumerable.Range(0, 3).Select(k => shot.GetPixel(x, 1 + k * h + (h - 3) / 2))
                .Select(c => new[] { Color.Red, Color.Yellow, Color.Green, Color.WhiteSmoke }
                    .Where(n => n.ToArgb() == c.ToArgb()).Select(n => n.Name).FirstOrDefault() ?? "-");
            Assert.Equal(lamps, string.Join(" ", names));
        }
    }

    [Fact]
    public void ListViewColumnSorter_SortsByColumnBothWays()
    {
        // Sorting ascending on column 1 gives apple, fig, pear, so the first-column texts read 2 3
        // 1.
        var rows = new[] { Row("1", "pear"), Row("2", "apple"), Row("3", "fig") };
        var sorter = new ListViewColumnSorter(CultureInfo.InvariantCulture) { SortColumn = 1 };
        Array.Sort(rows, sorter);
        Assert.Equal("2 3 1", string.Join(" ", rows.Select(r => r.Text)));
        // Descending reverses the same comparison to pear, fig, apple.
        sorter.Order = SortOrder.Descending;
        Array.Sort(rows, sorter);
        Assert.Equal("1 3 2", string.Join(" ", rows.Select(r => r.Text)));
    }

    [Fact]
    public void VerticalProgressBar_HasVerticalStyle()
    {
        // Bit 0x04 must be set in the window style the bar creates itself with.
        Assert.Equal(0x04, new ProgressProbe().Style & 0x04);
    }

    /// <summary>
    /// CreateParams is protected, so a subclass exposes its style.
    /// </summary>
    class ProgressProbe : VerticalProgressBar { public int Style => CreateParams.Style; }

    internal static ListViewItem Row(params string[] texts) => new ListViewItem(texts);

    internal static string LitSegments(int strength, int robust)
    {
        var signal = new FieldKeyWirelessSignal { Size = new Size(125, 125), StrengthValue = strength, RobustValue = robust };
        using (Ui.Show(signal))
        {
            var shot = Ui.Shot(signal);
            // The arcs fill a square of side Width - 7 offset 5 px; for 125 px, side is 118 and
            // the centre is at 64.
            int side = signal.Width - 7;
            float centre = 5 + side / 2f;
            // Sample the middle of each segment on one of its fill arcs (4 px inside the outline).
            return string.Join(" ", Enumerable.Range(0, 5).Select(arc => string.Concat(Enumerable.Range(0, 5).Select(segment =>
            {
                // Radii shrink by 10 px per arc and sit 4 px inside the outline; segments are 40
                // degrees apart from 190, so segment 2 is sampled at 270 degrees, straight above
                // the centre since screen y grows downward. The outermost radius here is 59 - 4 =
                // 55.
                double r = side / 2 - 10 * arc - 4, a = (190 + 40 * segment) * Math.PI / 180;
                var c = shot.GetPixel((int)Math.Round(centre + r * Math.Cos(a)), (int)Math.Round(centre + r * Math.Sin(a)));
                // Green must exceed both red and blue by more than 60, so grey or dim pixels read
                // 0.
                return c.G > c.R + 60 && c.G > c.B + 60 ? '1' : '0';
            }))));
        }
    }

    // Runs two blink ticks (Interval is set long so only these draw): 1 = the bar shows DarkColor
    // after one tick and LightColor after the other, 0 = neither colour, ? = anything else.
    internal static string LitBars(Powersignal power)
    {
        // The tick handler is private, so it is invoked by reflection with a null sender; each
        // call advances the blink one step.
        var tick = typeof(Powersignal).GetMethod("timer_PowerSignal_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
        // Two shots, each after one tick, catch both blink phases.
        var shots = Enumerable.Range(0, 2).Select(_ =>
            Ui.Shot(power, () => tick.Invoke(power, new object[] { null, EventArgs.Empty }))).ToArray();
        var blink = new[] { power.DarkColor.ToArgb(), power.LightColor.ToArgb() };
        return string.Concat(Enumerable.Range(0, 5).Select(k =>
        {
            // Bar k is sampled at the horizontal middle and the middle of its fifth of the height;
            // for 40 px that is y = 4, 12, 20, 28 and 36.
            var seen = shots.Select(s => s.Argb(power.Width / 2, k * power.Height / 5 + power.Height / 10)).ToArray();
            // Sorting makes the phase order irrelevant, so a bar that was dark first or light
            // first reads the same.
            return seen.Distinct().OrderBy(c => c).SequenceEqual(blink.OrderBy(c => c)) ? '1' : seen.Any(blink.Contains) ? '?' : '0';
        }));
    }
}
