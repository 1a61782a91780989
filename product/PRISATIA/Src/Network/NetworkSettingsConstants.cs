namespace PRISATIA.Src.Network
{
    /// <summary>
    /// Give an class <see cref="NetworkSettingsConstants"/>, This class includes all the constants used in the <see cref="NetworkSettings"/>
    /// </summary>
    public sealed class NetworkSettingsConstants
    {
        /// <summary>
        /// Symbol string
        /// </summary>
        public const string SymbolForwardSlash = " / ";

        /// <summary>
        /// The string to store/retrieve from propertyviewer
        /// </summary>
        public const string NETWORK_ID = "Network_Id";

        /// <summary>
        /// Message used to display after successfully downloading
        /// </summary>
        internal const string EASY_SETUP_DOWNLOAD_MESSAGE = "EASY_SETUP_DOWNLOAD_MESSAGE";

        /// <summary>
        /// This is the name of the resource for easysetup result
        /// </summary>
        internal const string RES_EASYSETUP = "RES_EASYSETUP";

        /// <summary>
        /// This will assigned by Information in Comm Map.
        /// </summary>
        internal const string SEQ_NETWORK_ID = "DownloadNetworkID";

        /// <summary>
        /// This will assigned by Information in Comm Map.
        /// </summary>
        internal const string SEQ_JOIN_KEYS = "Download_Join_Keys";

        /// <summary>
        /// This will assigned by Information in Comm Map.
        /// </summary>
        public const string STATUSACTIVEFLAG = "StatusActiveFlag";

        /// <summary>
        /// This control gets the subscribe notification in the Identification Page to change the string value in easy setup
        /// </summary>
        public const string JOIN_KEY_1 = "Join_Key_1";

        /// <summary>
        /// This control gets the subscribe notification in the Identification Page to change the string value in easy setup
        /// </summary>
        public const string JOIN_KEY_2 = "Join_Key_2";

        /// <summary>
        /// This control gets the subscribe notification in the Identification Page to change the string value in easy setup
        /// </summary>
        public const string JOIN_KEY_3 = "Join_Key_3";

        /// <summary>
        /// This control gets the subscribe notification in the Identification Page to change the string value in easy setup
        /// </summary>
        public const string JOIN_KEY_4 = "Join_Key_4";

        /// <summary>
        /// Universal constants defined for Item Value
        /// </summary>
        internal const string JOIN_KEY_STR1 = "1464422981";

        /// <summary>
        /// Universal constants defined for Item Value
        /// </summary>
        internal const string JOIN_KEY_STR2 = "1279611731";

        /// <summary>
        /// Universal constants defined for Item Value
        /// </summary>
        internal const string JOIN_KEY_STR3 = "1179206988";

        /// <summary>
        /// Universal constants defined for Item Value
        /// </summary>
        internal const string JOIN_KEY_STR4 = "1145783641";

        /// <summary>
        /// This control gets the subscribe notification in the Communication Page to change the string value in easy setup
        /// </summary>
        public const string JOIN_MODE = "Join_Mode";

        /// <summary>
        /// Stores the easy setup download identification from CommMap
        /// </summary>
        internal const string Easysetup_Download = "Easysetup_Download";

        /// <summary>
        /// This control will be added to show the PC-to-Device Join Status
        /// </summary>
        public const string JOIN_STATUS_STRING_DUMMY = "Dummy_Join_Status";

        /// <summary>
        /// This control will be added to show image
        /// </summary>
        public const string JOIN_STATUS_IMAGE_DUMMY = "Dummy_Join_Status_Image";

        /// <summary>
        /// This control will be added to show the PC-to-Device Join Status
        /// </summary>
        internal const string JOIN_STATUS = "Join_Status";

        /// <summary>
        /// This control will be added to show the PC-to-Device Join Status attempts count
        /// </summary>
        public const string JOINATTEMPTS = "JoinAttempts";

        /// <summary>
        /// This control is used to switch between advanced view and easy view.
        /// </summary>
        internal const string MODE_SELECTION = "Mode_Selection";

        /// <summary>
        /// This control is to store and retrieve the current active control
        /// </summary>
        internal const string EASYSETUP_CURRENTCONTROL = "EasySetup_CurrentActiveControl";

        /// <summary>
        /// This control is to store and retrieve the Joinmode resets
        /// </summary>
        internal const string JOINMODE_RESETS = "JoinMode_Resets";

        /// <summary>
        /// Constructor of <see cref="NetworkSettingsConstants"/>
        /// </summary>
        private NetworkSettingsConstants()
        {
            // Do nothing
        }

        /// <summary>
        /// Help Id defines, germany language
        /// </summary>
        public enum HelpDefines_German
        {
            /// <summary>
            /// Link to help system
            /// </summary>
            BID_OLE_LINK13 = 1077,

            /// <summary>
            /// Link to help system
            /// </summary>
            BID_OLE_LINK12 = 1078,

            /// <summary>
            /// Link to help system
            /// </summary>
            BID_OLE_LINK11 = 1079,

            /// <summary>
            /// Link to help system
            /// </summary>
            BID_OLE_LINK8 = 1080,

            /// <summary>
            /// Link to help system
            /// </summary>
            BID_OLE_LINK7 = 1081,

            /// <summary>
            /// Link to help system
            /// </summary>
            BID_Configuration = 1153,

            /// <summary>
            /// Help Id for None message
            /// </summary>
            HID_None = 0,

            /// <summary>
            /// Help Id for introduction
            /// </summary>
            HID_EinfHrung = 1083,

            /// <summary>
            /// Help Id for basic terms
            /// </summary>
            HID_GrundlegendeBegriffe = 1084,

            /// <summary>
            /// Help Id for FDT/DTM applications and components
            /// </summary>
            HID_FDTDTMAnwendungenUndKomponenten = 1085,

            /// <summary>
            /// Help Id for connection modes
            /// </summary>
            HID_VerbindungsModi = 1086,

            /// <summary>
            /// Help Id for data sources
            /// </summary>
            HID_Datenquellen = 1087,

            /// <summary>
            /// Help Id for uploads and downloads
            /// </summary>
            HID_UploadsUndDownloads = 1088,

            /// <summary>
            /// Help Id for basic functions
            /// </summary>
            HID_GrundlegendeFunktionen = 1089,

            /// <summary>
            /// Help Id for operate and observe
            /// </summary>
            HID_BedienenGtBeobachten = 1090,

            /// <summary>
            /// Help Id for operate and trend
            /// </summary>
            HID_BedienenGtTrend = 1091,

            /// <summary>
            /// Help Id for diagnosis
            /// </summary>
            HID_Diagnose = 1092,

            /// <summary>
            /// Help Id for diagnosis overview
            /// </summary>
            HID_DiagnoseBersicht = 1093,

            /// <summary>
            /// Help Id for diagnosis overview simulation
            /// </summary>
            HID_DiagnoseBersichtSimulation = 1094,

            /// <summary>
            /// Help Id for diagnosis configuration
            /// </summary>
            HID_DiagnoseKonfiguration = 1095,

            /// <summary>
            /// Help Id for configuration of PROFIBUS only
            /// </summary>
            HID_KonfigurationNurFRPROFIBUS = 1096,

            /// <summary>
            /// Help Id for module selection
            /// </summary>
            HID_Modulauswahl = 1097,

            /// <summary>
            /// Help Id for PROFIBUS status coding
            /// </summary>
            HID_PROFIBUSStatusKodierung = 1098,

            /// <summary>
            /// Help Id for standard data sets
            /// </summary>
            HID_StandardDatensTze = 1099,

            /// <summary>
            /// Help Id for functions of dravevio device
            /// </summary>
            HID_FunktionenEinesDRAVEVIOGerTeDTMs = 1100,

            /// <summary>
            /// Help Id for standard functions
            /// </summary>
            HID_StandardFunktionen = 1101,

            /// <summary>
            /// Help Id for additional functions
            /// </summary>
            HID_ErweiterteFunktionen = 1102,

            /// <summary>
            /// Help Id for single dtm functions
            /// </summary>
            HID_DTMEinzFunkVerh = 1103,

            /// <summary>
            /// Help Id for identification area
            /// </summary>
            HID_IdentifikationsBereich = 1104,

            /// <summary>
            /// Help Id for tool bar
            /// </summary>
            HID_SchaltflChenLeiste = 1105,

            /// <summary>
            /// Help Id for navigation
            /// </summary>
            HID_NavigationsBereich = 1106,

            /// <summary>
            /// Help Id for application area
            /// </summary>
            HID_AnwendungsBereich = 1107,

            /// <summary>
            /// Help Id for device and dtm parameters
            /// </summary>
            HID_GerTeAndDTMParameter = 1108,

            /// <summary>
            /// For Help Id for action area
            /// </summary>
            HID_FunktionsBereich = 1109,

            /// <summary>
            /// For Help Id for status area
            /// </summary>
            HID_StatusLeiste = 1110,

            /// <summary>
            /// For Help Id for connection state
            /// </summary>
            HID_VerbindungsStatus = 1111,

            /// <summary>
            /// For Help Id for data source
            /// </summary>
            HID_Datenquelle = 1112,

            /// <summary>
            /// For Help Id for user role
            /// </summary>
            HID_BenutzerRolle = 1113,

            /// <summary>
            /// For Help Id for Main operation view
            /// </summary>
            HID_DTMMainOperMoAnsiFunkVerh = 1114,

            /// <summary>
            /// For Help Id for Main operation Mo Tools bar
            /// </summary>
            HID_MainOperMoSchaChenLeis = 1115,

            /// <summary>
            /// For Help Id for Main operation/Mo Menu bar
            /// </summary>
            HID_MainOperationMoMenLeiste = 1116,

            /// <summary>
            /// For Help Id for Device data
            /// </summary>
            HID_GerTedaten = 1117,

            /// <summary>
            /// For Help Id for edit
            /// </summary>
            HID_Bearbeiten = 1118,

            /// <summary>
            /// For Help Id for view
            /// </summary>
            HID_Ansicht = 1119,

            /// <summary>
            /// For Help Id for device
            /// </summary>
            HID_GerT = 1120,

            /// <summary>
            /// For Help Id for extras
            /// </summary>
            HID_Extras = 1039,

            /// <summary>
            /// For Help Id for help
            /// </summary>
            HID_Hilfe = 1121,

            /// <summary>
            /// For Help Id for Main/optration Mo nav area
            /// </summary>
            HID_MainOperMoNaviBere = 1122,

            /// <summary>
            /// For Help Id for Main operation mo/ app area
            /// </summary>
            HID_MainOperMoApplBere = 1123,

            /// <summary>
            /// For Help Id for identify
            /// </summary>
            HID_Identifizierung = 1124,

            /// <summary>
            /// For Help Id for device-2
            /// </summary>
            HID_GerT2 = 1125,

            /// <summary>
            /// For Help Id for additional device revision
            /// </summary>
            HID_ErgNzendeGerTeRevisionen = 1126,

            /// <summary>
            /// For Help Id for measuring point
            /// </summary>
            HID_Messpunkt = 1127,

            /// <summary>
            /// For Help Id for parameterize
            /// </summary>
            HID_Parametrierung = 1128,

            /// <summary>
            /// For Help Id for transmitter connection
            /// </summary>
            HID_AnschlussDesMessumformers = 1129,

            /// <summary>
            /// For Help Id for bus connection
            /// </summary>
            HID_Busanschluss = 1130,

            /// <summary>
            /// For Help Id for RTD resistance sensors
            /// </summary>
            HID_RTDWiderstandssensoren = 1131,

            /// <summary>
            /// For Help Id for thermocouples and voltages
            /// </summary>
            HID_ThermoelementeSpannungen = 1132,

            /// <summary>
            /// For Help Id for RTD and thermocouple combinations
            /// </summary>
            HID_RTDThermoelementeKombinationen = 1133,

            /// <summary>
            /// For Help Id for sensor configuration
            /// </summary>
            HID_SensorKonfiguration = 1134,

            /// <summary>
            /// For Help Id for sensor 1/2
            /// </summary>
            HID_Sensor12 = 1054,

            /// <summary>
            /// For Help Id for drift monitoring
            /// </summary>
            HID_DriftBerwachung = 1135,

            /// <summary>
            /// For Help Id for parameter setup
            /// </summary>
            HID_ParameterSetup = 1056,

            /// <summary>
            /// For Help Id for measurement type
            /// </summary>
            HID_Messart = 1136,

            /// <summary>
            /// For Help Id for difference
            /// </summary>
            HID_Differenz = 1137,

            /// <summary>
            /// For Help Id for redundancy
            /// </summary>
            HID_Redundanz = 1138,

            /// <summary>
            /// For Help Id for current output
            /// </summary>
            HID_Stromausgang = 1139,

            /// <summary>
            /// For Help Id for measuring range of the PV
            /// </summary>
            HID_MessbereichDerPV = 1140,

            /// <summary>
            /// For Help Id for communication
            /// </summary>
            HID_Communication = 1062,

            /// <summary>
            /// For Help Id for HART variable assignment
            /// </summary>
            HID_HARTVariablenzuordnung = 1141,

            /// <summary>
            /// For Help Id for limit values
            /// </summary>
            HID_Grenzwerte = 1142,

            /// <summary>
            /// For Help Id for user specific characteristics
            /// </summary>
            HID_AnwenderspezifischeKennlinien = 1143,

            /// <summary>
            /// For Help Id for CvD coefficients
            /// </summary>
            HID_CvDKoeffizienten = 1144,

            /// <summary>
            /// For Help Id for free style characteristics
            /// </summary>
            HID_Freistilkennlinien = 1145,

            /// <summary>
            /// For Help Id for calibration
            /// </summary>
            HID_Kalibrierung = 1146,

            /// <summary>
            /// For Help Id for input trim
            /// </summary>
            HID_Eingangsabgleich = 1147,

            /// <summary>
            /// For Help Id for reset trim
            /// </summary>
            HID_ResetTrim = 1070,

            /// <summary>
            /// For Help Id for one point trim of sensor 1/2
            /// </summary>
            HID_EinpunktTrimSensor12 = 1148,

            /// <summary>
            /// For Help Id for two point trim of sensor 1/2
            /// </summary>
            HID_ZweipunktTrimSensor12 = 1149,

            /// <summary>
            /// For Help Id for output trim
            /// </summary>
            HID_Ausgangsabgleich = 1150,

            /// <summary>
            /// For Help Id for simulation
            /// </summary>
            HID_Simulation = 1074,

            /// <summary>
            /// For Help Id for current output-2
            /// </summary>
            HID_Stromausgang2 = 1151,

            /// <summary>
            /// For Help Id for diagnosis -2
            /// </summary>
            HID_Diagnose2 = 1152
        }

        /// <summary>
        /// This enumerator is used to identify dll help id.  
        /// </summary> 
        public enum HelpIdDefines
        {
            /// <summary>
            /// To avoid link errors
            /// </summary>
            BID_OLE_LINK13 = 1059,

            /// <summary>
            /// To avoid link errors
            /// </summary>
            BID_OLE_LINK12 = 1060,

            /// <summary>
            /// To avoid link errors
            /// </summary>
            BID_OLE_LINK11 = 1061,

            /// <summary>
            /// To avoid link errors
            /// </summary>
            BID_OLE_LINK6 = 1062,

            /// <summary>
            /// The help system help id
            /// </summary>
            HID_HelpSystem = 1001,

            /// <summary>
            /// The introduction help id
            /// </summary>
            HID_Introduction = 1002,

            /// <summary>
            /// The basic terms help id
            /// </summary>
            HID_BasicTerms = 1003,

            /// <summary>
            /// The fdt/dtm application  help id
            /// </summary>
            HID_FDTDTMApplicationsAndComponents = 1004,

            /// <summary>
            /// The driver connecion mode help id
            /// </summary>
            HID_ConnectionModes = 1005,

            /// <summary>
            /// The data source help id
            /// </summary>
            HID_DataSources = 1006,

            /// <summary>
            /// The upload anddownload help id
            /// </summary>
            HID_UploadsAndDownloads = 1007,

            /// <summary>
            /// The basic handling help id
            /// </summary>
            HID_BasicHandlings = 1011,

            /// <summary>
            /// The diagnosis help id
            /// </summary>
            HID_Diagnosis = 1012,

            /// <summary>
            /// The diagnosis and overview help id
            /// </summary>
            HID_DiagnosisOverview = 1013,

            /// <summary>
            /// The functions of DTM help id
            /// </summary>
            HID_FunctionsOfDRAVEVIODeviceDTMs = 1008,

            /// <summary>
            /// The standard functions help id
            /// </summary>
            HID_StandardFunctions = 1009,

            /// <summary>
            /// The additional functions help id
            /// </summary>
            HID_AdditionalFunctions = 1010,

            /// <summary>
            /// The single Dtm page functions help id
            /// </summary>
            HID_SingleDTMPagesFunctionsBehaviors = 1017,

            /// <summary>
            /// The identification area help id
            /// </summary>
            HID_IdentificationArea = 1018,

            /// <summary>
            /// The toolbar help id
            /// </summary>
            HID_Toolbar = 1019,

            /// <summary>
            /// The navigation area help id
            /// </summary>
            HID_NavigationArea = 1020,

            /// <summary>
            /// The application area help id
            /// </summary>
            HID_ApplicationArea = 1021,

            /// <summary>
            /// The device and DTM parameters help id
            /// </summary>
            HID_DeviceAndDTMParameters = 1022,

            /// <summary>
            /// The action parame help id
            /// </summary>
            HID_ActionArea = 1023,

            /// <summary>
            /// The status bar help id
            /// </summary>
            HID_StatusBar = 1024,

            /// <summary>
            /// The connection state help id
            /// </summary>
            HID_ConnectionStates = 1025,

            /// <summary>
            /// The data source help id
            /// </summary>
            HID_DataSource = 1026,

            /// <summary>
            /// The user role help id
            /// </summary>
            HID_UserRole = 1027,

            /// <summary>
            /// The DTM main operation view function behavior help id
            /// </summary>
            HID_DTMMainOperMoViewFuncBeha = 1028,

            /// <summary>
            /// the main operati log tool pmodule help id
            /// </summary>
            HID_MainOperationMoToolbar = 1029,

            /// <summary>
            /// The main operation module menu bar help id
            /// </summary>
            HID_MainOperationMoMenuBar = 1030,

            /// <summary>
            /// the device data help id
            /// </summary>
            HID_DeviceData = 1031,

            /// <summary>
            /// The edit help id
            /// </summary>
            HID_Edit = 1032,

            /// <summary>
            /// The view help id
            /// </summary>
            HID_View = 1033,

            /// <summary>
            /// The help id
            /// </summary>
            HID_Device = 1034,

            /// <summary>
            /// the extra help id
            /// </summary>
            HID_Extras = 1035,

            /// <summary>
            /// The help help id
            /// </summary>
            HID_Help = 1036,

            /// <summary>
            /// the main operation module navigation area help id
            /// </summary>
            HID_MainOperationMoNavigationArea = 1037,

            /// <summary>
            /// The manin operation module application area help id
            /// </summary>
            HID_MainOperationMoApplicationArea = 1038,

            /// <summary>
            /// the identity help id
            /// </summary>
            HID_Identify = 1039,

            /// <summary>
            /// The device forth help id
            /// </summary>
            HID_Device2 = 1040,

            /// <summary>
            /// The additional device revision help id
            /// </summary>
            HID_AdditionalDeviceRevision = 1041,

            /// <summary>
            /// The device data second help id
            /// </summary>
            HID_DeviceData2 = 1042,

            /// <summary>
            /// The sub device information help id
            /// </summary>
            HID_SubDeviceInformation = 1043,

            /// <summary>
            /// The master help id
            /// </summary>
            HID_Parameterize = 1044,

            /// <summary>
            /// The mode selection help id
            /// </summary>
            HID_ModeSelection = 1045,

            /// <summary>
            /// The network help id
            /// </summary>
            HID_Network = 1057,

            /// <summary>
            /// The network identification help id
            /// </summary>
            HID_NetworkIdentification = 1047,

            /// <summary>
            /// The join key help id
            /// </summary>
            HID_JoinKey = 1048,

            /// <summary>
            /// The join mode help id
            /// </summary>
            HID_JoinMode = 1049,

            /// <summary>
            /// The join status help id
            /// </summary>
            HID_JoinStatus = 1050,

            /// <summary>
            /// The communication help id
            /// </summary>
            HID_Communication = 1051,

            /// <summary>
            /// The burst configuration help id
            /// </summary>
            HID_BurstConfiguration = 1052,

            /// <summary>
            /// The easy set up help id
            /// </summary>
            HID_EasySetup = 1053,

            /// <summary>
            /// The selection help id
            /// </summary>
            HID_ModeSelection2 = 1054,

            /// <summary>
            /// The network setting help id
            /// </summary>
            HID_NetworkSetting = 1057,

            /// <summary>
            /// The diagonistic help id
            /// </summary>
            HID_Diagnosis2 = 1056,

            /// <summary>
            /// The network diagonosis help id
            /// </summary>
            HID_Diagnosis3 = 1057,

            /// <summary>
            /// The connection help id
            /// </summary>
            HID_WirelessHARTConnection = 1058,
        }
    }
}
