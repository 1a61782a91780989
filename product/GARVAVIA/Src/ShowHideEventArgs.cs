using System;
using GARVAVIA.Src;

namespace GARVAVIA.Src
{
    /// <summary>
    /// Event Argument structure for show/hide Logic
    /// </summary>
    class ShowHideEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor and exposed read-only, so listeners cannot change the flag
        /// another listener sees.
        /// </summary>
        private bool blnShow;

        /// <summary>
        /// Structure to hold Button Visible state
        /// </summary>
        internal bool Show
        {
            get
            {
                return blnShow;
            }
        }

        /// <summary>
        /// True asks listeners to show the control, false to hide it.
        /// </summary>
        internal ShowHideEventArgs(bool show)
        {
            blnShow = show;
        }
    }
}
