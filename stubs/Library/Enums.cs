// Stand-in for the host's DTM framework library: its enumerations. The project's files spell
// members of one enum in several ways; the names that mean the same share one value, and every
// success name is 0 because results are OR-ed together.
namespace DRAVEVIO.DTM500.Library
{
    public enum ViewResult
    {
        OK = 0, ALL_OK = 0, Success = 0, SUCCESS = 0, okay = 0, ok = 0, VIEWRESULT_OK = 0,
        Error = 1, Failure = 1, FAILURE = 1, failed = 1, Fail = 1, NotOK = 1, VIEWRESULT_FAILED = 1, GenericError = 1,
        ObjectRegisterFailed = 2
    }

    public enum GeneralCodes
    {
        OK = 0, SUCCESS = 0, Success = 0, SV4_GC_SUCCESS = 0, okay = 0,
        E_FAIL = 1, ERROR = 1, SV4_GC_ERROR = 1, NOT_OK = 1, FAILURE = 1,
        OBJECT_NOT_FOUND = 2
    }

    /// <summary>Data types; the names of one kind share a value.</summary>
    public enum DataTypeId
    {
        DT_Boolean = 1, Boolean = 1, DTGType_Bool = 1,
        DT_Signed = 2, Int = 2, INTEGER = 2, DTG_ETInt32 = 2, SByte = 2,
        DT_Unsigned = 3, UInt = 3, Unsigned16 = 3, Unsigned32 = 3, UINT16 = 3, Unisigned = 3, DTG_ETUint16 = 3, eUint = 3,
        DT_Float = 4, Float = 4, Double = 4, REAL = 4, FloatIEEE754 = 4, DTG_ETFloat = 4, eFloat = 4,
        DT_String = 5, String = 5, STRING = 5, Strg = 5, String_ISO8859 = 5, VisibleString = 5, PackedAscii = 5, OctetString = 5,
        Enum = 6, DevSpecEnum = 6,
        BINARY = 7
    }

    public enum FormatId { DT_FidNone = 0, DT_FidEnum = 1, DT_FidC1 = 2 }

    public enum DataState { None = 0, NoChanges = 0, Modified = 1, PartialModified = 2, Invalid = 3 }

    public enum Severity
    {
        Debug = 0, Informational = 1, INFO = 1, Warning = 2,
        Error = 3, ERROR = 3, fiERROR = 3, DTG_SEVERITY_ERR = 3, ErrorTrace = 3,
        Exception = 4, Fatal = 5, FatalError = 5
    }

    public enum SeverityLevel { Information = 0, Standard = 0, DTG_MSG_MEDIUM = 1, DTG_MSG_CRITICAL = 2, DTG_SEVERITY_ERR = 2, Fatal = 3 }

    /// <summary>User levels as the frame writes them to &amp;&amp;private&amp;&amp;UserLevel.</summary>
    public enum SV4USER { SV4_MAINTENANCE = 2, SV4_ADMINISTRATOR = 4 }

    public enum SingleDataAccessType
    {
        ReadFromDevice, WriteToDevice, ReadFromDeviceDTM, WriteToDeviceDTM,
        ReadConfiguration, WriteConfiguration, ReadAllDeviceInfo, ReadOnlyDeviceInfo
    }

    public enum ParameterIcon { None, Changed, Dynamic, Invalid, ManualTriggered, ReadOnly }

    public enum ItemListtype { Item_AoSampling, Configuration, DeviceInfo, ParameterListMap, ParameterListUnMap }

    public enum DeviceStatusFlag { Stable, Instable }

    public enum DatasetComparisonStatusFlag { DatasetIdenticalFlag, DatasetNotIdenticalFlag }

    /// <summary>Record states, and the actions a view answers a record with.</summary>
    public enum RecordState
    {
        REC_IDLE, REC_READ_SUCCESS, REC_WRITE_SUCCESS, REC_READ_ERROR, REC_WRITE_ERROR,
        REC_RESPONSE_OK, REC_RETRY, REC_TRANSIENT
    }

    /// <summary>Sequence states (Idle is stopped, Asynchronous is read active) and actions.</summary>
    public enum Sequence
    {
        seqStateStopped = 0, Idle = 0,
        seqStateReadActive = 1, Asynchronous = 1,
        seqStateWriteActive = 2,
        seqStateAdjustActive = 3,
        seqActionAcknowledge = 10, Write = 11,
        ABORT = 12, Abort = 12
    }

    public enum SequenceType { seqGroup }

    public enum MenuType { enuAction, enuToggle, enuTaskMenu }

    /// <summary>Values of &amp;&amp;private&amp;&amp;Connect.</summary>
    public enum ConnectState { Disconnected = 0, eNotConnected = 0, Connected = 2, eConnected = 2, CommandError = 3 }

    /// <summary>How an item is registered. Parameter marks a record's state item, Public a sequence's.</summary>
    public enum DTGSVItemType
    {
        Normal = 0, NormalSV = 0,
        APPLETITEM = 1, AppletItems = 1,
        Configuration = 2, DTGITEMTYPE_CONFIG_VAR = 2,
        Offline = 3, eSDC = 4, Private = 5, ReadWrite = 6, StatusCommand = 7,
        Parameter = 8, Public = 9
    }

    /// <summary>Bits of the state info handed to IView.NotifyChanged.</summary>
    public enum StateInfo { Initial = 1, Read = 2, Write = 4, OldValue = 8, PutCalling = 16, FromDevice = 32 }
}
