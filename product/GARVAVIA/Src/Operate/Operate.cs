/*
 * Hosts an operating view for a device inside an FDT frame. A navigation tree switches between an
 * Observe panel, which has four value-status fields, and a Trend chart. Init depends on
 * SetAppletItemManagRef having run first, because it uses the item set, dialog and sequence
 * manager that method creates; Init then builds the tree, initialises the observe panel and starts
 * a read sequence. Item changes arrive through NotifyChanged, which records variable selections
 * and sensor types, maps raw status bytes to display items and sets _blnReloadNeeded. A reload
 * comes either from the host's reload event or from the read sequence returning to idle. It saves
 * the trend enable and graph-type items, rebuilds the observe list and trend filter, re-registers
 * the controls and writes the saved items back; PrepareToRelease unhooks events and disposes the
 * item set.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
using Microsoft.Win32;
using Telerik.WinControls.UI;
using GeneralCodes = DRAVEVIO.DTM500.Library.GeneralCodes;
using DTGLabel = DorraVio.LabelExtended;

#endregion

namespace GARVAVIA.Src.Operate
{
    /// <summary>
    /// Operate.
    /// </summary>
    public sealed class Operate : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        /// <summary>
        /// Item set created in SetAppletItemManagRef; most device item reads and writes go through
        /// it, and Cleanup disposes it and sets it to null.
        /// </summary>
        private DTGSVItems _objSvItems;
        private IFDTManagerCallback _objFDTManagerRef;
        private IDTMStartAlwaysCallback _objDTMStartAlwaysCallback;
        private IAlwaysView _objAlwaysView;
        /// <summary>
        /// Created together with _objSvItems. Init uses it to register the OPERATE_READ sequence,
        /// and NotifyChanged uses it to find the sequence for a public item.
        /// </summary>
        private DTGSequenceManager _objSequenceManager;
        private DTGSequence _objSeqOperate;
        private IAppletItemManager _objAppletItemManager;
        private IDlg _objDlg;
        private IDlgHelp objHelp;

        /// <summary>
        /// Handles for the three FDT applet items written by the About handler. They stay at -1
        /// until fncRegisterViewAtAppletItem fills them through its ref parameters in
        /// SetAppletItemManagRef.
        /// </summary>
        private int _intFDTInvokeIdHdl = -1;
        private int _intFDTOperationHdl = -1;
        private int _intFDTActiveXViewNameHdl = -1;

        private readonly string StrComponentName = "Operate";

        /// <summary>
        /// Node currently shown in bold. It starts as a detached node so the first SelectNode or
        /// click can reset its font without a null check in SelectNode.
        /// </summary>
        private RadTreeNode _radLastSelectedNode = new RadTreeNode();
        private string _strInvokeID;

        private bool _blnDisposed;
        private bool _blnConnected;
        /// <summary>
        /// Starts true so the first reload request is honoured. It is cleared just before each
        /// reload and set again by NotifyChanged whenever a variable selection or a measurement
        /// type changes.
        /// </summary>
        private bool _blnReloadNeeded = true;
        /// <summary>
        /// _blnReadActive records that the read sequence reached the Asynchronous state.
        /// _blnAdjustActive turns true on the first Idle after that and is never cleared in this
        /// class, so the sequence handler reloads through that path at most once.
        /// </summary>
        private bool _blnReadActive = false;
        private bool _blnAdjustActive = false;
        /// <summary>
        /// Localized name of the view now shown; ShowObserve and ShowTrend set it, and
        /// RefreshStrings compares it to choose the window caption.
        /// </summary>
        private string _strWindow;

        /// <summary>
        /// Built from the always-view country code. NotifyChanged uses it for value conversions and
        /// ContextHelpID for its LCID test, so both need SetAppletItemManagRef to have run.
        /// </summary>
        private CultureInfo _objCurrentCulture; // For Language support
        private IView _objIView;
        /// <summary>
        /// Sequence found for the last public item routed in NotifyChanged; the sequence state
        /// handler calls its Write action.
        /// </summary>
        private DTGSequence _objRoutedSequence;
        private readonly DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
        /// <summary>
        /// True while the Observe panel is shown; ContextHelpID uses it to pick the Observe or the
        /// Trend help id.
        /// </summary>
        private bool _blnObserve;

        /// <summary>
        /// Last received selections for the four variables. The value -1 means nothing has been
        /// received yet, so the first real value, even 0, differs from it and counts as a change.
        /// </summary>
        private double _dblPv = -1;
        private double _dblSv = -1;
        private double _dblTv = -1;
        private double _dblQv = -1;

        /// <summary>
        /// Set once the matching selection has changed and never reset in this class. While a flag
        /// is set, AssignNewRanges remaps that observe slot and the resource lookup swaps the
        /// generic trend id for the selection-specific id.
        /// </summary>
        private bool _blnPVchanged;
        private bool _blnSVchanged;
        private bool _blnTVchanged;
        private bool _blnQVchanged;
        /// <summary>
        /// _overallObjects is the full list from the item set, and _tempobserveObjects holds the
        /// chosen object for slots 0 to 3. _objObserveObjects is the compacted list of non-empty
        /// slots passed to observe1.Init.
        /// </summary>
        private ObserveObject_struct[] _objObserveObjects;
        private ObserveObject_struct[] _overallObjects;
        private ObserveObject_struct[] _tempobserveObjects;
        /// <summary>
        /// Measurement types derived from sensor types 1 and 2; AssignNewRanges uses type 1 for
        /// selection 5 and type 2 for selection 6.
        /// </summary>
        private Constants.EnumMeasurementType _enmMeasType1;
        private Constants.EnumMeasurementType _enmMeasType2;
        /// <summary>
        /// LoadObserveObjects seeds the default slots only while this is true, which is on its
        /// first call.
        /// </summary>
        private bool _blnFirstTime = true;
        /// <summary>
        /// Semicolon-separated one-based indexes into _overallObjects, written to the TREND_FILTER
        /// item; LoadObserveObjects restarts it from "1;" on each load.
        /// </summary>
        private string _strTrend = string.Empty;
        /// <summary>
        /// Five enable flags and five graph types saved by StoreCurrentState before a reload and
        /// written back by SetCurrentState afterwards. Both methods use the order primary, second,
        /// third, fourth, primary current.
        /// </summary>
        private bool[] arrblnCheckState = new bool[5];
        private double[] arrdblGraphType = new double[5];

        private IContainer components;
        private DTGCtrlItemHandler dtgCtrlItemHandler1;
        private DTGHeaderBar dtgHeaderBar1;
        private DTGStatusBar dtgStatusBar1;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private Panel panel3;
        private Panel panel2;
        private DTGButtonControl dtgButtonControl1;
        private DTGLabel dtglblWindowName;
        private Observe observe1;
        private DTGTrend dtgTrend1;
        private RadTreeView radTreeView1;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private DTGLabelTextUnit dtgLabelTextUnit1;
        private DTGLabelTextUnit dtgLabelTextUnit4;
        private DTGLabelTextUnit dtgLabelTextUnit3;
        private DTGLabelTextUnit dtgLabelTextUnit2;

        /// <summary>
        /// Initializes a new instance of the <see cref="Operate"/> class.
        /// </summary>
        public Operate()
        {
            // Must run first, because every control used below is created inside
            // InitializeComponent.
            InitializeComponent();

            dtgHeaderBar1.IdentficationToolStripMenuItem.Click += IdentficationToolStripMenuItemClick;
            dtgHeaderBar1.NavigationToolStripMenuItem.Click += NavigationToolStripMenuItemClick;
            // Both view-menu items start checked to match CheckIdentificationButton and
            // CheckNavigationButton, which InitializeComponent also sets to true.
            dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;

            // Clicked handler for Toolbar on viewmenu.
            dtgHeaderBar1.ToolBarToolStripMenuItem.Click += ToolBarToolStripMenuItemClick;

            // Clicked handler for Help Menu Item; InitializeComponent hooks up the Help Button on
            // the HeaderBar.
            dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += HelpDTMToolStripMenuItemClick;

            // Invisible Some Controls.
            dtgHeaderBar1.EnableButtonOptions = false;
            dtgHeaderBar1.VisibleButtonOptions = false;

            // The toolbar print button and the File menu print item share one handler.
            dtgHeaderBar1.PrintButtonClick += DTGHeaderBar1PrintButtonClick;
            dtgHeaderBar1.PrintToolStripMenuItem.Click += DTGHeaderBar1PrintButtonClick;
            dtgHeaderBar1.CloseToolStripMenuItem.Click += CloseToolStripMenuItemClick;

            // Make all controls in the File menu invisible
            dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            // The navigation tree stays hidden until MakeTree finds child nodes to show.
            splitContainer1.Panel1Collapsed = true;
            dtgHeaderBar1.AboutToolStripMenuItem.Click += AboutToolStripMenuItemClick;
            // objHelp serves both the Help menu and button path through ShowHelp and the F1 path
            // through OnHelpRequested.
            objHelp = new DlgHelp();
            HelpRequested += OnHelpRequested;
        }

        /// <summary>
        /// About menu click event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">Event Argument.</param>
        private void AboutToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Three applet items are written in turn: the invoke id, the full type name of the
            // About view, and the operation name. A failure is reported as fatal but does not stop
            // the remaining writes. The operation is written last, after the id and view name are
            // in place.
            GeneralCodes result = _objAppletItemManager.fncPutStringValue(_intFDTInvokeIdHdl, _strInvokeID);
            if (result != GeneralCodes.OK)
            {
                _objDlg.DTGErrorMsg(Name, SeverityLevel.Fatal, "Updating AppletItems in ActiveX - intFDTInvokeIdHdl FAILED");
            }
            result = _objAppletItemManager.fncPutStringValue(_intFDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");
            if (result != GeneralCodes.OK)
            {
                _objDlg.DTGErrorMsg(Name, SeverityLevel.Fatal, "Updating AppletItems in ActiveX - intFDTActiveXViewNameHdl FAILED");
            }
            result = _objAppletItemManager.fncPutStringValue(_intFDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");
            if (result != GeneralCodes.OK)
            {
                _objDlg.DTGErrorMsg(Name, SeverityLevel.Fatal, "Updating AppletItems in ActiveX - intFDTOperationHdl FAILED");
            }
        }

        /// <summary>
        /// Close menu click event.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">Event Argument.</param>
        private void CloseToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Pending edits are discarded before the item set is asked to close the view
            // identified by the invoke id that Init stored.
            dtgCtrlItemHandler1.DiscardDataChanges();
            _objSvItems.CloseActivex(_strInvokeID);
        }

        /// <summary>
        /// Handles the Click event of the DTGHeaderBar1PrintButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DTGHeaderBar1PrintButtonClick(object sender, EventArgs e)
        {
            // The print view is shown only if the applet item manager accepts its registration;
            // otherwise the click does nothing.
            IView operatePrintView = new DTMPrintView();
            GeneralCodes result = _objAppletItemManager.fncRegisterView(operatePrintView);
            if (result == GeneralCodes.OK)
            {
                operatePrintView.Show();
            }
        }

        /// <summary>
        /// Register Method to Register the ActiveX Control.
        /// </summary>
        /// <param name="type">COM type.</param>
        [ComRegisterFunction]
        [ComVisible(false)]
        private static void RegisterFunction(Type type)
        {
            // Writes the COM control entries under HKEY_CLASSES_ROOT\CLSID\{guid}: a Control key,
            // an implemented-category key, and MiscStatus, TypeLib and Version defaults. A
            // SecurityException, for example when the process lacks rights to that hive, is
            // swallowed and the method returns without error.
            try
            {
                // Opening the registry key using the GUID
                RegistryKey rkCLSID = Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);
                // If the CLSID key does not exist yet, nothing is written, including the Version
                // key below.
                if (rkCLSID != null)
                {
                    // Creating SubKey Control inside CLSID
                    rkCLSID.CreateSubKey("Control");

                    // Creating SubKey Category inside CLSID
                    rkCLSID.CreateSubKey(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}");

                    // Opening subkey MiscStatus inside CLSID
                    RegistryKey rkMiscStatus = rkCLSID.CreateSubKey("MiscStatus");

                    // Setting MiscStatus subkey
                    if (rkMiscStatus != null)
                    {
                        rkMiscStatus.SetValue(string.Empty, "131457");
                    }

                    // Opening subkey TypeLib inside CLSID
                    RegistryKey rkTypeLib = rkCLSID.CreateSubKey("TypeLib");

                    // Setting TypeLib subkey
                    if (rkTypeLib != null)
                    {
                        // The TypeLib default holds the assembly's type library GUID in braced
                        // form.
                        rkTypeLib.SetValue(string.Empty, Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                    }
                }

                // Defining the culture information
                CultureInfo invariantCulture = CultureInfo.InvariantCulture;

                // Getting version information
                Version version = type.Assembly.GetName().Version;

                if (rkCLSID != null)
                {
                    // Opening subkey Version inside CLSID
                    RegistryKey rkVersion = rkCLSID.CreateSubKey("Version");

                    // Setting Version subkey
                    if (rkVersion != null)
                    {
                        rkVersion.SetValue(string.Empty, version.Major.ToString(invariantCulture) + "." + version.Minor.ToString(invariantCulture));
                    }

                    // Close key
                    rkCLSID.Close();
                }
            }
            catch (SecurityException)
            {
            }
        }

        /// <summary>
        /// Unregister Method to UnRegister the ActiveX Control
        /// </summary>
        /// <param name="type">the COM type</param>
        [ComUnregisterFunction]
        [ComVisible(false)]
        private static void Unregisterfunction(Type type)
        {
            // Deletes the whole CLSID tree written by RegisterFunction. DeleteSubKeyTree throws
            // ArgumentException when the key is absent, so unregistering twice is silent, and so
            // is lacking the rights.
            try
            {
                // Deleting the subkeys
                Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
            }
            catch (SecurityException)
            {
            }
            catch (ArgumentException)
            {
            }
        }

        private void FillTree()
        {
            DTGMenu menu = _objAlwaysView.GetMenu(Constants.MENU_OPERATE);

            string[] arrstrMenuItems = menu.Sections;
            if (arrstrMenuItems == null || arrstrMenuItems.Length == 0)
            {
                return;
            }

            RadTreeNode rootNode = new RadTreeNode(_objAlwaysView.LoadResString(menu.Caption));
            for (int intCount = 0; intCount < arrstrMenuItems.Length; ++intCount)
            {
                rootNode.Nodes.Add(_objAlwaysView.LoadResString(arrstrMenuItems[intCount]));
            }

            // add Root Node to the TreeView.
            radTreeView1.Nodes.Add(rootNode);

            // Expand the ROOT Node of the TreeView.
            radTreeView1.ExpandAll();
        }

        /// <summary>
        /// ToolBar Toplevel Menu Clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ToolBarToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowHeaderBar();
        }

        /// <summary>
        /// Identifications the toolstripmenuclick.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event Arguments</param>
        private void IdentficationToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Copies the menu item's check state to the header bar's identification button so the
            // two stay in step, then recomputes which strips are shown.
            if (dtgHeaderBar1.IdentficationToolStripMenuItem.Checked)
            {
                dtgHeaderBar1.CheckIdentificationButton = true;
            }
            else
            {
                dtgHeaderBar1.CheckIdentificationButton = false;
            }

            ShowHeaderBar();
        }

        /// <summary>
        /// Based on the current state, this will show the actual display state
        /// of the menu, toolbar and identification strip
        /// </summary>
        private void ShowHeaderBar()
        {
            // Maps the two check states to one header-bar mode. Both checked sets ShowMenuAndIdent
            // to false; toolbar only sets ShowMenuAndTool; neither sets ShowOnlyMenuBar;
            // identification only sets ShowMenuAndIdent to true. An Indeterminate state matches no
            // branch and leaves the header bar as it is.
            if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked &&
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
            {
                dtgHeaderBar1.ShowMenuAndIdent = false;
            }
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                dtgHeaderBar1.ShowMenuAndTool = true;
            }
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                dtgHeaderBar1.ShowOnlyMenuBar = true;
            }
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
            {
                dtgHeaderBar1.ShowMenuAndIdent = true;
            }
        }

        /// <summary>
        /// Describes the behaviour of DTMHeaderBar Identification Button.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        private void DTGHeaderBar1HeaderClick(object sender, EventArgs e)
        {
            // Works in the reverse direction of IdentficationToolStripMenuItemClick: the
            // header-bar button drives the menu check state.
            if (dtgHeaderBar1.CheckIdentificationButton == true)
            {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
            }

            ShowHeaderBar();
        }

        /// <summary>
        /// Handles the HelpButtonClick event of the DTGHeaderBar1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DTGHeaderBar1HelpButtonClick(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Describes the behavior of the "Navigation" botton present in the DTGHeader bar. Fired upon press of Navigation button on the Menu bar.
        /// </summary>
        private void NavigationToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Keeps the header-bar navigation button in step with the menu item, then collapses or
            // shows the tree panel.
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

        /// <summary>
        /// Describes the behavior of the "Help" button present in the Menu section of the DTM.
        /// </summary>
        /// <param name="sender">the control invoking this method.</param>
        /// <param name="e">events being passed to this event.</param>
        private void HelpDTMToolStripMenuItemClick(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Unregisters the events and releases the references held by this view.
        /// </summary>
        private void Cleanup()
        {
            try
            {
                // _blnDisposed makes repeated calls return here. The finally block still runs on
                // this early return, but by then _objSvItems is already null.
                if (_blnDisposed)
                {
                    return;
                }

                // If Init never assigned _objAlwaysView, unsubscribing throws
                // NullReferenceException; the exception is traced and the finally block still
                // releases the item set.
                _objAlwaysView.OnCultureChanged -= objAlwaysView_OnCultureChanged;
                _objAlwaysView.OnDoReload -= objAlwaysView_OnDoReload;

                if (dtgCtrlItemHandler1 != null)
                {
                    dtgCtrlItemHandler1.UnRegister();
                }

                _objFDTManagerRef = null;
                _objAlwaysView = null;
                dtgCtrlItemHandler1 = null;

                // _blnDisposed is set before the remaining references are cleared, so any later
                // Cleanup call returns at once.
                _blnDisposed = true;

                _objAppletItemManager = null;
                _objDlg = null;
            }
            catch (NullReferenceException exc)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Fatal, exc.Message + exc.StackTrace);
            }
            finally
            {
                if (_objSvItems != null)
                {
                    // The view is unregistered from the applet item manager before the item set
                    // that exposes that manager is disposed.
                    _objSvItems.AppletItemManager.fncUnRegisterView(this);
                    _objSvItems.Dispose();
                    _objSvItems = null;
                }
            }
        }

        /// <summary>
        /// Shows/ Hides Navigation Tree based on the parameter passed.
        /// </summary>
        /// <param name="show">boolean values to indicate whether to show or hide the navigation tree.</param>
        private void ShowNavigation(bool show)
        {
            if (!show)
            {
                splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
            }
        }

        /// <summary>
        /// Shows the view belonging to the clicked tree node and sets
        /// a bold font style on the selected node.
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Mouse EventArgs</param>
        private void RadTreeView1NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
        {
            // Nodes are identified by their localized text, so every comparison loads the resource
            // string in the current language. Clicking the Observe or Trend node switches the
            // panel. Clicking a node whose ancestor at Level - 1 is Observe or Trend shows that
            // view and bolds the ancestor instead. A NullReferenceException closes the view
            // through CloseOnError.
            try
            {
                if (e.Node.Text == _objAlwaysView.LoadResString("DTM_OBSERVE"))
                {
                    ShowObserve();
                }

                if (e.Node.Text == _objAlwaysView.LoadResString("DTM_TREND"))
                {
                    ShowTrend();
                }

                // The previous bold node is reset unless the root was clicked, so clicking the
                // root keeps the current highlight.
                if (_radLastSelectedNode != null && e.Node.Text != _objAlwaysView.LoadResString("DTM_OPERATE"))
                {
                    _radLastSelectedNode.Font = new Font(Font, FontStyle.Regular);
                }

                if (e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == _objAlwaysView.LoadResString("DTM_OBSERVE"))
                    {
                        ShowObserve();
                        e.Node.GetParentByDepth(e.Node.Level - 1).Font = new Font(Font, FontStyle.Bold);
                        _radLastSelectedNode = e.Node.GetParentByDepth(e.Node.Level - 1);
                    }
                    else if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == _objAlwaysView.LoadResString("DTM_TREND"))
                    {
                        ShowTrend();
                        e.Node.GetParentByDepth(e.Node.Level - 1).Font = new Font(Font, FontStyle.Bold);
                        _radLastSelectedNode = e.Node.GetParentByDepth(e.Node.Level - 1);
                    }
                }

                // Any other non-root node, one not under Observe or Trend, becomes the bold
                // selection itself.
                if (e.Node.Text != _objAlwaysView.LoadResString("DTM_OPERATE"))
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text != _objAlwaysView.LoadResString("DTM_OBSERVE"))
                    {
                        if (e.Node.GetParentByDepth(e.Node.Level - 1).Text != _objAlwaysView.LoadResString("DTM_TREND"))
                        {
                            e.Node.Font = new Font(Font, FontStyle.Bold);
                            _radLastSelectedNode = e.Node;
                        }
                    }
                }

                // Child nodes under Observe or Trend are set back to regular, so only their parent
                // carries the bold style.
                if (e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == _objAlwaysView.LoadResString("DTM_OBSERVE") || e.Node.GetParentByDepth(e.Node.Level - 1).Text == _objAlwaysView.LoadResString("DTM_TREND"))
                    {
                        e.Node.Font = new Font(Font, FontStyle.Regular);
                    }
                }

                // Forces a relayout so the changed fonts take effect at once.
                radTreeView1.InvalidateLayout();
            }
            catch (NullReferenceException nex)
            {
                CloseOnError(nex);
            }
        }

        /// <summary>
        /// Searches only the children of the first root node for the text of the given resource id.
        /// On the first match it moves the bold style from the previous selection, selects the
        /// node, repaints and stops. If nothing matches, the tree is left unchanged.
        /// </summary>
        private void SelectNode(string strCtrlName)
        {
            foreach (RadTreeNode radTreeNode in radTreeView1.Nodes[0].Nodes)
            {
                if (radTreeNode.Text == _objAlwaysView.LoadResString(strCtrlName))
                {
                    _radLastSelectedNode.Font = new Font(Font, FontStyle.Regular);
                    radTreeNode.Font = new Font(Font, FontStyle.Bold);
                    _radLastSelectedNode = radTreeNode;
                    radTreeNode.Selected = true;
                    radTreeView1.Invalidate(true);
                    break;
                }
            }
        }

        /// <summary>
        /// Shows the Observe panel and its status group box, hides the trend, and builds the
        /// caption as Operate, separator, Observe. _blnObserve feeds ContextHelpID.
        /// </summary>
        private void ShowObserve()
        {
            observe1.Visible = true;
            dtgTrend1.Visible = false;
            groupBox1.Visible = true;
            _strWindow = _objAlwaysView.LoadResString("DTM_OBSERVE");
            dtglblWindowName.Text = _objAlwaysView.LoadResString("DTM_OPERATE") + _objAlwaysView.LoadResString("DTM_SEPERATOR") + _objAlwaysView.LoadResString("DTM_OBSERVE");

            _blnObserve = true;
            observe1.Focus();
        }

        /// <summary>
        /// Mirror of ShowObserve; the status group box is hidden together with the Observe panel.
        /// </summary>
        private void ShowTrend()
        {
            dtgTrend1.Visible = true;
            observe1.Visible = false;
            groupBox1.Visible = false;
            _strWindow = _objAlwaysView.LoadResString("DTM_TREND");
            dtglblWindowName.Text = _objAlwaysView.LoadResString("DTM_OPERATE") + _objAlwaysView.LoadResString("DTM_SEPERATOR") + _objAlwaysView.LoadResString("DTM_TREND");
            _blnObserve = false;
            dtgTrend1.Focus();
        }

        private void CloseOnError(NullReferenceException ex, string messageID)
        {
            _objDlg.DTGErrorMsg(_objAlwaysView.LoadResString("DTM_OBSERVE"), SeverityLevel.Standard, _objAlwaysView.LoadResString(messageID));
            DTGButtonControl1CancelButtonClick(new object(), new EventArgs());
            objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Fatal, ex.Message + ex.StackTrace);
        }

        /// <summary>
        /// Shows a standard-severity fatal-error text, then runs the Close button handler to
        /// discard changes and close the view, and finally traces the exception with its stack.
        /// </summary>
        private void CloseOnError(NullReferenceException ex)
        {
            _objDlg.DTGErrorMsg(_objAlwaysView.LoadResString("DTM_OBSERVE"), SeverityLevel.Standard, _objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            DTGButtonControl1CancelButtonClick(new object(), new EventArgs());
            objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Fatal, ex.Message + ex.StackTrace);
        }

        /// <summary>
        /// Shows the help.
        /// </summary>
        private void ShowHelp()
        {
            // The help file is looked for under the installation root, and an empty name or a
            // missing file is only logged. The relative name, not the full path, is passed on
            // together with the country code converted to an integer.
            string helpFileName = _objSvItems.FetchHelpFileName();
            if (helpFileName.Length == 0)
            {
                DebugTrace.LogError(StrComponentName, "No Help file specified");
                return;
            }

            string fullpath = _objDlg.GetInstallationRoot + helpFileName;
            if (!File.Exists(fullpath))
            {
                DebugTrace.LogError(StrComponentName, "Help File " + helpFileName + " Doesn't Exist");
                return;
            }

            objHelp.ShowHelp(this, Convert.ToInt32(_objAlwaysView.GetCountryCode), helpFileName);
        }

        /// <summary>
        /// Re-applies every localized text: window caption, tree node texts, group box title and
        /// the four status captions. It runs when the tree is created and on every culture change.
        /// The captions come from GetVariablelabel, so they follow the current PV, SV, TV and QV
        /// selections.
        /// </summary>
        private void RefreshStrings()
        {
            string strWindow;
            if (_strWindow == _objAlwaysView.LoadResString("DTM_TREND"))
            {
                strWindow = _objAlwaysView.LoadResString("DTM_OPERATE") + _objAlwaysView.LoadResString("DTM_SEPERATOR") + _objAlwaysView.LoadResString("DTM_TREND");
            }
            else
            {
                strWindow = _objAlwaysView.LoadResString("DTM_OPERATE") + _objAlwaysView.LoadResString("DTM_SEPERATOR") + _objAlwaysView.LoadResString("DTM_OBSERVE");
            }

            dtglblWindowName.Text = strWindow;
            // The tree's root and nodes too, from the ids MakeTree uses: NodeMouseUp knows them by
            // their texts.
            if (radTreeView1.Nodes.Count > 0)
            {
                radTreeView1.Nodes[0].Text = _objAlwaysView.LoadResString("DTM_OPERATE");
                // Section ids come from the Sections entry of the menu data, split on commas. Node
                // i receives the text of section i, so the tree must have no more child nodes than
                // there are listed sections.
                string[] arrstrSections = _objSvItems.GetNormalMenuData(Constants.MENU_OPERATE)["Sections"].ToString().Trim().Split(',');
                for (int intCount = 0; intCount < radTreeView1.Nodes[0].Nodes.Count; ++intCount)
                {
                    radTreeView1.Nodes[0].Nodes[intCount].Text = _objAlwaysView.LoadResString(arrstrSections[intCount]);
                }
            }
            groupBox1.Text = _objAlwaysView.LoadResString("DTM_OBSERVE_VALUE_STATUS");
            // For example, _dblSv of 8 gives the caption id DTM_SV_ELECTRONICS_TEMPERATURE for the
            // second row.
            dtgLabelTextUnit1.CaptionLabel = _objAlwaysView.LoadResString(GetVariablelabel((int)_dblPv, "PV"));
            dtgLabelTextUnit2.CaptionLabel = _objAlwaysView.LoadResString(GetVariablelabel((int)_dblSv, "SV"));
            dtgLabelTextUnit3.CaptionLabel = _objAlwaysView.LoadResString(GetVariablelabel((int)_dblTv, "TV"));
            dtgLabelTextUnit4.CaptionLabel = _objAlwaysView.LoadResString(GetVariablelabel((int)_dblQv, "QV"));
        }

        private void MakeTree()
        {
            // Builds the navigation tree from the operate menu through DTMHelper, whose always
            // view, item set and dialog Init has just assigned. The navigation button stays
            // disabled unless the root has child nodes.
            DTMHelper.MakeTree(ref radTreeView1, Constants.MENU_OPERATE);

            dtgHeaderBar1.EnableNavigationButton = false;

            // An empty tree returns here, so the view is neither connected nor switched to
            // Observe.
            if (radTreeView1.Nodes.Count == 0)
            {
                return;
            }

            if (radTreeView1.Nodes[0].Nodes.Count > 0)
            {
                radTreeView1.Nodes[0].Font = new Font(Font, FontStyle.Bold);
                radTreeView1.Nodes[0].Nodes[0].Selected = true;
                dtgHeaderBar1.EnableNavigationButton = true;
                dtgHeaderBar1.CheckNavigationButton = true;
                splitContainer1.Panel1Collapsed = false;
                radTreeView1.ExpandAll();
            }

            radTreeView1.Nodes[0].Text = _objAlwaysView.LoadResString("DTM_OPERATE");
            RefreshStrings();
            // Connect is requested only while no connected notification has arrived yet;
            // NotifyChanged sets _blnConnected from the private connect item.
            if (!_blnConnected)
            {
                _objSvItems.Connect(string.Empty);
            }

            // Observe is the starting view, and its node is bolded to match.
            ShowObserve();
            SelectNode("DTM_OBSERVE");
        }

        private void RegisterEvent()
        {
            // Cleanup removes exactly these two subscriptions.
            _objAlwaysView.OnCultureChanged += objAlwaysView_OnCultureChanged;
            _objAlwaysView.OnDoReload += objAlwaysView_OnDoReload;
        }

        private void objAlwaysView_OnDoReload(object sender, EventArgs e)
        {
            // The flag is cleared before the reload, so repeated reload events do nothing until
            // NotifyChanged sets it again. BeginInvoke followed by EndInvoke waits for
            // ReloadOperate to finish on the UI thread.
            if (_blnReloadNeeded)
            {
                _blnReloadNeeded = false;
                if (InvokeRequired)
                {
                    MethodInvoker invoker = ReloadOperate;
                    IAsyncResult result = BeginInvoke(invoker);
                    EndInvoke(result);
                }
                else
                {
                    ReloadOperate();
                }
            }
        }

        private void objAlwaysView_OnCultureChanged(object sender, CultureArgs e)
        {
            // The culture is rebuilt from the event's country code, so later conversions and the
            // help LCID follow the new language.
            _objCurrentCulture = new CultureInfo(e.CountryCode());
            RefreshStrings();
        }

        #region IView Members

        /// <summary>
        /// Destroy
        /// </summary>
        /// <returns>Destroy method Progress Status</returns>
        ViewResult IView.Destroy()
        {
            // Disposes the item set but keeps the reference; Cleanup also unregisters the view and
            // clears the field.
            if (_objSvItems != null)
            {
                _objSvItems.Dispose();
            }

            return ViewResult.OK;
        }

        /// <summary>
        /// Hides the view.
        /// </summary>
        /// <returns>Hide method Progress Status</returns>
        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// Describes the behaviors when a particular SVDItem value changes
        /// inside the the particular DTM
        /// </summary>
        /// <param name="lAppletItemHandle">the value indicating selected item</param>
        /// <param name="bShadowValue">the boolean value indicating the shaded column data</param>
        /// <param name="lStateInfo">the status of the selected item</param>
        /// <param name="lUserlong">The Current Handle</param>
        /// <returns>Always ViewResult.OK.</returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            try
            {
                // Looks up the item for the handle and its current value; a null or unnamed item
                // ends the call with OK. Every exception is traced, and the host still receives
                // OK.
                DTGSVItem objItem = _objSvItems.GetItemByHandle(lAppletItemHandle);
                object value = _objSvItems.GetItemCurrentValue(objItem);

                if (objItem == null || objItem.ItemName == null)
                {
                    return ViewResult.OK;
                }

                // The whole control is enabled only while the private connect item reports true.
                if (objItem.ItemName == Constants.PRIVATE_CONNECT)
                {
                    _blnConnected = Convert.ToBoolean(value, _objCurrentCulture);
                    Enabled = _blnConnected;
                }

                switch (objItem.ItemName)
                {
                    // Either release item, when it holds a true value, closes this view through
                    // the item set.
                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                        bool prepare = Convert.ToBoolean(value, _objCurrentCulture);
                        if (prepare)
                        {
                            _objSvItems.CloseActivex(_strInvokeID);
                        }

                        break;

                    // The sensor type is read and converted with the current culture's number
                    // format. Only a change of the derived measurement type, not of the raw sensor
                    // number, asks for a reload; for example, going from 11 to 12 keeps Ohms and
                    // does nothing.
                    case Constants.SVD_SENSORTYPE1:
                        double dblSensor1 = Convert.ToDouble(_objSvItems.GetItemCurrentValue(Constants.SVD_SENSORTYPE1, true), _objCurrentCulture.NumberFormat);
                        Constants.EnumMeasurementType enmMeasType1 = FncGetMeasurementType(dblSensor1);
                        if (enmMeasType1 != _enmMeasType1)
                        {
                            _enmMeasType1 = enmMeasType1;
                            _blnReloadNeeded = true;
                        }

                        break;

                    case Constants.SVD_SENSORTYPE2:
                        double dblSensor2 = Convert.ToDouble(_objSvItems.GetItemCurrentValue(Constants.SVD_SENSORTYPE2, true), _objCurrentCulture.NumberFormat);
                        Constants.EnumMeasurementType enmMeasType2 = FncGetMeasurementType(dblSensor2);
                        if (enmMeasType2 != _enmMeasType2)
                        {
                            _enmMeasType2 = enmMeasType2;
                            _blnReloadNeeded = true;
                        }

                        break;

                    case Constants.SVD_CFG_PV_SELECT:
                        // When bit value 8 is set in lStateInfo, the notification is ignored and
                        // the stored selection is kept.
                        if ((lStateInfo & 8) != 0)
                        {
                            break;
                        }

                        // A new PV selection is stored, marked as changed and passed to the always
                        // view with its label id, and a reload is requested. For example, value 1
                        // gives the label DTM_PV_SENSOR2.
                        double dblResult = Convert.ToDouble(_objSvItems.GetItemCurrentValue(Constants.SVD_CFG_PV_SELECT, true), _objCurrentCulture.NumberFormat);
                        if (dblResult != _dblPv)
                        {
                            _dblPv = dblResult;
                            _blnPVchanged = true;
                            _objAlwaysView.IsPVchanged = true;
                            _objAlwaysView.SetPVlabel(GetVariablelabel((int)_dblPv, "PV"));
                            _blnReloadNeeded = true;
                        }

                        break;

                    // SV, TV and QV follow the PV case, each updating its own field, flag and
                    // always-view label.
                    case Constants.SVD_CFG_SV_SELECT:
                        if ((lStateInfo & 8) != 0)
                        {
                            break;
                        }

                        dblResult = Convert.ToDouble(_objSvItems.GetItemCurrentValue(Constants.SVD_CFG_SV_SELECT, true), _objCurrentCulture.NumberFormat);
                        if (dblResult != _dblSv)
                        {
                            _dblSv = dblResult;
                            _blnSVchanged = true;
                            _objAlwaysView.IsSVchanged = true;
                            _objAlwaysView.SetSVlabel(GetVariablelabel((int)_dblSv, "SV"));
                            _blnReloadNeeded = true;
                        }

                        break;

                    case Constants.SVD_CFG_TV_SELECT:
                        if ((lStateInfo & 8) != 0)
                        {
                            break;
                        }

                        dblResult = Convert.ToDouble(_objSvItems.GetItemCurrentValue(Constants.SVD_CFG_TV_SELECT, true), _objCurrentCulture.NumberFormat);
                        if (dblResult != _dblTv)
                        {
                            _dblTv = dblResult;
                            _blnTVchanged = true;
                            _objAlwaysView.IsTVchanged = true;
                            _objAlwaysView.SetTVlabel(GetVariablelabel((int)_dblTv, "TV"));
                            _blnReloadNeeded = true;
                        }

                        break;

                    case Constants.SVD_CFG_QV_SELECT:
                        if ((lStateInfo & 8) != 0)
                        {
                            break;
                        }

                        dblResult = Convert.ToDouble(_objSvItems.GetItemCurrentValue(Constants.SVD_CFG_QV_SELECT, true), _objCurrentCulture.NumberFormat);
                        if (dblResult != _dblQv)
                        {
                            _dblQv = dblResult;
                            _blnQVchanged = true;
                            _objAlwaysView.IsQVchanged = true;
                            _objAlwaysView.SetQVlabel(GetVariablelabel((int)_dblQv, "QV"));
                            _blnReloadNeeded = true;
                        }

                        break;

                    // The two top bits of the read status byte choose the value written to the
                    // displayed status item. For example, 0xC5 masks to 0xC0 and writes 3; 0x85
                    // masks to 0x80 and writes 0; 0x05 masks to 0 and writes 0.
                    case "PrimaryValueStatus_Read":
                        int iStatus = Convert.ToInt32(_objSvItems.GetItemCurrentValue("PrimaryValueStatus_Read"));
                        if ((iStatus & 0xc0) != 0xc0)
                        {
                            if ((iStatus & 0xc0) == 0 || (iStatus & 0xc0) == 0x40 || (iStatus & 0xc0) == 0x80)
                            {
                                _objSvItems.PutItemValue("PrimaryValueStatus", 0);
                            }
                            else
                            {
                                _objSvItems.PutItemValue("PrimaryValueStatus", 255);
                            }
                        }
                        else
                        {
                            _objSvItems.PutItemValue("PrimaryValueStatus", 3);
                        }

                        break;

                    // Secondary, tertiary and quaternary status follow the same mapping into their
                    // own display items.
                    case "SecondaryValueStatus_Read":
                        int iSecondaryStatus = Convert.ToInt32(_objSvItems.GetItemCurrentValue("SecondaryValueStatus_Read"));
                        if ((iSecondaryStatus & 0xc0) != 0xc0)
                        {
                            if ((iSecondaryStatus & 0xc0) == 0 || (iSecondaryStatus & 0xc0) == 0x40 || (iSecondaryStatus & 0xc0) == 0x80)
                            {
                                _objSvItems.PutItemValue("SecondaryValueStatus", 0);
                            }
                            else
                            {
                                _objSvItems.PutItemValue("SecondaryValueStatus", 255);
                            }
                        }
                        else
                        {
                            _objSvItems.PutItemValue("SecondaryValueStatus", 3);
                        }

                        break;

                    case "TeritiaryValueStatus_Read":
                        int iTertiaryStatus = Convert.ToInt32(_objSvItems.GetItemCurrentValue("TeritiaryValueStatus_Read"));
                        if ((iTertiaryStatus & 0xc0) != 0xc0)
                        {
                            if ((iTertiaryStatus & 0xc0) == 0 || (iTertiaryStatus & 0xc0) == 0x40 || (iTertiaryStatus & 0xc0) == 0x80)
                            {
                                _objSvItems.PutItemValue("TeritiaryValueStatus", 0);
                            }
                            else
                            {
                                _objSvItems.PutItemValue("TeritiaryValueStatus", 255);
                            }
                        }
                        else
                        {
                            _objSvItems.PutItemValue("TeritiaryValueStatus", 3);
                        }

                        break;

                    case "QuaternaryValueStatus_Read":
                        int iQuaternaryStatus = Convert.ToInt32(_objSvItems.GetItemCurrentValue("QuaternaryValueStatus_Read"));
                        if ((iQuaternaryStatus & 0xc0) != 0xc0)
                        {
                            if ((iQuaternaryStatus & 0xc0) == 0 || (iQuaternaryStatus & 0xc0) == 0x40 || (iQuaternaryStatus & 0xc0) == 0x80)
                            {
                                _objSvItems.PutItemValue("QuaternaryValueStatus", 0);
                            }
                            else
                            {
                                _objSvItems.PutItemValue("QuaternaryValueStatus", 255);
                            }
                        }
                        else
                        {
                            _objSvItems.PutItemValue("QuaternaryValueStatus", 3);
                        }

                        break;

                    // Public items are passed to the sequence whose identifier equals the item
                    // name. The sequence found is kept in _objRoutedSequence, and the sequence
                    // state handler later triggers its write on that field.
                    default:
                        if (objItem.ItemType == DTGSVItemType.Public)
                        {
                            if (_objSequenceManager != null)
                            {
                                _objRoutedSequence = _objSequenceManager.GetSequenceByIdentifier(objItem.ItemName);
                                if (_objRoutedSequence != null)
                                {
                                    _objRoutedSequence.RaiseEvent(objItem.ItemName, value, lStateInfo, bShadowValue);
                                }
                            }
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Fatal, ex.Message + ex.StackTrace);
            }

            return ViewResult.OK;
        }

        /// <summary>
        /// Classifies a sensor type number by explicit ranges, checked in order. For example, 129
        /// or 130 give Voltage_Current_Loop; 2, 33 or 241 give Ohms; 251 gives BridgeCell; 245
        /// gives Vortex_Flow. Any value that matches no range, such as 0, 104 or 250, falls through
        /// to Coupled_Coil.
        /// </summary>
        private static Constants.EnumMeasurementType FncGetMeasurementType(double dblSensorType)
        {
            if (dblSensorType == 129 || dblSensorType == 130)
            {
                return Constants.EnumMeasurementType.Voltage_Current_Loop;
            }

            if ((dblSensorType >= 1 && dblSensorType <= 3) || (dblSensorType >= 11 && dblSensorType <= 15) || (dblSensorType == 21 || dblSensorType == 22) || (dblSensorType >= 31 && dblSensorType <= 35) || (dblSensorType >= 41 && dblSensorType <= 43) || (dblSensorType == 51) || (dblSensorType >= 61 && dblSensorType <= 64) || (dblSensorType >= 71 && dblSensorType <= 74) || (dblSensorType == 81 || dblSensorType == 82 || dblSensorType == 91 || dblSensorType == 92))
            {
                return Constants.EnumMeasurementType.Ohms;
            }

            if ((dblSensorType >= 100 && dblSensorType <= 103) || (dblSensorType == 106) || (dblSensorType >= 240 && dblSensorType <= 243))
            {
                return Constants.EnumMeasurementType.Ohms;
            }

            if (dblSensorType == 251)
            {
                return Constants.EnumMeasurementType.BridgeCell;
            }

            if ((dblSensorType >= 244 && dblSensorType <= 248))
            {
                return Constants.EnumMeasurementType.Vortex_Flow;
            }

            return Constants.EnumMeasurementType.Coupled_Coil;
        }

        /// <summary>
        /// Sets the AppletItem Manager reference.
        /// </summary>
        /// <param name="lViewHandle">the Current Handle.</param>
        /// <param name="clsAppletItemManager">the AppletItem Manager reference.</param>
        /// <returns>Returns the passed applet view.</returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Builds the per-view state in a fixed order. It creates the item set and sequence
            // manager from the given manager, the culture from the always view and the dialog
            // instance. It then registers all items, requests a connection, hooks up events and
            // does the first observe object load. _objAlwaysView must already be assigned; Init
            // sets it before registering the view.
            try
            {
                _objAppletItemManager = clsAppletItemManager;
                _objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                _objSequenceManager = new DTGSequenceManager(_objSvItems);
                _objCurrentCulture = new CultureInfo(_objAlwaysView.GetCountryCode);
                _objDlg = Dlg.GetInstance;

                // Without the FDT items nothing else is set up, and the host receives Error.
                if (!_objSvItems.RegisterFDTItems())
                {
                    return ViewResult.Error;
                }

                // A single failed registration is only logged, and setup continues with the
                // remaining items.
                if (_objSvItems.Register(DataTypeId.Boolean, Constants.PRIVATE_CONNECT, false, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the Private Applet Item Connect");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, Constants.PRIVATE_CURRENTSOURCE, false, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the Private Applet Item Connect");
                }

                if (_objSvItems.Register(DataTypeId.String_ISO8859, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the Private Applet Item Connect");
                }

                if (_objSvItems.Register(DataTypeId.String_ISO8859, "&&private&&PreparetoRelease", false, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the Private Applet Item Connect");
                }

                // ActiveX F.R. to start Programs
                _objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId", false, lViewHandle, ref _intFDTInvokeIdHdl, 0, 0);
                _objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname", false, lViewHandle, ref _intFDTActiveXViewNameHdl, 0, 0);
                _objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation", false, lViewHandle, ref _intFDTOperationHdl, 0, 0);

                // ActiveX F.R. to start Programs ends
                GeneralCodes result = (GeneralCodes)_objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, _intFDTInvokeIdHdl, false);
                if (result != GeneralCodes.OK)
                {
                    _objDlg.DTGErrorMsg(StrComponentName, SeverityLevel.Information, "Unregister AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");
                }

                result = (GeneralCodes)_objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, _intFDTActiveXViewNameHdl, false);
                if (result != GeneralCodes.OK)
                {
                    _objDlg.DTGErrorMsg(StrComponentName, SeverityLevel.Information, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }

                result = (GeneralCodes)_objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, _intFDTOperationHdl, false);
                if (result != GeneralCodes.OK)
                {
                    _objDlg.DTGErrorMsg(StrComponentName, SeverityLevel.Information, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }

                // The selection, sensor type and *_Read status items are registered with the
                // shadow flag set to true. The four display status items written by NotifyChanged
                // are registered with false.
                if (_objSvItems.Register(DataTypeId.Boolean, Constants.SVD_CFG_PV_SELECT, true, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the SVD_CFG_PV_SELECT");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, Constants.SVD_CFG_SV_SELECT, true, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the SVD_CFG_SV_SELECT");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, Constants.SVD_CFG_TV_SELECT, true, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the SVD_CFG_TV_SELECT");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, Constants.SVD_CFG_QV_SELECT, true, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the SVD_CFG_QV_SELECT");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, Constants.SVD_SENSORTYPE1, true, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the SVD_SENSORTYPE1");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, Constants.SVD_SENSORTYPE2, true, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the SVD_SENSORTYPE2");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, "PrimaryValueStatus", false, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the PrimaryValueStatus");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, "SecondaryValueStatus", false, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the SecondaryValueStatus");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, "TeritiaryValueStatus", false, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the TeritiaryValueStatus");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, "QuaternaryValueStatus", false, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the QuaternaryValueStatus");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, "PrimaryValueStatus_Read", true, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the PrimaryValueStatus_Read");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, "SecondaryValueStatus_Read", true, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the SecondaryValueStatus_Read");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, "TeritiaryValueStatus_Read", true, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the TeritiaryValueStatus_Read");
                }

                if (_objSvItems.Register(DataTypeId.Boolean, "QuaternaryValueStatus_Read", true, DTGSVItemType.Private) == null)
                {
                    DebugTrace.LogError(StrComponentName, "Failed to Register the QuaternaryValueStatus_Read");
                }

                // Connect is requested here, and again in MakeTree, while no connected
                // notification has arrived.
                if (!_blnConnected)
                {
                    _objSvItems.Connect(string.Empty);
                }

                // Event hookup and the first observe load run on the UI thread; BeginInvoke plus
                // EndInvoke blocks this call until each has finished.
                if (InvokeRequired)
                {
                    MethodInvoker invoker = RegisterEvent;
                    IAsyncResult asyncResult = BeginInvoke(invoker);
                    EndInvoke(asyncResult);
                }
                else
                {
                    RegisterEvent();
                }

                if (InvokeRequired)
                {
                    MethodInvoker handle = () => { LoadObserveObjects(); };
                    IAsyncResult asyncResult = BeginInvoke(handle);
                    EndInvoke(asyncResult);
                }
                else
                {
                    LoadObserveObjects();
                }

                return ViewResult.OK;
            }
            catch (NullReferenceException ex)
            {
                // A null reference anywhere in setup closes the view and reports Error to the
                // host.
                CloseOnError(ex);
                return ViewResult.Error;
            }
        }

        /// <summary>
        /// Watches the OPERATE_READ sequence. Asynchronous marks a read in progress and returns;
        /// the first Idle after that reloads the view if a reload is pending. Every other non-Idle
        /// state triggers Write on the sequence routed by NotifyChanged, and the catch repeats that
        /// trigger so an exception before it does not skip the write.
        /// </summary>
        private void ObjSeqOperateSequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                if (e.SeqState == Sequence.Asynchronous)
                {
                    _blnReadActive = true;
                    return;
                }

                // For example, Asynchronous then Idle with _blnReloadNeeded true reloads once. A
                // second Asynchronous and Idle pair only sets _blnReadActive, because
                // _blnAdjustActive is already true.
                if (e.SeqState == Sequence.Idle && _blnReadActive == true && !_blnAdjustActive)
                {
                    _blnAdjustActive = true;
                    _blnReadActive = false;
                    if (_blnReloadNeeded)
                    {
                        _blnReloadNeeded = false;
                        if (InvokeRequired)
                        {
                            MethodInvoker invoker = ReloadOperate;
                            IAsyncResult result = BeginInvoke(invoker);
                            EndInvoke(result);
                        }
                        else
                        {
                            ReloadOperate();
                        }
                    }
                }

                // Reached for every state except Asynchronous, which returned above; Idle triggers
                // no write.
                if (e.SeqState != Sequence.Idle)
                {
                    if (_objRoutedSequence != null)
                    {
                        _objRoutedSequence.DOAction(Sequence.Write);
                    }
                }
            }
            catch (Exception)
            {
                if (e.SeqState != Sequence.Idle)
                {
                    if (_objRoutedSequence != null)
                    {
                        _objRoutedSequence.DOAction(Sequence.Write);
                    }
                }
            }
        }

        /// <summary>
        /// Notifies whether the view needs to be set to visible.
        /// </summary>
        /// <returns>Show method Progress Status.</returns>
        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        #endregion IView Members

        #region IResource Members

        private string GetResourceID(string resourceId)
        {
            if (_blnPVchanged && resourceId == "DTM_TREND_PV")
            {
                resourceId = GetVariablelabel((int)_dblPv, "PV");
            }

            if (_blnSVchanged && resourceId == "DTM_TREND_SV")
            {
                resourceId = GetVariablelabel((int)_dblSv, "SV");
            }

            if (_blnTVchanged && resourceId == "DTM_TREND_TV")
            {
                resourceId = GetVariablelabel((int)_dblTv, "TV");
            }

            if (_blnQVchanged && resourceId == "DTM_TREND_QV")
            {
                resourceId = GetVariablelabel((int)_dblQv, "QV");
            }

            return ((IResource)_objAlwaysView).GetTextFromResource(resourceId);
        }

        /// <summary>
        /// Gets the text from resource.
        /// </summary>
        /// <param name="resourceId">the resourceid passed.</param>
        /// <returns>the string value of the resource.</returns>
        string IResource.GetTextFromResource(string resourceId)
        {
            // Without an always view, the id itself is returned as the text.
            if (_objAlwaysView == null)
            {
                return resourceId;
            }

            // Once a selection has changed, the generic trend id is replaced by the
            // selection-specific label id before the lookup. For example, _blnQVchanged with
            // _dblQv of 9 turns DTM_TREND_QV into DTM_QV_HARVESTER_POWER_SUPPLY.
            if (_blnPVchanged && resourceId == "DTM_TREND_PV")
            {
                resourceId = GetVariablelabel((int)_dblPv, "PV");
            }

            if (_blnSVchanged && resourceId == "DTM_TREND_SV")
            {
                resourceId = GetVariablelabel((int)_dblSv, "SV");
            }

            if (_blnTVchanged && resourceId == "DTM_TREND_TV")
            {
                resourceId = GetVariablelabel((int)_dblTv, "TV");
            }

            if (_blnQVchanged && resourceId == "DTM_TREND_QV")
            {
                resourceId = GetVariablelabel((int)_dblQv, "QV");
            }

            return ((IResource)_objAlwaysView).GetTextFromResource(resourceId);
        }

        /// <summary>
        /// Is Launchedfrom MDI.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                // Only true has an effect: the menu strip is emptied, the status bar and the help
                // and print buttons are hidden, and only the toolbar is shown. False leaves the
                // layout unchanged.
                if (value == true)
                {
                    dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    dtgHeaderBar1.EnableIdentificationButton = false;
                    dtgStatusBar1.Visible = false;
                    dtgHeaderBar1.ShowOnlyToolBar = true;
                    dtgHeaderBar1.CheckNavigationButton = true;
                    dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                }
            }
        }

        void IResource.PerformAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
            // Audit events are forwarded only when Init obtained a manager callback.
            if (_objFDTManagerRef != null)
            {
                _objFDTManagerRef.ProcessAuditTrailVariableEvent(parameterName, changedFrom, changedTo);
            }
        }

        void IResource.UpdateParameterDataState(string objectName, DataState parameterState)
        {
        }

        /// <summary>
        /// Gets the icon from resource.
        /// </summary>
        /// <param name="resourceId">the resourceId.</param>
        /// <returns>the image value.</returns>
        Icon IResource.GetIconFromResource(string resourceId)
        {
            // Icon and image requests return null when there is no always view.
            if (_objAlwaysView == null)
            {
                return null;
            }

            return ((IResource)_objAlwaysView).GetIconFromResource(resourceId);
        }

        /// <summary>
        /// Gets an  image from the specified resource.
        /// </summary>
        /// <param name="resourceId">The resource id.</param>
        /// <returns>the current image returned.</returns>
        Image IResource.GetImageFromResource(string resourceId)
        {
            if (_objAlwaysView == null)
            {
                return null;
            }

            return ((IResource)_objAlwaysView).GetImageFromResource(resourceId);
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        void IResource.NextClickedinEasySetup(ref int nextControlIndex, ref bool isLastControl, ref bool isError)
        {
        }

        #endregion IResource Members

        #region IDtmActiveXControl Members

        /// <summary>
        /// Initializes this eventhandler accordingly.
        /// </summary>
        /// <param name="invokeId">a string value unique for each instance delivered by FDTManager</param>
        /// <param name="functionCall">a default value to execute actions right after initialization</param>
        /// <param name="dtm">the type host sends this method.</param>
        /// <returns>a boolean value indicating success or failure.</returns>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            // Wires the view into the host. A null dtm fails at once; otherwise the manager
            // callback supplies the always view and registers this view, and the applet item
            // manager starts the form by its type name. The later steps use _objSvItems, _objDlg
            // and _objSequenceManager, which SetAppletItemManagRef creates, so that method must
            // have run before them.
            try
            {
                if (dtm == null)
                {
                    return false;
                }

                // If dtm does not implement the callback interface, _objFDTManagerRef stays null,
                // blnRegister stays false and Init returns false.
                _objFDTManagerRef = dtm as IFDTManagerCallback;

                bool blnRegister = false;

                if (_objFDTManagerRef != null)
                {
                    _objDTMStartAlwaysCallback = _objFDTManagerRef.FetchStartAlwaysView();
                }

                _objAlwaysView = (IAlwaysView)_objDTMStartAlwaysCallback;
                _objIView = this;
                if (_objFDTManagerRef != null)
                {
                    blnRegister = _objFDTManagerRef.InvokeSVAppletRegisterView(ref _objIView, invokeId, functionCall);
                }

                if (!blnRegister)
                {
                    DebugTrace.LogError(StrComponentName, "Retruning Since not Registered");
                    return false;
                }

                // Reached only after a successful registration, so _objFDTManagerRef is not null
                // here.
                _objAppletItemManager = _objFDTManagerRef.FetchAppletItemmanager();
                // If the manager cannot start the form by its full type name, Init fails before
                // any tree or panel is built.
                GeneralCodes result = _objAppletItemManager.fncStartFormbyRef(ref _objIView, "GARVAVIA.Src.Operate.Operate");

                if (result != GeneralCodes.OK)
                {
                    return false;
                }

                // The invoke id is kept for closing the view and for the About handler. The shared
                // DTMHelper fields must be set before MakeTree calls into DTMHelper.
                _strInvokeID = invokeId;
                DTMHelper.ObjAlwaysView = _objAlwaysView;
                DTMHelper.ObjSvItems = _objSvItems;
                DTMHelper.ObjDlg = _objDlg;

                if (InvokeRequired)
                {
                    MethodInvoker handle = () => { MakeTree(); };
                    IAsyncResult asyncResult = BeginInvoke(handle);
                    EndInvoke(asyncResult);
                }
                else
                {
                    MakeTree();
                }

                // observe1 needs _objObserveObjects, which LoadObserveObjects filled during
                // SetAppletItemManagRef.
                if (InvokeRequired)
                {
                    MethodInvoker handle = () => { observe1.Init(_objAppletItemManager, (IResource)_objAlwaysView, _objObserveObjects); };
                    IAsyncResult asyncResult = BeginInvoke(handle);
                    EndInvoke(asyncResult);
                }
                else
                {
                    observe1.Init(_objAppletItemManager, (IResource)_objAlwaysView, _objObserveObjects);
                }

                // The control item handler is registered after the tree and observe panel are
                // ready; RegisterAgain unregisters it and registers it again on each reload.
                dtgCtrlItemHandler1.Register(_objAppletItemManager, this);

                // The state handler is hooked before Force, so state changes caused by Force reach
                // ObjSeqOperateSequenceStateChanged.
                _objSeqOperate = _objSequenceManager.RegisterSequence("OPERATE_READ", 0);
                _objSeqOperate.SequenceStateChanged += ObjSeqOperateSequenceStateChanged;
                _objSeqOperate.Force();

                // The size is set only when the call is already on the UI thread; a call from
                // another thread keeps the designer size, which is also 758 by 644.
                if (!InvokeRequired)
                {
                    Size = new Size(758, 644);
                }

                return true;
            }
            catch (NullReferenceException nex)
            {
                CloseOnError(nex);
                return false;
            }
        }

        /// <summary>
        /// Prepares the DTM for its release.
        /// </summary>
        /// <returns>a boolean value indicating success or failure.</returns>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            // Release always reports success, because Cleanup catches its own null-reference
            // failures.
            Cleanup();
            return true;
        }

        #endregion IDtmActiveXControl Members

        #region IContextHelp Members

        /// <summary>
        /// Gets the context help id.
        /// </summary>
        /// <value>The context help id.</value>
        int IContextHelp.ContextHelpID
        {
            get
            {
                // LCID 1031 selects the HelpDefines_German table, and any other culture selects
                // HelpIdDefine. Within each table, _blnObserve picks the Observe or Trend id,
                // converted to an int with the current number format.
                if (_objCurrentCulture.LCID.Equals(1031))
                {
                    if (_blnObserve)
                    {
                        return Convert.ToInt32(HelpDefines_German.DTM_OBSERVE, _objCurrentCulture.NumberFormat);
                    }

                    return Convert.ToInt32(HelpDefines_German.DTM_TREND, _objCurrentCulture.NumberFormat);
                }
                else
                {
                    if (_blnObserve)
                    {
                        return Convert.ToInt32(HelpIdDefine.DTM_OBSERVE, _objCurrentCulture.NumberFormat);
                    }

                    return Convert.ToInt32(HelpIdDefine.DTM_TREND, _objCurrentCulture.NumberFormat);
                }
            }
        }

        #endregion IContextHelp Members

        /// <summary>
        /// Close button: does the same as the Close menu item. CloseOnError also calls it to
        /// discard changes and close the view.
        /// </summary>
        private void DTGButtonControl1CancelButtonClick(object sender, EventArgs e)
        {
            dtgCtrlItemHandler1.DiscardDataChanges();
            _objSvItems.CloseActivex(_strInvokeID);
        }

        /// <summary>
        /// The header-bar navigation button drives the menu check state and the tree panel, in the
        /// reverse direction of NavigationToolStripMenuItemClick.
        /// </summary>
        private void DTGHeaderBar1NavigationClick(object sender, EventArgs e)
        {
            if (dtgHeaderBar1.CheckNavigationButton == true)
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

        /// <summary>
        /// F1 path: passes the configured help file name with the country code straight to the help
        /// dialog.
        /// </summary>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            string helpFileName = _objSvItems.FetchHelpFileName();
            objHelp.ShowHelp(this, Convert.ToInt32(_objAlwaysView.GetCountryCode), helpFileName);
        }

        /// <summary>
        /// The order matters. The trend enable and graph-type items are saved before
        /// LoadObserveObjects rewrites the trend filter, and SetCurrentState writes them back at
        /// the end of RegisterAgain. Off the UI thread, RegisterAgain is only posted with
        /// BeginInvoke, so it may still be pending when this method focuses the control and
        /// returns.
        /// </summary>
        private void ReloadOperate()
        {
            StoreCurrentState();
            LoadObserveObjects();

            if (InvokeRequired)
            {
                MethodInvoker handle = RegisterAgain;
                BeginInvoke(handle);
            }
            else
            {
                RegisterAgain();
            }

            Focus();
        }

        /// <summary>
        /// For each changed selection, chooses which entry of _overallObjects fills the observe
        /// slot and appends its one-based index to _strTrend. SV fills slot 1 from entries 1 to 6,
        /// TV slot 2 from entries 7 to 12, and QV slot 3 from entries 13 to 18; selections 2, 3, 4,
        /// 7 and 9 share one entry. A selection with no case, or a flag that is not set, keeps the
        /// slot's previous object and adds nothing to the filter.
        /// </summary>
        private void AssignNewRanges()
        {
            if (_blnSVchanged)
            {
                switch (Convert.ToInt32(_dblSv))
                {
                    case 0: _tempobserveObjects[1] = _overallObjects[1];
                        _strTrend += "2;";
                        break;
                    case 1: _tempobserveObjects[1] = _overallObjects[2];
                        _strTrend += "3;";
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 7:
                    case 9: _tempobserveObjects[1] = _overallObjects[3];
                        _strTrend += "4;";
                        break;

                    // Selection 5 depends on sensor 1's measurement type and selection 6 on sensor
                    // 2's: Ohms picks entry 5, any other type entry 6. For example, SV 6 with
                    // sensor 2 of type Vortex_Flow sets slot 1 to _overallObjects[6] and appends
                    // "7;".
                    case 5:
                        if (_enmMeasType1 == Constants.EnumMeasurementType.Ohms)
                        {
                            _tempobserveObjects[1] = _overallObjects[5];
                            _strTrend += "6;";
                        }
                        else
                        {
                            _tempobserveObjects[1] = _overallObjects[6];
                            _strTrend += "7;";
                        }

                        break;
                    case 6:
                        if (_enmMeasType2 == Constants.EnumMeasurementType.Ohms)
                        {
                            _tempobserveObjects[1] = _overallObjects[5];
                            _strTrend += "6;";
                        }
                        else
                        {
                            _tempobserveObjects[1] = _overallObjects[6];
                            _strTrend += "7;";
                        }
                        break;
                    case 8: _tempobserveObjects[1] = _overallObjects[4];
                        _strTrend += "5;";
                        break;
                }
            }

            // TV uses the same pattern shifted by six entries: 0 gives entry 7, 1 gives entry 8,
            // the shared group gives entry 9, 8 gives entry 10, and 5 or 6 give entry 11 or 12.
            if (_blnTVchanged)
            {
                switch (Convert.ToInt32(_dblTv))
                {
                    case 0: _tempobserveObjects[2] = _overallObjects[7];
                        _strTrend += "8;";
                        break;
                    case 1: _tempobserveObjects[2] = _overallObjects[8];
                        _strTrend += "9;";
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 7:
                    case 9: _tempobserveObjects[2] = _overallObjects[9];
                        _strTrend += "10;";
                        break;

                    case 5:
                        if (_enmMeasType1 == Constants.EnumMeasurementType.Ohms)
                        {
                            _tempobserveObjects[2] = _overallObjects[11];
                            _strTrend += "12;";
                        }
                        else
                        {
                            _tempobserveObjects[2] = _overallObjects[12];
                            _strTrend += "13;";
                        }

                        break;
                    case 6:
                        if (_enmMeasType2 == Constants.EnumMeasurementType.Ohms)
                        {
                            _tempobserveObjects[2] = _overallObjects[11];
                            _strTrend += "12;";
                        }
                        else
                        {
                            _tempobserveObjects[2] = _overallObjects[12];
                            _strTrend += "13;";
                        }
                        break;
                    case 8: _tempobserveObjects[2] = _overallObjects[10];
                        _strTrend += "11;";
                        break;
                }
            }

            // QV shifts the pattern by twelve entries, using entries 13 to 18 and filter indexes
            // 14 to 19.
            if (_blnQVchanged)
            {
                switch (Convert.ToInt32(_dblQv))
                {
                    case 0: _tempobserveObjects[3] = _overallObjects[13];
                        _strTrend += "14;";
                        break;
                    case 1: _tempobserveObjects[3] = _overallObjects[14];
                        _strTrend += "15;";
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 7:
                    case 9: _tempobserveObjects[3] = _overallObjects[15];
                        _strTrend += "16;";
                        break;

                    case 5:
                        if (_enmMeasType1 == Constants.EnumMeasurementType.Ohms)
                        {
                            _tempobserveObjects[3] = _overallObjects[17];
                            _strTrend += "18;";
                        }
                        else
                        {
                            _tempobserveObjects[3] = _overallObjects[18];
                            _strTrend += "19;";
                        }

                        break;
                    case 6:
                        if (_enmMeasType2 == Constants.EnumMeasurementType.Ohms)
                        {
                            _tempobserveObjects[3] = _overallObjects[17];
                            _strTrend += "18;";
                        }
                        else
                        {
                            _tempobserveObjects[3] = _overallObjects[18];
                            _strTrend += "19;";
                        }
                        break;
                    case 8: _tempobserveObjects[3] = _overallObjects[16];
                        _strTrend += "17;";
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the observe list and the trend filter from the full object list. Slot 0 is
        /// always entry 0 with filter "1;", and slots 1 to 3 keep their defaults or last choice
        /// unless AssignNewRanges remaps them. For example, with only SV changed to 1, the filter
        /// becomes "1;3;" and slot 1 holds entry 2.
        /// </summary>
        private GeneralCodes LoadObserveObjects()
        {
            _overallObjects = _objSvItems.GetObserveObjects();
            // First call only: the slot array takes the length of the full list, and slots 1 to 3
            // default to entries 1, 7 and 13, which are the selection-0 entries for SV, TV and QV.
            if (_blnFirstTime)
            {
                _tempobserveObjects = new ObserveObject_struct[_overallObjects.Length];
                _tempobserveObjects[1] = _overallObjects[1];
                _tempobserveObjects[2] = _overallObjects[7];
                _tempobserveObjects[3] = _overallObjects[13];
                _blnFirstTime = false;
            }

            _tempobserveObjects[0] = _overallObjects[0];
            _strTrend = "1;";
            AssignNewRanges();

            // Only slots 0 to 3 are ever filled, so four places are enough. Slots whose
            // DisplaySVDObject is null are skipped and the rest move up, leaving the trailing
            // places at their default.
            _objObserveObjects = new ObserveObject_struct[4];

            int iCount = 0;

            for (int i = 0; i < _tempobserveObjects.Length; i++)
            {
                if (_tempobserveObjects[i].DisplaySVDObject != null)
                {
                    _objObserveObjects[iCount++] = _tempobserveObjects[i];
                }
            }

            // The filter string goes to the TREND_FILTER item as an octet string, and the write's
            // result becomes this method's result.
            return PutObjectValue("TREND_FILTER", _strTrend, DataTypeId.OctetString, false);
        }

        /// <summary>
        /// Reads the Devices corresponding data from object and puts the value to the specific location.
        /// </summary>
        /// <param name="objectName">holds the value of the object name</param>
        /// <param name="value">holds the actual value</param>
        /// <param name="dataType">holds the data type Id</param>
        /// <param name="blnShadow">tells whether it is shadowed or not</param>
        /// <returns>Request Status</returns>
        private GeneralCodes PutObjectValue(string objectName, object value, DataTypeId dataType, bool blnShadow)
        {
            // Returns OBJECT_NOT_FOUND for an empty name or a null item set. An item not yet known
            // is registered as private for this write, and afterwards the item with that name is
            // unregistered, whether or not it was registered here. A NullReferenceException is
            // logged, and the last result is returned.
            GeneralCodes ret = GeneralCodes.OBJECT_NOT_FOUND;
            try
            {
                if (!string.IsNullOrEmpty(objectName) && _objSvItems != null)
                {
                    DTGSVItem objItem = _objSvItems.GetItemByName(objectName);

                    if (objItem == null)
                    {
                        _objSvItems.Register(dataType, objectName, blnShadow, DTGSVItemType.Private);
                    }

                    ret = _objSvItems.PutItemValue(objectName, value);
                }

                if (_objSvItems != null)
                {
                    _objSvItems.UnRegister(_objSvItems.GetItemByName(objectName));
                }
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(StrComponentName, ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// returns the database value in double.
        /// </summary>
        /// <param name="strObjectName">the object name.</param>
        /// <param name="shadow">the shadow flag true or false.</param>
        /// <param name="dblResult">the retrieved result.</param>
        /// <returns>the GeneralCodes of the operation.</returns>
        internal GeneralCodes GetItemUIntValue(string strObjectName, bool shadow, out double dblResult)
        {
            // Resolves the handle by name, then reads an unsigned value as a double. dblResult
            // stays 0 unless both calls return OK, and the first failing code is returned.
            int itemHandle = -1;
            dblResult = 0;
            GeneralCodes result = _objAppletItemManager.GetItemHandle(strObjectName, out itemHandle);
            if (result == GeneralCodes.OK)
            {
                double dblValue = 0;
                result = _objAppletItemManager.fncGetUInt(itemHandle, ref dblValue, shadow);

                if (result == GeneralCodes.OK)
                {
                    dblResult = dblValue;
                }
            }

            return result;
        }

        /// <summary>
        /// returns the Boolean value.
        /// </summary>
        /// <param name="strObjectName">the object name.</param>
        /// <param name="shadow">the shadow flag true or false.</param>
        /// <param name="blnResult">the returned result.</param>
        /// <returns>the GeneralCodes of the operation.</returns>
        internal GeneralCodes GetItemBooleanValue(string strObjectName, bool shadow, out bool blnResult)
        {
            // Same two-step lookup for booleans; blnResult stays false on any failure.
            int itemHandle = -1;
            blnResult = false;
            GeneralCodes result = _objAppletItemManager.GetItemHandle(strObjectName, out itemHandle);
            if (result == GeneralCodes.OK)
            {
                bool value = false;
                result = _objAppletItemManager.fncGetBoolean(itemHandle, ref value, shadow);

                if (result == GeneralCodes.OK)
                {
                    blnResult = value;
                }
            }

            return result;
        }

        /// <summary>
        /// Stores the current state.
        /// </summary>
        private void StoreCurrentState()
        {
            // Reads the unshadowed enable flags into arrblnCheckState and the graph types into
            // arrdblGraphType. Only NOT_OK is logged. Any other failure code silently leaves the
            // slot at false or 0, and that value is what SetCurrentState later writes back.
            GeneralCodes retCode = GetItemBooleanValue("PRIMARY_VALUE_ENABLE", false, out arrblnCheckState[0]);

            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Store CurrentState : PRIMARY_VALUE_ENABLE");
            }

            retCode = GetItemBooleanValue("SECOND_VALUE_ENABLE", false, out arrblnCheckState[1]);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Store CurrentState : SECOND_VALUE_ENABLE");
            }

            retCode = GetItemBooleanValue("THIRD_VALUE_ENABLE", false, out arrblnCheckState[2]);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Store CurrentState : THIRD_VALUE_ENABLE");
            }

            retCode = GetItemBooleanValue("FOURTH_VALUE_ENABLE", false, out arrblnCheckState[3]);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Store CurrentState : FOURTH_VALUE_ENABLE");
            }

            retCode = GetItemBooleanValue("PRIMARY_CURR_ENABLE", false, out arrblnCheckState[4]);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Store CurrentState : PRIMARY_CURR_ENABLE");
            }

            retCode = GetItemUIntValue("PRIMARY_VALUE_GraphType", false, out arrdblGraphType[0]);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Store CurrentState : PRIMARY_VALUE_GraphType");
            }

            retCode = GetItemUIntValue("SECOND_VALUE_GraphType", false, out arrdblGraphType[1]);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Store CurrentState : SECOND_VALUE_GraphType"); 
            }

            retCode = GetItemUIntValue("THIRD_VALUE_GraphType", false, out arrdblGraphType[2]);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Store CurrentState : THIRD_VALUE_GraphType");
            }

            retCode = GetItemUIntValue("FOURTH_VALUE_GraphType", false, out arrdblGraphType[3]);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Store CurrentState : FOURTH_VALUE_GraphType");
            }

            retCode = GetItemUIntValue("PRIMARY_CURR_GraphType", false, out arrdblGraphType[4]);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Store CurrentState : PRIMARY_CURR_GraphType");
            }
        }

        /// <summary>
        ///  Sets the current state.
        /// </summary>
        private void SetCurrentState()
        {
            // Writes the saved values back through PutObjectValue, the flags as Boolean and the
            // graph types as Unsigned16, in the order they were stored. Only NOT_OK results are
            // logged.
            GeneralCodes retCode = PutObjectValue("PRIMARY_VALUE_ENABLE", arrblnCheckState[0], DataTypeId.Boolean, false);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Set CurrentState : PRIMARY_VALUE_ENABLE");
            }

            retCode = PutObjectValue("SECOND_VALUE_ENABLE", arrblnCheckState[1], DataTypeId.Boolean, false);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Set CurrentState : SECOND_VALUE_ENABLE");
            }

            retCode = PutObjectValue("THIRD_VALUE_ENABLE", arrblnCheckState[2], DataTypeId.Boolean, false);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Set CurrentState : THIRD_VALUE_ENABLE");
            }

            retCode = PutObjectValue("FOURTH_VALUE_ENABLE", arrblnCheckState[3], DataTypeId.Boolean, false);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Set CurrentState : FOURTH_VALUE_ENABLE");
            }

            retCode = PutObjectValue("PRIMARY_CURR_ENABLE", arrblnCheckState[4], DataTypeId.Boolean, false);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Set CurrentState : PRIMARY_CURR_ENABLE");
            }

            retCode = PutObjectValue("PRIMARY_VALUE_GraphType", arrdblGraphType[0], DataTypeId.Unsigned16, false);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Set CurrentState : PRIMARY_VALUE_GraphType");
            }

            retCode = PutObjectValue("SECOND_VALUE_GraphType", arrdblGraphType[1], DataTypeId.Unsigned16, false);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Set CurrentState : SECOND_VALUE_GraphType");
            }

            retCode = PutObjectValue("THIRD_VALUE_GraphType", arrdblGraphType[2], DataTypeId.Unsigned16, false);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Set CurrentState : THIRD_VALUE_GraphType");
            }

            retCode = PutObjectValue("FOURTH_VALUE_GraphType", arrdblGraphType[3], DataTypeId.Unsigned16, false);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Set CurrentState : FOURTH_VALUE_GraphType");
            }

            retCode = PutObjectValue("PRIMARY_CURR_GraphType", arrdblGraphType[4], DataTypeId.Unsigned16, false);
            if (retCode == GeneralCodes.NOT_OK)
            {
                DebugTrace.LogError(StrComponentName, "Failed to Set CurrentState : PRIMARY_CURR_GraphType");
            }
        }

        private void RegisterAgain()
        {
            // The handler is unregistered before observe1 is re-initialised with the new object
            // list, and registered again afterwards. A failed observe init is logged and the
            // re-registration still happens. The saved trend state is restored last.
            if (dtgCtrlItemHandler1 != null)
            {
                dtgCtrlItemHandler1.UnRegister();
            }

            try
            {
                observe1.Init(_objAppletItemManager, (IResource)_objAlwaysView, _objObserveObjects);
            }
            catch (NullReferenceException)
            {
                DebugTrace.LogError(StrComponentName, "Failed to register DTGObserve");
            }

            if (dtgCtrlItemHandler1 != null)
            {
                dtgCtrlItemHandler1.Register(_objAppletItemManager, this);
            }

            SetCurrentState();
        }

        // Get the variable label of PV/SV/TV/QV .
        private static string GetVariablelabel(int value, string var)
        {
            // Selection numbers 0 to 9 map to label ids built from the variable name; for example,
            // (3, "TV") gives DTM_TV_DIFF_SENSOR2-SENSOR1. Any other value, including the initial
            // -1, returns null.
            switch (value)
            {
                case 0: return "DTM_" + var + "_SENSOR1";
                case 1: return "DTM_" + var + "_SENSOR2";
                case 2: return "DTM_" + var + "_DIFF_SENSOR1-SENSOR2";
                case 3: return "DTM_" + var + "_DIFF_SENSOR2-SENSOR1";
                case 4: return "DTM_" + var + "_AVERAGE_SENSOR1_SENSOR2";
                case 5: return "DTM_" + var + "_ELECTRICAL INPUT1";
                case 6: return "DTM_" + var + "_ELECTRICAL INPUT2";
                case 7: return "DTM_" + var + "_REDUNDANCY_SENSOR1_SENSOR2";
                case 8: return "DTM_" + var + "_ELECTRONICS_TEMPERATURE";
                case 9: return "DTM_" + var + "_HARVESTER_POWER_SUPPLY";
            }

            return null;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are disposed here; the item set is released by Cleanup
            // or IView.Destroy.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Operate));
            dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
            dtgHeaderBar1 = new DTGHeaderBar();
            splitContainer1 = new SplitContainer();
            panel1 = new Panel();
            radTreeView1 = new RadTreeView();
            dtgButtonControl1 = new DTGButtonControl();
            panel3 = new Panel();
            groupBox1 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            dtgLabelTextUnit4 = new DTGLabelTextUnit();
            dtgLabelTextUnit1 = new DTGLabelTextUnit();
            dtgLabelTextUnit3 = new DTGLabelTextUnit();
            dtgLabelTextUnit2 = new DTGLabelTextUnit();
            observe1 = new Observe();
            dtgTrend1 = new DTGTrend();
            panel2 = new Panel();
            dtglblWindowName = new DTGLabel();
            dtgStatusBar1 = new DTGStatusBar();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)radTreeView1).BeginInit();
            panel3.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();

            // dtgCtrlItemHandler1
            dtgCtrlItemHandler1.BackColor = Color.Azure;
            dtgCtrlItemHandler1.Location = new Point(49, 552);
            dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            dtgCtrlItemHandler1.RegisterStatus = false;
            dtgCtrlItemHandler1.Size = new Size(60, 20);
            dtgCtrlItemHandler1.TabIndex = 3;
            dtgCtrlItemHandler1.Visible = false;

            // dtgHeaderBar1
            dtgHeaderBar1.BackColor = Color.White;
            dtgHeaderBar1.CheckDataBase = false;
            dtgHeaderBar1.CheckDevice = false;
            dtgHeaderBar1.CheckFromDevice = false;
            dtgHeaderBar1.CheckIdentificationButton = true;
            dtgHeaderBar1.CheckNavigationButton = true;
            dtgHeaderBar1.CheckToDevice = false;
            dtgHeaderBar1.Dock = DockStyle.Top;
            dtgHeaderBar1.EnableButtonAdjustSetValue = false;
            dtgHeaderBar1.EnableButtonCalibration = false;
            dtgHeaderBar1.EnableButtonDataBase = true;
            dtgHeaderBar1.EnableButtonDevice = true;
            dtgHeaderBar1.EnableButtonDevReset = false;
            dtgHeaderBar1.EnableButtonDiagnosis = false;
            dtgHeaderBar1.EnableButtonLoadFromDatabase = true;
            dtgHeaderBar1.EnableButtonNew = true;
            dtgHeaderBar1.EnableButtonObserve = false;
            dtgHeaderBar1.EnableButtonOptions = false;
            dtgHeaderBar1.EnableButtonSaveToDatabase = true;
            dtgHeaderBar1.EnableButtonSimulation = false;
            dtgHeaderBar1.EnableButtonTrend = false;
            dtgHeaderBar1.EnableEditMenus = true;
            dtgHeaderBar1.EnableFromDeviceButton = false;
            dtgHeaderBar1.EnableIdentificationButton = true;
            dtgHeaderBar1.EnableNavigationButton = true;
            dtgHeaderBar1.EnableSepratorFirst = true;
            dtgHeaderBar1.EnableSepratorSecond = true;
            dtgHeaderBar1.EnableToDeviceButton = false;
            dtgHeaderBar1.Location = new Point(0, 0);
            dtgHeaderBar1.Margin = new Padding(0, 0, 0, 4);
            dtgHeaderBar1.Name = "dtgHeaderBar1";
            dtgHeaderBar1.ShowMenuAndIdent = false;
            dtgHeaderBar1.ShowMenuAndTool = false;
            dtgHeaderBar1.ShowOnlyMenuBar = false;
            dtgHeaderBar1.ShowOnlyToolBar = false;
            dtgHeaderBar1.Size = new Size(758, 117);
            dtgHeaderBar1.TabIndex = 4;
            dtgHeaderBar1.ToolTipFromDevice = "DTM_Tooltip_FromDevicePartial";
            dtgHeaderBar1.ToolTipHelpButton = "DTM_Tooltip_Help";
            dtgHeaderBar1.ToolTipHideIdentification = "DTM_Tooltip_Show_Hide_Identification";
            dtgHeaderBar1.ToolTipHideNavigation = "DTM_Tooltip_Show_Hide_Navigation";
            dtgHeaderBar1.ToolTipLoadFromDatabase = "DTM_Tooltip_LoadFromDatabase";
            dtgHeaderBar1.ToolTipNew = "DTM_Tooltip_New";
            dtgHeaderBar1.ToolTipPrintButton = "DTM_Tooltip_Print";
            dtgHeaderBar1.ToolTipSaveToDatabase = "DTM_Tooltip_SaveToDatabase";
            dtgHeaderBar1.ToolTipTextAdjustSetVal = "DTM_Tooltip_AdjustSet";
            dtgHeaderBar1.ToolTipTextCalibration = "DTM_Tooltip_Calibration";
            dtgHeaderBar1.ToolTipTextDataBase = "DTM_Tooltip_DataSource_Database";
            dtgHeaderBar1.ToolTipTextDesc = "DTM_Tooltip_Desc";
            dtgHeaderBar1.ToolTipTextDescValue = "DTM_Tooltip_DescVal";
            dtgHeaderBar1.ToolTipTextDevice = "DTM_Tooltip_Device";
            dtgHeaderBar1.ToolTipTextDeviceDataSet = "DTM_Tooltip_DataSource_Device";
            dtgHeaderBar1.ToolTipTextDeviceReset = "DTM_Tooltip_DevReset";
            dtgHeaderBar1.ToolTipTextDeviceValue = "DTM_Tooltip_DeviceVal";
            dtgHeaderBar1.ToolTipTextDiagnosis = "DTM_Tooltip_Diagnosis";
            dtgHeaderBar1.ToolTipTextObserve = "DTM_Tooltip_Observe";
            dtgHeaderBar1.ToolTipTextOptionButton = "DTM_Tooltip_OptionButton";
            dtgHeaderBar1.ToolTipTextSimulation = "DTM_Tooltip_Simulation";
            dtgHeaderBar1.ToolTipTextTag = "DTM_Tooltip_Tag";
            dtgHeaderBar1.ToolTipTextTagValue = "DTM_Tooltip_TagValue";
            dtgHeaderBar1.ToolTipTextTrend = "DTM_Tooltip_Trend";
            dtgHeaderBar1.ToolTipToDevice = "DTM_Tooltip_ToDevicePartial";
            dtgHeaderBar1.VisibleButtonAdjustSetValue = false;
            dtgHeaderBar1.VisibleButtonCalibration = false;
            dtgHeaderBar1.VisibleButtonDataBase = false;
            dtgHeaderBar1.VisibleButtonDevice = false;
            dtgHeaderBar1.VisibleButtonDevReset = false;
            dtgHeaderBar1.VisibleButtonDiagnosis = false;
            dtgHeaderBar1.VisibleButtonFromDevice = false;
            dtgHeaderBar1.VisibleButtonLoadFromDatabase = false;
            dtgHeaderBar1.VisibleButtonNew = false;
            dtgHeaderBar1.VisibleButtonObserve = false;
            dtgHeaderBar1.VisibleButtonOptions = false;
            dtgHeaderBar1.VisibleButtonSaveToDatabase = false;
            dtgHeaderBar1.VisibleButtonSimulation = false;
            dtgHeaderBar1.VisibleButtonToDevice = false;
            dtgHeaderBar1.VisibleButtonTrend = false;
            dtgHeaderBar1.VisibleSepratorFirst = false;
            dtgHeaderBar1.VisibleSepratorSecond = false;
            dtgHeaderBar1.HelpButtonClick += DTGHeaderBar1HelpButtonClick;
            dtgHeaderBar1.HideNavClick += DTGHeaderBar1NavigationClick;
            dtgHeaderBar1.HideIdentificationClick += DTGHeaderBar1HeaderClick;

            // splitContainer1
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 117);
            splitContainer1.Margin = new Padding(0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(panel1);
            splitContainer1.Panel1.Margin = new Padding(0, 0, 0, 2);
            splitContainer1.Panel2.Controls.Add(dtgButtonControl1);
            splitContainer1.Panel2.Controls.Add(panel3);
            splitContainer1.Panel2.Controls.Add(panel2);
            splitContainer1.Size = new Size(758, 483);
            splitContainer1.SplitterDistance = 161;
            splitContainer1.TabIndex = 7;

            // panel1
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(radTreeView1);
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0, 0, 0, 4);
            panel1.Name = "panel1";
            panel1.Size = new Size(161, 479);
            panel1.TabIndex = 0;

            // radTreeView1
            radTreeView1.AccessibleName = "RadTreeView";
            radTreeView1.AccessibleRole = AccessibleRole.List;
            radTreeView1.AllowDefaultContextMenu = false;
            radTreeView1.BackColor = Color.Transparent;
            radTreeView1.BackgroundImage = (Image)resources.GetObject("radTreeView1.BackgroundImage");
            radTreeView1.Dock = DockStyle.Fill;
            radTreeView1.Font = new Font("Tahoma", 8.6F);
            radTreeView1.Location = new Point(0, 0);
            radTreeView1.Margin = new Padding(0);
            radTreeView1.Name = "radTreeView1";
            radTreeView1.Padding = new Padding(4);
            radTreeView1.ShowLines = true;
            radTreeView1.Size = new Size(159, 477);
            radTreeView1.TabIndex = 7;
            radTreeView1.Text = "radTreeView1";
            radTreeView1.ThemeName = "ApplicationDefault";
            radTreeView1.NodeMouseUp += RadTreeView1NodeMouseUp;

            // dtgButtonControl1
            dtgButtonControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dtgButtonControl1.BackColor = Color.FromArgb(240, 240, 240);
            dtgButtonControl1.BorderStyle = BorderStyle.FixedSingle;
            dtgButtonControl1.Button1Enabled = false;
            dtgButtonControl1.Button1Text = "DTGBUTTONCONTROL_OK";
            dtgButtonControl1.Button2Enabled = false;
            dtgButtonControl1.Button2Text = "DTGBUTTONCONTROL_APPLY";
            dtgButtonControl1.Button3Enabled = true;
            dtgButtonControl1.Button3Text = "DTGBUTTONCONTROL_CLOSE";
            dtgButtonControl1.Button4Enabled = false;
            dtgButtonControl1.Button4Text = "Apply";
            dtgButtonControl1.Location = new Point(0, 445);
            dtgButtonControl1.Margin = new Padding(4, 0, 0, 4);
            dtgButtonControl1.Name = "dtgButtonControl1";
            dtgButtonControl1.ShowButton1 = false;
            dtgButtonControl1.ShowButton2 = false;
            dtgButtonControl1.ShowButton3 = true;
            dtgButtonControl1.ShowButton4 = false;
            dtgButtonControl1.Size = new Size(593, 33);
            dtgButtonControl1.TabIndex = 3;
            dtgButtonControl1.Button3Click += DTGButtonControl1CancelButtonClick;

            // panel3
            panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel3.AutoScroll = true;
            panel3.BackColor = Color.FromArgb(240, 240, 240);
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(groupBox1);
            panel3.Controls.Add(observe1);
            panel3.Controls.Add(dtgTrend1);
            panel3.Location = new Point(0, 29);
            panel3.Margin = new Padding(4, 0, 0, 4);
            panel3.Name = "panel3";
            panel3.Size = new Size(593, 412);
            panel3.TabIndex = 2;

            // groupBox1
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Location = new Point(16, 455);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(604, 151);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "DTM_OBSERVE_VALUE_STATUS";

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 81F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19F));
            tableLayoutPanel1.Controls.Add(dtgLabelTextUnit4, 0, 3);
            tableLayoutPanel1.Controls.Add(dtgLabelTextUnit1, 0, 0);
            tableLayoutPanel1.Controls.Add(dtgLabelTextUnit3, 0, 2);
            tableLayoutPanel1.Controls.Add(dtgLabelTextUnit2, 0, 1);
            tableLayoutPanel1.Location = new Point(7, 19);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 47.69231F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 52.30769F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel1.Size = new Size(591, 126);
            tableLayoutPanel1.TabIndex = 0;

            // dtgLabelTextUnit4
            dtgLabelTextUnit4.AcceptsReturn = false;
            dtgLabelTextUnit4.AlignmentLabel = ContentAlignment.MiddleLeft;
            dtgLabelTextUnit4.AlignmentUnit = ContentAlignment.MiddleLeft;
            dtgLabelTextUnit4.AutoCompleteMode = AutoCompleteMode.None;
            dtgLabelTextUnit4.AutoCompleteSource = AutoCompleteSource.None;
            dtgLabelTextUnit4.AutoSize = true;
            dtgLabelTextUnit4.BackColorControl = SystemColors.Window;
            dtgLabelTextUnit4.BorderStyle = BorderStyle.Fixed3D;
            dtgLabelTextUnit4.CaptionLabel = "DTM_TREND_QV";
            dtgLabelTextUnit4.CaptionUnit = null;
            dtgLabelTextUnit4.CharacterCasing = CharacterCasing.Normal;
            dtgLabelTextUnit4.CycleTimeText = 0;
            dtgLabelTextUnit4.CycleTimeUnit = 0;
            dtgLabelTextUnit4.HideSelection = true;
            dtgLabelTextUnit4.LabelTextId = "DTM_TREND_QV";
            dtgLabelTextUnit4.LeftLabel = 0;
            dtgLabelTextUnit4.LeftText = 216;
            dtgLabelTextUnit4.LeftUnit = 0;
            dtgLabelTextUnit4.Lines = new string[0];
            dtgLabelTextUnit4.Location = new Point(3, 98);
            dtgLabelTextUnit4.MaxLength = 32767;
            dtgLabelTextUnit4.MaxLimt = string.Empty;
            dtgLabelTextUnit4.MinLimt = string.Empty;
            dtgLabelTextUnit4.Multiline = false;
            dtgLabelTextUnit4.Name = "dtgLabelTextUnit4";
            dtgLabelTextUnit4.ObjectNameDispVal = string.Empty;
            dtgLabelTextUnit4.ObjectNameText = "QuaternaryValueStatus";
            dtgLabelTextUnit4.ObjectNameUnit = "Unit";
            dtgLabelTextUnit4.PasswordChar = '\0';
            dtgLabelTextUnit4.ReadOnly = true;
            dtgLabelTextUnit4.RegisterStatusText = false;
            dtgLabelTextUnit4.RegisterStatusUnit = false;
            dtgLabelTextUnit4.ScrollBars = ScrollBars.None;
            dtgLabelTextUnit4.SetIcon = ParameterIcon.ReadOnly;
            dtgLabelTextUnit4.SetPrecision = 0;
            dtgLabelTextUnit4.ShowIcon = true;
            dtgLabelTextUnit4.Size = new Size(464, 20);
            dtgLabelTextUnit4.SuppressResize = false;
            dtgLabelTextUnit4.TabIndex = 3;
            dtgLabelTextUnit4.TextAlign = HorizontalAlignment.Left;
            dtgLabelTextUnit4.TextWidth = 248;
            dtgLabelTextUnit4.ToolTipIcon = null;
            dtgLabelTextUnit4.ToolTipText = string.Empty;
            dtgLabelTextUnit4.UnitTextId = string.Empty;
            dtgLabelTextUnit4.UseSystemPasswordChar = false;
            dtgLabelTextUnit4.VisibleLabel = true;
            dtgLabelTextUnit4.VisibleUnit = false;
            dtgLabelTextUnit4.WidthLabel = 186;
            dtgLabelTextUnit4.WidthUnit = 53;
            dtgLabelTextUnit4.WordWrap = true;

            // dtgLabelTextUnit1
            dtgLabelTextUnit1.AcceptsReturn = false;
            dtgLabelTextUnit1.AlignmentLabel = ContentAlignment.MiddleLeft;
            dtgLabelTextUnit1.AlignmentUnit = ContentAlignment.MiddleLeft;
            dtgLabelTextUnit1.AutoCompleteMode = AutoCompleteMode.None;
            dtgLabelTextUnit1.AutoCompleteSource = AutoCompleteSource.None;
            dtgLabelTextUnit1.AutoSize = true;
            dtgLabelTextUnit1.BackColorControl = SystemColors.Window;
            dtgLabelTextUnit1.BorderStyle = BorderStyle.Fixed3D;
            dtgLabelTextUnit1.CaptionLabel = "DTM_TREND_PV";
            dtgLabelTextUnit1.CaptionUnit = null;
            dtgLabelTextUnit1.CharacterCasing = CharacterCasing.Normal;
            dtgLabelTextUnit1.CycleTimeText = 0;
            dtgLabelTextUnit1.CycleTimeUnit = 0;
            dtgLabelTextUnit1.HideSelection = true;
            dtgLabelTextUnit1.LabelTextId = "DTM_TREND_PV";
            dtgLabelTextUnit1.LeftLabel = 0;
            dtgLabelTextUnit1.LeftText = 216;
            dtgLabelTextUnit1.LeftUnit = 0;
            dtgLabelTextUnit1.Lines = new string[0];
            dtgLabelTextUnit1.Location = new Point(3, 3);
            dtgLabelTextUnit1.MaxLength = 32767;
            dtgLabelTextUnit1.MaxLimt = string.Empty;
            dtgLabelTextUnit1.MinLimt = string.Empty;
            dtgLabelTextUnit1.Multiline = false;
            dtgLabelTextUnit1.Name = "dtgLabelTextUnit1";
            dtgLabelTextUnit1.ObjectNameDispVal = string.Empty;
            dtgLabelTextUnit1.ObjectNameText = "PrimaryValueStatus";
            dtgLabelTextUnit1.ObjectNameUnit = string.Empty;
            dtgLabelTextUnit1.PasswordChar = '\0';
            dtgLabelTextUnit1.ReadOnly = true;
            dtgLabelTextUnit1.RegisterStatusText = false;
            dtgLabelTextUnit1.RegisterStatusUnit = false;
            dtgLabelTextUnit1.ScrollBars = ScrollBars.None;
            dtgLabelTextUnit1.SetIcon = ParameterIcon.ReadOnly;
            dtgLabelTextUnit1.SetPrecision = 0;
            dtgLabelTextUnit1.ShowIcon = true;
            dtgLabelTextUnit1.Size = new Size(464, 20);
            dtgLabelTextUnit1.SuppressResize = true;
            dtgLabelTextUnit1.TabIndex = 0;
            dtgLabelTextUnit1.TextAlign = HorizontalAlignment.Left;
            dtgLabelTextUnit1.TextWidth = 248;
            dtgLabelTextUnit1.ToolTipIcon = null;
            dtgLabelTextUnit1.ToolTipText = string.Empty;
            dtgLabelTextUnit1.UnitTextId = string.Empty;
            dtgLabelTextUnit1.UseSystemPasswordChar = false;
            dtgLabelTextUnit1.VisibleLabel = true;
            dtgLabelTextUnit1.VisibleUnit = false;
            dtgLabelTextUnit1.WidthLabel = 186;
            dtgLabelTextUnit1.WidthUnit = 53;
            dtgLabelTextUnit1.WordWrap = true;

            // dtgLabelTextUnit3
            dtgLabelTextUnit3.AcceptsReturn = false;
            dtgLabelTextUnit3.AlignmentLabel = ContentAlignment.MiddleLeft;
            dtgLabelTextUnit3.AlignmentUnit = ContentAlignment.MiddleLeft;
            dtgLabelTextUnit3.AutoCompleteMode = AutoCompleteMode.None;
            dtgLabelTextUnit3.AutoCompleteSource = AutoCompleteSource.None;
            dtgLabelTextUnit3.AutoSize = true;
            dtgLabelTextUnit3.BackColorControl = SystemColors.Window;
            dtgLabelTextUnit3.BorderStyle = BorderStyle.Fixed3D;
            dtgLabelTextUnit3.CaptionLabel = "DTM_TREND_TV";
            dtgLabelTextUnit3.CaptionUnit = null;
            dtgLabelTextUnit3.CharacterCasing = CharacterCasing.Normal;
            dtgLabelTextUnit3.CycleTimeText = 0;
            dtgLabelTextUnit3.CycleTimeUnit = 0;
            dtgLabelTextUnit3.HideSelection = true;
            dtgLabelTextUnit3.LabelTextId = "DTM_TREND_TV";
            dtgLabelTextUnit3.LeftLabel = 0;
            dtgLabelTextUnit3.LeftText = 216;
            dtgLabelTextUnit3.LeftUnit = 0;
            dtgLabelTextUnit3.Lines = new string[0];
            dtgLabelTextUnit3.Location = new Point(3, 68);
            dtgLabelTextUnit3.MaxLength = 32767;
            dtgLabelTextUnit3.MaxLimt = string.Empty;
            dtgLabelTextUnit3.MinLimt = string.Empty;
            dtgLabelTextUnit3.Multiline = false;
            dtgLabelTextUnit3.Name = "dtgLabelTextUnit3";
            dtgLabelTextUnit3.ObjectNameDispVal = string.Empty;
            dtgLabelTextUnit3.ObjectNameText = "TeritiaryValueStatus";
            dtgLabelTextUnit3.ObjectNameUnit = "Unit";
            dtgLabelTextUnit3.PasswordChar = '\0';
            dtgLabelTextUnit3.ReadOnly = true;
            dtgLabelTextUnit3.RegisterStatusText = false;
            dtgLabelTextUnit3.RegisterStatusUnit = false;
            dtgLabelTextUnit3.ScrollBars = ScrollBars.None;
            dtgLabelTextUnit3.SetIcon = ParameterIcon.ReadOnly;
            dtgLabelTextUnit3.SetPrecision = 0;
            dtgLabelTextUnit3.ShowIcon = true;
            dtgLabelTextUnit3.Size = new Size(464, 20);
            dtgLabelTextUnit3.SuppressResize = false;
            dtgLabelTextUnit3.TabIndex = 2;
            dtgLabelTextUnit3.TextAlign = HorizontalAlignment.Left;
            dtgLabelTextUnit3.TextWidth = 248;
            dtgLabelTextUnit3.ToolTipIcon = null;
            dtgLabelTextUnit3.ToolTipText = string.Empty;
            dtgLabelTextUnit3.UnitTextId = string.Empty;
            dtgLabelTextUnit3.UseSystemPasswordChar = false;
            dtgLabelTextUnit3.VisibleLabel = true;
            dtgLabelTextUnit3.VisibleUnit = false;
            dtgLabelTextUnit3.WidthLabel = 186;
            dtgLabelTextUnit3.WidthUnit = 53;
            dtgLabelTextUnit3.WordWrap = true;

            // dtgLabelTextUnit2
            dtgLabelTextUnit2.AcceptsReturn = false;
            dtgLabelTextUnit2.AlignmentLabel = ContentAlignment.MiddleLeft;
            dtgLabelTextUnit2.AlignmentUnit = ContentAlignment.MiddleLeft;
            dtgLabelTextUnit2.AutoCompleteMode = AutoCompleteMode.None;
            dtgLabelTextUnit2.AutoCompleteSource = AutoCompleteSource.None;
            dtgLabelTextUnit2.AutoSize = true;
            dtgLabelTextUnit2.BackColorControl = SystemColors.Window;
            dtgLabelTextUnit2.BorderStyle = BorderStyle.Fixed3D;
            dtgLabelTextUnit2.CaptionLabel = "DTM_TREND_SV";
            dtgLabelTextUnit2.CaptionUnit = null;
            dtgLabelTextUnit2.CharacterCasing = CharacterCasing.Normal;
            dtgLabelTextUnit2.CycleTimeText = 0;
            dtgLabelTextUnit2.CycleTimeUnit = 0;
            dtgLabelTextUnit2.HideSelection = true;
            dtgLabelTextUnit2.LabelTextId = "DTM_TREND_SV";
            dtgLabelTextUnit2.LeftLabel = 0;
            dtgLabelTextUnit2.LeftText = 216;
            dtgLabelTextUnit2.LeftUnit = 0;
            dtgLabelTextUnit2.Lines = new string[0];
            dtgLabelTextUnit2.Location = new Point(3, 34);
            dtgLabelTextUnit2.MaxLength = 32767;
            dtgLabelTextUnit2.MaxLimt = string.Empty;
            dtgLabelTextUnit2.MinLimt = string.Empty;
            dtgLabelTextUnit2.Multiline = false;
            dtgLabelTextUnit2.Name = "dtgLabelTextUnit2";
            dtgLabelTextUnit2.ObjectNameDispVal = string.Empty;
            dtgLabelTextUnit2.ObjectNameText = "SecondaryValueStatus";
            dtgLabelTextUnit2.ObjectNameUnit = "Unit";
            dtgLabelTextUnit2.PasswordChar = '\0';
            dtgLabelTextUnit2.ReadOnly = true;
            dtgLabelTextUnit2.RegisterStatusText = false;
            dtgLabelTextUnit2.RegisterStatusUnit = false;
            dtgLabelTextUnit2.ScrollBars = ScrollBars.None;
            dtgLabelTextUnit2.SetIcon = ParameterIcon.ReadOnly;
            dtgLabelTextUnit2.SetPrecision = 0;
            dtgLabelTextUnit2.ShowIcon = true;
            dtgLabelTextUnit2.Size = new Size(464, 20);
            dtgLabelTextUnit2.SuppressResize = false;
            dtgLabelTextUnit2.TabIndex = 1;
            dtgLabelTextUnit2.TextAlign = HorizontalAlignment.Left;
            dtgLabelTextUnit2.TextWidth = 248;
            dtgLabelTextUnit2.ToolTipIcon = null;
            dtgLabelTextUnit2.ToolTipText = string.Empty;
            dtgLabelTextUnit2.UnitTextId = string.Empty;
            dtgLabelTextUnit2.UseSystemPasswordChar = false;
            dtgLabelTextUnit2.VisibleLabel = true;
            dtgLabelTextUnit2.VisibleUnit = false;
            dtgLabelTextUnit2.WidthLabel = 186;
            dtgLabelTextUnit2.WidthUnit = 53;
            dtgLabelTextUnit2.WordWrap = true;

            // observe1
            observe1.AutoScroll = true;
            observe1.BackColor = Color.FromArgb(240, 240, 240);
            observe1.Location = new Point(0, 0);
            observe1.Margin = new Padding(0);
            observe1.Name = "observe1";
            observe1.ObjectNameObserve = "ObserveData";
            observe1.Size = new Size(635, 455);
            observe1.TabIndex = 1;

            // dtgTrend1
            dtgTrend1.AreaColor = Color.FromArgb(216, 228, 248);
            dtgTrend1.AutoScroll = true;
            dtgTrend1.AutoSize = true;
            dtgTrend1.CaptionId = null;
            dtgTrend1.ChartBackColor = Color.FromArgb(216, 228, 248);
            dtgTrend1.ConfigFilename = "DRAVEVIO_TTX300-HART Trend.xml";
            dtgTrend1.DrawGrid = false;
            dtgTrend1.EnableAutoSave = false;
            dtgTrend1.EnableAutoScroll = true;
            dtgTrend1.EnableZoom = false;
            dtgTrend1.GridColor = Color.Black;
            dtgTrend1.HelpContextId = 0;
            dtgTrend1.Location = new Point(18, 13);
            dtgTrend1.LogFilename = string.Empty;
            dtgTrend1.Name = "dtgTrend1";
            dtgTrend1.ObjectNameTrend = "TrendData";
            dtgTrend1.SavePath = null;
            dtgTrend1.Size = new Size(625, 421);
            dtgTrend1.StatusType = enmStatusType.None;
            dtgTrend1.TabIndex = 0;
            dtgTrend1.TimeBase = "0";
            dtgTrend1.TimeScopeInSeconds = 60D;
            dtgTrend1.ToolTipTextId = null;
            dtgTrend1.XAxisIntervals = 5;
            dtgTrend1.YAxisIntervals = 5;

            // panel2
            panel2.BackColor = Color.FromArgb(240, 240, 240);
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(dtglblWindowName);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(4, 4, 0, 4);
            panel2.Name = "panel2";
            panel2.Size = new Size(593, 25);
            panel2.TabIndex = 0;

            // dtglblWindowName
            dtglblWindowName.AutoSize = true;
            dtglblWindowName.Caption = "Name";
            dtglblWindowName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dtglblWindowName.LabelTextID = string.Empty;
            dtglblWindowName.Location = new Point(13, 3);
            dtglblWindowName.Name = "dtglblWindowName";
            dtglblWindowName.ObjectNameLabel = string.Empty;
            dtglblWindowName.SetPrecision = 0;
            dtglblWindowName.Size = new Size(49, 17);
            dtglblWindowName.TabIndex = 2;
            dtglblWindowName.Text = "Name";
            dtglblWindowName.ToolTipTextID = string.Empty;

            // dtgStatusBar1
            dtgStatusBar1.BackgroundImage = (Image)resources.GetObject("dtgStatusBar1.BackgroundImage");
            dtgStatusBar1.ChangeDirectOnDevice = false;
            dtgStatusBar1.CommunicationActive = false;
            dtgStatusBar1.CommunicationInProgress = false;
            dtgStatusBar1.ConnectionState = ConnectionState.Offline;
            dtgStatusBar1.CustomSequenceRegiser = false;
            dtgStatusBar1.DataSetSource = DataSource.Device;
            dtgStatusBar1.DeviceDiagnosisStatus = DeviceDiagnosisStatus.Normal;
            dtgStatusBar1.DirectMode = false;
            dtgStatusBar1.Dock = DockStyle.Bottom;
            dtgStatusBar1.InstanceDataSet = InstanceDataSet.Unknown;
            dtgStatusBar1.IsCommunicationSet = false;
            dtgStatusBar1.Location = new Point(0, 600);
            dtgStatusBar1.Margin = new Padding(0);
            dtgStatusBar1.Name = "dtgStatusBar1";
            dtgStatusBar1.ProgressBarMaximum = 100;
            dtgStatusBar1.ProgressBarMinimum = 0;
            dtgStatusBar1.ProgressBarValue = 0;
            dtgStatusBar1.SequenceObjects = new string[0];
            dtgStatusBar1.Size = new Size(758, 44);
            dtgStatusBar1.TabIndex = 5;
            dtgStatusBar1.UserRole = string.Empty;

            // Operate
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.FromArgb(250, 250, 250);
            Controls.Add(splitContainer1);
            Controls.Add(dtgStatusBar1);
            Controls.Add(dtgHeaderBar1);
            Controls.Add(dtgCtrlItemHandler1);
            Name = "Operate";
            Size = new Size(758, 644);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)radTreeView1).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            groupBox1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
