/*
 * A Windows Forms diagnosis view that shows a wireless device's join status as eleven indicator
 * labels, one per bit of a join-status mask, plus a picture for a three-state summary.
 * SetAppletItemManagRef connects the view to an applet item manager, registers the connect item,
 * subscribes to culture changes and loads texts; RegisterCyclicObjects then registers the join
 * status, neighbor count and two dummy items. Each manager notification enters NotifyChanged, is
 * moved to the UI thread and routed by its user long in NotifyChange. A connect notification
 * updates IsConnected and the disconnected display; a join-status notification reads the mask into
 * a field, ticks the matching labels, writes the derived state and text to the dummy items and
 * sets the picture. CleanUp unregisters the items, drops the shared references and disposes the
 * item wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DRAVEVIO.DTM500.Library;

namespace GARVAVIA.Src.Diagnosis
{
    /// <summary>
    /// Members used here but not declared in this non-partial class, such as ObjAppManager,
    /// IsConnected, IntJoinStatusImageDummy, IntConnectStatus, grpNetWork, panel2, imageList1 and
    /// dtgCtrlItemHandler1, come from the DWirelessHARTConn base class chain.
    /// </summary>
    public class DWireless_Diag : DWirelessHARTConn, IContextHelp
    {
        #region Private Variables        
        #endregion Private Variables

        #region Constants

        /// <summary>
        /// UserLongs which is not to be used under JoinStatusEnum
        /// </summary>
        private const int UserlongJoinStatus = 11;

        /// <summary>
        /// UserLongs which is not to be used under NeighborDetailsEnum
        /// </summary>
        private const int UserlongNeighborCount = 1;

        /// <summary>
        /// User long given when the "&amp;&amp;private&amp;&amp;Connect" item is registered;
        /// NotifyChange compares each incoming user long with it to choose connection handling, so
        /// it must differ from the other user long constants.
        /// </summary>
        private const int UserLongConnect = 50;
            
        /// <summary>
        /// Dummy variable for join status string
        /// </summary>
        private const int UserLongJoinStatusStringDummy = 30;

        /// <summary>
        /// Dummy variable for image pf Join Status TRI_STATE
        /// </summary>
        private const int UserLongJoinStatusImageDummy = 40; 

        #endregion

        #region Cyclic Class
        /// <summary>
        /// Cyclic class of the class.
        /// </summary>       
        private JoinStatusEnum _customJoinStatusEnum;
        /// <summary>
        /// Set by SetAppletItemManagRef; RegisterCyclicObjects and UnRegisterCyclicObjects pass it
        /// to the manager, so SetAppletItemManagRef has to run before either of them.
        /// </summary>
        private int _viewHandle;
        /// <summary>
        /// Hand-off between NotifyChange, which fills it from the manager, and UpdateJoinStatus,
        /// which reads it; a change to one side must keep the other in step.
        /// </summary>
        private uint _uintJoinStatusMask;
        // Force to initialize
        private int _intJoinStatus = -1;
        /// <summary>
        /// Passed by ref when the neighbor count is registered and overwritten by GetItemHandle
        /// during unregistering, where it also briefly holds the handle of the neighbor count dummy
        /// item.
        /// </summary>
        private int _intNeighborCount = -1;
        /// <summary>
        /// Filled by reference in GetJoinStatusString and then written to the join status string
        /// dummy item in UpdateJoinStatus.
        /// </summary>
        private string _status = string.Empty;
        
        #endregion Cyclic Class

        #region Collections
        /// <summary>
        /// Instance dictionary that ApplyResources fills through TrafficLightControlHelper each
        /// time texts are loaded.
        /// </summary>
        IDictionary<int, string> _joinStatusTexts = new Dictionary<int, string>();
        #endregion 

        #region Constructor
        public DWireless_Diag()
        {
            // The designer code repositions grpNetWork and panel2, which the base constructor has
            // already created before this body runs.
            InitializeComponent();
        }

        #endregion Constructor

        #region Interface methods
        int IContextHelp.ContextHelpID
        {
            // Help topic id reported to callers that ask this view for context help.
            get { return (int)DiagTreeConstants.HelpIdDefines.HID_WirelessHARTConnection; }
        }

        #endregion
         #region Interface methods

        /// <summary>
        /// Reset the crystal to default
        /// </summary>
        private void UncheckAll()
        {
            // Clears all eleven indicators; UpdateCustomLabelControl only ever sets Checked, so
            // callers clear first to drop bits that went off since the last update.
            customLabelControl1.Checked = false;
            customLabelControl2.Checked = false;
            customLabelControl4.Checked = false;
            customLabelControl8.Checked = false;
            customLabelControl16.Checked = false;
            customLabelControl32.Checked = false;
            customLabelControl64.Checked = false;
            customLabelControl128.Checked = false;
            customLabelControl256.Checked = false;
            customLabelControl512.Checked = false;
            customLabelControl1024.Checked = false;
        }

        /// <summary>
        /// Method used to setup configuration object.
        /// </summary>
        /// <param name="objAlwysView">The <see cref="IAlwaysView">.</see></param>
        internal void SetAlwaysViewObject(IAlwaysView objAlwysView)
        {
            // ApplyResources and SetAppletItemManagRef both read this object, so it must be set
            // before they are called; without it ApplyResources does nothing and
            // SetAppletItemManagRef fails.
            this.ObjAlwaysView = objAlwysView;
        }

        /// <summary>
        /// Apply the text resources depend upon the language
        /// </summary>
        public override void ApplyResources()
        {
            // With no always-view object nothing is loaded, including the base class texts.
            if (this.ObjAlwaysView != null)
            {
                // Base texts are loaded first, then the texts of the controls added by this class.
                base.ApplyResources();

                // To access textcontent from key
                grpJoinMode.Text = this.ObjAlwaysView.LoadResString("PAR_JOIN_STATUS");
                grpNetWork.Text = this.ObjAlwaysView.LoadResString("DTM_NEIGHBORDETAILS");
                // Each resource key ends in the bit value that the control's number names, so
                // customLabelControl16 shows ENM_JOINSTATUS_16, the label that is checked when bit
                // 16 is set in the mask.
                customLabelControl1.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_1");  //first bitset                
                customLabelControl2.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_2");  //second bitset                
                customLabelControl4.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_4");  //third bitset                
                customLabelControl8.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_8");  //fourth bitset                
                customLabelControl16.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_16");  //fifth bitset                
                customLabelControl32.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_32");  //sixth bitset                
                customLabelControl64.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_64");  //seventh bitset                
                customLabelControl128.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_128");  //eight bitset                
                customLabelControl256.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_256");  //ninth bitset                
                customLabelControl512.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_512");  //thenth bitset                
                customLabelControl1024.Text = this.ObjAlwaysView.LoadResString("ENM_JOINSTATUS_1024");  //eleventh bitset

                // Fills _joinStatusTexts only with entries that are still missing, so calling this
                // again on a culture change does not add duplicate keys.
                TrafficLightControlHelper joinStatusHelper = new TrafficLightControlHelper(ObjAlwaysView);
                joinStatusHelper.FillAllPossibleJoinStatusIfNotAvailable(_joinStatusTexts);
            }
        }

        /// <summary>
        /// Handles when the Applet change event is called.  Get the new data
        /// from the tmp field and displayed on the UI.
        /// </summary>
        /// <param name="lAppletItemHandle">Applet Item Handle</param>
        /// <param name="bShadowValue">Shadow Columns</param>
        /// <param name="lStateInfo">State info</param>
        /// <param name="lUserlong">User long</param>
        /// <returns>show result of the view.</returns>
        public override ViewResult NotifyChanged
                        (int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Every exception from the base call or the dispatch is swallowed; the caller always
            // gets Success.
            try
            {
                // The base class sees every notification, including user longs such as
                // UserlongNeighborCount that NotifyChange in this class does not handle.
                base.NotifyChanged(lAppletItemHandle, bShadowValue, lStateInfo, lUserlong);
                // When called off the UI thread, BeginInvoke queues NotifyChange without waiting,
                // so Success is returned before the display is updated.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(() =>
                    { NotifyChange(lAppletItemHandle, lUserlong);}));
                }
                else
                {
                    NotifyChange(lAppletItemHandle, lUserlong);
                }
                return ViewResult.Success;
            }
            catch (Exception)
            {
                return ViewResult.Success;
            }
        }
       
        /// <summary>
        /// To Update the Notify Changed Method
        /// </summary>
        /// <param name="lAppletItemHandle">Applet Item Handle</param>
        /// <param name="lUserlong">User Long passed onto the Notify</param>
        /// <returns>Enum Exception Indicating Success/failure</returns>
        private ViewResult NotifyChange(int lAppletItemHandle, int lUserlong)
        {
            IAsyncResult asyncResult;

            // All three exit paths, including the catch, return Success, so a failed read or
            // update is never reported to the caller.
            try
            {
                // UpdateConnectionFlag must run first because
                // UpdateUserInterfaceForDisconnectStatus reads the IsConnected value it sets.
                if (lUserlong == UserLongConnect)
                {
                    UpdateConnectionFlag(lAppletItemHandle);
                    UpdateUserInterfaceForDisconnectStatus();
                }
                else if (lUserlong == UserlongJoinStatus)
                {
                    // Reads the new mask into _uintJoinStatusMask before UpdateJoinStatus is invoked. That
                    // method has no parameter and takes its input from this field.
                    ObjAppManager.fncGetUIntEx(lAppletItemHandle, ref this._uintJoinStatusMask, true);
                    // BeginInvoke followed by EndInvoke makes this thread wait until
                    // UpdateJoinStatus has finished on the UI thread; when NotifyChanged already
                    // marshalled the call, the direct branch runs instead.
                    if (this.InvokeRequired)
                    {
                        asyncResult = this.BeginInvoke(new MethodInvoker(() => {
                            UpdateJoinStatus();
                        }));
                        EndInvoke(asyncResult);
                    }
                    else
                    {
                        UpdateJoinStatus();
                    }
                    if (!IsConnected)
                    {
                        return ViewResult.Success;
                    }
                }

                return ViewResult.Success;

            }
            catch (Exception)
            {
                return ViewResult.Success;
            }
        }

        /// <summary>
        /// Logical mask parameter in wireless application that represents adapter’s join status. If read by itself,
        /// it will return an integer value that represents all of the possible status’ that the adapter can be reporting.
        /// From this value you will be able to derive what particular status the adapter is in 
        /// </summary>
        private void UpdateJoinStatus()
        {           
            // Cast to int for the helper and the bit tests; the eleven bits used here, up to 1024,
            // keep their values.
            int intJoinStatusMask = (int)_uintJoinStatusMask;
            // Labels are cleared before any new bit is applied, so only bits present in this mask
            // end up checked.
            UncheckAll();
            TrafficLightControlHelper trafficLightHelper = new TrafficLightControlHelper(ObjAlwaysView);
            
            // The helper turns the whole mask into one JoinStatusEnum value that drives both the
            // dummy item and the picture.
            _customJoinStatusEnum = trafficLightHelper.GetThreeStateFromActualJoinStatusFromDevice(intJoinStatusMask);
            trafficLightHelper.GetJoinStatusString(intJoinStatusMask, ref _status);
            UpdateCustomLabelControl(intJoinStatusMask);
            // The derived state and text are stored in the two dummy items registered in
            // RegisterCyclicObjects, so those items need valid handles before a join-status
            // notification arrives.
            ObjAppManager.fncPutUIntValueEx(IntJoinStatusImageDummy, (uint)_customJoinStatusEnum);
            ObjAppManager.fncPutStringValue(IntJoinStatusStringDummy, this._status);
            // Runs after the labels are ticked; for Unknown or any unlisted state it clears them
            // again, so those states always show no checked labels.
            UpdateImageForJoinStatus(this._customJoinStatusEnum);
        }

        /// <summary>
        /// Updates Color based on Join Mode
        /// </summary>
        /// <param name="intJoinStatusMask"></param>
        private void UpdateCustomLabelControl(int intJoinStatusMask)
        {
            // 0,Get the first bit. 
            if (JoinStatusConstants.WIRELESS_SIGNAL_FOUND_1_ST_BITSET
                == (intJoinStatusMask & JoinStatusConstants.WIRELESS_SIGNAL_FOUND_1_ST_BITSET))
            {
                // Each test ANDs the mask with one bit and checks that the result equals that bit;
                // for mask 263 (256 + 4 + 2 + 1) customLabelControl1, 2, 4 and 256 are checked and
                // the rest stay as UncheckAll left them.
                customLabelControl1.Checked = true;
            }
            // 1,Get the second bit.
            if (JoinStatusConstants.WIRELESS_SIGNAL_IDENTIFIED_2_ND_BITSET
                == (intJoinStatusMask & JoinStatusConstants.WIRELESS_SIGNAL_IDENTIFIED_2_ND_BITSET))
            {
                customLabelControl2.Checked = true;
            }
            // 2,Get the third bit.
            if (JoinStatusConstants.WIRELESS_TIME_SYNCRHONIZED_3_RD_BITSET
                == (intJoinStatusMask & JoinStatusConstants.WIRELESS_TIME_SYNCRHONIZED_3_RD_BITSET))
            {
                customLabelControl4.Checked = true;
            }
            // 3,Get the fourth bit.
            if (JoinStatusConstants.WIRELESS_HART_SIGNAL_IDENTIFIED_4_TH_BITSET
            == (intJoinStatusMask & JoinStatusConstants.WIRELESS_HART_SIGNAL_IDENTIFIED_4_TH_BITSET))
            {
                customLabelControl8.Checked = true;
            }
            // 4,Get the fifth bit.
            if (JoinStatusConstants.NETWORK_ADMISSION_REQUESTED_5_TH_BITSET
                == (intJoinStatusMask & JoinStatusConstants.NETWORK_ADMISSION_REQUESTED_5_TH_BITSET))
            {
                customLabelControl16.Checked = true;
            }
            // 5,Get the sixth bit.
            if (JoinStatusConstants.JOIN_RETRY_6_TH_BISET
                == (intJoinStatusMask & JoinStatusConstants.JOIN_RETRY_6_TH_BISET))
            {
                customLabelControl32.Checked = true;
            }
            // 6,Get the seventh bit.
            if (JoinStatusConstants.JOIN_FAILED_7_TH_BITSET
                == (intJoinStatusMask & JoinStatusConstants.JOIN_FAILED_7_TH_BITSET))
            {
                customLabelControl64.Checked = true;
            }
            // 7,Get the eighth bit.
            if (JoinStatusConstants.NETWORK_SECURITY_CLEARANCE_GRANTED_8_TH_BITSET
                == (intJoinStatusMask & JoinStatusConstants.NETWORK_SECURITY_CLEARANCE_GRANTED_8_TH_BITSET))
            {
                customLabelControl128.Checked = true;
            }
            // 8,Get the ninth bit.
            if (JoinStatusConstants.NETWORK_JOINED_9_TH_BITSET
                == (intJoinStatusMask & JoinStatusConstants.NETWORK_JOINED_9_TH_BITSET))
            {
                customLabelControl256.Checked = true;
            }
            // 9,Get the tenth bit.
            if (JoinStatusConstants.NETWORK_BANDWIDTH_REQUESTED_10_TH_BITSET ==
                (intJoinStatusMask & JoinStatusConstants.NETWORK_BANDWIDTH_REQUESTED_10_TH_BITSET))
            {
                customLabelControl512.Checked = true;
            }
            // 10,Get the eleventh bit.
            
            if (JoinStatusConstants.JOIN_COMPLETE_11_TH_BITSET
                == (intJoinStatusMask & JoinStatusConstants.JOIN_COMPLETE_11_TH_BITSET))
            {
                this.customLabelControl1024.Checked = true;
            }
        }

        /// <summary>
        /// Method to update the image based on ETrafficLight Status
        /// </summary>
        /// <param name="customJoinStatusEnum">a custom enumration</param>
        private void UpdateImageForJoinStatus(JoinStatusEnum customJoinStatusEnum)
        {
            switch (customJoinStatusEnum)
            {
                // Unknown and the default case both show the INDEX_NOTAUTHENTIC image and clear
                // every label.
                case JoinStatusEnum.Unknown:
                    this.picJoinStatus.Image = this.imageList1.Images[(int)eImageIndices.INDEX_NOTAUTHENTIC];
                    this.UncheckAll();
                    break;
                case JoinStatusEnum.Failed:
                    // Failed uses the not-connected image from imageList1.
                    this.picJoinStatus.Image = this.imageList1.Images[(int)eImageIndices.INDEX_NOTCONNECTED];
                    break;
                case JoinStatusEnum.InProgress:
                    // This state takes its image from the project resources rather than from
                    // imageList1.
                    this.picJoinStatus.Image = Properties.Resources.CommunicationInProgress; ;
                    break;
                case JoinStatusEnum.Successful:
                    // Successful uses the connected image from imageList1.
                    this.picJoinStatus.Image = this.imageList1.Images[(int)eImageIndices.INDEX_CONNECTED];
                    break;
                default:
                    this.picJoinStatus.Image = this.imageList1.Images[(int)eImageIndices.INDEX_NOTAUTHENTIC];
                    this.UncheckAll();
                    break;
            }
        }

        /// <summary>
        /// Method used to update the user Interface image read from the device when
        /// device is disconnected.
        /// </summary>
        private void UpdateUserInterfaceForDisconnectStatus()
        {
            // Acts only when disconnected; while connected, the picture is left as it is until the
            // next join-status notification.
            if (!IsConnected)
            {
                this.picJoinStatus.Image = this.imageList1.Images[(int)eImageIndices.INDEX_NOTAUTHENTIC];
                this.UncheckAll();
                // Writes the fixed value 4 into the same dummy item that UpdateJoinStatus fills
                // with the enum value.
                ObjAppManager.fncPutUIntValueEx(IntJoinStatusImageDummy, 4u);
            }
        }

        /// <summary>
        /// Methos to update the Connection flag
        /// </summary>
        /// <param name="lAppletItemHandle">Item handle</param>
        private void UpdateConnectionFlag(int lAppletItemHandle)
        {
            // Starts at 0, the value tested below if the manager call leaves it unchanged.
            uint FdmValue = 0;
            ObjAppManager.fncGetUIntValueEx(lAppletItemHandle, ref FdmValue); //Get the asynchronous data
            // Only the value 2 sets IsConnected; every other value, including 0, clears it.
            if (FdmValue == 2)
            {
                this.IsConnected = true;
            }
            else
            {
                this.IsConnected = false;
            }
        }

        /// <summary>
        /// This method is used to set items from tye FDT.
        /// FDT has set its version of the FDTManager component for this view.
        /// Typically it should be the same component as graphically holding this FDT object.
        /// </summary>
        /// <param name="lViewHandle">View handle.</param>
        /// <param name="clsAppletItemManager">Resource manager object</param>
        /// <returns>Indicate success or failure.</returns>
        public override ViewResult SetAppletItemManagRef
                                    (
                                        int lViewHandle, 
                                        IAppletItemManager clsAppletItemManager
                                        )
        {
            try
            {
                // Assigned before the base call so that ObjAppManager is already set when the base
                // method runs.
                this.ObjAppManager = clsAppletItemManager;
                base.SetAppletItemManagRef(lViewHandle, clsAppletItemManager);
                // Throws NullReferenceException when ObjAlwaysView is null; the catch below then
                // returns GenericError, leaving the assignments above in place.
                ObjCurrentCulture = new CultureInfo(this.ObjAlwaysView.GetCountryCode);
                ObjSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                if (ObjSvItems == null)
                {
                    return ViewResult.GenericError;
                }

                // Stored for the later RegisterCyclicObjects and UnRegisterCyclicObjects calls.
                this._viewHandle = lViewHandle;

                this.dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
                
                // Notifications for this item come back with UserLongConnect and are routed to
                // UpdateConnectionFlag.
                clsAppletItemManager.fncRegisterViewAtAppletItem("&&private&&Connect", false, lViewHandle, ref this.IntConnectStatus, UserLongConnect, (short)3);

                ObjDlg = Dlg.GetInstance;

                try
                {
                    // If subscribing throws ThreadAbortException, the subscription is queued on
                    // the UI thread through RegisterEvent instead.
                    ObjAlwaysView.OnCultureChanged += objAlwaysView_OnCultureChanged;
                }
                catch(System.Threading.ThreadAbortException)
                {
                    this.BeginInvoke(new MethodInvoker(RegisterEvent));
                }
                // Texts are loaded on the UI thread; through BeginInvoke this does not wait, so
                // Success can return before the labels are localized.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(ApplyResources));
                }
                else
                {
                    ApplyResources();
                }
                return ViewResult.Success;
            }
            catch (NullReferenceException)
            {
                // Makes sure ObjDlg is obtained even when setup fails part way, then reports the
                // failure.
                if (ObjDlg == null)
                {
                    ObjDlg = Dlg.GetInstance;
                }

                return ViewResult.GenericError;
            }
        }
        /// <summary>
        /// Register 
        /// </summary>
        private void RegisterEvent()
        {
            // Queued by SetAppletItemManagRef when the direct subscription threw
            // ThreadAbortException.
            ObjAlwaysView.OnCultureChanged += objAlwaysView_OnCultureChanged;
        }
        /// <summary>
        /// Method to register the cylic items
        /// </summary>
        internal void RegisterCyclicObjects()
        {
            try
            {
                // The join status and neighbor count items are registered with true and 20, the
                // two dummy items with false and 0; the user longs let NotifyChange tell the
                // notifications apart.
                ObjAppManager.fncRegisterViewAtAppletItem(DiagTreeConstants.JOIN_STATUS, true, this._viewHandle, ref this._intJoinStatus, UserlongJoinStatus, (short)20);
                ObjAppManager.fncRegisterViewAtAppletItem(DiagTreeConstants.NEIGHBOURCOUNT, true, _viewHandle, ref this._intNeighborCount, UserlongNeighborCount, (short)20);
                ObjAppManager.fncRegisterViewAtAppletItem(DiagTreeConstants.JOIN_STATUS_STRING_DUMMY, false, this._viewHandle, ref this.IntJoinStatusStringDummy, UserLongJoinStatusStringDummy, (short)0);
                ObjAppManager.fncRegisterViewAtAppletItem(DiagTreeConstants.JOIN_STATUS_IMAGE_DUMMY, false, _viewHandle, ref IntJoinStatusImageDummy, UserLongJoinStatusImageDummy, (short)0);
                // The base items are registered after this class's own items and are skipped if
                // any call above throws.
                base.RegisterCyclicObjects();                
            }
            catch (Exception exp)
            {
                // Failures are only traced; the registrations after the failing call do not
                // happen.
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.fiERROR, "Failed to UnRegister WirelessSettings CyclicObjects" + exp.StackTrace);
            }
        }

        /// <summary>
        /// Method to unregister the cylic items
        /// </summary>
        internal void UnRegisterCyclicObjects()
        {
            try
            {
					// Each handle is looked up again by name before unregistering, and
					// _intJoinStatus and _intNeighborCount are reused for the join status and
					// neighbor count dummy items too.
					ObjAppManager.GetItemHandle(DiagTreeConstants.JOIN_STATUS, out _intJoinStatus);
					ObjAppManager.fncUnRegisterViewAtAppletItem(_viewHandle, this._intJoinStatus, true);
					ObjAppManager.GetItemHandle(DiagTreeConstants.NEIGHBOURCOUNT, out _intNeighborCount);
					ObjAppManager.fncUnRegisterViewAtAppletItem(_viewHandle, this._intNeighborCount, true);
					ObjAppManager.GetItemHandle(DiagTreeConstants.JOIN_STATUS_DUMMY, out _intJoinStatus);
					ObjAppManager.fncUnRegisterViewAtAppletItem(_viewHandle, this._intJoinStatus, true);
					ObjAppManager.GetItemHandle(DiagTreeConstants.NEIGHBOURCOUNT_DUMMY, out _intNeighborCount);
					ObjAppManager.fncUnRegisterViewAtAppletItem(_viewHandle, this._intNeighborCount, true);
					ObjAppManager.GetItemHandle(DiagTreeConstants.JOIN_STATUS_STRING_DUMMY, out IntJoinStatusStringDummy);
					ObjAppManager.fncUnRegisterViewAtAppletItem(_viewHandle, this.IntJoinStatusStringDummy, true);
					ObjAppManager.GetItemHandle(DiagTreeConstants.JOIN_STATUS_IMAGE_DUMMY, out IntJoinStatusImageDummy);
					ObjAppManager.fncUnRegisterViewAtAppletItem(_viewHandle, this.IntJoinStatusImageDummy, true);

                    // Runs only if every unregister call above succeeded; otherwise the catch
                    // traces and returns.
                    base.UnRegisterCyclicObjects();                
            }
            catch (Exception exp)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.fiERROR, "Failed to UnRegister WirelessSettings CyclicObjects" + exp.StackTrace);
            }
        }

        /// <summary>
        /// Call the apply resources method when the culture is changed
        /// </summary>
        /// <param name="sender">object that has been sent : AppName</param>
        /// <param name="e">AppArgs</param>
        private void objAlwaysView_OnCultureChanged(object sender, CultureArgs e)
        {
            // Reloads every text in the new culture; the call is made directly on the thread that
            // raised the event.
            ApplyResources();
        }

        /// <summary>
        /// Cleanup the data used by the object
        /// </summary>
        internal void CleanUp()
        {
            try
            {
                // Items are unregistered before the base cleanup and before ObjAppManager is
                // cleared below.
                UnRegisterCyclicObjects();
                base.CleanUp();
                
                // On a repeat call the releases below are skipped, but UnRegisterCyclicObjects and
                // base.CleanUp above run again.
                if (BlnDisposed)
                {
                    return;
                }
                if (this.dtgCtrlItemHandler1 != null)
                {
                    this.dtgCtrlItemHandler1.UnRegister();
                }
                this.ObjFDTManagerRef = null;
                if (this.ObjAlwaysView != null)
                {
                    // Unsubscribed before the reference is dropped so the always-view object no
                    // longer calls back into this view.
                    this.ObjAlwaysView.OnCultureChanged -= objAlwaysView_OnCultureChanged;
                }
                this.ObjAlwaysView = null;
                this.dtgCtrlItemHandler1 = null;
                // Set only after the releases above, so it marks completed cleanup for the guard
                // at the top.
                BlnDisposed = true;
                ObjDlg = null;
                ObjAppManager = null;
            }
            catch (NullReferenceException e)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.fiERROR, "Exception:" + e.Message + e.StackTrace);
            }
            finally
            {
                // Runs after a caught exception and after the early return too; nulling the field
                // keeps a second CleanUp from unregistering or disposing it again.
                if (ObjSvItems != null)
                {
                    ObjSvItems.AppletItemManager.fncUnRegisterView(this);
                    ObjSvItems.Dispose();
                    ObjSvItems = null;
                }
            }
        }

        #endregion

        #region Designer generated code
        /// <summary>
        /// Disposes designer components, then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created controls for the join-status group; the eleven labels are named after
        /// the mask bit each one shows.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpJoinMode;
        private CustomLabelControl customLabelControl1;
        private CustomLabelControl customLabelControl2;
        private CustomLabelControl customLabelControl4;
        private CustomLabelControl customLabelControl8;
        private CustomLabelControl customLabelControl16;
        private CustomLabelControl customLabelControl32;
        private CustomLabelControl customLabelControl64;
        private CustomLabelControl customLabelControl128;
        private CustomLabelControl customLabelControl256;
        private CustomLabelControl customLabelControl512;
        private CustomLabelControl customLabelControl1024;
        private System.Windows.Forms.PictureBox picJoinStatus;

        /// <summary>
        /// Builds the join-status group under the inherited network group, loads imageList1 from
        /// resources with four named images that the eImageIndices values index, and creates each
        /// label with Enabled set to false.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DWireless_Diag));
            this.grpJoinMode = new System.Windows.Forms.GroupBox();
            this.customLabelControl1 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.customLabelControl2 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.customLabelControl4 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.customLabelControl8 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.customLabelControl16 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.customLabelControl32 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.customLabelControl64 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.customLabelControl128 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.customLabelControl256 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.customLabelControl512 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.customLabelControl1024 = new GARVAVIA.Src.Diagnosis.CustomLabelControl();
            this.picJoinStatus = new System.Windows.Forms.PictureBox();
            this.grpNetWork.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpJoinMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picJoinStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // grpNetWork
            // 
            this.grpNetWork.Location = new System.Drawing.Point(9, 8);
            this.grpNetWork.Size = new System.Drawing.Size(772, 454);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(413, 29);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "NotConnected.ico");
            this.imageList1.Images.SetKeyName(1, "CommunicationInProgress.gif");
            this.imageList1.Images.SetKeyName(2, "Connected.ico");
            this.imageList1.Images.SetKeyName(3, "insecure value.ico");
            // 
            // grpJoinMode
            // 
            this.grpJoinMode.Controls.Add(this.customLabelControl1);
            this.grpJoinMode.Controls.Add(this.customLabelControl2);
            this.grpJoinMode.Controls.Add(this.customLabelControl4);
            this.grpJoinMode.Controls.Add(this.customLabelControl8);
            this.grpJoinMode.Controls.Add(this.customLabelControl16);
            this.grpJoinMode.Controls.Add(this.customLabelControl32);
            this.grpJoinMode.Controls.Add(this.customLabelControl64);
            this.grpJoinMode.Controls.Add(this.customLabelControl128);
            this.grpJoinMode.Controls.Add(this.customLabelControl256);
            this.grpJoinMode.Controls.Add(this.customLabelControl512);
            this.grpJoinMode.Controls.Add(this.customLabelControl1024);
            this.grpJoinMode.Controls.Add(this.picJoinStatus);
            this.grpJoinMode.Location = new System.Drawing.Point(11, 468);
            this.grpJoinMode.Name = "grpJoinMode";
            this.grpJoinMode.Size = new System.Drawing.Size(770, 288);
            this.grpJoinMode.TabIndex = 110;
            this.grpJoinMode.TabStop = false;
            this.grpJoinMode.Text = "EasySetup_MODE_STATUS";
            // 
            // customLabelControl1
            // 
            this.customLabelControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl1.Enabled = false;
            this.customLabelControl1.Location = new System.Drawing.Point(171, 10);
            this.customLabelControl1.Name = "customLabelControl1";
            this.customLabelControl1.Size = new System.Drawing.Size(273, 19);
            this.customLabelControl1.TabIndex = 7;
            // 
            // customLabelControl2
            // 
            this.customLabelControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl2.Enabled = false;
            this.customLabelControl2.Location = new System.Drawing.Point(171, 35);
            this.customLabelControl2.Name = "customLabelControl2";
            this.customLabelControl2.Size = new System.Drawing.Size(273, 19);
            this.customLabelControl2.TabIndex = 8;
            // 
            // customLabelControl4
            // 
            this.customLabelControl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl4.Enabled = false;
            this.customLabelControl4.Location = new System.Drawing.Point(171, 60);
            this.customLabelControl4.Name = "customLabelControl4";
            this.customLabelControl4.Size = new System.Drawing.Size(273, 19);
            this.customLabelControl4.TabIndex = 9;
            // 
            // customLabelControl8
            // 
            this.customLabelControl8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl8.Enabled = false;
            this.customLabelControl8.Location = new System.Drawing.Point(171, 85);
            this.customLabelControl8.Name = "customLabelControl8";
            this.customLabelControl8.Size = new System.Drawing.Size(273, 19);
            this.customLabelControl8.TabIndex = 10;
            // 
            // customLabelControl16
            // 
            this.customLabelControl16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl16.Enabled = false;
            this.customLabelControl16.Location = new System.Drawing.Point(171, 110);
            this.customLabelControl16.Name = "customLabelControl16";
            this.customLabelControl16.Size = new System.Drawing.Size(273, 19);
            this.customLabelControl16.TabIndex = 11;
            // 
            // customLabelControl32
            // 
            this.customLabelControl32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl32.Enabled = false;
            this.customLabelControl32.Location = new System.Drawing.Point(171, 135);
            this.customLabelControl32.Name = "customLabelControl32";
            this.customLabelControl32.Size = new System.Drawing.Size(273, 19);
            this.customLabelControl32.TabIndex = 12;
            // 
            // customLabelControl64
            // 
            this.customLabelControl64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl64.Enabled = false;
            this.customLabelControl64.Location = new System.Drawing.Point(171, 160);
            this.customLabelControl64.Name = "customLabelControl64";
            this.customLabelControl64.Size = new System.Drawing.Size(273, 19);
            this.customLabelControl64.TabIndex = 13;
            // 
            // customLabelControl128
            // 
            this.customLabelControl128.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl128.Enabled = false;
            this.customLabelControl128.Location = new System.Drawing.Point(171, 185);
            this.customLabelControl128.Name = "customLabelControl128";
            this.customLabelControl128.Size = new System.Drawing.Size(273, 19);
            this.customLabelControl128.TabIndex = 14;
            // 
            // customLabelControl256
            // 
            this.customLabelControl256.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl256.Enabled = false;
            this.customLabelControl256.Location = new System.Drawing.Point(171, 210);
            this.customLabelControl256.Name = "customLabelControl256";
            this.customLabelControl256.Size = new System.Drawing.Size(273, 19);
            this.customLabelControl256.TabIndex = 22;
            // 
            // customLabelControl512
            // 
            this.customLabelControl512.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl512.Enabled = false;
            this.customLabelControl512.Location = new System.Drawing.Point(171, 235);
            this.customLabelControl512.Name = "customLabelControl512";
            this.customLabelControl512.Size = new System.Drawing.Size(273, 19);
            this.customLabelControl512.TabIndex = 21;
            // 
            // customLabelControl1024
            // 
            this.customLabelControl1024.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.customLabelControl1024.Enabled = false;
            this.customLabelControl1024.Location = new System.Drawing.Point(171, 260);
            this.customLabelControl1024.Name = "customLabelControl1024";
            this.customLabelControl1024.Size = new System.Drawing.Size(273, 21);
            this.customLabelControl1024.TabIndex = 6;
            // 
            // picJoinStatus
            // 
            this.picJoinStatus.InitialImage = global::GARVAVIA.Properties.Resources.about;
            this.picJoinStatus.Location = new System.Drawing.Point(140, 256);
            this.picJoinStatus.Name = "picJoinStatus";
            this.picJoinStatus.Size = new System.Drawing.Size(25, 25);
            this.picJoinStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picJoinStatus.TabIndex = 12;
            this.picJoinStatus.TabStop = false;
            // 
            // DWireless_Diag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpJoinMode);
            this.Name = "DWireless_Diag";
            this.Size = new System.Drawing.Size(801, 792);
            this.Controls.SetChildIndex(this.dtgCtrlItemHandler1, 0);
            this.Controls.SetChildIndex(this.grpNetWork, 0);
            this.Controls.SetChildIndex(this.grpJoinMode, 0);
            this.grpNetWork.ResumeLayout(false);
            this.grpNetWork.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grpJoinMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picJoinStatus)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Constants for the Join Status string Set
    /// </summary>
    class JoinStatusConstants
    {
        /// <summary>
        /// Failed (all bits zero)
        /// </summary>
        public const int FAILED_ALLBITSZERO = 0;
        /// <summary>
        /// Wireless signal found 
        /// </summary>
        public const int WIRELESS_SIGNAL_FOUND_1_ST_BITSET = 1;
        /// <summary>
        /// Wireless signal identified 
        /// </summary>
        public const int WIRELESS_SIGNAL_IDENTIFIED_2_ND_BITSET = 2;
        /// <summary>
        /// Wireless Time synchronized
        /// </summary>
        public const int WIRELESS_TIME_SYNCRHONIZED_3_RD_BITSET = 4;
        /// <summary>
        /// Wireless HART signal identified 
        /// </summary>
        public const int WIRELESS_HART_SIGNAL_IDENTIFIED_4_TH_BITSET = 8;
        /// <summary>
        /// Network admission requested
        /// </summary>
        public const int NETWORK_ADMISSION_REQUESTED_5_TH_BITSET = 16;
        /// <summary>
        /// Join Retry
        /// </summary>
        public const int JOIN_RETRY_6_TH_BISET = 32;
        /// <summary>
        /// Join failed
        /// </summary>
        public const int JOIN_FAILED_7_TH_BITSET = 64;
        /// <summary>
        /// Network security clearance granted
        /// </summary>
        public const int NETWORK_SECURITY_CLEARANCE_GRANTED_8_TH_BITSET = 128;
        /// <summary>
        /// Network joined
        /// </summary>
        public const int NETWORK_JOINED_9_TH_BITSET = 256;
        /// <summary>
        /// Network Bandwidth Requested
        /// </summary>
        public const int NETWORK_BANDWIDTH_REQUESTED_10_TH_BITSET = 512;
        /// <summary>
        /// Join complete
        /// </summary>
        public const int JOIN_COMPLETE_11_TH_BITSET = 1024;

        /// <summary>
        /// All bits are Set
        /// </summary>
        public const int JOIN_ALLBIT_SET = 0xFFFF;
    }
}
