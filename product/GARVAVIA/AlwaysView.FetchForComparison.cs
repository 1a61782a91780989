/*
 * Stores the FDT manager callback and builds the list of device parameters that FDT uses for
 * diagnosis comparison. Initialize keeps the callback in two fields, once as itself and once as
 * IExposed. FetchDatasetforDiagnosisComparison relies on _objDtgItems being set beforehand and
 * returns false without it. For each parameter name it registers the item, reads the current value
 * as culture-formatted text, stores the name and text in the next free dataset slot, and then
 * unregisters the item. UpdateDataSetforSingleDataAccess reuses or registers a single item with a
 * shadow flag and group, and writes it at an index the caller picks.
 */
using System;
using DRAVEVIO.DTM500.Library;


namespace GARVAVIA
{
    /// <summary>
    /// Class that implements the StartAlways.
    /// This is the class to which FDT interacts
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        #region IDTMStartAlwaysCallback Members
        /// <summary>
        /// Initialize activities performed for without ElementFDTItem 
        /// This method is used to receive and store the FDT Callback interface
        /// This interface will be used to call FDT methods
        /// </summary>
        /// <param name="fdtManagerCallback">FDT Manager Callback interface for FDT manager, supports Dialog only and no Menu, ToolBar..</param>
        /// <returns>True/False, True if successful otherwise False</returns>
        bool IDTMStartAlwaysCallback.Initialize(IFDTManagerCallback fdtManagerCallback)
        {
            // A null callback does not reach the catch, because casting null to IExposed yields
            // null. Both fields then end up null and true is returned. A callback that does not
            // implement IExposed makes the cast throw InvalidCastException. This catch does not
            // handle that exception, so it goes to the caller.
            try
            {
                // This is assigned before the cast, so _objFDTManagerCallback is already set even
                // if the cast on the next line throws.
                _objFDTManagerCallback = fdtManagerCallback;
                // The same object is held a second time through the IExposed interface, so its
                // members can be reached without casting again.
                _objExposed = (IExposed)fdtManagerCallback;
                return true;
            }
            catch (System.NullReferenceException ex)
            {
                //log the trace as FDT container interface not initialized 
                DebugTrace.LogError(StrComponentName, Severity.FatalError, ex.Message + ex.StackTrace);
                // False reports a failed initialisation to FDT. The fields keep whatever was
                // assigned before the exception.
                return false;
            }
        }

        /// <summary> 
        /// This method is used to fetch diagnosis comparison data
        /// This item need to be updated at FDT Start Always 
        /// This interface method will be availlable only for DTM's which can perform SyntheticValueCompare 
        /// and namely ApproxCompare operations 
        /// </summary>
        /// <param name="dataset">DatasetItems to be fetched</param>
        /// <returns>True/False, True if successful otherwise False</returns>
        /// <remarks>Called by FDT at the start of application</remarks>
        bool IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison(ref DatasetItem[] dataset)
        {
            // Check if DTGItems object is having valid reference or not 
            if (_objDtgItems == null)
            {
                //Log Trace for null reference of ctgItems
                DebugTrace.LogError(StrComponentName, "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
                // With no item container, the method logs the condition and returns false. The
                // dataset the caller passed in is left as it was.
                return false;
            }
            //Initializing Dataset 
            dataset = new DatasetItem[400];
            // index is the next free slot and only moves forward after an item has been read. A
            // failed registration therefore leaves no gap, and filled entries are packed at the
            // front. At most 30 fixed names before the table loop, 320 table points and 5 names
            // after it are written, 355 slots in all. That stays inside the 400 allocated, and the
            // slots past the last one written keep their default value.
            int index = 0;
            // success starts true and is only ever set to false. A single item that fails to
            // register makes the whole call return false, yet the remaining items are still read
            // and stored.
            bool success = true;
            // Each block overwrites paraValue before storing it, so no value carries over from one
            // item to the next.
            string paraValue="";
            // These hold the names generated inside the table loop for the x and y value of a
            // point.
            string Point_x; string Point_y; //FLOW

            // Only NullReferenceException is caught below. Any other exception from registering,
            // reading or converting leaves this method, and by then the caller's dataset already
            // refers to the new 400-slot array.
            try
            {

                // Prefetch the above parameters here
                //Network Design
                if (_objDtgItems.Register(DataTypeId.eUint, "SENSORTYPE1", false, DTGSVItemType.eSDC) != null)
                {
                    // Every block follows the same order. Register returning null only clears
                    // success. Otherwise the current value is read by name, turned into text,
                    // copied with its name into slot index, and the item is unregistered before
                    // index moves on. This first block passes the culture object itself as the
                    // format provider.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("SENSORTYPE1"), _objCurrentCulture);
                    dataset[index].Parameter = "SENSORTYPE1";
                    dataset[index].Value = paraValue;
                    // The item is found again by name to unregister it, so this name must match
                    // the one given to Register, or the item stays registered.
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SENSORTYPE1"));
                    // This adds one: the pre-increment already yields the new value, and assigning
                    // it back changes nothing further. For example, index 0 becomes 1.
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "WIRE_NUMBER1", false, DTGSVItemType.eSDC) != null)
                {
                    // From this block on, _objCurrentCulture.NumberFormat is passed as the format
                    // provider instead of the culture object. A float value is therefore written
                    // with that provider's decimal separator and digit grouping.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "WIRE_NUMBER1";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("WIRE_NUMBER1"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "MEASTYPE_CJMODE1", false, DTGSVItemType.eSDC) != null)
                {
                    // eUint is given to Register for selector, mode and code items like this one,
                    // and eFloat for limits. In both cases the dataset keeps only the text.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "MEASTYPE_CJMODE1";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("MEASTYPE_CJMODE1"));
                    index = ++index;
                }
                else
                    success = false;
                if (_objDtgItems.Register(DataTypeId.eFloat, "PRIMARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.eSDC) != null)
                {
                    // A failure here clears success but does not stop the later items. The sensor
                    // 1 entries that succeeded stay in their slots, and the next successful item
                    // takes the slot this one would have used.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_SENSOR_LOW_LIMIT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_SENSOR_LOW_LIMIT"));
                    index = ++index;
                }
                else
                    success = false;

                //Network Design
                if (_objDtgItems.Register(DataTypeId.eUint, "SENSORTYPE2", false, DTGSVItemType.eSDC) != null)
                {
                    // With all four items above read, SENSORTYPE2 lands in slot 4. If
                    // PRIMARY_SENSOR_LOW_LIMIT had failed, it would land in slot 3. A slot number
                    // therefore does not identify a parameter; only the Parameter text does.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("SENSORTYPE2"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "SENSORTYPE2";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SENSORTYPE2"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "WIRE_NUMBER2", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("WIRE_NUMBER2"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "WIRE_NUMBER2";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("WIRE_NUMBER2"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "MEASTYPE_CJMODE2", false, DTGSVItemType.eSDC) != null)
                {
                    // The sensor 2 block mirrors sensor 1 in its first three items: type, wire
                    // number and measurement mode, read in the same order.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE2"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "MEASTYPE_CJMODE2";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("MEASTYPE_CJMODE2"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "SECONDARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_LOW_LIMIT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "SECONDARY_SENSOR_LOW_LIMIT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SECONDARY_SENSOR_LOW_LIMIT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "Drift_limit_2", false, DTGSVItemType.eSDC) != null)
                {
                    // The same string appears in Register, GetItemCurrentValue, Parameter and
                    // GetItemByName. Renaming a parameter means changing all four, or the read and
                    // the unregister miss the item.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("Drift_limit_2"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "Drift_limit_2";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("Drift_limit_2"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "DriftTimeLimit", false, DTGSVItemType.eSDC) != null)
                {
                    // DriftTimeLimit is registered as eFloat like the drift limit before it, so
                    // its text follows the same number format.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("DriftTimeLimit"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "DriftTimeLimit";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("DriftTimeLimit"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "SECONDARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.eSDC) != null)
                {
                    // The order of these blocks is the order of entries in the dataset. The
                    // secondary high limit and minimum span come after the drift items, not next
                    // to the secondary low limit.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_HIGH_LIMIT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "SECONDARY_SENSOR_HIGH_LIMIT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SECONDARY_SENSOR_HIGH_LIMIT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "SECONDARY_SENSOR_MIN_SPAN", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_MIN_SPAN"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "SECONDARY_SENSOR_MIN_SPAN";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("SECONDARY_SENSOR_MIN_SPAN"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "PRIMARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.eSDC) != null)
                {
                    // The primary high limit and minimum span are read here, after the secondary
                    // ones, not next to the primary low limit near the top.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_SENSOR_HIGH_LIMIT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_SENSOR_HIGH_LIMIT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "PRIMARY_SENSOR_MIN_SPAN", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_SENSOR_MIN_SPAN";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_SENSOR_MIN_SPAN"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "CFG_PV_SELECT", false, DTGSVItemType.eSDC) != null)
                {
                    // CFG_PV_SELECT starts the run of single-value items that ends before the
                    // table loop.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "CFG_PV_SELECT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CFG_PV_SELECT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "PRIMARY_UNITS", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_UNITS";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_UNITS"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "PRIMARY_UNITS", false, DTGSVItemType.eSDC) != null)
                {
                    // PRIMARY_UNITS is registered, read and unregistered a second time here. When
                    // both attempts succeed, the dataset holds two consecutive entries with this
                    // name, and if either attempt fails, success is cleared.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_UNITS";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_UNITS"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "PRIMARY_DAMP", false, DTGSVItemType.eSDC) != null)
                {
                    // PRIMARY_DAMP is registered as eFloat, unlike the unit and selector items
                    // around it.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_DAMP";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_DAMP"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "AO_REACTION", false, DTGSVItemType.eSDC) != null)
                {
                    // AO_REACTION is read as eUint, and its numeric code is stored as text.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("AO_REACTION"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "AO_REACTION";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("AO_REACTION"));
                    index = ++index;
                }
                else
                    success = false;

                //Datatype for below items changed from Ufloat to float
                //Reference : CR Comment HART Codelist ID A5
                if (_objDtgItems.Register(DataTypeId.eFloat, "PRIMARY_RANGE_LOW", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_RANGE_LOW";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_RANGE_LOW"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "PRIMARY_RANGE_HIGH", false, DTGSVItemType.eSDC) != null)
                {
                    // The low and high range values are fetched one after the other, so on success
                    // they sit in adjacent slots.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_RANGE_HIGH";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_RANGE_HIGH"));
                    index = ++index;
                }
                else
                    success = false;

                // Added the critical parameters for diagnostic comparison
                if (_objDtgItems.Register(DataTypeId.eFloat, "PRIMARY_ALARM_LOW_LIMIT", false, DTGSVItemType.eSDC) != null)
                {
                    // The alarm limits come first, then the warning limits, each as a
                    // low-then-high pair registered as eFloat.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_ALARM_LOW_LIMIT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_ALARM_LOW_LIMIT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "PRIMARY_ALARM_HIGH_LIMIT", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_ALARM_HIGH_LIMIT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_ALARM_HIGH_LIMIT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "PRIMARY_WARNING_LOW_LIMIT", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_WARNING_LOW_LIMIT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_WARNING_LOW_LIMIT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eFloat, "PRIMARY_WARNING_HIGH_LIMIT", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "PRIMARY_WARNING_HIGH_LIMIT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("PRIMARY_WARNING_HIGH_LIMIT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "CFG_SV_SELECT", false, DTGSVItemType.eSDC) != null)
                {
                    // The three selectors are read in the order SV, QV, TV, and that is the order
                    // their entries appear in.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("CFG_SV_SELECT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "CFG_SV_SELECT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CFG_SV_SELECT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "CFG_QV_SELECT", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("CFG_QV_SELECT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "CFG_QV_SELECT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CFG_QV_SELECT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "CFG_TV_SELECT", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("CFG_TV_SELECT"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "CFG_TV_SELECT";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("CFG_TV_SELECT"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "INPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.eSDC) != null)
                {
                    // The input unit item for sensor 1 comes before its output counterpart. These
                    // are the last fixed items before the table loop, so with everything
                    // succeeding, OUTPUT_ENG_UNIT_SENSOR1 is in slot 29.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "INPUT_ENG_UNIT_SENSOR1";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("INPUT_ENG_UNIT_SENSOR1"));
                    index = ++index;
                }
                else
                    success = false;
                if (_objDtgItems.Register(DataTypeId.eUint, "OUTPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "OUTPUT_ENG_UNIT_SENSOR1";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("OUTPUT_ENG_UNIT_SENSOR1"));
                    index = ++index;
                }
                else
                    success = false;

                //FLOW - UPDATED DATASET
                for (int table = 0; table <= 4; table++)
                {
                    // Each table gives 32 points, and each point gives two entries, x then y. The
                    // loop therefore writes up to 5 × 32 × 2 = 320 entries. If every fixed item
                    // before it succeeded, the first is FIXPOINT_TABLE0_VALUE0_x in slot 30 and
                    // the last is FIXPOINT_TABLE4_VALUE31_y in slot 349.
                    for (int point = 0; point <= 31; point++)
                    {
                      // The names are built as "FIXPOINT_TABLE{table}_VALUE{point}_x". For
                      // example, table 2 and point 7 give "FIXPOINT_TABLE2_VALUE7_x", with no zero
                      // padding. Both bounds are inclusive, so tables run from 0 to 4 and points
                      // from 0 to 31.
                      Point_x ="FIXPOINT_TABLE" + table +"_VALUE"+ point+ "_x"; 
                      // The y name differs from the x name only in its last character.
                      Point_y ="FIXPOINT_TABLE" + table +"_VALUE"+ point+ "_y";
                      // The x and y of a point are handled independently. If x fails and y
                      // succeeds, y takes the slot x would have used, and that pair no longer sits
                      // in two adjacent slots.
                      if (_objDtgItems.Register(DataTypeId.eFloat, Point_x, false, DTGSVItemType.eSDC) != null)
                      {
                          paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue(Point_x), _objCurrentCulture.NumberFormat);
                          dataset[index].Parameter = Point_x;
                          dataset[index].Value = paraValue;
                          _objDtgItems.UnRegister(_objDtgItems.GetItemByName(Point_x));
                          index = ++index;
                      }
                      else
                          success = false;
                      // A missing y clears success just as a missing x does, and the loop
                      // continues with the next point.
                      if (_objDtgItems.Register(DataTypeId.eFloat, Point_y, false, DTGSVItemType.eSDC) != null)
                      {
                          paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue(Point_y), _objCurrentCulture.NumberFormat);
                          dataset[index].Parameter = Point_y;
                          dataset[index].Value = paraValue;
                          _objDtgItems.UnRegister(_objDtgItems.GetItemByName(Point_y));
                          index = ++index;
                      }
                      else
                          success = false;
                    }
                }
                //FLOW - UPDATED DATASET

                if (_objDtgItems.Register(DataTypeId.eUint, "MFR_ID", false, DTGSVItemType.eSDC) != null)
                {
                    // The identification items are read last. With everything succeeding, MFR_ID
                    // lands in slot 350 and FINAL_ASSEMBLY_NUMBER in slot 354, leaving slots 355
                    // to 399 unwritten.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("MFR_ID"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "MFR_ID";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("MFR_ID"));
                    index = ++index;
                }
                else
                    success = false;
                if (_objDtgItems.Register(DataTypeId.eUint, "MFR_DEVICE_TYPE", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "MFR_DEVICE_TYPE";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("MFR_DEVICE_TYPE"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "DEVICE_PROFILE_CODE", false, DTGSVItemType.eSDC) != null)
                {
                    // DEVICE_PROFILE_CODE and DEVICE_ID are registered as eUint like the other
                    // identification items.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("DEVICE_PROFILE_CODE"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "DEVICE_PROFILE_CODE";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("DEVICE_PROFILE_CODE"));
                    index = ++index;
                }
                else
                    success = false;
                if (_objDtgItems.Register(DataTypeId.eUint, "DEVICE_ID", false, DTGSVItemType.eSDC) != null)
                {
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("DEVICE_ID"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "DEVICE_ID";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("DEVICE_ID"));
                    index = ++index;
                }
                else
                    success = false;

                if (_objDtgItems.Register(DataTypeId.eUint, "FINAL_ASSEMBLY_NUMBER", false, DTGSVItemType.eSDC) != null)
                {
                    // This is the last item of the fetch. Its slot is the count of successful
                    // items before it.
                    paraValue = Convert.ToString(_objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER"), _objCurrentCulture.NumberFormat);
                    dataset[index].Parameter = "FINAL_ASSEMBLY_NUMBER";
                    dataset[index].Value = paraValue;
                    _objDtgItems.UnRegister(_objDtgItems.GetItemByName("FINAL_ASSEMBLY_NUMBER"));
                    index = ++index;
                }
                else
                    success = false;

                // success is true only when all 355 registrations returned an item. The number of
                // filled slots is not returned; the entries themselves show where the data ends.
                return success;
            }
            //log a trace for exception 
            catch (System.NullReferenceException ex)
            {
                // A NullReferenceException thrown partway through is logged together with its
                // stack trace and fails the fetch. The entries filled before it stay in the dataset.
                DebugTrace.LogError(StrComponentName, "Exception in FetchDataSetForDiagnosisComparision" + ex.Message + ex.StackTrace);
                // _objDtgItems was non-null on entry. If it is null here, the running success flag
                // is returned, which is true unless an earlier item had failed. Otherwise the
                // fetch is reported as failed.
                if (_objDtgItems == null)
                    return success;

                return false;

            }
        }
        #endregion
        #region Helper Routines
        /// <summary>
        /// This routine used to update the value, if we can't get 
        /// from existing dataset
        /// </summary>
        /// <param name="objectName">Name of the item </param>
        /// <param name="dataType">Type of the DeviceDesigner Item  </param>
        /// <param name="groupName">Type of the Group Name</param>
        /// <param name="index"> Tthe index at which the variable is to be updated in Dataset</param>
        /// <param name="dataset">The reference to Dataset</param> 
        /// <param name="shadow">Checks whether to throw exception or to return false, in case of any failures during.</param> 
        /// <returns>True on Success,otherwise False</returns>
        private bool UpdateDataSetforSingleDataAccess(string objectName, DataTypeId dataType, int groupName, int index, ref DatasetItem[] dataset, bool shadow)
        {
            // success only turns false when no item could be found or registered for objectName.
            bool success = true;
            // An existing item is reused only when its Shadow flag matches the one requested. A
            // missing item, or one with the other flag, is registered anew with that flag and
            // groupName. There is no null check on _objDtgItems and no catch, so exceptions from
            // lookup, registration or conversion go to the caller.
            DTGSVItem dItem = _objDtgItems.GetItemByName(objectName);
            if (dItem == null || dItem.Shadow != shadow)
                dItem = _objDtgItems.Register(dataType, objectName, shadow, groupName, DTGSVItemType.eSDC);
            // Register returning null is the failure signal. In that case dataset[index] is left
            // unchanged and false is returned.
            if (dItem != null)
            {
                // The read passes the same shadow flag used for the lookup. The text is formatted
                // with the culture object itself, not its NumberFormat.
                String dvalue = Convert.ToString(_objDtgItems.GetItemCurrentValue(objectName, shadow), _objCurrentCulture);
                // Unlike the fetch, this writes at the slot the caller names, advances no counter,
                // and leaves the item registered. An index outside the array throws
                // IndexOutOfRangeException.
                dataset[index].Parameter = objectName;
                dataset[index].Value = dvalue;
            }
            else
                success = false;
            // True means the slot at index now holds objectName and its current text.
            return success;


        }






        #endregion


    }
}
