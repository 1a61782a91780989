// Stand-in for the host's DTM framework library: sequences and records. A sequence walks its
// records against the device stand-in (a read copies device values into the items, a write copies
// the items to the device). Each sequence and record reports its state through the item of its own
// name, so the views registered there hear of it and route it to RaiseEvent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class SequenceStateEventArgs : EventArgs
    {
        public SequenceStateEventArgs(Sequence state) { SeqState = state; }
        public Sequence SeqState { get; private set; }
    }

    public sealed class RecordStateEventArgs : EventArgs
    {
        public RecordStateEventArgs(RecordState state) { State = state; }
        public RecordState State { get; private set; }
    }

    /// <summary>The sequences and records as the device data and the DTM set them up.</summary>
    sealed class SequenceRunner : ISequence
    {
        sealed class RecordRun
        {
            public RecordState State;
            public RecordState? Action;
            public int[] Response = new int[3];
        }

        readonly AppletItemManager _manager;
        readonly Dictionary<string, List<string>> _records;
        readonly Dictionary<string, RecordRun> _runs = new Dictionary<string, RecordRun>();
        readonly HashSet<string> _running = new HashSet<string>();
        readonly HashSet<string> _aborted = new HashSet<string>();

        public SequenceRunner(AppletItemManager manager)
        {
            _manager = manager;
            _records = manager.Data.Sequences.ToDictionary(s => s.Key, s => s.Value.ToList());
        }

        public bool Exists(string sequence)
        {
            lock (_records)
                return sequence != null && _records.ContainsKey(sequence);
        }

        public bool IsRecord(string record)
        {
            return record != null && _manager.Data.Records.ContainsKey(record);
        }

        /// <summary>The item through which a sequence or record reports its state.</summary>
        public AppletItem StateItem(string name)
        {
            return _manager.Ensure(name, DataTypeId.DT_Signed);
        }

        RecordRun Run(string record)
        {
            lock (_runs)
            {
                RecordRun run;
                if (!_runs.TryGetValue(record, out run))
                    _runs[record] = run = new RecordRun();
                return run;
            }
        }

        public RecordState State(string record) { return Run(record).State; }

        public int[] Response(string record) { return (int[])Run(record).Response.Clone(); }

        public void Answer(string record, RecordState action) { Run(record).Action = action; }

        public void Abort(string sequence)
        {
            lock (_running)
                if (_running.Contains(sequence))
                    _aborted.Add(sequence);
        }

        /// <summary>
        /// Runs the sequence: read active or write active, each record in turn, then stopped. A
        /// sequence that is already running, or is unknown, does not start.
        /// </summary>
        public GeneralCodes Start(string sequence, bool force)
        {
            List<string> records;
            lock (_records)
            {
                if (sequence == null || !_records.TryGetValue(sequence, out records))
                    return GeneralCodes.E_FAIL;
                records = records.ToList();
            }
            lock (_running)
            {
                if (!_running.Add(sequence))
                    return GeneralCodes.E_FAIL;
                _aborted.Remove(sequence);
            }
            try
            {
                bool write = records.Count > 0 && IsRecord(records[0]) && _manager.Data.Records[records[0]].Write;
                SetState(sequence, write ? Sequence.seqStateWriteActive : Sequence.seqStateReadActive);
                foreach (string record in records)
                {
                    if (Aborted(sequence))
                        break;
                    if (IsRecord(record))
                        Transfer(sequence, _manager.Data.Records[record]);
                }
            }
            finally
            {
                lock (_running)
                {
                    _running.Remove(sequence);
                    _aborted.Remove(sequence);
                }
            }
            SetState(sequence, Sequence.seqStateStopped);
            return GeneralCodes.OK;
        }

        /// <summary>The adjust phase after a read: adjust active, then stopped.</summary>
        public GeneralCodes Adjust(string sequence)
        {
            if (!Exists(sequence))
                return GeneralCodes.E_FAIL;
            SetState(sequence, Sequence.seqStateAdjustActive);
            SetState(sequence, Sequence.seqStateStopped);
            return GeneralCodes.OK;
        }

        bool Aborted(string sequence)
        {
            lock (_running)
                return _aborted.Contains(sequence);
        }

        void SetState(string name, Sequence state)
        {
            _manager.Set(StateItem(name), (double)(int)state);
        }

        /// <summary>
        /// Sends one record and reports its state, then does what the view answered: a retry sends
        /// it again at once. Each send takes the record's next response code, if the device data
        /// gives it more than one.
        /// </summary>
        void Transfer(string sequence, RecordDefinition record)
        {
            RecordRun run = Run(record.Name);
            AppletItem stateItem = StateItem(record.Name);
            if (run.State != RecordState.REC_IDLE)
            {
                run.State = RecordState.REC_IDLE;
                _manager.Set(stateItem, (double)(int)RecordState.REC_IDLE);
            }
            while (true)
            {
                int code;
                Queue<int> later;
                lock (_manager.Data)
                {
                    code = _manager.Data.ResponseCodes.TryGetValue(record.Name, out code) ? code : 0;
                    if (_manager.Data.LaterResponseCodes.TryGetValue(record.Name, out later) && later.Count > 0)
                        _manager.Data.ResponseCodes[record.Name] = later.Dequeue();
                }
                if (code == 0)
                    Exchange(record);
                run.Response = new[] { record.Command, code, 1 };
                run.Action = null;
                run.State = record.Write ? RecordState.REC_WRITE_SUCCESS : RecordState.REC_READ_SUCCESS;
                _manager.Set(stateItem, (double)(int)run.State);
                if (run.Action != RecordState.REC_RETRY || Aborted(sequence))
                    return;
            }
        }

        void Exchange(RecordDefinition record)
        {
            foreach (string name in record.Items)
            {
                AppletItem item = _manager.Find(name);
                if (item == null)
                    continue;
                if (record.Write)
                {
                    lock (_manager.Data)
                        _manager.Data.DeviceValues[name] = item.Value;
                    _manager.Put(item, item.Value, 0, (int)(StateInfo.Write | StateInfo.FromDevice));
                }
                else
                {
                    object value;
                    lock (_manager.Data)
                        _manager.Data.DeviceValues.TryGetValue(name, out value);
                    _manager.Put(item, value ?? item.Value, 0, (int)(StateInfo.Read | StateInfo.FromDevice));
                }
            }
        }

        #region ISequence

        public GeneralCodes GetAllRecordsOfSequence(string sequenceName, out List<string> records)
        {
            lock (_records)
            {
                List<string> list;
                records = sequenceName != null && _records.TryGetValue(sequenceName, out list) ? list.ToList() : new List<string>();
                return sequenceName != null && _records.ContainsKey(sequenceName) ? GeneralCodes.OK : GeneralCodes.OBJECT_NOT_FOUND;
            }
        }

        public GeneralCodes RemoveRecordsOfSequence(string sequenceName, List<string> records)
        {
            lock (_records)
            {
                List<string> list;
                if (sequenceName == null || !_records.TryGetValue(sequenceName, out list))
                    return GeneralCodes.OBJECT_NOT_FOUND;
                list.RemoveAll(r => records != null && records.Contains(r));
                return GeneralCodes.OK;
            }
        }

        /// <summary>Appends the records; a sequence not yet known is made (the DTM's dynamic ones).</summary>
        public GeneralCodes AddRecordsToSequence(string sequenceName, List<string> records, SequenceType type)
        {
            if (sequenceName == null || records == null)
                return GeneralCodes.E_FAIL;
            lock (_records)
            {
                List<string> list;
                if (!_records.TryGetValue(sequenceName, out list))
                    _records[sequenceName] = list = new List<string>();
                list.AddRange(records);
            }
            return GeneralCodes.OK;
        }

        #endregion
    }

    public sealed class DTGSequence
    {
        readonly SequenceRunner _runner;

        internal DTGSequence(string identifier, SequenceRunner runner)
        {
            Identifier = identifier;
            _runner = runner;
        }

        public string Identifier { get; private set; }

        public event EventHandler<SequenceStateEventArgs> SequenceStateChanged;

        public GeneralCodes Force()
        {
            return _runner.Start(Identifier, true);
        }

        /// <summary>Abort stops the running sequence after its current record; other actions acknowledge.</summary>
        public GeneralCodes DOAction(Sequence action)
        {
            if (action == Sequence.Abort)
                _runner.Abort(Identifier);
            return GeneralCodes.OK;
        }

        /// <summary>Raises SequenceStateChanged with the state the sequence's item holds.</summary>
        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            EventHandler<SequenceStateEventArgs> handler = SequenceStateChanged;
            if (handler != null)
                handler(this, new SequenceStateEventArgs((Sequence)Convert.ToInt32(value)));
        }
    }

    public sealed class DTGSequenceManager
    {
        readonly DTGSVItems _items;
        readonly Dictionary<string, DTGSequence> _sequences = new Dictionary<string, DTGSequence>();

        public DTGSequenceManager(DTGSVItems items)
        {
            _items = items;
        }

        SequenceRunner Runner { get { return _items.Manager.Sequences; } }

        /// <summary>Registers the view at the sequence's state item; null for an unknown sequence.</summary>
        public DTGSequence RegisterSequence(string identifier, int options)
        {
            if (!Runner.Exists(identifier))
                return null;
            lock (_sequences)
            {
                DTGSequence sequence;
                if (_sequences.TryGetValue(identifier, out sequence))
                    return sequence;
                Runner.StateItem(identifier);
                if (_items.Register(DataTypeId.DT_Signed, identifier, false, DTGSVItemType.Public) == null)
                    return null;
                return _sequences[identifier] = new DTGSequence(identifier, Runner);
            }
        }

        public GeneralCodes UnRegisterSequence(string identifier)
        {
            lock (_sequences)
                if (identifier == null || !_sequences.Remove(identifier))
                    return GeneralCodes.OBJECT_NOT_FOUND;
            return _items.UnRegister(_items.GetItemByName(identifier));
        }

        public DTGSequence GetSequenceByIdentifier(string identifier)
        {
            DTGSequence sequence;
            lock (_sequences)
                return identifier != null && _sequences.TryGetValue(identifier, out sequence) ? sequence : null;
        }

        public List<DTGSequence> FetchAllRegisteredSequences()
        {
            lock (_sequences)
                return _sequences.Values.ToList();
        }
    }

    public sealed class DTGRecord
    {
        readonly SequenceRunner _runner;

        internal DTGRecord(string identifier, SequenceRunner runner)
        {
            Identifier = identifier;
            _runner = runner;
        }

        public string Identifier { get; private set; }

        public event EventHandler<RecordStateEventArgs> RecordStateChanged;

        public RecordState FetchRecordState()
        {
            return _runner.State(Identifier);
        }

        /// <summary>[0] the command, [1] the response code, [2] 1: the device answered.</summary>
        public int[] GetRecordResponseCode()
        {
            return _runner.Response(Identifier);
        }

        /// <summary>The view's answer to the record's state: go on, retry, or leave it.</summary>
        public GeneralCodes DoAction(RecordState action)
        {
            _runner.Answer(Identifier, action);
            return GeneralCodes.OK;
        }

        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            EventHandler<RecordStateEventArgs> handler = RecordStateChanged;
            if (handler != null)
                handler(this, new RecordStateEventArgs(_runner.State(Identifier)));
        }
    }

    public sealed class DTGRecordManager
    {
        readonly DTGSVItems _items;
        readonly Dictionary<string, DTGRecord> _records = new Dictionary<string, DTGRecord>();

        public DTGRecordManager(DTGSVItems items)
        {
            _items = items;
        }

        SequenceRunner Runner { get { return _items.Manager.Sequences; } }

        /// <summary>Registers the view at the state item of every record of the device data.</summary>
        public GeneralCodes RegisterAllRecords()
        {
            foreach (string name in _items.Manager.Data.Records.Keys)
            {
                Runner.StateItem(name);
                if (_items.Register(DataTypeId.DT_Signed, name, false, DTGSVItemType.Parameter) != null)
                    lock (_records)
                        _records[name] = new DTGRecord(name, Runner);
            }
            return GeneralCodes.OK;
        }

        public GeneralCodes UnRegisterRecord(string identifier)
        {
            lock (_records)
                if (identifier == null || !_records.Remove(identifier))
                    return GeneralCodes.OBJECT_NOT_FOUND;
            return _items.UnRegister(_items.GetItemByName(identifier));
        }

        public List<DTGRecord> FetchAllRegisteredRecords()
        {
            lock (_records)
                return _records.Values.ToList();
        }

        public DTGRecord GetRecordByIdentifier(string identifier)
        {
            DTGRecord record;
            lock (_records)
                return identifier != null && _records.TryGetValue(identifier, out record) ? record : null;
        }
    }
}
