/*
 * Compares each configuration parameter as loaded from the device with the same parameter in the
 * instance dataset and reports the differences to the frame through IDTMStartAlwaysCallback.
 * Everything runs through the shared item container _objDtgItems. For each parameter the method
 * registers a temporary offline item, reads the device and dataset values, records a mismatch and
 * unregisters the item. Named identification and sensor parameters are checked first, then every
 * point of the linearisation tables. The overall verdict leaves through status, the details
 * through statusInfo, and the return value only tells whether the walk completed.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using DRAVEVIO.DTM500.Library;

namespace GARVAVIA
{
	public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
		#region Dataset-Comparison.

        /// <summary>
        /// makes the dataset comparison between the device and datamodel.
        /// </summary>
        /// <param name="status">success/fail.</param>
        /// <param name="statusInfo">info on mismatches.</param>
        /// <returns>true/false</returns>
        bool IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag status, ref StatusInformation[] statusInfo)
        {
            // Starts as "identical" and is cleared by the first mismatch found. Nothing sets it
            // back to true, so one differing parameter makes the whole dataset report as not
            // identical.
            bool bCompare = true;
            // This trace goes through LogError, like the progress traces below it, so the entries
            // appear wherever error output is collected.
            DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset");
            // The allocation and every check below sit inside the try. A null dereference
            // anywhere, including one thrown from within the item container calls, ends the
            // comparison through the catch rather than reaching the frame.
            try
            {
                // Allocated fresh on every call, so entries from an earlier comparison never carry
                // over. One slot for each check below that can record a mismatch: 35 named values
                // (PRIMARY_UNITS is checked twice) and 320 fixpoint values. Slots are filled from
                // 0 upward in the order mismatches are found. Slots after the last mismatch keep
                // their default contents, so callers should read only as far as the entries that
                // were filled.
                statusInfo = new StatusInformation[355];
                // dValue and dMemValue are reused by every block. Each block assigns both before
                // comparing, so no value carries over from one parameter to the next, even when a
                // preceding block was skipped.
                double dValue;
                double dMemValue;
                // StrX and StrY are used only by the table loops at the end, where they hold the
                // generated item names of the current point.
                string StrX;
                string StrY;
                // iIndex is shared by every check below, including the fixpoint loops. It is both
                // the next free slot in statusInfo and the count of mismatches recorded so far.
                // Each entry's index field equals its own array position.
                int iIndex = 0;




                // With no item container there is nothing to compare against. The dataset is then
                // reported as identical and the call as successful, so an unavailable container
                // never shows up as a mismatch.
                if (_objDtgItems == null)
                {
                    status = DatasetComparisonStatusFlag.DatasetIdenticalFlag;
                    // statusInfo has already been replaced by the new array at this point, so the
                    // caller receives 355 slots with no name set in any of them.
                    DebugTrace.LogError(StrComponentName, "dtgItems is null in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset");
                    return true;
                }


                // Every parameter block follows the same steps: register the item, read the device
                // value and the dataset value, compare them, record a mismatch, then unregister. A
                // null result from Register means the item is not available, and the parameter is
                // skipped without an entry. The data type passed here must match the parameter's
                // definition, UINT16 for codes and selections and REAL for limits and ranges.
                if ((_objDtgItems.Register(DataTypeId.UINT16, "MFR_ID", false, DTGSVItemType.Offline) != null))
                {
                    // GetItemCurrentValue without the flag gives the value loaded from the device.
                    // With the flag set to true it gives the instance dataset value, as the
                    // message for PRIMARY_ALARM_LOW_LIMIT spells out. Both are converted with the
                    // current culture's number format, so a string value must use that culture's
                    // decimal separator. For example, "1,5" reads as 1.5 under a culture that uses
                    // a comma.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("MFR_ID"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("MFR_ID", true), _objCurrentCulture.NumberFormat);
                    // NaN never compares equal, even to itself, so without the two IsNaN tests an
                    // unset value on either side would always count as a mismatch. As written, a
                    // pair such as device 20.0 and dataset NaN records nothing. Only two real
                    // numbers that differ, such as 20.0 and 25.0, produce an entry. The comparison
                    // is exact, so REAL values that differ only in the last bit still count as a
                    // mismatch.
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        // bCompare is only ever lowered here and in the blocks like it, and it is
                        // the only input to status at the end.
                        bCompare = false;
                        // The description text is what the user sees. Its quoted section name
                        // tells them where in the user interface to find the parameter.
                        statusInfo[iIndex].description = "values mismatch for 'MFR_ID' in 'Indentification'";
                        // Setting name is what makes an entry visible to a caller such as the host
                        // window's Lines, which skips entries whose name is null. Slots after the
                        // last mismatch therefore print nothing.
                        statusInfo[iIndex].name = "MFR_ID";
                        // The index is written before iIndex is advanced, so it points to this
                        // entry's own slot.
                        statusInfo[iIndex].index = iIndex;
                        // For example, if MFR_ID and DEVICE_ID are the only parameters that
                        // differ, MFR_ID takes slot 0 with index 0 and DEVICE_ID takes slot 1 with
                        // index 1, leaving iIndex at 2.
                        iIndex++;
                    }
                    // The item is unregistered once it has been compared, whether or not the
                    // values matched, so the temporary offline registration does not outlive the
                    // comparison.
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("MFR_ID"));
                }
                // This progress trace is written whether or not the parameter could be registered,
                // so it shows how far the comparison got. It does not show that the parameter was
                // actually compared.
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for MFR_ID");

                // Each block writes its item name as a literal in five places: Register, both
                // reads, the entry's name and description, and the lookup for UnRegister. Renaming
                // a parameter means changing all of them, or the block reads or unregisters under
                // a name it did not register.
                if ((_objDtgItems.Register(DataTypeId.UINT16, "MFR_DEVICE_TYPE", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for 'MFR_DEVICE_TYPE' in 'Indentification'";
                        statusInfo[iIndex].name = "MFR_DEVICE_TYPE";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("MFR_DEVICE_TYPE"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for MFR_DEVICE_TYPE");

                // The identification codes are registered as UINT16. Whole numbers up to 65535
                // convert to double exactly, so the exact comparison gives a clean equal or
                // not-equal for them.
                if ((_objDtgItems.Register(DataTypeId.UINT16, "DEVICE_PROFILE_CODE", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("DEVICE_PROFILE_CODE"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("DEVICE_PROFILE_CODE", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for 'DEVICE_PROFILE_CODE' in 'Indentification'";
                        statusInfo[iIndex].name = "DEVICE_PROFILE_CODE";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("DEVICE_PROFILE_CODE"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for DEVICE_PROFILE_CODE");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "DEVICE_ID", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("DEVICE_ID"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("DEVICE_ID", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        // The identification entries quote the parameter name inside the
                        // description, and later sections write it without quotes. Code that needs
                        // to find the parameter should read name, which always holds the bare item
                        // name.
                        statusInfo[iIndex].description = "values mismatch for 'DEVICE_ID' in 'Indentification'";
                        statusInfo[iIndex].name = "DEVICE_ID";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("DEVICE_ID"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for DEVICE_ID");

                // A parameter whose Register call returns null adds nothing to statusInfo and
                // leaves bCompare alone. A dataset in which none of these items can be registered
                // therefore still reports DatasetIdenticalFlag.
                if ((_objDtgItems.Register(DataTypeId.UINT16, "FINAL_ASSEMBLY_NUMBER", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for 'FINAL_ASSEMBLY_NUMBER' in 'Indentification'";
                        statusInfo[iIndex].name = "FINAL_ASSEMBLY_NUMBER";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("FINAL_ASSEMBLY_NUMBER"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for FINAL_ASSEMBLY_NUMBER");

                #region 'SENSOR CONFIGURATION '
                // The sensor configuration covers sensor 1 and sensor 2 with the same set of
                // checks. Each suffixed name refers to its own sensor.
                if ((_objDtgItems.Register(DataTypeId.UINT16, "SENSORTYPE1", false, DTGSVItemType.Offline) != null))
                {
                    // The sensor 1 checks run in the order type, wire number, measurement type,
                    // low limit. The sensor 2 checks below repeat the first three in the same
                    // order and are followed by their own limits.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("SENSORTYPE1"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("SENSORTYPE1", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        // Entries are recorded in check order, not grouped by section, so slot
                        // numbers follow this sequence of blocks. Moving a block changes the slots
                        // that later mismatches receive.
                        statusInfo[iIndex].description = "values mismatch for SENSORTYPE1 in 'Parameterize-> SensorConfiguration'";
                        statusInfo[iIndex].name = "SENSORTYPE1";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SENSORTYPE1"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for SENSORTYPE1");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "WIRE_NUMBER1", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("WIRE_NUMBER1", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for WIRE_NUMBER1 in 'Parameterize -> SensorConfiguration'";
                        statusInfo[iIndex].name = "WIRE_NUMBER1";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("WIRE_NUMBER1"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for WIRE_NUMBER1");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "MEASTYPE_CJMODE1", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for MEASTYPE_CJMODE1 in 'Parameterize -> SensorConfiguration'";
                        statusInfo[iIndex].name = "MEASTYPE_CJMODE1";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("MEASTYPE_CJMODE1"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for MEASTYPE_CJMODE1");

                // The limits from here on are REAL values. They are still compared as doubles
                // after conversion, just like the UINT16 codes.
                if ((_objDtgItems.Register(DataTypeId.REAL, "PRIMARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.Offline) != null))
                {
                    // No tolerance is applied to REAL limits. Device -200 and dataset -200 convert
                    // to the same double and record nothing, while device -200 and dataset -199.5
                    // record an entry even though the two are close.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_SENSOR_LOW_LIMIT in 'Parameterize -> SensorConfiguration'";
                        statusInfo[iIndex].name = "PRIMARY_SENSOR_LOW_LIMIT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_SENSOR_LOW_LIMIT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_LOW_LIMIT");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "SENSORTYPE2", false, DTGSVItemType.Offline) != null))
                {
                    // Sensor 2 entries use the same description pattern as sensor 1. Two matching
                    // entries from the two sensors therefore differ only in the name's trailing
                    // digit.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("SENSORTYPE2"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("SENSORTYPE2", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for SENSORTYPE2 in 'Parameterize-> SensorConfiguration'";
                        statusInfo[iIndex].name = "SENSORTYPE2";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SENSORTYPE2"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for SENSORTYPE2");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "WIRE_NUMBER2", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("WIRE_NUMBER2"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("WIRE_NUMBER2", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for WIRE_NUMBER2 in 'Parameterize -> SensorConfiguration'";
                        statusInfo[iIndex].name = "WIRE_NUMBER2";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("WIRE_NUMBER2"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for WIRE_NUMBER2");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "MEASTYPE_CJMODE2", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE2"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE2", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for MEASTYPE_CJMODE2 in 'Parameterize -> SensorConfiguration'";
                        statusInfo[iIndex].name = "MEASTYPE_CJMODE2";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("MEASTYPE_CJMODE2"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for MEASTYPE_CJMODE2");

                if ((_objDtgItems.Register(DataTypeId.REAL, "SECONDARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.Offline) != null))
                {
                    // SECONDARY_SENSOR_LOW_LIMIT is checked with the sensor 2 group.
                    // SECONDARY_SENSOR_HIGH_LIMIT and the secondary minimum span come later and
                    // are reported under 'Parameterize '.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_LOW_LIMIT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_LOW_LIMIT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for SECONDARY_SENSOR_LOW_LIMIT in 'Parameterize -> SensorConfiguration'";
                        statusInfo[iIndex].name = "SECONDARY_SENSOR_LOW_LIMIT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SECONDARY_SENSOR_LOW_LIMIT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for SECONDARY_SENSOR_LOW_LIMIT");

                if ((_objDtgItems.Register(DataTypeId.REAL, "Drift_limit_2", false, DTGSVItemType.Offline) != null))
                {
                    // Drift_limit_2 and DriftTimeLimit are registered as REAL like the limits
                    // around them. Their mixed-case names are passed exactly as written to every
                    // container call.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("Drift_limit_2"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("Drift_limit_2", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for Drift_limit_2 in 'Parameterize -> SensorConfiguration'";
                        statusInfo[iIndex].name = "Drift_limit_2";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("Drift_limit_2"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for Drift_limit_2");

                if ((_objDtgItems.Register(DataTypeId.REAL, "DriftTimeLimit", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("DriftTimeLimit"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("DriftTimeLimit", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {

                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for DriftTimeLimit in 'Parameterize -> SensorConfiguration'";
                        statusInfo[iIndex].name = "DriftTimeLimit";

                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("DriftTimeLimit"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for DriftTimeLimit");

                if ((_objDtgItems.Register(DataTypeId.REAL, "SECONDARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_HIGH_LIMIT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_HIGH_LIMIT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        // Parameters from this point on are reported under the 'Parameterize'
                        // section rather than 'SensorConfiguration'. Only the message text shows
                        // the section, and the check itself is the same.
                        statusInfo[iIndex].description = "values mismatch for SECONDARY_SENSOR_HIGH_LIMIT in 'Parameterize '";
                        statusInfo[iIndex].name = "SECONDARY_SENSOR_HIGH_LIMIT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SECONDARY_SENSOR_HIGH_LIMIT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for SECONDARY_SENSOR_HIGH_LIMIT");

                if ((_objDtgItems.Register(DataTypeId.REAL, "SECONDARY_SENSOR_MIN_SPAN", false, DTGSVItemType.Offline) != null))
                {
                    // Each value is compared only with its own dataset value. Nothing here checks
                    // a span against the high and low limits, so a span that no longer fits its
                    // limits records nothing as long as both sides agree.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_MIN_SPAN"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_MIN_SPAN", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for SECONDARY_SENSOR_MIN_SPAN in 'Parameterize '";
                        statusInfo[iIndex].name = "SECONDARY_SENSOR_MIN_SPAN";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SECONDARY_SENSOR_MIN_SPAN"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for SECONDARY_SENSOR_MIN_SPAN");

                if ((_objDtgItems.Register(DataTypeId.REAL, "PRIMARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.Offline) != null))
                {
                    // PRIMARY_SENSOR_HIGH_LIMIT is checked long after PRIMARY_SENSOR_LOW_LIMIT. If
                    // both differ, their entries are not next to each other in statusInfo.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_SENSOR_HIGH_LIMIT in 'Parameterize '";
                        statusInfo[iIndex].name = "PRIMARY_SENSOR_HIGH_LIMIT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_SENSOR_HIGH_LIMIT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_HIGH_LIMIT");

                if ((_objDtgItems.Register(DataTypeId.REAL, "PRIMARY_SENSOR_MIN_SPAN", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_SENSOR_MIN_SPAN in 'Parameterize '";
                        statusInfo[iIndex].name = "PRIMARY_SENSOR_MIN_SPAN";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_SENSOR_MIN_SPAN"));
                }

                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_MIN_SPAN");
                if ((_objDtgItems.Register(DataTypeId.UINT16, "CFG_PV_SELECT", false, DTGSVItemType.Offline) != null))
                {
                    // The selection codes CFG_PV_SELECT, CFG_SV_SELECT, CFG_QV_SELECT and
                    // CFG_TV_SELECT are registered as UINT16 like the identification codes and
                    // convert exactly.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CFG_PV_SELECT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for CFG_PV_SELECT in 'Parameterize '";
                        statusInfo[iIndex].name = "CFG_PV_SELECT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CFG_PV_SELECT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for CFG_PV_SELECT");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "PRIMARY_UNITS", false, DTGSVItemType.Offline) != null))
                {
                    // Like every block, this one unregisters PRIMARY_UNITS once compared.
                    // Registering the same name again later in the walk therefore starts from a
                    // fresh offline item.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_UNITS", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_UNITS in 'Parameterize '";
                        statusInfo[iIndex].name = "PRIMARY_UNITS";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_UNITS"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_UNITS");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "PRIMARY_RANGE_UNITS", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_UNITS"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_UNITS", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_RANGE_UNITS in 'Parameterize '";
                        statusInfo[iIndex].name = "PRIMARY_RANGE_UNITS";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_RANGE_UNITS"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_RANGE_UNITS");

                if ((_objDtgItems.Register(DataTypeId.REAL, "PRIMARY_DAMP", false, DTGSVItemType.Offline) != null))
                {
                    // PRIMARY_DAMP is a REAL between two UINT16 codes. The DataTypeId passed to
                    // Register changes from block to block, so a block copied for a new parameter
                    // needs the type chosen again rather than taken from its neighbour.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_DAMP", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_DAMP in 'Parameterize '";
                        statusInfo[iIndex].name = "PRIMARY_DAMP";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_DAMP"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_DAMP");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "AO_REACTION", false, DTGSVItemType.Offline) != null))
                {
                    // AO_REACTION is a UINT16 selection, so its entry records that the chosen
                    // reaction differs, not by how much.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("AO_REACTION"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("AO_REACTION", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for AO_REACTION in 'Parameterize '";
                        statusInfo[iIndex].name = "AO_REACTION";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("AO_REACTION"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for AO_REACTION");

                if ((_objDtgItems.Register(DataTypeId.REAL, "PRIMARY_RANGE_LOW", false, DTGSVItemType.Offline) != null))
                {
                    // PRIMARY_RANGE_LOW and PRIMARY_RANGE_HIGH are compared independently. A range
                    // shifted at both ends gives two entries, one for each end.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_RANGE_LOW in 'Parameterize '";
                        statusInfo[iIndex].name = "PRIMARY_RANGE_LOW";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_RANGE_LOW"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_RANGE_LOW");

                if ((_objDtgItems.Register(DataTypeId.REAL, "PRIMARY_RANGE_HIGH", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_RANGE_HIGH in 'Parameterize '";
                        statusInfo[iIndex].name = "PRIMARY_RANGE_HIGH";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_RANGE_HIGH"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_RANGE_HIGH");

                if ((_objDtgItems.Register(DataTypeId.REAL, "PRIMARY_ALARM_LOW_LIMIT", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        // This entry also puts both values into the description and writes it to
                        // the trace. The dataset value comes first and the device value second,
                        // each formatted with the current culture. For example, dataset 10 and
                        // device 12 give "Oldvalue (Instance dataset value) = 10 and value loaded
                        // from device = 12".
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_ALARM_LOW_LIMIT in 'Parameterize '. Oldvalue (Instance dataset value) = " + dMemValue.ToString(_objCurrentCulture) + " and value loaded from device = " + dValue.ToString(_objCurrentCulture);
                        // Only this parameter writes its mismatch text to the trace. The trace
                        // therefore holds both values for PRIMARY_ALARM_LOW_LIMIT and for no other
                        // parameter.
                        DebugTrace.LogError(StrComponentName, statusInfo[iIndex].description);
                        statusInfo[iIndex].name = "PRIMARY_ALARM_LOW_LIMIT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_ALARM_LOW_LIMIT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_ALARM_LOW_LIMIT");

                if ((_objDtgItems.Register(DataTypeId.REAL, "PRIMARY_ALARM_HIGH_LIMIT", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        // The high alarm limit and the warning limits that follow use the short
                        // description without values, unlike the low alarm limit just above.
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_ALARM_HIGH_LIMIT in 'Parameterize '";
                        statusInfo[iIndex].name = "PRIMARY_ALARM_HIGH_LIMIT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_ALARM_HIGH_LIMIT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_ALARM_HIGH_LIMIT");

                if ((_objDtgItems.Register(DataTypeId.REAL, "PRIMARY_WARNING_LOW_LIMIT", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_WARNING_LOW_LIMIT in 'Parameterize '";
                        statusInfo[iIndex].name = "PRIMARY_WARNING_LOW_LIMIT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_WARNING_LOW_LIMIT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_WARNING_LOW_LIMIT");

                if ((_objDtgItems.Register(DataTypeId.REAL, "PRIMARY_WARNING_HIGH_LIMIT", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for PRIMARY_WARNING_HIGH_LIMIT in 'Parameterize '";
                        statusInfo[iIndex].name = "PRIMARY_WARNING_HIGH_LIMIT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_WARNING_HIGH_LIMIT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_WARNING_HIGH_LIMIT");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "CFG_SV_SELECT", false, DTGSVItemType.Offline) != null))
                {
                    // The secondary, third and fourth variable selections follow one another, so
                    // mismatches among them take consecutive slots when nothing else differs in
                    // between.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CFG_SV_SELECT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CFG_SV_SELECT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for CFG_SV_SELECT in 'Parameterize '";
                        statusInfo[iIndex].name = "CFG_SV_SELECT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CFG_SV_SELECT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for CFG_SV_SELECT");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "CFG_QV_SELECT", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CFG_QV_SELECT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CFG_QV_SELECT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for CFG_QV_SELECT in 'Parameterize '";
                        statusInfo[iIndex].name = "CFG_QV_SELECT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CFG_QV_SELECT"));
                }
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for CFG_QV_SELECT");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "CFG_TV_SELECT", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CFG_TV_SELECT"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("CFG_TV_SELECT", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for CFG_TV_SELECT in 'Parameterize '";
                        statusInfo[iIndex].name = "CFG_TV_SELECT";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CFG_TV_SELECT"));
                }

                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for CFG_TV_SELECT");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "INPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.Offline) != null))
                {
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for INPUT_ENG_UNIT_SENSOR1 in 'Parameterize '";
                        statusInfo[iIndex].name = "INPUT_ENG_UNIT_SENSOR1";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("INPUT_ENG_UNIT_SENSOR1"));
                }

                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for INPUT_ENG_UNIT_SENSOR1");

                if ((_objDtgItems.Register(DataTypeId.UINT16, "OUTPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.Offline) != null))
                {
                    // OUTPUT_ENG_UNIT_SENSOR1 is the last named check. With it the named blocks
                    // number 35, so at most 35 entries can be recorded before the tables begin.
                    dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), _objCurrentCulture.NumberFormat);
                    dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1", true), _objCurrentCulture.NumberFormat);
                    if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                    {
                        bCompare = false;
                        statusInfo[iIndex].description = "values mismatch for OUTPUT_ENG_UNIT_SENSOR1 in 'Parameterize '";
                        statusInfo[iIndex].name = "OUTPUT_ENG_UNIT_SENSOR1";
                        statusInfo[iIndex].index = iIndex;
                        iIndex++;
                    }
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("OUTPUT_ENG_UNIT_SENSOR1"));
                }

                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for OUTPUT_ENG_UNIT_SENSOR2");


                // The linearisation tables are walked by building their item names. There are 5
                // tables (0 to 4), each with 32 points (0 to 31), and each point has an x and a y
                // value, for 320 names in total. The names run from "FIXPOINT_TABLE0_VALUE0_x" to
                // "FIXPOINT_TABLE4_VALUE31_y". The inclusive bounds (<= 4, <= 31) must stay in
                // step with how the items are named.
                for (int iTable = 0; iTable <= 4; iTable++)
                {
                    // The outer loop runs 5 times and the inner one 32 times, so every call makes
                    // 320 table Register attempts on top of the named ones. Together with the 35
                    // named checks, the worst case fills exactly the 355 slots of statusInfo.
                    for (int iPoint = 0; iPoint <= 31; iPoint++)
                    {
                        // For example, iTable = 2 and iPoint = 7 give "FIXPOINT_TABLE2_VALUE7_x"
                        // and "FIXPOINT_TABLE2_VALUE7_y".
                        StrX = "FIXPOINT_TABLE" + iTable + "_VALUE" + iPoint + "_x";
                        StrY = "FIXPOINT_TABLE" + iTable + "_VALUE" + iPoint + "_y";


                        // The x and y values of a point are checked separately. A point whose x
                        // and y both differ therefore adds two entries, one under each name.
                        if ((_objDtgItems.Register(DataTypeId.REAL, StrX, false, DTGSVItemType.Offline) != null))
                        {
                            // A table or point that the item container does not define makes
                            // Register return null and is skipped silently. A device with fewer
                            // tables or points adds nothing for the missing ones and does not
                            // lower bCompare.
                            dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(StrX), _objCurrentCulture.NumberFormat);
                            dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(StrX, true), _objCurrentCulture.NumberFormat);
                            // iIndex continues from the named checks rather than restarting at 0.
                            // If three named parameters differed and FIXPOINT_TABLE1_VALUE3_x is
                            // the only table value that differs, it gets slot 3 with index 3.
                            if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                            {
                                bCompare = false;
                                // The message includes the generated item name, so the user can
                                // tell which table and which point differ.
                                statusInfo[iIndex].description = "values mismatch for " + StrX + " in 'Parameterize '";
                                // name holds the generated string, so the table and point numbers
                                // can be read back from it.
                                statusInfo[iIndex].name = StrX;
                                statusInfo[iIndex].index = iIndex;
                                iIndex++;
                            }
                            // The x item is unregistered before the y item is registered, so at
                            // most one temporary table item is registered at any time.
                            _objDtgItems.UnRegister(_objDtgItems.GetItemByName(StrX));
                        }

                        if ((_objDtgItems.Register(DataTypeId.REAL, StrY, false, DTGSVItemType.Offline) != null))
                        {
                            dValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(StrY), _objCurrentCulture.NumberFormat);
                            dMemValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(StrY, true), _objCurrentCulture.NumberFormat);
                            // For example, if x matches but y reads 12.5 on the device against
                            // 12.0 in the dataset, only the y name gets an entry for this point.
                            if ((dMemValue != dValue) && (!Double.IsNaN(dMemValue)) && (!Double.IsNaN(dValue)))
                            {
                                bCompare = false;
                                statusInfo[iIndex].description = "values mismatch for " + StrY + " in 'Parameterize '";
                                statusInfo[iIndex].name = StrY;
                                statusInfo[iIndex].index = iIndex;
                                iIndex++;
                            }
                            _objDtgItems.UnRegister(_objDtgItems.GetItemByName(StrY));
                        }
                    }
                }
                #endregion

                // This trace is written once after all tables, not for each point, so it does not
                // show which points were actually compared.
                DebugTrace.LogError(StrComponentName, "Inside CompareOnlineDiagnosisDataset Checking for Fixed Point Objects ");
                // The outcome of the comparison is carried by status, not by the return value. The
                // method returns true whenever it gets through all checks, whether or not
                // mismatches were found.
                status = bCompare == true ? DatasetComparisonStatusFlag.DatasetIdenticalFlag : DatasetComparisonStatusFlag.DatasetNotIdenticalFlag;
                // The method does not return iIndex. A caller learns whether differences were
                // found only from status, and how many from counting the leading statusInfo
                // entries whose name is set.
                return true;

            }
            catch (NullReferenceException error)
            {
                // Only NullReferenceException is caught here, and any other exception reaches the
                // caller. On this path status is not assigned, so it keeps whatever value the
                // caller passed in. statusInfo holds whatever entries were filled before the
                // exception.
                DebugTrace.LogError(StrComponentName, "Exception in Compareonlinediagnosisdataset" + error.Message + error.StackTrace);
                // If the container has become null by now, the current value of bCompare is
                // returned. Otherwise the call reports failure with false.
                if (_objDtgItems == null)
                    return bCompare;
                else return false;
            }

        }
        #endregion
	}
}
