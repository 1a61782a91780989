/*
 * Hosts the network settings screen: a network ID field, join key entry and three join mode radio
 * buttons bound to device items through an applet item manager. The host first passes the
 * always-view object through SetAlwaysViewObject, then calls SetAppletItemManagRef, which reads
 * the country code from it, wires the item manager and item collection, registers items and cyclic
 * reads, and loads the current join mode into the radio buttons. Change notifications arrive
 * through NotifyChanged, are moved to the UI thread and update the join mode or close the view on
 * a prepare-to-release item. Radio button clicks write the join mode back (2 attempt, 1 join now,
 * 0 do not join). IView.Destroy runs Cleanup, which unregisters everything.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;
using Microsoft.Win32;
#endregion

namespace PRISATIA.Src.Network
{
    /// <summary>
    /// <para> This Class is GUI for Network screen  </para>
    /// </summary>
    public class Network : UserControl, IContextHelp, IResource, IView
    {
        internal static int IntCountStatus;
        #region Members

        /// <summary>
        /// CyclicJoinModeHandle and CyclicNetworkIdHandle start at -1 and are passed by ref when the cyclic items are
        /// registered.
        /// </summary>
        protected int       CyclicJoinModeHandle = -1;
        protected int       CyclicNetworkIdHandle = -1;
        protected uint      ModeSelection;
        protected int       IhandleNetworkId = -1;
        protected int       IhandleJoinmode;
        /// <summary>
        /// Component name passed to every trace message this control writes.
        /// </summary>
        protected string    StrComponentName = "ABBDTMWITTX300 HART Network Settings - Network";
        protected IAppletItemManager ObjAppManager;
        public string StrAttemptToJoinFinalMsg = string.Empty;
        public string DoNotJoinFinalMsg = string.Empty;
        protected IDictionary<int, string> DictJoinMode = new Dictionary<int, string>();
        protected Dlg ObjDlg ;

        /// <summary>
        /// Invoke ID handed to CloseActivex when a prepare-to-release item turns true.
        /// </summary>
        protected string    StrInvokeID;
        protected IFDTManagerCallback ObjFDTManagerRef;
        /// <summary>
        /// Set by the first full Cleanup pass so that later passes skip the handler and reference
        /// teardown.
        /// </summary>
        protected bool      BlnDisposed;
        protected bool      BlnIsLaunchedfromEasySetup ;
        internal DTGDebuggerHelper ObjDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
        protected  DTGSVItems ObjSvItems;
        protected IAlwaysView ObjAlwaysView;
        protected bool BlnIsConnected = false;
        protected IAppletItemManager ObjclsAppletItemManager;
        /// <summary>
        /// View handle stored by SetAppletItemManagRef; the cyclic registration and unregistration
        /// calls pass it, so it must be set before RegisterCyclicObjects runs.
        /// </summary>
        private int _viewHandle;
        #endregion
        #region keys for Language specific strings

        /// <summary>
        /// To Store Current culture Information
        /// </summary>
        public CultureInfo ObjCurrentCultureinfo;

        #endregion

        #region Controls
        private IContainer components;
        protected TableLayoutPanel tableLayoutPanel4;
        protected GroupBox groupBox2;
        protected TableLayoutPanel tableLayoutPanel5;
        protected GroupBox groupBox3;
        protected Label label1;
        protected PictureBox pictureBox3;
        protected Label label3;
        protected PictureBox pictureBox4;
        protected Label label4;
        protected DTGLabelTextUnit dtgLabelTextUnit1;
        protected DTGLabelTextUnit dtgLabelTextUnit2;
        protected ToolTip toolTip1;
        protected Label lblWarning;
        protected PictureBox pictureBox2;
        protected PictureBox pictureBox1;
        protected Label lblNetworkSettings;
        protected GroupBox grpJoinMode;
        protected RadioButton rbtnDontJoin;
        protected RadioButton rbtnJoin;
        protected RadioButton rbtnAttemptToJoin;
        protected DTGCtrlItemHandler dtgCtrlItemHandler1;
        private Joinkey joinkey1;
        protected DTGLabelTextUnit dtgNetworkID;
        protected internal GroupBox grpNetwork;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameter less constructor
        /// </summary>
        public Network()
        {
            InitializeComponent();
            // ObjAlwaysView has not been assigned yet at construction; SetAppletItemManagRef hands
            // the join key control the view object again once the host has set it.
            joinkey1.SetAlwaysViewObject(this.ObjAlwaysView);
            SetJoinKeysMasked(true);
        } 
        
        /// <summary>
        /// Passes the masking flag to the join key control; the constructor masks the keys and
        /// leaving the network ID field unmasks them.
        /// </summary>
        public void SetJoinKeysMasked(bool blnMasked)
        {
            joinkey1.SetKeysMasked(blnMasked);
        }

        #endregion

        internal DTGSequenceManager ObjSequenceManager;


        #region Registration of Cyclic objects
        /// <summary>
        /// Needs ObjAppManager and _viewHandle, so it is only called from SetAppletItemManagRef
        /// after both are stored; each call fills the matching Cyclic handle through its ref
        /// argument.
        /// </summary>
        internal void RegisterCyclicObjects()
        {
            ObjAppManager.fncRegisterViewAtAppletItem(NetworkSettingsConstants.NETWORK_ID, false, _viewHandle, ref CyclicNetworkIdHandle, 12, 5);
            ObjAppManager.fncRegisterViewAtAppletItem(NetworkSettingsConstants.JOIN_MODE, false, _viewHandle, ref CyclicJoinModeHandle, 11, 5);
        }
        #endregion

        #region UnRegistration of Cyclic objects
        /// <summary>
        /// Called at the start of every Cleanup, so it runs even when Cleanup has already completed
        /// once.
        /// </summary>
        internal void UnRegisterCyclicObjects()
        {
            // CyclicNetworkIdHandle and CyclicJoinModeHandle were passed by ref at registration, and whatever they then
            // hold is what is passed back here.
            ObjAppManager.fncUnRegisterViewAtAppletItem(_viewHandle, CyclicNetworkIdHandle, false);
            ObjAppManager.fncUnRegisterViewAtAppletItem(_viewHandle, CyclicJoinModeHandle, false);

        }
        #endregion

        #region Cleanup
        protected void Cleanup()
        {
            try
            {
                // Unregistration comes before the disposed check, so it is repeated on every call.
                UnRegisterCyclicObjects();
                // A return from inside the try still runs the finally block, but ObjSvItems is
                // null after the first pass, so the finally does nothing more.
                if (BlnDisposed)
                    return;
                if (dtgCtrlItemHandler1 != null) dtgCtrlItemHandler1.UnRegister();
                ObjFDTManagerRef = null;
                if (ObjAlwaysView != null) ObjAlwaysView.OnCultureChanged -= objAlwaysView_OnCultureChanged;
                ObjAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                BlnDisposed = true;
                ObjDlg = null;
            }
            catch (NullReferenceException ex)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Exception:" + ex.Message + ex.StackTrace);
            }
            finally
            {
                // Runs whether or not the try hit a NullReferenceException: both this control and
                // the join key control are removed as views and the item collection is disposed,
                // which releases the registrations made in SetAppletItemManagRef.
                if (ObjSvItems != null)
                {
                    ObjSvItems.AppletItemManager.fncUnRegisterView(this);
                    ObjSvItems.AppletItemManager.fncUnRegisterView(joinkey1);
                    ObjSvItems.Dispose();
                    ObjSvItems = null;
                }
            }
            
        }
        #endregion

        #region  applyresources
        /// <summary>
        /// <para> Apply Resources Functions /// Irrespective of ResID's,  Apply resource will apply property irrespective of Culture (Language Change)  </para>
        /// </summary>
        public virtual void ApplyResources()
        {
            // Without an always-view object no text is loaded and the designer placeholder strings
            // stay on the controls; this overload also relabels the three radio buttons.
            if (ObjAlwaysView != null)
            {
                grpNetwork.Text = ObjAlwaysView.LoadResString("EASYSETUP_NETWORK_SETTINGS");
                grpJoinMode.Text = ObjAlwaysView.LoadResString("DTM_JOINMODE");
                lblNetworkSettings.Text = ObjAlwaysView.LoadResString("EASYSETUP_NETWORK_INFORMATION");
                lblWarning.Text = ObjAlwaysView.LoadResString("EASYSETUP_JOINKEYS_WARNING");
                rbtnAttemptToJoin.Text = ObjAlwaysView.LoadResString("EASYSETUP_ATTEMPT_TO_JOIN");
                rbtnJoin.Text = ObjAlwaysView.LoadResString("ENM_JOINMODE_JOINNOW");
                rbtnDontJoin.Text = ObjAlwaysView.LoadResString("EASYSETUP_DONOT_JOIN");
                grpJoinMode.Text = ObjAlwaysView.LoadResString("DTM_JOINMODE");
            }
        }

        /// <summary>
        /// <para> Apply Resources Functions /// Irrespective of ResID's,  Apply resource will apply property irrespective of Culture (Language Change)  </para>
        /// </summary>
        internal void ApplyResources(IAlwaysView objAlwaysView)
        {
            // Uses the given view object instead of the stored one and sets only the group, label
            // and warning captions, leaving the radio button texts unchanged.
            if (objAlwaysView != null)
            {
                grpNetwork.Text = objAlwaysView.LoadResString("EASYSETUP_NETWORK_SETTINGS");
                lblNetworkSettings.Text = objAlwaysView.LoadResString("EASYSETUP_NETWORK_INFORMATION");
                grpJoinMode.Text = objAlwaysView.LoadResString("DTM_JOINMODE");
                lblWarning.Text = objAlwaysView.LoadResString("EASYSETUP_JOINKEYS_WARNING");
            }
        }
        #endregion
        
        #region  SetAlwaysViewObject
        /// <summary>
        /// <para> In Invoke View AlwaysViewObject is passed using this funciton </para>
        /// </summary>
        /// <param name="objAlwysView">As the name says</param>
        public void SetAlwaysViewObject(IAlwaysView objAlwysView)
        {
            // Must be called before SetAppletItemManagRef, which reads the country code from this
            // object.
            ObjAlwaysView = objAlwysView;
        }
        #endregion

        #region Register/Unregister

        /// <summary>
        /// For internal registration
        /// </summary>
        /// <param name="type"></param>
        [ComVisible(false)]
        [ComRegisterFunction]
        static void RegisterFunction(Type type)
        {
            // COM registration hook: under the class's CLSID key it adds the Control, category,
            // MiscStatus, TypeLib and Version subkeys.
            try
            {
                //Private subkey that isn't part of Windows Forms requirements.
                RegistryKey root = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"CLSID\" + type.GUID.ToString("B"), true);
                // root is null when the CLSID key does not exist, and in that case nothing is
                // written.
                if (root != null)
                {
                    root.CreateSubKey("Control");
                    root.CreateSubKey(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                    RegistryKey miscStatusKey = root.CreateSubKey("MiscStatus");
                    if (miscStatusKey != null) miscStatusKey.SetValue("", "131457");
                    RegistryKey typeLibKey = root.CreateSubKey("TypeLib");
                    if (typeLibKey != null)
                        typeLibKey.SetValue("", Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                }
                CultureInfo ci = CultureInfo.InvariantCulture;
                Version ver = type.Assembly.GetName().Version;
                if (root != null)
                {
                    RegistryKey versionKey = root.CreateSubKey("Version");
                    if (versionKey != null) versionKey.SetValue("", ver.Major.ToString(ci) + "." + ver.Minor.ToString(ci));
                    root.Close();
                }
            }
            catch (SecurityException)
            {
                //Failed because the current user doesn't have rights to write to the HKEY_CLASSES_ROOT tree.
            }
        }


        /// <summary>
        /// For Internal registration
        /// </summary>
        /// <param name="type"></param>
        [ComVisible(false)]
        [ComUnregisterFunction]
        static void Unregisterfunction(Type type)
        {
            try
            {
                // DeleteSubKeyTree throws ArgumentException when the CLSID key is absent; that
                // case is ignored, so unregistering twice causes no error.
                try
                {
                    Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + type.GUID.ToString("B"));
                }
                catch (ArgumentException)
                {
                }
            }
            catch (SecurityException)
            {
                //Failed because the current user doesn't have rights to write to the HKEY_CLASSES_ROOT tree.
            }
        }
        #endregion

        #region "IView Interface functions"  
        /// <summary>
        /// <para> Destroy the View(Called by FDT)</para>
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Destroy()
        {
            // Cleanup does the unregistering; the host always receives OK.
            Cleanup();
            return ViewResult.VIEWRESULT_OK;
                }

        /// <summary>
        ///  <para> Hide the View </para>
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Hide()
        {
            // Hiding needs no work here; the view is left as it is.
            return ViewResult.VIEWRESULT_OK;
        }

        /// <summary>
        /// <para>For Calling another thread to avoid lagging, which will be time consuming </para>
        /// </summary>
        /// <param name="lAppletItemHandle">As the name says</param>
        /// <param name="bShadowValue">As the name says</param>
        /// <param name="lStateInfo">As the name says</param>
        /// <param name="lUserlong">As the name says</param>
        /// <returns>ViewResult</returns>
        public virtual ViewResult NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            try
            {
                // The host may call from a non-UI thread; BeginInvoke queues HandleNotifyChange on
                // the control's thread and returns without waiting.
                if (InvokeRequired)
                {
                    MethodInvoker method = () =>
                    {
                        HandleNotifyChange(lAppletItemHandle, lStateInfo, lUserlong, bShadowValue);
                    };
                    BeginInvoke(method);
                }
                else
                {
                    HandleNotifyChange(lAppletItemHandle, lStateInfo, lUserlong, bShadowValue);
                }
            }
            catch (Exception)
            {
            }
            // The host gets OK in every case, even when handling fails or is still queued, because
            // the result of HandleNotifyChange is discarded.
            return ViewResult.VIEWRESULT_OK;
        }

        /// <summary>
        /// <para> For registration of different Applet Item available in frame of reference at Invoke of view </para>
        /// </summary>
        /// <param name="lAppletItemHandle">As the name says</param>
        /// <param name="lStateInfo">As the name says</param>
        /// <param name="lUserlong">As the name says</param>
        /// <param name="bShadowVal">As the name says</param>
        /// <returns>ViewResult</returns>
        public virtual ViewResult HandleNotifyChange(int lAppletItemHandle, int lStateInfo, int lUserlong, bool bShadowVal)
        {
            try
            {
                // A state info of zero is rejected before any value is read.
                if (lStateInfo == 0)
                    return ViewResult.VIEWRESULT_FAILED;

                uint objValue = 0;
                if (ObjAppManager == null)
                    return ViewResult.VIEWRESULT_FAILED;
                ObjAppManager.GetUIntValueEx(lAppletItemHandle, ref objValue);
                string itemname;
                ObjAppManager.GetItemName(lAppletItemHandle, out itemname);
                // The join mode update comes before the item lookup, so the radio buttons follow
                // the device even when the handle is not in ObjSvItems and the method then returns
                // FAILED.
                if (itemname == NetworkSettingsConstants.JOIN_MODE)
                {
                    UpdateJoinMode(objValue);
                }

                // Only items held by ObjSvItems, such as the prepare-to-release flags, go on to
                // the close check.
                if (ObjSvItems == null) return ViewResult.VIEWRESULT_FAILED;
                DTGSVItem objItem = ObjSvItems.GetItemByHandle(lAppletItemHandle);
                if (objItem == null) return ViewResult.VIEWRESULT_FAILED;
                HandleGUIClose(objItem, objValue);
                return ViewResult.VIEWRESULT_OK;

            }
            catch (NullReferenceException)
            {
                // NullReferenceException here usually means SetAppletItemManagRef has not
                // completed; the dialog instance is fetched if missing and FAILED is returned,
                // while any other exception is reported as OK.
                if (ObjDlg == null) ObjDlg = Dlg.GetInstance;
                return ViewResult.VIEWRESULT_FAILED;
            }
            catch (Exception)
            {
                return ViewResult.VIEWRESULT_OK;
            }
        }

        /// <summary>
        /// <para> For closing the View If required </para>
        /// </summary>
        /// <param name="objItem">As the Name Says</param>
        /// <param name="objValue">As the name says</param>
        private void HandleGUIClose(DTGSVItem objItem, uint objValue)
        {
                // Both prepare-to-release items close the view when their value is nonzero: 1
                // closes it and 0 does nothing. ObjCurrentCultureinfo must already be set by
                // SetAppletItemManagRef.
                switch (objItem.ItemName)
                {
                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                        if (Convert.ToBoolean(objValue, ObjCurrentCultureinfo.NumberFormat))
                            ObjSvItems.CloseActivex(StrInvokeID);
                        break;
                }
        }

        /// <summary>
        /// <para> To Set FDTAppletItem Reference, Which will be used to register Applet Items </para></summary>
        /// <param name="lViewHandle">View handle</param>
        /// <param name="clsAppletItemManager">App manager reference</param>
        /// <returns>ViewResult</returns>
        public virtual ViewResult SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                // Reads the country code from ObjAlwaysView; if SetAlwaysViewObject was not called
                // first, this throws NullReferenceException and the method returns FAILED with
                // nothing registered.
                ObjCurrentCultureinfo = new CultureInfo(ObjAlwaysView.GetCountryCode);

                ObjAppManager = clsAppletItemManager;
                ObjSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
                ObjDlg = Dlg.GetInstance;
                ObjSequenceManager = new DTGSequenceManager(ObjSvItems); 
                // The view handle is stored before RegisterCyclicObjects, which passes it to the
                // manager.
                _viewHandle = lViewHandle;
                // If subscribing is interrupted by a ThreadAbortException, the subscription is
                // retried asynchronously on the UI thread through RegisterEvent.
                try
                {
                    ObjAlwaysView.OnCultureChanged += objAlwaysView_OnCultureChanged;
                }
                catch (System.Threading.ThreadAbortException)
                {
                    BeginInvoke((MethodInvoker)RegisterEvent);
                }
                
                // On failure the method returns early, so the join key view, the applet items and
                // the cyclic reads are not registered and the join mode is not loaded.
                if (!ObjSvItems.RegisterFDTItems())
                {
                    return ViewResult.VIEWRESULT_FAILED;
                }
                // The join key control gets the view object again here, now that it is set, and is
                // registered as a view of its own; Cleanup unregisters it.
                joinkey1.SetAlwaysViewObject(ObjAlwaysView);
                clsAppletItemManager.fncRegisterView(joinkey1);
                
                RegisterAppletItems();
                // Cyclic reads are set up before the initial values are fetched below.
                RegisterCyclicObjects();
                uint objValue = 0;
                clsAppletItemManager.GetItemHandle(NetworkSettingsConstants.NETWORK_ID, out IhandleNetworkId);
                clsAppletItemManager.GetUIntValueEx(IhandleNetworkId, ref objValue);
                // The network ID is only read and traced here; it is not shown by this method.
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Informational, "Network_id on SetAppletitemManageRef:" + Convert.ToString(objValue));
                uint objJoinmodevalue = 0U;
                clsAppletItemManager.GetItemHandle(NetworkSettingsConstants.JOIN_MODE, out IhandleJoinmode);
                // IhandleJoinmode obtained here is the handle the radio button handlers later
                // write to, so clicks before this point have no valid target.
                clsAppletItemManager.GetUIntEx(IhandleJoinmode, ref objJoinmodevalue, false);
                UpdateJoinMode(objJoinmodevalue);

                // Resource loading touches controls, so it is marshalled to the UI thread when
                // needed.
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)ApplyResources);
                }
                else
                {
                    ApplyResources();
                }

                return ViewResult.VIEWRESULT_OK;
            }
            catch (NullReferenceException)
            {
                if (ObjDlg == null) ObjDlg = Dlg.GetInstance;
                return ViewResult.VIEWRESULT_FAILED;
            }
        }

        /// <summary>
        /// Registers the current source item and the two prepare-to-release flags; a failed
        /// registration is only traced and does not stop the remaining ones.
        /// </summary>
        private void RegisterAppletItems()
        {

            if (ObjSvItems.Register(DataTypeId.Unisigned, Constants.PRIVATE_CURRENTSOURCE, false, DTGSVItemType.ReadWrite) == null)
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register PRIV_APPLETITEM_CURRENTSOURCE");
            //For Prepare To Release (Close view when communication is disconnected)
            if (ObjSvItems.Register(DataTypeId.Boolean, "&&private&&PreparetoRelease", false, DTGSVItemType.ReadWrite) == null)
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register PRIV_APPLETITEM_PREPARE_TO_RELEASE");

            if (ObjSvItems.Register(DataTypeId.Boolean, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.ReadWrite) == null)
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register PRIV_APPLETITEM_PREPARE_TO_RELEASE_COMM");

        }

        /// <summary>
        /// <para> To Show the View </para></summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Show()
        {
            // Showing needs no work here; the control is already laid out.
            return ViewResult.VIEWRESULT_OK;
        }

        #endregion

        #region" User Defined"

        #region Registration of events 
        public virtual void RegisterEvent()
        {
            // Fallback subscription queued by SetAppletItemManagRef when its direct subscription
            // was interrupted.
            ObjAlwaysView.OnCultureChanged += objAlwaysView_OnCultureChanged;
        }
        #endregion

        /// <summary>
        /// <para> On culur changed </para>
        /// </summary>
        /// <param name="sender">As the name says</param>
        /// <param name="e">As the name says</param>
        public virtual void objAlwaysView_OnCultureChanged(object sender, CultureArgs e)
        {
            // A culture change reloads all captions, radio button texts included.
            ApplyResources();
        }
        #endregion
        #region "IResource"
        void IResource.NextClickedinEasySetup(ref int nextControlIndex, ref bool isLastControl, ref bool isError)
        {

        }
        string IResource.GetTextFromResource(string resourceId)
        {
            // Without an always-view object, the text, icon and image lookups return null instead
            // of throwing.
            if (ObjAlwaysView == null) return null;
            return ObjAlwaysView.LoadResString(resourceId);
        }
        bool IResource.IsLaunchedfromMDI
        {
            // The value is ignored; this control keeps no MDI state.
            set {  }
        }
        void IResource.PerformAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
            // Forwards the audit entry to the FDT manager reference; Cleanup sets that reference
            // to null.
            ObjFDTManagerRef.ProcessAuditTrailVariableEvent(parameterName, changedFrom, changedTo);
        }
        void IResource.UpdateParameterDataState(string objectName, DataState parameterState)
        {

        }
        Icon IResource.GetIconFromResource(string resourceId)
        {
            if (ObjAlwaysView == null) return null;
            return (Icon)ObjAlwaysView.LoadResIcon(resourceId);
        }
        Image IResource.GetImageFromResource(string resourceId)
        {
            if (ObjAlwaysView == null) return null;
            return (Image)ObjAlwaysView.LoadResImage(resourceId);
        }


        void IResource.IsLaunchedFromEasySetUp()
        {
            // Only sets the flag; the flag cannot be reset here.
            BlnIsLaunchedfromEasySetup = true;
        }
        #endregion

        int IContextHelp.ContextHelpID
        {
            get
            {
                // The same fixed help ID is returned regardless of the screen's state.
                return (int)HelpIdDefine.HID_NetworkSettings;
            }
        }

        /// <summary>
        /// Maps the device join mode onto the radio buttons: 2 checks Attempt to join, 1 checks
        /// Join now and 0 checks Do not join. Any other value leaves the buttons unchanged.
        /// </summary>
        protected void UpdateJoinMode(uint joinmode)
        {
            // The handlers are detached first so that setting Checked from device data is not
            // written back to the device as if the user had clicked.
            UnsubscribeCheckChangeEvent();
            if (joinmode == 2)
            {
                rbtnAttemptToJoin.Checked = true;
                rbtnJoin.Checked = false;
                rbtnDontJoin.Checked = false;
            }
            else if (joinmode == 1)
            {
                rbtnAttemptToJoin.Checked = false;
                rbtnJoin.Checked = true;
                rbtnDontJoin.Checked = false;
            }
            else if (joinmode == 0)
            {
                rbtnAttemptToJoin.Checked = false;
                rbtnJoin.Checked = false;
                rbtnDontJoin.Checked = true;
            }
            // The handlers are reattached once; because each one was removed above, every button
            // keeps exactly one subscription, as set in InitializeComponent.
            SubscribeCheckChangeEvent();
        }
        private void UnsubscribeCheckChangeEvent()
        {
            rbtnAttemptToJoin.CheckedChanged -= RbtnAttemptToJoinCheckedChanged1;
            rbtnJoin.CheckedChanged -= RbtnJoinCheckedChanged1;
            rbtnDontJoin.CheckedChanged -= RbtnDontJoinCheckedChanged1;
        }
        private void SubscribeCheckChangeEvent()
        {
            rbtnAttemptToJoin.CheckedChanged += RbtnAttemptToJoinCheckedChanged1;
            rbtnJoin.CheckedChanged += RbtnJoinCheckedChanged1;
            rbtnDontJoin.CheckedChanged += RbtnDontJoinCheckedChanged1;
        }

        private void DTGNetworkIDLeave(object sender, EventArgs e)
        {
            // On leaving the field its text is upper-cased with the device culture, so "ab12"
            // becomes "AB12"; ObjCurrentCultureinfo is only set by SetAppletItemManagRef.
            dtgNetworkID.Text = dtgNetworkID.Text.ToUpper(ObjCurrentCultureinfo);
            // After the network ID has been edited, the join keys are shown unmasked.
            SetJoinKeysMasked(false);
        }
        /// <summary>
        /// CheckedChanged fires for the button that loses the check and for the one that gains it.
        /// The Checked test limits a switch from Attempt to Join to a single write of 1, made by
        /// the Join handler.
        /// </summary>
        private void RbtnAttemptToJoinCheckedChanged1(object sender, EventArgs e)
        {
            if (rbtnAttemptToJoin.Checked)
                ObjAppManager.fncPutUIntValueEx(IhandleJoinmode, 2);
        }

        private void RbtnJoinCheckedChanged1(object sender, EventArgs e)
        {
            if (rbtnJoin.Checked)
                ObjAppManager.fncPutUIntValueEx(IhandleJoinmode, 1);
        }

        private void RbtnDontJoinCheckedChanged1(object sender, EventArgs e)
        {
            if (rbtnDontJoin.Checked)
                ObjAppManager.fncPutUIntValueEx(IhandleJoinmode, 0);
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; applet item unregistration happens in
            // Cleanup through IView.Destroy.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Attempt to join starts checked until UpdateJoinMode applies the device
        /// value, the network ID field accepts at most 8 characters and its Leave event runs
        /// DTGNetworkIDLeave. The three radio handlers are attached here, which is the subscription
        /// UpdateJoinMode detaches and reattaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Network));
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.groupBox3 = new GroupBox();
            this.label1 = new Label();
            this.pictureBox3 = new PictureBox();
            this.label3 = new Label();
            this.pictureBox4 = new PictureBox();
            this.label4 = new Label();
            this.dtgLabelTextUnit1 = new DTGLabelTextUnit();
            this.dtgLabelTextUnit2 = new DTGLabelTextUnit();
            this.toolTip1 = new ToolTip(this.components);
            this.grpNetwork = new GroupBox();
            this.joinkey1 = new Joinkey();
            this.lblWarning = new Label();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.lblNetworkSettings = new Label();
            this.grpJoinMode = new GroupBox();
            this.rbtnDontJoin = new RadioButton();
            this.rbtnJoin = new RadioButton();
            this.rbtnAttemptToJoin = new RadioButton();
            this.dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
            this.dtgNetworkID = new DTGLabelTextUnit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            ((ISupportInitialize)this.pictureBox4).BeginInit();
            this.grpNetwork.SuspendLayout();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.grpJoinMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.Location = new Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new Size(200, 100);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel5);
            this.groupBox2.Location = new Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(563, 331);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Controls.Add(this.groupBox3, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.dtgLabelTextUnit2, 0, 0);
            this.tableLayoutPanel5.Location = new Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new Size(490, 281);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.pictureBox3);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.pictureBox4);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.dtgLabelTextUnit1);
            this.groupBox3.Location = new Point(0, 140);
            this.groupBox3.Margin = new Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(0);
            this.groupBox3.Size = new Size(445, 141);
            this.groupBox3.TabIndex = 37;
            this.groupBox3.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new Point(81, 108);
            this.label1.Name = "label1";
            this.label1.Size = new Size(360, 50);
            this.label1.TabIndex = 17;
            this.label1.Text = "EASYSETUP_JoinKeys_Warning";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new Point(9, 108);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(67, 55);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 16;
            this.pictureBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(11, 190);
            this.label3.Name = "label3";
            this.label3.Size = new Size(74, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Join key(HEX)";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new Point(8, 21);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(67, 55);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 12;
            this.pictureBox4.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new Point(81, 21);
            this.label4.Name = "label4";
            this.label4.Size = new Size(360, 50);
            this.label4.TabIndex = 11;
            this.label4.Text = "EASYSETUP_NETWORK_Information";
            // 
            // dtgLabelTextUnit1
            // 
            this.dtgLabelTextUnit1.AcceptsReturn = false;
            this.dtgLabelTextUnit1.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit1.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit1.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLabelTextUnit1.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLabelTextUnit1.AutoSize = true;
            this.dtgLabelTextUnit1.BackColorControl = SystemColors.Window;
            this.dtgLabelTextUnit1.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLabelTextUnit1.CaptionLabel = "PRM_NETWORK_ID";
            this.dtgLabelTextUnit1.CaptionUnit = "";
            this.dtgLabelTextUnit1.CharacterCasing = CharacterCasing.Normal;
            this.dtgLabelTextUnit1.CycleTimeText = 0;
            this.dtgLabelTextUnit1.CycleTimeUnit = 0;
            this.dtgLabelTextUnit1.HideSelection = true;
            this.dtgLabelTextUnit1.LabelTextId = "PRM_NETWORK_ID";
            this.dtgLabelTextUnit1.LeftLabel = 0;
            this.dtgLabelTextUnit1.LeftText = 160;
            this.dtgLabelTextUnit1.LeftUnit = 340;
            this.dtgLabelTextUnit1.Lines = new string[0];
            this.dtgLabelTextUnit1.Location = new Point(8, 82);
            this.dtgLabelTextUnit1.MaxLength = 4;
            this.dtgLabelTextUnit1.MaxLimt = "";
            this.dtgLabelTextUnit1.MinLimt = "";
            this.dtgLabelTextUnit1.Multiline = false;
            this.dtgLabelTextUnit1.Name = "dtgLabelTextUnit1";
            this.dtgLabelTextUnit1.ObjectNameDispVal = "";
            this.dtgLabelTextUnit1.ObjectNameText = "Network_Id";
            this.dtgLabelTextUnit1.ObjectNameUnit = "";
            this.dtgLabelTextUnit1.PasswordChar = '\0';
            this.dtgLabelTextUnit1.ReadOnly = false;
            this.dtgLabelTextUnit1.RegisterStatusText = false;
            this.dtgLabelTextUnit1.RegisterStatusUnit = false;
            this.dtgLabelTextUnit1.ScrollBars = ScrollBars.None;
            this.dtgLabelTextUnit1.SetIcon = ParameterIcon.None;
            this.dtgLabelTextUnit1.SetPrecision = 0;
            this.dtgLabelTextUnit1.ShowIcon = true;
            this.dtgLabelTextUnit1.Size = new Size(385, 20);
            this.dtgLabelTextUnit1.SuppressResize = false;
            this.dtgLabelTextUnit1.TabIndex = 18;
            this.dtgLabelTextUnit1.TextAlign = HorizontalAlignment.Left;
            this.dtgLabelTextUnit1.TextWidth = 174;
            this.dtgLabelTextUnit1.ToolTipIcon = null;
            this.dtgLabelTextUnit1.ToolTipText = "JOIN_KEYS_HEXA_TLP";
            this.dtgLabelTextUnit1.UnitTextId = "";
            this.dtgLabelTextUnit1.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit1.VisibleLabel = true;
            this.dtgLabelTextUnit1.VisibleUnit = true;
            this.dtgLabelTextUnit1.WidthLabel = 130;
            this.dtgLabelTextUnit1.WidthUnit = 43;
            this.dtgLabelTextUnit1.WordWrap = true;
            // 
            // dtgLabelTextUnit2
            // 
            this.dtgLabelTextUnit2.AcceptsReturn = false;
            this.dtgLabelTextUnit2.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit2.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit2.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgLabelTextUnit2.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgLabelTextUnit2.AutoSize = true;
            this.dtgLabelTextUnit2.BackColorControl = SystemColors.Window;
            this.dtgLabelTextUnit2.BorderStyle = BorderStyle.Fixed3D;
            this.dtgLabelTextUnit2.CaptionLabel = "DW_SDLONGTAG";
            this.dtgLabelTextUnit2.CaptionUnit = null;
            this.dtgLabelTextUnit2.CharacterCasing = CharacterCasing.Normal;
            this.dtgLabelTextUnit2.CycleTimeText = 0;
            this.dtgLabelTextUnit2.CycleTimeUnit = 0;
            this.dtgLabelTextUnit2.HideSelection = true;
            this.dtgLabelTextUnit2.LabelTextId = "DW_SDLONGTAG";
            this.dtgLabelTextUnit2.LeftLabel = 0;
            this.dtgLabelTextUnit2.LeftText = 89;
            this.dtgLabelTextUnit2.LeftUnit = 174;
            this.dtgLabelTextUnit2.Lines = new string[0];
            this.dtgLabelTextUnit2.Location = new Point(3, 3);
            this.dtgLabelTextUnit2.MaxLength = 32767;
            this.dtgLabelTextUnit2.MaxLimt = "";
            this.dtgLabelTextUnit2.MinLimt = "";
            this.dtgLabelTextUnit2.Multiline = false;
            this.dtgLabelTextUnit2.Name = "dtgLabelTextUnit2";
            this.dtgLabelTextUnit2.ObjectNameDispVal = "";
            this.dtgLabelTextUnit2.ObjectNameText = "Longtag";
            this.dtgLabelTextUnit2.ObjectNameUnit = "";
            this.dtgLabelTextUnit2.PasswordChar = '\0';
            this.dtgLabelTextUnit2.ReadOnly = false;
            this.dtgLabelTextUnit2.RegisterStatusText = false;
            this.dtgLabelTextUnit2.RegisterStatusUnit = false;
            this.dtgLabelTextUnit2.ScrollBars = ScrollBars.None;
            this.dtgLabelTextUnit2.SetIcon = ParameterIcon.None;
            this.dtgLabelTextUnit2.SetPrecision = 0;
            this.dtgLabelTextUnit2.ShowIcon = true;
            this.dtgLabelTextUnit2.Size = new Size(194, 20);
            this.dtgLabelTextUnit2.SuppressResize = false;
            this.dtgLabelTextUnit2.TabIndex = 35;
            this.dtgLabelTextUnit2.TextAlign = HorizontalAlignment.Left;
            this.dtgLabelTextUnit2.TextWidth = 79;
            this.dtgLabelTextUnit2.ToolTipIcon = null;
            this.dtgLabelTextUnit2.ToolTipText = "";
            this.dtgLabelTextUnit2.UnitTextId = "";
            this.dtgLabelTextUnit2.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit2.VisibleLabel = true;
            this.dtgLabelTextUnit2.VisibleUnit = true;
            this.dtgLabelTextUnit2.WidthLabel = 59;
            this.dtgLabelTextUnit2.WidthUnit = 19;
            this.dtgLabelTextUnit2.WordWrap = true;
            // 
            // grpNetwork
            // 
            this.grpNetwork.BackColor = Color.FromArgb(240, 240, 240);
            this.grpNetwork.Controls.Add(this.joinkey1);
            this.grpNetwork.Controls.Add(this.lblWarning);
            this.grpNetwork.Controls.Add(this.pictureBox2);
            this.grpNetwork.Controls.Add(this.pictureBox1);
            this.grpNetwork.Controls.Add(this.lblNetworkSettings);
            this.grpNetwork.Location = new Point(9, 6);
            this.grpNetwork.Margin = new Padding(0);
            this.grpNetwork.Name = "grpNetwork";
            this.grpNetwork.Padding = new Padding(0);
            this.grpNetwork.Size = new Size(678, 250);
            this.grpNetwork.TabIndex = 0;
            this.grpNetwork.TabStop = false;
            // 
            // joinkey1
            // 
            this.joinkey1.Location = new Point(9, 169);
            this.joinkey1.Name = "joinkey1";
            this.joinkey1.Size = new Size(647, 75);
            this.joinkey1.TabIndex = 2;
            // 
            // lblWarning
            // 
            this.lblWarning.Location = new Point(81, 109);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new Size(453, 50);
            this.lblWarning.TabIndex = 17;
            this.lblWarning.Text = "EASYSETUP_JoinKeys_Warning";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.key;
            this.pictureBox2.Location = new Point(9, 108);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(67, 55);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 16;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(8, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(67, 55);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // lblNetworkSettings
            // 
            this.lblNetworkSettings.Location = new Point(81, 21);
            this.lblNetworkSettings.Name = "lblNetworkSettings";
            this.lblNetworkSettings.Size = new Size(453, 50);
            this.lblNetworkSettings.TabIndex = 11;
            this.lblNetworkSettings.Text = "EASYSETUP_NETWORK_Information";
            // 
            // grpJoinMode
            // 
            this.grpJoinMode.Controls.Add(this.rbtnDontJoin);
            this.grpJoinMode.Controls.Add(this.rbtnJoin);
            this.grpJoinMode.Controls.Add(this.rbtnAttemptToJoin);
            this.grpJoinMode.Location = new Point(10, 257);
            this.grpJoinMode.Name = "grpJoinMode";
            this.grpJoinMode.Size = new Size(678, 108);
            this.grpJoinMode.TabIndex = 50;
            this.grpJoinMode.TabStop = false;
            this.grpJoinMode.Text = "Join Mode";
            // 
            // rbtnDontJoin
            // 
            this.rbtnDontJoin.AutoSize = true;
            this.rbtnDontJoin.Location = new Point(190, 85);
            this.rbtnDontJoin.Name = "rbtnDontJoin";
            this.rbtnDontJoin.Size = new Size(164, 17);
            this.rbtnDontJoin.TabIndex = 5;
            this.rbtnDontJoin.Text = "EASYSETUP_DONOT_JOIN";
            this.rbtnDontJoin.UseVisualStyleBackColor = true;
            this.rbtnDontJoin.CheckedChanged += new EventHandler(this.RbtnDontJoinCheckedChanged1);
            // 
            // rbtnJoin
            // 
            this.rbtnJoin.AutoSize = true;
            this.rbtnJoin.Location = new Point(190, 50);
            this.rbtnJoin.Name = "rbtnJoin";
            this.rbtnJoin.Size = new Size(168, 17);
            this.rbtnJoin.TabIndex = 4;
            this.rbtnJoin.Text = "ENM_JOINMODE_JOINNOW";
            this.rbtnJoin.UseVisualStyleBackColor = true;
            this.rbtnJoin.CheckedChanged += new EventHandler(this.RbtnJoinCheckedChanged1);
            // 
            // rbtnAttemptToJoin
            // 
            this.rbtnAttemptToJoin.AutoSize = true;
            this.rbtnAttemptToJoin.Checked = true;
            this.rbtnAttemptToJoin.Location = new Point(190, 15);
            this.rbtnAttemptToJoin.Name = "rbtnAttemptToJoin";
            this.rbtnAttemptToJoin.Size = new Size(197, 17);
            this.rbtnAttemptToJoin.TabIndex = 3;
            this.rbtnAttemptToJoin.TabStop = true;
            this.rbtnAttemptToJoin.Text = "EASYSETUP_ATTEMPT_TO_JOIN";
            this.rbtnAttemptToJoin.UseVisualStyleBackColor = true;
            this.rbtnAttemptToJoin.CheckedChanged += new EventHandler(this.RbtnAttemptToJoinCheckedChanged1);
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.Location = new Point(0, 0);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new Size(43, 8);
            this.dtgCtrlItemHandler1.TabIndex = 52;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // dtgNetworkID
            // 
            this.dtgNetworkID.AcceptsReturn = false;
            this.dtgNetworkID.AlignmentLabel = ContentAlignment.MiddleLeft;
            this.dtgNetworkID.AlignmentUnit = ContentAlignment.MiddleLeft;
            this.dtgNetworkID.AutoCompleteMode = AutoCompleteMode.None;
            this.dtgNetworkID.AutoCompleteSource = AutoCompleteSource.None;
            this.dtgNetworkID.AutoSize = true;
            this.dtgNetworkID.BackColorControl = SystemColors.Window;
            this.dtgNetworkID.BorderStyle = BorderStyle.Fixed3D;
            this.dtgNetworkID.CaptionLabel = "PRM_NETWORK_ID";
            this.dtgNetworkID.CaptionUnit = "";
            this.dtgNetworkID.CharacterCasing = CharacterCasing.Normal;
            this.dtgNetworkID.CycleTimeText = 0;
            this.dtgNetworkID.CycleTimeUnit = 0;
            this.dtgNetworkID.HideSelection = true;
            this.dtgNetworkID.LabelTextId = "PRM_NETWORK_ID";
            this.dtgNetworkID.LeftLabel = 0;
            this.dtgNetworkID.LeftText = 108;
            this.dtgNetworkID.LeftUnit = 219;
            this.dtgNetworkID.Lines = new string[0];
            this.dtgNetworkID.Location = new Point(19, 82);
            this.dtgNetworkID.MaxLength = 8;
            this.dtgNetworkID.MaxLimt = "";
            this.dtgNetworkID.MinLimt = "";
            this.dtgNetworkID.Multiline = false;
            this.dtgNetworkID.Name = "dtgNetworkID";
            this.dtgNetworkID.ObjectNameDispVal = "Network_Id";
            this.dtgNetworkID.ObjectNameText = "Network_Id";
            this.dtgNetworkID.ObjectNameUnit = "";
            this.dtgNetworkID.PasswordChar = '\0';
            this.dtgNetworkID.ReadOnly = false;
            this.dtgNetworkID.RegisterStatusText = false;
            this.dtgNetworkID.RegisterStatusUnit = false;
            this.dtgNetworkID.ScrollBars = ScrollBars.None;
            this.dtgNetworkID.SetIcon = ParameterIcon.None;
            this.dtgNetworkID.SetPrecision = 0;
            this.dtgNetworkID.ShowIcon = true;
            this.dtgNetworkID.Size = new Size(246, 20);
            this.dtgNetworkID.SuppressResize = false;
            this.dtgNetworkID.TabIndex = 1;
            this.dtgNetworkID.TextAlign = HorizontalAlignment.Left;
            this.dtgNetworkID.TextWidth = 105;
            this.dtgNetworkID.ToolTipIcon = null;
            this.dtgNetworkID.ToolTipText = "PRM_NETWORK_ID";
            this.dtgNetworkID.UnitTextId = "";
            this.dtgNetworkID.UseSystemPasswordChar = false;
            this.dtgNetworkID.VisibleLabel = true;
            this.dtgNetworkID.VisibleUnit = true;
            this.dtgNetworkID.WidthLabel = 78;
            this.dtgNetworkID.WidthUnit = 26;
            this.dtgNetworkID.WordWrap = true;
            this.dtgNetworkID.Leave += new EventHandler(this.DTGNetworkIDLeave);
            // 
            // Network
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Controls.Add(this.dtgNetworkID);
            this.Controls.Add(this.grpNetwork);
            this.Controls.Add(this.grpJoinMode);
            this.Name = "Network";
            this.Size = new Size(719, 392);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)this.pictureBox3).EndInit();
            ((ISupportInitialize)this.pictureBox4).EndInit();
            this.grpNetwork.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.grpJoinMode.ResumeLayout(false);
            this.grpJoinMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
