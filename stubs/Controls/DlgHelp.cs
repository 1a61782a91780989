// Stand-in for the framework's help dialog (DlgHelp), written from its callers: ShowHelp shows
// nothing; it records the call (owner, country code, help file and the owner's context help id)
// in LastCall, where tests can read it.
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class HelpCall
    {
        public Control Owner { get; internal set; }
        public int CountryCode { get; internal set; }
        public string HelpFile { get; internal set; }
        /// <summary>The owner's IContextHelp.ContextHelpID; null when the owner has none.</summary>
        public int? ContextHelpId { get; internal set; }
    }

    public sealed class DlgHelp : IDlgHelp
    {
        /// <summary>The last help asked for, by any instance; null before the first.</summary>
        public static HelpCall LastCall { get; set; }

        public void ShowHelp(Control owner, int countryCode, string helpFile)
        {
            var contextHelp = owner as IContextHelp;
            LastCall = new HelpCall
            {
                Owner = owner,
                CountryCode = countryCode,
                HelpFile = helpFile,
                ContextHelpId = contextHelp != null ? contextHelp.ContextHelpID : (int?)null
            };
        }
    }
}
