using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA.Properties;
using Constants = GARVAVIA.Constants;
namespace GARVAVIA
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {

        #region "Functions"

        /// <summary>
        /// This event fires when any specified sequence is completed
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Sequence State Event Arguments</param>
        void SeqSequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // The state comes from the event arguments, but the name and all later actions come
            // from _seqCurrentSequence rather than sender, so every notification is handled as
            // belonging to the current sequence.
            Sequence seqState = e.SeqState;
            // Filled by GetItemCurrentUIntValue in the burst message cases; if that call leaves it
            // unchanged, the starting 0 selects the Subindex0 upload.
            int iSubDeviceIndex = 0;

                       
            // Without a current sequence there is nothing to name or acknowledge, so the
            // notification is dropped and is not acknowledged.
            if (_seqCurrentSequence == null)
            {
                return;
            }
            // _strSequenceName is refreshed on every notification and cleared only when an adjust
            // completes, and every name comparison below reads it.
            _strSequenceName = _seqCurrentSequence.Identifier;
            DebugTrace.LogError(_seqCurrentSequence.Identifier, "seq_SequenceStateChanged  " + seqState.ToString());

            try
            {
                // Only four states are handled here; any other state falls through the switch but
                // is still acknowledged after it.
                switch (seqState)
                {
                    case Sequence.seqStateStopped:
                        string dateTime;

                        // _toRunDrSeq is set just before Preparesequence, so a stop seen while it
                        // is true belongs to the queued dynamic batch and skips all per-name
                        // handling below.
                        if (_toRunDrSeq)
                        {
                            _toRunDrSeq = false;

                            // ConfigTimeout is started through delegate BeginInvoke, so it runs on
                            // a thread-pool thread and this handler returns without waiting for
                            // it.
                            if (objQueue.Count != 0)
                            {
                                DelTimeoutFunc timeoutCall = new DelTimeoutFunc(ConfigTimeout);
                                timeoutCall.BeginInvoke(null, null);
                            }
                           
                            // The batch counts as finished only when the user has not aborted and
                            // the queue is empty; _blnShowDelayResponse is then re-armed so the
                            // next batch opens its window again, and objDelayResponse is marked
                            // complete.
                            if ((_blnAbortClick == false) && (objQueue.Count == 0))
                            {
                                _toRunDrSeq = false;
                                _blnShowDelayResponse = true;
           
                                objDelayResponse.SetComplete();
                            }

                        }
                        else
                        {
                            // _blnReadWriteActive is set only by the read-active and write-active
                            // states, so a stop not preceded by one of them is ignored, and each
                            // read or write is finished once.
                            if (_blnReadWriteActive == false)
                            {
                                return;
                            }
                         
                            // _blnDoAdjust comes from the read-active state. For a read such as
                            // UPLOAD, the first stop starts an adjust on the same sequence and
                            // clears the flag. Because _blnReadWriteActive is still true, the stop
                            // after the adjust comes back here and takes the else branch, which
                            // raises the listeners.
                            if (_blnDoAdjust == true)
                            {
                                 _blnDoAdjust = false;
                                 _blnIsClick = false;
                                _objDtgItems.StartAdjust(_seqCurrentSequence.Identifier);
                                DebugTrace.LogError(_seqCurrentSequence.Identifier, "StartAdjust");
                            }
                           
                            else
                            {
                                // _blnIsClick stays true while the listeners run and burst message
                                // uploads start, and it is cleared at the end of this branch.
                                _blnIsClick = true;
                                // After a download, both the OnDoReload and the OnReadSensor2 listeners are raised;
                                // PARAMETERIZE_DOWNLOAD also raises OnSimlnOff below.
                                if ((_strSequenceName == "DOWNLOAD") || (_strSequenceName == "PARAMETERIZE_DOWNLOAD"))
                                {
                                    // Each listener is checked for null before it is raised,
                                    // because none of these events needs a subscriber.
                                    if (OnDoReload != null)
                                    {
                                        OnDoReload(this, null);
                                    }

                                    if (OnReadSensor2 != null)
                                    {
                                        OnReadSensor2(this, null);
                                    }
                                }

                                //ReRead after writing Sensor 2 
                                if (_strSequenceName.Equals("READ_SENSOR2"))
                                {
                                    if (OnReadSensor2 != null)
                                        OnReadSensor2(this, null);
                                }
                                //ReRead after writing Simulate/Loop Test
                                if ((_strSequenceName == "READ_SIMULATE"))
                                {
                                    if (OnSimlnRead != null)
                                        OnSimlnRead(this, null);
                                }

                                // The five neighbor count names each raise their own listener.
                                // Matching uses exact, case-sensitive string equality, so a name
                                // that differs only in case raises nothing.
                                if ((_strSequenceName == "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_1"))
                                {
                                    if (OnNeighborCount1Read != null)
                                        OnNeighborCount1Read(this, null);
                                }

                                if ((_strSequenceName == "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_2"))
                                {
                                    if (OnNeighborCount2Read != null)
                                        OnNeighborCount2Read(this, null);
                                }

                                if (_strSequenceName == "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_3")
                                {
                                    if (OnNeighborCount3Read != null)
                                        OnNeighborCount3Read(this, null);
                                }

                                if (_strSequenceName == "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_4")
                                {
                                    if (OnNeighborCount4Read != null)
                                        OnNeighborCount4Read(this, null);
                                }

                                if (_strSequenceName == "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_5")
                                {
                                    if (OnNeighborCount5Read != null)
                                        OnNeighborCount5Read(this, null);
                                }
                                //ReRead Parameterize Write command
                                if (_strSequenceName.Equals("PARAMETERIZE_DOWNLOAD"))
                                {
                                    if (OnSimlnOff != null)
                                        OnSimlnOff(this, null);
                                }

                                //ReRead Diagnosis Write command
                                if (_strSequenceName.Equals("READ_DIAG_INFO"))
                                {
                                    if (OnDiagSimulate != null)
                                        OnDiagSimulate(this, null);
                                }

                                //ReRead Current calibration High and Low values
                                if ((_strSequenceName == "WRITE_S1_TRIM_HIGH") || (_strSequenceName == "WRITE_S2_TRIM_HIGH") || (_strSequenceName == "WRITE_S1_TRIM_LOW") || (_strSequenceName == "WRITE_S2_TRIM_LOW"))
                                {
                                    // The trim listener is suppressed while _blnInvalidSelection
                                    // is set. The flag is reset a few lines below in every case,
                                    // so it blocks only one completion.
                                    if ((!_blnInvalidSelection))
                                    {
                                        if (OnTrimDone != null)
                                            OnTrimDone(this, null);
                                    }
                                }

                                // The OnSupressPencilIcon listener is raised for every upload, download and simulate
                                // sequence, in addition to any listener raised above for the same
                                // name.
                                if (_strSequenceName.Equals("UPLOAD") || (_strSequenceName == "PARAMETERIZE_UPLOAD") || (_strSequenceName == "SIMULATE") || (_strSequenceName == "DOWNLOAD") || (_strSequenceName == "PARAMETERIZE_DOWNLOAD"))
                                {
                                    if (OnSupressPencilIcon != null)
                                        OnSupressPencilIcon(this, null);
                                }

                                // _blnAdjustActive comes from the adjust-active state. Clearing
                                // _strSequenceName here leaves it empty for the rest of this
                                // notification, until the next notification sets it again.
                                if (_blnAdjustActive == true)
                                {
                                    DebugTrace.LogError(_seqCurrentSequence.Identifier, "Adjust Complete...");
                                    _strSequenceName = string.Empty;
                                    _blnAdjustActive=false;
                                }
                                    // These resets run for every finished read or write, so a
                                    // further stop that has no new active state returns early at
                                    // the _blnReadWriteActive check.
                                    _blnInvalidSelection = false;
                                    _blnReadWriteActive = false;
                                    // After a burst message download, the matching long-tag upload
                                    // is started: a sub-device index of 0 picks the Subindex0
                                    // sequence and any other value picks Subindex1. Message 1
                                    // reads the index from Constants.SVD_SUB_DEVICE_INDEX_OBJ,
                                    // while messages 2 and 3 read it from SUB_DEVICE_INDEX_OBJ1.
                                    // For example, a value of 2 after SEQ_DOWNLOAD_BURSTMESSAGE3
                                    // starts Upload_BurstMessage3LongTagSubindex1.
                                    switch (_seqCurrentSequence.Identifier)
                                    {
                                        case Constants.SEQ_DOWNLOAD_BURSTMESSAGE1:
                                            _objDtgItems.GetItemCurrentUIntValue(Constants.SVD_SUB_DEVICE_INDEX_OBJ, ref iSubDeviceIndex);
                                            if (iSubDeviceIndex == 0)
                                            {
                                                StartSequence("Upload_BurstMessage1LongTagSubindex0", true);
                                                break;
                                            }
                                            else
                                            {
                                                StartSequence("Upload_BurstMessage1LongTagSubindex1", true);
                                                break;
                                            }
                                        case Constants.SEQ_DOWNLOAD_BURSTMESSAGE2:
                                            _objDtgItems.GetItemCurrentUIntValue("SUB_DEVICE_INDEX_OBJ1", ref iSubDeviceIndex);
                                            if (iSubDeviceIndex == 0)
                                            {
                                                StartSequence("Upload_BurstMessage2LongTagSubindex0", true);
                                                break;
                                            }
                                            else
                                            {
                                                StartSequence("Upload_BurstMessage2LongTagSubindex1", true);
                                                break;
                                            }
                                        case Constants.SEQ_DOWNLOAD_BURSTMESSAGE3:
                                            _objDtgItems.GetItemCurrentUIntValue("SUB_DEVICE_INDEX_OBJ1", ref iSubDeviceIndex);
                                            if (iSubDeviceIndex == 0)
                                            {
                                                StartSequence("Upload_BurstMessage3LongTagSubindex0", true);
                                                break;
                                            }
                                            else
                                            {
                                                StartSequence("Upload_BurstMessage3LongTagSubindex1", true);
                                            }

                                            break;
                                    }
                                    _blnIsClick = false;
                            }

                                // This block runs after both the adjust start and the listener
                                // branch. A pending delayed response closes the progress form. If
                                // records are still queued, _toRunDrSeq is set before
                                // Preparesequence so that the stop of the batch is routed to the
                                // first branch above.
                                if (_blnDelayResponse == true)
                                {
                                    _blnDelayResponse = false;
                                    _objDRMProgress.Close();

                                    if (objQueue.Count != 0)
                                    {
                                        _toRunDrSeq = true;
                                        //Add the records and start
                                        Preparesequence();
                                    }
                                    
                                }
                        }
                        break;

                    // Write-active marks the run so that its stop is processed. A DOWNLOAD also
                    // writes the local time to TIMESTAMP_DOWNLOAD in the yyyy-MM-dd HH:mm:ss
                    // pattern, formatted with _objCurrentCulture.
                    case Sequence.seqStateWriteActive:
                        _blnReadWriteActive = true;
                        if (_strSequenceName.Equals("DOWNLOAD"))
                        {
                            dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", _objCurrentCulture);
                            _objDtgItems.PutItemValue("TIMESTAMP_DOWNLOAD", dateTime);
                        }
                        DebugTrace.LogError(_seqCurrentSequence.Identifier, "WriteActive");
                        break;

                    // Read-active decides what the coming stop does: OPERATE_READ, READ_SIMULATE
                    // and READ_SENSOR2 finish directly, while every other read, UPLOAD included,
                    // is first followed by an adjust.
                    case Sequence.seqStateReadActive:
                       

                        if (_strSequenceName.Equals("OPERATE_READ") || _strSequenceName.Equals("READ_SIMULATE")  || _strSequenceName.Equals("READ_SENSOR2"))
                        {
                            _blnDoAdjust = false;
                        }
                        else
                        {
                            _blnDoAdjust = true;
                        }
                        _blnReadWriteActive = true;
                        if (_strSequenceName.Equals("UPLOAD"))
                        {
                            dateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", _objCurrentCulture);
                            _objDtgItems.PutItemValue("TIMESTAMP_UPLOAD", dateTime);
                           
                        }
                        DebugTrace.LogError(_seqCurrentSequence.Identifier, "ReadActive");
                        break;
                    // Adjust-active only records that an adjust is running. It leaves
                    // _blnReadWriteActive untouched, and that flag is still true from the read
                    // before the adjust.
                    case Sequence.seqStateAdjustActive:
                         _blnAdjustActive = true;
                        break;

                }


                // Every state except stopped is acknowledged, including states the switch does not
                // handle; a stopped state is never acknowledged.
                if ((seqState != Sequence.seqStateStopped) && (_seqCurrentSequence != null))
                {
                    _seqCurrentSequence.DOAction(Sequence.seqActionAcknowledge);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and not rethrown, and the acknowledgement is repeated so
                // that a failing state branch still lets the sequence continue.
                DebugTrace.LogError(StrComponentName, "Exception in sequence state handling: " + ex.Message + ex.StackTrace);
                if ((seqState != Sequence.seqStateStopped) && (_seqCurrentSequence != null))
                {
                    _seqCurrentSequence.DOAction(Sequence.seqActionAcknowledge);
                }

            }
        }

        /// <summary>
        /// Rebuilds "DynamicSequence" from objQueue and starts ConfigTimeout asynchronously; it is
        /// called from the stopped handler when a delayed-response run ends with records still
        /// queued.
        /// </summary>
        void Preparesequence()
        {
            // The delayed-response window is opened on a separate thread only once per batch;
            // _blnShowDelayResponse is set again only after the queue drains.
            if (_blnShowDelayResponse == true)
            {
                _blnShowDelayResponse = false;
                // DelayResponseOpen runs on its own thread, so this method goes on to build the
                // sequence without waiting for the window.
                ThreadStart delegateFunc = new ThreadStart(DelayResponseOpen);
                Thread trd = new Thread(delegateFunc);
                trd.Start();
                // The abort flag is reset only when a new window opens, so an abort made during a
                // batch stays visible to the stopped handler until the next batch begins.
                _blnAbortClick = false;

            }
            // The sequence instance is fetched again on every call rather than kept from an
            // earlier batch.
            _seqDr = _objAppletItemManager.GetISequenceInstance;


            // With an empty queue, the existing "DynamicSequence" records are left in place and no
            // timeout is started.
            if (objQueue.Count > 0)
            {
                // objStrQueue is reused, so it is cleared first to keep identifiers from an
                // earlier batch from being added again.
                objStrQueue.Clear();
                if (_seqDr != null)
                {
                    // The current records are read into _recordname and removed, so afterwards the
                    // sequence holds only the records of this batch.
                    _seqDr.GetAllRecordsOfSequence("DynamicSequence", out _recordname);
                    _seqDr.RemoveRecordsOfSequence("DynamicSequence", _recordname);
                }
                // Each queued record adds its identifier in the queue's enumeration order, and
                // that becomes the record order of the group.
                foreach (DTGRecord rec in objQueue)
                {
                    objStrQueue.Add(rec.Identifier);
                }
                _seqDr.AddRecordsToSequence("DynamicSequence", objStrQueue, SequenceType.seqGroup);
   
                // This is the same fire-and-forget start of ConfigTimeout as in the stopped
                // handler.
                DelTimeoutFunc timeoutCall = new DelTimeoutFunc(ConfigTimeout);
                timeoutCall.BeginInvoke(null, null);
            }

        }
       
        /// <summary>
        /// This function Register test menus for this applet
        /// </summary>
        void RegisterMenus()
        {
            // Each menu is registered by name with a type; Connect is the only toggle, and the
            // rest are actions or task menus.
            _objMenuManager.AddMenu("Connect", MenuType.enuToggle);
            _objMenuManager.AddMenu("Disconnect", MenuType.enuAction);
            _objMenuManager.AddMenu("Identification", MenuType.enuTaskMenu);
            _objMenuManager.AddMenu("MainOperation", MenuType.enuTaskMenu);
            _objMenuManager.AddMenu("About", MenuType.enuTaskMenu);
            _objMenuManager.AddMenu("LoadFromDataBase", MenuType.enuTaskMenu);
            _objMenuManager.AddMenu("SaveToDataBase", MenuType.enuTaskMenu);
            _objMenuManager.AddMenu("Print", MenuType.enuTaskMenu);
            _objMenuManager.AddMenu("Parameterize", MenuType.enuTaskMenu);
            _objMenuManager.AddMenu("MenuSetSlaveAddr", MenuType.enuAction);
            _objMenuManager.AddMenu("LoadFromDevice", MenuType.enuAction);
            _objMenuManager.AddMenu("SaveToDevice", MenuType.enuAction);
            _objMenuManager.AddMenu("NetworkSettings", MenuType.enuTaskMenu);
            _objMenuManager.AddMenu("calibration",MenuType.enuAction);

            _objMenuManager.AddMenu("Simulation", MenuType.enuAction);
            _objMenuManager.AddMenu("Diagnosis",MenuType.enuAction);
            _objMenuManager.AddMenu("Operate", MenuType.enuAction);
            _objMenuManager.AddMenu("Resets", MenuType.enuAction);
            _objMenuManager.AddMenu("RESPONSE_PREAMBLE", MenuType.enuAction);
            _objMenuManager.AddMenu("DTM_PHYSICALDEVICEIDENTIFICATION", MenuType.enuAction);


        }

        /// <summary>
        /// This function will Enable/Disable menus based on the connection state
        /// </summary>
        void SetConnectionStateMenus()
        {
            // The initial Disconnected value is always replaced. Convert.ToInt16 returns 0 for a
            // null item value and throws for a value it cannot convert; it uses _objCurrentCulture
            // only when the value is a string.
            var Constate = ConnectState.Disconnected;
            Constate = (ConnectState)Convert.ToInt16(_objDtgItems.GetItemCurrentValue(Constants.PRIVATE_CONNECT), _objCurrentCulture);
            if (Constate == ConnectState.Connected)
            {
                // This method only sets _blnIsConnected to true and does not clear it for any
                // other state.
                _blnIsConnected = true;
            }
            else if (Constate == ConnectState.CommandError)
            {
                // A command error aborts the running sequence before the menus are updated.
                AbortSequence();
            }

            // The menus are enabled or disabled from the state in every case, including the
            // command error case.
            _objMenuManager.EnableDisableMenus(Constate);
            return;

        }

        /// <summary>
        /// This function will remove the records from Download sequence.
        /// </summary>
        void RemoveRecordsFromDownloadSequence()
        {
            // Takes HART_COMMAND_053_Write_8 out of both PARAMETERIZE_DOWNLOAD and DOWNLOAD, so
            // later downloads do not send that record until AddRecordsToDownloadSequence puts it
            // back.
            ISequence seq = _objAppletItemManager.GetISequenceInstance;
            List<string> recList = new List<string>();


            recList = new List<string>();
            recList.Add("HART_COMMAND_053_Write_8");

            seq.RemoveRecordsOfSequence("PARAMETERIZE_DOWNLOAD", recList);
            seq.RemoveRecordsOfSequence("DOWNLOAD", recList);


        }



        /// <summary>
        /// This function will add the records to Download sequence.
        /// </summary>
        void AddRecordsToDownloadSequence()
        {
            ISequence seq = _objAppletItemManager.GetISequenceInstance;
            List<string> recList = new List<string>();
            List<string> recListnotAdd = new List<string>();
            recList = new List<string>();
            recList.Add("HART_COMMAND_053_Write_8");
            // Only PARAMETERIZE_DOWNLOAD is checked for the record; if it is missing there, the
            // record is added to both sequences, so repeated calls do not add a second copy.
            seq.GetAllRecordsOfSequence("PARAMETERIZE_DOWNLOAD", out recListnotAdd);

            if (!recListnotAdd.Contains("HART_COMMAND_053_Write_8"))
            {
                seq.AddRecordsToSequence("PARAMETERIZE_DOWNLOAD", recList, SequenceType.seqGroup);
                seq.AddRecordsToSequence("DOWNLOAD", recList, SequenceType.seqGroup);
            }


        }

        #region Function to Change Constrain Range & Limits of Variables

        /// <summary>
        /// This function will allow wire numbers 2 and 3 in sensor 2
        /// </summary>
        void AllowSensor2WireAll()
        {
            // Wire masks have three positions, which these methods use for wires 2, 3 and 4 in
            // that order; this one enables the first two and keeps position 2 at 0.
            int[] intObject = new int[3];
            intObject[0] = 255;
            intObject[1] = 255;
            intObject[2] = 0;
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_WIRE_NUMBER2, intObject);
        }
        /// <summary>
        /// This function will allow all wire numbers in sensor 1(wire 2, 3, 4)
        /// </summary>
        void AllowSensor1WireAll()
        {
            // Sets all three positions of the sensor 1 wire mask to 255.
            int[] intObject = new int[3];
            intObject[0] = 255;
            intObject[1] = 255;
            intObject[2] = 255;
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_WIRE_NUMBER1, intObject);
        }

        /// <summary>
        /// This function will allow only wire numbers in sensor 1(only wire 4)
        /// </summary>
        void AllowSensor1Wire4()
        {
            // Enables only position 2 of the sensor 1 wire mask, matching the wire 4 position used
            // by AllowSensor1WireAll.
            int[] intObject = new int[3];
            intObject[0] = 0;
            intObject[1] = 0;
            intObject[2] = 255;
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_WIRE_NUMBER1, intObject);
        }

        /// <summary>
        /// This function will only allow wire 2 in sensor 2
        /// </summary>
        void AllowSensor2Wire2()
        {
            // Enables only position 0 of the sensor 2 wire mask. None of the sensor 2 methods in
            // this file enable position 2.
            int[] intObject = new int[3];
            intObject[0] = 255;
            intObject[1] = 0;
            intObject[2] = 0;
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_WIRE_NUMBER2, intObject);
        }
        /// <summary>
        /// This function will only allow wire 3 in sensor 2
        /// </summary>
        void AllowSensor2Wire3()
        {
            // Enables only position 1 of the sensor 2 wire mask.
            int[] intObject = new int[3];
            intObject[0] = 0;
            intObject[1] = 255;
            intObject[2] = 0;
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_WIRE_NUMBER2, intObject);
        }

        /// <summary>
        /// This function will  forbid External CJC mode for sensor2
        /// </summary>
        void ForbidSensor2ExternalCJC()
        {
            // The CJ mode mask has four positions. Forbidding clears only position 1, and
            // AllowSensor2ExternalCJC sets it back to 255 along with the other three.
            int[] intObject = new int[4];
            intObject[0] = 255;
            intObject[1] = 0;
            intObject[2] = 255;
            intObject[3] = 255;

            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_MEASTYPE_CJMODE, intObject);

        }

        /// <summary>
        /// This function will  allow External CJC mode for sensor2
        /// </summary>
        void AllowSensor2ExternalCJC()
        {
            // Writes a fresh mask with all four positions set to 255, so the item's previous
            // contents are not kept.
            int[] intObject = new int[4];
            intObject[0] = 255;
            intObject[1] = 255;
            intObject[2] = 255;
            intObject[3] = 255;

            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_MEASTYPE_CJMODE, intObject);


        }



        /// <summary>
        /// This function will forbid freestyle for sensor2
        /// </summary>
        void ForbidFreeStyleForSensor2()
        {
            // Starts from the current SENSORTYPE2 mask and clears each position whose probe type,
            // looked up by position in ProbeTypes, maps to MTfree. Other positions keep their
            // values, so earlier forbids remain. For example, a position holding type 245 is set
            // to 0.
            int[] intObject = new int[5];
            intObject = (int[])(_objDtgItems.GetItemCurrentValue(_objDtgItems.GetItemByName(Constants.OBJECTLIMIT_SENSORTYPE2)));
            int intSensorTypeNumber;
            for (int i = 0; i < intObject.Length; i++)
            {
                // The mask position is turned into a sensor type number through the ProbeTypes
                // enumeration, so the mask is assumed to follow the order of that enumeration.
                intSensorTypeNumber = _objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if ((FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTfree))
                {
                    intObject[i] = 0;
                }
            }
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_SENSORTYPE2, intObject);

        }

        /// <summary>
        /// This function will forbid resistor for sensor2
        /// </summary>
        void ForbidResistorsForSensor2()
        {

            // Clears each SENSORTYPE2 position whose type maps to MTresistor, and each free-style
            // position when IsResUnit accepts the rounded sensor 1 input unit. For example, type 1
            // falls in the resistor list and is cleared whatever the unit.
            int[] intObject = new int[10];
            double dblSensor_UnitValue;
            int intSensorTypeNumber;
            intObject = (int[])_objDtgItems.GetItemCurrentValue(Constants.OBJECTLIMIT_SENSORTYPE2);
            // Math.Round uses banker's rounding by default, so 36.5 becomes 36 and 37.5 becomes 38
            // before the unit test.
            dblSensor_UnitValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_INPUT_ENG_UNIT_SENSOR1), _objCurrentCulture.NumberFormat);
            dblSensor_UnitValue = Math.Round(dblSensor_UnitValue);
            for (int i = 0; i < intObject.Length; i++)
            {
                intSensorTypeNumber = _objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if (FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTresistor || (FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTfree && IsResUnit(dblSensor_UnitValue)))
                {
                    intObject[i] = 0;
                }

            }
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_SENSORTYPE2, intObject);

        }


        /// <summary>
        /// This function will forbid voltage for sensor2
        /// </summary>
        void ForbidVoltageForSensor2()
        {
            // Clears each position whose type maps to MTvoltage or MTlinear, and each free-style
            // position when IsVolUnit accepts the rounded unit. Any type number that
            // FncGetMeasurementType does not list, 128 for example, counts as MTvoltage and is
            // cleared here.
            int[] intObject = new int[10];
            intObject = (int[])_objDtgItems.GetItemCurrentValue(Constants.OBJECTLIMIT_SENSORTYPE2);
            int intSensorTypeNumber;
            double dblSensor_UnitValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_INPUT_ENG_UNIT_SENSOR1), _objCurrentCulture.NumberFormat);
            dblSensor_UnitValue = Math.Round(dblSensor_UnitValue);
            for (int i = 0; i < intObject.Length; i++)
            {
                intSensorTypeNumber = _objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if (FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTvoltage || FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTlinear || (FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTfree && IsVolUnit(dblSensor_UnitValue)))
                {
                    intObject[i] = 0;
                }

            }
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_SENSORTYPE2, intObject);
        }


        /// <summary>
        /// This function will allow voltage for sensor2
        /// </summary>
        void AllowVoltageForSensor2()
        {
            // Uses the same conditions as ForbidVoltageForSensor2 but writes 255, so the two
            // methods switch the same positions back and forth and leave all others untouched.
            int[] intObject = new int[10];
            intObject = (int[])_objDtgItems.GetItemCurrentValue(Constants.OBJECTLIMIT_SENSORTYPE2);
            int intSensorTypeNumber;
            double dblSensor_UnitValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_INPUT_ENG_UNIT_SENSOR1), _objCurrentCulture.NumberFormat);
            dblSensor_UnitValue = Math.Round(dblSensor_UnitValue);
            for (int i = 0; i < intObject.Length; i++)
            {
                intSensorTypeNumber = _objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if (FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTvoltage || FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTlinear || (FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTfree && IsVolUnit(dblSensor_UnitValue)))
                {
                    intObject[i] = 255;
                }

            }
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_SENSORTYPE2, intObject);
        }


        /// <summary>
        /// This function will allow freestyle for sensor2
        /// </summary>
        void AllowFreeStyleForSensor2()
        {
            // Sets every free-style position of the current SENSORTYPE2 mask back to 255 and
            // leaves other positions as they are.
            int[] intObject = new int[10];
            intObject = (int[])_objDtgItems.GetItemCurrentValue(Constants.OBJECTLIMIT_SENSORTYPE2);
            int intSensorTypeNumber;
            for (int i = 0; i < intObject.Length; i++)
            {
                intSensorTypeNumber = _objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if ((FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTfree))
                {
                    intObject[i] = 255;
                }

            }
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_SENSORTYPE2, intObject);

        }


        /// <summary>
        /// This function will allow resistor for sensor2
        /// </summary>
        void AllowResistorForSensor2()
        {

            // Uses the same conditions as ForbidResistorsForSensor2 but writes 255, including
            // free-style positions when IsResUnit accepts the rounded unit.
            int[] intObject = new int[10];
            double dblSensor_UnitValue;
            int intSensorTypeNumber;
            intObject = (int[])_objDtgItems.GetItemCurrentValue(Constants.OBJECTLIMIT_SENSORTYPE2);
            dblSensor_UnitValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_INPUT_ENG_UNIT_SENSOR1), _objCurrentCulture.NumberFormat);
            dblSensor_UnitValue = Math.Round(dblSensor_UnitValue);
            for (int i = 0; i < intObject.Length; i++)
            {

                intSensorTypeNumber = _objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if (FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTresistor || (FncGetMeasurementType(intSensorTypeNumber) == Constants.EnumMeasurementType.MTfree && IsResUnit(dblSensor_UnitValue)))
                {
                    intObject[i] = 255;
                }

            }
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_SENSORTYPE2, intObject);


        }


        /// <summary>
        /// This function will allow all the device vars
        /// </summary>
        void AllowAllDevVars()
        {
            // Enables all ten choices for the PV, QV, SV and TV selections, with the same array
            // written to each of the four items.
            int[] intObject = new int[10];

            for (int i = 0; i < 10; i++)
            {
                intObject[i] = 255;
            }
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_PV_SELECT, intObject);
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_QV_SELECT, intObject);
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_SV_SELECT, intObject);
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_TV_SELECT, intObject);

            // The two flags form a pair, so QV select is written only on a switch from sensor 1
            // mode. After AllowOnlySensor1Vars, a first call writes "6" and flips the flags, and a
            // second call writes nothing.
            if (!(_blnQvSetForAllVars))
            {
                _objDtgItems.PutItemValue(Constants.SVD_CFG_QV_SELECT, "6");
                _blnQvSetForAllVars = true; _blnQvSetForSensor1Vars = false;
            }


        }


        /// <summary>
        /// This function will allow only single vars
        /// </summary>
        void AllowOnlySingleVars()
        {
            // Sets all ten positions to 255 one by one for the four selections, then applies the
            // same one-time QV write of "6".
            int[] intObject = new int[10];

            intObject[0] = 255;
            intObject[1] = 255;
            intObject[2] = 255;
            intObject[3] = 255;
            intObject[4] = 255;
            intObject[5] = 255;
            intObject[6] = 255;
            intObject[7] = 255;
            intObject[8] = 255;
            intObject[9] = 255;


   
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_PV_SELECT, intObject);
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_QV_SELECT, intObject);
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_SV_SELECT, intObject);
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_TV_SELECT, intObject);

            if (!(_blnQvSetForAllVars))
            {
                _objDtgItems.PutItemValue(Constants.SVD_CFG_QV_SELECT, "6");
                _blnQvSetForAllVars = true; _blnQvSetForSensor1Vars = false;
            }

        }



        /// <summary>
        /// This function will allow only sensor1 vars
        /// </summary>
        void AllowOnlySensor1Vars()
        {
            // Only positions 0, 5, 8 and 9 are enabled; the others keep the array's default of 0,
            // so they are blocked for all four selections.
            int[] intObject = new int[10];

            intObject[0] = 255;
            intObject[5] = 255;
            intObject[8] = 255;
            intObject[9] = 255;
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_PV_SELECT, intObject);
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_QV_SELECT, intObject);
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_SV_SELECT, intObject);
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_CFG_TV_SELECT, intObject);

            // QV select is set to "5" once on entering this mode, and the sensor 1 flag keeps
            // repeated calls from writing it again.
            if (!(_blnQvSetForSensor1Vars))
            {
                _objDtgItems.PutItemValue(Constants.SVD_CFG_QV_SELECT, "5");
                _blnQvSetForSensor1Vars = true; _blnQvSetForAllVars = false;
            }
        }




        /// <summary>
        /// This function will allow primary units(ex:Celsius,Fahrenheit etc) based on the given measurement category
        /// </summary>
        /// <param name="unitCategory">Takes Measurement Category</param>
        void FncAllowPrimaryUnits(Constants.EnumMeasurementCategory unitCategory)
        {
            // All twelve positions start at 0, and each category enables its own subset:
            // temperature enables 0 to 3, resistance 5, voltage 4 and 7, user 11, and off or any
            // unlisted category all twelve. MCother is unlisted, so it also enables all twelve.
            int[] intObject = new int[12];

            switch (unitCategory)
            {
                case Constants.EnumMeasurementCategory.MCtemperature:
                    for (int i = 0; i <= 3; i++)
                    {
                        intObject[i] = 255;
                    }
                    break;
                case Constants.EnumMeasurementCategory.MCresistance:
                    intObject[5] = 255;
                    break;
                case Constants.EnumMeasurementCategory.MCvoltage:
                    intObject[4] = 255;
                    intObject[7] = 255;
                    break;
                case Constants.EnumMeasurementCategory.MCoff:
                    for (int i = 0; i <= 11; i++)
                    {
                        intObject[i] = 255;
                    }
                    break;
                case Constants.EnumMeasurementCategory.MCfree:
                    // In free mode the enabled units follow OUTPUT_ENG_UNIT_SENSOR1. A unit of 32
                    // enables 0 to 3, 36 enables 4 and 7, 37 enables 5 and 253 enables 11; any
                    // other unit leaves every position at 0.
                    Object objValue = _objDtgItems.GetItemCurrentValue(_objDtgItems.GetItemByName("OUTPUT_ENG_UNIT_SENSOR1"));
                    double value = Convert.ToDouble(objValue, _objCurrentCulture.NumberFormat);
                    // Convert.ToInt32 on a double rounds to the nearest integer, so a stored 36.4
                    // matches case 36.
                    switch (Convert.ToInt32(value, _objCurrentCulture.NumberFormat))
                    {
                        case 32:
                            intObject[0] = 255;
                            intObject[1] = 255;
                            intObject[2] = 255;
                            intObject[3] = 255;
                            break;
                        case 36:
                            intObject[4] = 255;
                            intObject[7] = 255;
                            break;
                        case 37:
                            intObject[5] = 255;
                            break;
                        case 253:
                            intObject[11] = 255;
                            break;
                    }

                    break;
                case Constants.EnumMeasurementCategory.MCuser:
                    intObject[11] = 255;
                    break;
                default:
                    for (int i = 0; i <= 11; i++)
                    {
                        intObject[i] = 255;
                    }
                    break;
            }
            _objDtgItems.PutItemValue(Constants.OBJECTLIMIT_PRIMARY_UNITS, intObject);
        }



        /// <summary>
        /// This function will get the Measurement Category based on sensor unit number
        /// </summary>
        /// <param name="intUnitNumber">Takes Sensor Unit Number</param>
        /// <returns>Measurement Category</returns>
        static Constants.EnumMeasurementCategory FncGetMeasurmentCategoryFromSensorFromUnit(int intUnitNumber)
        {
            // Maps a unit number to a category: 32 to 35 give temperature, 36 and 58 voltage, 37
            // and 168 resistance, 251 off and 253 user. The value 252 and every unlisted number
            // give MCother, so 34 yields MCtemperature and 40 yields MCother.
            switch (intUnitNumber)
            {
                case 32:
                case 33:
                case 34:
                case 35:
                    return Constants.EnumMeasurementCategory.MCtemperature;
                case 36:
                case 58:
                    return Constants.EnumMeasurementCategory.MCvoltage;
                case 37:
                case 168:
                    return Constants.EnumMeasurementCategory.MCresistance;
                case 251:
                    return Constants.EnumMeasurementCategory.MCoff;
                case 253:
                    return Constants.EnumMeasurementCategory.MCuser;
                case 252:
                default:
                    return Constants.EnumMeasurementCategory.MCother;
            }
        }



        /// <summary>
        /// Function to get the Measurement type for the given sensor typenumber
        /// </summary>
        /// <param name="intSensorType">Pass the sensor typenumber</param>
        /// <returns>Measurement type </returns>
        static Constants.EnumMeasurementType FncGetMeasurementType(int intSensorType)
        {
            // The checks run in order: 129 and 130 are linear, then the two resistor lists, then
            // 251 off, then 244 to 248 free. Every other number, including 128 and 131 to 147,
            // falls through to MTvoltage; for example, 245 gives MTfree and 140 gives MTvoltage.
            if (intSensorType == 129 || intSensorType == 130)
            {
                return Constants.EnumMeasurementType.MTlinear;
            }
            else if ((intSensorType >= 1 && intSensorType <= 3) || (intSensorType >= 11 && intSensorType <= 15) || intSensorType == 21 || intSensorType == 22 || (intSensorType >= 31 && intSensorType <= 35) || (intSensorType >= 41 && intSensorType <= 43) || intSensorType == 51 || (intSensorType >= 61 && intSensorType <= 64) || (intSensorType >= 71 && intSensorType <= 74) || intSensorType == 81 || intSensorType == 82 || intSensorType == 91 || intSensorType == 92)
            {
                return Constants.EnumMeasurementType.MTresistor;
            }
            else if ((intSensorType >= 100 && intSensorType <= 103) || intSensorType == 106 || (intSensorType >= 240 && intSensorType <= 243))
            {
                return Constants.EnumMeasurementType.MTresistor;
            }
            else if (intSensorType == 251)
            {
                return Constants.EnumMeasurementType.MToff;
            }
            else if ((intSensorType >= 244 && intSensorType <= 248))
            {
                return Constants.EnumMeasurementType.MTfree;
            }
            else
            {
                return Constants.EnumMeasurementType.MTvoltage;
            }

        }


        /// <summary>
        /// This function will get the Measurement Category based on sensor typenumber
        /// </summary>
        /// <param name="intSensorTypeNumber">Takes Sensor Type Number</param>
        /// <returns>Measurement Category</returns>
        static Constants.EnumMeasurementCategory FncGetMeasurmentCategoryFromSensor(int intSensorTypeNumber)
        {
            // Types 1 and 2 are tested first and give resistance. Type 3, the listed ranges, 131
            // to 147 and 250 give temperature; 128 to 130 give voltage, 251 off and 244 to 248
            // free. For example, 12 gives MCtemperature.
            if (intSensorTypeNumber == 1 || intSensorTypeNumber == 2)
            {
                return Constants.EnumMeasurementCategory.MCresistance;
            }
            else if (intSensorTypeNumber == 3 || (intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) || intSensorTypeNumber == 21 || intSensorTypeNumber == 22 || (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) || (intSensorTypeNumber >= 41 && intSensorTypeNumber <= 43) || intSensorTypeNumber == 51 || (intSensorTypeNumber >= 61 && intSensorTypeNumber <= 64) || (intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74) || intSensorTypeNumber == 81 || intSensorTypeNumber == 82 || intSensorTypeNumber == 91 || intSensorTypeNumber == 92 || (intSensorTypeNumber >= 100 && intSensorTypeNumber <= 103) || intSensorTypeNumber == 106 || (intSensorTypeNumber >= 131 && intSensorTypeNumber <= 147) || (intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243) || intSensorTypeNumber == 250)
            {
                return Constants.EnumMeasurementCategory.MCtemperature;

            }
            else if (intSensorTypeNumber >= 128 && intSensorTypeNumber <= 130)
            {
                return Constants.EnumMeasurementCategory.MCvoltage;
            }
            else if (intSensorTypeNumber == 251)
            {
                return Constants.EnumMeasurementCategory.MCoff;
            }
            else if (intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248)
            {
                return Constants.EnumMeasurementCategory.MCfree;
            }


            // Any number not covered above, such as 0 or 200, gives MCother.
            return Constants.EnumMeasurementCategory.MCother;
        }


        /// <summary>
        /// This function will Update sensor unit (both sensor units will get updated with primary variable unit)
        /// </summary>
        void UpdateSensorUnits()
        {
            // PRIMARY_UNITS is converted with Convert.ToUInt32, which throws for negative or
            // non-numeric values, and both sensor unit items then receive that same number.
            uint intUnitNumber = Convert.ToUInt32(_objDtgItems.GetItemCurrentValue(Constants.SVD_PRIMARY_UNITS));
            _objDtgItems.PutItemValue(Constants.SVD_PRIMARY_SENSOR_UNITS, intUnitNumber);
            _objDtgItems.PutItemValue(Constants.SVD_SECONDARY_SENSOR_UNITS, intUnitNumber);

        }


        /// <summary>
        /// This function will get the sensor limit based on the unit specified
        /// </summary>
        /// <param name="sensorUnitValue">Pass the sensor unitnumber</param>
        /// <returns>Sensor limit value</returns>
        double GetSensorLimit(double sensorUnitValue)
        {
            // Adjusts sensorUnitValue for the current PRIMARY_UNITS number; 32, 36, 37 and any
            // unlisted unit return the value unchanged.
            uint intunit = Convert.ToUInt32(_objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"));

            switch (intunit)
            {
                case 32:
                case 36:
                case 37:
                    return sensorUnitValue;
                case 33:
                    // For unit 33, the value is multiplied by 9/5 and 32 is added, so 100 becomes
                    // 212.
                    return (sensorUnitValue * 9 / 5) + 32;
                case 34:
                    // For unit 34, 273.15 is added before the result is multiplied by 9/5, so 0
                    // becomes 491.67; unit 35 only adds 273.15.
                    return (sensorUnitValue + 273.15) * 9 / 5;
                case 35:
                    return sensorUnitValue + 273.15;
                // For 58 and 163, the value is multiplied by 0.001, so 2500 becomes 2.5.
                case 58:
                    // Units 58 and 163 scale by 0.001; units 32, 36 and 37 are returned
                    // unchanged.
                    return sensorUnitValue * 0.001;
                case 163:
                    return sensorUnitValue * 0.001;
                default:
                    return sensorUnitValue;


            }
        }

        /// <summary>
        /// This function will get the unit based on the Sensor typenumber specified
        /// </summary>
        /// <param name="intSensorTypeNumber">Pass the sensor typenumber</param>
        /// <returns>Sensor limit unit</returns>
        double FncGetSensorLimitUnit(int intSensorTypeNumber)
        {
            // Picks a unit number from the sensor type's category: resistance gives 37,
            // temperature 32, voltage 36 and off 252, so type 12 gives 32; MCother and any
            // category not listed give 253.
            switch (AlwaysView.FncGetMeasurmentCategoryFromSensor(intSensorTypeNumber))
            {

                case Constants.EnumMeasurementCategory.MCresistance:
                    return 37;

                case Constants.EnumMeasurementCategory.MCtemperature:
                    return 32;

                case Constants.EnumMeasurementCategory.MCvoltage:
                    return 36;

                case Constants.EnumMeasurementCategory.MCoff:
                    return 252;


                case Constants.EnumMeasurementCategory.MCfree:
                    // In free mode the stored output unit is returned when present, and 253 is
                    // returned when the item value is null.
                    Object objValue = _objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1");
                    // The (double) cast unboxes, so it works only when the item holds a boxed
                    // double; any other boxed type throws InvalidCastException.
                    if (objValue != null)
                        return (double)objValue;
                    return 253;

                default:
                    return 253;
            }

        }


        #endregion
        #endregion
    }
}
