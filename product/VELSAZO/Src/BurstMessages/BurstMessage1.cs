using System;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;

namespace VELSAZO.Src.BurstMessages
{
    /// <summary>
    /// The BurstMessage1 control holds the UI items for the BurstMessage.
    /// </summary>
    public sealed partial class BurstMessage1 : UserControl, IView, IContextHelp
    {
        /// <summary>StrComponentName holds the Component name as "Burst Message 1"</summary>
        private const string StrComponentName = "Burst Message 1";

        /// <summary>
        /// The width of the combos.
        /// </summary>
        private const int IntWidth = 210;

        #region Private Fields

        /// <summary>DTG objects for Service Items</summary>
        private DTGSVItems _objSvItems;

        /// <summary>Debugger helper of type DTGDebuggerHelper</summary>
        internal DTGDebuggerHelper ObjDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

        /// <summary>Applet Item Manager Reference</summary>
        private IAppletItemManager _appletItemManager;
        /// <summary>
        /// Boolean Flag to determine whether updat display value has to be Updated in case of TextBox or Not
        /// </summary>
        private bool _blnUpdateDisplayvalue;
        /// <summary>
        /// Variable used to Update old/ Previos VAlue So As to prevent unwanted Updation of Display value
        /// </summary>
        private int _oldUpdateDisplayvalue;

        // Pointer for Interface IAlwaysView
        /// <summary>Pointer for Interface IAlwaysView</summary>
        private IAlwaysView _objAlwaysView;

        /// <summary>
        /// Holds the current burst mode value
        /// </summary>
        private int _burstmode;

        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Initializes a new instance of <see cref="BurstMessage1"/> class.
        /// </summary>
        public BurstMessage1()        
        {
            //step1:Call methods for UI initialization.
            InitializeComponent();
            //step2:Call methods for Size.
            ApplySize();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Sets the resource symbol
        /// </summary>
        /// <param name="objAlwaysView">
        /// Interface pointer of Always View
        /// </param>
        internal void ApplyResources(IAlwaysView objAlwaysView)
        {
            // With a null view, the captions from the designer remain.
            if (objAlwaysView != null)
            {
                grpburstMessage1.Text = objAlwaysView.LoadResString("BURSTMESSAGE1");
                grpBurstVariables.Text = objAlwaysView.LoadResString("BURST_VARIABLES");
                dtgLCUUPDATE_PERIOD.Text = objAlwaysView.LoadResString("UPDATE_PERIOD");
            }
        }

        /// <summary>
        /// Sets Always View Interface object
        /// </summary>
        /// <param name="objAlwysView">
        /// Interface pointer of Always View.
        /// </param>
        public void SetAlwaysViewObject(IAlwaysView objAlwysView)
        {
            // Only stored here. ApplyResources takes its view as an argument and does not use this
            // field.
            _objAlwaysView = objAlwysView;
        }

        /// <summary>
        /// Updates Display value when Text is changed
        /// </summary>
        /// <param name="objValue">
        /// Value Of the Item UPDATE_PERIOD_OBJ_TXT
        /// </param>
        private void TxtUpdatePeriodLeave(object objValue)
        {
            try
            {
                _blnUpdateDisplayvalue = true;

                // For a boxed float or double, Convert.ToInt32 rounds to nearest with ties to
                // even: 60.5 becomes 60 and 61.5 becomes 62. A non-numeric value throws and ends
                // in the catch below.
                int intValue = Convert.ToInt32(objValue);

                //To Prevent Error in Sendig the Values to Other Variables...(It Should not be updated continiously as it might have been shadowed)...
                if (_oldUpdateDisplayvalue != intValue)
                {
                    _oldUpdateDisplayvalue = intValue;
                }
                else
                {
                    _blnUpdateDisplayvalue = false;
                    return;
                }

                // The 60 to 3600 check applies only while the text box is enabled. A value
                // arriving while it is disabled is written unchecked.
                if (txtUpdatePeriod.Enabled)
                {
                    // The bounds are inclusive: 60 and 3600 are accepted, while 59 and 3601 are
                    // rejected.
                    if ((intValue < 60) || (intValue > 3600))
                    {
                        MessageBox.Show("Please enter update period in between 60s...3600s", StrComponentName);
                        _blnUpdateDisplayvalue = false;
                        return;
                    }
                }
                // This write must come before the next one, because UPDATE_PERIOD_OBJ is computed
                // by reading UPDATE_PERIOD_OBJ_DIS back.
                GeneralCodes rtnCode = _objSvItems.PutItemValue("UPDATE_PERIOD_OBJ_DIS", objValue);

                if (rtnCode != GeneralCodes.okay)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, " Error starting Sequence  UPDATE_PERIOD_OBJ_DIS, Reason: " + rtnCode);
                }
                // If the read-back fails, GetFloatObjectValue yields -1 and that value goes into
                // the conversion.
                _objSvItems.PutItemValue("UPDATE_PERIOD_OBJ", (int)BurstVariableVisibilityHelper.ConvertionMstoS(false, 0, GetFloatObjectValue("UPDATE_PERIOD_OBJ_DIS", false)));
                _blnUpdateDisplayvalue = false;
            }
            catch (Exception e)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, e.StackTrace);
                _blnUpdateDisplayvalue = false;
            }
        }

        /// <summary>
        /// Gets Float Value of the objects in Current Masks
        /// </summary>
        /// <param name="objectName">
        /// Name of the Service Item
        /// </param>
        /// <param name="shadow">
        /// Shadow flag
        /// </param>
        /// <returns>
        /// Float Value of the Service Item
        /// </returns>
        private float GetFloatObjectValue(string objectName, bool shadow)
        {
            int itemHandle;
            // -1 is returned when either the handle lookup or the read fails. Callers cannot tell
            // this apart from a stored -1.
            float objectvalue = -1;
            GeneralCodes generalCodes = _appletItemManager.GetItemHandle(objectName, out itemHandle);
            if (generalCodes != GeneralCodes.okay)
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error,
                                                     "Failed to get the Item Handle for " + objectName);
            else
            {
                generalCodes = _appletItemManager.GetFloat(itemHandle, ref objectvalue, shadow);
                if (generalCodes != GeneralCodes.okay)
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error,
                                                         "Failed to get the Item Handle for " + objectName);
            }
            return objectvalue;
        }

        /// <summary>
        /// Cleans the Items Added in this View(Contact, Right Management, Item Sets, Method Variables contacts).
        /// </summary>
        internal void CleanUp()
        {
            // After this call NotifyChanged returns failed, and any member that uses _objSvItems
            // throws.
            _objSvItems.Dispose();
            _objSvItems = null;
        }
        #endregion        

        #region Interface Methods

        #region IView Interface Implementation

        /// <summary>
        /// Releases Allocated resources Used
        /// </summary>
        /// <returns>
        ///  ViewResult Enum value 
        /// </returns>
        ViewResult IView.Destroy()
        {
            return ViewResult.okay;
        }

        /// <summary>
        /// Hides the Applet
        /// </summary>
        /// <returns>
        /// ViewResult enum
        /// </returns>
        ViewResult IView.Hide()
        {
            return ViewResult.okay;
        }

        /// <summary>
        /// This method Gets Called when the DTM Applet Item that were
        ///     Registered with Method IAppletItemManager.fncRegisterViewAtAppletItem
        ///     Gets "changed" value. Usually the fncTerminateAppletItem-Method is
        ///     called or the Connection - Object transfers values to the
        ///     fncRegisterViewAtConnection-Registered  variables. Registration happens in the 
        ///     SetAppletItemManagerRef - Method from Interface 
        ///     ViewImplementation.Applet Event - Handling in Applet Dll and 
        ///     Connection Composit is done for the Notification(DTGConnectionMultiIO)
        /// </summary>
        ///<param name="lAppletItemHandle">The App let item handle.</param>
        /// <param name="bShadowValue">The b shadow value.</param>
        /// <param name="lStateInfo">The state info.</param>
        ///<param name="lUserlong">The l user long.</param>
        /// <returns>
        /// Returns ViewResult.
        /// </returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            int updatePeriod;
            try
            {
                // Notifications whose state info has the bit of value 16 set are dropped and
                // reported as okay, before any item lookup.
                if ((lStateInfo & (int)StateInfo.PutCalling) > 0)
                {
                    return ViewResult.okay;
                }
                // Notifications may arrive off the UI thread. The cases below change controls, so
                // the notification is handled again on the UI thread with BeginInvoke.
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(() => ((IView)this).NotifyChanged(lAppletItemHandle, bShadowValue, lStateInfo, lUserlong)));
                    return ViewResult.okay;
                }
                // After CleanUp, every notification ends here with failed.
                if (_objSvItems == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to retrieve any items using DTGSVItems ");
                    return ViewResult.failed;
                }
                DTGSVItem item = _objSvItems.GetItemByHandle(lAppletItemHandle);

                object objValue = _objSvItems.GetItemCurrentValue(item);

                if (item == null)
                {
                    return (ViewResult.failed);
                }

                switch (item.ItemName)
                {
                    case "BURST_COMMAND_OBJ":
                        // Notifications may arrive off the UI thread. ExecuteCmdVaraiables changes
                        // control visibility and sizes, so it is marshalled with BeginInvoke,
                        // which does not wait for it to run.
                        if(InvokeRequired)
                           BeginInvoke(new MethodInvoker(ExecuteCmdVaraiables));
                        else
                            ExecuteCmdVaraiables();
                        break;
                    case "UPDATE_PERIOD_OBJ_TXT":
                        updatePeriod = Convert.ToInt32(objValue);
                        // The flag is true while TxtUpdatePeriodLeave is writing, so a
                        // notification raised by its own writes does not re-enter it. Values below
                        // 60 never reach the handler from here.
                        if (updatePeriod >= 60 && !_blnUpdateDisplayvalue)
                        {
                            TxtUpdatePeriodLeave(objValue);
                        }
                        break;
                    // A combo value of 60 or more opens the text box for a custom period. Any
                    // smaller value is taken as the period itself.
                    case "UPDATE_PERIOD_OBJ_DIS_60_3600":
                        if (Convert.ToInt32(objValue) >= 60)
                        {
                            // Focus moves to the text box as soon as it is shown, so the custom
                            // period can be typed directly.
                            txtUpdatePeriod.Visible = true;
                            txtUpdatePeriod.Enabled = true;
                            txtUpdatePeriod.Focus();
                        }
                        else
                        {
                            txtUpdatePeriod.Visible = false;
                            txtUpdatePeriod.Enabled = false;
                            // The combo value is copied into UPDATE_PERIOD_OBJ_DIS, then read back
                            // and converted into UPDATE_PERIOD_OBJ, the same two steps
                            // TxtUpdatePeriodLeave takes.
                            GeneralCodes rtnCode = _objSvItems.PutItemValue("UPDATE_PERIOD_OBJ_DIS", objValue);
                            if (rtnCode != GeneralCodes.okay)
                            {
                                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, " Error starting Sequence  UPDATE_PERIOD_OBJ_DIS, Reason: " + rtnCode);
                            }
                            rtnCode = _objSvItems.PutItemValue("UPDATE_PERIOD_OBJ", (int)BurstVariableVisibilityHelper.ConvertionMstoS(false, 0, GetFloatObjectValue("UPDATE_PERIOD_OBJ_DIS", false)));
                        }
                        break;
                    case "BURST_MODE_OBJ":
                        // The mode is read as an unsigned value into _burstmode, written back as
                        // an int, and then selected in the combo.
                        _objSvItems.GetItemCurrentUIntValue("BURST_MODE_OBJ", ref _burstmode);
                        _objSvItems.PutItemIntValue("BURST_MODE_OBJ", _burstmode);
                        dtgLCUBurstMode.SelectedItem = _burstmode;
                        break;
                }
                return ViewResult.okay;
            }
            catch (Exception e)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, e.Message + e.StackTrace);
                return ViewResult.failed;
            }
        }

        /// <summary>
        /// sets the reference of the 
        /// Applet Item Manager and the View handle and Register the items.
        /// </summary>
        /// <param name="lViewHandle">
        /// View handle of the Especific Dtm applet.
        /// </param>
        /// <param name="clsAppletItemManager">
        /// DTM applet item manager.        
        /// </param>
        /// <returns>
        /// ViewResult object.
        /// </returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                // _objSvItems is assigned before any registration. A failed required registration
                // therefore leaves it partly registered.
                _objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                _appletItemManager = clsAppletItemManager;

                // The first five registrations are required, and failure returns failed. The ones
                // from Mode_Selection onward are only traced on failure.
                if (_objSvItems.Register(DataTypeId.DTG_ETUint16, "BURST_COMMAND_OBJ", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register BURST_COMMAND_OBJ");
                    return ViewResult.failed;
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETUint16, "BURST_MODE_OBJ", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register BURST_MODE_OBJ");
                    return ViewResult.failed;
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETInt32, "&&ObjectLimit&&BURST_COMMAND_OBJ", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register OBJECTLIMIT_BURST_COMMAND_OBJ");
                    return ViewResult.failed;
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETInt32, "&&ObjectLimit&&BURST_MODE_OBJ", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register OBJECTLIMIT_BURST_MODE_OBJ");
                    return ViewResult.failed;
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETInt32, "&&ObjectLimit&&SUB_DEVICE_INDEX_OBJ", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register OBJECTLIMIT_SUB_DEVICE_INDEX_OBJ");
                    return ViewResult.failed;
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETUint16, "Mode_Selection", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register MODE_SELECTION");
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETFloat, "UPDATE_PERIOD_OBJ_DIS", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_DIS");
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETFloat, "MAX_UPDATE_PERIOD_OBJ_DIS", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register MAX_UPDATE_PERIOD_OBJ_DIS");
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETUint16, "UPDATE_PERIOD_OBJ_DIS_60_3600", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_DIS_60_3600");
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETFloat, "UPDATE_PERIOD_OBJ_TXT", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ_TXT");
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETUint16, "UPDATE_PERIOD_OBJ", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register UPDATE_PERIOD_OBJ");
                }
                if (_objSvItems.Register(DataTypeId.DTG_ETUint16, "MAX_UPDATE_PERIOD_OBJ", false, DTGSVItemType.DTGITEMTYPE_CONFIG_VAR) == null)
                {
                    ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register MAX_UPDATE_PERIOD_OBJ");
                }
                // _burstmode is passed by reference, so it is the same field that the
                // BURST_MODE_OBJ notification fills.
                clsAppletItemManager.fncRegisterViewAtAppletItem("&&ObjectLimit&&BURST_MODE_OBJ",
                    false, lViewHandle, ref _burstmode,
                    36, 0);
                clsAppletItemManager.GetItemHandle("BURST_MODE_OBJ", out lViewHandle);
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException is caught here. Any other exception propagates to
                // the caller.
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Exception Occured in Sensor Configuration :" + ex.Message);
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Stack Trace :" + ex.StackTrace);
                return ViewResult.failed;
            }
            return ViewResult.okay;
        }

        /// <summary>
        /// Shows the Applet
        /// </summary>
        /// <returns>
        /// ViewResult enum
        /// </returns>
        ViewResult IView.Show()
        {
            return ViewResult.okay;
        }

        #endregion

        #region IContextHelp Interface Implementation

        /// <summary>
        /// Implemnts the Getter of Context ID - 1059
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get { return (int)BurstSettingConstants.HelpIdDefines.HID_BurstConfiguration; }
        }
        #endregion

        /// <summary>
        /// Applies size
        /// </summary>
        private void ApplySize()
        {
            dtgLCUBurstMode.ComboWidth = IntWidth;
            dtgLCUBurstCommand.ComboWidth = IntWidth;
            // The update period combo is narrowed to leave room for txtUpdatePeriod beside it. Its
            // combo starts at 7 + 190 = 197 and ends at 302, before the text box at x = 310.
            dtgLCUUPDATE_PERIOD.ComboWidth = 105;
            dtgLTUMaxUpdatePeriod.TextWidth = IntWidth;
            dtgLCUBurstMsgTriggerMode.ComboWidth = IntWidth;
            dtgLCUBusrtTriggerClass.ComboWidth = IntWidth;
            dtgLCUBurstTriggerUnits.ComboWidth = IntWidth;
            dtgLTUBurstTriggerLevel.TextWidth = IntWidth;
            dtgLCUBVarCode0.ComboWidth = IntWidth;
            dtgLCUBVarCode1.ComboWidth = IntWidth;
            dtgLCUBVarCode2.ComboWidth = IntWidth;
            dtgLCUBVarCode3.ComboWidth = IntWidth;
            dtgLCUBVarCode4.ComboWidth = IntWidth;
            dtgLCUBVarCode5.ComboWidth = IntWidth;
            dtgLCUBVarCode6.ComboWidth = IntWidth;
            dtgLCUBVarCode7.ComboWidth = IntWidth;
        }
       
        /// <summary>
        /// Executes the command varaiables.
        /// </summary>
        private void ExecuteCmdVaraiables()
        {
            int commandType=0;
            _objSvItems.GetItemCurrentUIntValue("BURST_COMMAND_OBJ", ref commandType);
            // The helper runs first, and commands 9 and 33 then override the group size and the
            // visibility of slots 4 to 7.
            BurstVariableVisibilityHelper.ChangeVisualPropertyOfCommandVariables(commandType, grpBurstVariables, this,grpburstMessage1,dtgLCUBVarCode7);
            // Command 9 shows slots 4 to 7 as well. Command 33 hides them. Any other command hides
            // the whole variables group.
            if (commandType == 9)
            {
                grpBurstVariables.Visible = true;
                // 213 + 21 + 6 = 240 for slot 7, the designer height. The control then becomes 266
                // + 240 + 6 = 512 high.
                grpBurstVariables.Height = (dtgLCUBVarCode7.Location.Y + dtgLCUBVarCode7.Size.Height) + 6;
                Height = grpBurstVariables.Location.Y + grpBurstVariables.Size.Height + 6;
                dtgLCUBVarCode4.Visible = true;
                dtgLCUBVarCode5.Visible = true;
                dtgLCUBVarCode6.Visible = true;
                dtgLCUBVarCode7.Visible = true;
            }
            else if (commandType == 33)
            {
                grpBurstVariables.Visible = true;
                // Slot 3 gives 102 + 21 + 6 = 129, and the control becomes 266 + 129 + 6 = 401
                // high.
                grpBurstVariables.Height = (dtgLCUBVarCode3.Location.Y + dtgLCUBVarCode3.Size.Height) + 6;
                Height = grpBurstVariables.Location.Y + grpBurstVariables.Size.Height + 6;
                dtgLCUBVarCode4.Visible = false;
                dtgLCUBVarCode5.Visible = false;
                dtgLCUBVarCode6.Visible = false;
                dtgLCUBVarCode7.Visible = false;
            }
            else
            {
                grpBurstVariables.Visible = false;
                // With the variables group hidden, the height shrinks to the first group: 2 + 258
                // + 6 = 266.
                Height = grpburstMessage1.Location.Y + grpburstMessage1.Size.Height + 6;
            }
        }
        #endregion
    }
}
