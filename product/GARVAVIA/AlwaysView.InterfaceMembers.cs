/*
 * Implements the view-side interface members of AlwaysView. A single-data-access callback checks
 * each dataset item by its exact parameter name, collects failures into a fresh status array, and
 * sets the item list type from the access direction. Resource lookups route through
 * _objResourseServer, with fallbacks between its string and file sources; requests for the trend
 * labels can be swapped for custom labels first. Dispose tears down record and sequence
 * subscriptions and the applet-item and callback registrations before it drops those references,
 * so the unregistering steps must run first. Private helpers copy and trim strings between applet
 * items, scale values by 3.125e-05, and read floats by item handle.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
#pragma warning disable 1591

namespace GARVAVIA
{
    /// <summary>
    /// AlwaysView class implements the IView, IDTMStartAlwaysCallback, IAlwaysView and IResource interfaces.
    /// </summary>
    public sealed partial class AlwaysView : DRAVEVIO.DTM500.Library.IView,DRAVEVIO.DTM500.Library.IDTMStartAlwaysCallback ,IAlwaysView ,DRAVEVIO.DTM500.Library.IResource ,IDisposable
    {
        #region define Variables
        public delegate void DelTimeoutFunc();
        #endregion


         /// <summary>
        /// ALways View call back function for single data acsss.
        /// Checks the validity of each dataset item based on its parameter name
        /// and sets the item list type for the operation type (Read/Write).
        /// </summary>
        bool DRAVEVIO.DTM500.Library.IDTMStartAlwaysCallback.
            VerifyDatasetandUpdateforSingleDataAccess(ref DRAVEVIO.DTM500.Library.DatasetItem[] dataset,
                                                    ref DRAVEVIO.DTM500.Library.StatusInformation[] statusInfo,
                                                    SingleDataAccessType type)
        {
            // With no item list, the method reports success at once. statusInfo keeps the caller's
            // array, and _enumType is not touched, because both are set further down.
            if (_objDtgItems == null)
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError(StrComponentName,"dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                return true;
            }
            bool blnResult = true;
            bool blnvalue;
            int counter = 0;     
            // The caller's array is replaced with a new 114-slot array. counter is passed to each
            // check as the next slot and advances only when a check fails, so it also counts
            // failures.
            statusInfo = new StatusInformation[114];
            string strTableVlue;
            string strTablePercentage;
            int i;
            int j ;
            // Each item is matched by its exact Parameter name. Names outside the list are skipped
            // and do not affect the result. Example: SENSORTYPE1 passes, so counter stays 0;
            // PRIMARY_DAMP fails at slot 0, so counter becomes 1; MFR_ID fails at slot 1, so
            // counter becomes 2. The method returns false.
            foreach (DatasetItem objDatasetItem in dataset)
            {
                     if (objDatasetItem.Parameter == "SENSORTYPE1")
                    {
                        // The DataTypeId argument tells the check which type the parameter is
                        // expected to have. Enumeration-style settings in this chain use SByte,
                        // and limits, ranges and damping use Float.
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "SENSORTYPE1", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }                   
                     else if (objDatasetItem.Parameter == "WIRE_NUMBER1")
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "WIRE_NUMBER1", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                     else if (objDatasetItem.Parameter == "MEASTYPE_CJMODE1")
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "MEASTYPE_CJMODE1", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                    else if (objDatasetItem.Parameter == "SENSORTYPE2")
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "SENSORTYPE2", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                    else if (objDatasetItem.Parameter == "WIRE_NUMBER2")
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "WIRE_NUMBER2", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                    else if (objDatasetItem.Parameter == "MEASTYPE_CJMODE2")
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "MEASTYPE_CJMODE2", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                    else if (objDatasetItem.Parameter == "Drift_limit_2")
                    {
                        // Float parameters go through the same check; only the type passed differs
                        // from the SByte branches.
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, "Drift_limit_2", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                    else if (objDatasetItem.Parameter == "DriftTimeLimit")
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, "DriftTimeLimit", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                     else if (objDatasetItem.Parameter == "CFG_PV_SELECT")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "CFG_PV_SELECT", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "PRIMARY_UNITS")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "PRIMARY_UNITS", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "PRIMARY_DAMP")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, "PRIMARY_DAMP", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "AO_REACTION")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "AO_REACTION", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "PRIMARY_RANGE_LOW")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, "PRIMARY_RANGE_LOW", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "PRIMARY_RANGE_HIGH")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, "PRIMARY_RANGE_HIGH", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "PRIMARY_ALARM_LOW_LIMIT")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, "PRIMARY_ALARM_LOW_LIMIT", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "PRIMARY_ALARM_HIGH_LIMIT")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, "PRIMARY_ALARM_HIGH_LIMIT", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "PRIMARY_WARNING_LOW_LIMIT")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, "PRIMARY_WARNING_LOW_LIMIT", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "PRIMARY_WARNING_HIGH_LIMIT")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, "PRIMARY_WARNING_HIGH_LIMIT", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "CFG_SV_SELECT")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "CFG_SV_SELECT", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "CFG_QV_SELECT")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "CFG_QV_SELECT", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }                     
                     else if (objDatasetItem.Parameter == "CFG_TV_SELECT")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "CFG_TV_SELECT", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "INPUT_ENG_UNIT_SENSOR1")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "INPUT_ENG_UNIT_SENSOR1", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter == "OUTPUT_ENG_UNIT_SENSOR1")
                     {
                         blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "OUTPUT_ENG_UNIT_SENSOR1", counter, ref statusInfo);
                         if (blnvalue == false)
                         {
                             blnResult = false;
                             counter++;
                         }
                     }
                     else if (objDatasetItem.Parameter.Contains("FIXPOINT_TABLE"))
                     {
                         // Fix-point names are matched by building every candidate for tables 0 to
                         // 4 and values 0 to 31, in both _x and _y forms. Example:
                         // FIXPOINT_TABLE2_VALUE7_y matches at i=2, j=7 in the second branch. A
                         // name that contains FIXPOINT_TABLE but falls outside these ranges
                         // matches nothing and is skipped.
                         for (i = 0; i <= 4; i++)
                         {
                             for (j = 0; j <= 31; j++)
                             {
                                 // Names are compared with ==, so FIXPOINT_TABLE1_VALUE1_x never
                                 // matches FIXPOINT_TABLE1_VALUE10_x.
                                 strTableVlue = "FIXPOINT_TABLE" + i + "_VALUE" + j + "_x";
                                 strTablePercentage = "FIXPOINT_TABLE" + i + "_VALUE" + j + "_y";
                                 if (objDatasetItem.Parameter == strTableVlue)
                                 {
                                     blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, strTableVlue, counter, ref statusInfo);
                                     if (blnvalue == false)
                                     {
                                         blnResult = false;
                                         counter++;
                                     }
                                     // break leaves only the j loop. The i loop runs on, but no
                                     // later table number can produce the same name.
                                     break;
                                 }
                                 else if (objDatasetItem.Parameter == strTablePercentage)
                                 {
                                     blnvalue = SingleDataAccessCheckValidity(DataTypeId.Float, strTablePercentage, counter, ref statusInfo);
                                     if (blnvalue == false)
                                     {
                                         blnResult = false;
                                         counter++;
                                     }
                                     break;
                                 }
                             }

                         }
                     }
                     else if (objDatasetItem.Parameter == "MFR_ID")
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "MFR_ID", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                    else if (objDatasetItem.Parameter == "MFR_DEVICE_TYPE" )
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "MFR_DEVICE_TYPE", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                    else if (objDatasetItem.Parameter == "DEVICE_PROFILE_CODE" )
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "DEVICE_PROFILE_CODE", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                    else if (objDatasetItem.Parameter == "DEVICE_ID")
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "DEVICE_ID", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
                    else if (objDatasetItem.Parameter == "FINAL_ASSEMBLY_NUMBER")
                    {
                        blnvalue = SingleDataAccessCheckValidity(DataTypeId.SByte, "FINAL_ASSEMBLY_NUMBER", counter, ref statusInfo);
                        if (blnvalue == false)
                        {
                            blnResult = false;
                            counter++;
                        }
                    }
            }
            // The list type is set after validation, whatever the result. Reads select the mapped
            // list and writes the unmapped list. Any other access type leaves _enumType as it was.
            if (type== SingleDataAccessType.ReadFromDeviceDTM ||type== SingleDataAccessType.ReadFromDevice)
            {
                _enumType = ItemListtype.ParameterListMap;
            }
            else if (type == SingleDataAccessType.WriteToDeviceDTM || type == SingleDataAccessType.WriteToDevice)
            {
                _enumType = ItemListtype.ParameterListUnMap;
            }
            // The outcome is always logged through LogError, on success as well as failure.
            DRAVEVIO.DTM500.Library.DebugTrace.LogError(StrComponentName, "Finished VerifyDatasetandUpdateforSingleDataAccessResult--" + blnResult);
            return blnResult;

        }


        #region IAlwaysView Members

        /// <summary>
        /// Looks in two places. The file lookup, after any trend-label substitution, comes first.
        /// If it gives back the name itself, the resource server's GetString is tried. A null from
        /// either path returns the name unchanged, so enum text still shows something.
        /// </summary>
        string IAlwaysView.LoadResString(string strResourceName)
        {
            //Load the strings by unsing the string indices
            string strReturnString = LoadResString(strResourceName);
            if (strReturnString != null)
            {
                if(strReturnString.Equals(strResourceName))
                {
                    strReturnString =_objResourseServer.GetString(strResourceName);
                }
            }
            //ENUM explanations must be displayed if String for index cannot be loaded.
            //Just return the pass string index as string.
            if (strReturnString == null)
            {
                return strResourceName;
            }
            return strReturnString;
        }

        #endregion

        #region IMenuView Members

        

        /// <summary>
        /// Menus are held by the menu manager; this only forwards the identifier.
        /// </summary>
        public DTGMenu GetMenu(string menuIdentifier)
        {
            return _objMenuManager.GetMenu(menuIdentifier);
        }

        /// <summary>
        /// Returns an untyped object from the resource files under Constants.ResourceNameSpace.
        /// GetIconFromResource casts it to Icon.
        /// </summary>
        public object LoadResIcon(string resourceId)
        {
            return _objResourseServer.GetIconFromFile(resourceId,Constants.ResourceNameSpace);
        }

        /// <summary>
        /// Returns an untyped object from the resource files; GetImageFromResource casts it to
        /// Image.
        /// </summary>
        public object LoadResImage(string resourceId)
        {
            return _objResourseServer.GetImageFromFile(resourceId, Constants.ResourceNameSpace);
        }

        /// <summary>
        /// When a PV, SV, TV or QV label has changed, its DTM_TREND_* key is replaced by the stored
        /// custom label before the file lookup. Example: with _blnPVchanged set, DTM_TREND_PV looks
        /// up _strPVlabel instead. Each check is independent, and keys other than these four pass
        /// through untouched.
        /// </summary>
        public string LoadResString(string strResourceName)
        {
            //Sync the label custom trend for HART
            if(_blnPVchanged && strResourceName == "DTM_TREND_PV")
            {
                strResourceName =_strPVlabel;
            }
            if(_blnSVchanged && strResourceName == "DTM_TREND_SV")
            {  
                strResourceName = _strSVlabel;
            } 
            if(_blnTVchanged && strResourceName == "DTM_TREND_TV")
            {
                strResourceName = _strTVlabel;   
            }
            if(_blnQVchanged && strResourceName == "DTM_TREND_QV")
            {
                strResourceName = _strQVlabel; 
            }
            return _objResourseServer.GetStringFromFile(strResourceName,Constants.ResourceNameSpace);
        }

        /// <summary>
        /// Read-only; exposes the stored country code with no lookup.
        /// </summary>
        public int GetCountryCode
        {
            get
            {
                return _intCountrycode;
            }
        }

        #endregion

        #region IDTMView Members

        public bool IsCommunicationSet()
        {
            double dblConnectState =System.Convert.ToDouble(_objDtgItems.GetItemCurrentValue
                ("&&Menu_State&&Connect"),_objCurrentCulture.NumberFormat);
            const int OPCMODE_ONLINE =2;
            return (((int)(dblConnectState) & OPCMODE_ONLINE) != 0) ? true : false;
        }

        /// <summary>
        /// This property and the command-response flags below are plain pass-throughs to their
        /// backing fields, with no checks or side effects on get or set.
        /// </summary>
        bool IAlwaysView.IsClick
        {
            get
            {
                return _blnIsClick;
            }
            set
            {
                _blnIsClick = value;
            }
        }
        /// <summary>
        /// Stores whether a sequence read or write is running; the value is kept exactly as set.
        /// </summary>
        bool IAlwaysView.IsSequenceReadWriteActive 
        {
            get
            {
                return _blnReadWriteActive;
            }
            set
            {
                _blnReadWriteActive = value;  
            }
        }
        /// <summary>
        /// Plain pass-through for the wireless network communication focus flag.
        /// </summary>
        bool IAlwaysView.IsWirelessNtwkCommnFocus 
        {
            get
            {
                return _blnIsWirelessNtwkCommnFocus;
            }
            set
            {
                _blnIsWirelessNtwkCommnFocus = value;  
            }
        }
        /// <summary>
        /// The Cmd769 and Cmd7801 to Cmd7805 response flags each have their own field, so setting
        /// one leaves the others unchanged.
        /// </summary>
        bool IAlwaysView.IsCmd769Responded
        {
            get
            {
                return _blnIsCmd769Responded;
            }
            set
            {
                _blnIsCmd769Responded = value;
            }
        }

        bool IAlwaysView.IsCmd7801Responded
        {
            get
            {
                return _blnIsCmd7801Responded;
            }
            set
            {
                _blnIsCmd7801Responded = value;
            }
        }

        bool IAlwaysView.IsCmd7802Responded
        {
            get
            {
                return _blnIsCmd7802Responded;
            }
            set
            {
                _blnIsCmd7802Responded = value;
            }
        }

        bool IAlwaysView.IsCmd7803Responded
        {
            get
            {
                return _blnIsCmd7803Responded;
            }
            set
            {
                _blnIsCmd7803Responded = value;
            }
        }

        bool IAlwaysView.IsCmd7804Responded
        {
            get
            {
                return _blnIsCmd7804Responded;
            }
            set
            {
                _blnIsCmd7804Responded = value;
            }
        }

        bool IAlwaysView.IsCmd7805Responded
        {
            get
            {
                return _blnIsCmd7805Responded;
            }
            set
            {
                _blnIsCmd7805Responded = value;
            }
        }
        
        #endregion

        #region IResource Members

        /// <summary>
        /// The resource server's icon cache is tried first. Only on null does it fall back to
        /// loading from the resource files.
        /// </summary>
        System.Drawing.Icon IResource.GetIconFromResource(string resourceId)
        {
            System.Drawing.Icon objIcon = _objResourseServer.GetIcon(resourceId);
            if(objIcon == null)
            {
                objIcon = (System.Drawing.Icon)LoadResIcon(resourceId);
            }
            return objIcon;
        }

        /// <summary>
        /// Goes straight to the file loader and casts the result to Image, with no cached lookup
        /// first.
        /// </summary>
        System.Drawing.Image IResource.GetImageFromResource(string resourceId)
        {
            return (System.Drawing.Image)LoadResImage(resourceId);
        }

        /// <summary>
        /// Here the order is the reverse of IAlwaysView.LoadResString. The resource server is asked
        /// first, and the file lookup with trend-label substitution is used only when the server
        /// returns the key itself.
        /// </summary>
        string IResource.GetTextFromResource(string resourceId)
        {
            string strValue = _objResourseServer.GetString(resourceId);
            if (strValue == resourceId)
            {
                strValue = LoadResString(resourceId);
            }
            return strValue;
        }

        /// <summary>
        /// Set-only; the value goes into _blnRecProtection.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                _blnRecProtection = value;
            }
        }

        void IResource.PerformAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
            
        }
     
        void IResource.UpdateParameterDataState(string objectName, DRAVEVIO.DTM500.Library.DataState parameterState)
        {

        }
        public void IsLaunchedFromEasySetUp()
        {
          
        }
        void IResource.NextClickedinEasySetup(ref int nextControlIndex,ref bool isLastControl,ref bool isError)
        {

        }       
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Cleanup is delegated to DisposeObjects. Finalization is then suppressed, because
        /// everything has been released already.
        /// </summary>
        public void Dispose()
        {
            DisposeObjects();
            GC.SuppressFinalize(this);
        }

        #endregion

        #region UnRegister

        /// <summary>
        /// UnRegister all the registered Sequences 
        /// </summary>
        void UnRegisterSequenceEvents()
        {
            // A null list means nothing is registered, which is logged, and no handler is removed.
            List<DTGSequence> objRegisteredSequences = _objSequenceManager.FetchAllRegisteredSequences();
            if (objRegisteredSequences == null)
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("SequenceManager", "No Sequence is Registered");
                return;
            }
            foreach (DTGSequence objDTGSequence in objRegisteredSequences)
            {
                // Removing the handler through a newly built delegate works because delegates
                // compare equal when their target and method match.
                objDTGSequence.SequenceStateChanged -= new EventHandler<SequenceStateEventArgs>(SeqSequenceStateChanged);
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Dispose the objects.
        /// </summary>
        void DisposeObjects()
        {
            // The _blnDisposed guard makes a second Dispose call do nothing.
            if (!_blnDisposed)
            {
                // Event handlers are removed first, because UnRegisterSequenceEvents reads
                // _objSequenceManager, which is set to null further down.
                UnRegisterRecordEvents();
                UnRegisterSequenceEvents();

                if (_objAppletItemManager != null)
                {
                    // The view is unregistered from the applet item manager before that reference
                    // is dropped.
                    _objAppletItemManager.fncUnRegisterView(this);
                    
                }
                if (_objFDTManagerCallback != null)
                {
                    // The callback owner is told to release its reference to this view before
                    // _objFDTManagerCallback is set to null.
                    _objFDTManagerCallback.ReleaseStartAlwaysViewRef();
                }

                // Managers are dropped only after every step that uses them has run.
                _objResourseServer = null;
                _objRecordManager = null;
                _objSequenceManager = null;
                
     
                _objMenuManager = null;
                _objFDTManagerCallback = null;
                _objAppletItemManager = null;
                // The dialog and the item list are released last, and then the object is marked
                // disposed.
                _objDlg.CleanUp();
                _objDtgItems.Dispose();
                _blnDisposed = true;
            }
        }
        #endregion

        #region General Private functions

        /// <summary>
        /// Copies the text of fromItem into toItem when the two differ after stripping ASCII zeros and
        /// trimming. If bSync is set, the text is first cut to 8 characters for a tag (bTag) or 16
        /// otherwise, and converted to upper case. Null-reference and index errors are logged and
        /// swallowed, so a failed copy leaves toItem unchanged.
        /// </summary>
        private void CopyStringsBetweenAppletItems(int fromItem, int toItem, bool bSync, bool bTag)
        {
            try
            {
                string strDummy= string.Empty;
                string strFromText = string.Empty;
                string strToText= string.Empty;

                // toItem is read before fromItem. strDummy is reused for both reads, so the second
                // value is taken from whatever the call leaves in it.
                _objAppletItemManager.fncGetAsString(toItem, ref strDummy, false);
               
                // An empty or null read leaves strToText as empty, which later blocks the first
                // tag write.
                if (!string.IsNullOrEmpty(strDummy))
                {
                    strToText = StripASCIIZeros(strDummy);
                }

                // Reuses strDummy. An empty result for fromItem leaves strFromText empty, which
                // then compares against the target text.
                _objAppletItemManager.fncGetAsString(fromItem, ref strDummy, false);
                
                if (!string.IsNullOrEmpty(strDummy)) 
                {
                    strFromText = StripASCIIZeros(strDummy);
                }
                 // Only the trimmed forms are compared, but the untrimmed source text is what gets
                 // written. Example: target "TT01  " and source "TT01" count as equal, so nothing
                 // is written.
                 if (strFromText.Trim() != strToText.Trim())
                {
                    //Copy the Device string

                    if (bSync) //Limits the data length
                    {
                        // Shortens the text to 8 or 16 characters and converts it to upper case
                        // before writing.
                        strFromText = ChopString(strFromText, bTag);
                    }
                    GeneralCodes iErrCode;

                    // The non-tag path writes whenever the texts differ. A failed write is only
                    // logged.
                    if (!bTag)
                    {
                        //Long tag is writable at all times
                        iErrCode = _objAppletItemManager.fncPutValueAsString(toItem, strFromText);

                        if (iErrCode != GeneralCodes.Success)
                        {
                            DRAVEVIO.DTM500.Library.DebugTrace.LogError(StrComponentName,
                                "fncPutValueAsString returned error");
                        }
                    }
                    else
                    {
                        //fncPutValueAsString works in two modes. 
                        //If a shadow of a read-only item is updated, it is treated like a read. 
                        //Otherwise, it is treated as a write. And this flag (bCheckEmpty) is toggled one. 
                        //When the status bar bound item and the sensor tag bound item fires their value change event, 
                        //the two have alternating flag set. When the flag is not set(bCheckEmpty== false)  
                        //it is treated as write else it is treated as read-shadow write. 
                        if (_blnCheckEmpty == false)
                        {
                            //Tag is read-only if communication is not valid
                            //To ensure writing takes place, do not overwrite if existing value is empty 
                            if (!string.IsNullOrEmpty(strToText))
                            {
                                iErrCode = _objAppletItemManager.fncPutValueAsString(toItem, strFromText);

                                if (iErrCode != GeneralCodes.Success)
                                {
                                    DRAVEVIO.DTM500.Library.DebugTrace.LogError(StrComponentName,
                                     "fncPutValueAsString returned error");
                                }
                            }
                            // Set to true after the first tag pass whether or not a write
                            // happened; this method never sets it back to false. Example: the
                            // first call with an empty target skips the write; the next call
                            // writes.
                            _blnCheckEmpty = true;
                        }
                        else
                        {
                            // Once the flag is set, the tag is written even when the current
                            // target is empty.
                            iErrCode = _objAppletItemManager.fncPutValueAsString(toItem, strFromText);

                            if (iErrCode != GeneralCodes.Success)
                            {
                                DRAVEVIO.DTM500.Library.DebugTrace.LogError(StrComponentName,
                                 "fncPutValueAsString returned error");
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException nullexp)
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError(StrComponentName, Severity.Error, nullexp.Message + nullexp.StackTrace);
            }
            catch (IndexOutOfRangeException indexexp)
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError(StrComponentName, Severity.Error, indexexp.Message + indexexp.StackTrace);
            }
        }

        /// <summary>
        /// Cuts the text to 8 characters for a tag or 16 otherwise, then converts it to upper case
        /// with the current culture. Example: with bTag, "sensor_tag_long" becomes "SENSOR_T".
        /// </summary>
        private string ChopString(string strBase, bool bTag)
        {
            // Take only first 8 or 16 chars  
            try
            {
                if (bTag)
                {
                    // Substring throws when the text is shorter than 8. The empty catch then keeps
                    // the whole text, so "abc" becomes "ABC".
                    strBase = strBase.Substring(0, 8);
                }
                else
                {
                    strBase = strBase.Substring(0, 16);
                }
            }
            catch(ArgumentOutOfRangeException)
            {
                
            }
            // Upper-casing runs in both cases, including when the text was too short to cut.
            return strBase.ToUpper(_objCurrentCulture);
        }

        /// <summary>
        /// Scales by 3.125e-05, which equals 1/32000. From the device, intValue is multiplied and
        /// fltValue ignored: 32000 gives 1.0. Toward the device, fltValue is divided and intValue
        /// ignored: 2.0 gives 64000.
        /// </summary>
        public static float ConvertionMstoS(bool blnfromDevice, int intValue, float fltValue)
        {
            float ret;
            if (blnfromDevice)
                ret = (float)(3.125e-05 * intValue);
            else
                ret = (float)(fltValue / 3.125e-05);
            return ret;
        }

        /// <summary>
        /// Reads a float by resolving the item name to a handle and then fetching the value. shadow
        /// is passed through to select which value GetFloat reads.
        /// </summary>
        private float GetFloatObjectValue(string objectName, bool shadow)
        {
            int hObj;
            // -1 is what the caller gets when the handle lookup fails.
            float value = -1;
            GeneralCodes iErrCode = _objDtgItems.AppletItemManager.GetItemHandle(objectName, out hObj);
            if (iErrCode != GeneralCodes.Success)
            {
                DRAVEVIO.DTM500.Library.DTGDebuggerHelper.GetInstance.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to get the Item Handle for " + objectName);
                return value;
            }
            // On a failed GetFloat, the failure is logged and whatever value is then held is
            // returned.
            iErrCode = _objDtgItems.AppletItemManager.GetFloat(hObj, ref value, shadow);
            if (iErrCode != GeneralCodes.Success)
            {
                DRAVEVIO.DTM500.Library.DTGDebuggerHelper.GetInstance.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to get the Item Handle for " + objectName);
            }
            return value;

        }
        #endregion
    }
}
#pragma warning restore 1591
