// Stand-in for the FDT frame that hosts the DTM: it owns the applet item manager over the device
// stand-in, starts the DTM's start-always view, connects, opens the DTM's controls through
// IDtmActiveXControl.Init and closes them again.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Jigfdt.Fdt100;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class FrameHost : IDtm, IFDTManagerCallback, IExposed, IUserActionLog, IConnectingHost
    {
        readonly Dictionary<string, IView> _controls = new Dictionary<string, IView>();
        IDTMStartAlwaysCallback _alwaysView;

        public FrameHost(DeviceData data)
        {
            Manager = new AppletItemManager(data) { Host = this };
            Manager.Changed += item =>
            {
                Action<string, string, string> requested = ControlRequested;
                if (requested != null && string.Equals(item.Name, "&&private_FDT&&FDT_Operation", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(item.Value as string))
                    requested((string)item.Value, Manager.Find("&&private_FDT&&ActiveX_Viewname").Value as string, Manager.Find("&&private_FDT&&FDT_InvokeId").Value as string);
            };
        }

        public AppletItemManager Manager { get; private set; }

        public DeviceData Device { get { return Manager.Data; } }

        /// <summary>Raised when a control asks to be closed (CloseActivex), with its invoke id.</summary>
        public event EventHandler<string> ControlClosed;

        /// <summary>
        /// Raised when a control asks the frame for an operation (it writes &amp;&amp;private_FDT&amp;&amp;FDT_Operation,
        /// after the invoke id and the view name): the operation, the view's name and the invoke id.
        /// </summary>
        public event Action<string, string, string> ControlRequested;

        /// <summary>
        /// Initializes the start-always view with this frame, registers it as a view and tells it the
        /// frame's language (&amp;&amp;private&amp;&amp;CountryCode) and user role (&amp;&amp;private&amp;&amp;UserLevel).
        /// </summary>
        public bool Start(IDTMStartAlwaysCallback alwaysView)
        {
            _alwaysView = alwaysView;
            bool started = alwaysView.Initialize(this) && Manager.fncRegisterView((IView)alwaysView) == GeneralCodes.OK;
            AppletItem countryCode = Manager.Find("&&private&&CountryCode");
            Manager.Set(countryCode, countryCode.Value);
            AppletItem userLevel = Manager.Find("&&private&&UserLevel");
            Manager.Set(userLevel, userLevel.Value);
            return started;
        }

        /// <summary>Connects: the frame's connect items go to the connected state.</summary>
        public bool Connect()
        {
            return Manager.Put(Manager.Find("&&Menu_State&&Connect"), 2, 0) == GeneralCodes.OK
                & Manager.Put(Manager.Find("&&private&&Connect"), (int)ConnectState.Connected, 0) == GeneralCodes.OK;
        }

        /// <summary>Opens a control the way the frame does.</summary>
        public bool Open(IDtmActiveXControl control, string invokeId, string functionCall)
        {
            return control.Init(invokeId, functionCall, this);
        }

        /// <summary>Closes the control opened with the invoke id: it prepares to be released, then goes.</summary>
        public bool Close(string invokeId)
        {
            IView control;
            lock (_controls)
                if (invokeId == null || !_controls.TryGetValue(invokeId, out control) || !_controls.Remove(invokeId))
                    return false;
            var activeX = control as IDtmActiveXControl;
            if (activeX != null)
                activeX.PrepareToRelease();
            EventHandler<string> closed = ControlClosed;
            if (closed != null)
                closed(this, invokeId);
            return true;
        }

        #region IFDTManagerCallback

        public IDTMStartAlwaysCallback FetchStartAlwaysView() { return _alwaysView; }

        public IAppletItemManager FetchAppletItemmanager() { return Manager; }

        public bool InvokeSVAppletRegisterView(ref IView view, string invokeId, string functionCall)
        {
            if (Manager.fncRegisterView(view) != GeneralCodes.OK)
                return false;
            lock (_controls)
                _controls[invokeId ?? string.Empty] = view;
            return true;
        }

        /// <summary>Runs the requested sequence.</summary>
        public bool NormalSequenceRequest(string requestId, string sequenceName)
        {
            return Manager.Sequences.Start(sequenceName, false) == GeneralCodes.OK;
        }

        public void OnItemListChanged(ItemListtype type)
        {
            Trace.WriteLine("item list changed: " + type);
        }

        public void ReleaseStartAlwaysViewRef() { _alwaysView = null; }

        public void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
            Log(parameterName, changedFrom + " -> " + changedTo);
        }

        #endregion

        public IUserActionLog GetUserActionLog() { return this; }

        public void Log(string action, string detail)
        {
            Trace.WriteLine("user action: " + action + " " + detail);
        }
    }
}
