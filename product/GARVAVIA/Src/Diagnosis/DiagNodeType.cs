using System;

namespace GARVAVIA.Src.Diagnosis
{
    /// <summary>
    /// Type of the Node 
    /// </summary>
    public enum DiagNodeType
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,  
        /// <summary>
        /// Node is a message node
        /// </summary>
        MessageNode = 1,

        /// <summary>
        /// Node is an object node
        /// </summary>
        ObjectNode = 2
    }
}
