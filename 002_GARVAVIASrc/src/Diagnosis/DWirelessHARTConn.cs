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
    /// before the page's InitializeComponent runs. The base registers no items of its own.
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
        #endregion

        #region Controls
        protected GroupBox grpNetWork;
        protected Panel panel2;
        protected ImageList imageList1;
        protected DTGCtrlItemHandler dtgCtrlItemHandler1;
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
            grpNetWork.Controls.Add(panel2);
            Controls.Add(dtgCtrlItemHandler1);
            Controls.Add(grpNetWork);
        }
        #endregion

        #region View calls
        /// <summary>
        /// Apply the text resources depend upon the language
        /// </summary>
        public virtual void ApplyResources()
        {
        }

        public virtual ViewResult NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.Success;
        }

        public virtual ViewResult SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            return ViewResult.Success;
        }

        internal void RegisterCyclicObjects()
        {
        }

        internal void UnRegisterCyclicObjects()
        {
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
    /// Positions of the join state images in the page's imageList1 (its key names).
    /// </summary>
    internal enum eImageIndices
    {
        INDEX_NOTCONNECTED = 0,
        INDEX_CONNECTED = 2,
        INDEX_NOTAUTHENTIC = 3
    }
}
