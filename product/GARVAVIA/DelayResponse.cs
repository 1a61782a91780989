namespace GARVAVIA
{
    /// <summary>
    /// Marks a delayed-response wait as done. The completion with results carries the last two
    /// delayed records and whether each of them succeeded.
    /// </summary>
    public class DelayResponse
    {
        private readonly object _objLock = new object();
        private bool _blnComplete;
        private string _strResponse1 = string.Empty;
        private bool _blnSuccess1;
        private string _strResponse2 = string.Empty;
        private bool _blnSuccess2;

        /// <summary>
        /// Marks the wait as done without record results.
        /// </summary>
        public void SetComplete()
        {
            SetComplete(string.Empty, false, string.Empty, false);
        }

        /// <summary>
        /// Marks the wait as done with the results of the two delayed records.
        /// </summary>
        public void SetComplete(string resp1, bool ok1, string resp2, bool ok2)
        {
            lock (_objLock)
            {
                _strResponse1 = resp1;
                _blnSuccess1 = ok1;
                _strResponse2 = resp2;
                _blnSuccess2 = ok2;
                _blnComplete = true;
            }
        }
    }
}
