/*
 * Supplies the start-up view's callbacks for single data access and device status, all working
 * through the shared item collection _objDtgItems and the culture in _objCurrentCulture.
 * FetchDatasetforSingleDataAccess fills a fixed 347-slot dataset of configuration and identity
 * items through UpdateDataSetforSingleDataAccess, then records in _enumType whether a
 * configuration or a device-info list was asked for. GetOnlineDeviceStatus waits for a connection,
 * then reads five pairs of diagnosis items, joins each pair into a 16-bit word with GetWord and
 * turns every set bit into a named alarm entry. VerifyDataset range-checks single items one at a
 * time. Status and check items are registered just before they are read and unregistered right
 * after.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Threading;

using DRAVEVIO.DTM500.Library;

namespace GARVAVIA
{
    /// <summary>
    /// Start Always's View Class for startup page
    /// </summary>

    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        #region StartAlways Implementation

        #region IDTMStartAlwaysCallback

        /// <summary>
        /// Gets the dataset
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="type"></param>
        /// <returns><see cref="bool"/></returns>
        /// <remarks>
        /// When Single Data Access Path works Fine
        /// </remarks>
        bool IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess(ref DatasetItem[] dataset, SingleDataAccessType type)
        {
            // With no item collection there is nothing to build; false is returned and the dataset
            // argument is left as passed in.
            if (_objDtgItems == null)
            {
                DebugTrace.LogError(StrComponentName, "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
                return false;
            }

            // bShadow is true only for read and write configuration requests, and the same value
            // is passed to every slot; the device-info request types leave it false.
            bool bShadow;
            // The first call's result alone sets bResult; each later call is joined with &&, so
            // once any call returns false all later calls, and their iDataSetIndex++, are skipped,
            // leaving the remaining slots at their default and the method returning false.
            bool bResult = true;
            int iDataSetIndex;

            string strPointX;
            string strPointY;

            int i;
            int j;

            try
            {
                switch (type)
                {
                    case SingleDataAccessType.ReadConfiguration:
                    case SingleDataAccessType.WriteConfiguration:
                        bShadow = true;
                        break;

                    default:
                        bShadow = false;
                        break;
                }


                // One slot for each item added below: 22 named values, 320 fixpoint values and 5
                // identity values.
                dataset = new DatasetItem[347];

                // Each call gets the next slot.
                iDataSetIndex = 0;

                // The first 22 calls are the named configuration items in slots 0 to 21, each
                // passing Enum or Float as its data type.
                bResult = UpdateDataSetforSingleDataAccess("SENSORTYPE1", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("WIRE_NUMBER1", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("MEASTYPE_CJMODE1", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("SENSORTYPE2", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("WIRE_NUMBER2", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("MEASTYPE_CJMODE2", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("Drift_limit_2", DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("DriftTimeLimit", DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);

                bResult = bResult && UpdateDataSetforSingleDataAccess("PRIMARY_UNITS", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("PRIMARY_DAMP", DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("AO_REACTION", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("PRIMARY_RANGE_LOW", DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("PRIMARY_RANGE_HIGH", DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("PRIMARY_ALARM_LOW_LIMIT", DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("PRIMARY_ALARM_HIGH_LIMIT", DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("PRIMARY_WARNING_LOW_LIMIT", DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("PRIMARY_WARNING_HIGH_LIMIT", DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("CFG_SV_SELECT", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("CFG_QV_SELECT", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("CFG_TV_SELECT", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("INPUT_ENG_UNIT_SENSOR1", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("OUTPUT_ENG_UNIT_SENSOR1", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);

                // Five tables (0 to 4) of 32 points (0 to 31), each point taking an x and a y
                // slot: 5 × 32 × 2 = 320 slots, so point 0 of table 0 fills slots 22 and 23 and
                // point 31 of table 4 fills slots 340 and 341.
                for (i = 0; i <= 4; i++)
                {
                    for (j = 0; j <= 31; j++)
                    {
                        // Names are built by concatenation; table 2, point 7 gives
                        // FIXPOINT_TABLE2_VALUE7_x and FIXPOINT_TABLE2_VALUE7_y.
                        strPointX = "FIXPOINT_TABLE" + i + "_VALUE" + j + "_x";
                        strPointY = "FIXPOINT_TABLE" + i + "_VALUE" + j + "_y";

                        bResult = bResult && UpdateDataSetforSingleDataAccess(strPointX, DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                        bResult = bResult && UpdateDataSetforSingleDataAccess(strPointY, DataTypeId.Float, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                    }
                }

                // The five identity items take the last slots, 342 to 346, so after a full run
                // iDataSetIndex equals 347, the array length.
                bResult = bResult && UpdateDataSetforSingleDataAccess("MFR_ID", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("MFR_DEVICE_TYPE", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("DEVICE_PROFILE_CODE", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("DEVICE_ID", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);
                bResult = bResult && UpdateDataSetforSingleDataAccess("FINAL_ASSEMBLY_NUMBER", DataTypeId.Enum, (int)DTGSVItemType.Configuration, iDataSetIndex++, ref dataset, bShadow);

                // _enumType is set only when the dataset was built without an exception; a type
                // other than the four listed here leaves it as it was.
                switch (type)
                {
                    case SingleDataAccessType.ReadConfiguration:
                    case SingleDataAccessType.WriteConfiguration:
                        _enumType = ItemListtype.Configuration;
                        break;

                    case SingleDataAccessType.ReadOnlyDeviceInfo:
                    case SingleDataAccessType.ReadAllDeviceInfo:
                        _enumType = ItemListtype.DeviceInfo;
                        break;
                }

                // Logged through LogError whatever the result.
                DebugTrace.LogError(StrComponentName, "Finished FetchDatasetforSingleDataAccessResult" + bResult);
                return bResult;
            }
            catch (NullReferenceException e)
            {
                // Only NullReferenceException is caught; other exceptions leave the method.
                DebugTrace.LogError(StrComponentName, "Exception in FetchDataSetForSingleDataAccess" + e.Message + e.StackTrace);
                // If the collection has become null by now, the result gathered before the
                // exception is returned; otherwise the call fails with false.
                return (_objDtgItems == null) ? bResult : false;
            }
        }

        /// <summary>
        /// Joins two item values into one word as high × 256 + low; high 1 and low 2 give 258. Both
        /// values are converted with the current culture, and the parts and the result are also
        /// kept in the fields _lHighByte, _lLowByte and _lWord, which each later call overwrites.
        /// GetOnlineDeviceStatus registers both items before calling it.
        /// </summary>
        private long GetWord(string strHighItem, string strLowItem)
        {
            // Clearing first means that if a conversion below throws, the byte fields hold 0
            // rather than parts of an earlier word.
            _lHighByte = 0;
            _lLowByte = 0;

            _lHighByte = Convert.ToInt64(_objDtgItems.GetItemCurrentValue(strHighItem, true), _objCurrentCulture.NumberFormat);
            _lLowByte = Convert.ToInt64(_objDtgItems.GetItemCurrentValue(strLowItem, true), _objCurrentCulture.NumberFormat);

            // With parts from 0 to 255 the word covers 0 to 65535, the 16 bits that
            // GetOnlineDeviceStatus walks.
            _lWord = 256 * _lHighByte + _lLowByte;

            return _lWord;
        }

        /// <summary>
        /// GetOnlineDeviceStatus
        /// </summary>
        /// <param name="status"></param>
        /// <param name="statusInfo"></param>
        /// <returns><see cref="bool"/></returns>
        /// <remarks>
        /// Gets the Device status
        /// </remarks>
        bool IDTMStartAlwaysCallback.GetOnlineDeviceStatus(ref DeviceStatusFlag status, ref StatusInformation[] statusInfo)
        {
            // Unlike the fetch and verify callbacks, a missing collection reports true here and
            // leaves status and statusInfo as passed in.
            if (_objDtgItems == null)
            {
                DebugTrace.LogError(StrComponentName, "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                return true;
            }

            // bResult goes false at the first set diagnosis bit in any block and decides the final
            // Stable or Instable flag; lBitMask is the single-bit mask tested against each word.
            bool bResult = true;
            long lBitMask = 1;

            // Room for 80 entries: five diagnosis words of 16 bits each can set up to 80 alarms.
            statusInfo = new StatusInformation[80];

            long lDiagnosisWord;
            string strDiagnosisEnum;
            string strAlarmName;
            int iStatusInfoCount = 0;


            // this logic to check for device connection before calling for any services.
            ConnectState connectState = ConnectState.eNotConnected;
            // PRIVATE_CONNECT holds the connection state as a number, converted with the current
            // culture and cast to ConnectState.
            connectState = (ConnectState)Convert.ToInt16(_objDtgItems.GetItemCurrentValue(Constants.PRIVATE_CONNECT), _objCurrentCulture.NumberFormat);
            if (connectState != ConnectState.eConnected)
            {
                // Blocks the calling thread for 20 seconds (20000 ms) to give the connection time
                // to come up.
                Thread.Sleep(20000);
            }
            // This second read decides; a connection that came up during the wait passes, and
            // there is no further retry.
            connectState = (ConnectState)Convert.ToInt16(_objDtgItems.GetItemCurrentValue(Constants.PRIVATE_CONNECT), _objCurrentCulture.NumberFormat);
            
            // check for connection
            if (connectState != ConnectState.eConnected)
            {
                // Only entry 0 is filled; the other 79 entries keep their default values.
                statusInfo[iStatusInfoCount].description = "Error in Establishing Connection";
                statusInfo[iStatusInfoCount].name = "Connection";
                statusInfo[iStatusInfoCount].index = iStatusInfoCount;
                
                // The method still returns true, so the failed connection shows only in status and
                // statusInfo, not in the return value.
                status = DeviceStatusFlag.Instable;

                return true;
            }


            try
            {
                // Because of &&, B is registered only when A's registration returned non-null; if
                // either returns null the whole sensor 1 block is skipped and adds no entries.
                if (_objDtgItems.Register(DataTypeId.Enum, "SENSOR1_DIAGNOSIS_A", true, DTGSVItemType.StatusCommand) != null && _objDtgItems.Register(DataTypeId.Enum, "SENSOR1_DIAGNOSIS_B", true, DTGSVItemType.StatusCommand) != null)
                {
                    // A supplies the high byte and B the low byte; a word of 258 (256 + 2) has
                    // bits 1 and 8 set, giving two alarm entries.
                    lDiagnosisWord = GetWord("SENSOR1_DIAGNOSIS_A", "SENSOR1_DIAGNOSIS_B");

                    // The SensorDiagnosis enumeration string gives the alarm names by bit
                    // position; the same list serves sensor 2 below.
                    strDiagnosisEnum = _objDtgItems.FncEnumFromDdm2String("SensorDiagnosis");

                    // Walks bits 0 to 15 of the word; lBitMask doubles each pass (1, 2, 4 ... 32768),
                    // so bit i maps to entry i of the enumeration string. lBitMask must be reset to 1
                    // before each later block or the masks would start at bit 16.
                    for (int i = 0; i <= 15; i++)	
                    {
                        if ((lDiagnosisWord & lBitMask) != 0)
                        {
                            // Bit i selects entry i of the enumeration string, and that text is
                            // looked up as a resource to give the alarm name shown.
                            strAlarmName = LoadResString(DTGHelper.FncStringValFromEnmString(ref strDiagnosisEnum, i));
                            bResult = false;

                            // Entries are packed from index 0 with no gaps across all five blocks,
                            // and index repeats the entry's own position; no count is returned, so
                            // unused trailing entries keep their default values.
                            statusInfo[iStatusInfoCount].description = "Alarm detetced in " + strAlarmName;
                            statusInfo[iStatusInfoCount].name = strAlarmName;
                            statusInfo[iStatusInfoCount].index = iStatusInfoCount;
                            iStatusInfoCount++;

                        }

                        lBitMask = lBitMask * 2;
                    }

                    // Unregistered through GetItemByName once the word is read, so each status
                    // poll registers the pair afresh.
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SENSOR1_DIAGNOSIS_A"));
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SENSOR1_DIAGNOSIS_B"));
                }

                lBitMask = 1;
                // Same steps as sensor 1 with its own item pair; its alarms follow sensor 1's in
                // statusInfo.
                if (_objDtgItems.Register(DataTypeId.Enum, "SENSOR2_DIAGNOSIS_A", true, DTGSVItemType.StatusCommand) != null && _objDtgItems.Register(DataTypeId.Enum, "SENSOR2_DIAGNOSIS_B", true, DTGSVItemType.StatusCommand) != null)
                {
                    lDiagnosisWord = GetWord("SENSOR2_DIAGNOSIS_A", "SENSOR2_DIAGNOSIS_B");

                    strDiagnosisEnum = _objDtgItems.FncEnumFromDdm2String("SensorDiagnosis");

                    for (int i = 0; i <= 15; i++)
                    {
                        if ((lDiagnosisWord & lBitMask) != 0)
                        {
                            strAlarmName = LoadResString(DTGHelper.FncStringValFromEnmString(ref strDiagnosisEnum, i));
                            bResult = false;

                            statusInfo[iStatusInfoCount].description = "Alarm detetced in " + strAlarmName;
                            statusInfo[iStatusInfoCount].name = strAlarmName;
                            statusInfo[iStatusInfoCount].index = iStatusInfoCount;
                            iStatusInfoCount++;

                        }
                        lBitMask = lBitMask * 2;
                    }

                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SENSOR2_DIAGNOSIS_A"));
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SENSOR2_DIAGNOSIS_B"));
                }

                lBitMask = 1;
                // The application pair takes its alarm names from the ApplDiagnosis enumeration
                // instead.
                if (_objDtgItems.Register(DataTypeId.Enum, "APPLICATION_DIAGNOSIS_A", true, DTGSVItemType.StatusCommand) != null && _objDtgItems.Register(DataTypeId.Enum, "APPLICATION_DIAGNOSIS_B", true, DTGSVItemType.StatusCommand) != null)
                {
                    lDiagnosisWord = GetWord("APPLICATION_DIAGNOSIS_A", "APPLICATION_DIAGNOSIS_B");

                    strDiagnosisEnum = _objDtgItems.FncEnumFromDdm2String("ApplDiagnosis");

                    for (int i = 0; i <= 15; i++)
                    {
                        if ((lDiagnosisWord & lBitMask) != 0)
                        {
                            strAlarmName = LoadResString(DTGHelper.FncStringValFromEnmString(ref strDiagnosisEnum, i));
                            bResult = false;

                            statusInfo[iStatusInfoCount].description = "Alarm detetced in " + strAlarmName;
                            statusInfo[iStatusInfoCount].name = strAlarmName;
                            statusInfo[iStatusInfoCount].index = iStatusInfoCount;
                            iStatusInfoCount++;
                        }
                        lBitMask = lBitMask * 2;
                    }

                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("APPLICATION_DIAGNOSIS_A"));
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("APPLICATION_DIAGNOSIS_B"));
                }

                lBitMask = 1;
                // The ELEC pair takes its alarm names from the ElecDiagnosis enumeration.
                if (_objDtgItems.Register(DataTypeId.Enum, "ELEC_DIAGNOSIS_A", true, DTGSVItemType.StatusCommand) != null && _objDtgItems.Register(DataTypeId.Enum, "ELEC_DIAGNOSIS_B", true, DTGSVItemType.StatusCommand) != null)
                {
                    lDiagnosisWord = GetWord("ELEC_DIAGNOSIS_A", "ELEC_DIAGNOSIS_B");

                    strDiagnosisEnum = _objDtgItems.FncEnumFromDdm2String("ElecDiagnosis");

                    for (int i = 0; i <= 15; i++)
                    {
                        if ((lDiagnosisWord & lBitMask) != 0)
                        {
                            strAlarmName = LoadResString(DTGHelper.FncStringValFromEnmString(ref strDiagnosisEnum, i));
                            bResult = false;

                            statusInfo[iStatusInfoCount].description = "Alarm detetced in " + strAlarmName;
                            statusInfo[iStatusInfoCount].name = strAlarmName;
                            statusInfo[iStatusInfoCount].index = iStatusInfoCount;
                            iStatusInfoCount++;
                        }
                        lBitMask = lBitMask * 2;
                    }

                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("ELEC_DIAGNOSIS_A"));
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("ELEC_DIAGNOSIS_B"));
                }

                lBitMask = 1;
                // Last block; with all 16 bits set in all five words the entry count reaches 80,
                // the array size.
                if (_objDtgItems.Register(DataTypeId.Enum, "COMM_DIAGNOSIS_A", true, DTGSVItemType.StatusCommand) != null && _objDtgItems.Register(DataTypeId.Enum, "COMM_DIAGNOSIS_B", true, DTGSVItemType.StatusCommand) != null)
                {
                    lDiagnosisWord = GetWord("COMM_DIAGNOSIS_A", "COMM_DIAGNOSIS_B");

                    strDiagnosisEnum = _objDtgItems.FncEnumFromDdm2String("CommDiagnosis");

                    for (int i = 0; i <= 15; i++)
                    {
                        if ((lDiagnosisWord & lBitMask) != 0)
                        {
                            strAlarmName = LoadResString(DTGHelper.FncStringValFromEnmString(ref strDiagnosisEnum, i));
                            bResult = false;

                            statusInfo[iStatusInfoCount].description = "Alarm detetced in " + strAlarmName;
                            statusInfo[iStatusInfoCount].name = strAlarmName;
                            statusInfo[iStatusInfoCount].index = iStatusInfoCount;
                            iStatusInfoCount++;
                        }
                        lBitMask = lBitMask * 2;
                    }

                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("COMM_DIAGNOSIS_A"));
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("COMM_DIAGNOSIS_B"));
                }

                // Stable only if no block found a set bit; a block skipped because a registration
                // returned null counts as clear.
                status = (bResult) ? DeviceStatusFlag.Stable : DeviceStatusFlag.Instable;

                // True on this path whether or not alarms were found; the alarms show only in
                // status and statusInfo.
                return true;

            }
            catch (NullReferenceException nullex)
            {
                DebugTrace.LogError(StrComponentName, "Exception Occured in IDTMStartAlwaysCallback.GetOnlineDeviceStatus :" + nullex.Message);
                DebugTrace.LogError(StrComponentName, "Stack Trace :" + nullex.StackTrace);
                // With the collection still present the exception makes the call fail with false;
                // only if it has become null does it report true.
                return (_objDtgItems == null) ? true : false;
            }
        }

        /// <summary>
        /// VerifyDataset
        /// </summary>
        /// <returns>bool</returns>
        /// <remarks>
        /// Checks for the datavalues and range
        /// </remarks>
        bool IDTMStartAlwaysCallback.VerifyDataset()
        {
            // As in the fetches, and unlike the other callbacks, a missing item collection fails
            // verification.
            if (_objDtgItems == null)
            {
                DebugTrace.LogError(StrComponentName, "dtgItems is null in IDTMStartAlwaysCallback.VerifyDataset");
                return false;
            }

            // bResult only ever moves from true to false, and every check still runs after a
            // failure, so all out-of-range items are tested in one pass.
            bool bResult = true;
            double dTemp;

            // Items here are registered with false as the third argument, unlike the status polls;
            // when registration returns null the item is skipped and cannot fail the check.
            if (_objDtgItems.Register(DataTypeId.Enum, "DIAG_OPERATION_MODE", false, DTGSVItemType.StatusCommand) != null)
            {
                // There is no try block in this method, so a value that cannot be converted to
                // double ends it with an exception.
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("DIAG_OPERATION_MODE"), _objCurrentCulture.NumberFormat);
                // Accepts 0 to 1 inclusive; written as an outside-range test, a NaN value passes
                // here, while the negated in-range form used below rejects NaN.
                if (dTemp < 0 || dTemp > 1)
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("DIAG_OPERATION_MODE"));
            }

            if (_objDtgItems.Register(DataTypeId.Enum, "WRITE_PROTECTION_SOFTWARE", false, DTGSVItemType.StatusCommand) != null)
            {
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("WRITE_PROTECTION_SOFTWARE"), _objCurrentCulture.NumberFormat);
                // Same 0 to 1 inclusive range, written as a negated in-range test.
                if (!(dTemp >= 0 && dTemp <= 1))
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("WRITE_PROTECTION_SOFTWARE"));
            }

            if (_objDtgItems.Register(DataTypeId.Enum, "DriftMonitoring", false, DTGSVItemType.StatusCommand) != null)
            {
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("DriftMonitoring"), _objCurrentCulture.NumberFormat);
                if (!(dTemp >= 0 && dTemp <= 1))
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("DriftMonitoring"));
            }

            if (_objDtgItems.Register(DataTypeId.Float, "ErrorSignalingText", false, DTGSVItemType.StatusCommand) != null)
            {
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("ErrorSignalingText"), _objCurrentCulture.NumberFormat);
                // ErrorSignalingText accepts 0 to 128 inclusive.
                if (!(dTemp >= 0 && dTemp <= 128))
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("ErrorSignalingText"));
            }

            if (_objDtgItems.Register(DataTypeId.Float, "PRIMARY_DAMP", false, DTGSVItemType.StatusCommand) != null)
            {
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), _objCurrentCulture.NumberFormat);
                // PRIMARY_DAMP accepts 0 to 100 inclusive; 100.5 fails.
                if (!(dTemp >= 0 && dTemp <= 100))
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_DAMP"));
            }

            if (_objDtgItems.Register(DataTypeId.Float, "AO_UNDERRANGE_VALUE", false, DTGSVItemType.StatusCommand) != null)
            {
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("AO_UNDERRANGE_VALUE"), _objCurrentCulture.NumberFormat);
                // Accepts 3.5 to 4 inclusive; 3.49 fails.
                if (!(dTemp >= 3.5 && dTemp <= 4))
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("AO_UNDERRANGE_VALUE"));
            }

            if (_objDtgItems.Register(DataTypeId.Float, "AO_OVERRANGE_VALUE", false, DTGSVItemType.StatusCommand) != null)
            {
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("AO_OVERRANGE_VALUE"), _objCurrentCulture.NumberFormat);
                // Accepts 20 to 23.6 inclusive; 23.7 fails.
                if (!(dTemp >= 20 && dTemp <= 23.6))
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("AO_OVERRANGE_VALUE"));
            }

            if (_objDtgItems.Register(DataTypeId.Float, "CJCEXT_VALUE1", false, DTGSVItemType.StatusCommand) != null)
            {
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CJCEXT_VALUE1"), _objCurrentCulture.NumberFormat);
                // Both CJCEXT values share the range -40 to 85 inclusive; -40.1 fails.
                if (!(dTemp >= -40 && dTemp <= 85))
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CJCEXT_VALUE1"));
            }

            if (_objDtgItems.Register(DataTypeId.Float, "CJCEXT_VALUE2", false, DTGSVItemType.StatusCommand) != null)
            {
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CJCEXT_VALUE2"), _objCurrentCulture.NumberFormat);
                if (!(dTemp >= -40 && dTemp <= 85))
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CJCEXT_VALUE2"));
            }

            if (_objDtgItems.Register(DataTypeId.Float, "DriftLimit", false, DTGSVItemType.StatusCommand) != null)
            {
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("DriftLimit"), _objCurrentCulture.NumberFormat);
                // Only a negative value, NaN or one above 3.402823e+38 fails.
                if (!(dTemp >= 0 && dTemp <= 3.402823e+38))
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("DriftLimit"));
            }

            if (_objDtgItems.Register(DataTypeId.Enum, "CONSTANT_UNIT_CELSIUS", false, DTGSVItemType.StatusCommand) != null)
            {
                dTemp = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CONSTANT_UNIT_CELSIUS"), _objCurrentCulture.NumberFormat);
                // This item must equal exactly 32; any other value, including 32.0001, fails.
                if (dTemp != 32)
                {
                    bResult = false;
                }
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CONSTANT_UNIT_CELSIUS"));
            }

            // Also true when none of the items could be registered, since skipped items never
            // clear bResult.
            return bResult;
        }

        #endregion

        #endregion
    }
}
