using System.Drawing;

namespace GARVAVIA.Properties
{
    /// <summary>
    /// The images the views show from the DTM's own resources. The art is missing, so each is a
    /// blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap CommunicationInProgress
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap about
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
