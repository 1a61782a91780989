/*
 * Drives the always-on view through a host window that stands in for the frame, then checks item
 * values, the device's stored values, the dialog texts and the callback results. Each test loads
 * fresh device data into its own window. It changes items with Put, the same way another view of
 * the frame would, and runs sequences through the window's named calls. Dialogs are answered by
 * the static Dlg.Answer hook, and every text they ask is collected in _asked. Some tests wait on
 * sequences that poll in the background, so they pump messages until the progress form closes and
 * the dynamic sequence is empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;
using Host;
using Xunit;

/// <summary>
/// AlwaysView's jobs as the host example joins it: its rules on item changes, its handling of the
/// device's responses and the frame's callbacks offered in the host window.
/// </summary>
public sealed class AlwaysViewTests : IDisposable
{
    /// <summary>
    /// Every window a test creates goes here so that Dispose can close all of them, including
    /// windows other than _window.
    /// </summary>
    readonly List<HostWindow> _windows = new List<HostWindow>();
    /// <summary>
    /// Collects the texts of the dialogs in the order they were asked; tests compare it against the
    /// exact expected sequence.
    /// </summary>
    readonly List<string> _asked = new List<string>();
    readonly HostWindow _window;

    public AlwaysViewTests()
    {
        _window = Window();
    }

    public void Dispose()
    {
        // Dlg.Answer is static, so it is cleared here; otherwise the next test would inherit this
        // test's scripted answers.
        Dlg.Answer = null;
        _windows.ForEach(w => w.Dispose());
    }

    AlwaysView View { get { return _window.AlwaysView; } }

    DeviceData Device { get { return _window.Frame.Device; } }

    /// <summary>A host window over the device data, changed first when a test needs other data.</summary>
    HostWindow Window(Action<DeviceData> change = null)
    {
        // Each call loads a fresh copy of the data, so a change made here affects only the window
        // built from it.
        DeviceData data = DeviceData.Load();
        if (change != null)
            change(data);
        var window = new HostWindow(data);
        _windows.Add(window);
        return window;
    }

    /// <summary>Answers the dialogs with the answer and keeps their texts.</summary>
    void Answer(DialogResult answer, Action whenAsked = null)
    {
        // The hook can run on a thread other than the test's, for example during background
        // polling, while WaitFor reads _asked, so the add is locked. whenAsked runs before the
        // answer is returned, which lets a test change the device's responses at the exact moment
        // the user is asked.
        Dlg.Answer = (text, caption, buttons) =>
        {
            lock (_asked)
                _asked.Add(text);
            if (whenAsked != null)
                whenAsked();
            return answer;
        };
    }

    /// <summary>Puts a value as another view of the frame does.</summary>
    void Put(string item, object value, HostWindow window = null)
    {
        AppletItemManager manager = (window ?? _window).Frame.Manager;
        // A rejected put fails the test right here, rather than later in a confusing assert on a
        // derived value.
        Assert.Equal(GeneralCodes.OK, manager.Put(manager.Find(item), value, 0));
    }

    object Value(string item, HostWindow window = null)
    {
        return (window ?? _window).Frame.Manager.Find(item).Value;
    }

    double[] Values(params string[] items)
    {
        // Every named item must hold a double; any other type throws an InvalidCastException here.
        return items.Select(item => (double)Value(item)).ToArray();
    }

    static bool WaitFor(Func<bool> condition)
    {
        // Polls up to 500 times with a 10 ms sleep, about five seconds in all. DoEvents lets work
        // queued on the UI thread, such as closing the progress form, run between checks. The
        // condition is evaluated one last time for the result.
        for (int i = 0; i < 500 && !condition(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return condition();
    }

    static bool ProgressShown()
    {
        return Application.OpenForms.OfType<DRMProgress>().Any(f => f.Visible);
    }

    #region item rules

    [Fact]
    public void ASensorTypeChangeSetsTheLimitMasksAndTheSensorLimits()
    {
        // With the low limit of -270 the rule takes its limits from the new type. Compare the
        // preparation-to-release test, where the same put leaves -200.
        Put("SENSORTYPE1", 137.0); // thermocouple K, sensor 2 off

        Assert.Equal(new[] { -270.0, 1372.0, 50.0, -270.0 }, Values("PRIMARY_SENSOR_LOW_LIMIT", "PRIMARY_SENSOR_HIGH_LIMIT", "PRIMARY_SENSOR_MIN_SPAN", "PRIMARY_SENSOR_LOW_LIMIT_TEMP"));
        // sensor 2 may not be a resistor (types 1, 2, 3, 11, 61) but a voltage (129)
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 255 }, ((int[])Value("&&ObjectLimit&&SENSORTYPE2")).Take(6));
        // The mask value 255 marks an entry the user may not choose, and 0 marks one that is
        // allowed.
        Assert.Equal(new[] { 255, 0, 0, 0, 0, 255, 0, 0, 255, 255 }, Value("&&ObjectLimit&&CFG_PV_SELECT"));
        Assert.Equal(5.0, Value("CFG_QV_SELECT"));

        Put("SENSORTYPE2", 3.0); // Pt100 beside the 3-wire sensor 1

        Assert.Equal(new[] { -200.0, 850.0 }, Values("SECONDARY_SENSOR_LOW_LIMIT", "SECONDARY_SENSOR_HIGH_LIMIT"));
        Assert.Equal(new[] { 0, 255, 0 }, Value("&&ObjectLimit&&WIRE_NUMBER2"));
        // With both sensors now set, every selectable entry of the variable select is locked.
        Assert.All((int[])Value("&&ObjectLimit&&CFG_PV_SELECT"), v => Assert.Equal(255, v));
    }

    [Fact]
    public void AFreeSensorTakesItsLimitsFromItsFixpointTableAndItsWiringAndInputUnitSetTheMasks()
    {
        // The low limit comes from entry 31 and the high limit from entry 0, which is why a later
        // change of entry 0 alone raises the high limit to 400.
        Put("FIXPOINT_TABLE0_VALUE0_y", 150.0);
        Put("FIXPOINT_TABLE0_VALUE31_Y", -50.0);
        Put("SENSORTYPE1", 244.0);
        Assert.Equal(new[] { -50.0, 150.0 }, Values("PRIMARY_SENSOR_LOW_LIMIT", "PRIMARY_SENSOR_HIGH_LIMIT"));

        Put("FIXPOINT_TABLE0_VALUE0_y", 400.0);
        Assert.Equal(400.0, Value("PRIMARY_SENSOR_HIGH_LIMIT"));

        // A 4-wire sensor 1 leaves the first five sensor-2 types open but forbids 2- and 3-wire
        // for sensor 2. A 2-wire sensor 1 does the opposite.
        Put("WIRE_NUMBER1", 4.0);
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, ((int[])Value("&&ObjectLimit&&SENSORTYPE2")).Take(5));
        Assert.Equal(new[] { 255, 255, 0 }, Value("&&ObjectLimit&&WIRE_NUMBER2"));

        Put("WIRE_NUMBER1", 2.0);
        Assert.Equal(new[] { 255, 255, 255, 255, 255 }, ((int[])Value("&&ObjectLimit&&SENSORTYPE2")).Take(5));
        Assert.Equal(new[] { 255, 0, 0 }, Value("&&ObjectLimit&&WIRE_NUMBER2"));

        Put("INPUT_ENG_UNIT_SENSOR1", 36.0); // a free voltage characteristic
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, ((int[])Value("&&ObjectLimit&&SENSORTYPE2")).Take(5));
        // The unit of sensor 1 is copied to sensor 2.
        Assert.Equal(36.0, Value("INPUT_ENG_UNIT_SENSOR2"));
    }

    [Fact]
    public void ASensor2InputUnitChangeBesideAFreeSensor1ForbidsTheExternalColdJunction()
    {
        Put("SENSORTYPE1", 244.0);
        Put("&&ObjectLimit&&MEASTYPE_CJMODE2", new[] { 255, 255, 255, 255 });

        Put("INPUT_ENG_UNIT_SENSOR2", 37.0);

        // Only the second entry of the mask is opened to 0; the other entries keep the 255 this
        // test set first.
        Assert.Equal(new[] { 255, 0, 255, 255 }, Value("&&ObjectLimit&&MEASTYPE_CJMODE2"));
    }

    [Fact]
    public void AResistorsLimitsInKiloOhmAreItsOhmLimitsDividedBy1000()
    {
        Put("SENSORTYPE1", 2.0); // 0 to 5000 Ohm
        Put("PRIMARY_UNITS", 163.0);

        // 5000 Ohm divided by 1000 gives 5; the comparison is to six decimals because the division
        // is done in floating point.
        Assert.Equal(5.0, (double)Value("PRIMARY_SENSOR_HIGH_LIMIT"), 6);
    }

    [Fact]
    public void AnUploadedValueBeyondItsLimitsStaysAndAUnitChangeRecalculatesTheBoundsInTheNewUnit()
    {
        // 150 is uploaded unchanged, which shows that the upload path does not clamp a value to
        // its limits.
        Device.DeviceValues["PRIMARY_DAMP"] = 150.0; // beyond its max of 100
        Device.DeviceValues["PRIMARY_RANGE_LOW"] = -50.0;
        Device.DeviceValues["PRIMARY_RANGE_HIGH"] = 600.0;
        _window.Call("Upload");
        Assert.Equal(150.0, Value("PRIMARY_DAMP"));

        Put("PRIMARY_UNITS", 33.0); // °C -> °F

        Assert.Equal(33.0, Value("PRIMARY_RANGE_UNITS"));
        // The bounds are converted with F = C × 1.8 + 32: -50 °C becomes -58 °F, 600 °C becomes
        // 1112 °F, and the sensor limits of -200 and 850 become -328 and 1562.
        Assert.Equal(-58.0, (double)Value("PRIMARY_RANGE_LOW"), 3);
        Assert.Equal(1112.0, (double)Value("PRIMARY_RANGE_HIGH"), 3);
        Assert.Equal(-328.0, (double)Value("PRIMARY_SENSOR_LOW_LIMIT"), 3);
        Assert.Equal(1562.0, (double)Value("PRIMARY_SENSOR_HIGH_LIMIT"), 3);
    }

    [Fact]
    public void ATagOrDescriptorChangeIsCopiedToItsPartnerChoppedToItsLength()
    {
        Put("TAG", "TT-102");
        Assert.Equal("TT-102", Value("&&private_PM&&TagName"));

        Put("&&private_PM&&Descriptor", "coolant return line 3");
        // The descriptor is upper-cased and cut to its first 16 characters.
        Assert.Equal("COOLANT RETURN L", Value("DESCRIPTOR"));
    }

    [Fact]
    public void VersionAndHardwareItemsBecomeTheDisplayedVersionStrings()
    {
        Device.DeviceValues["HARDW_REV_MINOR"] = 4.0;
        Device.DeviceValues["SOFTW_VER_REV"] = 11.0;
        _window.Call("Upload");
        // The put of "?" only triggers the rule, which overwrites Version with the formatted
        // string.
        Put("Version", "?");

        Assert.Equal("01.04", Value("HARDWARE_REVISION"));
        Assert.Equal("01.02.11", Value("SOFTWARE_REVISION"));
        Assert.Equal("01.00.00", Value("Version"));
    }

    [Fact]
    public void AUserLevelChangeSetsUserLevel()
    {
        Put("&&private&&UserLevel", (double)SV4USER.SV4_MAINTENANCE);
        Assert.Equal(SV4USER.SV4_MAINTENANCE, View.UserLevel);
    }

    [Fact]
    public void AWriteProtectionChangeIsCachedForIsWriteProtcted()
    {
        Put("WRITE_PROTECTION_SOFTWARE", 1.0);
        Assert.True(View.IsWriteProtcted);
        Put("WRITE_PROTECTION_SOFTWARE", 0.0);
        Assert.False(View.IsWriteProtcted);
    }

    [Fact]
    public void AnUpdatePeriodChangeIsConvertedForTheDevice()
    {
        Put("MAX_UPDATE_PERIOD_OBJ_DIS", 30.0); // s -> 1/32000 s
        // 30 s × 32000 = 960000 ticks.
        Assert.Equal(960000.0, Value("MAX_UPDATE_PERIOD_OBJ"));
    }

    [Fact]
    public void PrepareToReleaseDisposesTheView()
    {
        // The communication-release flag by itself keeps the view, so FetchStartAlwaysView still
        // returns it.
        Put("&&private&&PreparetoReleaseComm", true); // read only with the release flag
        Assert.Same(View, _window.Frame.FetchStartAlwaysView());

        Put("&&private&&PreparetoRelease", true);
        Assert.Null(_window.Frame.FetchStartAlwaysView());
        Put("SENSORTYPE1", 137.0);
        // Once the view is disposed, the sensor-type rule no longer runs, and the low limit keeps
        // -200 instead of becoming -270.
        Assert.Equal(-200.0, Value("PRIMARY_SENSOR_LOW_LIMIT"));
    }

    #endregion

    #region record responses

    [Fact]
    public void ABusyResponseIsRetriedThenTheUserIsAskedAndRetryRetries()
    {
        Device.ResponseCodes["HART_COMMAND_015_Read"] = 32;
        Device.DeviceValues["PRIMARY_DAMP"] = 7.0;
        // The scripted answer clears the busy code when the user is asked, so the retry that Retry
        // triggers succeeds and the damping value of 7 is read.
        Answer(DialogResult.Retry, () => Device.ResponseCodes["HART_COMMAND_015_Read"] = 0);

        _window.Call("Upload");

        Assert.Equal(new[] { View.LoadResString("DTM_MAXRETRY_COUNT_EXCEEDED") }, _asked);
        Assert.Equal(7.0, Value("PRIMARY_DAMP"));
    }

    [Fact]
    public void ADelayedResponseIsRetriedUntilTheDeviceAnswersAndTheNextOneIsPolledTheConfiguredRetryCountAgain()
    {
        HostWindow window = DelayedResponseWindow();
        DeviceData device = window.Frame.Device;
        // The first download sets 33 and then queues 34 and 0, so the wait ends on its own without
        // asking the user. The write of 5 proves that path.
        const string record = "HART_COMMAND_034_Write"; // in the middle of DOWNLOAD
        device.ResponseCodes[record] = 33;
        device.LaterResponseCodes[record] = new Queue<int>(new[] { 34, 0 });
        Put("PRIMARY_DAMP", 5.0, window);
        window.Call("Download");
        Assert.Equal(5.0, device.DeviceValues["PRIMARY_DAMP"]);

        bool progressShown = false;
        int left = 0;
        device.ResponseCodes[record] = 33;
        // The initial 33 and nine queued 33s together exceed the three configured polls, so the
        // user is asked while the queue still holds codes.
        device.LaterResponseCodes[record] = new Queue<int>(Enumerable.Repeat(33, 9));
        Answer(DialogResult.Retry, () =>
        {
            progressShown = WaitFor(ProgressShown);
            // Four codes had been taken from the nine when the user was asked, which leaves five.
            left = device.LaterResponseCodes[record].Count;
            device.LaterResponseCodes[record].Clear();
            device.ResponseCodes[record] = 0;
        });
        Put("PRIMARY_DAMP", 7.0, window);
        window.Call("Download");

        Assert.Equal(7.0, device.DeviceValues["PRIMARY_DAMP"]);
        Assert.Equal(new[] { View.LoadResString("DTM_DRM_MAX_RETRY_COUNT_FOR_DRM_REACHED_RETRY") }, _asked);
        Assert.Equal(5, left); // asked at the fourth 33, after the three polls configured
        Assert.True(progressShown);
        // The polling goes on in the background after Download returns, so the test waits for the
        // progress form to close and the dynamic sequence to drain.
        Assert.True(WaitFor(() => !ProgressShown() && DynamicSequence(window).Count == 0));
    }

    [Fact]
    public void AnErrorResponseShowsItsMessageText()
    {
        Device.ResponseCodes["HART_COMMAND_035_Write"] = 3;
        Answer(DialogResult.OK);

        _window.Call("Download");

        Assert.Equal(new[] { "The value is too large." }, _asked);
    }

    [Fact]
    public void TheNeighbourCountReadSetsItsFlagAndRaisesItsEvent()
    {
        bool read = false;
        View.OnNeighborCount1Read += (sender, e) => read = true;
        Device.DeviceValues["NeighbourCount"] = 4.0;

        View.StartSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_1", false);

        // The flag is reached through the interface, which the view implements explicitly.
        Assert.True(((IAlwaysView)View).IsCmd7801Responded);
        Assert.True(read);
        Assert.Equal(4.0, Value("NeighbourCount"));

        Device.ResponseCodes["HART_COMMAND_780_READ_1"] = 32;
        Answer(DialogResult.Cancel);
        View.StartSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_1", false);
        // After a busy response that the user cancels, the flag is reset to false.
        Assert.False(((IAlwaysView)View).IsCmd7801Responded);
    }

    #endregion

    #region the frame's callbacks

    [Fact]
    public void DeviceStatusGivesTheTextsOfTheSetDiagnosisBits()
    {
        _window.Call("Device status");
        // The result is normalised to CRLF before the compare. Default data sets no diagnosis bit,
        // so the status reads Stable with no alarm lines.
        Assert.Equal("GetOnlineDeviceStatus: True\r\nStable\r\n", _window.Result.Replace(Environment.NewLine, "\r\n"));

        HostWindow window = Window(data =>
        {
            data.Items["SENSOR1_DIAGNOSIS_B"].Value = 1.0; // bit 0
            data.Items["ELEC_DIAGNOSIS_A"].Value = 1.0; // bit 8
        });
        window.Call("Device status");
        Assert.Equal(new[] { "GetOnlineDeviceStatus: True", "Instable", "Sensor break: Alarm detetced in Sensor break", "Supply voltage too low: Alarm detetced in Supply voltage too low" },
            window.Result.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void VerifyDatasetPassesInRangeValuesAndFailsAValueOutOfItsRange()
    {
        _window.Call("Verify dataset");
        Assert.StartsWith("VerifyDataset: True", _window.Result);

        // The drift limit is moved outside its range so that verification fails.
        Put("DriftLimit", -1.0);
        _window.Call("Verify dataset");
        Assert.StartsWith("VerifyDataset: False", _window.Result);
    }

    [Fact]
    public void CompareAfterFetchTellsIdenticalOrNamesTheItemThatDiffersFromTheDevice()
    {
        _window.Call("Fetch for comparison");
        // Fetching records the values held at fetch time, and Compare checks the current items
        // against them.
        Assert.Contains("FINAL_ASSEMBLY_NUMBER = 4711", _window.Result);
        _window.Call("Compare");
        Assert.Contains("DatasetIdenticalFlag", _window.Result);

        Put("FINAL_ASSEMBLY_NUMBER", 4712.0);
        _window.Call("Compare");
        Assert.Contains("DatasetNotIdenticalFlag", _window.Result);
        Assert.Contains("FINAL_ASSEMBLY_NUMBER: values mismatch", _window.Result);

        // the items the callbacks registered for a moment stay registered for the rules
        Put("SENSORTYPE1", 137.0);
        // The rule still applies -270, which proves that the comparison did not unregister items
        // the rules depend on.
        Assert.Equal(-270.0, Value("PRIMARY_SENSOR_LOW_LIMIT"));
    }

    [Fact]
    public void CompareNamesEveryDifferenceOfAFixpointTableAndSevenItems()
    {
        _window.Call("Fetch for comparison");
        string[] changed = Enumerable.Range(0, 32).Select(i => "FIXPOINT_TABLE2_VALUE" + i + "_x")
            .Concat(new[] { "DEVICE_ID", "FINAL_ASSEMBLY_NUMBER", "Drift_limit_2", "DriftTimeLimit", "PRIMARY_DAMP", "PRIMARY_WARNING_HIGH_LIMIT", "PRIMARY_RANGE_UNITS" }).ToArray();
        foreach (string item in changed)
            Put(item, (double)Value(item) + 1);

        _window.Call("Compare");

        string[] lines = _window.Result.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal("DatasetNotIdenticalFlag", lines[1]);
        // lines[0] is the call's header and the lines after the flag read "NAME: text". The names
        // are sorted on both sides, so the report order does not matter.
        Assert.Equal(changed.OrderBy(n => n), lines.Skip(2).Select(l => l.Split(':')[0]).OrderBy(n => n));
    }

    [Fact]
    public void FetchForSingleDataAccessPutsEveryItemInItsOwnSlotForEveryAccessType()
    {
        // Only the frame's item is changed, so the configuration access types, which show the
        // device's value, still report 3.
        Put("SENSORTYPE1", 11.0); // the device still holds 3
        foreach (SingleDataAccessType type in Enum.GetValues(typeof(SingleDataAccessType)))
        {
            _window.Call("Fetch " + type);
            string[] lines = _window.Result.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal("FetchDatasetforSingleDataAccess " + type + ": True", lines[0]);
            // Each access type must list 347 distinct item names, one slot for each item with no
            // duplicates.
            Assert.Equal(347, lines.Skip(1).Select(l => l.Split('=')[0]).Distinct().Count());
            bool configuration = type == SingleDataAccessType.ReadConfiguration || type == SingleDataAccessType.WriteConfiguration;
            Assert.Equal(configuration ? "SENSORTYPE1 = 3" : "SENSORTYPE1 = 11", lines[1]);
        }
    }

    [Fact]
    public void VerifyAndUpdateWritesTheItemsBackAndReportsAFailingItem()
    {
        _window.Call("Fetch " + SingleDataAccessType.WriteToDevice);
        _window.Call("Verify and update");
        Assert.StartsWith("VerifyDatasetandUpdateforSingleDataAccess: True", _window.Result);

        // The window is built from data changed before loading, so the out-of-range damping
        // reaches the fetch without going through Put's check.
        HostWindow window = Window(data => data.Items["PRIMARY_DAMP"].Value = 150.0); // beyond its 100
        window.Call("Fetch " + SingleDataAccessType.WriteToDevice);
        window.Call("Verify and update");
        Assert.Equal(new[] { "VerifyDatasetandUpdateforSingleDataAccess: False", "PRIMARY_DAMP: Value not valid for 'PRIMARY_DAMP'" },
            window.Result.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
    }

    #endregion

    #region error paths

    [Fact]
    public void CancelAtTheBusyRetryLimitAbortsTheSequence()
    {
        Device.ResponseCodes["HART_COMMAND_015_Read"] = 32;
        // If the upload had gone on after the cancel, the later record would have read 11. The
        // unchanged 3 proves that the sequence stopped.
        Device.DeviceValues["SENSORTYPE1"] = 11.0; // read by a later record of the upload
        Answer(DialogResult.Cancel);

        _window.Call("Upload");

        Assert.Single(_asked);
        Assert.Equal(3.0, Value("SENSORTYPE1"));
    }

    [Fact]
    public void CancelAtTheDelayedResponseRetryLimitEndsTheWaitWithoutTheWrite()
    {
        HostWindow window = DelayedResponseWindow();
        window.Frame.Device.ResponseCodes["HART_COMMAND_051_Write"] = 34;
        Answer(DialogResult.Cancel);
        Put("CFG_QV_SELECT", 1.0, window);

        window.Call("Download");

        Assert.True(WaitFor(() => _asked.Count == 1 && !ProgressShown() && DynamicSequence(window).Count == 0));
        // The write is never done, so the device keeps its value of 3.
        Assert.Equal(3.0, window.Frame.Device.DeviceValues["CFG_QV_SELECT"]);
    }

    [Theory]
    [InlineData(5, null)] // too few data bytes: traced only
    [InlineData(7, "The device is write protected.")]
    public void OnlyTheUserErrorResponsesShowAMessage(int response, string text)
    {
        Device.ResponseCodes["HART_COMMAND_035_Write"] = response;
        Answer(DialogResult.OK);

        _window.Call("Download");

        // With a null text, no dialog may be asked at all.
        Assert.Equal(text == null ? new string[0] : new[] { text }, _asked);
    }

    #endregion

    /// <summary>
    /// A window whose DTM reads DelayResponse.xml from its own help folder: three polls before it
    /// asks the user (20 ms apart where the DTM polls on its own).
    /// </summary>
    HostWindow DelayedResponseWindow()
    {
        // DelayResponse.xml is written under the test's base directory, and the help file path is
        // pointed into that folder, so the view reads three polls and a 20 ms timeout from it.
        string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DelayTest");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "DelayResponse.xml"),
            "<DelayResponse><RetryCount value=\"3\" /><Timeout value=\"20\" /></DelayResponse>");
        return Window(data => data.General["HelpFile"] = @"DelayTest\DTM.chm");
    }

    static List<string> DynamicSequence(HostWindow window)
    {
        List<string> records;
        // The records still queued in the dynamic sequence; an empty list means background polling
        // is over.
        window.Frame.Manager.GetISequenceInstance.GetAllRecordsOfSequence("DynamicSequence", out records);
        return records;
    }
}
