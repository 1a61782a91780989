/*
 * Opens the network settings page through the host's NetworkSettings call and works its controls
 * as a user would. Pages finds controls by name and raises their protected event methods, because
 * setting Text does not run the leave or click handlers. Values are checked on the frame's manager
 * items and, after a download, on the device. PutRecorder is placed between the page and its
 * manager by replacing the page's private field, so it can record the join mode values written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Host;
using Jigfdt.Fdt100;
using Xunit;

/// <summary>Finds a page's controls by name and does to them what the user does.</summary>
static class Pages
{
    public static T Find<T>(Control page, string name) where T : Control
    {
        return (T)page.Controls.Find(name, true).Single();
    }

    /// <summary>Raises the control's event the way the user's action does (OnLeave, OnMouseClick...).</summary>
    public static void Raise(Control control, string method, EventArgs e)
    {
        // The method is looked up by name and the exact type of e, so MouseEventArgs selects
        // OnMouseClick(MouseEventArgs); a wrong name makes the call fail.
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
            .Invoke(control, new object[] { e });
    }

    /// <summary>Types the text into the field and leaves it.</summary>
    public static void Enter(DTGLabelTextUnit field, string text)
    {
        field.Text = text;
        // The page writes a field's item when focus leaves it, so OnLeave follows the text.
        Raise(field, "OnLeave", EventArgs.Empty);
    }
}

/// <summary>The network settings (Network with its join key) opened by the host example as the frame does.</summary>
public sealed class NetworkTests : IDisposable
{
    readonly HostWindow _window = new HostWindow(DeviceData.Load());
    readonly Control _page;

    public NetworkTests()
    {
        _window.Show();
        _window.Call("NetworkSettings");
        // The page is the first control of the first view the call opened.
        _page = _window.Views[0].Controls[0];
    }

    public void Dispose()
    {
        _window.Dispose();
    }

    AppletItemManager Manager { get { return _window.Frame.Manager; } }

    object Item(string name)
    {
        return Manager.Find(name).Value;
    }

    [Fact]
    public void TheNetworkIdIsWrittenUpperCasedOnLeavingTheField()
    {
        // The entry is upper-cased as it is written: "ab12" becomes "AB12".
        Pages.Enter(Pages.Find<DTGLabelTextUnit>(_page, "dtgNetworkID"), "ab12");

        Assert.Equal("AB12", Item("Network_Id"));
    }

    [Fact]
    public void EachJoinModeButtonWritesJoinModeAndADeviceChangeChecksTheMatchingButton()
    {
        RadioButton[] buttons = new[] { "rbtnDontJoin", "rbtnJoin", "rbtnAttemptToJoin" }.Select(n => Pages.Find<RadioButton>(_page, n)).ToArray();
        // Modes follow button order: rbtnDontJoin 0, rbtnJoin 1, rbtnAttemptToJoin 2.
        for (int mode = 0; mode < 3; mode++)
        {
            buttons[mode].Checked = true;
            Assert.Equal((double)mode, Item("Join_Mode"));
        }

        // A device change reaches the page through the upload, which checks only the button for
        // the mode read.
        _window.Frame.Device.DeviceValues["Join_Mode"] = 1.0;
        _window.Frame.NormalSequenceRequest("1", "NETWORKSETTINGS_UPLOAD");

        Assert.Equal(new[] { false, true, false }, buttons.Select(b => b.Checked));
    }

    /// <summary>Passes the page's calls on to the manager and keeps the values it puts with fncPutUIntValueEx.</summary>
    sealed class PutRecorder : RealProxy
    {
        readonly IAppletItemManager _manager;
        public readonly List<uint> Puts = new List<uint>();

        /// <summary>
        /// The proxy poses as IAppletItemManager and forwards every call to the real manager.
        /// </summary>
        public PutRecorder(IAppletItemManager manager) : base(typeof(IAppletItemManager)) { _manager = manager; }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            object[] args = call.Args;
            // Only fncPutUIntValueEx is recorded, by its second argument, the value written.
            if (call.MethodName == "fncPutUIntValueEx")
                Puts.Add((uint)args[1]);
            // Runs on the real manager with the same argument array, so any ref or out values it
            // sets go back to the caller through the ReturnMessage.
            object result = call.MethodBase.Invoke(_manager, args);
            return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
        }
    }

    [Fact]
    public void ChoosingAnotherJoinModeWritesOnlyTheNewMode()
    {
        // The field is private, so reflection swaps in the proxy, and the page's later puts pass
        // through the recorder.
        FieldInfo field = typeof(PRISATIA.Src.Network.Network).GetField("ObjAppManager", BindingFlags.NonPublic | BindingFlags.Instance);
        var recorder = new PutRecorder(Manager);
        field.SetValue(_page, recorder.GetTransparentProxy());

        Pages.Find<RadioButton>(_page, "rbtnJoin").Checked = true;
        Pages.Find<RadioButton>(_page, "rbtnDontJoin").Checked = true;

        // Two button changes give exactly two puts, 1 then 0, so the button being unchecked writes
        // nothing.
        Assert.Equal(new uint[] { 1, 0 }, recorder.Puts);
    }

    [Fact]
    public void NetworkSettingsDownloadWritesTheNetworkIdTheJoinKeyAndTheJoinModeToTheDevice()
    {
        Pages.Enter(Pages.Find<DTGLabelTextUnit>(_page, "dtgNetworkID"), "c3d4");
        Pages.Find<RadioButton>(_page, "rbtnJoin").Checked = true;
        // Clicking a masked part switches to the clear fields, so dtgJoinKey3 is visible before it
        // is typed into.
        Pages.Raise(Pages.Find<DTGLabelTextUnit>(_page, "dtgJoinKeyStar1"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Pages.Enter(Pages.Find<DTGLabelTextUnit>(_page, "dtgJoinKey3"), "12345678");

        // The download writes the items to the device, where the join key part typed as hex
        // "12345678" arrives as the double 0x12345678.
        Assert.Equal(GeneralCodes.OK, _window.AlwaysView.StartSequence("NETWORKSETTINGS_DOWNLOAD", false));

        Assert.Equal(new object[] { "C3D4", (double)0x12345678, 1.0 }, new[] { "Network_Id", "Join_Key_3", "Join_Mode" }.Select(n => _window.Frame.Device.DeviceValues[n]));
    }

    [Fact]
    public void PreparetoReleaseClosesTheControlThroughItsInvokeId()
    {
        // Putting true to this item makes the page close its own view through its invoke id.
        Manager.Put(Manager.Find("&&private&&PreparetoRelease"), true, 0);

        Assert.Empty(_window.Views);
    }

    [Fact]
    public void TheJoinKeyPartsShowMaskedOrClearAreWrittenAndShowThePencilOrTheInvalidIcon()
    {
        DTGLabelTextUnit[] clear = Enumerable.Range(1, 4).Select(i => Pages.Find<DTGLabelTextUnit>(_page, "dtgJoinKey" + i)).ToArray();
        DTGLabelTextUnit[] masked = Enumerable.Range(1, 4).Select(i => Pages.Find<DTGLabelTextUnit>(_page, "dtgJoinKeyStar" + i)).ToArray();
        var icon = Pages.Find<PictureBox>(_page, "picIconBox");
        // At first only the masked parts show, with '*' as password char, and no icon.
        Assert.True(masked.All(f => f.Visible && f.PasswordChar == '*') && !clear.Any(f => f.Visible));
        Assert.Null(icon.Image);

        Pages.Raise(masked[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        Assert.True(clear.All(f => f.Visible) && !masked.Any(f => f.Visible));

        string[] keys = { "deadbeef", "22222222", "33333333", "44444444" }; // hex
        for (int i = 0; i < 4; i++)
            Pages.Enter(clear[i], keys[i]);
        // Each part's hex text is written as its number, the field shows it upper-cased, and the
        // changed-by-user icon appears.
        Assert.Equal(new object[] { (double)0xDEADBEEF, (double)0x22222222, (double)0x33333333, (double)0x44444444 }, Enumerable.Range(1, 4).Select(i => Item("Join_Key_" + i)));
        Assert.Equal("DEADBEEF", clear[0].Text);
        Assert.NotNull(icon.Image);
        Assert.Equal("value_is_changed_by_user", ResourceServer.LastIcon);

        // An entry the item refuses wins over the parts changed but not yet sent.
        Pages.Enter(clear[1], "XYZ");
        // Leaving after the refused entry shows the invalid icon, and the item keeps the last
        // accepted value.
        Pages.Raise(clear[1], "OnMouseLeave", EventArgs.Empty);
        Assert.Equal("invalide_value", ResourceServer.LastIcon);
        Assert.Equal((double)0x22222222, Item("Join_Key_2"));
    }

    [Fact]
    public void ACultureChangeRefreshesTheTexts()
    {
        // 1031 switches the page's texts to German, as the expected strings show.
        _window.AlwaysView.DTGItems.PutItemValue("&&private&&CountryCode", 1031);

        Assert.Equal("Beitrittsmodus", Pages.Find<GroupBox>(_page, "grpJoinMode").Text);
        Assert.Equal("Jetzt beitreten", Pages.Find<RadioButton>(_page, "rbtnJoin").Text);
    }

    [Fact]
    public void PrepareToReleaseLetsNoChangeReachThePageOrItsJoinKey()
    {
        // Text is set without leaving the field, so nothing is written.
        Pages.Find<DTGLabelTextUnit>(_page, "dtgJoinKey1").Text = "1";

        Assert.True(((IDtmActiveXControl)_page).PrepareToRelease());
        // After release, neither this upload with Join_Mode 1 nor the put to Join_Key_1 changes
        // the page: the Join button stays unchecked and no icon appears.
        _window.Frame.Device.DeviceValues["Join_Mode"] = 1.0;
        _window.Frame.NormalSequenceRequest("1", "NETWORKSETTINGS_UPLOAD");
        Manager.Put(Manager.Find("Join_Key_1"), 5, 0);

        Assert.False(Pages.Find<RadioButton>(_page, "rbtnJoin").Checked);
        Assert.Null(Pages.Find<PictureBox>(_page, "picIconBox").Image);
    }
}
