/*
 * Holds the connection, write-protection, label and sequence state for an always-on device view,
 * and starts named sequences on the device item set. The constructor prepares an en-US resource
 * server and empty queues, then publishes the instance through Helper. IView.Destroy undoes the
 * view registration and releases the start-always reference held by the FDT manager callback.
 * StartSequence refuses to run while disconnected, registers unknown sequences on demand, and
 * starts or forces the sequence through the item set. A failed start while a read/write is active
 * aborts the running sequence and, for the neighbor-count reads, rebuilds all five of their
 * registrations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using DRAVEVIO.DTM500.Library;

namespace GARVAVIA
{
    /// <summary>
    /// The StartAlwaysView class implements the IView interface
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        string _strSequenceName = string.Empty;
        string _strDtmVersion = string.Empty;
        /// <summary>
        /// Fixed to en-US rather than taken from the thread culture, matching the culture given to
        /// the resource server in the constructor.
        /// </summary>
        CultureInfo _objCurrentCulture = new CultureInfo("en-US");
        private const string StrComponentName = @"SYRIVIA HART StartAlways View";
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
        private const int IntGrouphandle = 4;
        DTGRecordManager _objRecordManager;
        DTGSequenceManager _objSequenceManager;        
        private DTGSVItems _objDtgItems;
        private IResourceServer _objResourseServer;
        DTGMenuManager _objMenuManager;        
        private int _intCountrycode;
        private IAppletItemManager _objAppletItemManager;
        IFDTManagerCallback _objFDTManagerCallback;
        /// <summary>
        /// Gates StartSequence: while false, no sequence is registered or started and the error
        /// code is returned at once.
        /// </summary>
        bool _blnIsConnected;       
        bool _blnDoAdjust;        
        bool _blnRecProtection;                
        long _lHighByte;
        long _lLowByte;
        long _lWord;
        double _dblOldSensorType;        
        private long _lRepeatCounter;           
        bool _blnQvSetForAllVars;
        bool _blnQvSetForSensor1Vars;
        SV4USER _userLevel;
        private bool _blnDisposed;
        DTGSequence _seqCurrentSequence;        
        IDlg _objDlg;
        /// <summary>
        /// Read by StartSequence to decide whether a failed start must abort the current sequence
        /// before returning.
        /// </summary>
        bool _blnReadWriteActive;
        double _dblSensorTypeTmp;                
        bool _blnPVchanged;
        bool _blnSVchanged;
        bool _blnTVchanged;
        bool _blnQVchanged;
        string _strPVlabel = string.Empty;
        string _strSVlabel = string.Empty;
        string _strTVlabel = string.Empty;
        string _strQVlabel = string.Empty;
        DRMProgress _objDRMProgress;

        // REC Handling
        DelayResponse objDelayResponse = new DelayResponse();
        DelayResponseReader _objDelayResponseRdr;
        /// <summary>
        /// Cleared by StartSequence at the beginning of every start attempt.
        /// </summary>
        private bool _toRunDrSeq;
        IExposed _objExposed;
        List<DTGRecord> objQueue;
        ISequence _seqDr;
        /// <summary>
        /// Created empty in the constructor, so it is never null once the view exists.
        /// </summary>
        Hashtable _hshDelayedReplyCounts;
        // REC Handling

        //IRecord Handling
        List<string> _recordname = new List<string>();
        /// <summary>
        /// Starts true and is set back to true by every StartSequence call, even one that fails on
        /// the connection check.
        /// </summary>
        private bool _blnShowDelayResponse = true;
        //IRecord Handling
        bool _blnCheckEmpty;
        bool _blnCommunicationActive;
        ItemListtype _enumType;
        bool _blnSeqRecRegistered;
        bool _blnInvalidSelection;
        string _delayResp1;
        bool _delayRespSuccess1;
        string _delayResp2;
        bool _delayRespSuccess2;
        List<string> objStrQueue;
        bool _blnDelayResponse;
        bool _blnWriteProtected;
        string _strLastBusyRespCmdName = string.Empty;
        bool _blnCommActive;
        bool _blnAdjustActive;
        private bool _blnAbortClick;
        private bool _blnIsClick;
        private bool _blnIsWirelessNtwkCommnFocus;
        bool _blnIsCmd769Responded;
        bool _blnIsCmd7801Responded;
        bool _blnIsCmd7802Responded;
        bool _blnIsCmd7803Responded;
        bool _blnIsCmd7804Responded;
        bool _blnIsCmd7805Responded;
        int _intRetryCount;
        #region IResource Members

        public event EventHandler<CultureArgs> OnCultureChanged;

        #endregion

        public event EventHandler<EventArgs> OnDoReload;

        public event EventHandler<EventArgs> OnTrimDone;

        public event EventHandler<EventArgs> OnSimlnOff;

        public event EventHandler<EventArgs> OnSimlnRead;

        public event EventHandler<EventArgs> OnDiagSimulate;

        public event EventHandler<EventArgs> OnReadSensor2;

        public event EventHandler<EventArgs> OnSupressPencilIcon;

        public event EventHandler<EventArgs> OnNeighborCount1Read;

        public event EventHandler<EventArgs> OnNeighborCount2Read;

        public event EventHandler<EventArgs> OnNeighborCount3Read;

        public event EventHandler<EventArgs> OnNeighborCount4Read;

        public event EventHandler<EventArgs> OnNeighborCount5Read;

        /// <summary>
        /// The constructor of StartAlwaysView class
        /// </summary>
        public AlwaysView()
        {
            // The item list type begins as Item_AoSampling until something else assigns it.
            _enumType = ItemListtype.Item_AoSampling;
            _objResourseServer = new ResourceServer();
            // The resource server gets the same en-US culture as _objCurrentCulture, so strings
            // and number formats agree from the start.
            _objResourseServer.SetCulture("en-US");            
            _hshDelayedReplyCounts = new Hashtable();
            objQueue = new List<DTGRecord>();
            objStrQueue = new List<string>();
            // Publishes this instance through Helper so other code can reach the view; each new
            // AlwaysView replaces the one published before it.
            Helper.GetAlwaysViewObject = this;
        }
        #region Implement the interface IView

        /// <summary>
        /// Unregisters the view and releases the start always view reference
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Destroy()
        {
            // _objAppletItemManager is not assigned in the constructor and is not null-checked
            // here, so it must be set before Destroy is called.
            _objAppletItemManager.fncUnRegisterView(this);           
            if (null != _objFDTManagerCallback)
            {
                // The callback is optional; when it was never assigned, Destroy only unregisters
                // the view.
                _objFDTManagerCallback.ReleaseStartAlwaysViewRef();
            }
            return new ViewResult();
        }

        /// <summary>
        /// An empty implementation for the Hide method of interface IView
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Hide()
        {
            // Hiding needs no cleanup, so an empty result is returned without touching any state.
            return new ViewResult();        
        }
        #endregion

        /// <summary>
        /// Gets the _DTGItems
        /// </summary>
        public DTGSVItems DTGItems
        {
            get
            {
                return this._objDtgItems;
            }
            set
            {
                this._objDtgItems = value;
            }
        }

        /// <summary>
        /// Gets the _userLevel
        /// </summary>
        public SV4USER UserLevel
        {
            get
            {
                return this._userLevel;
            }
        }
        #region IAlwaysView Members

        /// <summary>
        /// Function to Start a new sequence
        /// </summary>
        /// <param name="sIdentifier"></param>
        /// <returns></returns>
        bool IAlwaysView.StartSequenceInQueue(string sIdentifier)
        {
            // A fresh GUID string identifies each request, so two requests for the same sequence
            // identifier still carry different request ids.
            return this._objFDTManagerCallback.NormalSequenceRequest(Guid.NewGuid().ToString(), sIdentifier);
        }

        #endregion
        
        /// <summary>
        /// Gets the Device State variable
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return this._blnIsConnected;
            }            
        }
        /// <summary>
        /// To check whether primary value has changed
        /// </summary>
        public bool IsPVchanged
        {
            #region set
            // Write-only: the flag is stored for use by the view's own logic and has no getter.
            set
            {
                _blnPVchanged = value;
            }
            #endregion
        }
        /// <summary>
        /// Label of the PV
        /// </summary>
        /// <param name="label"></param>
        public void SetPVlabel(string label)
        {
            _strPVlabel = label;
        }

        public bool IsSVchanged
        {
            #region set
            set
            {
                _blnSVchanged = value;
            }
            #endregion
        }
        /// <summary>
        /// Label of the SV
        /// </summary>
        /// <param name="label"></param>
        public void SetSVlabel(string label)
        {
            _strSVlabel = label;
        }

        public bool IsTVchanged
        {
            #region set
            set
            {
                _blnTVchanged = value;
            }
            #endregion
        }
        /// <summary>
        /// Label of the TV
        /// </summary>
        /// <param name="label"></param>
        public void SetTVlabel(string label)
        {
            _strTVlabel = label;
        }

        public bool IsQVchanged
        {
            #region set
            set
            {
                _blnQVchanged = value;
            }
            #endregion
        }
        /// <summary>
        /// Function to set Communication Active
        /// </summary>
        public bool CommunicationActive
        {
            #region get
            get
            {
                return this._blnCommunicationActive;
            }
            #endregion
            #region set

            set
            {
                // Only a real change is pushed to the item set, so assigning true twice sends one
                // "&&private&&CommunicationActive" update, not two. _objDtgItems must already be
                // assigned when the value changes.
                if (this._blnCommunicationActive != value)
                {
                    this._blnCommunicationActive = value;
                    _objDtgItems.PutItemValue("&&private&&CommunicationActive", value);
                }
            }
            #endregion
        }
        /// <summary>
        /// Function to know whether sensor is write protected
        /// </summary>
        public bool IsWriteProtcted
        {
            #region get
            get
            {
                return this._blnWriteProtected;
            }
            #endregion
        }
        /// <summary>
        /// Function to set the QV label
        /// </summary>
        /// <param name="label"></param>
        public void SetQVlabel(string label)
        {
            _strQVlabel = label;
        }
        /// <summary>
        /// Starts the sequence normal way
        /// </summary>
        /// <param name="sequenceName">The seq name</param>
        /// <param name="force">To force start</param>
        public GeneralCodes StartSequence(string sequenceName, bool force)
        {
            // Stays the error code unless the start call returns something else, so the
            // disconnected path reports SV4_GC_ERROR.
            GeneralCodes retCode = GeneralCodes.SV4_GC_ERROR;
            _blnShowDelayResponse = true;
            _toRunDrSeq = false;                      
            if (!this._blnIsConnected)
            {
                DebugTrace.LogError(StrComponentName, "Can't Start Sequence : Device State is not connected");
                return retCode;
            }            
            // Sequences are registered lazily: an identifier the manager does not know yet is
            // registered with 0 and then looked up again before it is started.
            DTGSequence mySeq = _objSequenceManager.GetSequenceByIdentifier(sequenceName);
            if (null == mySeq)
            {
                _objSequenceManager.RegisterSequence(sequenceName, 0);
                mySeq = _objSequenceManager.GetSequenceByIdentifier(sequenceName);
            }                        
            // force picks ForceSequence over StartSequence. Whichever result comes back decides
            // success below.
            retCode = force ? _objDtgItems.ForceSequence(sequenceName) : _objDtgItems.StartSequence(sequenceName);

            if (retCode != GeneralCodes.SV4_GC_SUCCESS)
            { 
                // The log line records the read/write state next to the sequence name, because
                // that state decides whether recovery follows.
                _objExposed.GetUserActionLog().Log("Error in Starting Sequence ReadWriteSequenceState -" + _blnReadWriteActive + " for " +
                    "Sequence - " + sequenceName, "");
                if (_blnReadWriteActive)
                {
                    // Recovery happens only while a read/write is active; otherwise the failure is
                    // just logged and returned.
                    AbortSequence();

                    // The five neighbor-count reads are handled as a group: failing any one of
                    // them rebuilds the registrations for all five.
                    if (sequenceName == "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_1" ||
                        sequenceName == "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_2" ||
                        sequenceName == "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_3" ||
                        sequenceName == "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_4" ||
                        sequenceName == "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_5")
                    {
                        _objExposed.GetUserActionLog().Log("Error in Starting Sequence - Unregistering and Registering all Wireless Neighbor dteatils sequences", "");
                        // Every one of the five is unregistered before any is registered again.
                        // For example, a failed start of READ_NEIGHBORCOUNT_NETWORKSTRENGTH_3 also
                        // leaves sequences 1, 2, 4 and 5 freshly registered for the next attempt.
                        _objSequenceManager.UnRegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_1");
                        _objSequenceManager.UnRegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_2");
                        _objSequenceManager.UnRegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_3");
                        _objSequenceManager.UnRegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_4");
                        _objSequenceManager.UnRegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_5");
                        _objSequenceManager.RegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_1", 0);
                        _objSequenceManager.RegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_2", 0);
                        _objSequenceManager.RegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_3", 0);
                        _objSequenceManager.RegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_4", 0);
                        _objSequenceManager.RegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_5", 0);
                    }
                }
                DebugTrace.LogError(StrComponentName, "Error in Starting Sequence " + sequenceName);
                // The caller gets the exact code returned by the start or force call, not a
                // generic error.
                return retCode;
            }
            // Success is written through the same LogError trace used for the failures.
            DebugTrace.LogError(StrComponentName, "Sequence " + sequenceName + " started Successfully");
            // Only SV4_GC_SUCCESS reaches this point, because every other code has already been
            // returned above.
            return retCode;            
        }        
    }
}
