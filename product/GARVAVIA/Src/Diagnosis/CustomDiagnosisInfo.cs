/*
 * Event data pairing a Telerik tree node with an integer; both are set once in the constructor and
 * exposed read-only within the assembly.
 */
using System;
using Telerik.WinControls.UI;
namespace GARVAVIA.Src.Diagnosis
{
    sealed class CustomDiagnosisInfo : EventArgs
    {
        RadTreeNode objRadTreeNode;
        int intValue;

        internal RadTreeNode RadTreeNodeInfo
        {
            get
            {
                return objRadTreeNode;
            }
        }

        internal int Value
        {
            get
            {
                return intValue;
            }
        }

        /// <summary>
        /// The arguments are stored exactly as given, with no null check on the node and no range
        /// check on the value.
        /// </summary>
        internal CustomDiagnosisInfo(RadTreeNode radTreeNode, int value)
        {
            intValue = value;
            objRadTreeNode = radTreeNode;
        }
    }
}
