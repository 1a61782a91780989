/*
 * Binds one LabelExtended control to an applet item manager and turns item notifications into
 * caption text and the enabled state. The control sets SetControlRef, then calls
 * RegisterControlItem, which stores the manager and registers this view. SetAppletItemManagRef
 * then reads the country code and registers the lock item and the label item, in that order.
 * NotifyChanged tells the two items apart by handle. Label values are formatted and passed to the
 * UI thread, and lock changes go through the control's EnableControl. UnRegisterControlItem undoes
 * both registrations and drops all references.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace DorraVio
{
    internal sealed class LabelExtendedView : IView
    {
        /// <summary>
        /// Format data, format id and data type are filled by GetObjectDataTypeInfo in
        /// RegisterItemLabel. Until then the DT_String default skips numeric conversion in
        /// NotifyChanged.
        /// </summary>
        private string strFormatData = string.Empty;

        private DataTypeId enmDataTypeText = DataTypeId.DT_String;
        private FormatId enmFormatLabel;

        int intMylViewHandle;
        /// <summary>
        /// LCID 1033 is the fallback culture when the CountryCode item cannot be read. The
        /// control's RefreshResourceString writes the new code into this field by ref.
        /// </summary>
        internal int intCountryCode = 1033;

        /// <summary>
        /// Handle of the label's own item, written by fncRegisterViewAtAppletItem and matched
        /// against iAppletItemHandle in NotifyChanged.
        /// </summary>
        int intMylItemLabelHandle;

        LabelExtended objControl;
        internal CultureInfo objCurrentCultureInfo = new CultureInfo(1033);
        internal IAppletItemManager objAppletItemManager;

        internal int intPrivCountryCodeHdl;
        /// <summary>
        /// Handle of the lock item. A notification with this handle refreshes blnFDTLock instead of
        /// the caption.
        /// </summary>
        int intFDTLockHandle;
        /// <summary>
        /// Read by LabelExtended.Enable, which sets Enabled to its negation.
        /// </summary>
        internal bool blnFDTLock;


        #region IView Members

        /// <summary>
        /// Clears references only; item and view registrations are left to UnRegisterControlItem.
        /// </summary>
        ViewResult IView.Destroy()
        {
            objControl = null;
            objCurrentCultureInfo = null;
            objAppletItemManager = null;
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int iAppletItemHandle, bool bShadowValue,
            int iStateInfo, int iUserlong)
        {
            GeneralCodes objRet = GeneralCodes.E_FAIL;
            string strValue = string.Empty;
            Dictionary<int, string> dicEnum = new Dictionary<int, string>();
            try
            {
                // Handle dispatch: a notification for any other handle returns OK without effect.
                if (intMylItemLabelHandle == iAppletItemHandle)
                {
                    // The read result is combined with the enumeration lookup result below, so
                    // enum text is looked up only when the combined code equals OK.
                    objRet = objAppletItemManager.fncGetAsString(intMylItemLabelHandle, ref strValue, true);
                    IDDManager DDManager = objAppletItemManager.DDManagInst;
                    switch (enmFormatLabel)
                    {
                        case FormatId.DT_FidEnum:
                            string FmtData = string.Empty;
                            objRet |= DDManager.GetEnumerationData(strFormatData, out FmtData, out dicEnum);
                            if (objRet == GeneralCodes.OK)
                            {
                                // int.Parse throws FormatException for a non-integer value, which
                                // lands in the catch below and leaves the caption unchanged.
                                // Example: value "3" with key 3 in dicEnum is replaced by the
                                // resource text for that entry. A value not in dicEnum keeps its
                                // raw digits.
                                int intValue = int.Parse(strValue);
                                if (dicEnum.ContainsKey(intValue))
                                    strValue = objControl.objParent.GetTextFromResource(dicEnum[intValue]);
                            }
                            break;
                        case FormatId.DT_FidC1:
                            // strFormatData is used as a composite format with the value as {0},
                            // formatted with the thread's current culture, not
                            // objCurrentCultureInfo. Example: "{0} bar" with "12" gives "12 bar".
                            if (objRet == GeneralCodes.OK)
                            strValue = string.Format(CultureInfo.CurrentCulture, strFormatData, strValue);
                            break;
                    }
                    switch (enmDataTypeText)
                    {
                        // Only these four data types get culture-specific numeric text, using
                        // objCurrentCultureInfo and the control's precision. A result containing
                        // "NAN" is shown as "-/-", and a null result is passed on as is.
                        case DataTypeId.DT_Boolean:
                        case DataTypeId.DT_Signed:
                        case DataTypeId.DT_Unsigned:
                        case DataTypeId.DT_Float:
                            strValue = DTGHelper.ConvertToCultureSpecificNumericValue(objCurrentCultureInfo, strValue, objControl.intPrecision);
                            if (strValue != null)
                            {
                                if (strValue.Contains("NAN"))
                                    strValue = "-/-";
                            }
                            break;
                        default: break;
                    }
                    // BeginInvoke queues SetCaption on the control's UI thread and returns at
                    // once. strValue is captured by the delegate.
                    if (objControl.InvokeRequired)
                    {
                        MethodInvoker myMethodInvoker = delegate
                        {
                            SetCaption(strValue);
                        };
                        objControl.BeginInvoke(myMethodInvoker);
                    }
                    else
                        SetCaption(strValue);
                }
                else if (intFDTLockHandle == iAppletItemHandle)
                {
                    // The read result is not checked, and blnFDTLock keeps whatever the call
                    // leaves in it.
                    objAppletItemManager.fncGetBooleanValue(intFDTLockHandle, ref blnFDTLock);
                    UpdateControl();
                }
                // Returned even when a read or lookup code was not OK. Only the two caught
                // exceptions yield ObjectRegisterFailed.
                return ViewResult.OK;
            }
            catch (NullReferenceException ex)
            {
                objControl.objDebugger.DTGTraceMessage(objControl.Name, Severity.Exception, "Exception: " + ex.Message + "  " + ex.StackTrace);
                return ViewResult.ObjectRegisterFailed;
            }
            catch (FormatException ex)
            {
                objControl.objDebugger.DTGTraceMessage(objControl.Name, Severity.Exception, "Exception: " + ex.Message + "  " + ex.StackTrace);
                return ViewResult.ObjectRegisterFailed;
            }
        }

        /// <summary>
        /// The null check covers a delegate queued by BeginInvoke that runs after
        /// UnRegisterControlItem or Destroy has cleared objControl.
        /// </summary>
        private void SetCaption(string strValue)
        {
            if (objControl != null)
                objControl.Caption = strValue;
        }

        /// <summary>
        /// Uses the manager stored by RegisterControlItem, so that call must come first. Only the
        /// lock registration result decides whether the label item is registered. A failed
        /// country-code read just keeps the 1033 culture.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int iViewHandle, IAppletItemManager clsAppletItemManager)
        {
            GeneralCodes objRet = GeneralCodes.E_FAIL;

            intMylViewHandle = iViewHandle;
            objRet = RegisterForCultureInfo();
            objRet = RegisterForFDTLock();
            if (objRet == GeneralCodes.OK)
                objRet = RegisterItemLabel();
            if (objRet == GeneralCodes.OK)
                return ViewResult.OK;
            else
                return ViewResult.ObjectRegisterFailed;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
        #endregion IView Members


        /// <summary>
        /// EnableControl marshals to the UI thread when needed.
        /// </summary>
        private void UpdateControl()
        {
            objControl.EnableControl();
        }

        /// <summary>
        /// Unregisters the itemlabel.
        /// </summary>
        /// <returns>.NET HRESULT</returns>
        private GeneralCodes UnRegisterItemLabel()
        {
            // Returns E_FAIL when no manager is stored. Only the label item handle is unregistered
            // here.
            GeneralCodes objRet = GeneralCodes.E_FAIL;
            try
            {
                if (objAppletItemManager != null)
                {
                    objRet = (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem
                                                            (intMylViewHandle, intMylItemLabelHandle, false);
                    if (objRet != GeneralCodes.OK)
                        objControl.objDebugger.DTGDebugMessage(objControl.Name, Severity.Warning, "DTGLabel unregistered with the return value" + objRet.ToString());
                }
            }
            catch (NullReferenceException ex)
            {
                objControl.objDebugger.DTGTraceMessage(objControl.Name, Severity.Warning, "Exception: " + ex.Message + "  " + ex.StackTrace);
                objRet = GeneralCodes.E_FAIL;
            }
            return objRet;
        }

        /// <summary>
        /// Registers for CultureInfo.
        /// </summary>
        /// <returns>.NET HRESULT</returns>
        private GeneralCodes RegisterForCultureInfo()
        {
            // The handle lookup result is replaced by the read result, so only the read decides
            // success. The handle is kept so the control can re-read the code later.
            GeneralCodes objRet = objAppletItemManager.GetItemHandle(
                "&&private&&CountryCode", out intPrivCountryCodeHdl);
            objRet = objAppletItemManager.GetUIntValue(intPrivCountryCodeHdl, ref intCountryCode);
            if (objRet == GeneralCodes.OK)
            {
                objCurrentCultureInfo = new CultureInfo(intCountryCode);
            }
            else
                objControl.objDebugger.DTGTraceMessage(objControl.Name, Severity.Debug,
                    "Error in getting value from CountryCode-appletItem.");
            return objRet;
        }

        /// <summary>
        /// Registers for FDT Lock.
        /// </summary>
        /// <returns>.NET HRESULT</returns>
        private GeneralCodes RegisterForFDTLock()
        {
            // The lock item is registered without cyclic reading. Its handle is what NotifyChanged
            // compares against.
            GeneralCodes objRet = objAppletItemManager.fncRegisterViewAtAppletItem(
                "&&private_Fdt&&Locked", false, intMylViewHandle, ref intFDTLockHandle, 0, 0);
            if (objRet != GeneralCodes.OK)
                objControl.objDebugger.DTGTraceMessage(objControl.Name, Severity.Debug,
                    "Error in getting value from FDTLock.");
            return objRet;
        }

        /// <summary>
        /// Registers the itemlabel.
        /// </summary>
        /// <returns>.NET HRESULT</returns>
        private GeneralCodes RegisterItemLabel()
        {
            GeneralCodes objRet = GeneralCodes.E_FAIL;
            string vid = string.Empty;
            int intFlags = 0;
            try
            {
                // A CycleTimeText of 0 registers with the flag false and no cycle time. Any other
                // value, such as 500, registers with true and passes 500 as the last argument.
                if (objControl.CycleTimeText == 0)
                {
                    objRet = objAppletItemManager.fncRegisterViewAtAppletItem(
                        objControl.ObjectNameLabel, false, intMylViewHandle,
                            ref intMylItemLabelHandle, 0, 0);
                }
                else
                {
                    objRet = objAppletItemManager.fncRegisterViewAtAppletItem(
                        objControl.ObjectNameLabel, true, intMylViewHandle,
                            ref intMylItemLabelHandle, 0, objControl.CycleTimeText);
                }
                // Fills data type, format id and format data used by NotifyChanged. The result is
                // combined with the registration code.
                objRet |= objAppletItemManager.DDManagInst.GetObjectDataTypeInfo
                                        (objControl.ObjectNameLabel, out vid, out enmDataTypeText, out intFlags,
                                            out enmFormatLabel, out strFormatData);
            }
            catch (NullReferenceException ex)
            {
                objControl.objDebugger.DTGTraceMessage(objControl.Name, Severity.Warning,
                    "Exception: " + ex.Message + "  " + ex.StackTrace);
                return GeneralCodes.E_FAIL;
            }
            return objRet;
        }

        /// <summary>
        /// Registers the control item.
        /// </summary>
        /// <param name="clsAppletItemManager">The applet item manager instance.</param>
        /// <returns>.NET HRESULT</returns>
        internal GeneralCodes RegisterControlItem(IAppletItemManager clsAppletItemManager)
        {
            GeneralCodes objRet = GeneralCodes.E_FAIL;
            // Stored before fncRegisterView so every later method, which all read the field, sees
            // the manager.
            objAppletItemManager = clsAppletItemManager;
            try
            {
                // Passes this view to the manager. Notifications and SetAppletItemManagRef arrive
                // through the IView members.
                objRet = objAppletItemManager.fncRegisterView(this);
            }
            catch (NullReferenceException ex)
            {
                objControl.objDebugger.DTGTraceMessage(objControl.Name, Severity.Warning,
                    "Exception: " + ex.Message + "  " + ex.StackTrace);
                objRet = GeneralCodes.E_FAIL;
            }
            return objRet;
        }

        /// <summary>
        /// Unregisters the control item.
        /// </summary>
        /// <returns>.NET HRESULT</returns>
        internal GeneralCodes UnRegisterControlItem()
        {
            GeneralCodes objRet = GeneralCodes.E_FAIL;
            try
            {
                // The label item is unregistered first, while the manager reference is still set.
                // Then the view is unregistered, and finally references are cleared so SetCaption
                // ignores late updates.
                objRet = UnRegisterItemLabel();
                if (objAppletItemManager != null)
                    objRet |= objAppletItemManager.fncUnRegisterView(this);
                objAppletItemManager = null;
                objControl = null;
                objCurrentCultureInfo = null;
            }
            catch (NullReferenceException ex)
            {
                objControl.objDebugger.DTGTraceMessage(objControl.Name, Severity.Exception,
                    "Exception: " + ex.Message + "  " + ex.StackTrace);
                objRet = GeneralCodes.E_FAIL;
            }
            return objRet;
        }

        /// <summary>
        /// Write-only. It must be set before registration, because RegisterItemLabel and the error
        /// logging dereference objControl.
        /// </summary>
        internal LabelExtended SetControlRef
        {
            set
            {
                objControl = value;
            }
        }
    }
}
