/*
 * Declares, as private constants of the partial AlwaysView class, the bits that make up the state
 * info of a change notice, the group handle and unit code used with the items, and the names of
 * the items the class works with, grouped by device area. Because they are const, the compiler
 * copies each value into every use, so changing a string changes the name every use passes. The
 * only logic here is in the numbers: the state bits are separate powers of two, and the period and
 * ES names pair a shown value with a stored one in another scale.
 */
namespace GARVAVIA
{
    /// <summary>
    /// Item names, notification bits and codes that NotifyChanged works with.
    /// </summary>
    public sealed partial class AlwaysView
    {
        // Bits of the state info handed to IView.NotifyChanged.
        private const int STATE_INFO_INITIAL = 1;
        /// <summary>
        /// Each bit is its own power of two (1, 2, 4, 8, 32), so several can be ORed into one state
        /// info and each tested with a mask. For example, a state info of 10 (2 + 8) tests true for
        /// STATE_INFO_READ and STATE_INFO_OLD_VAL and false for STATE_INFO_WRITE.
        /// </summary>
        private const int STATE_INFO_READ = 2;
        private const int STATE_INFO_WRITE = 4;
        private const int STATE_INFO_OLD_VAL = 8;
        // The change came from the device.
        private const int STATE_INFO_FISIC_ITEM = 32;

        // Group handle of the communication items (the fourth argument of Register).
        private const int GROUP_HANDLE_COMM = 4;

        // The special (user defined) unit code; its measurement category is MCuser.
        private const int DD_CUSTOM_UNIT = 253;

        // DTM items
        private const string VAR_STATECONNECT = "&&Menu_State&&Connect";
        /// <summary>
        /// These names carry the &amp;&amp; prefixes, unlike the identification and sensor names
        /// below. VAR_STATECONNECT and VAR_CONNECTED both end in Connect but differ in prefix, so
        /// they are two different names.
        /// </summary>
        private const string VAR_CONNECTED = "&&private&&Connect";
        private const string VAR_USERLEVEL = "&&private&&UserLevel";
        private const string VAR_COUNTRYCODENEW = "&&private&&CountryCode";
        private const string VAR_PREPARETORELEASE = "&&private&&PreparetoRelease";
        private const string VAR_PREPARETORELEASECOMM = "&&private&&PreparetoReleaseComm";
        private const string VAR_HELPTAG = "&&private_PM&&TagName";
        private const string VAR_HELPDESC = "&&private_PM&&Descriptor";
        private const string VAR_VERSION = "Version";
        private const string VAR_ADDRESS = "Address";

        // Identification
        private const string VAR_TAG = "TAG";
        private const string VAR_DESC = "DESCRIPTOR";
        private const string VAR_POLLADDRRES = "polladdr";
        private const string VAR_DEVICE_ID_DISPLAY = "DEVICE_ID_DISPLAY";
        private const string VAR_DEVICEPROFILECODES = "DEVICE_PROFILE_CODE";
        /// <summary>
        /// Hardware revision is split into major and minor, and software version into major, minor
        /// and rev, each under its own name.
        /// </summary>
        private const string VAR_HARDW_REV_MAJOR = "HARDW_REV_MAJOR";
        private const string VAR_HARDW_REV_MINOR = "HARDW_REV_MINOR";
        private const string VAR_SOFTW_VER_MAJOR = "SOFTW_VER_MAJOR";
        private const string VAR_SOFTW_VER_MINOR = "SOFTW_VER_MINOR";
        private const string VAR_SOFTW_VER_REV = "SOFTW_VER_REV";

        // Write protection
        private const string VAR_WRITEPROTECTION = "WRITE_PROTECTION_SOFTWARE";
        private const string VAR_WRITEPROTECTIONHART = "HART_WRITE_PROTECTION";

        // Sensors
        private const string VAR_SENSOR_1 = "SENSORTYPE1";
        private const string VAR_SENSOR_2 = "SENSORTYPE2";
        private const string VAR_WIRENUMBER = "WIRE_NUMBER1";
        private const string VAR_MEASTYPERUI1 = "MEASTYPE_RUI1";
        private const string VAR_MEASTYPERUI2 = "MEASTYPE_RUI2";
        /// <summary>
        /// Names ending in 1 or 2 (or SENSOR1 or SENSOR2) come in pairs, one name per sensor.
        /// </summary>
        private const string VAR_INPUT_1 = "INPUT_ENG_UNIT_SENSOR1";
        private const string VAR_INPUT_2 = "INPUT_ENG_UNIT_SENSOR2";
        private const string VAR_OUTPUT_1 = "OUTPUT_ENG_UNIT_SENSOR1";
        private const string VAR_OUTPUT_2 = "OUTPUT_ENG_UNIT_SENSOR2";
        // Not registered: sensor 2 options for a free-style characteristic.
        private const string VAR_SENSOR2FREESTYL = "SENSOR2_FREESTYLE";

        // Sensor limits
        private const string VAR_LOW_SENSOR_LIMIT = "PRIMARY_SENSOR_LOW_LIMIT";
        /// <summary>
        /// Each sensor has low, high and minimum-span limits, but only low and high have _TEMP
        /// variants.
        /// </summary>
        private const string VAR_HIGH_SENSOR_LIMIT = "PRIMARY_SENSOR_HIGH_LIMIT";
        private const string VAR_MINSPAN_SENSOR_LIMIT = "PRIMARY_SENSOR_MIN_SPAN";
        private const string VAR_LOW_SENSOR2_LIMIT = "SECONDARY_SENSOR_LOW_LIMIT";
        private const string VAR_HIGH_SENSOR2_LIMIT = "SECONDARY_SENSOR_HIGH_LIMIT";
        private const string VAR_MINSPAN_SENSOR2_LIMIT = "SECONDARY_SENSOR_MIN_SPAN";
        private const string VAR_LOW_SENSOR_LIMIT_TEMP = "PRIMARY_SENSOR_LOW_LIMIT_TEMP";
        private const string VAR_HIGH_SENSOR_LIMIT_TEMP = "PRIMARY_SENSOR_HIGH_LIMIT_TEMP";
        private const string VAR_LOW_SENSOR2_LIMIT_TEMP = "SECONDARY_SENSOR_LOW_LIMIT_TEMP";
        private const string VAR_HIGH_SENSOR2_LIMIT_TEMP = "SECONDARY_SENSOR_HIGH_LIMIT_TEMP";

        // Units
        private const string VAR_PRIMARYUNITS = "PRIMARY_UNITS";
        private const string VAR_PRIMARYRANGEUNIT = "PRIMARY_RANGE_UNITS";
        private const string VAR_LOW_SENSOR_UNIT = "PRIMARY_SENSOR_UNITS";
        private const string VAR_HIGH_SENSOR_UNIT = "SECONDARY_SENSOR_UNITS";
        // The sensor unit whose category decides the allowed primary units.
        private const string VAR_CURRENTUNITCATEGORY = "PRIMARY_SENSOR_UNITS";
        private const string VAR_DLUNIT = "DriftLimitUnit";
        private const string VAR_DRIFTLOWLIMITEX = "DriftLimit";

        // Fixpoint tables (first and last entry)
        private const string VAR_FIXPOINT0_VALUE0_Y = "FIXPOINT_TABLE0_VALUE0_y";
        /// <summary>
        /// Only indexes 0 and 31 of each table have names here, which bounds a table at 32 entries,
        /// numbered 0 to 31.
        /// </summary>
        private const string VAR_FIXPOINT0_VALUE31_Y = "FIXPOINT_TABLE0_VALUE31_Y";
        private const string VAR_FIXPOINT1_VALUE0_Y = "FIXPOINT_TABLE1_VALUE0_Y";
        private const string VAR_FIXPOINT1_VALUE31_Y = "FIXPOINT_TABLE1_VALUE31_Y";
        private const string VAR_FIXPOINT2_VALUE0_Y = "FIXPOINT_TABLE2_VALUE0_Y";
        private const string VAR_FIXPOINT2_VALUE31_Y = "FIXPOINT_TABLE2_VALUE31_Y";
        private const string VAR_FIXPOINT3_VALUE0_Y = "FIXPOINT_TABLE3_VALUE0_Y";
        private const string VAR_FIXPOINT3_VALUE31_Y = "FIXPOINT_TABLE3_VALUE31_Y";
        private const string VAR_FIXPOINT4_VALUE0_Y = "FIXPOINT_TABLE4_VALUE0_Y";
        private const string VAR_FIXPOINT4_VALUE31_Y = "FIXPOINT_TABLE4_VALUE31_Y";

        // Burst update periods: shown in seconds (_DIS), stored in 1/32000 s
        private const string VAR_MAXUPDATEPERIODOBJDIS = "MAX_UPDATE_PERIOD_OBJ_DIS";
        private const string VAR_MAXUPDATEPERIODOBJDIS1 = "MAX_UPDATE_PERIOD_OBJ_DIS1";
        private const string VAR_MAXUPDATEPERIODOBJDIS2 = "MAX_UPDATE_PERIOD_OBJ_DIS2";
        /// <summary>
        /// At 1/32000 s per stored step, a period shown as 2 s is stored as 2 × 32000 = 64000, and
        /// 0.5 s as 16000.
        /// </summary>
        private const string VAR_MAXUPDATEPERIODOBJ = "MAX_UPDATE_PERIOD_OBJ";
        private const string VAR_MAXUPDATEPERIODOBJ1 = "MAX_UPDATE_PERIOD_OBJ1";
        private const string VAR_MAXUPDATEPERIODOBJ2 = "MAX_UPDATE_PERIOD_OBJ2";

        // Not registered: a value kept in half steps and stored doubled, with its tenth display.
        private const string VAR_ES = "ES";
        /// <summary>
        /// Stored doubled means a value of 2.5, one half step above 2, is stored as 5.
        /// </summary>
        private const string VAR_ESROUNDTOTENTH = "ES_ROUNDTOTENTH";
        private const string VAR_RECURSIVESET = "ES_RECURSIVESET";
    }
}
