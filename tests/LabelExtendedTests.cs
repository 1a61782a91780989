/*
 * Tests LabelExtended against a FrameHost and an AlwaysView, without a host window. Bind sets the
 * item and precision and registers the label with the frame's manager. FromDevice stores a device
 * value and runs the frame's UPLOAD so the bound label updates, and Caption is read back. Dispose
 * unregisters before disposing so the manager no longer calls into the disposed label.
 */
using System;
using System.Drawing;
using DorraVio;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;
using Xunit;

/// <summary>LabelExtended bound to an item of the frame stand-in, with the always view as its parent.</summary>
public sealed class LabelExtendedTests : IDisposable
{
    readonly FrameHost _frame = new FrameHost(DeviceData.Load());
    readonly AlwaysView _view = new AlwaysView();
    readonly LabelExtended _label = new LabelExtended();

    public LabelExtendedTests()
    {
        // Start ties the frame to the view; registering a label needs both.
        _frame.Start(_view);
    }

    public void Dispose()
    {
        ((IRegUnregister)_label).UnRegister();
        _label.Dispose();
    }

    LabelExtended Bind(string item, int precision = 0)
    {
        _label.ObjectNameLabel = item;
        _label.SetPrecision = precision;
        // Register reports an unknown item as a code rather than an exception, so the OK check
        // catches a bad binding here.
        Assert.Equal(GeneralCodes.OK, ((IRegUnregister)_label).Register(_frame.Manager, _view));
        return _label;
    }

    /// <summary>The device holds the value, and the frame reads it (the upload).</summary>
    void FromDevice(string item, object value)
    {
        _frame.Device.DeviceValues[item] = value;
        Assert.True(_frame.NormalSequenceRequest("1", "UPLOAD"));
    }

    [Fact]
    public void ShowsAnEnumValueAsItsText()
    {
        Bind("SENSORTYPE1");
        FromDevice("SENSORTYPE1", 137.0);
        Assert.Equal("Thermocouple type K", _label.Caption);
    }

    [Fact]
    public void ShowsAFloatWithItsPrecisionAndNaNAsDashes()
    {
        Bind("PRIMARY_RANGE_HIGH", 2);
        FromDevice("PRIMARY_RANGE_HIGH", 12.345);
        // Precision 2 shows 12.345 as "12.35".
        Assert.Equal("12.35", _label.Caption);

        FromDevice("PRIMARY_RANGE_HIGH", double.NaN);
        // NaN is shown as "-/-" rather than as a number.
        Assert.Equal("-/-", _label.Caption);
    }

    [Fact]
    public void IsDisabledWhileTheFrameLocksTheDtm()
    {
        Bind("TAG");
        // A put to the lock item disables the label, and clearing it enables the label again.
        _view.DTGItems.PutItemValue("&&private_Fdt&&Locked", true);
        Assert.False(_label.Enabled);
        _view.DTGItems.PutItemValue("&&private_Fdt&&Locked", false);
        Assert.True(_label.Enabled);
    }

    [Fact]
    public void ALabelWithATextIdButNoItemShowsItsText()
    {
        // With only a text id and no item name, registering still succeeds and the caption is that
        // id's resource text.
        _label.LabelTextID = "DTM_MAXRETRY_COUNT_EXCEEDED";
        Assert.Equal(GeneralCodes.OK, ((IRegUnregister)_label).Register(_frame.Manager, _view));
        Assert.Equal(_view.LoadResString("DTM_MAXRETRY_COUNT_EXCEEDED"), _label.Caption);
    }

    [Fact]
    public void AFailureWhileRegisteringReachesTheCallerAsItself()
    {
        _label.ObjectNameLabel = "TAG";
        _label.ToolTipTextID = "DTM_Tooltip_Tag";
        // The resource throws when the tooltip text is fetched; Register must let that same
        // exception out, not wrap it or turn it into a code.
        Assert.Throws<InvalidOperationException>(() => ((IRegUnregister)_label).Register(_frame.Manager, new FailingResource()));
    }

    [Fact]
    public void AnUnknownItemFailsToRegister()
    {
        _label.ObjectNameLabel = "NO_SUCH_ITEM";
        Assert.NotEqual(GeneralCodes.OK, ((IRegUnregister)_label).Register(_frame.Manager, _view));
    }

    /// <summary>
    /// Text lookups always throw with the id as message; every other member does nothing.
    /// </summary>
    sealed class FailingResource : IResource
    {
        public string GetTextFromResource(string resourceId) { throw new InvalidOperationException(resourceId); }
        public Icon GetIconFromResource(string resourceId) { return null; }
        public Image GetImageFromResource(string resourceId) { return null; }
        public bool IsLaunchedfromMDI { set { } }
        public void PerformAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo) { }
        public void UpdateParameterDataState(string objectName, DataState parameterState) { }
        public void IsLaunchedFromEasySetUp() { }
        public void NextClickedinEasySetup(ref int nextControlIndex, ref bool isLastControl, ref bool isError) { }
    }
}
