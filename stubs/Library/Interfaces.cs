// Stand-in for the host's DTM framework library: the interfaces the project's views implement
// and call, with the members they use.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public interface IView
    {
        ViewResult Destroy();
        ViewResult Hide();
        ViewResult Show();
        ViewResult NotifyChanged(int iAppletItemHandle, bool bShadowValue, int iStateInfo, int iUserlong);
        ViewResult SetAppletItemManagRef(int iViewHandle, IAppletItemManager clsAppletItemManager);
    }

    public interface IResource
    {
        string GetTextFromResource(string resourceId);
        Icon GetIconFromResource(string resourceId);
        Image GetImageFromResource(string resourceId);
        bool IsLaunchedfromMDI { set; }
        void PerformAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo);
        void UpdateParameterDataState(string objectName, DataState parameterState);
        void IsLaunchedFromEasySetUp();
        void NextClickedinEasySetup(ref int nextControlIndex, ref bool isLastControl, ref bool isError);
    }

    public interface IContextHelp
    {
        int ContextHelpID { get; }
    }

    public interface IRegUnregister
    {
        GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource parent);
        GeneralCodes UnRegister();
        bool RefreshResourceString();
        DataState ControlDataChanged();
        bool CommitParameterChange();
        bool DiscardParameterChange();
    }

    public interface IAppletItemManager
    {
        GeneralCodes fncRegisterView(IView view);
        GeneralCodes fncUnRegisterView(IView view);
        GeneralCodes fncStartFormbyRef(ref IView view, string formName);
        GeneralCodes fncRegisterViewAtAppletItem(string itemName, bool cyclic, int viewHandle, ref int itemHandle, int userLong, int cycleTime);
        int fncUnRegisterViewAtAppletItem(int viewHandle, int itemHandle, bool shadow);
        GeneralCodes GetItemHandle(string itemName, out int itemHandle);
        GeneralCodes GetItemName(int itemHandle, out string itemName);
        GeneralCodes GetUIntValue(int itemHandle, ref int value);
        GeneralCodes GetUIntValueEx(int itemHandle, ref uint value);
        GeneralCodes GetUIntEx(int itemHandle, ref uint value, bool shadow);
        GeneralCodes fncGetUIntEx(int itemHandle, ref uint value, bool shadow);
        GeneralCodes fncGetUIntValueEx(int itemHandle, ref uint value);
        GeneralCodes fncGetUInt(int itemHandle, ref double value, bool shadow);
        GeneralCodes GetFloat(int itemHandle, ref float value, bool shadow);
        GeneralCodes fncGetBoolean(int itemHandle, ref bool value, bool shadow);
        GeneralCodes fncGetBooleanValue(int itemHandle, ref bool value);
        GeneralCodes fncGetAsString(int itemHandle, ref string value, bool shadow);
        GeneralCodes fncPutStringValue(int itemHandle, string value);
        GeneralCodes fncPutValueAsString(int itemHandle, string value);
        GeneralCodes fncPutUIntValueEx(int itemHandle, uint value);
        IDDManager DDManagInst { get; }
        ISequence GetISequenceInstance { get; }
    }

    public interface IDDManager
    {
        GeneralCodes GetEnumerationData(string enumName, out string formatData, out Dictionary<int, string> entries);
        GeneralCodes GetObjectDataTypeInfo(string itemName, out string vid, out DataTypeId dataType, out int flags, out FormatId format, out string formatData);
    }

    public interface ISequence
    {
        GeneralCodes GetAllRecordsOfSequence(string sequenceName, out List<string> records);
        GeneralCodes RemoveRecordsOfSequence(string sequenceName, List<string> records);
        GeneralCodes AddRecordsToSequence(string sequenceName, List<string> records, SequenceType type);
    }

    public interface IResourceServer
    {
        void SetCulture(string culture);
        void SetCulture(int countryCode);
        string GetString(string key);
        string GetStringFromFile(string key, string resourceSet);
        Icon GetIcon(string key);
        object GetIconFromFile(string key, string resourceSet);
        object GetImageFromFile(string key, string resourceSet);
    }

    public interface IDlg
    {
        string GetInstallationRoot { get; }
        DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string caption);
        void DTGErrorMsg(string text, SeverityLevel level, string caption);
        void CleanUp();
    }

    public interface IDlgHelp
    {
        void ShowHelp(Control owner, int countryCode, string helpFile);
    }

    /// <summary>The frame's side of the DTM, handed to every control.</summary>
    public interface IFDTManagerCallback
    {
        IDTMStartAlwaysCallback FetchStartAlwaysView();
        IAppletItemManager FetchAppletItemmanager();
        bool InvokeSVAppletRegisterView(ref IView view, string invokeId, string functionCall);
        bool NormalSequenceRequest(string requestId, string sequenceName);
        void OnItemListChanged(ItemListtype type);
        void ReleaseStartAlwaysViewRef();
        void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo);
    }

    public interface IUserActionLog
    {
        void Log(string action, string detail);
    }

    public interface IExposed
    {
        IUserActionLog GetUserActionLog();
    }

    /// <summary>What the frame calls on the DTM's start-always view.</summary>
    public interface IDTMStartAlwaysCallback
    {
        bool Initialize(IFDTManagerCallback fdtManagerCallback);
        bool FetchDatasetforDiagnosisComparison(ref DatasetItem[] dataset);
        bool CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag status, ref StatusInformation[] statusInfo);
        bool FetchDatasetforSingleDataAccess(ref DatasetItem[] dataset, SingleDataAccessType type);
        bool VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] dataset, ref StatusInformation[] statusInfo, SingleDataAccessType type);
        bool GetOnlineDeviceStatus(ref DeviceStatusFlag status, ref StatusInformation[] statusInfo);
        bool VerifyDataset();
    }

    public struct StatusInformation
    {
        public string description;
        public string name;
        public int index;
    }

    public struct DatasetItem
    {
        public string Parameter;
        public string Value;
    }
}
