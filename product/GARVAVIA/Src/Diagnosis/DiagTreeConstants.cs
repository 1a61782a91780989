using System;

using Telerik.WinControls.UI;

namespace GARVAVIA.Src.Diagnosis
{
    public static class DiagTreeConstants
    {
        #region String Constants
        /// <summary>
        /// NODE_ values are node names in the diagnosis tree; renaming one breaks any lookup that
        /// uses the old name.
        /// </summary>
        internal const string NODE_HEALTH = "nodeHealth";
        internal const string NODE_ELECTRONICS = "nodeElectronics";
        internal const string NODE_SENSORACTUARORS = "nodeSensor";
        internal const string NODE_INSTALLATIONSTARTUP = "nodeInstallation";
        internal const string NODE_PROCESS = "nodeProcess";
        internal const string NODE_OPERATINGCONDITIONS = "nodeOperatingConditions";
        internal const string NODE_OTHERS = "nodeOthers";
        /// <summary>
        /// The spellings in NODE_WIRELESCOMMUNICATION and NODE_SENSORACTUARORS are in the names
        /// only; the string values are what matter to lookups.
        /// </summary>
        internal const string NODE_WIRELESCOMMUNICATION = "nodeWirelessCommunication";
        internal const string RES_DIAGNOSISSETTINGS = "DTM_DIAG_SETTINGS";
        /// <summary>
        /// RES_DIAGNOSISMONITORING and RES_OTHERS repeat the values in DiagConstants, so changing
        /// one copy alone would make the two classes disagree.
        /// </summary>
        internal const string RES_DIAGNOSISMONITORING = "DTM_DIAGNOSISMONITORING";
        internal const string RES_HEALTH = "DTM_HEALTH";
        internal const string RES_ELECTRONICS = "DTM_DIAG_ELECTRONICS";
        internal const string RES_SENSORACTUATORS = "DTM_DIAG_SENSOR_ACT";
        internal const string RES_INSTALLATIONSTARTUP = "DTM_DIAG_INSTAL_STARTUP";
        internal const string RES_PROCESS = "DTM_DIAG_PROCESS";
        internal const string RES_OPERATINGCONDITIONS = "DTM_DIAG_OPER_COND";
        internal const string RES_OTHERS = "DTM_OTHERS";
        /// <summary>
        /// RES_OTHER and RES_OTHERS are different resource keys with nearly the same name.
        /// </summary>
        internal const string RES_OTHER = "DTM_DIAG_OTHERS";
        internal const string RES_WIRELESSSETTINGS = "DTM_WIRELESSCOMMUNICATION";
        internal const string RES_POSSIBLECAUSE = "DTM_DIAG_POSS_CAUSE";
        internal const string RES_SUGGESTEDACTION = "DTM_DIAG_SUGG_ACT";
        /// <summary>
        /// The five signal strength keys pair by number with the five neighbour nickname keys.
        /// </summary>
        internal const string SIGNALSTRENGTH_1 = "Signal_Strength1";
        internal const string SIGNALSTRENGTH_2 = "Signal_Strength2";
        internal const string SIGNALSTRENGTH_3 = "Signal_Strength3";
        internal const string SIGNALSTRENGTH_4 = "Signal_Strength4";
        internal const string SIGNALSTRENGTH_5 = "Signal_Strength5";
        /// <summary>
        /// The first neighbour key has no numeric suffix, unlike the other four, so it cannot be
        /// built by appending 1 to the common prefix.
        /// </summary>
        internal const string NEIGHBORNICKNAME_1 = "NicknameOfNeighbour";
        internal const string NEIGHBORNICKNAME_2 = "NicknameOfNeighbour2";
        internal const string NEIGHBORNICKNAME_3 = "NicknameOfNeighbour3";
        internal const string NEIGHBORNICKNAME_4 = "NicknameOfNeighbour4";
        internal const string NEIGHBORNICKNAME_5 = "NicknameOfNeighbour5";
        internal const string NETWORKROBUSTNESS = "Network_Robustness";
        /// <summary>
        /// This key is lower case, unlike the other keys here; string lookups that match case must
        /// use it exactly as written.
        /// </summary>
        internal const string NETWORKSEARCHTIME = "network_search_timer";
        internal const string WIRELESSMODE = "Wireless_Mode";
        /// <summary>
        /// The adapter status value is stored under a key named Namur_Status.
        /// </summary>
        internal const string ADAPTER_STATUS = "Namur_Status";
        internal const string INSTRUMENT_COMM_QUALITY = "Instrument_Comm_Quality";
        internal const string POWER_LEVEL = "Voltage_Info";
        /// <summary>
        /// The Dummy_ and _Dummy keys are separate keys from JOIN_STATUS and NEIGHBOURCOUNT and
        /// must not be mixed up with them.
        /// </summary>
        internal const string JOIN_STATUS_STRING_DUMMY = "Dummy_Join_Status";
        internal const string JOIN_STATUS_IMAGE_DUMMY = "Dummy_Join_Status_Image";
        internal const string JOIN_STATUS = "Join_Status";
        internal const string JOIN_STATUS_DUMMY = "Join_Status_Dummy";
        internal const string JOINATTEMPTS = "JoinAttempts";
        internal const string NEIGHBOURCOUNT = "NeighbourCount";
        internal const string NEIGHBOURCOUNT_DUMMY = "NeighbourCount_Dummy";
        internal const string MODE_SELECTION = "Mode_Selection";
        #endregion
        #region HelpID_Defines
        /// <summary>
        /// Values are help topic IDs and are not listed in numeric order; 1014 to 1016 and 1058 to
        /// 1072 are unused here, and HID_WirelessHARTConnection is 1073.
        /// </summary>
        public enum HelpIdDefines
        {
            /// <summary>
            /// The BID_ entries count down from 1059 to 1062 in reverse of their name suffixes.
            /// </summary>
            BID_OLE_LINK13 = 1059,
            BID_OLE_LINK12 = 1060,
            BID_OLE_LINK11 = 1061,
            BID_OLE_LINK6 = 1062,
            HID_HelpSystem = 1001,
            HID_Introduction = 1002,
            HID_BasicTerms = 1003,
            HID_FDTDTMApplicationsAndComponents = 1004,
            HID_ConnectionModes = 1005,
            HID_DataSources = 1006,
            HID_UploadsAndDownloads = 1007,
            HID_BasicHandlings = 1011,
            HID_Diagnosis = 1012,
            HID_DiagnosisOverview = 1013,
            HID_FunctionsOfDRAVEVIODeviceDTMs = 1008,
            HID_StandardFunctions = 1009,
            HID_AdditionalFunctions = 1010,
            HID_SingleDTMPagesFunctionsBehaviors = 1017,
            HID_IdentificationArea = 1018,
            HID_Toolbar = 1019,
            HID_NavigationArea = 1020,
            HID_ApplicationArea = 1021,
            HID_DeviceAndDTMParameters = 1022,
            HID_ActionArea = 1023,
            HID_StatusBar = 1024,
            HID_ConnectionStates = 1025,
            HID_DataSource = 1026,
            HID_UserRole = 1027,
            HID_DTMMainOperMoViewFuncBeha = 1028,
            HID_MainOperationMoToolbar = 1029,
            HID_MainOperationMoMenuBar = 1030,
            HID_DeviceData = 1031,
            HID_Edit = 1032,
            HID_View = 1033,
            HID_Device = 1034,
            HID_Extras = 1035,
            HID_Help = 1036,
            HID_MainOperationMoNavigationArea = 1037,
            HID_MainOperationMoApplicationArea = 1038,
            HID_Identify = 1039,
            HID_Device2 = 1040,
            HID_AdditionalDeviceRevision = 1041,
            HID_DeviceData2 = 1042,
            HID_SubDeviceInformation = 1043,
            HID_Parameterize = 1044,
            HID_ModeSelection = 1045,
            HID_Network = 1046,
            HID_NetworkIdentification = 1047,
            HID_JoinKey = 1048,
            HID_JoinMode = 1049,
            HID_JoinStatus = 1050,
            HID_Communication = 1051,
            HID_BurstConfiguration = 1052,
            HID_EasySetup = 1053,
            HID_ModeSelection2 = 1054,
            HID_NetworkSetting = 1055,
            HID_Diagnosis2 = 1056,
            HID_Diagnosis3 = 1057,
            /// <summary>
            /// Topic IDs must stay unique; two names sharing one value would open the same help
            /// topic.
            /// </summary>
            HID_WirelessHARTConnection = 1073,
        }
        #endregion
    }

    #region DiagnosisControlType
    /// <summary>
    /// Diagnosis Control : OverviewSimulation and  Overview
    /// </summary>
    internal enum DiagnosisControlType
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0, 
        /// <summary>
        /// Overview 
        /// </summary>
        Overview = 1,
        /// <summary>
        /// OverviewSimulation
        /// </summary>
        OverviewSimulation = 2
    }
    #endregion
    #region JoinStatusEnum
    /// <summary>
    /// Contains the JoinStatus State
    /// The State can be Unknown, Failed, InProgress and Successful.
    /// </summary>
    internal enum JoinStatusEnum
    {
        /// <summary>
        /// Represents the Unknown State
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Represents the Failed State
        /// </summary>
        Failed = 1,
        /// <summary>
        /// Represents the In Progress State
        /// </summary>
        InProgress = 2,
        /// <summary>
        /// Represents the Successful State
        /// </summary>
        Successful = 3
    }
    #endregion
    #region SignalStrength Enum
    /// <summary>
    /// Contains the Signal Strength 
    /// </summary>
    internal enum SignalStrength
    {
        /// <summary>
        /// Value represents No Signal.
        /// </summary>
        NoSignal = 0,
        /// <summary>
        /// Value represents Bad Signal Strength.
        /// </summary>
        Bad = 1,
        /// <summary>
        /// Value represents Poor Signal Strength.
        /// </summary>
        Poor = 2,
        /// <summary>
        /// Value represents Medium Signal Strength.
        /// </summary>
        Medium = 3,
        /// <summary>
        /// Value represents Good Signal Strength.
        /// </summary>
        Good = 4,
        /// <summary>
        /// Value represents Excellent Signal Strength.
        /// </summary>
        Excellent = 5,
    }
    #endregion
    #region RadTreeNodeData
    /// <summary>
    /// Event info for RadTreeNodeData event
    /// </summary>
    /// <param name="node">RadTreeNode value</param>
    /// <param name="value">Value that depends on the node.</param>
    public delegate void RadTreeNodeData(RadTreeNode node, int value);
    #endregion
    #region RemoveRadTreeNode
    /// <summary>
    /// Removes a Specific node from Tree
    /// </summary>
    /// <param name="node"></param>
    public delegate void RemoveRadTreeNode(RadTreeNode node);
    #endregion
    #region MessageConditionStruct
    /// <summary>
    /// MessageConditionStruct
    /// </summary>
    internal struct MessageConditionStruct
    {
        /// <summary>
        /// Value Property which contains the Value
        /// </summary>
        internal string Value;
        /// <summary>
        /// DiagCause Property which contains the DiagCause
        /// </summary>
        internal string DiagCause;
        /// <summary>
        /// DiagAction Property which contains the DiagAction
        /// </summary>
        internal string DiagAction;
        /// <summary>
        /// IconIndex Property which contains the IconIndex
        /// </summary>
        internal string IconIndex;
        /// <summary>
        /// Severity Property which contains the Severity
        /// </summary>
        internal string Severity;
    }
    #endregion
}
