/*
 * Defines two integer enumerations of help identifiers, one whose entries carry German topic
 * titles and one with English topic names. The file holds only names and numbers, with no logic.
 * The two enums number same-named topics differently, so a value taken from one cannot be read as
 * a member of the other. A few members in each are aliases that share another member's number.
 */
namespace GARVAVIA
{
        #region constants


    /// <summary>
    /// The main run goes from 1083 to 1152 in the order of the German titles. The BID entries sit
    /// at 1077–1081 and 1153, and a few HID entries use lower numbers outside the run. Apart from
    /// the explicit aliases, no two names share a number, so casting an int back yields one member.
    /// </summary>
    public enum HelpDefines_German
    {
        /// <summary>
        /// HelpIdDefine also has BID_OLE_LINK13, 12 and 11, but at 1082–1084. It has BID_OLE_LINK6
        /// where this enum has 8 and 7.
        /// </summary>
        BID_OLE_LINK13 = 1077,   				
		BID_OLE_LINK12 = 1078,   				
		BID_OLE_LINK11 = 1079,   				
		BID_OLE_LINK8 = 1080,   				
		BID_OLE_LINK7 = 1081,   				

        BID_Configuration = 1153,

        /// <summary>
        /// Zero is the default value of this enum, so an unassigned field of this type, or the
        /// result of a failed Enum.TryParse, reads as HID_None rather than a real topic.
        /// </summary>
        HID_None = 0,
		HID_EinfHrung = 1083,   	//Einführung
		HID_GrundlegendeBegriffe = 1084,   	//Grundlegende Begriffe
		HID_FDTDTMAnwendungenUndKomponenten = 1085,   	//FDT/DTM - Anwendungen und Komponenten
		HID_VerbindungsModi = 1086,   	//Verbindungsmodi
		HID_Datenquellen = 1087,   	//Datenquellen
		HID_UploadsUndDownloads = 1088,   	//Uploads und Downloads
		HID_GrundlegendeFunktionen = 1089,   	//Grundlegende Funktionen
		HID_BedienenGtBeobachten = 1090,   	//Bedienen > Beobachten
		HID_BedienenGtTrend = 1091,   	//Bedienen > Trend
        /// <summary>
        /// DTM_OBSERVE and DTM_TREND alias 1090 and 1091. Because they share numbers with the two
        /// Bedienen entries, ToString on either value may give either name.
        /// </summary>
        DTM_OBSERVE = HID_BedienenGtBeobachten,
        DTM_TREND = HID_BedienenGtTrend,
		HID_Diagnose = 1092,   	//Diagnose
		HID_DiagnoseBersicht = 1093,   	//Diagnose – Übersicht
		HID_DiagnoseBersichtSimulation = 1094,   	//Diagnose – Übersicht Simulation
		HID_DiagnoseKonfiguration = 1095,   	//Diagnose – Konfiguration
        HID_KonfigurationNurFRPROFIBUS = 1096,   	//Konfiguration - nur FR PROFIBUS
		HID_Modulauswahl = 1097,   	//Modulauswahl
		HID_PROFIBUSStatusKodierung = 1098,   	//PROFIBUS Status Kodierung
		HID_StandardDatensTze = 1099,   	//Standard Datensätze
		HID_FunktionenEinesABBGerTeDTMs = 1100,   	//Funktionen eines Geräte-DTMs
		HID_StandardFunktionen = 1101,   	//Standard-Funktionen
		HID_ErweiterteFunktionen = 1102,   	//Erweiterte Funktionen
		HID_DTMEinzFunkVerh = 1103,   	//DTM-Einzelseiten-Funktionsverhalten
		HID_IdentifikationsBereich = 1104,   	//Identifikationsbereich
		HID_SchaltflChenLeiste = 1105,   	//Schaltflächenleiste
		HID_NavigationsBereich = 1106,   	//Navigationsbereich
		HID_AnwendungsBereich = 1107,   	//Anwendungsbereich
		HID_GerTeAndDTMParameter = 1108,   	//Geräte- und DTM-Parameter
		HID_FunktionsBereich = 1109,   	//Funktionsbereich
		HID_StatusLeiste = 1110,   	//Statusleiste

        /// <summary>
        /// 1057 lies outside the main run and equals HelpIdDefine.HID_NetworkSettings. It is the
        /// only same-named pair across the two enums whose numbers match.
        /// </summary>
        HID_NetworkSettings = 1057, //Netzwerkparameter - Wireless HART

        HID_VerbindungsStatus = 1111,   	//Verbindungsstatus
		HID_Datenquelle = 1112,   	//Datenquelle
		HID_BenutzerRolle = 1113,   	//Benutzerrolle
		HID_DTMMainOperMoAnsiFunkVerh = 1114,   	//DTM-Main-Operation-Modus-Ansichts-Funktionsverhalten
		HID_MainOperMoSchaChenLeis = 1115,   	//Main-Operation-Modus-Schaltflächenleiste
		HID_MainOperationMoMenLeiste = 1116,   	//Main-Operation-Modus-Menüleiste
		HID_GerTedaten = 1117,   	//Gerätedaten
		HID_Bearbeiten = 1118,   	//Bearbeiten
		HID_Ansicht = 1119,   	//Ansicht
		HID_GerT = 1120,   	//Gerät

        /// <summary>
        /// 1039 lies below the main run. In HelpIdDefine, HID_Extras is 1035 and 1039 belongs to
        /// HID_DeviceInformation, so equal names do not give equal numbers.
        /// </summary>
        HID_Extras = 1039,           //Extras
        
        HID_Hilfe = 1121,   	//Hilfe
		HID_MainOperMoNaviBere = 1122,   	//Main-Operation-Modus-Navigationsbereich
		HID_MainOperMoApplBere = 1123,   	//Main-Operation-Modus-Anwendungsbereich
		HID_Identifizierung = 1124,   	//Identifizierung
		HID_GerT2 = 1125,   	//Gerät

        HID_ErgNzendeGerTeRevisionen = 1126,   	//Ergänzende Geräte-Revisionen
		HID_Messpunkt = 1127,   	//Messpunkt
		HID_Parametrierung = 1128,   	//Parametrierung
		HID_AnschlussDesMessumformers = 1129,   	//Anschluss des Messumformers
		HID_Busanschluss = 1130,   	//Busanschluss
		HID_RTDWiderstandssensoren = 1131,   	//RTD-Widerstandssensoren
		HID_ThermoelementeSpannungen = 1132,   	//Thermoelemente/Spannungen
		HID_RTDThermoelementeKombinationen = 1133,   	//RTD/Thermoelemente/Kombinationen
		HID_SensorKonfiguration = 1134,   	//Sensorkonfiguration
		/// <summary>
		/// Like the entries at 1056, 1062, 1070 and 1074 further down, this member takes a number
		/// below 1077 instead of the next one in the run. The run resumes at 1135 on the following
		/// entry.
		/// </summary>
		HID_Sensor12 = 1054,           //Sensor 1&2
		        
        HID_DriftBerwachung = 1135,   	//Drift-Berwachung
		HID_ParameterSetup = 1056,           //Parametrierung - TDC3000
		HID_Messart = 1136,   	//Messart
		HID_Differenz = 1137,   	//Differenz
		HID_Redundanz = 1138,   	//Redundanz
		HID_Stromausgang = 1139,   	//Stromausgang
		HID_MessbereichDerPV = 1140,   	//Messbereich der PV
		
        HID_Communication = 1062,           //Kommunikation

        HID_HARTVariablenzuordnung = 1141,   	//HART-Variablenzuordnung
		HID_Grenzwerte = 1142,   	//Grenzwerte
		HID_AnwenderspezifischeKennlinien = 1143,   	//Anwenderspezifische Kennlinien
		
        HID_CvDKoeffizienten = 1144,           //C,V,D,Koeffizienten
        
        HID_Freistilkennlinien = 1145,   	//Freistil-Kennlinien
		
        HID_Kalibrierung = 1146,   	//Kalibrierung
        /// <summary>
        /// IDH_X300Calibration aliases HID_Kalibrierung at 1146. HelpIdDefine has a member of the
        /// same name that equals 1060 there.
        /// </summary>
        IDH_X300Calibration = HID_Kalibrierung,
		HID_Eingangsabgleich = 1147,   	//Eingangsabgleich
		
        HID_ResetTrim = 1070,       //Sensor 1&2 - Trim zurücksetzen

        HID_EinpunktTrimSensor12 = 1148,   	//Einpunkt-Trim    Sensor 1 & 2
		HID_ZweipunktTrimSensor12 = 1149,   	//Zweipunkt-Trim   Sensor 1 & 2
		HID_Ausgangsabgleich = 1150,   	//Ausgangsabgleich
		
        HID_Simulation = 1074,           //Simulation

        HID_Stromausgang2 = 1151,   	//Stromausgang
		/// <summary>
		/// The last member has no trailing comma, so appending a member needs one added here. 1153
		/// is already taken by BID_Configuration.
		/// </summary>
		HID_Diagnose2 = 1152   	//Diagnose
    }

    #endregion

    #region DTM The help identifier for Help Files.
    /// <summary>
    /// Topics are numbered one apart from 1001 (HID_Introduction) to 1081 (HID_PhysDeviIdenSqua).
    /// The BID entries follow at 1082–1085, so no value repeats except the three aliases.
    /// </summary>
    public enum HelpIdDefine
    {
        BID_OLE_LINK13 = 1082,
        BID_OLE_LINK12 = 1083,
        BID_OLE_LINK11 = 1084,
        BID_OLE_LINK6 = 1085,

        HID_Introduction = 1001,
        HID_BasicTerms = 1002,
        HID_FDTDTMApplicationsAndComponents = 1003,
        HID_ConnectionModes = 1004,
        HID_DataSources = 1005,
        HID_UploadsAndDownloads = 1006,
        HID_BasicHandlings = 1007,
        HID_ProcessVariablesGtObserve = 1008,
        HID_ProcessVariablesGtTrend = 1009,
        /// <summary>
        /// These aliases share 1008 and 1009 with the two process-variable entries, so ToString may
        /// return either name.
        /// </summary>
        DTM_OBSERVE = HID_ProcessVariablesGtObserve,
        DTM_TREND = HID_ProcessVariablesGtTrend,
        HID_Diagnostics = 1010,
        HID_DiagnosticsOverview = 1011,
        HID_DiagnosticsOverviewSimulation = 1012,
        HID_StandardDatasets = 1013,
        HID_FunctionsOfABBDeviceDTMs = 1014,
        HID_StandardFunctions = 1015,
        HID_AdditionalFunctions = 1016,
        HID_SingDTMPageFuncBeha = 1017,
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
        HID_DeviceInformation = 1039,
        HID_Device2 = 1040,
        HID_AdditionalDeviceRevisions = 1041,
        HID_MeasurementPoint = 1042,
        HID_AdditionalInformation = 1043,
        HID_DetailedSetup = 1044,
        HID_Connection = 1045,
        HID_SensorConfiguration = 1046,
        HID_Sensor12 = 1047,
        HID_ParameterSetup = 1048,
        HID_TypeOfMeasurement = 1049,
        HID_Difference = 1050,
        HID_Redundancy = 1051,
        HID_Communication = 1052,
        HID_HARTVariableAssignment = 1053,
        HID_ConfiguringCharacteristicCurves = 1054,
        HID_CvDCoefficients = 1055,
        HID_FreestyleCharacteristics = 1056,
        HID_NetworkSettings = 1057,
        HID_WirelessSettings = 1058,
        HID_BurstConfiguration = 1059,
        HID_Calibration = 1060,
        /// <summary>
        /// Alias of HID_Calibration, so both names carry 1060.
        /// </summary>
        IDH_X300Calibration = HID_Calibration,
        HID_InputTrim = 1061,
        HID_ResetTrim = 1062,
        HID_SinglePointTrimOfSensors1And2 = 1063,
        HID_TwoPointTrimOfSensors1And2 = 1064,
        HID_Diagnostics2 = 1065,
        HID_DiagnosticsMonitoring = 1066,
        HID_ElectronicsErrors = 1067,
        HID_SensorActuators = 1068,
        HID_InstallationStartUpErrors = 1069,
        HID_ProcessErrors = 1070,
        HID_OperatingConditionErrors = 1071,
        HID_WirelessCommunication = 1072, 
        HID_WirelessHARTConnection = 1073,
        HID_Extras2 = 1074, 
        HID_Resets = 1075,
        HID_ResetDevice = 1076,
        HID_ResetConfigurationChanged = 1077,
        HID_ResetBatteryCounter = 1078,
        HID_SoftWriteProtection = 1079,
        HID_ResponsePreamble = 1080,
        /// <summary>
        /// This is the highest HID value. A topic appended after it as 1082 would share its number
        /// with BID_OLE_LINK13 unless the BID entries are renumbered.
        /// </summary>
        HID_PhysDeviIdenSqua = 1081
    }
    #endregion
}
