/*
 * Registers this view's sequences and records once, subscribes to their state changes, and routes
 * every record state change through RecordStateChanged into DoRecordAction. DoRecordAction reads
 * the record's response array, remaps some command numbers, classifies the response code in rc[1]
 * and picks the next RecordState, aborting the sequence, prompting the user or logging an error
 * code along the way. Busy replies share _intRetryCount and _strLastBusyRespCmdName. Delayed
 * replies (33 and 34) are counted per record by HandleDelayResponse in _hshDelayedReplyCounts and
 * objQueue, with a progress dialog on its own thread, until the run completes or is aborted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using DRAVEVIO.DTM500.Library;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
namespace GARVAVIA
{
    /// <summary>
    /// The derived class from IView and IDTMStartAlways callback, overrides all the base
    /// class members
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView
    {
        #region IView Members

        /// <summary>
        /// Overriding the IResource show method. This method always returns 
        /// ViewResult.ok for this DTM
        /// </summary>
        /// <returns>ViewResult.ok always for this DTM</returns>
        ViewResult IView.Show()
        {
            // Nothing is displayed here; the result is a constant, so a caller always sees Show as
            // successful.
            return ViewResult.OK;
        } 

        /// <summary>
        /// Handles the creation of sequences and records for this DTM
        /// </summary>
        private void RegisterSequencesAndRecords()
        {
            // The flag makes registration run once per instance; a second pass would subscribe
            // RecordStateChanged and SeqSequenceStateChanged again, and each state change would
            // then be handled more than once.
            if (this._blnSeqRecRegistered == true)
                return;

            #region Sequence Registration
            if (null != this._objSequenceManager)
            {
                // Sequences are registered before their events are wired, because
                // RegisterSequenceEvents only subscribes to what FetchAllRegisteredSequences
                // returns at that moment.
                this.RegisterSequences();
                this.RegisterSequenceEvents();

                DebugTrace.LogError("objSequenceManager", "sequences are registered");
            }
            #endregion
            #region Record Registration
            if (null != this._objRecordManager)
            {
                // Order matters: all records are registered, the cyclic ones are then removed, and
                // only afterwards are handlers attached, so the removed cyclic records get no
                // RecordStateChanged handler from this pass.
                this._objRecordManager.RegisterAllRecords();
                UnRegisterCyclicRecords();
                this.RegisterRecordEvents();
                DebugTrace.LogError("objRecordManager", "Records are registered");
            }
            #endregion

            // The flag is set even when one or both managers are null, so a later call will not
            // retry the skipped registration.
            this._blnSeqRecRegistered = true;
        }

        /// <summary>
        /// Unregisters the Records used in cyclic view
        /// </summary>
        private void UnRegisterCyclicRecords()
        {
            //Unregister the Cyclic Records that are present for asynchronous retriveing in
            //Start always View
            this._objRecordManager.UnRegisterRecord("HART_COMMAND_048_Read");
            // Only these seven identifiers are removed; every other record from RegisterAllRecords
            // stays registered and receives a state-change handler in RegisterRecordEvents.
            this._objRecordManager.UnRegisterRecord("HART_COMMAND_210_Read");
            this._objRecordManager.UnRegisterRecord("HART_COMMAND_212_Read_1");
            this._objRecordManager.UnRegisterRecord("HART_COMMAND_212_Read_2");
            this._objRecordManager.UnRegisterRecord("HART_COMMAND_159_Read");
            this._objRecordManager.UnRegisterRecord("HART_COMMAND_013_Read");
            this._objRecordManager.UnRegisterRecord("HART_COMMAND_013_Read2");
        }

        /// <summary>
        /// Registers events for the fetched records of this dtm
        /// </summary>
        private void RegisterRecordEvents()
        {
            //this method will register the events for all registered records
            List<DTGRecord> _arrRecords = this._objRecordManager.FetchAllRegisteredRecords();
            // A null list means there is nothing to subscribe; an empty list just skips the loop.
            if (_arrRecords == null)
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
                return;
            }

            foreach (DTGRecord _objRecord in _arrRecords)
            {
                DebugTrace.LogError("RecordManager", _objRecord.Identifier);
                // Every state change of a registered record reaches DoRecordAction through this
                // handler, which is where the record's next state is decided.
                _objRecord.RecordStateChanged +=
                    new EventHandler<RecordStateEventArgs>(this.RecordStateChanged);
            }
        }

        /// <summary>
        /// Unregisters events for the fetched records of this DTM
        /// </summary>
        private void UnRegisterRecordEvents()
        {
            //this method will unregister the events for all registered records
            List<DTGRecord> _arrRecords = this._objRecordManager.FetchAllRegisteredRecords();
            // A null list leaves every handler in place; only records returned by this fetch are
            // detached.
            if (_arrRecords == null)
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
                return;
            }

            foreach (DTGRecord _objRecord in _arrRecords)
            {
                DebugTrace.LogError("RecordManager", _objRecord.Identifier);
                // Removal uses a new delegate for the same method and target, which C# event
                // removal matches, so this detaches the handler added in RegisterRecordEvents.
                _objRecord.RecordStateChanged -=
                    new EventHandler<RecordStateEventArgs>(this.RecordStateChanged);
            }
        }

        /// <summary>
        /// Handles the event for Record state changed event
        /// </summary>
        /// <param name="sender">The record whose sate is to be chnaged</param>
        /// <param name="e">The EventArgs that contains event data</param>
        private void RecordStateChanged(object sender, RecordStateEventArgs e)
        {
            // The sender is cast directly; a sender that is not a DTGRecord throws
            // InvalidCastException here, outside the try block of DoRecordAction.
            DoRecordAction((DTGRecord)sender);
        }

        /// <summary>
        /// Handles the state transitions for the record and sequences
        /// </summary>
        /// <param name="objRecord">The Record whose sate is to be transitioned</param>
        private void DoRecordAction(DTGRecord objRecord)
        {
            // A null record is ignored and no state change is sent.
            if (objRecord == null)
                return;

            int[] rc = new int[256];
            string cmdNoRC = null;
            string strIdentifier = null;
            bool bAbortSeq = false;

            try
            {
                RecordState pCurState = objRecord.FetchRecordState();
                long lErrCode = 0;
                RecordState eNewState = RecordState.REC_RESPONSE_OK;

                // rc[0] carries the command number and rc[1] the response code; the branches below
                // classify rc[1] and use rc[0] to refine some cases and to build error keys.
                rc = objRecord.GetRecordResponseCode();

                strIdentifier = objRecord.Identifier;

                #region Segregate Command Numbers of certain operations from generic responses
                // When rc[0] is 31, the record identifier decides the command number; e.g.
                // WHART_CMD_773_774_ForDownload becomes 773, so any error code or key later built
                // from rc[0] uses 773. Identifiers not listed keep 31.
                if (31 == rc[0])
                {
                    switch (strIdentifier)
                    {
                        case "WHART_CMD_768":
                            rc[0] = 768;
                            break;
                        case "WHART_CMD_771_772":
                            rc[0] = 772;
                            break;
                        case "WHART_CMD_771_772_Download":
                            rc[0] = 771;
                            break;
                        case "WHART_CMD_773_774":
                            rc[0] = 774;
                            break;
                        case "WHART_CMD_773_774_ForDownload":
                            rc[0] = 773;
                            break;
                        case "WHART_CMD_769":
                            rc[0] = 769;
                            break;
                        case "HART_COMMAND_780_READ_1":
                            rc[0] = 780;
                            break;
                        case "HART_COMMAND_780_READ_DUMMY":
                            rc[0] = 780;
                            break;
                        default:
                            break;
                    }
                }
                #endregion
                // The record's current state selects the handling; only the two success states
                // decode rc[1], the others release or reset the record.
                switch (pCurState)
                {
                    #region Idle State
                    // Returning to idle clears the shared busy counter, so the next request starts
                    // with the full 20 busy retries.
                    case RecordState.REC_IDLE:
                        {
                            //Reset Retry Count
                            this._intRetryCount = 0;
                            break;
                        }
                    #endregion
                    #region ERROR States
                    case RecordState.REC_READ_ERROR:
                    case RecordState.REC_WRITE_ERROR:
                        {
                            DebugTrace.LogError(StrComponentName, strIdentifier + "Read/Write request fail-Aborting sequence" + pCurState.ToString());
                            this._objExposed.GetUserActionLog().Log("Read/Write request fail-Aborting sequence" + strIdentifier, pCurState.ToString());
                            // Error states abort the running sequence first and then move the
                            // record to REC_TRANSIENT; the response array is not examined.
                            this.AbortSequence();
                            objRecord.DoAction(RecordState.REC_TRANSIENT);
                            break;
                        }
                    #endregion
                    #region SUCCESS States
                    case RecordState.REC_READ_SUCCESS:
                    case RecordState.REC_WRITE_SUCCESS:
                        {
                            DebugTrace.LogError(StrComponentName, strIdentifier + "Read/Write request -" + pCurState.ToString());
                            this._objExposed.GetUserActionLog().Log("Read/Write request " + strIdentifier, pCurState.ToString());
                            #region Get Response code and decide what to do next
                            // If both the response code and the byte after it are zero, or the
                            // response code is 0xFF, no payload arrived. The sequence is aborted
                            // and the record is released without further decoding.
                            if ((0 == rc[1] && 0 == rc[2]) || 0xFF == rc[1])
                            {
                                //Communication fail. Response Payload is not received at all.
                                AbortSequence();
                                objRecord.DoAction(RecordState.REC_TRANSIENT);
                                return;
                            }

                            #region Response Code == 0x07
                            // The else-if chain is ordered, so single codes tested earlier win
                            // over ranges tested later: 0x07 is handled before 1-6 is reached,
                            // 0x10 before 16-23, 9 before 8-15 and 0x40 before 65-95.
                            if (0x07 == rc[1])
                            {
                                //Configuration changed
                                lErrCode = 30000 + rc[1];
                                // lErrCode becomes 30007. AbortSequence runs now and, since
                                // bAbortSeq is set, once more in the common step after the chain.
                                bAbortSeq = true;

                                eNewState = RecordState.REC_TRANSIENT;
                                AbortSequence();
                            }
                            #endregion
                            #region Response Code == 0x40
                            else if (0x40 == rc[1])
                            {
                                //Data field has invalid data. ErrorCode = 30064
                                lErrCode = 30000 + rc[1];

                                // For 0x40 the code starts as 30064 and is refined by command;
                                // 185, 230 and 238 end in REC_RESPONSE_OK, so the common error
                                // step is skipped and nothing is shown or logged.
                                if (185 == rc[0] || 230 == rc[0] || 238 == rc[0])
                                {
                                    //Password invalid, no special handling needed
                                    eNewState = RecordState.REC_RESPONSE_OK;
                                }
                                else if (231 == rc[0])
                                {
                                    //Start position parameter not valid
                                    lErrCode = 50003;
                                    // Commands 231 and 239 swap 30064 for 50003 or 50004 and go to
                                    // REC_TRANSIENT without an abort; those codes are later only
                                    // written to the debug log.
                                    eNewState = RecordState.REC_TRANSIENT;
                                }
                                else if (239 == rc[0])
                                {
                                    //Download not applicable to the device type
                                    lErrCode = 50004;
                                    eNewState = RecordState.REC_TRANSIENT;
                                }
                                else
                                {
                                    // Any other command keeps 30064, is marked for abort in the
                                    // common step and goes to REC_TRANSIENT.
                                    bAbortSeq = true;
                                    eNewState = RecordState.REC_TRANSIENT;
                                }
                            }
                            #endregion
                            #region Response Code (128 - 255)
                            else if (128 <= rc[1] && 255 >= rc[1])
                            {
                                // _lRepeatCounter counts these replies across all records and is
                                // cleared only here and on a 0x00 reply. From 0, eleven replies
                                // raise it to 11; the twelfth finds it above 10 and ends with
                                // 40010, a cleared counter and an aborted sequence.
                                if (this._lRepeatCounter > 10)
                                {
                                    lErrCode = 40010;
                                    this._lRepeatCounter = 0;
                                    bAbortSeq = true;
                                    eNewState = RecordState.REC_TRANSIENT;
                                    AbortSequence();
                                }
                                else
                                {
                                    this._lRepeatCounter++;
                                    // Below the limit the record still goes to REC_TRANSIENT with
                                    // lErrCode left at 0, so the common step neither shows nor
                                    // logs anything.
                                    eNewState = RecordState.REC_TRANSIENT;
                                }
                            }
                            #endregion
                            #region Response Code == 0x20
                            else if (0x20 == rc[1]) // Busy
                            {
                                //Enterred Busy loop
                                //Retry 20 times and after that ask user if retry or abort
                                if (strIdentifier == "WHART_CMD_769")
                                {
                                    // The responded flags for 769 and the 780 reads are cleared on
                                    // busy and set again on 0x00, so each reflects only the latest
                                    // reply for its record.
                                    _blnIsCmd769Responded = false;
                                }
                                if (strIdentifier == "HART_COMMAND_780_READ_1")
                                {
                                    _blnIsCmd7801Responded = false;
                                }
                                if (strIdentifier == "HART_COMMAND_780_READ_2")
                                {
                                    _blnIsCmd7802Responded = false;
                                }
                                if (strIdentifier == "HART_COMMAND_780_READ_3")
                                {
                                    _blnIsCmd7803Responded = false;
                                }
                                if (strIdentifier == "HART_COMMAND_780_READ_4")
                                {
                                    _blnIsCmd7804Responded = false;
                                }
                                if (strIdentifier == "HART_COMMAND_780_READ_5")
                                {
                                    _blnIsCmd7805Responded = false;
                                }

                                // The counter is shared by all records and counts busy replies
                                // since the last idle state, 33/34 or 0x00 reply, or since the
                                // dialog below reset it.
                                _intRetryCount++;

                                // && binds tighter than ||, so this reads: count at most 20 and
                                // the last busy record is this one or none. E.g. with count 5 and
                                // another record last busy, the else path runs although 20 is not
                                // reached.
                                if ((_intRetryCount <= 20) && (_strLastBusyRespCmdName == strIdentifier) || (_intRetryCount <= 20) && (_strLastBusyRespCmdName == string.Empty))
                                {
                                    // Remembering the identifier lets the same record keep
                                    // retrying; it is reset to string.Empty only on a 0x00 reply.
                                    _strLastBusyRespCmdName = strIdentifier;
                                    eNewState = RecordState.REC_RETRY;
                                    // The record is put into REC_RETRY here, and the same state is
                                    // passed again by the final DoAction after the chain.
                                    objRecord.DoAction(eNewState);
                                }
                                else
                                {
                                    eNewState = RecordState.REC_TRANSIENT;

                                    // The six listed network-settings records are set back to
                                    // REC_RETRY even past the limit or when another record was
                                    // last busy; for any other record eNewState stays
                                    // REC_TRANSIENT unless the dialog below changes it.
                                    if (strIdentifier == "WHART_CMD_769" || strIdentifier == "WHART_CMD_773_774" ||
                                        strIdentifier == "WHART_CMD_771_772" || strIdentifier == "WHART_CMD_773_774_ForDownload" ||
                                        strIdentifier == "WHART_CMD_771_772_Download" || strIdentifier == "WHART_CMD_768")
                                    {
                                        _strLastBusyRespCmdName = strIdentifier;
                                        eNewState = RecordState.REC_RETRY;
                                        objRecord.DoAction(eNewState);
                                    }

                                    // The user is asked only once the count passes 20; it is reset
                                    // first, so choosing Retry grants another 20 busy replies,
                                    // while Cancel aborts here and again through bAbortSeq in the
                                    // common step.
                                    if (_intRetryCount > 20)
                                    {
                                        _intRetryCount = 0;

                                        DialogResult result = DialogResult.None;

                                        result = this._objDlg.DTGMessageBox(LoadResString("DTM_MAXRETRY_COUNT_EXCEEDED"), MessageBoxButtons.RetryCancel,
                                                                                                    MessageBoxIcon.Question,
                                                                                                    MessageBoxDefaultButton.Button1,
                                                                                                    MessageBoxOptions.DefaultDesktopOnly,
                                                                                                    LoadResString("RETRY"));

                                        if (result == DialogResult.Retry)
                                        {
                                            eNewState = RecordState.REC_RETRY;
                                        }
                                        else
                                        {
                                            eNewState = RecordState.REC_TRANSIENT;
                                            bAbortSeq = true;
                                            AbortSequence();
                                        }
                                    }

                                    objRecord.DoAction(eNewState);
                                }
                            }
                            #endregion
                            #region Response Code == 33 or 34
                            else if (33 == rc[1] || 34 == rc[1])
                            {
                                // The progress dialog and its thread are created only on the first
                                // delayed reply; while _blnDelayResponse stays true, later 33 or
                                // 34 replies reuse the open dialog.
                                if (false == _blnDelayResponse)
                                {
                                    this._objDRMProgress = new DRMProgress();

                                    //Create a new thread
                                    ThreadStart objThreadStart = new ThreadStart(this.DRMShowProgressDialog);

                                    Thread objThread = new Thread(objThreadStart);
                                    // DRMShowProgressDialog blocks in ShowDialog, so it gets its
                                    // own thread and this handler carries on deciding the record's
                                    // state.
                                    objThread.Start();
                                }

                                //Reset Retry Count
                                this._intRetryCount = 0;

                                // The flag is set before HandleDelayResponse, which may clear it
                                // when no retry count is configured or the user cancels; its value
                                // afterwards selects the state below.
                                this._blnDelayResponse = true;
                                
                                if (null != this._objExposed)
                                {
                                    this._objExposed.GetUserActionLog().Log("DelayResponse for code " + objRecord.Identifier, "");
                                }

                                System.Diagnostics.Trace.WriteLine("DRM:Inside RESPONSE_OK cmd 103 109" + this._blnDelayResponse.ToString(CultureInfo.InvariantCulture) + objRecord.Identifier);

                                // Handle the delay response
                                this.HandleDelayResponse(objRecord);
                                
                                // While attempts remain the flag stays true and the record goes to
                                // REC_RETRY; if HandleDelayResponse gave up, the record is
                                // accepted with REC_RESPONSE_OK and lErrCode stays 0.
                                eNewState = (this._blnDelayResponse == true) ? RecordState.REC_RETRY : RecordState.REC_RESPONSE_OK;
                                objRecord.DoAction(eNewState);
                            }
                            #endregion
                            #region Response Code == 09
                            else if (9 == rc[1])
                            {
                                //No bandwidth
                                if (strIdentifier == "WHART_CMD_109" ||
                                    strIdentifier == "WHART_CMD_109_1" ||
                                    strIdentifier == "WHART_CMD_109_2" ||
                                    strIdentifier == "WHART_CMD_DRM0_109" ||
                                    strIdentifier == "WHART_CMD_DRM0_109_1" ||
                                    strIdentifier == "WHART_CMD_DRM0_109_2")
                                {
                                    // Only the listed 109 records show the information box; for
                                    // any other record a 9 leaves eNewState at REC_RESPONSE_OK and
                                    // lErrCode at 0, so the reply is accepted silently.
                                    eNewState = RecordState.REC_RESPONSE_OK;
                                    this._objDlg.DTGMessageBox(LoadResString("DTM_NETWORKSETTINGS_NOBANDWIDTH"),
                                                            MessageBoxButtons.OK, MessageBoxIcon.Information,
                                                            MessageBoxDefaultButton.Button1,
                                                            0,
                                                            LoadResString("DTM_TITLE_NETWORKSETTINGS"));
                                }
                            }
                            #endregion
                            #region Response Code == 0x10
                            else if (0x10 == rc[1])
                            {
                                // 0x10 shows one of two messages depending on the record and ends
                                // in REC_RESPONSE_OK; any other record gets the same state with no
                                // message.
                                if (strIdentifier == "WHART_CMD_768")
                                {
                                    eNewState = RecordState.REC_RESPONSE_OK;
                                    this._objDlg.DTGMessageBox(LoadResString("DTM_NETWORKSETTINGS_ACCESSRESTRICTED_768")
                                                            , MessageBoxButtons.OK, MessageBoxIcon.Information,
                                                            MessageBoxDefaultButton.Button1, 0,
                                                            LoadResString("DTM_TITLE_NETWORKSETTINGS"));
                                }
                                else if (strIdentifier == "WHART_CMD_773_774" || strIdentifier == "WHART_CMD_773_774_ForDownload")
                                {
                                    eNewState = RecordState.REC_RESPONSE_OK;
                                    this._objDlg.DTGMessageBox(LoadResString("DTM_NETWORKSETTINGS_ACCESSRESTRICTED_773")
                                                            , MessageBoxButtons.OK, MessageBoxIcon.Information,
                                                            MessageBoxDefaultButton.Button1, 0,
                                                            LoadResString("DTM_TITLE_NETWORKSETTINGS"));
                                }
                            }
                            #endregion
                            #region Response Code == 0x00
                            else if (0 == rc[1])
                            {
                                // A 0x00 reply ends a busy run: the last busy name, the repeat
                                // counter and the retry counter are cleared, and the responded
                                // flag of a tracked record is set.
                                _strLastBusyRespCmdName = string.Empty;
                                if (strIdentifier == "WHART_CMD_769")
                                {
                                    _blnIsCmd769Responded = true;
                                }
                                if (strIdentifier == "HART_COMMAND_780_READ_1")
                                {
                                    _blnIsCmd7801Responded = true;
                                }
                                if (strIdentifier == "HART_COMMAND_780_READ_2")
                                {
                                    _blnIsCmd7802Responded = true;
                                }
                                if (strIdentifier == "HART_COMMAND_780_READ_3")
                                {
                                    _blnIsCmd7803Responded = true;
                                }
                                if (strIdentifier == "HART_COMMAND_780_READ_4")
                                {
                                    _blnIsCmd7804Responded = true;
                                }
                                if (strIdentifier == "HART_COMMAND_780_READ_5")
                                {
                                    _blnIsCmd7805Responded = true;
                                }

                                // 30000 is excluded from messages and logs, and REC_RESPONSE_OK
                                // skips the common error step in any case.
                                lErrCode = 30000;
                                this._lRepeatCounter = 0;

                                //Reset Retry Count
                                this._intRetryCount = 0;

                                // During a delayed-reply run, any 0x00 reply closes the progress
                                // dialog and clears the flag, but the queue changes only if this
                                // record is tracked in _hshDelayedReplyCounts.
                                if (true == this._blnDelayResponse)
                                {
                                    this._objDRMProgress.Close();
                                    this._blnDelayResponse = false;
                                    if (this._hshDelayedReplyCounts.ContainsKey(objRecord))
                                    {
                                        this._hshDelayedReplyCounts.Remove(objRecord);
                                        this.objQueue.Remove(objRecord);
                                        // Once the last tracked record has answered, the dynamic
                                        // sequence is cleared and objDelayResponse.SetComplete is
                                        // called without arguments, after which the stored result
                                        // fields are reset.
                                        if (this.objQueue.Count == 0)
                                        {
                                            this.ClearSequence();
                                            this._toRunDrSeq = false;
                                            this.objDelayResponse.SetComplete();
                                            this._delayResp1 = string.Empty;
                                            this._delayRespSuccess1 = false;
                                            this._delayResp2 = string.Empty;
                                            this._delayRespSuccess2 = false;
                                        }
                                        // These assignments follow the reset, so the answering
                                        // record is stored as the first successful result even
                                        // when the run just completed; with records still queued
                                        // it is kept for the SetComplete call in
                                        // HandleDelayResponse.
                                        this._delayResp1 = objRecord.Identifier;
                                        this._delayRespSuccess1 = true;
                                    }
                                }

                                eNewState = RecordState.REC_RESPONSE_OK;
                            }
                            #endregion
                            #region Response Code == 0x01 - 0x06 and 0x10 - 0x17 and 0x23 - 0x3F
                            else if ((rc[1] >= 1 && rc[1] <= 6) ||
                                     (rc[1] >= 16 && rc[1] <= 23) ||
                                     (rc[1] >= 35 && rc[1] <= 63))
                            {
                                // Codes 1-6, 17-23 and 35-63 give 30000 plus the code, e.g. 5
                                // gives 30005, and REC_TRANSIENT without an abort.
                                lErrCode = 30000 + rc[1];

                                eNewState = RecordState.REC_TRANSIENT;
                            }
                            #endregion
                            #region Response Code == 0x18 - 0x1B and 0x60 - 0x6F
                            else if ((rc[1] >= 24 && rc[1] <= 27) 
                                || (rc[1] >= 96 && rc[1] <= 111))
                            {
                                // These codes are stored in lErrCode but the record is accepted
                                // with REC_RESPONSE_OK, so the common error step does not run and
                                // nothing is shown or logged.
                                lErrCode = 30000 + rc[1];

                                eNewState = RecordState.REC_RESPONSE_OK;
                            }
                            #endregion
                            #region Response Code == 0x08 - 0x0F, 0x1C - 0x1F and 0x41 - 0x5F
                            else if ((rc[1] >= 8 && rc[1] <= 15) ||
                                    (rc[1] >= 28 && rc[1] <= 31) ||
                                    (rc[1] >= 65 && rc[1] <= 95))
                            {
                                // The command number is folded into the code here: rc[0] 48 with
                                // rc[1] 65 gives 4865.
                                lErrCode = (rc[0] * 100) + rc[1];
                                eNewState = RecordState.REC_TRANSIENT;
                            }
                            #endregion
                            #region All other Response Codes
                            else
                            {
                                // Anything not matched above, e.g. 112 to 127, gets 50000 and
                                // REC_TRANSIENT.
                                lErrCode = 50000;
                                eNewState = RecordState.REC_TRANSIENT;
                            }
                            #endregion
                            #endregion

                            // The common step runs for REC_TRANSIENT results and for pending
                            // aborts; REC_RETRY and REC_RESPONSE_OK results only reach the final
                            // DoAction.
                            if (RecordState.REC_TRANSIENT == eNewState || bAbortSeq)
                            {
                                if (bAbortSeq)
                                {
                                    AbortSequence();
                                    bAbortSeq = false;
                                }

                                // From here only the error code should be returned

                                cmdNoRC = string.Format(this._objCurrentCulture, "{0:000000}", ((rc[0] * 1000) + rc[1]));

                                // cmdNoRC is the command times 1000 plus the code, zero-padded to
                                // six digits: rc[0] 48 and rc[1] 5 give 048005, and a remapped 769
                                // with 64 gives 769064.
                                System.Diagnostics.Debug.WriteLine(cmdNoRC);

                                // The title key is the command times 100, e.g. 4800 for command
                                // 48; when LoadResString hands back that key text unchanged, the
                                // record identifier is used as the title instead.
                                int intCmdNameKey = rc[0] * 100;

                                strIdentifier = LoadResString(intCmdNameKey.ToString(this._objCurrentCulture));

                                if (intCmdNameKey.ToString(this._objCurrentCulture) == strIdentifier)
                                {
                                    strIdentifier = objRecord.Identifier;
                                }

                                // Write protection replaces whatever title was chosen with one
                                // fixed resource string.
                                if (this._blnWriteProtected)
                                {
                                    strIdentifier = LoadResString("DTM_AM_TTH300_TTF300_TSPXXX_TSA101");
                                }

                                #region Message Box for specific err codes
                                // 0, 30000 and 30016 pass silently. Of the rest, only 30002,
                                // 30003, 30004 and 30007 reach the user, and only when the command
                                // is not 780; every other code goes to the debug log with cmdNoRC
                                // and the title.
                                if (0 != lErrCode &&
                                    30000 != lErrCode &&
                                    30016 != lErrCode)
                                {
                                    if (30007 == lErrCode ||
                                        30003 == lErrCode ||
                                        30004 == lErrCode ||
                                        30002 == lErrCode)
                                    {
                                        if (780 != rc[0])
                                        {
                                            // The caption is looked up once more through
                                            // LoadResString from strIdentifier, which already
                                            // holds the resolved title or the record identifier.
                                            this._objDlg.DTGMessageBox(LoadResString(lErrCode.ToString(this._objCurrentCulture)),
                                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                                     MessageBoxDefaultButton.Button1,
                                                                     MessageBoxOptions.DefaultDesktopOnly,
                                                                     LoadResString(strIdentifier));
                                        }
                                        if (30002 == lErrCode)
                                        {
                                            // 30002 also sets _blnInvalidSelection, even for
                                            // command 780 where no box is shown.
                                            this._blnInvalidSelection = true;
                                        }
                                    }
                                    else
                                    {
                                        DebugTrace.LogError(StrComponentName, cmdNoRC + "_" + strIdentifier + ": " +
                                                          LoadResString(lErrCode.ToString(this._objCurrentCulture)));
                                    }
                                }
                                #endregion
                            }

                            // Every success-state path that does not return early ends here, so
                            // the record always receives eNewState, including paths that already
                            // called DoAction earlier.
                            objRecord.DoAction(eNewState);
                            rc = null;
                            break;
                        }
                    #endregion
                    // Any other state is logged and the record is moved to REC_RESPONSE_OK.
                    default:
                        {
                            DebugTrace.LogError(StrComponentName, strIdentifier + "Read/Write request fail-default" + pCurState.ToString());
                            this._objExposed.GetUserActionLog().Log("Read/Write request default" + strIdentifier, pCurState.ToString());

                            objRecord.DoAction(RecordState.REC_RESPONSE_OK);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                DebugTrace.LogError(StrComponentName, ex.Message + ex.StackTrace);
                // An exception anywhere above, including from a message box or a null or short
                // response array, releases the record as REC_RESPONSE_OK instead of leaving it
                // waiting.
                objRecord.DoAction(RecordState.REC_RESPONSE_OK);
            }
        }

        /// <summary>
        /// Helper method to Display Progress Bar
        /// </summary>
        private void DRMShowProgressDialog()
        {
            try
            {
                // The dialog is owned by the process's main window through WindowWrapper, and
                // ShowDialog blocks this thread until _objDRMProgress.Close is called from the
                // record handling.
                Process p = Process.GetCurrentProcess();
                IntPtr MainWindow = p.MainWindowHandle;
                this._objDRMProgress.BringToFront();
                this._objDRMProgress.ShowDialog(new WindowWrapper(MainWindow));
            }
            catch (Exception ex)
            {
                // Errors on this thread are only logged; an unhandled exception on a separate
                // thread would otherwise end the process.
                DebugTrace.LogError("Record Manager", ex.StackTrace);
            }
        }

        /// <summary>
        /// Counts delayed replies per record. _hshDelayedReplyCounts maps each record to its number of
        /// attempts, and objQueue holds the records still waiting.
        /// </summary>
        void HandleDelayResponse(DTGRecord currentRecord)
        {
            // Zero, from a missing _objDelayResponseRdr or a configured Retrycount of 0, turns
            // delayed-reply handling off for this reply: the flag is cleared and the dialog
            // closed, so the caller accepts the record with REC_RESPONSE_OK.
            int iMaxRetryCount = 0;

            if (null != this._objDelayResponseRdr)
            {
                iMaxRetryCount = this._objDelayResponseRdr.Retrycount;
            }

            if (0 == iMaxRetryCount)
            {
                this._blnDelayResponse = false;
                this._objDRMProgress.Close();
                if (null != this._objExposed)
                {
                    this._objExposed.GetUserActionLog().Log("DelayResponse file couldn`t found ", "");
                }
                return;
            }

            if (null != this._objExposed)
            {
                this._objExposed.GetUserActionLog().Log("Entered DelayResponse for " + currentRecord.Identifier, "");
            }
            // If the map is null nothing is tracked and _blnDelayResponse keeps the true set by
            // the caller, so the record is retried.
            if (null != _hshDelayedReplyCounts)
            {
                int hashCount = this._hshDelayedReplyCounts.Count;

                // An empty map starts a new run: leftover queue entries are dropped and this
                // record becomes the only tracked one, with count 1.
                if (0 < hashCount)
                {
                    if (this._hshDelayedReplyCounts.ContainsKey(currentRecord))
                    {
                        // Counts are read back with an int cast and rewritten by Remove and Add.
                        // With Retrycount 3, a new record gets 1, then 2 and 3; its next delayed
                        // reply finds 3, which is not below 3, and opens the dialog.
                        int retryCount = (int)this._hshDelayedReplyCounts[currentRecord];
                        if (retryCount < iMaxRetryCount)
                        {
                            retryCount = retryCount + 1;
                            this._hshDelayedReplyCounts.Remove(currentRecord);
                            this._hshDelayedReplyCounts.Add(currentRecord, retryCount);
                            this._blnDelayResponse = true;
                            string msg = "Retry count for record " + currentRecord.Identifier + "is :";
                            if (null != this._objExposed)
                            {
                                this._objExposed.GetUserActionLog().Log(msg + retryCount.ToString(CultureInfo.InvariantCulture), "");
                            }
                        }
                        else
                        {
                            DialogResult result = _objDlg.DTGMessageBox(LoadResString("DTM_DRM_MAX_RETRY_COUNT_FOR_DRM_REACHED_RETRY"),
                            MessageBoxButtons.RetryCancel,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                            0, LoadResString("DTM_DRM_MAX_RETRY_COUNT_FOR_DRM_REACHED_RETRY"));
                            if (result == DialogResult.Retry)
                            {
                                // Retry sets the count back to 0, so the record gets the full
                                // Retrycount again before the next prompt.
                                retryCount = 0;
                                this._hshDelayedReplyCounts.Remove(currentRecord);
                                this._hshDelayedReplyCounts.Add(currentRecord, retryCount);
                                this._blnDelayResponse = true;
                            }
                            else
                            {
                                // Cancel drops the record from the map and the queue and closes
                                // the dialog; the run only completes when no queued record
                                // remains.
                                this._objDRMProgress.Close();
                                this._hshDelayedReplyCounts.Remove(currentRecord);
                                this.objQueue.Remove(currentRecord);
                                this._blnDelayResponse = false;
                                string msg = "Max Retry count for record " + currentRecord.Identifier + "is :";
                                if (this._objExposed != null)
                                {
                                    this._objExposed.GetUserActionLog().Log(msg + retryCount.ToString(CultureInfo.InvariantCulture), "");
                                }
                                
                                if (this.objQueue.Count == 0)
                                {
                                    // The cancelled record is reported as the second, failed
                                    // result together with the first result stored earlier, and
                                    // then all result fields are reset.
                                    this._delayResp2 = currentRecord.Identifier;
                                    this._delayRespSuccess2 = false;
                                    

                                    this.ClearSequence();
                                    this._toRunDrSeq = false;
                                    this.objDelayResponse.SetComplete(this._delayResp1, this._delayRespSuccess1, this._delayResp2, this._delayRespSuccess2);
                                    this._delayResp1 = string.Empty;
                                    this._delayRespSuccess1 = false;
                                    this._delayResp2 = string.Empty;
                                    this._delayRespSuccess2 = false;
                                    this._blnDelayResponse = false;
                                }

                                if (null != this._objExposed)
                                {
                                    this._objExposed.GetUserActionLog().Log(currentRecord.Identifier.ToString(CultureInfo.InvariantCulture) + " Max Retry count reached", "");
                                }

                                // These lines follow the completion block, so the cancelled record
                                // is stored as the first result, marked failed, whether or not the
                                // run just ended.
                                this._delayResp1 = currentRecord.Identifier;
                                this._delayRespSuccess1 = false;
                                

                            }
                        }
                    }

                    else
                    {
                        // A record not yet tracked joins the running set with count 1 and keeps
                        // the delayed-reply flag on.
                        this._hshDelayedReplyCounts.Add(currentRecord, 1);
                        this.objQueue.Add(currentRecord);
                        this._blnDelayResponse = true;

                    }
                }
                else
                {
                    this.objQueue.Clear();
                    this._hshDelayedReplyCounts.Clear();
                    this._hshDelayedReplyCounts.Add(currentRecord, 1);
                    this.objQueue.Add(currentRecord);
                    this._blnDelayResponse = true;
                }
            }
        }

        /// <summary>
        /// Empties all pending delay-response state and removes every record from the dynamic
        /// sequence. _blnShowDelayResponse is set to true, and the progress dialog is closed.
        /// </summary>
        private void ClearSequence()
        {
            // The in-memory queues are cleared first; then the records of DynamicSequence are read
            // into the _recordname field and that same list is passed to RemoveRecordsOfSequence.
            this.objQueue.Clear();
            this._hshDelayedReplyCounts.Clear();
            this.objStrQueue.Clear();
            this._seqDr.GetAllRecordsOfSequence("DynamicSequence", out _recordname);
            this._seqDr.RemoveRecordsOfSequence("DynamicSequence", _recordname);
            // Unlike AbortDelayResponseSequence, this neither aborts the current sequence nor sets
            // _blnAbortClick.
            this._blnShowDelayResponse = true;
            this._blnDelayResponse = false;
            this._objDRMProgress.Close();
        }

        private void ConfigTimeout()
        {
            // Thread.Sleep blocks whichever thread runs this for the configured timeout;
            // afterwards DynamicSequence is started only if AbortDelayResponseSequence has not set
            // _blnAbortClick in the meantime.
            Thread.Sleep(this._objDelayResponseRdr.Timeout);
            if (this._blnAbortClick == false)
            {
                // The returned GeneralCodes value is not checked, so the log entry is written
                // whether or not the sequence started.
                this.RunInQueueSeqence("DynamicSequence");
                if (null != this._objExposed)
                {
                    this._objExposed.GetUserActionLog().Log("run sequence", "");
                }
            }
        }

        void DelayResponseOpen()
        {
        }


        #endregion

        #region IAlwaysView Members

        void IAlwaysView.AbortDelayResponseSequence()
        {
            // Clears the same state as ClearSequence and also sends Sequence.ABORT to the current
            // sequence; the dynamic sequence's records are removed before the abort is sent.
            this.objQueue.Clear();
            this._hshDelayedReplyCounts.Clear();
            this.objStrQueue.Clear();
            this._seqDr.GetAllRecordsOfSequence("DynamicSequence",out _recordname);
            this._seqDr.RemoveRecordsOfSequence("DynamicSequence", _recordname);
            this._seqCurrentSequence.DOAction(Sequence.ABORT);
            this._blnShowDelayResponse = true;
            this._blnDelayResponse = false;
            // _blnAbortClick stops a pending ConfigTimeout from starting DynamicSequence once its
            // wait ends.
            this._blnAbortClick = true;
            this._objDRMProgress.Close();
        }
        #endregion

        #region IDTMStartAlwaysCallback Members
        /// <summary>
        /// Starts a named sequence through _objFDTManagerCallback and returns OK when the request
        /// was accepted, ERROR otherwise.
        /// </summary>
        private GeneralCodes RunInQueueSeqence(string strSequenceName)
        {
            // Check whether device state is Connected or not. If the state is not connected, error
            // is logged and appropriate value is returned
            if (this._blnIsConnected == false)
            {
                // While disconnected nothing is registered or requested.
                DebugTrace.LogError(StrComponentName, Severity.ERROR, "Can't Start Sequence : Device State is not connected");
                return GeneralCodes.ERROR;
            }

            // Check whether sequence with specified identifier is already registered with 
            // Sequence Manager. If not registered, register it
            DTGSequence objSequence = this._objSequenceManager.GetSequenceByIdentifier(strSequenceName);
            if (null == objSequence)
            {
                // An unknown sequence is registered on demand before it is requested, and its
                // state changes are handled like those of the sequences registered on connect.
                objSequence = this._objSequenceManager.RegisterSequence(strSequenceName, 0);
                // The 0 passed to RegisterSequence is used as given; a null result returns ERROR
                // before any handler is subscribed.
                if (null == objSequence)
                {
                    return GeneralCodes.ERROR;
                }
                objSequence.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(SeqSequenceStateChanged);
            }
            GeneralCodes rc;
            // Each request gets a new GUID string as its identifier, so repeated requests for the
            // same sequence carry different ids.
            bool blnRetVal = this._objFDTManagerCallback.NormalSequenceRequest(
                System.Guid.NewGuid().ToString(), strSequenceName);

            if (blnRetVal == false)
            {
                DebugTrace.LogError(StrComponentName, Severity.ERROR, " Error starting Sequence " + strSequenceName);

                // A false return is logged and reported as ERROR; no retry is made.
                rc = GeneralCodes.ERROR;
            }

            else
            {
                DebugTrace.LogError(StrComponentName, Severity.INFO, "Sequence " + strSequenceName + " started Successfully");

                rc = GeneralCodes.OK;
            }

            return rc;
        }

        /// <summary>
        /// Called once from RegisterSequencesAndRecords; sequences registered later by
        /// RunInQueueSeqence subscribe SeqSequenceStateChanged themselves.
        /// </summary>
        private void RegisterSequenceEvents()
        {
            //this method will register the events for all registered sequences
            List<DTGSequence> _arrSequences = this._objSequenceManager.FetchAllRegisteredSequences();
            // A null list is only logged, and no sequence receives SeqSequenceStateChanged from
            // this method.
            if (_arrSequences == null)
            {
                DebugTrace.LogError("SequenceManager", "No Sequence is Registered");

                return;
            }

            foreach (DTGSequence _objSequence in _arrSequences)
            {
                string strIdentifier = _objSequence.Identifier;
                DebugTrace.LogError("SequenceName--", strIdentifier);

                _objSequence.SequenceStateChanged +=
                    new EventHandler<SequenceStateEventArgs>(SeqSequenceStateChanged);
            }
        }
        #endregion
    }
}
