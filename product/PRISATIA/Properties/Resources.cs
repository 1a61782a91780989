using System.Drawing;

namespace PRISATIA.Properties
{
    /// <summary>
    /// The images of the network settings the pages name. Their art is missing: each is a blank
    /// placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>The join key picture beside the join key warning.</summary>
        internal static Bitmap key
        {
            get { return new Bitmap(48, 48); }
        }
    }
}
