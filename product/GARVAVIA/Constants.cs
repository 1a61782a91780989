/*
 * Holds the fixed text keys and small enumerations that the rest of the program uses to name
 * device variables, menu entries, sequences, limits and status flags, so that every lookup spells
 * a key the same way. Nothing here runs: every member is a const string or int, or a nested enum.
 * Const values are copied into each place that uses them at compile time, so a changed value only
 * takes effect once those callers are rebuilt. Keys shaped "&&group&&name" carry a group tag
 * between the first markers and an item name after the second, and many of those item names
 * reappear as bare SVD_ keys. Some different constant names share one value, so either name
 * reaches the same entry.
 */
namespace GARVAVIA
{
    using System;

    /// <summary>
    /// Keys for resource strings, business rule related text constants, menu items, etc.
    /// </summary>
    public static class Constants
    {
        #region " Resource Name Space"

        /// <summary>
        /// Plain text, not tied to any C# namespace declared here; the hyphen in it would not be
        /// valid in a C# identifier, so it can only be used as a string.
        /// </summary>
        public const string ResourceNameSpace = "DRAVEVIO_DTM_WITTX300-HART";

        #endregion

        #region "Sequence Update Preiod"

        /// <summary>
        /// Zero here; as a const int the number is fixed into every caller when it is compiled, so
        /// a new value needs those callers rebuilt before it has any effect.
        /// </summary>
        public const int SeqUpdateIntervel = 0;

        #endregion

        #region " Hart message response delay and retry count"

        /// <summary>
        /// Number of retries to read next message to overcome WHCC response with busy to master
        /// </summary>
        public const int ResponseBusyRetryCount = 20;

        #endregion

        #region menu test

        /// <summary>
        /// HERE define the strings that realize the Menu
        /// </summary>
        public const string MENU_CONNECT = "Connect";
        /// <summary>
        /// Each menu constant is the key of one entry. Most values repeat the constant name in
        /// mixed case, but a few differ, so search for a menu entry by its value text, not by the
        /// constant name.
        /// </summary>
        public const string MENU_DISCONNECT = "Disconnect";
        public const string MENU_MAIN_OPERATION = "MainOperation";
        public const string MENU_ABOUT = "About";
        public const string MENU_IDENTIFICATION = "Identification";
        public const string MENU_PARAMETERIZE = "Parameterize";
        public const string MENU_NETWORKSETTINGS = "NetworkSettings";
        /// <summary>
        /// The value is written all in lower case, unlike the other menu keys around it.
        /// </summary>
        public const string MENU_CALIBRATION = "calibration";
        public const string MENU_SIMULATION = "Simulation";
        public const string MENU_OPERATE = "Operate";
        public const string MENU_DIAGNOSIS = "Diagnosis";
        /// <summary>
        /// The key text is "Resets", not "Extras"; only the value is seen by code that matches menu
        /// entries by text.
        /// </summary>
        public const string MENU_EXTRAS = "Resets";
        public const string MENU_RESPONSEPREAMBLE = "RESPONSE_PREAMBLE";
        /// <summary>
        /// The menu key reuses a DTM-prefixed identification name rather than the word squawk; the
        /// variable key for the same feature is SVD_SQUAWK and its write sequence is
        /// SEQ_WRITE_SQUAWK.
        /// </summary>
        public const string MENU_SQUAWK = "DTM_PHYSICALDEVICEIDENTIFICATION";
        public const string MENU_MENUSETSLAVEADDR = "MenuSetSlaveAddr";

        /// <summary>
        /// Device and database variants of load and save, plus Print; both database values spell
        /// "DataBase" with a capital B.
        /// </summary>
        public const string MENU_LOADFROMDEVICE = "LoadFromDevice";
        public const string MENU_SAVETODEVICE = "SaveToDevice";
        public const string MENU_LOADFROMDATABASE = "LoadFromDataBase";
        public const string MENU_SAVETODATABASE = "SaveToDataBase";
        public const string MENU_PRINT = "Print";

        /// <summary>
        /// Keys from here use the "&amp;&amp;group&amp;&amp;name" form: the text between the first
        /// pair of markers names a group such as private, private_PM, Menu_State or ObjectLimit,
        /// and the text after the second pair names the item within it.
        /// </summary>
        public const string PRIVATE_PM_ADDRESS = "&&private_PM&&Address";
        public const string PRIVATE_CONNECT = "&&private&&Connect";
        /// <summary>
        /// Same item name as PRIVATE_CONNECT, "Connect", but under the Menu_State group, so the two
        /// keys stay distinct.
        /// </summary>
        public const string PRIVATE_MENUSTATE_CONNECT = "&&Menu_State&&Connect";

        /// <summary>
        /// The only key in this class under the private_FDT group.
        /// </summary>
        public const string PRIVATE_FDT_ENGINEERINGCONTEXT = "&&private_FDT&&EngineeringContext";
        public const string PRIVATE_PM_TAGNAME = "&&private_PM&&Tagname";
        public const string PRIVATE_PM_DESCRIPTOR = "&&private_PM&&Descriptor";

        /// <summary>
        /// Sits in the plain private group with PRIVATE_CONNECT and PRIVATE_USERLEVEL, as opposed
        /// to the private_PM group used for address, tag name, descriptor and file name.
        /// </summary>
        public const string PRIVATE_CURRENTSOURCE = "&&private&&CurrentSource";
        public const string PRIVATE_PM_FILENAME = "&&private_PM&&FileName";
        public const string PRIVATE_USERLEVEL = "&&private&&UserLevel";
        /// <summary>
        /// Holds the same text as PRIVATE_USERLEVEL, so both constants name one and the same key;
        /// changing one value without the other would split them into two keys.
        /// </summary>
        public const string USERLEVEL = "&&private&&UserLevel";

        /// <summary>
        /// Each ObjectLimit key ends with the bare name of an SVD_ key defined below. For example,
        /// this one ends in CFG_PV_SELECT, which is also the value of SVD_CFG_PV_SELECT.
        /// </summary>
        public const string OBJECTLIMIT_CFG_PV_SELECT = "&&ObjectLimit&&CFG_PV_SELECT";
        public const string OBJECTLIMIT_CFG_SV_SELECT = "&&ObjectLimit&&CFG_SV_SELECT";
        public const string OBJECTLIMIT_CFG_TV_SELECT = "&&ObjectLimit&&CFG_TV_SELECT";
        public const string OBJECTLIMIT_CFG_QV_SELECT = "&&ObjectLimit&&CFG_QV_SELECT";

        /// <summary>
        /// Wire-number limits for both sensors; their item parts match SVD_WIRE_NUMBER1 and
        /// SVD_WIRE_NUMBER2.
        /// </summary>
        public const string OBJECTLIMIT_WIRE_NUMBER1 = "&&ObjectLimit&&WIRE_NUMBER1";
        public const string OBJECTLIMIT_WIRE_NUMBER2 = "&&ObjectLimit&&WIRE_NUMBER2";

        /// <summary>
        /// Item parts match SVD_SENSORTYPE1 and SVD_SENSORTYPE2 below.
        /// </summary>
        public const string OBJECTLIMIT_SENSORTYPE1 = "&&ObjectLimit&&SENSORTYPE1";
        public const string OBJECTLIMIT_SENSORTYPE2 = "&&ObjectLimit&&SENSORTYPE2";

        /// <summary>
        /// The item part matches SVD_PRIMARY_UNITS, not SVD_PRIMARY_RANGE_UNITS; only the former
        /// has an ObjectLimit key.
        /// </summary>
        public const string OBJECTLIMIT_PRIMARY_UNITS = "&&ObjectLimit&&PRIMARY_UNITS";

        public const string OBJECTLIMIT_MEASTYPE_CJMODE = "&&ObjectLimit&&MEASTYPE_CJMODE2";

        /// <summary>
        /// The item part matches SVD_AO_REACTION below.
        /// </summary>
        public const string OBJECTLIMIT_AO_REACTION = "&&ObjectLimit&&AO_REACTION";
        /// <summary>
        /// Range bounds use two groups, CurrentLimitMin and CurrentLimitMax. Each group holds a
        /// low-range and a high-range item, so four keys cover both bounds of PRIMARY_RANGE_LOW and
        /// PRIMARY_RANGE_HIGH.
        /// </summary>
        public const string CURRENTLIMIT_MIN_PRIMARY_RANGE_LOW = "&&CurrentLimitMin&&PRIMARY_RANGE_LOW";
        public const string CURRENTLIMIT_MAX_PRIMARY_RANGE_LOW = "&&CurrentLimitMax&&PRIMARY_RANGE_LOW";

        public const string CURRENTLIMIT_MIN_PRIMARY_RANGE_HIGH = "&&CurrentLimitMin&&PRIMARY_RANGE_HIGH";
        public const string CURRENTLIMIT_MAX_PRIMARY_RANGE_HIGH = "&&CurrentLimitMax&&PRIMARY_RANGE_HIGH";

        /// <summary>
        /// Drift monitoring has only a maximum key, with no CurrentLimitMin partner; its item part
        /// "DriftMonitoring" is the value of SVD_DRIFT_MONITORING.
        /// </summary>
        public const string CURRENTLIMIT_MAX_DRIFTMONITORING = "&&CurrentLimitMax&&DriftMonitoring";

        /// <summary>
        /// From here the SVD_ keys are bare variable names without markers. The hardware revision
        /// comes as a major and a minor part, and the values abbreviate to HARDW_.
        /// </summary>
        public const string SVD_HARDWARE_REV_MAJOR = "HARDW_REV_MAJOR";
        public const string SVD_HARDWARE_REV_MINOR = "HARDW_REV_MINOR";

        /// <summary>
        /// The software parts use SOFTW_VER in their values and add a third part, SOFTW_VER_REV,
        /// which the hardware parts lack; keys without major, minor or revision parts follow
        /// separately.
        /// </summary>
        public const string SVD_SOFTWARE_REV_MAJOR = "SOFTW_VER_MAJOR";
        public const string SVD_SOFTWARE_REV_MINOR = "SOFTW_VER_MINOR";
        public const string SVD_SOFTWARE_REV_REVISON = "SOFTW_VER_REV";

        public const string SVD_HARDWARE_REVISION = "HARDWARE_REVISION";
        public const string SVD_SOFTWARE_REVISION = "SOFTWARE_REVISION";

        public const string SVD_AO_REACTION = "AO_REACTION";

        public const string SVD_DATA_LOADED = "DATA_LOADED";
        public const string SVD_DEVICE_ID_DISPLAY = "DEVICE_ID_DISPLAY";

        /// <summary>
        /// "Version" is in mixed case and "squawk" in lower case, unlike the upper-case keys around
        /// them, so the exact text here is what identifies each entry.
        /// </summary>
        public const string SVD_DEVICE_VERSION = "Version";
        /// <summary>
        /// The variable key for the squawk feature; its menu entry and write sequence are
        /// MENU_SQUAWK and SEQ_WRITE_SQUAWK.
        /// </summary>
        public const string SVD_SQUAWK = "squawk";

        /// <summary>
        /// Online and offline are two separate keys rather than one flag, so a caller chooses one
        /// of the two strings.
        /// </summary>
        public const string DTM_ONLINE = "DTM_ONLINE";
        public const string DTM_OFFLINE = "DTM_OFFLINE";

        public const string SVD_PRIMARY_CURR_TRIMDAC = "PRIMARY_CURR_TRIMDAC";

        public const string SVD_LOCAL_SEQ_PROCESS = "LOCAL_SEQ_PROGRESS";
        public const string SVD_LOCAL_ENABLE_USER = "LOCAL_ENABLE_USER";
        public const string SVD_LOCAL_GOTFOCUS = "LOCAL_GOTFOCUS";
        public const string SVD_LOCAL_LAST_ERROR_TEXT = "LOCAL_LAST_ERROR_TEXT";

        /// <summary>
        /// The four CFG_*_SELECT keys are listed PV, SV, QV, TV here and PV, SV, TV, QV in the
        /// ObjectLimit block; the order has no effect because each is its own constant.
        /// </summary>
        public const string SVD_CFG_PV_SELECT = "CFG_PV_SELECT";
        public const string SVD_CFG_SV_SELECT = "CFG_SV_SELECT";
        public const string SVD_CFG_QV_SELECT = "CFG_QV_SELECT"; 
        public const string SVD_CFG_TV_SELECT = "CFG_TV_SELECT";

        /// <summary>
        /// Range low and high; their bounds are keyed by the CurrentLimitMin and CurrentLimitMax
        /// entries above.
        /// </summary>
        public const string SVD_PRIMARY_RANGE_LOW = "PRIMARY_RANGE_LOW";
        public const string SVD_PRIMARY_RANGE_HIGH = "PRIMARY_RANGE_HIGH";

        /// <summary>
        /// Warning and alarm limits exist only with a PRIMARY prefix, while the sensor low, high
        /// and minimum-span limits come in PRIMARY and SECONDARY pairs.
        /// </summary>
        public const string SVD_PRIMARY_WARNING_HIGH_LIMIT = "PRIMARY_WARNING_HIGH_LIMIT";
        public const string SVD_PRIMARY_WARNING_LOW_LIMIT = "PRIMARY_WARNING_LOW_LIMIT";
        public const string SVD_PRIMARY_ALARM_HIGH_LIMIT = "PRIMARY_ALARM_HIGH_LIMIT";
        public const string SVD_PRIMARY_ALARM_LOW_LIMIT = "PRIMARY_ALARM_LOW_LIMIT"; 
        public const string SVD_PRIMARY_SENSOR_LOW_LIMIT = "PRIMARY_SENSOR_LOW_LIMIT";
        public const string SVD_SECONDARY_SENSOR_LOW_LIMIT = "SECONDARY_SENSOR_LOW_LIMIT";
        public const string SVD_PRIMARY_SENSOR_HIGH_LIMIT = "PRIMARY_SENSOR_HIGH_LIMIT";
        public const string SVD_SECONDARY_SENSOR_HIGH_LIMIT = "SECONDARY_SENSOR_HIGH_LIMIT";

        public const string SVD_PRIMARY_SENSOR_MIN_SPAN = "PRIMARY_SENSOR_MIN_SPAN";
        public const string SVD_SECONDARY_SENSOR_MIN_SPAN = "SECONDARY_SENSOR_MIN_SPAN";

        /// <summary>
        /// PRIMARY_RANGE_UNITS and PRIMARY_UNITS are two separate keys, and the sensor unit keys
        /// further down are separate again.
        /// </summary>
        public const string SVD_PRIMARY_RANGE_UNITS = "PRIMARY_RANGE_UNITS";
        public const string SVD_PRIMARY_UNITS = "PRIMARY_UNITS";
        public const string SVD_PRIMARY_DAMP = "PRIMARY_DAMP";

        public const string SVD_AO_UNDERRANGE_VALUE = "AO_UNDERRANGE_VALUE";
        public const string SVD_AO_OVERRANGE_VALUE = "AO_OVERRANGE_VALUE";

        public const string SVD_CJCEXT_VALUE1 = "CJCEXT_VALUE1";
        public const string SVD_CJCEXT_VALUE2 = "CJCEXT_VALUE2";

        public const string SVD_PRIMARY_SENSOR_UNITS = "PRIMARY_SENSOR_UNITS";
        public const string SVD_SECONDARY_SENSOR_UNITS = "SECONDARY_SENSOR_UNITS";

        /// <summary>
        /// Measurement-type keys per sensor: RUI and CJMODE each come as a 1 and a 2 variant, four
        /// keys in all.
        /// </summary>
        public const string SVD_MEASTYPE_RUI1 = "MEASTYPE_RUI1";
        public const string SVD_MEASTYPE_RUI2 = "MEASTYPE_RUI2";
        public const string SVD_MEASTYPE_CJMODE1 = "MEASTYPE_CJMODE1";
        public const string SVD_MEASTYPE_CJMODE2 = "MEASTYPE_CJMODE2";

        /// <summary>
        /// Mixed-case values such as "DriftMonitoring" and "DriftTimeLimit" sit among upper-case
        /// ones, so the value text, not a naming pattern, identifies each entry.
        /// </summary>
        public const string SVD_DRIFT_MONITORING = "DriftMonitoring";
        public const string SVD_WIRE_NUMBER1 = "WIRE_NUMBER1";
        public const string SVD_WIRE_NUMBER2 = "WIRE_NUMBER2";

        /// <summary>
        /// Input and output engineering-unit keys for both sensors; sensor 2 is listed before
        /// sensor 1, which has no effect on their values.
        /// </summary>
        public const string SVD_INPUT_ENG_UNIT_SENSOR2 = "INPUT_ENG_UNIT_SENSOR2";
        public const string SVD_INPUT_ENG_UNIT_SENSOR1 = "INPUT_ENG_UNIT_SENSOR1";
        public const string SVD_OUTPUT_ENG_UNIT_SENSOR2 = "OUTPUT_ENG_UNIT_SENSOR2";
        public const string SVD_OUTPUT_ENG_UNIT_SENSOR1 = "OUTPUT_ENG_UNIT_SENSOR1";
        public const string SVD_DRIFT_TIME_LIMIT = "DriftTimeLimit";

        /// <summary>
        /// Same item names as the ObjectLimit SENSORTYPE keys above.
        /// </summary>
        public const string SVD_SENSORTYPE1 = "SENSORTYPE1";
        public const string SVD_SENSORTYPE2 = "SENSORTYPE2";

        /// <summary>
        /// The sensor application and boot-share versions each split into major, minor and
        /// revision, six keys in all, followed by the ADC ident and application type keys.
        /// </summary>
        public const string SVD_SENSOR_APP_VER_MAJOR = "SENSOR_APP_VER_MAJOR";
        public const string SVD_SENSOR_APP_VER_MINOR = "SENSOR_APP_VER_MINOR";
        public const string SVD_SENSOR_APP_VER_REV = "SENSOR_APP_VER_REV";
        public const string SVD_BOOT_SHARE_VER_MAJOR = "BOOT_SHARE_VER_MAJOR";
        public const string SVD_BOOT_SHARE_VER_MINOR = "BOOT_SHARE_VER_MINOR";
        public const string SVD_BOOT_SHARE_VER_REV = "BOOT_SHARE_VER_REV";
        public const string SVD_SENSOR_ADC_IDENT = "SENSOR_ADC_IDENT";
        public const string SVD_SENSOR_APP_TYPE = "SENSOR_APP_TYPE";

        public const string SVD_HMI_REV_NUMBER = "HMI_REV_NUMBER";

        public const string SVD_NUMBER_OF_PREAMBLES = "NUMBER_OF_PREAMBLES";

        /// <summary>
        /// Three write-protection keys, one prefixed HART and separate software and hardware ones;
        /// the matching sequences are SEQ_READ_WRITE_PROTECTION, SEQUENCE_SET_WRITEPROTECTION and
        /// SEQUENCE_WRITEPROTECTION further down.
        /// </summary>
        public const string SVD_HART_WRITE_PROTECTION = "HART_WRITE_PROTECTION";
        public const string SVD_WRITE_PROTECTION_SOFTWARE = "WRITE_PROTECTION_SOFTWARE";
        public const string SVD_WRITE_PROTECTION_HARDWARE = "WRITE_PROTECTION_HARDWARE";

        /// <summary>
        /// ErrorSignaling and its ErrorSignalingText companion are two separate keys in mixed case.
        /// </summary>
        public const string SVD_ERRORSIGNALINGTEXT = "ErrorSignalingText";
        public const string SVD_ERRORSIGNALING = "ErrorSignaling";

        /// <summary>
        /// The drift limit and its unit are separate keys; SVD_DRIFT_LIMIT further down is a
        /// different key, "Drift_limit_2".
        /// </summary>
        public const string SVD_DRIFTLIMITUNIT = "DriftLimitUnit";
        public const string SVD_DRIFTLIMIT = "DriftLimit";

        public const string SVD_CONSTANT_UNIT_CELSIUS = "CONSTANT_UNIT_CELSIUS";

        /// <summary>
        /// Upload and download timestamps are kept under two separate keys.
        /// </summary>
        public const string SVD_TIMESTAMP_UPLOAD = "TIMESTAMP_UPLOAD";
        public const string SVD_TIMESTAMP_DOWNLOAD = "TIMESTAMP_DOWNLOAD";

        public const string SVD_PRIMARY_FIXED_CURRENT = "PRIMARY_FIXED_CURRENT";

        /// <summary>
        /// Only points 0 and 31 of each of five fixed-point tables, numbered 0 to 4, have keys
        /// here, ten in all.
        /// </summary>
        public const string SVD_FIXEDPOINT_TABLE0_VALUE0_Y = "FIXPOINT_TABLE0_VALUE0_y";
        public const string SVD_FIXEDPOINT_TABLE1_VALUE0_Y = "FIXPOINT_TABLE1_VALUE0_Y";
        public const string SVD_FIXEDPOINT_TABLE2_VALUE0_Y = "FIXPOINT_TABLE2_VALUE0_Y";
        public const string SVD_FIXEDPOINT_TABLE3_VALUE0_Y = "FIXPOINT_TABLE3_VALUE0_Y";
        public const string SVD_FIXEDPOINT_TABLE4_VALUE0_Y = "FIXPOINT_TABLE4_VALUE0_Y";

        public const string SVD_FIXEDPOINT_TABLE0_VALUE31_Y = "FIXPOINT_TABLE0_VALUE31_Y";
        public const string SVD_FIXEDPOINT_TABLE1_VALUE31_Y = "FIXPOINT_TABLE1_VALUE31_Y";
        public const string SVD_FIXEDPOINT_TABLE2_VALUE31_Y = "FIXPOINT_TABLE2_VALUE31_Y";
        public const string SVD_FIXEDPOINT_TABLE3_VALUE31_Y = "FIXPOINT_TABLE3_VALUE31_Y";
        public const string SVD_FIXEDPOINT_TABLE4_VALUE31_Y = "FIXPOINT_TABLE4_VALUE31_Y";

        /// <summary>
        /// Diagnosis level keys form a grid. There are five levels (Failure, Maintenance, OffSpec,
        /// CheckFunction, Information) for each of five groups (Sensor1, Sensor2, Application,
        /// Electronics, Communication), and each comes in an A and a B form, so 5 × 5 × 2 = 50
        /// keys. The constant names shorten the levels to MAIN, CHKFUNC and INFRMN, while the
        /// values spell them out.
        /// </summary>
        public const string SVD_DIAGNOSISLEVELS_FAILURE_SENSOR1A = "DiagnosisLevels_Failure_Sensor1A";
        public const string SVD_DIAGNOSISLEVELS_FAILURE_SENSOR1B = "DiagnosisLevels_Failure_Sensor1B";
        public const string SVD_DIAGNOSISLEVELS_MAIN_SENSOR1A = "DiagnosisLevels_Maintenance_Sensor1A";
        public const string SVD_DIAGNOSISLEVELS_MAIN_SENSOR1B = "DiagnosisLevels_Maintenance_Sensor1B";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_SENSOR1A = "DiagnosisLevels_OffSpec_Sensor1A";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_SENSOR1B = "DiagnosisLevels_OffSpec_Sensor1B";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_SENSOR1A = "DiagnosisLevels_CheckFunction_Sensor1A";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_SENSOR1B = "DiagnosisLevels_CheckFunction_Sensor1B";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_SENSOR1A = "DiagnosisLevels_Information_Sensor1A";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_SENSOR1B = "DiagnosisLevels_Information_Sensor1B";

        /// <summary>
        /// The same ten level keys as for sensor 1, with Sensor2 in place of Sensor1 in every
        /// value.
        /// </summary>
        public const string SVD_DIAGNOSISLEVELS_FAILURE_SENSOR2A = "DiagnosisLevels_Failure_Sensor2A";
        public const string SVD_DIAGNOSISLEVELS_FAILURE_SENSOR2B = "DiagnosisLevels_Failure_Sensor2B";
        public const string SVD_DIAGNOSISLEVELS_MAIN_SENSOR2A = "DiagnosisLevels_Maintenance_Sensor2A";
        public const string SVD_DIAGNOSISLEVELS_MAIN_SENSOR2B = "DiagnosisLevels_Maintenance_Sensor2B";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_SENSOR2A = "DiagnosisLevels_OffSpec_Sensor2A";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_SENSOR2B = "DiagnosisLevels_OffSpec_Sensor2B";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_SENSOR2A = "DiagnosisLevels_CheckFunction_Sensor2A";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_SENSOR2B = "DiagnosisLevels_CheckFunction_Sensor2B";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_SENSOR2A = "DiagnosisLevels_Information_Sensor2A";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_SENSOR2B = "DiagnosisLevels_Information_Sensor2B";

        /// <summary>
        /// Application group; the constant names shorten it to APPLN while the values write
        /// Application.
        /// </summary>
        public const string SVD_DIAGNOSISLEVELS_FAILURE_APPLNA = "DiagnosisLevels_Failure_ApplicationA";
        public const string SVD_DIAGNOSISLEVELS_FAILURE_APPLNB = "DiagnosisLevels_Failure_ApplicationB";
        public const string SVD_DIAGNOSISLEVELS_MAIN_APPLNA = "DiagnosisLevels_Maintenance_ApplicationA";
        public const string SVD_DIAGNOSISLEVELS_MAIN_APPLNB = "DiagnosisLevels_Maintenance_ApplicationB";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_APPLNA = "DiagnosisLevels_OffSpec_ApplicationA";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_APPLNB = "DiagnosisLevels_OffSpec_ApplicationB";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_APPLNA = "DiagnosisLevels_CheckFunction_ApplicationA";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_APPLNB = "DiagnosisLevels_CheckFunction_ApplicationB";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_APPLNA = "DiagnosisLevels_Information_ApplicationA";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_APPLNB = "DiagnosisLevels_Information_ApplicationB";

        /// <summary>
        /// Electronics group; the constant names shorten it to ELEC.
        /// </summary>
        public const string SVD_DIAGNOSISLEVELS_FAILURE_ELECA = "DiagnosisLevels_Failure_ElectronicsA";
        public const string SVD_DIAGNOSISLEVELS_FAILURE_ELECB = "DiagnosisLevels_Failure_ElectronicsB";
        public const string SVD_DIAGNOSISLEVELS_MAIN_ELECA = "DiagnosisLevels_Maintenance_ElectronicsA";
        public const string SVD_DIAGNOSISLEVELS_MAIN_ELECB = "DiagnosisLevels_Maintenance_ElectronicsB";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_ELECA = "DiagnosisLevels_OffSpec_ElectronicsA";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_ELECB = "DiagnosisLevels_OffSpec_ElectronicsB";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_ELECA = "DiagnosisLevels_CheckFunction_ElectronicsA";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_ELECB = "DiagnosisLevels_CheckFunction_ElectronicsB";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_ELECA = "DiagnosisLevels_Information_ElectronicsA";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_ELECB = "DiagnosisLevels_Information_ElectronicsB";

        /// <summary>
        /// Communication group, which ends the grid. A name such as
        /// SVD_DIAGNOSISLEVELS_FAILURE_COMMA reads as COMM plus the A suffix, and COMMB likewise as
        /// COMM plus B.
        /// </summary>
        public const string SVD_DIAGNOSISLEVELS_FAILURE_COMMA = "DiagnosisLevels_Failure_CommunicationA";
        public const string SVD_DIAGNOSISLEVELS_FAILURE_COMMB = "DiagnosisLevels_Failure_CommunicationB";
        public const string SVD_DIAGNOSISLEVELS_MAIN_COMMA = "DiagnosisLevels_Maintenance_CommunicationA";
        public const string SVD_DIAGNOSISLEVELS_MAIN_COMMB = "DiagnosisLevels_Maintenance_CommunicationB";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_COMMA = "DiagnosisLevels_OffSpec_CommunicationA";
        public const string SVD_DIAGNOSISLEVELS_OFFSPEC_COMMB = "DiagnosisLevels_OffSpec_CommunicationB";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_COMMA = "DiagnosisLevels_CheckFunction_CommunicationA";
        public const string SVD_DIAGNOSISLEVELS_CHKFUNC_COMMB = "DiagnosisLevels_CheckFunction_CommunicationB";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_COMMA = "DiagnosisLevels_Information_CommunicationA";
        public const string SVD_DIAGNOSISLEVELS_INFRMN_COMMB = "DiagnosisLevels_Information_CommunicationB";

        /// <summary>
        /// One A and one B diagnosis key for each of the five groups of the level grid, ten in all;
        /// the application pair spells APPLICATION in full in its values.
        /// </summary>
        public const string SVD_SENSOR1_DIAGNOSIS_A = "SENSOR1_DIAGNOSIS_A";
        public const string SVD_SENSOR1_DIAGNOSIS_B = "SENSOR1_DIAGNOSIS_B";
        public const string SVD_SENSOR2_DIAGNOSIS_A = "SENSOR2_DIAGNOSIS_A";
        public const string SVD_SENSOR2_DIAGNOSIS_B = "SENSOR2_DIAGNOSIS_B";
        public const string SVD_APPLN_DIAGNOSIS_A = "APPLICATION_DIAGNOSIS_A";
        public const string SVD_APPLN_DIAGNOSIS_B = "APPLICATION_DIAGNOSIS_B";
        public const string SVD_ELEC_DIAGNOSIS_A = "ELEC_DIAGNOSIS_A";
        public const string SVD_ELEC_DIAGNOSIS_B = "ELEC_DIAGNOSIS_B";
        public const string SVD_COMM_DIAGNOSIS_A = "COMM_DIAGNOSIS_A";
        public const string SVD_COMM_DIAGNOSIS_B = "COMM_DIAGNOSIS_B";

        /// <summary>
        /// Wireless keys come in two styles: these three upper-case ones and the mixed-case
        /// WirelessJoinFailed family further down.
        /// </summary>
        public const string SVD_WIRELESS_BATTERY_LEVEL = "WIRELESS_BATTERY_LEVEL";
        public const string SVD_WIRELESS_JOIN_FAILURE = "WIRELESS_JOIN_FAILURE";
        public const string SVD_WIRELESS_RADIO_FAILURE = "WIRELESS_RADIO_FAILURE";

        //Device status

        public const string SVD_EXTENDED_DEVICE_STATUS = "ExtendedDeviceStatus";
        /// <summary>
        /// Only standard status 0 and 3 have keys, beside the one extended status key above.
        /// </summary>
        public const string SVD_STANDARD_STATUS_0 = "StandardStatus0";    
        public const string SVD_STANDARD_STATUS_3 = "StandardStatus3";    

        /// <summary>
        /// From here to SVD_DEV_WRITE_PROTECTED each value is a status-flag name written as words
        /// joined by underscores; SVD_APPLN_FAILURE is the single-word exception, "Error".
        /// </summary>
        public const string SVD_APPLN_SIMULATED = "Application_is_simulated";
        public const string SVD_ANALOG_OUTPUT_TRIM = "Analog_output_trim_active";
        public const string SVD_ANALOG_OUTPUT_FIXED = "Analog_output_is_fixed_simulated";
        public const string SVD_WARNING = "Warning";
        public const string SVD_HIGH_LIMIT_ALARM = "High_limit_alarm";
        public const string SVD_LOW_LIMIT_ALARM = "Low_limit_alarm";
        public const string SVD_HIGH_LIMIT_WARNING = "High_limit_warning";
        public const string SVD_LOW_LIMIT_WARNING = "Low_limit_warning";
        public const string SVD_CONFIG_FAILURE = "Configuration_parameterization_failure";
        public const string SVD_SENSOR1_NOT_AVAIL = "Redundancy_sensor1_not_available";
        public const string SVD_SENSOR2_NOT_AVAIL = "Redundancy_sensor2_not_available";
        public const string SVD_SENSOR_DRIFT = "Sensordrift";
        public const string SVD_DRIFT_LIMIT = "Drift_limit_2";
        public const string SVD_DRIFT_TEACH = "Drift_Teach_In_Phase_is_active";
        public const string SVD_RECONFIG_PROGRESS = "Reconfiguration_in_progress";
        public const string SVD_APPLN_FAILURE = "Error";
        public const string SVD_EEPROM_BUSY = "EEPROM_busy";
        public const string SVD_SENSOR_COMM_ERROR = "Sensorboard_communication_error";
        public const string SVD_SENSOR_FAILURE = "Sensorboard_failure";
        public const string SVD_SENSOR_CONV_FAILURE = "Sensorboard_AD_converter_failure";
        public const string SVD_DEV_TEMP_MEAS_FAILURE = "Device_temperature_measurement_failure";
        public const string SVD_DEV_TEMP_OUT_SPEC = "Device_temperature_out_of_specification";
        public const string SVD_ELEC_TEMP_OUT_SPEC = "Electronics_temperature_out_of_specification";
        public const string SVD_EEPROM_DEFECT = "EEPROM_defect";
        /// <summary>
        /// The value says no calibration data is available, while the constant name leaves out the
        /// "No"; read the value to know which condition this key stands for.
        /// </summary>
        public const string SVD_CALIB_DATA_AVAIL = "No_calibration_data_available";
        public const string SVD_EEPROM_CYCLES_EXCEED = "EEPROM_write_cycles_exceeded";
        public const string SVD_HMI_NOT_CONN = "HMI_not_connected";
        public const string SVD_DEV_WRITE_PROTECTED = "Device_is_write_protected";

        /// <summary>
        /// Four NAMUR category keys. The maintenance value writes "maintenance" in lower case and
        /// ends in "Required", not "Request".
        /// </summary>
        public const string SVD_NAMUR_FUNCTION_CHECK = "Namur_Function_Check";
        public const string SVD_NAMUR_OUT_OF_SPECIFICATION = "Namur_Out_Of_Specification";
        public const string SVD_NAMUR_MAINTENANCE_REQUEST = "Namur_maintenance_Required";
        public const string SVD_NAMUR_FAILURE = "Namur_Failure";

        /// <summary>
        /// A separate key from SVD_CONFIG_FAILURE; the two values differ in both text and case, so
        /// they never name the same entry.
        /// </summary>
        public const string SVD_CONFIGUARTION_FAILURE = "configuartion_failure";
        public const string SVD_SENSOR1_VALUE_SIMULATED = "Sensor1_Value_Simulated";
        public const string SVD_SENSOR2_VALUE_SIMULATED = "Sensor2_Value_Simulated";
        public const string SVD_DEVICE_NOT_CALIBRATED = "Device_Not_Calibrated";

        /// <summary>
        /// Mixed-case flag keys run from here to SVD_CAPACITYDENIED, twenty-one in all, each value
        /// equal to the constant name without its SVD_ prefix and underscores.
        /// </summary>
        public const string SVD_ELECTRONICFAILURE = "ElectronicFailure";
        public const string SVD_LOWBATTERYLIFETIME = "LowBatteryLifetime";
        public const string SVD_REDUNDANTERROR = "RedundantError";
        public const string SVD_DRIFTDIRECTIONFAILURE = "DriftDirectionFailure";
        public const string SVD_MAINTENANCEREQUIRED = "MaintenanceRequired";
        public const string SVD_DEVICEVARIABLEALERT = "DeviceVariableAlert";
        public const string SVD_CRICTICALPOWERFAILURE = "CricticalPowerFailure";
        public const string SVD_WIRELESSJOINFAILED = "WirelessJoinFailed";
        public const string SVD_WIRELESSNONETWORK = "WirelessNoNetwork";
        public const string SVD_WIRELESSJOINRETRYING = "WirelessJoinRetrying";
        public const string SVD_WIRELESSJOINREQUESTED = "WirelessJoinRequested";
        public const string SVD_WIRELESSNETWORKPACKETS = "WirelessNetworkPackets";
        public const string SVD_WIRELESSAUTHENTICATED = "WirelessAuthenticated";
        public const string SVD_SIMULATIONACTIVE = "SimulationActive";
        public const string SVD_WATCHDOGRESETEXECUTED = "WatchdogResetExecuted";
        public const string SVD_NONVOLATILEMEMORYDEFECT = "NonVolatileMemoryDefect";
        public const string SVD_VOLATILEMEMORYDEFECT = "VolatileMemoryDefect";
        public const string SVD_VOLTAGECONDITIONSOUTOFRANGE = "VoltageConditionsOutOfRange";
        public const string SVD_ENVIRONMENTALCONDITIONSOUTOFRANGE = "EnvironmentalConditionsOutOfRange";
        public const string SVD_ELECTRONICDEFECT = "ElectronicDefect";
        public const string SVD_CAPACITYDENIED = "CapacityDenied";
        
        /// <summary>
        /// Per-sensor flags: the same nine conditions for sensor 1 here and for sensor 2 below,
        /// told apart only by the trailing Sensor1 or Sensor2 in each value.
        /// </summary>
        public const string SVD_SINGLE_POINT_TRIM_ACTIVE_SEN1 =  "Single_point_trim_is_active_Sensor1";
        public const string SVD_TWO_POINT_TRIM_ACTIVE_SEN1 =     "Two_point_trim_is_active_Sensor1";
        public const string SVD_WRONG_SENSOR_MODE_SEN1 =                "Wrong_sensormode_Sensor1";
        public const string SVD_LEADS_RESIS_HIGH_SEN1 =                  "Leads_resistance_too_high_Sensor1";
        public const string SVD_SHORT_CIRCUIT_SEN1 =                      "Short_circuit_Sensor1";
        public const string SVD_OPEN_LINE_SEN1 =                         "Open_line_Sensor1";
        /// <summary>
        /// OVERUN and UNDERUN in the constant names map to Over_Meas_Range and Under_Meas_Range in
        /// the values.
        /// </summary>
        public const string SVD_SENSOR_OVERUN_SEN1 =                    "Over_Meas_Range_Sensor1";
        public const string SVD_SENSOR_UNDERUN_SEN1 =                   "Under_Meas_Range_Sensor1";
        public const string SVD_BAD_SENSOR_QUALITY_SEN1 =             "Bad_sensor_signal_quality_Sensor1";

        public const string SVD_SINGLE_POINT_TRIM_ACTIVE_SEN2 =  "Single_point_trim_is_active_Sensor2";
        public const string SVD_TWO_POINT_TRIM_ACTIVE_SEN2 =     "Two_point_trim_is_active_Sensor2";
        public const string SVD_WRONG_SENSOR_MODE_SEN2 =                "Wrong_sensormode_Sensor2";
        public const string SVD_LEADS_RESIS_HIGH_SEN2 =                  "Leads_resistance_too_high_Sensor2";
        public const string SVD_SHORT_CIRCUIT_SEN2 =                      "Short_circuit_Sensor2";
        public const string SVD_OPEN_LINE_SEN2 =                         "Open_line_Sensor2";
        public const string SVD_SENSOR_OVERUN_SEN2 =                    "Over_Meas_Range_Sensor2";
        public const string SVD_SENSOR_UNDERUN_SEN2 =                   "Under_Meas_Range_Sensor2";
        public const string SVD_BAD_SENSOR_QUALITY_SEN2 =             "Bad_sensor_signal_quality_Sensor2";

        public const string SVD_DIAGNOSIS_SIMULATED = "Diagnosis_is_simulated";
        // DiagnosisCorePage2
        public const string SVD_BAD_COMM_QUALITY = "Bad_communication_quality";
        public const string SVD_LOW_SUPPLY_VOLTAGE = "Low_supply_voltage";
        public const string SVD_DIAGNOSIS_INFRMN_MISSED = "Diagnosis_information_missed";

        // DiagnosisSimulationPage1

        public const string SVD_DIAGSIM_APPL_A =     "DIAGSIM_APPL_A";
        /// <summary>
        /// Simulation keys follow the same layout as the diagnosis keys above: an A and a B for
        /// each of the application, sensor 1, sensor 2, electronics and communication groups, ten
        /// in all.
        /// </summary>
        public const string SVD_DIAGSIM_APPL_B = "DIAGSIM_APPL_B";
        public const string SVD_DIAGSIM_SENS1_A = "DIAGSIM_SENS1_A";
        public const string SVD_DIAGSIM_SENS1_B = "DIAGSIM_SENS1_B";
        public const string SVD_DIAGSIM_SENS2_A = "DIAGSIM_SENS2_A";
        public const string SVD_DIAGSIM_SENS2_B = "DIAGSIM_SENS2_B";
        public const string SVD_DIAGSIM_ELEC_A = "DIAGSIM_ELEC_A";
        public const string SVD_DIAGSIM_ELEC_B = "DIAGSIM_ELEC_B";
        public const string SVD_DIAGSIM_COMM_A = "DIAGSIM_COMM_A";
        public const string SVD_DIAGSIM_COMM_B = "DIAGSIM_COMM_B";

        public const string SVD_DIAG_OPERATION_MODE = "DIAG_OPERATION_MODE";
        /// <summary>
        /// Uses the "&amp;&amp;group&amp;&amp;name" form with the group Record_Response, unlike the
        /// bare SVD_ keys around it; its item part names a HART command 48 read.
        /// </summary>
        public const string SVD_DIAG_REC_RESP = "&&Record_Response&&HART_COMMAND_048_Read";

        //Resets+Trims
        public const string SVD_PASSWORD = "PASSWORD";

        // IdentificationPage1

        public const string SVD_MFR_ID = "MFR_ID";
        public const string SVD_MFR_DEVICE_TYPE = "MFR_DEVICE_TYPE";
        public const string SVD_DEVICE_PROFILE_CODE = "DEVICE_PROFILE_CODE";
        public const string SVD_DEVICE_ID = "DEVICE_ID";
        public const string SVD_TRANS_SPEC_REV = "MFR_DEVICE_TYPE";
        /// <summary>
        /// The value begins with an underscore, "_SOFT_REV".
        /// </summary>
        public const string SVD_SOFT_REV = "_SOFT_REV";
        public const string SVD_DATE_ALL = "DATE_ALL";
        public const string SVD_TAG = "TAG";
        public const string SVD_DESCRIPTOR = "DESCRIPTOR";
        public const string SVD_FINAL_ASSEMBLY_NUMBER = "FINAL_ASSEMBLY_NUMBER";
        /// <summary>
        /// Lower-case value, "polladdr".
        /// </summary>
        public const string SVD_POLLADDRESS = "polladdr";

        /// <summary>
        /// Trim keys per sensor. For sensor 2 the high key is listed before the low key, but each
        /// value still names LOWER or UPPER and the sensor number.
        /// </summary>
        public const string SVD_CALIB_LOW_TRIM1 = "LOWER_TRIM_SENSOR1";
        public const string SVD_CALIB_HIGH_TRIM1 = "UPPER_TRIM_SENSOR1";

        public const string SVD_CALIB_HIGH_TRIM2 = "UPPER_TRIM_SENSOR2";
        public const string SVD_CALIB_LOW_TRIM2 = "LOWER_TRIM_SENSOR2";

        /// <summary>
        /// Each of the four trim keys has a _STRING companion here and a _NUMBER companion below,
        /// eight in all, and every companion value begins with its trim key text, e.g.
        /// "LOWER_TRIM_SENSOR1" then "_WORKAROUND_STRING".
        /// </summary>
        public const string SVD_LOWER_TRIM_SENSOR1_WORKAROUND_STRING = "LOWER_TRIM_SENSOR1_WORKAROUND_STRING";
        public const string SVD_LOWER_TRIM_SENSOR2_WORKAROUND_STRING = "LOWER_TRIM_SENSOR2_WORKAROUND_STRING";
        public const string SVD_UPPER_TRIM_SENSOR1_WORKAROUND_STRING = "UPPER_TRIM_SENSOR1_WORKAROUND_STRING";
        public const string SVD_UPPER_TRIM_SENSOR2_WORKAROUND_STRING = "UPPER_TRIM_SENSOR2_WORKAROUND_STRING";

        /// <summary>
        /// The constant names end in NUM, while the values spell out NUMBER.
        /// </summary>
        public const string SVD_LOWER_TRIM_SENSOR1_WORKAROUND_NUM = "LOWER_TRIM_SENSOR1_WORKAROUND_NUMBER";
        public const string SVD_LOWER_TRIM_SENSOR2_WORKAROUND_NUM = "LOWER_TRIM_SENSOR2_WORKAROUND_NUMBER";
        public const string SVD_UPPER_TRIM_SENSOR1_WORKAROUND_NUM = "UPPER_TRIM_SENSOR1_WORKAROUND_NUMBER";
        public const string SVD_UPPER_TRIM_SENSOR2_WORKAROUND_NUM = "UPPER_TRIM_SENSOR2_WORKAROUND_NUMBER";
        

        // CalibrationPage2
        internal const string UPDATE_PERIOD_OBJ = "UPDATE_PERIOD_OBJ";

        /// <summary>
        /// Update-period keys come in sets of four: plain, MAX_, _DIS and MAX_ with _DIS. The
        /// second and third sets add 2 and 3 to the constant name but 1 and 2 to the value, e.g.
        /// UPDATE_PERIOD_OBJ3 holds "UPDATE_PERIOD_OBJ2". These are internal, so only this assembly
        /// sees them.
        /// </summary>
        internal const string MAX_UPDATE_PERIOD_OBJ = "MAX_UPDATE_PERIOD_OBJ";

        internal const string UPDATE_PERIOD_OBJ_DIS = "UPDATE_PERIOD_OBJ_DIS";

        internal const string MAX_UPDATE_PERIOD_OBJ_DIS = "MAX_UPDATE_PERIOD_OBJ_DIS";

        /// <summary>
        /// The name ends in 2 while the value ends in 1, following the shifted numbering of this
        /// block.
        /// </summary>
        internal const string UPDATE_PERIOD_OBJ2 = "UPDATE_PERIOD_OBJ1";

        internal const string MAX_UPDATE_PERIOD_OBJ2 = "MAX_UPDATE_PERIOD_OBJ1";

        internal const string UPDATE_PERIOD_OBJ_DIS2 = "UPDATE_PERIOD_OBJ_DIS1";

        internal const string MAX_UPDATE_PERIOD_OBJ_DIS2 = "MAX_UPDATE_PERIOD_OBJ_DIS1";

        internal const string UPDATE_PERIOD_OBJ3 = "UPDATE_PERIOD_OBJ2";

        internal const string MAX_UPDATE_PERIOD_OBJ3 = "MAX_UPDATE_PERIOD_OBJ2";

        internal const string UPDATE_PERIOD_OBJ_DIS3 = "UPDATE_PERIOD_OBJ_DIS2";

        internal const string MAX_UPDATE_PERIOD_OBJ_DIS3 = "MAX_UPDATE_PERIOD_OBJ_DIS2";

        // DriftPage2
        public const string UPDATE_PERIOD_OBJ_DIS_60_3600 = "UPDATE_PERIOD_OBJ_DIS_60_3600";

        /// <summary>
        /// This set numbers the same way in name and value: no digit first, then _1 and _2.
        /// </summary>
        public const string UPDATE_PERIOD_OBJ_DIS_60_3600_1 = "UPDATE_PERIOD_OBJ_DIS_60_3600_1";

        public const string UPDATE_PERIOD_OBJ_DIS_60_3600_2 = "UPDATE_PERIOD_OBJ_DIS_60_3600_2";

        // StatusPage1
        public const string UPDATE_PERIOD_OBJ_TXT = "UPDATE_PERIOD_OBJ_TXT";

        /// <summary>
        /// Same numbering as the drift set: no digit, then 1 and 2, in both name and value.
        /// </summary>
        public const string UPDATE_PERIOD_OBJ_TXT1 = "UPDATE_PERIOD_OBJ_TXT1";

        public const string UPDATE_PERIOD_OBJ_TXT2 = "UPDATE_PERIOD_OBJ_TXT2";

        /// <summary>
        /// Several SEQUENCE_ constants hold the same text as SEQ_ ones below. For example,
        /// SEQUENCE_WRITE_TRIM_HIGH_S1 and SEQ_WRITE_S1_TRIM_HIGH are both "WRITE_S1_TRIM_HIGH", so
        /// either name gives the same sequence key.
        /// </summary>
        public const string SEQUENCE_WRITE_TRIM_HIGH_S1 = "WRITE_S1_TRIM_HIGH";

        public const string SEQUENCE_WRITE_TRIM_HIGH_S2 = "WRITE_S2_TRIM_HIGH";

        public const string SEQUENCE_WRITE_TRIM_LOW_S1 = "WRITE_S1_TRIM_LOW";

        public const string SEQUENCE_WRITE_TRIM_LOW_S2 = "WRITE_S2_TRIM_LOW";

        /// <summary>
        /// Same text as SEQ_TRIMPV_DACZERO; the gain pair below matches SEQ_TRIMPV_DACGAIN the same
        /// way.
        /// </summary>
        public const string SEQUENCE_TRIMPV_DACZERO = "TRIMPV_DACZERO";

        public const string SEQUENCE_TRIMPV_DACGAIN = "TRIMPV_DACGAIN";

        /// <summary>
        /// Same values as SEQ_RESET_TRIM_S1 and SEQ_RESET_TRIM_S2.
        /// </summary>
        public const string SEQUENCE_RESET_TRIM_S1 = "RESET_TRIM_S1";

        public const string SEQUENCE_RESET_TRIM_S2 = "RESET_TRIM_S2";

        /// <summary>
        /// Same text as SEQ_MASTERRESET.
        /// </summary>
        public const string SEQUENCE_MASTERRESET = "MASTERRESET";

        /// <summary>
        /// "WriteProtect_on_W" and "SET_WRITE_PROTECTION" are two different sequence keys, not
        /// aliases of one another.
        /// </summary>
        public const string SEQUENCE_WRITEPROTECTION = "WriteProtect_on_W";

        public const string SEQUENCE_SET_WRITEPROTECTION = "SET_WRITE_PROTECTION";

        /// <summary>
        /// Same text as SEQ_ACK_CFG_CHANGED, spelled "ACKNOLEDGE" as it stands.
        /// </summary>
        public const string SEQUENCE_CONFIGURATION_CHANGED = "ACKNOLEDGE_CFG_CHANGED";
        public const string SEQUENCE_RESET_BATTERY_COUNTER = "RESET_BATTERY_COUNTER";

        /// <summary>
        /// Upload and download sequences exist for the general, parameterize, network settings,
        /// identify and fixpoint-object areas; only the identify pair is in mixed case,
        /// "Identify_Upload" and "Identify_Download".
        /// </summary>
        public const string SEQ_PARAMETERIZE_UPLOAD = "PARAMETERIZE_UPLOAD";
        public const string SEQ_NETWORKSETTINGS_UPLOAD = "NETWORKSETTINGS_UPLOAD";

        public const string SEQ_UPLOAD = "UPLOAD";
        public const string SEQ_DOWNLOAD = "DOWNLOAD";
        public const string SEQ_TRIMPV_DACZERO = "TRIMPV_DACZERO";
        public const string SEQ_TRIMPV_DACGAIN = "TRIMPV_DACGAIN";
        public const string SEQ_MASTERRESET = "MASTERRESET";
        public const string SEQ_ACK_CFG_CHANGED = "ACKNOLEDGE_CFG_CHANGED";

        public const string SEQ_WRITE_DIAGNOSIS_SIMULATION = "WRITE_DIAGNOSIS_SIMULATION";
        public const string SEQ_UPLOAD_FIXPOINT_OBJECTS = "UPLOAD_FIXPOINT_OBJECTS";
        public const string SEQ_DOWNLOAD_FIXPOINT_OBJECTS = "DOWNLOAD_FIXPOINT_OBJECTS";

        public const string SEQ_RESET_SUPERVISING_INFO = "RESET_SUPERVISING_INFO";

        public const string SEQ_WRITE_S1_TRIM_LOW = "WRITE_S1_TRIM_LOW";
        public const string SEQ_WRITE_S1_TRIM_HIGH = "WRITE_S1_TRIM_HIGH";
        public const string SEQ_WRITE_S2_TRIM_LOW = "WRITE_S2_TRIM_LOW";
        public const string SEQ_WRITE_S2_TRIM_HIGH = "WRITE_S2_TRIM_HIGH";
        public const string SEQ_RESET_TRIM_S1 = "RESET_TRIM_S1";
        public const string SEQ_RESET_TRIM_S2 = "RESET_TRIM_S2";
        /// <summary>
        /// The read counterpart to the write-protection sequences above.
        /// </summary>
        public const string SEQ_READ_WRITE_PROTECTION = "READ_WRITE_PROTECTION";
        public const string SEQ_READ_DIAGNOSIS_CONFIGURATION = "READ_DIAGNOSIS_CONFIGURATION";

        public const string SEQ_IDENTIFY_UPLOAD = "Identify_Upload";
        public const string SEQ_IDENTIFY_DOWNLOAD = "Identify_Download";

        public const string SEQ_PARAMETERIZE_DOWNLOAD = "PARAMETERIZE_DOWNLOAD";
        public const string SEQ_NETWORKSETTINGS_DOWNLOAD = "NETWORKSETTINGS_DOWNLOAD";

        public const string SEQ_WRITE_SQUAWK = "WRITE_SQUAWK";

        /// <summary>
        /// Three burst-message download sequences, internal to this assembly and numbered 1 to 3 in
        /// both name and value.
        /// </summary>
        internal const string SEQ_DOWNLOAD_BURSTMESSAGE1 = "Download_BurstMessage1";
        internal const string SEQ_DOWNLOAD_BURSTMESSAGE2 = "Download_BurstMessage2";
        internal const string SEQ_DOWNLOAD_BURSTMESSAGE3 = "Download_BurstMessage3";
       
        /// <summary>
        /// Sub-device index keys use the same shifted numbering as the update-period keys:
        /// SVD_SUB_DEVICE_INDEX_OBJ2 holds "SUB_DEVICE_INDEX_OBJ1" and SVD_SUB_DEVICE_INDEX_OBJ3
        /// holds "SUB_DEVICE_INDEX_OBJ2".
        /// </summary>
        public const string SVD_SUB_DEVICE_INDEX_OBJ = "SUB_DEVICE_INDEX_OBJ";

        public const string SVD_SUB_DEVICE_INDEX_OBJ2 = "SUB_DEVICE_INDEX_OBJ1";

        public const string SVD_SUB_DEVICE_INDEX_OBJ3 = "SUB_DEVICE_INDEX_OBJ2";

        // CommandNr768
        internal const string WHART_CMD_768 = "WHART_CMD_768";
       
        //CommandNr (771/772)
        internal const string WHART_CMD_771_772 = "WHART_CMD_771_772";

        //CommandNr (771/772) ForDownload
        internal const string WHART_CMD_771_772_Download = "WHART_CMD_771_772_Download";

        //CommandNr (773/774)
        internal const string WHART_CMD_773_774 = "WHART_CMD_773_774";
        //CommandNr(773/774) ForDownload
        internal const string WHART_CMD_773_774_ForDownload = "WHART_CMD_773_774_ForDownload";

        //CommandNr(769)
        internal const string WHART_CMD_769 = "WHART_CMD_769";

        // HartCommand780
        internal const string HART_COMMAND_780_READ_1 = "HART_COMMAND_780_READ_1";
        /// <summary>
        /// Five numbered read keys and a DUMMY read key for HART command 780, all internal, with
        /// each value equal to its constant name.
        /// </summary>
        internal const string HART_COMMAND_780_READ_2 = "HART_COMMAND_780_READ_2";
        internal const string HART_COMMAND_780_READ_3 = "HART_COMMAND_780_READ_3";
        internal const string HART_COMMAND_780_READ_4 = "HART_COMMAND_780_READ_4";
        internal const string HART_COMMAND_780_READ_5 = "HART_COMMAND_780_READ_5";
        internal const string HART_COMMAND_780_READ_DUMMY = "HART_COMMAND_780_READ_DUMMY";
        
        // MenuService
        public const string SEQUENCE_STATE_UPLOAD = "&&Sequence_State&&UPLOAD";

        /// <summary>
        /// The UPLOAD and DOWNLOAD item names of these Sequence_State keys are the values of
        /// SEQ_UPLOAD and SEQ_DOWNLOAD, and the write-protection one ends in the value of
        /// SEQUENCE_SET_WRITEPROTECTION.
        /// </summary>
        public const string SEQUENCE_STATE_DOWNLOAD = "&&Sequence_State&&DOWNLOAD";

        /// <summary>
        /// The item part is SET_TO_FACTORY_DATA; no sequence constant in this class holds that
        /// text.
        /// </summary>
        public const string SEQUENCE_STATE_MASTERRESET_W = "&&Sequence_State&&SET_TO_FACTORY_DATA";

        public const string SEQUENCE_STATE_WRITE_PROTECTION = "&&Sequence_State&&SET_WRITE_PROTECTION";

        /// <summary>
        /// Values follow declaration order from 0: Cancel 0, Apply 1, OK 2, CloseGUI 3. Inserting a
        /// member shifts every later number, which matters wherever the numbers are stored or
        /// compared.
        /// </summary>
        public enum Enum_Caller
        {
            Cancel,
            Apply,
            OK,
            CloseGUI
        }

        /// <summary>
        /// MCtemperature is 0 and each later member adds one, so MCinvalid is 7.
        /// </summary>
        public enum EnumMeasurementCategory {MCtemperature,
                                            MCvoltage,
                                            MCresistance,
                                            MCfree,
                                            MCother,
                                            MCuser,
                                            MCoff,
                                            MCinvalid}

        /// <summary>
        /// Numbering runs on across the last line too: MToff is 5, Voltage_Current_Loop 6, Ohms 7,
        /// BridgeCell 8, Vortex_Flow 9 and Coupled_Coil 10.
        /// </summary>
        public enum EnumMeasurementType { MTresistor,
                                        MTvoltage,
                                        MTcombi,
                                        MTfree,
                                        MTlinear,
                                        MToff,
                                        Voltage_Current_Loop, Ohms, BridgeCell, Vortex_Flow, Coupled_Coil}

        /// <summary>
        /// Off is 0, Pulse 1 and Permanant 2, spelled as declared.
        /// </summary>
        public enum EnumSignallingType { Off, Pulse, Permanant}

        /// <summary>
        /// Bit values 1, 2 and 4 let members combine: IsVisible | IsChecked is 5, and (state &amp;
        /// MENUSTATUSMASKS.IsActive) != 0 tests one bit. The enum has no [Flags] attribute, so
        /// ToString on a combination such as 5 returns the number rather than the member names.
        /// </summary>
        internal enum MENUSTATUSMASKS { IsVisible = 1, IsActive = 2, IsChecked = 4 };

        #endregion

    }
}
