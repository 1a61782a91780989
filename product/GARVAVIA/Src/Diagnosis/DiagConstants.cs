using System;

namespace GARVAVIA.Src.Diagnosis
{
   public static class DiagConstants
    {
       #region String Constants
       /// <summary>
       /// OVERVIEW and CONFIGURATION are plain names, while the RES_ values are resource keys
       /// passed to a resource lookup.
       /// </summary>
       internal const string OVERVIEW = "Overview";
       internal const string CONFIGURATION = "Configuration";

       internal const string RES_DIAGNOSIS = "DTM_DIAGNOSIS";
       internal const string RES_OVERVIEW = "DTM_OVERVIEW";
       /// <summary>
       /// RES_OTHERS has the same value as DiagTreeConstants.RES_OTHERS, so both resolve to the
       /// same resource string.
       /// </summary>
       internal const string RES_OTHERS = "DTM_OTHERS";
       internal const string RES_CONFIGURATION = "DIAG_CONFIGURATION";
       internal const string RES_DIAGNOSISMONITORING = "DTM_DIAGNOSISMONITORING";
       internal const string RES_DIAGNOSISRECORDING = "DTM_DIAG_REC";
       internal const string RES_SEVERITY = "DTM_DIAG_SEVERITY";
       internal const string RES_SIMULATION = "SIMULATION";
       internal const string RES_CONDITION = "DTM_DIAG_COND";
       internal const string RES_POSSIBLECAUSE = "DTM_DIAG_POSS_CAUSE";
       internal const string RES_SUGGESTEDACTION = "DTM_DIAG_SUGG_ACT";
       internal const string RES_TIMESTAMP = "DTM_DIAG_TIMESTAMP";
       internal const string RES_GENERALSETTINGS = "DTM_DIAG_GEN_SETTINGS";
       internal const string RES_WIRELESSCONNECTION = "DTM_WIRELESSCONNECTION";

       /// <summary>
       /// The file name contains a space, so any path or command line built from it has to keep it
       /// as one argument.
       /// </summary>
       internal const string XMLFILENAME = "DRAVEVIO_TTX300-HART DiagnosisConfig.xml";
       internal const string FORWARD_SLASH = "/";

       #endregion
   }

    #region Enums
    #region ImageList_Icon_Index
    /// <summary>
    /// Values are icon positions in an image list rather than a severity order: Maintenance is 3
    /// but is declared after Test, which is 5, so comparing values does not rank the NE107 states.
    /// </summary>
    public enum ImageListIconIndex
    {
        /// <summary>
        /// Represent Icon : None
        /// </summary>
        NotModified = 0,
        /// <summary>
        /// Represent Icon : MODIFIED
        /// </summary>
        Modified = 1,
        /// <summary>
        /// Represent Icon : OK (NE107 - Status Icons)
        /// </summary>
        OK = 2,
        /// <summary>
        /// Represent Icon : Out of specification (NE107 - Status Icons)
        /// </summary>
        OutOfSpecs = 4,
        /// <summary>
        /// Represent Icon : Function check (NE107 - Status Icons)
        /// </summary>
        Test = 5,
        /// <summary>
        /// Represent Icon : Maintenance required (NE107 - Status Icons)
        /// </summary>
        Maintenance = 3,
        /// <summary>
        /// Represent Icon : Failure (NE107 - Status Icons)
        /// </summary>
        Fail = 6,
    }
    #endregion
    #endregion
}
