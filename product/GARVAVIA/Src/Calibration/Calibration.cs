/*
 * Hosts a calibration view for two sensors that an FDT host opens through IDtmActiveXControl.Init.
 * From it a user starts low-trim, high-trim and reset-trim sequences and sees the resulting trim
 * values. Init gets the always view and the applet item manager, registers this control as a view
 * and builds the navigation tree. SetAppletItemManagRef then creates the DTGSVItems wrapper,
 * registers the items the view reads and writes, and hooks the always-view events. Trim results
 * come back through OnTrimDone, which uses the last started sequence name to rebind one value
 * label and copy the device value into it. NotifyChanged reacts to connection, release and lock
 * items, and PrepareToRelease then Cleanup tear it all down.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using DRAVEVIO.DTM500.Library;
using Microsoft.Win32;
using Telerik.WinControls.UI;
using Jigfdt.Fdt100;

namespace GARVAVIA.Src.Calibration
{
    public sealed partial class Calibration : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        #region Members
        #region Private Members
        /// <summary>
        /// Wrapper over the applet item manager, created in SetAppletItemManagRef. Almost every
        /// read and write of device items goes through it, and Cleanup disposes it and sets it to
        /// null.
        /// </summary>
        private DTGSVItems objSvItems;
        /// <summary>
        /// Set in Init from the dtm argument and set to null by Cleanup; audit trail events are
        /// forwarded through it.
        /// </summary>
        private IFDTManagerCallback objFDTManagerRef;
        /// <summary>
        /// Source of localized strings, user level, country code and sequence starts. It is set in
        /// Init and must be present before SetAppletItemManagRef reads the country code from it.
        /// </summary>
        private IAlwaysView objAlwaysView;
        private IDlg objDlg;
        private IDlgHelp objHelp;
        /// <summary>
        /// Used as the component name in every trace and log message from this class.
        /// </summary>
        private string strComponentName = "Calibration";
        /// <summary>
        /// Stored by Init after both registrations succeed, and passed to CloseActivex by each
        /// close path.
        /// </summary>
        private string strInvokeID;
        private IAppletItemManager appletItemManager;
        /// <summary>
        /// Set only from the connect item in NotifyChanged; SetAppletItemManagRef connects
        /// explicitly while it is still false.
        /// </summary>
        private bool blnConnected;
        /// <summary>
        /// Set at the end of a successful Cleanup so that a second call returns at once.
        /// </summary>
        private bool blnDisposed;
        /// <summary>
        /// Localized title of the sensor group on show, written by ShowSensor1 and ShowSensor2 and
        /// compared against the group titles to tell which page is visible.
        /// </summary>
        private string strWindow;
        /// <summary>
        /// Header caption built by RefreshStrings as "calibration / sensor"; it keeps its old
        /// value, null at first, when strWindow matches neither group.
        /// </summary>
        private string strCaption;
        private IView objIView;
        /// <summary>
        /// Starts as a detached placeholder node rather than null, so SelectNode can reset its font
        /// on the first selection before any real node has been remembered.
        /// </summary>
        private RadTreeNode radLastSelectedNode = new RadTreeNode();
        /// <summary>
        /// Handles of the three private FDT items, filled by reference in SetAppletItemManagRef; -1
        /// until then. AboutToolStripMenuItem_Click writes through them.
        /// </summary>
        private int intFDTInvokeIdHdl = -1;
        private int intFDTOperationHdl = -1;
        private int intFDTActiveXViewNameHdl = -1;
        /// <summary>
        /// Set from the private lock item in NotifyChanged; CheckAcess disables all six trim and
        /// reset buttons while it is true.
        /// </summary>
        private bool blnFdtLocked;
        /// <summary>
        /// Name of the most recently started write-trim sequence. It is empty until one of the four
        /// trim buttons is clicked, and OnTrimDone reads it to decide which label to update.
        /// </summary>
        private string strSeqenceName = string.Empty;
        /// <summary>
        /// Culture used for number and boolean conversions and for the help id; it is replaced on
        /// each culture change.
        /// </summary>
        private CultureInfo objCurrentCulture;
        /// <summary>
        /// Holds whichever value label a reset or a trim update registered last; Cleanup
        /// unregisters that one.
        /// </summary>
        private IRegUnregister objRegUnReg;
        private DTGDebuggerHelper objDTGDebuggerHelper;
        private GeneralCodes rc;
        /// <summary>
        /// Set first thing in PrepareToRelease so NotifyChanged ignores every item change that
        /// arrives during or after release.
        /// </summary>
        private bool blnCleanup;
        #endregion
        #endregion

        #region Construction and Initialization
        public Calibration()
        {
            // The designer hooks only the header bar's own button events; the menu items below are
            // wired here in code.
            InitializeComponent();

            this.dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new System.EventHandler(this.IdentficationToolStripMenuItem_Click);
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Click += new System.EventHandler(this.NavigationToolStripMenuItem_Click);
            // Navigation and identification start checked, matching the designer's
            // CheckNavigationButton and CheckIdentificationButton values.
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            this.dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            this.dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new System.EventHandler(this.ToolBarToolStripMenuItem_Click);

            this.dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new System.EventHandler(this.HelpDTMToolStripMenuItem_Click);
            this.dtgHeaderBar1.HelpButtonClick += new EventHandler(HelpDTMToolStripMenuItem_Click);
            this.objHelp = new DlgHelp();
            this.objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.onHelpRequested);

            this.dtgHeaderBar1.EnableButtonOptions = false;
            this.dtgHeaderBar1.VisibleButtonOptions = false;
            this.dtgHeaderBar1.PrintButtonClick += new EventHandler(dtgHeaderBar1_PrintButtonClick);
            this.dtgHeaderBar1.PrintToolStripMenuItem.Click += new EventHandler(dtgHeaderBar1_PrintButtonClick);
            this.dtgHeaderBar1.CloseToolStripMenuItem.Click += new System.EventHandler(this.CloseToolStripMenuItem_Click);
            //Hide unwanted options.
            this.dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            // The navigation pane starts collapsed; MakeTree opens it only when the tree's root
            // has children.
            this.splitContainer1.Panel1Collapsed = true;
            this.dtgHeaderBar1.AboutToolStripMenuItem.Click += new EventHandler(AboutToolStripMenuItem_Click);
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks the host to open the DTGAbout control by writing three private FDT items in
            // turn: the invoke id, the view class name and the operation name. A failed write is
            // reported, and the next write is still tried.
            GeneralCodes objGeneralCode;

            objGeneralCode = appletItemManager.fncPutStringValue(intFDTInvokeIdHdl, strInvokeID);

            if (objGeneralCode != GeneralCodes.SUCCESS)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTG_SEVERITY_ERR, "Updating AppletItems in ActiveX - intFDTInvokeIdHdl FAILED");
            }

            objGeneralCode = appletItemManager.fncPutStringValue(intFDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");

            if (objGeneralCode != GeneralCodes.SUCCESS)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTG_SEVERITY_ERR, "Updating AppletItems in ActiveX - intFDTActiveXViewNameHdl FAILED");
            }

            // The operation item is written last, after the invoke id and view name it goes with
            // are in place.
            objGeneralCode = appletItemManager.fncPutStringValue(intFDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");

            if (objGeneralCode != GeneralCodes.SUCCESS)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTG_SEVERITY_ERR, "Updating AppletItems in ActiveX - intFDTOperationHdl FAILED");
            }
        }
        /// <summary>
        /// Invoked when the Exit Menu button is clicked
        /// </summary>
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pending edits tracked by the item handler are dropped before asking the host to
            // close this view under its invoke id; the Close button path does the same.
            this.dtgCtrlItemHandler1.DiscardDataChanges();
            this.objSvItems.CloseActivex(this.strInvokeID);
        }

        void dtgHeaderBar1_PrintButtonClick(object sender, EventArgs e)
        {
            GeneralCodes rc = GeneralCodes.FAILURE;
            // A new print view is created for each click and shown only if the applet item manager
            // accepts its registration.
            IView objIView = new DTMPrintView();

            rc = appletItemManager.fncRegisterView(objIView);
            if (rc == GeneralCodes.SUCCESS)
            {
                objIView.Show();
            }
        }
        /// <summary>
        /// Make the control to be a Com control with ComVisible attribute
        /// </summary>
        /// <param name="type"></param>
        [ComVisible(false), ComRegisterFunction]
        private static void RegisterFunction(Type type)
        {
            // Setting the Required Entries
            try
            {
                // Runs at COM registration time and adds entries under
                // HKEY_CLASSES_ROOT\CLSID\{guid} for this type: the Control key, an implemented
                // category, MiscStatus, the type library id and the version. The GUID is formatted
                // with braces by the "B" specifier.
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);
                regKey.CreateSubKey("Control");
                regKey.CreateSubKey("Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                regKey.CreateSubKey("MiscStatus").SetValue("", "131457");
                regKey.CreateSubKey("TypeLib").SetValue("", Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                Version version = type.Assembly.GetName().Version;
                CultureInfo ci = CultureInfo.InvariantCulture;
                regKey.CreateSubKey("Version").SetValue("", version.Major.ToString(ci) + "." + version.Minor.ToString(ci));
                regKey.Close();
            }
            catch (System.Security.SecurityException)
            {
                // The user has no rights to write to the registry.
            }
        }

        [ComVisible(false), ComUnregisterFunction]
        private static void Unregisterfunction(Type type)
        {
            try
            {
                // Removes the whole CLSID subtree that RegisterFunction wrote; a missing key
                // raises ArgumentException, which is ignored just like a missing registry right.
                Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException)
            {
                // The user has no rights to write to the registry.
            }
            catch (ArgumentException)
            {
                // The key does not exist.
            }
        }
        /// <summary>
        /// Loads sub markers for the tree control.
        /// </summary>
        private void MakeTree()
        {
            // Fills the tree from the calibration menu definition. The navigation button is
            // disabled first and stays so if the tree is empty, and then the method returns before
            // any sensor page is shown.
            DTMHelper.MakeTree(ref radTreeView1, Constants.MENU_CALIBRATION);
            dtgHeaderBar1.EnableNavigationButton = false;
            if (radTreeView1.Nodes.Count == 0)
            {
                return;
            }
            // Only when the root has children is the pane opened, the root made bold, its first
            // child selected and the navigation button enabled; the identification button is
            // unchecked at the same time.
            if (radTreeView1.Nodes[0].Nodes.Count > 0)
            {
                radTreeView1.Nodes[0].Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
                radTreeView1.Nodes[0].Nodes[0].Selected = true;
                dtgHeaderBar1.EnableNavigationButton = true;
                dtgHeaderBar1.CheckIdentificationButton = false;
                this.splitContainer1.Panel1Collapsed = false;
                radTreeView1.ExpandAll();
            }
            radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString("DTM_CALIBRATION");
            // RefreshStrings runs here while strWindow is still unset, so neither of its branches
            // matches and the header gets strCaption's current value; ShowSensor1 right after
            // writes the real caption and sets strWindow.
            RefreshStrings();
            // The sensor 1 node is found by its localized text, which SelectNode passes through
            // LoadResString once more before comparing.
            SelectNode(objAlwaysView.LoadResString("DTM_SENSOR1"));
            ShowSensor1();

        }
        /// <summary>
        /// Registers the events of the always view.
        /// </summary>
        private void RegisterEvent()
        {
            // Subscribed once, on the UI thread, from SetAppletItemManagRef; Cleanup removes the
            // same three handlers.
            objAlwaysView.OnCultureChanged += new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
            objAlwaysView.OnTrimDone += new EventHandler<EventArgs>(objAlwaysView_OnTrimDone);
            objAlwaysView.OnReadSensor2 += new EventHandler<EventArgs>(objAlwaysView_OnReadSensor2);
        }

        void objAlwaysView_OnReadSensor2(object sender, System.EventArgs e)
        {
            // The sensor type is read and parsed with the current culture's number format on the
            // thread that raised the event, and only the UI update is marshalled; a value that
            // does not parse throws here, before any marshalling.
            double dblSensor2;
            dblSensor2 = Convert.ToDouble(this.objSvItems.GetItemCurrentValue(Constants.SVD_SENSORTYPE2, true),
                                          this.objCurrentCulture.NumberFormat);

            if (this.InvokeRequired)
            {
                this.BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    EnableDisableSensor2(dblSensor2);
                }));
            }
            else
            {
                EnableDisableSensor2(dblSensor2);
            }
        }

        void objAlwaysView_OnTrimDone(object sender, System.EventArgs e)
        {
            // The lambda reads the strSeqenceName field when it runs on the UI thread, not when
            // the event is raised, so a trim started in between changes which label is updated.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    UpdateTrimvValue(strSeqenceName);
                }));
            }
            else
            {
                UpdateTrimvValue(strSeqenceName);
            }
        }

        void objAlwaysView_OnCultureChanged(object sender, CultureArgs e)
        {
            // Texts come from the always view's resources. objCurrentCulture is used only for
            // conversions and the help id, so updating it after RefreshStrings has no effect on
            // the refreshed texts.
            RefreshStrings();
            objCurrentCulture = new CultureInfo(e.CountryCode());
        }

        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHeaderBar();
        }

        private void IdentficationToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Copies the menu item's check state to the identification button before redrawing the
            // header; dtgHeaderBar1_HeaderClick does the reverse, keeping menu and button in step.
            if (this.dtgHeaderBar1.IdentficationToolStripMenuItem.Checked)
            {
                this.dtgHeaderBar1.CheckIdentificationButton = true;
            }
            else
            {
                this.dtgHeaderBar1.CheckIdentificationButton = false;
            }
            ShowHeaderBar();
            return;
        }

        private void ShowHeaderBar()
        {
            // Maps the four combinations of toolbar and identification check states onto one
            // header bar flag each and stops at the first match; for example toolbar checked with
            // identification unchecked sets ShowMenuAndTool. An indeterminate state matches none
            // and changes nothing.
            if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
            {
                dtgHeaderBar1.ShowMenuAndIdent = false;
                return;
            }

            if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                dtgHeaderBar1.ShowMenuAndTool = true;
                return;
            }

            if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                dtgHeaderBar1.ShowOnlyMenuBar = true;
                return;
            }

            if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
            {
                dtgHeaderBar1.ShowMenuAndIdent = true;
                return;
            }
        }

        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
        {
            // Mirror of IdentficationToolStripMenuItem_Click: the button's state is copied to the
            // menu item, then the header is redrawn.
            if (dtgHeaderBar1.CheckIdentificationButton)
            {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            ShowHeaderBar();
        }

        private void dtgHeaderBar1_HelpButtonClick(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void NavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the navigation button in step with the menu item and shows or hides the tree
            // pane; dtgHeaderBar1_NavigationClick does the same from the button's side.
            if (dtgHeaderBar1.NavigationToolStripMenuItem.Checked)
            {
                dtgHeaderBar1.CheckNavigationButton = true;
                ShowNavigation(true);
            }
            else
            {
                dtgHeaderBar1.CheckNavigationButton = false;
                ShowNavigation(false);
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Shows the help of the DTM.
        /// </summary>
        private void HelpDTMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHelp();
            return;
        }

        private void Cleanup()
        {
            // Detaches from the always view, unregisters labels and drops references. A second
            // call returns at once on blnDisposed; the finally block still runs then, but
            // objSvItems is already null, so nothing is unregistered twice.
            try
            {
                if (this.blnDisposed)
                {
                    return;
                }

                // Removing with new delegate instances works because C# delegates compare equal
                // when their target and method match.
                objAlwaysView.OnCultureChanged -= new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
                objAlwaysView.OnTrimDone -= new EventHandler<EventArgs>(objAlwaysView_OnTrimDone);
                objAlwaysView.OnReadSensor2 -= new EventHandler<EventArgs>(objAlwaysView_OnReadSensor2);
                // objRegUnReg stays null until a reset or a trim update has registered a label.
                if (objRegUnReg != null)
                {
                    objRegUnReg.UnRegister();
                }

                if (dtgCtrlItemHandler1 != null)
                {
                    dtgCtrlItemHandler1.UnRegister();
                }
                objFDTManagerRef = null;
                objAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                blnDisposed = true;
                appletItemManager = null;
                objDlg = null;
            }
            catch (NullReferenceException x)
            {
                // A null reference partway through is traced rather than thrown, and blnDisposed
                // stays false, so a later call runs the steps again.
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName,
                                                     Severity.DTG_SEVERITY_ERR, x.Message + x.StackTrace);
            }
            finally
            {
                // The view is unregistered from the applet item manager and the wrapper disposed
                // whether or not the steps above succeeded.
                if (objSvItems != null)
                {
                    objSvItems.AppletItemManager.fncUnRegisterView(this);
                    objSvItems.Dispose();
                    objSvItems = null;
                }
            }
        }

        private void ShowNavigation(bool Show)
        {
            if (Show == false)
            {
                this.splitContainer1.Panel1Collapsed = true;
                return;
            }

            this.splitContainer1.Panel1Collapsed = false;
        }
        /// <param name="ex">The exception.</param>
        private void CloseOnError(NullReferenceException ex, string messageID)
        {
            // Reports a critical error with the given message resource, closes the view the same
            // way as the Close button, then traces the exception text and stack.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_CALIBRATION"), SeverityLevel.DTG_MSG_CRITICAL,
                               objAlwaysView.LoadResString(messageID));

            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            objDTGDebuggerHelper.DTGTraceMessage(strComponentName,
                                                 Severity.DTG_SEVERITY_ERR, ex.Message + ex.StackTrace);
        }
        /// <param name="ex">The ex.</param>
        private void CloseOnError(NullReferenceException ex)
        {
            // Same as the other overload with the fixed DTM_FATAL_ERROR message; the tree handler,
            // SetAppletItemManagRef and Init use this one.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_CALIBRATION"), SeverityLevel.DTG_MSG_CRITICAL,
                               objAlwaysView.LoadResString("DTM_FATAL_ERROR"));

            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            objDTGDebuggerHelper.DTGTraceMessage(strComponentName,
                                                 Severity.DTG_SEVERITY_ERR, ex.Message + ex.StackTrace);
        }

        private void ShowSensor1()
        {
            // Only one sensor group is visible at a time, as both sit at the same place in panel3.
            // The localized group title is kept in strWindow for the checks in RefreshStrings,
            // EnableDisableSensor2 and the button bar's Leave handler.
            this.grpbxSensor2.Visible = false;
            this.grpbxSensor1.Visible = true;
            this.dtglblWindowName.Text = "";
            dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_CALIBRATION") + " / " +
                                    objAlwaysView.LoadResString(grpbxSensor1.Text);
            strWindow = objAlwaysView.LoadResString(grpbxSensor1.Text);
            grpbxSensor1.Focus();
        }

        private void ShowSensor2()
        {
            this.grpbxSensor1.Visible = false;
            this.grpbxSensor2.Visible = true;
            dtglblWindowName.Text = "";
            dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_CALIBRATION") + " / " +
                                    objAlwaysView.LoadResString(grpbxSensor2.Text);
            strWindow = objAlwaysView.LoadResString(grpbxSensor2.Text);
            grpbxSensor2.Focus();
        }
        /// <summary>
        /// Refreshes the strings.
        /// </summary>
        private void RefreshStrings()
        {
            // strWindow is matched against the group titles before they are reloaded further down,
            // so the page on show is found from the old texts and its caption rebuilt from the new
            // resources.
            if (strWindow == objAlwaysView.LoadResString(grpbxSensor1.Text))
            {
                strWindow = objAlwaysView.LoadResString("DTM_CALIB_SENSOR1");
                strCaption = objAlwaysView.LoadResString("DTM_CALIBRATION") + " / " + strWindow;
            }
            else if (strWindow == objAlwaysView.LoadResString(grpbxSensor2.Text))
            {
                strWindow = objAlwaysView.LoadResString("DTM_CALIB_SENSOR2");
                strCaption = objAlwaysView.LoadResString("DTM_CALIBRATION") + " / " + strWindow;
            }
            this.dtglblWindowName.Text = strCaption;
            // Each caption is loaded from the resource id the designer sets, so a later culture
            // change translates it again. The tree's root too, which NodeMouseUp knows by its text.
            if (radTreeView1.Nodes.Count > 0) radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString("DTM_CALIBRATION");
            grpbxSensor1.Text = objAlwaysView.LoadResString("DTM_CALIB_SENSOR1");
            grpbxSensor2.Text = objAlwaysView.LoadResString("DTM_CALIB_SENSOR2");
            btnResetTrim1.Text = objAlwaysView.LoadResString("BTN_RESET_TRIM");
            btnResetTrim2.Text = objAlwaysView.LoadResString("BTN_RESET_TRIM");
            btnTrimHigh1.Text = objAlwaysView.LoadResString("BTN_TRIM_HIGH");
            btnTrimHigh2.Text = objAlwaysView.LoadResString("BTN_TRIM_HIGH");
            btnTrimLow1.Text = objAlwaysView.LoadResString("BTN_TRIM_LOW");
            btnTrimLow2.Text = objAlwaysView.LoadResString("BTN_TRIM_LOW");
        }

        private void InitControls()
        {
            // The four value labels are display only. The four calibration trim items are set to
            // 0, so until a trim completes a trim update copies 0.
            this.txtHighTrim1Value.Enabled = false;
            this.txtTrimHigh2Value.Enabled = false;
            this.txtLowTrim1Value.Enabled = false;
            this.txtTrimLow2Value.Enabled = false;
            objSvItems.PutItemValue(Constants.SVD_CALIB_LOW_TRIM1, 0);
            objSvItems.PutItemValue(Constants.SVD_CALIB_LOW_TRIM2, 0);
            objSvItems.PutItemValue(Constants.SVD_CALIB_HIGH_TRIM1, 0);
            objSvItems.PutItemValue(Constants.SVD_CALIB_HIGH_TRIM2, 0);
        }

        private void ShowHelp()
        {
            // The help file needs a non-empty name and must exist under the installation root,
            // joined by plain concatenation; otherwise the request is dropped without a message.
            // The always view's country code is passed as an integer.
            string strFileName = objSvItems.FetchHelpFileName();
            if (strFileName.Length == 0)
            {
                return;
            }
            if (!File.Exists(objDlg.GetInstallationRoot + strFileName))
            {
                return;
            }

            this.objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), strFileName);
        }

        private void radTreeView1_NodeMouseUp(object sender, Telerik.WinControls.UI.RadTreeViewMouseEventArgs e)
        {
            // Switches pages from the clicked node and moves the bold marking: to the clicked
            // sensor node, to the sensor parent of a clicked child, or to any other non-root node
            // itself.
            try
            {
                if (e.Node.Text == objAlwaysView.LoadResString("DTM_SENSOR1"))
                    ShowSensor1();

                else if (e.Node.Text == objAlwaysView.LoadResString("DTM_SENSOR2"))
                    ShowSensor2();

                // The previously remembered node goes back to regular unless the root was clicked,
                // so clicking the root leaves the current marking as it is.
                if (this.radLastSelectedNode != null)
                {
                    if (e.Node.Text != objAlwaysView.LoadResString("DTM_CALIBRATION"))
                    {
                        this.radLastSelectedNode.Font = new System.Drawing.Font(this.Font, FontStyle.Regular);
                    }
                }
                // For a node under a sensor node, that sensor's page is shown, and the parent
                // rather than the child becomes the bold remembered node.
                if (e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_SENSOR1"))
                    {
                        ShowSensor1();

                        e.Node.GetParentByDepth(e.Node.Level - 1).Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
                        this.radLastSelectedNode = e.Node.GetParentByDepth(e.Node.Level - 1);
                    }
                    else if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_SENSOR2"))
                    {
                        ShowSensor2();
                        e.Node.GetParentByDepth(e.Node.Level - 1).Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
                        this.radLastSelectedNode = e.Node.GetParentByDepth(e.Node.Level - 1);
                    }
                }
                // Any other non-root node whose parent is not a sensor node is made bold and
                // remembered itself.
                if (e.Node.Text != objAlwaysView.LoadResString("DTM_CALIBRATION"))
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text != objAlwaysView.LoadResString("DTM_SENSOR1") &&
                        e.Node.GetParentByDepth(e.Node.Level - 1).Text != objAlwaysView.LoadResString("DTM_SENSOR2"))
                    {
                        e.Node.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
                        this.radLastSelectedNode = e.Node;
                    }
                }
                // Children of a sensor node are set back to regular after the steps above.
                if (e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_SENSOR1") ||
                        e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_SENSOR2"))
                    {
                        e.Node.Font = new System.Drawing.Font(this.Font, FontStyle.Regular);
                    }
                }

                radTreeView1.InvalidateLayout();
            }
            catch (NullReferenceException exc)
            {
                // Any null reference in the steps above closes the whole view with the fatal error
                // message.
                CloseOnError(exc);
            }

        }

        #region Events
        private void btnTrimLow1_Click(object sender, System.EventArgs e)
        {
            // The sequence name is recorded before the start, as OnTrimDone, which uses it to pick
            // the label to refresh, may come before StartSequence returns. Only the last started
            // name is kept. If a second trim starts before the first reports done, the refresh
            // goes to the second.
            strSeqenceName = Constants.SEQ_WRITE_S1_TRIM_LOW;
            rc = objAlwaysView.StartSequence(Constants.SEQ_WRITE_S1_TRIM_LOW, true);
        }

        private void btnTrimLow2_Click(object sender, System.EventArgs e)
        {
            // Sensor 2 low-trim counterpart of btnTrimLow1_Click, with the same order of steps.
            strSeqenceName = Constants.SEQ_WRITE_S2_TRIM_LOW;
            rc = objAlwaysView.StartSequence(Constants.SEQ_WRITE_S2_TRIM_LOW, true);
        }

        private void btnTrimHigh1_Click(object sender, System.EventArgs e)
        {
            // Sensor 1 high-trim counterpart of btnTrimLow1_Click.
            strSeqenceName = Constants.SEQ_WRITE_S1_TRIM_HIGH;
            rc = objAlwaysView.StartSequence(Constants.SEQ_WRITE_S1_TRIM_HIGH, true);
        }

        private void btnTrimHigh2_Click(object sender, System.EventArgs e)
        {
            // Sensor 2 high-trim counterpart of btnTrimLow1_Click.
            strSeqenceName = Constants.SEQ_WRITE_S2_TRIM_HIGH;
            rc = objAlwaysView.StartSequence(Constants.SEQ_WRITE_S2_TRIM_HIGH, true);
        }

        private void btnResetTrim1_Click(object sender, System.EventArgs e)
        {
            // The labels are rebound only if the reset sequence started. Each label in turn is
            // pointed at its string item, registered, and the item set to "-/-", so both labels
            // show that placeholder until a new trim is done.
            GeneralCodes rc = objAlwaysView.StartSequence(Constants.SEQ_RESET_TRIM_S1, true);

            if (rc == GeneralCodes.SUCCESS)
            {
                objRegUnReg = txtLowTrim1Value;
                txtLowTrim1Value.ObjectNameLabel = Constants.SVD_LOWER_TRIM_SENSOR1_WORKAROUND_STRING;
                this.objRegUnReg.Register(appletItemManager, this);
                objSvItems.PutItemValue(Constants.SVD_LOWER_TRIM_SENSOR1_WORKAROUND_STRING, "-/-");
                // objRegUnReg is overwritten with the high label here, so afterwards it refers to
                // that one.
                objRegUnReg = txtHighTrim1Value;
                txtHighTrim1Value.ObjectNameLabel = Constants.SVD_UPPER_TRIM_SENSOR1_WORKAROUND_STRING;
                this.objRegUnReg.Register(appletItemManager, this);
                objSvItems.PutItemValue(Constants.SVD_UPPER_TRIM_SENSOR1_WORKAROUND_STRING, "-/-");
            }
        }

        private void btnResetTrim2_Click(object sender, System.EventArgs e)
        {
            // Sensor 2 counterpart of btnResetTrim1_Click with the same order of steps.
            GeneralCodes rc = objAlwaysView.StartSequence(Constants.SEQ_RESET_TRIM_S2, true);

            if (rc == GeneralCodes.SUCCESS)
            {
                objRegUnReg = txtTrimLow2Value;
                txtTrimLow2Value.ObjectNameLabel = Constants.SVD_LOWER_TRIM_SENSOR2_WORKAROUND_STRING;
                this.objRegUnReg.Register(appletItemManager, this);
                objSvItems.PutItemValue(Constants.SVD_LOWER_TRIM_SENSOR2_WORKAROUND_STRING, "-/-");
                objRegUnReg = txtTrimHigh2Value;
                txtTrimHigh2Value.ObjectNameLabel = Constants.SVD_UPPER_TRIM_SENSOR2_WORKAROUND_STRING;
                this.objRegUnReg.Register(appletItemManager, this);
                objSvItems.PutItemValue(Constants.SVD_UPPER_TRIM_SENSOR2_WORKAROUND_STRING, "-/-");
            }
        }

        private void SelectNode(string strCtrlName)
        {
            // Searches only the root's direct children and stops at the first match; no match
            // leaves selection and fonts unchanged. MakeTree calls it only after checking that the
            // tree has a root.
            foreach (RadTreeNode node in radTreeView1.Nodes[0].Nodes)
            {
                if (node.Text == objAlwaysView.LoadResString(strCtrlName))
                {
                    this.radLastSelectedNode.Font = new System.Drawing.Font(this.Font, FontStyle.Regular);
                    node.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
                    node.Selected = true;
                    this.radLastSelectedNode = node;
                    this.radTreeView1.InvalidateLayout();
                    break;
                }
            }
        }

        private void CheckAcess()
        {
            // The six buttons are enabled only when the FDT lock is off and the user level is
            // administrator or maintenance; an unlocked session at any other level gets them all
            // disabled.
            if (this.blnFdtLocked ||
                !(objAlwaysView.UserLevel == (SV4USER.SV4_ADMINISTRATOR) ||
                  objAlwaysView.UserLevel == (SV4USER.SV4_MAINTENANCE)))
            {
                btnResetTrim1.Enabled = false;
                btnResetTrim2.Enabled = false;
                btnTrimHigh1.Enabled = false;
                btnTrimHigh2.Enabled = false;
                btnTrimLow1.Enabled = false;
                btnTrimLow2.Enabled = false;
            }
            else
            {
                btnResetTrim1.Enabled = true;
                btnResetTrim2.Enabled = true;
                btnTrimHigh1.Enabled = true;
                btnTrimHigh2.Enabled = true;
                btnTrimLow1.Enabled = true;
                btnTrimLow2.Enabled = true;
            }
        }

        private void EnableDisableSensor2(double dblSensor2)
        {
            // The sensor 2 group is disabled when the reported sensor type equals 251 exactly and
            // enabled for any other value. Access is then checked again and focus returned to the
            // visible group.
            if (dblSensor2 == 251)
            {
                grpbxSensor2.Enabled = false;
            }
            else
            {
                grpbxSensor2.Enabled = true;
            }
            CheckAcess();
            if (strWindow == objAlwaysView.LoadResString(grpbxSensor1.Text))
            {
                grpbxSensor1.Focus();
            }
            else
            {
                grpbxSensor2.Focus();
            }
        }
        #endregion
        #region IView Members
        ViewResult IView.Destroy()
        {
            // Disposes the wrapper when one exists and always reports success.
            if (objSvItems != null)
            {
                objSvItems.Dispose();
            }
            return ViewResult.SUCCESS;
        }
        ViewResult IView.Hide()
        {
            return ViewResult.SUCCESS;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Returns before touching objSvItems, which PrepareToRelease and Cleanup are
            // releasing.
            if (this.blnCleanup)
            {
                return ViewResult.SUCCESS;
            }
            try
            {
                // Called by the applet item manager on item changes. Only four item names are
                // acted on, and every path returns SUCCESS, including the exception path.
                var objDTGSVItem = objSvItems.GetItemByHandle(lAppletItemHandle);
                var objValue = objSvItems.GetItemCurrentValue(objDTGSVItem);
                if (objDTGSVItem == null || objDTGSVItem.ItemName == null)
                {
                    return ViewResult.SUCCESS;
                }
                switch (objDTGSVItem.ItemName)
                {
                    case Constants.PRIVATE_CONNECT:
                        // The connection flag enables or disables the whole control;
                        // SetAppletItemManagRef reads the stored value to decide whether to
                        // connect.
                        blnConnected = Convert.ToBoolean(objValue, objCurrentCulture);
                        this.Enabled = blnConnected;
                        break;
                    // Either release item turning true asks the host to close this view; false
                    // does nothing.
                    case "&&private&&PreparetoRelease":
                        {
                            if (Convert.ToBoolean(objValue, objCurrentCulture))
                            {
                                this.objSvItems.CloseActivex(this.strInvokeID);
                            }
                            break;
                        }
                    case "&&private&&PreparetoReleaseComm":
                        {
                            if (Convert.ToBoolean(objValue, objCurrentCulture))
                            {
                                this.objSvItems.CloseActivex(this.strInvokeID);
                            }
                            break;
                        }
                    case "&&private_Fdt&&Locked":
                        {
                            // The lock flag is stored first so CheckAcess, which may run later on
                            // the UI thread, reads the new value.
                            blnFdtLocked = Convert.ToBoolean(objValue, objCurrentCulture);
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
                                {
                                    CheckAcess();

                                }));

                            }
                            else
                            {
                                CheckAcess();
                            }
                        }
                        break;
                }
                return ViewResult.SUCCESS;
            }
            catch (Exception x)
            {
                // Lookup or conversion errors are only traced; the manager is never told of a
                // failure from this method.
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName,
                                                      Severity.DTG_SEVERITY_ERR,
                                                      x.Message + x.StackTrace);

                return ViewResult.SUCCESS;
            }
        }
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {

            GeneralCodes rc;
            try
            {
                // Second stage of setup after Init. It creates the wrapper and reads the country
                // code from objAlwaysView, so it relies on Init having set that field. Only a
                // false from RegisterFDTItems fails the call; each single Register failure is
                // logged and setup goes on.
                appletItemManager = clsAppletItemManager;
                objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                objCurrentCulture = new CultureInfo(objAlwaysView.GetCountryCode);
                dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
                objDlg = Dlg.GetInstance;
                if (objSvItems.RegisterFDTItems() == false)
                {
                    return ViewResult.FAILURE;
                }

                if (objSvItems.Register(DataTypeId.BINARY, Constants.PRIVATE_CONNECT, false, DTGSVItemType.APPLETITEM) ==
                    null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item " +
                                                          "PRIV_APPLETITEM_CONNECT");
                }
                // The flag passed to Register for each calibration item is the one later passed to
                // GetItemCurrentValue: false for the sensor 1 trim items, true for the sensor 2
                // trim items and the sensor type.
                if (objSvItems.Register(DataTypeId.BINARY, Constants.SVD_SENSORTYPE2, true, DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register SVD_SENSORTYPE2");
                }

                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_CALIB_LOW_TRIM1, false,
                                        DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CALIB_LOW_TRIM1");
                }

                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_CALIB_HIGH_TRIM1, false,
                                        DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CALIB_HIGH_TRIM1");
                }

                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_CALIB_HIGH_TRIM2, true,
                                        DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CALIB_HIGH_TRIM2");
                }
                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_CALIB_LOW_TRIM2, true,
                                        DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CALIB_LOW_TRIM2");
                }
                if (objSvItems.Register(DataTypeId.STRING, Constants.SVD_LOWER_TRIM_SENSOR1_WORKAROUND_STRING, false,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_LOWER_TRIM_SENSOR1_WORKAROUND_STRING");
                }
                if (objSvItems.Register(DataTypeId.STRING, Constants.SVD_UPPER_TRIM_SENSOR1_WORKAROUND_STRING, false,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_UPPER_TRIM_SENSOR1_WORKAROUND_STRING");
                }
                if (objSvItems.Register(DataTypeId.STRING, Constants.SVD_LOWER_TRIM_SENSOR2_WORKAROUND_STRING, false,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_LOWER_TRIM_SENSOR2_WORKAROUND_STRING");
                }
                if (objSvItems.Register(DataTypeId.STRING, Constants.SVD_UPPER_TRIM_SENSOR2_WORKAROUND_STRING, false,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_UPPER_TRIM_SENSOR2_WORKAROUND_STRING");
                }
                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_LOWER_TRIM_SENSOR1_WORKAROUND_NUM, false,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_LOWER_TRIM_SENSOR1_WORKAROUND_NUM");
                }
                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_UPPER_TRIM_SENSOR1_WORKAROUND_NUM, false,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_UPPER_TRIM_SENSOR1_WORKAROUND_NUM");
                }
                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_LOWER_TRIM_SENSOR2_WORKAROUND_NUM, false,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_LOWER_TRIM_SENSOR2_WORKAROUND_NUM");
                }
                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_UPPER_TRIM_SENSOR2_WORKAROUND_NUM, false,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_UPPER_TRIM_SENSOR2_WORKAROUND_NUM");
                }
                if (objSvItems.Register(DataTypeId.INTEGER, "&&private&&PreparetoReleaseComm", false,
                                        DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item " +
                                                          "PRIV_APPLETITEM_PREPARE_TO_RELEASE_COMM");
                }
                if (objSvItems.Register(DataTypeId.INTEGER, "&&private&&PreparetoRelease", false,
                                        DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item " +
                                                          "PRIV_APPLETITEM_PREPARE_TO_RELEASE");
                }
                if (objSvItems.Register(DataTypeId.INTEGER, "&&private_Fdt&&Locked", false,
                                        DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item " +
                                                          "PRIV_APPLETITEM_FDT_LOCKED");
                }
                // SVD_PRIMARY_FIXED_CURRENT is registered with both flag values; PrepareToRelease
                // writes 0 to it.
                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_PRIMARY_FIXED_CURRENT, false,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_PRIMARY_FIXED_CURRENT");
                }

                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_PRIMARY_FIXED_CURRENT, true,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_PRIMARY_FIXED_CURRENT");
                }

                if (objSvItems.Register(DataTypeId.REAL, Constants.SVD_PRIMARY_CURR_TRIMDAC, false,
                                     DTGSVItemType.APPLETITEM) == null)
                {
                    DebugTrace.LogError(strComponentName,
                                        "Failed to Register the SVD_PRIMARY_CURR_TRIMDAC");
                }

                // The three private FDT items are registered to get their handles by reference.
                // The handles stay in the fields after the unregister calls below, and
                // AboutToolStripMenuItem_Click writes through them.
                rc = appletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId", false,
                                                                  lViewHandle, ref intFDTInvokeIdHdl, 0, 0);

                rc = appletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname", false,
                                               lViewHandle, ref intFDTActiveXViewNameHdl, 0, 0);

                rc = appletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation", false,
                                               lViewHandle, ref intFDTOperationHdl, 0, 0);

                // Unregister failures are shown as medium-severity messages and do not stop setup.
                rc = (GeneralCodes)appletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTInvokeIdHdl, false);
                if (rc != GeneralCodes.SUCCESS)
                {
                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.DTG_MSG_MEDIUM,
                                       "Unregister AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");
                }

                rc = (GeneralCodes)appletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTActiveXViewNameHdl, false);

                if (rc != GeneralCodes.SUCCESS)
                {
                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.DTG_MSG_MEDIUM,
                                       "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }

                rc = (GeneralCodes)appletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTOperationHdl, false);
                if (rc != GeneralCodes.SUCCESS)
                {
                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.DTG_MSG_MEDIUM,
                                       "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }
                if (blnConnected != true)
                {
                    //Handle the case when connect is script failed the case where SV is first.
                    //If in this case the logbook is deleted we will be sure that,no connect is called in script.
                    //The framework will automatically enable subcription to connect at appletItemManager.
                    rc = objSvItems.Connect("");
                }
                // Each step is posted with BeginInvoke and then waited on with EndInvoke, so from
                // a worker thread the three steps still run on the UI thread, one after another,
                // and finish before SUCCESS is returned: access check, event hookup, then control
                // initialisation.
                if (this.InvokeRequired)
                {
                    IAsyncResult result = this.BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
                    {
                        CheckAcess();

                    }));
                    this.EndInvoke(result);
                }
                else
                {

                    CheckAcess();

                }
                if (this.InvokeRequired)
                {
                    IAsyncResult result = this.BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
                                                                                                    {

                                                                                                        RegisterEvent();
                                                                                                    }));
                    this.EndInvoke(result);


                }
                else
                {
                    RegisterEvent();

                }
                if (this.InvokeRequired)
                {
                    IAsyncResult result = this.BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
                                                                                                    {
                                                                                                        InitControls();
                                                                                                    }));
                    this.EndInvoke(result);


                }
                else
                {
                    InitControls();
                }
                return ViewResult.SUCCESS;
            }
            catch (NullReferenceException x)
            {
                CloseOnError(x);

                return ViewResult.FAILURE;
            }
        }
        ViewResult IView.Show()
        {
            return ViewResult.SUCCESS;
        }
        #endregion
        #region Overriding from Resource Base class
        /// <param name="ResourceId">The resource id.</param>
        /// <returns>The resulting string</returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            // Resource requests go to the always view; before Init or after Cleanup the field is
            // null and null is returned. The icon and image getters below work the same way.
            if (this.objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)this.objAlwaysView).GetTextFromResource(ResourceId);
        }
        /// <summary>
        /// Adapts the layout when launched from the MDI server.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                // Only true is acted on: the menu strip is emptied, the status bar hidden and the
                // header cut down to its toolbar without help and print buttons; false changes
                // nothing.
                if (value)
                {
                    this.dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    this.dtgHeaderBar1.EnableIdentificationButton = false;
                    this.dtgStatusBar1.Visible = false;
                    this.dtgHeaderBar1.ShowOnlyToolBar = true;
                    this.dtgHeaderBar1.CheckNavigationButton = true;
                    this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    this.dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                }
            }
        }

        /// <param name="ParameterName">Name of the parameter.</param>
        /// <param name="ChangedFrom">The changed from.</param>
        /// <param name="ChangedTo">The changed to.</param>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // Audit trail events are forwarded to the FDT manager reference set in Init; after
            // Cleanup has set it to null they are dropped.
            if (this.objFDTManagerRef != null)
            {
                this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
            }
        }

        /// <param name="ResourceId">Resource Id</param>
        System.Drawing.Icon IResource.GetIconFromResource(string ResourceId)
        {
            if (this.objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)this.objAlwaysView).GetIconFromResource(ResourceId);
        }

        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            if (this.objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)objAlwaysView).GetImageFromResource(ResourceId);
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
            return;
        }
        ///<param name="NextControlIndex">NextControlIndex</param>
        ///<param name="IsLastControl">IsLastControl</param>
        ///<param name="IsError">IsError</param>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            return;
        }
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
            return;
        }


        #endregion
        #region Overriding from IDtmActiveXControl Base class
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            // First stage of setup, called by the host. It returns false when dtm is null, when
            // the view cannot be registered with the SV applet or when the form cannot be started;
            // a null reference along the way closes the view and also returns false.
            try
            {
                if (dtm == null)
                {
                    return false;
                }
                // A dtm that is not an IFDTManagerCallback gives null here, and the call on the
                // next line then ends in the null-reference handler.
                objFDTManagerRef = dtm as IFDTManagerCallback;
                bool bIsViewRegistered = false;
                objAlwaysView = (IAlwaysView)objFDTManagerRef.FetchStartAlwaysView();

                ////----------SV Client initialization----------
                objIView = this;

                bIsViewRegistered = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                if (bIsViewRegistered == false)
                {
                    objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.DTG_SEVERITY_ERR,
                                                    "Returning Since not Registered");
                    return false;
                }

                //Get Applet Item Manager reference
                appletItemManager = objFDTManagerRef.FetchAppletItemmanager();
                // Starts the form under this class's full type name and passes objIView by
                // reference.
                GeneralCodes objGeneralCode = appletItemManager.fncStartFormbyRef(ref objIView,
                                                                      "GARVAVIA.Src.Calibration.Calibration");

                if (objGeneralCode != GeneralCodes.SUCCESS)
                {
                    return false;
                }
                strInvokeID = invokeId;
                // Assign the private members of Dlg and Always View to the helper class
                // So that all the strings in other controls can be accessed by 
                // helper class with ease.
                DTMHelper.ObjAlwaysView = objAlwaysView;
                // objSvItems and objDlg are copied to the helper as they stand at this point; both
                // are set in SetAppletItemManagRef, so the helper gets them only if that has
                // already run.
                DTMHelper.ObjSvItems = this.objSvItems;
                DTMHelper.ObjDlg = this.objDlg;

                // The tree is built on the UI thread, and the wait for it to finish comes before
                // the READ_SENSOR2 sequence starts.
                if (this.InvokeRequired)
                {
                    IAsyncResult result = BeginInvoke((System.Windows.Forms.MethodInvoker)(MakeTree));

                    EndInvoke(result);
                }
                else
                {
                    MakeTree();
                }
                objAlwaysView.StartSequence("READ_SENSOR2", true);

                if (this.InvokeRequired == false)
                {
                    // The size is set to the designer's 758 by 644 only when this already runs on
                    // the UI thread.
                    this.Size = new Size(758, 644);
                }
                return true;
            }
            catch (NullReferenceException x)
            {
                CloseOnError(x);

                return false;
            }
        }

        bool IDtmActiveXControl.PrepareToRelease()
        {
            // blnCleanup is set before the write below so NotifyChanged ignores the change it may
            // cause; the fixed current item is set to 0 before Cleanup disposes the wrapper. This
            // always returns true.
            this.blnCleanup = true;
            this.objSvItems.PutItemValue(Constants.SVD_PRIMARY_FIXED_CURRENT, 0);
            Cleanup();
            return true;
        }

        #endregion
        #region Implement IContextHelp interface
        /// <summary>
        /// Get ContextHelpID
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get
            {
                // LCID 1031 is German (Germany) and gets the German help id table; every other
                // culture uses the default table.
                if (objCurrentCulture.LCID.Equals(1031))
                {
                    return Convert.ToInt32(HelpDefines_German.IDH_X300Calibration, this.objCurrentCulture.NumberFormat);
                }
                else
                {
                    return Convert.ToInt32(HelpIdDefine.IDH_X300Calibration, this.objCurrentCulture.NumberFormat);
                }
            }
        }
        #endregion
        #endregion
        #region Private Helpers
        /// <summary>
        /// Updates the trimv value.
        /// </summary>
        /// <param name="strSeqName">Name of the string seq.</param>
        private void UpdateTrimvValue(string strSeqName)
        {
            // Rebinds the label for the finished sequence from its string item to its numeric
            // item, registers it, and copies the current calibration trim value into that numeric
            // item. For example after SEQ_WRITE_S2_TRIM_HIGH, txtTrimHigh2Value is bound to the
            // sensor 2 upper numeric item, which receives SVD_CALIB_HIGH_TRIM2's current value.
            GeneralCodes rc = GeneralCodes.FAILURE;
            switch (strSeqName)
            {
                case Constants.SEQ_WRITE_S1_TRIM_LOW:
                    objRegUnReg = txtLowTrim1Value;
                    txtLowTrim1Value.ObjectNameLabel = Constants.SVD_LOWER_TRIM_SENSOR1_WORKAROUND_NUM;
                    this.objRegUnReg.Register(appletItemManager, this);
                    rc =
                        objSvItems.PutItemValue(Constants.SVD_LOWER_TRIM_SENSOR1_WORKAROUND_NUM,
                                                objSvItems.GetItemCurrentValue(Constants.SVD_CALIB_LOW_TRIM1, false));
                    break;
                case Constants.SEQ_WRITE_S2_TRIM_LOW:
                    objRegUnReg = txtTrimLow2Value;
                    txtTrimLow2Value.ObjectNameLabel = Constants.SVD_LOWER_TRIM_SENSOR2_WORKAROUND_NUM;
                    this.objRegUnReg.Register(appletItemManager, this);
                    rc =
                        objSvItems.PutItemValue(Constants.SVD_LOWER_TRIM_SENSOR2_WORKAROUND_NUM,
                                                objSvItems.GetItemCurrentValue(Constants.SVD_CALIB_LOW_TRIM2, true));
                    break;
                case Constants.SEQ_WRITE_S1_TRIM_HIGH:
                    objRegUnReg = txtHighTrim1Value;
                    txtHighTrim1Value.ObjectNameLabel = Constants.SVD_UPPER_TRIM_SENSOR1_WORKAROUND_NUM;
                    this.objRegUnReg.Register(appletItemManager, this);
                    rc =
                        objSvItems.PutItemValue(Constants.SVD_UPPER_TRIM_SENSOR1_WORKAROUND_NUM,
                                                objSvItems.GetItemCurrentValue(Constants.SVD_CALIB_HIGH_TRIM1, false));
                    break;
                case Constants.SEQ_WRITE_S2_TRIM_HIGH:
                    objRegUnReg = txtTrimHigh2Value;
                    txtTrimHigh2Value.ObjectNameLabel = Constants.SVD_UPPER_TRIM_SENSOR2_WORKAROUND_NUM;
                    this.objRegUnReg.Register(appletItemManager, this);
                    rc =
                        objSvItems.PutItemValue(Constants.SVD_UPPER_TRIM_SENSOR2_WORKAROUND_NUM,
                                                objSvItems.GetItemCurrentValue(Constants.SVD_CALIB_HIGH_TRIM2, true));
                    break;
            }
            // An unknown or empty sequence name leaves rc at FAILURE and is logged; a returned
            // code other than FAILURE, even if not SUCCESS, is not logged.
            if (rc == GeneralCodes.FAILURE)
            {
                DebugTrace.LogError(strComponentName, "Failed to UpdateTrimvValue");
            }
        }

        /// <summary>
        /// Show help documentation on "F1"
        /// </summary>
        private void onHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Handles F1. The file name goes straight to the help dialog, without the empty-name
            // and file-exists checks that ShowHelp makes.
            string strFileName = objSvItems.FetchHelpFileName();
            this.objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), strFileName);
        }

        private void dtgButtonControl1_CancelButtonClick(object sender, EventArgs e)
        {
            // Discards pending edits on the item handler and asks the host to close this view
            // under the stored invoke id; CloseOnError also closes through here.
            this.dtgCtrlItemHandler1.DiscardDataChanges();
            this.objSvItems.CloseActivex(this.strInvokeID);
        }

        private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
        {
            // Mirror of NavigationToolStripMenuItem_Click: the button's state is copied to the
            // menu item and the pane shown or hidden.
            if (dtgHeaderBar1.CheckNavigationButton)
            {
                dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Checked;
                ShowNavigation(true);
            }
            else
            {
                dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Unchecked;
                ShowNavigation(false);
            }
        }

        private void dtgButtonControl1_Leave(object sender, EventArgs e)
        {
            // When focus leaves the button bar it is moved back to the visible sensor group; once
            // Cleanup has set objAlwaysView to null, nothing is done.
            if (objAlwaysView == null)
            {
                return;
            }
            if (strWindow == objAlwaysView.LoadResString(grpbxSensor1.Text))
            {
                grpbxSensor1.Focus();
            }
            else
            {
                grpbxSensor2.Focus();
            }
        }
        #endregion
    }
}
