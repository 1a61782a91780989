namespace GARVAVIA.Src.Diagnosis
{
    /// <summary>
    /// Availability of the diagnosis tabs
    /// </summary>
    public enum Availability
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,  
        /// <summary>
        /// Overview & Simulation Tab
        /// </summary>
        OverviewSimln = 1,

        /// <summary>
        /// Overview Tab
        /// </summary>
        Overview = 2,
    }

    /// <summary>
    /// State of the Node 
    /// </summary>
    public enum DiagNodeState
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,  
        /// <summary>
        /// Node is Modified
        /// </summary>
        Modified = 1,

        /// <summary>
        /// Node is Not modified
        /// </summary>
        NotModified = 2
    }
}
