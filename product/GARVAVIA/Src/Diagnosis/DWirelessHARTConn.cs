using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using DRAVEVIO.DTM500.Library;

namespace GARVAVIA.Src.Diagnosis
{
    /// <summary>
    /// View base of the wireless connection page: the references, item handles and controls the
    /// page shares with it, and the frame's view calls. The page's designer code lays out
    /// grpNetWork, panel2, imageList1 and dtgCtrlItemHandler1, so the constructor builds them
    /// before the page's InitializeComponent runs. The base shows in panel2 the neighbour details:
    /// the neighbour count and, for each neighbour up to five, its nickname and signal strength.
    /// </summary>
    public class DWirelessHARTConn : UserControl, IView, IResource
    {
        #region Members
        protected string StrComponentName = "DWirelessHARTConn";
        protected IAlwaysView ObjAlwaysView;
        protected IAppletItemManager ObjAppManager;
        protected IFDTManagerCallback ObjFDTManagerRef;
        protected CultureInfo ObjCurrentCulture;
        protected DTGSVItems ObjSvItems;
        protected Dlg ObjDlg;
        protected bool IsConnected;
        protected bool BlnDisposed;
        internal DTGDebuggerHelper ObjDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

        /// <summary>
        /// Item handles, filled by reference when the page registers its items.
        /// </summary>
        protected int IntConnectStatus = -1;
        protected int IntJoinStatusStringDummy = -1;
        protected int IntJoinStatusImageDummy = -1;

        /// <summary>
        /// The neighbours' items (neighbour 1 to 5), their handles, and the sequences that read a
        /// neighbour together with the neighbour count.
        /// </summary>
        private static readonly string[] StrNicknames = { DiagTreeConstants.NEIGHBORNICKNAME_1, DiagTreeConstants.NEIGHBORNICKNAME_2, DiagTreeConstants.NEIGHBORNICKNAME_3, DiagTreeConstants.NEIGHBORNICKNAME_4, DiagTreeConstants.NEIGHBORNICKNAME_5 };
        private static readonly string[] StrSignalStrengths = { DiagTreeConstants.SIGNALSTRENGTH_1, DiagTreeConstants.SIGNALSTRENGTH_2, DiagTreeConstants.SIGNALSTRENGTH_3, DiagTreeConstants.SIGNALSTRENGTH_4, DiagTreeConstants.SIGNALSTRENGTH_5 };
        private const string StrNeighborSequence = "READ_NEIGHBORCOUNT_NETWORKSTRENGTH_";
        private readonly int[] _intNicknames = { -1, -1, -1, -1, -1 };
        private readonly int[] _intSignalStrengths = { -1, -1, -1, -1, -1 };
        private int _neighborViewHandle;
        #endregion

        #region Controls
        protected GroupBox grpNetWork;
        protected Panel panel2;
        protected ImageList imageList1;
        protected DTGCtrlItemHandler dtgCtrlItemHandler1;
        private readonly Label lblNeighborCountText = new Label();
        private readonly Label lblNeighborCount = new Label();
        private readonly Label lblNicknameText = new Label();
        private readonly Label lblSignalStrengthText = new Label();
        private readonly Label[] lblNicknames = new Label[5];
        private readonly Label[] lblSignalStrengths = new Label[5];
        #endregion

        #region Constructor
        public DWirelessHARTConn()
        {
            grpNetWork = new GroupBox();
            panel2 = new Panel();
            imageList1 = new ImageList();
            dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
            grpNetWork.Name = "grpNetWork";
            grpNetWork.TabStop = false;
            panel2.Name = "panel2";
            dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            dtgCtrlItemHandler1.Visible = false;
            panel2.Size = new Size(340, 160);
            AddNeighborLabel(lblNeighborCountText, "lblNeighbourCountText", 0, 0, 160);
            AddNeighborLabel(lblNeighborCount, "lblNeighbourCount", 160, 0, 160);
            AddNeighborLabel(lblNicknameText, "lblNicknameText", 0, 30, 160);
            AddNeighborLabel(lblSignalStrengthText, "lblSignalStrengthText", 160, 30, 160);
            for (int i = 0; i < 5; i++)
            {
                AddNeighborLabel(lblNicknames[i] = new Label(), "lblNickname" + (i + 1), 0, 55 + 20 * i, 160);
                AddNeighborLabel(lblSignalStrengths[i] = new Label(), "lblSignalStrength" + (i + 1), 160, 55 + 20 * i, 160);
            }
            grpNetWork.Controls.Add(panel2);
            Controls.Add(dtgCtrlItemHandler1);
            Controls.Add(grpNetWork);
        }

        private void AddNeighborLabel(Label label, string name, int x, int y, int width)
        {
            label.Name = name;
            label.Location = new Point(x, y);
            label.Size = new Size(width, 20);
            panel2.Controls.Add(label);
        }
        #endregion

        #region View calls
        /// <summary>
        /// Apply the text resources depend upon the language
        /// </summary>
        public virtual void ApplyResources()
        {
            lblNeighborCountText.Text = ObjAlwaysView.LoadResString("DTM_NEIGHBOURCOUNT");
            lblNicknameText.Text = ObjAlwaysView.LoadResString("DTM_NEIGHBOURNICKNAME");
            lblSignalStrengthText.Text = ObjAlwaysView.LoadResString("DTM_SIGNALSTRENGTH");
        }

        public virtual ViewResult NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.Success;
        }

        public virtual ViewResult SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            _neighborViewHandle = lViewHandle;
            return ViewResult.Success;
        }

        /// <summary>
        /// Registers the neighbours' items under their NeighborDetailsEnum user longs, listens to
        /// the neighbour reads and reads the first neighbour (with the count); each neighbour read
        /// reads the next while the count has more.
        /// </summary>
        internal void RegisterCyclicObjects()
        {
            for (int i = 0; i < 5; i++)
            {
                ObjAppManager.fncRegisterViewAtAppletItem(StrNicknames[i], false, _neighborViewHandle, ref _intNicknames[i], (int)NeighborDetailsEnum.NicknameOfNeighbour1 + i, (short)0);
                ObjAppManager.fncRegisterViewAtAppletItem(StrSignalStrengths[i], false, _neighborViewHandle, ref _intSignalStrengths[i], (int)NeighborDetailsEnum.SignalStrength1 + i, (short)0);
            }
            ObjAlwaysView.OnNeighborCount1Read += OnNeighbor1Read;
            ObjAlwaysView.OnNeighborCount2Read += OnNeighbor2Read;
            ObjAlwaysView.OnNeighborCount3Read += OnNeighbor3Read;
            ObjAlwaysView.OnNeighborCount4Read += OnNeighbor4Read;
            ObjAlwaysView.OnNeighborCount5Read += OnNeighbor5Read;
            ObjAlwaysView.StartSequence(StrNeighborSequence + 1, true);
        }

        internal void UnRegisterCyclicObjects()
        {
            for (int i = 0; i < 5; i++)
            {
                ObjAppManager.fncUnRegisterViewAtAppletItem(_neighborViewHandle, _intNicknames[i], true);
                ObjAppManager.fncUnRegisterViewAtAppletItem(_neighborViewHandle, _intSignalStrengths[i], true);
            }
            ObjAlwaysView.OnNeighborCount1Read -= OnNeighbor1Read;
            ObjAlwaysView.OnNeighborCount2Read -= OnNeighbor2Read;
            ObjAlwaysView.OnNeighborCount3Read -= OnNeighbor3Read;
            ObjAlwaysView.OnNeighborCount4Read -= OnNeighbor4Read;
            ObjAlwaysView.OnNeighborCount5Read -= OnNeighbor5Read;
        }

        private void OnNeighbor1Read(object sender, EventArgs e) { ShowNeighbor(1); }

        private void OnNeighbor2Read(object sender, EventArgs e) { ShowNeighbor(2); }

        private void OnNeighbor3Read(object sender, EventArgs e) { ShowNeighbor(3); }

        private void OnNeighbor4Read(object sender, EventArgs e) { ShowNeighbor(4); }

        private void OnNeighbor5Read(object sender, EventArgs e) { ShowNeighbor(5); }

        /// <summary>
        /// Shows the count and, when the count has it, the neighbour just read; reads the next
        /// neighbour while the count has more (up to five).
        /// </summary>
        private void ShowNeighbor(int neighbor)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ShowNeighbor(neighbor)));
                return;
            }
            int countHandle;
            uint count = 0;
            string text = string.Empty;
            ObjAppManager.GetItemHandle(DiagTreeConstants.NEIGHBOURCOUNT, out countHandle);
            ObjAppManager.fncGetUIntValueEx(countHandle, ref count);
            lblNeighborCount.Text = count.ToString(CultureInfo.InvariantCulture);
            if (neighbor > count)
            {
                return;
            }
            ObjAppManager.fncGetAsString(_intNicknames[neighbor - 1], ref text, false);
            lblNicknames[neighbor - 1].Text = text;
            ObjAppManager.fncGetAsString(_intSignalStrengths[neighbor - 1], ref text, false);
            lblSignalStrengths[neighbor - 1].Text = text;
            if (neighbor < count && neighbor < 5)
            {
                ObjAlwaysView.StartSequence(StrNeighborSequence + (neighbor + 1), true);
            }
        }

        internal void CleanUp()
        {
        }

        ViewResult IView.Destroy()
        {
            return ViewResult.Success;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.Success;
        }

        ViewResult IView.Show()
        {
            return ViewResult.Success;
        }
        #endregion

        #region IResource
        string IResource.GetTextFromResource(string resourceId)
        {
            return ObjAlwaysView == null ? null : ObjAlwaysView.LoadResString(resourceId);
        }

        Icon IResource.GetIconFromResource(string resourceId)
        {
            return ObjAlwaysView == null ? null : (Icon)ObjAlwaysView.LoadResIcon(resourceId);
        }

        Image IResource.GetImageFromResource(string resourceId)
        {
            return ObjAlwaysView == null ? null : (Image)ObjAlwaysView.LoadResImage(resourceId);
        }

        bool IResource.IsLaunchedfromMDI
        {
            set { }
        }

        void IResource.PerformAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
            if (ObjFDTManagerRef != null)
            {
                ObjFDTManagerRef.ProcessAuditTrailVariableEvent(parameterName, changedFrom, changedTo);
            }
        }

        void IResource.UpdateParameterDataState(string objectName, DataState parameterState)
        {
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        void IResource.NextClickedinEasySetup(ref int nextControlIndex, ref bool isLastControl, ref bool isError)
        {
        }
        #endregion
    }

    /// <summary>
    /// User longs of the neighbours' items the base registers, counting up for neighbours 1 to 5.
    /// They keep clear of the page's own (1 for the neighbour count, 11, 30, 40 and 50).
    /// </summary>
    internal enum NeighborDetailsEnum
    {
        NicknameOfNeighbour1 = 2,
        SignalStrength1 = 12
    }

    /// <summary>
    /// Positions of the join state images in the page's imageList1 (its key names).
    /// </summary>
    internal enum eImageIndices
    {
        INDEX_NOTCONNECTED = 0,
        INDEX_CONNECTED = 2,
        INDEX_NOTAUTHENTIC = 3
    }
}
