/*
 * Checks how the always view starts and connects in a host window built over loaded device data.
 * It covers items and menus registered on connect, the culture switch from the country code item,
 * text loading with a key fallback, sequences, and upload and download through the window. Most
 * tests use the window's own frame and view. The connection tests build a separate FrameHost and
 * AlwaysView so they can see the state between Start and Connect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;
using Host;
using Xunit;

/// <summary>The start: the host example starts the always view over the frame stand-in and connects.</summary>
public sealed class StartTests : IDisposable
{
    /// <summary>
    /// A new window for each test, since xUnit constructs the class once per test.
    /// </summary>
    readonly HostWindow _window = new HostWindow(DeviceData.Load());

    AlwaysView View { get { return _window.AlwaysView; } }

    FrameHost Frame { get { return _window.Frame; } }

    public void Dispose()
    {
        _window.Dispose();
    }

    [Fact]
    public void ConnectingRegistersSequencesRecordsAndMenusAndEnablesTheMenus()
    {
        // Start alone registers no UPLOAD item and leaves the Operate menu disabled. Connect is
        // what adds the items and enables the menus.
        var frame = new FrameHost(DeviceData.Load());
        var view = new AlwaysView();
        frame.Start(view);
        Assert.Null(view.DTGItems.GetItemByName("UPLOAD"));
        Assert.False(view.GetMenu("Operate").Enabled);

        frame.Connect();

        Assert.True(view.IsConnected);
        Assert.Equal(DTGSVItemType.Public, view.DTGItems.GetItemByName("UPLOAD").ItemType);
        Assert.Equal(DTGSVItemType.Parameter, view.DTGItems.GetItemByName("HART_COMMAND_000_Read").ItemType);
        Assert.True(view.GetMenu("Operate").Enabled);
    }

    [Fact]
    public void ACountryCodeChangeSwitchesTheCultureAndRaisesOnCultureChanged()
    {
        int raised = 0;
        ((IAlwaysView)View).OnCultureChanged += (sender, e) => raised = e.CountryCode();

        // Writing the country code item raises the interface's OnCultureChanged with the new code
        // and switches LoadResString to the German texts.
        View.DTGItems.PutItemValue("&&private&&CountryCode", 1031);

        Assert.Equal(1031, raised);
        Assert.Equal(1031, View.GetCountryCode);
        Assert.Equal("Wiederholen", View.LoadResString("RETRY"));
    }

    [Fact]
    public void EveryTextHasItsGermanText()
    {
        var keys = new Dictionary<string, List<string>> { { "en", new List<string>() }, { "de", new List<string>() } };
        string culture = "en";
        // Reads the text file next to the test binaries. Lines before the first [section] count as
        // en, and a [name] line switches the section. Any other line that contains = and does not
        // start with # adds the key to the left of the first =.
        foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRAVEVIO_DTM_WITTX300-HART.txt")))
        {
            if (line.StartsWith("["))
                culture = line.Trim('[', ']');
            else if (line.Contains("=") && !line.StartsWith("#"))
                keys[culture].Add(line.Substring(0, line.IndexOf('=')));
        }
        // Only keys missing from de fail the test; extra German keys pass.
        Assert.Empty(keys["en"].Except(keys["de"]));
    }

    [Fact]
    public void LoadResStringReturnsTheTextOrTheKey()
    {
        Assert.Equal("Retry", View.LoadResString("RETRY"));
        // An unknown key comes back unchanged rather than empty.
        Assert.Equal("NO_SUCH_TEXT", View.LoadResString("NO_SUCH_TEXT"));
    }

    [Fact]
    public void StartSequenceRunsAReadAndAWriteAndRaisesTheirEvents()
    {
        bool trimDone = false, readSensor2 = false, reload = false;
        View.OnTrimDone += (sender, e) => trimDone = true;
        View.OnReadSensor2 += (sender, e) => readSensor2 = true;
        View.OnDoReload += (sender, e) => reload = true;
        // A device value for the read and a DTM value for the write are seeded first, so each
        // sequence has a distinct value to move.
        Frame.Device.DeviceValues["SENSORTYPE2"] = 3.0;
        View.DTGItems.PutItemValue("LOWER_TRIM_SENSOR1", 12.5);

        // READ_SENSOR2 copies the device's SENSORTYPE2 into the items, WRITE_S1_TRIM_LOW sends
        // LOWER_TRIM_SENSOR1 to the device, and each sequence raises its own event.
        Assert.Equal(GeneralCodes.SV4_GC_SUCCESS, View.StartSequence("READ_SENSOR2", true));
        Assert.Equal(GeneralCodes.SV4_GC_SUCCESS, View.StartSequence("WRITE_S1_TRIM_LOW", false));
        Assert.Equal(GeneralCodes.SV4_GC_SUCCESS, View.StartSequence("DOWNLOAD", false));

        Assert.Equal(3.0, View.DTGItems.GetItemCurrentValue("SENSORTYPE2"));
        Assert.True(readSensor2);
        Assert.Equal(12.5, Frame.Device.DeviceValues["LOWER_TRIM_SENSOR1"]);
        Assert.True(trimDone);
        Assert.True(reload);
    }

    [Fact]
    public void StartSequenceWhileNotConnectedStartsNothing()
    {
        var frame = new FrameHost(DeviceData.Load());
        var view = new AlwaysView();
        frame.Start(view);
        bool readSensor2 = false;
        view.OnReadSensor2 += (sender, e) => readSensor2 = true;
        frame.Device.DeviceValues["SENSORTYPE2"] = 3.0;

        // Without Connect the sequence returns SV4_GC_ERROR, the item keeps its previous value and
        // no event is raised.
        Assert.Equal(GeneralCodes.SV4_GC_ERROR, view.StartSequence("READ_SENSOR2", true));

        Assert.NotEqual(3.0, view.DTGItems.GetItemCurrentValue("SENSORTYPE2"));
        Assert.False(readSensor2);
    }

    [Fact]
    public void TheWindowRunsUploadAndDownload()
    {
        // Device values may be strings as well as doubles. The window's Result starts with the
        // sequence name and its returned code.
        Frame.Device.DeviceValues["TAG"] = "TT-202";
        _window.Call("Upload");
        Assert.StartsWith("UPLOAD: " + GeneralCodes.OK, _window.Result);
        Assert.Equal("TT-202", View.DTGItems.GetItemCurrentValue("TAG"));

        View.DTGItems.PutItemValue("DESCRIPTOR", "OUTLET");
        _window.Call("Download");
        Assert.StartsWith("DOWNLOAD: " + GeneralCodes.OK, _window.Result);
        Assert.Equal("OUTLET", Frame.Device.DeviceValues["DESCRIPTOR"]);
    }
}
