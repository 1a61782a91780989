/*
 * Holds values shared across screens in static properties: a current sequence name, an IAlwaysView
 * object, and an easy-setup GUI level that starts at -1. CultureArgs carries a country code with
 * an event. DelayResponseReader loads a retry count and a timeout from the value attributes of an
 * XML file once, at construction. WindowWrapper turns a raw window handle into an IWin32Window for
 * WinForms APIs.
 */
using System.Xml;
using System;
using System.Threading;

namespace GARVAVIA
{
    //Using this class to store values required in multiple screens or the values to be viewed when going to another screen.
    public static class Helper
    {
        #region Methods and Properties

        private static string _currentSequenceName = String.Empty;

        public static string CurrentSequenceName
        {
            get { return _currentSequenceName; }
            set { _currentSequenceName = value; }
        }

        private static IAlwaysView _getAlwaysViewObject = null;

        public static IAlwaysView GetAlwaysViewObject
        {
            get { return _getAlwaysViewObject; }
            set { _getAlwaysViewObject = value; }
        }

        static Helper()
        {
            //using static constructor to initialize the _getAlwaysViewObject with null.
            GetAlwaysViewObject = null;
        }

        /// <summary>
        /// Stays -1 until a level is assigned, and the setter takes any int without a range check.
        /// </summary>
        private static int _intCurrentEasySetupLevelGui = -1;
        public static int EasySetupCurrentLevelGui
        {
            get { return _intCurrentEasySetupLevelGui; }
            set { _intCurrentEasySetupLevelGui = value; }
        }

        #endregion
    }

    //To carry the country code of the selected culture.
    public class CultureArgs : EventArgs
    {
        #region Members

        private int intCountrycode;

        #endregion

        #region Constructor

        public CultureArgs(int countryCode)
        {
            intCountrycode = countryCode;
        }

        #endregion

        #region MethodsandProperties

        /// <summary>
        /// Returns the code passed to the constructor, which cannot be changed afterwards.
        /// </summary>
        public int CountryCode()
        {
            return intCountrycode;
        }

        #endregion
    }

    //To read the delay setting from an xml file
    public class DelayResponseReader
    {
        #region Members

        XmlDocument objXmlDocument;
        public int Retrycount;
        public int Timeout;

        #endregion

        #region Constructor

        /// <summary>
        /// A null or empty path returns early with no document loaded, so Retrycount and Timeout
        /// stay 0. Errors from Load, such as a missing file or malformed XML, are not caught here
        /// and reach the caller.
        /// </summary>
        public DelayResponseReader(string strFilePath)
        {
            if (string.IsNullOrEmpty(strFilePath))
                return;
            objXmlDocument = new XmlDocument();
            // With no resolver, external resources such as DTDs are not fetched while loading.
            objXmlDocument.XmlResolver = null;
            objXmlDocument.Load(strFilePath);
            LoadXML();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each value comes from the first element of that name anywhere in the document, so
        /// &lt;Timeout value="5000"/&gt; sets Timeout to 5000. A missing element leaves its field
        /// unchanged.
        /// </summary>
        void LoadXML()
        {
            try
            {
                XmlNode oNode = objXmlDocument.SelectSingleNode("//RetryCount");
                if (oNode != null && oNode.Attributes != null)
                {
                    // The value must fit in a short, and overflow or format errors are not caught.
                    // A RetryCount element without a value attribute throws
                    // NullReferenceException, which the catch below logs, and Timeout is then
                    // never read.
                    Retrycount = Convert.ToInt16(oNode.Attributes["value"].Value);
                }
                oNode = objXmlDocument.SelectSingleNode("//Timeout");
                if (oNode != null && oNode.Attributes != null)
                {
                    Timeout = Convert.ToInt32(oNode.Attributes["value"].Value);
                }
            }
            catch (XmlException xmlEx)
            {
                System.Diagnostics.Trace.WriteLine("DelayResponse-->" + xmlEx.Message + xmlEx.StackTrace);
            }
            catch (NullReferenceException nullRefEx)
            {
                System.Diagnostics.Trace.WriteLine("DelayResponse-->" + nullRefEx.Message + nullRefEx.StackTrace);
            }
        }

        #endregion
    }

    /// <summary>
    /// Lets a bare handle be passed wherever WinForms expects an IWin32Window.
    /// </summary>
    public class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        #region Members

        private IntPtr _hwnd;

        #endregion

        #region Constructor

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        #endregion

        #region Methods

        public IntPtr Handle
        {
            get
            {
                return _hwnd;
            }
        }

        #endregion
    }
}
