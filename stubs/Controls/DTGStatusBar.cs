// Stand-in for the framework's status bar (DTGStatusBar), written from its callers: a plain
// control holding the values the views' designers set, with the enumerations the views name.
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public enum ConnectionState { Online = 0, Offline = 5 }

    public enum DataSource { Device = 0, DataBase = 1 }

    /// <summary>The device's overall diagnosis state (NE 107).</summary>
    public enum DeviceDiagnosisStatus { Normal = 0, GoodWorking = 0, MalFunction = 1, FunctionCheck = 2, OutOfSpec = 3, NeedMaintenance = 4 }

    public enum InstanceDataSet { Unknown = 3 }

    public class DTGStatusBar : UserControl
    {
        public bool ChangeDirectOnDevice { get; set; }
        public bool CommunicationActive { get; set; }
        public bool CommunicationInProgress { get; set; }
        public ConnectionState ConnectionState { get; set; }
        public bool CustomSequenceRegiser { get; set; }
        public DataSource DataSetSource { get; set; }
        public DeviceDiagnosisStatus DeviceDiagnosisStatus { get; set; }
        public bool DirectMode { get; set; }
        public InstanceDataSet InstanceDataSet { get; set; }
        public bool IsCommunicationSet { get; set; }
        public int ProgressBarMaximum { get; set; }
        public int ProgressBarMinimum { get; set; }
        public int ProgressBarValue { get; set; }
        public string[] SequenceObjects { get; set; }
        public string UserRole { get; set; }
    }
}
