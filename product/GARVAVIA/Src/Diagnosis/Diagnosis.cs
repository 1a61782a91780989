/*
 * Hosts the diagnosis control in three tabs: an overview tree, a checkable simulation tree and the
 * wireless connection page. Init must run first. It takes the always view, registers this view
 * (which builds the item wrapper), builds both trees from the XML file, registers the wireless
 * page, hooks culture changes and starts the read sequence. Each tree node is a DiagNodeProperties
 * registered on its own; any change notice makes every node show its value again on the UI thread.
 * A culture change throws the nodes away and builds them again. PrepareToRelease undoes Init in
 * reverse, unregistering nodes before the item wrapper is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
using Telerik.WinControls.UI;

namespace GARVAVIA.Src.Diagnosis
{
    /// <summary>
    /// The diagnosis control the frame opens: the diagnosis tree read from the file
    /// DiagConstants.XMLFILENAME names, once as overview and once as simulation tree, and the
    /// wireless connection page. A node shows its diagnosis value when the value changes.
    /// </summary>
    public sealed class Diagnosis : UserControl, IDtmActiveXControl, IView
    {
        private readonly string StrComponentName = "Diagnosis";
        private readonly DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
        /// <summary>
        /// Set in Init and cleared in PrepareToRelease. ApplyResources and every node read it, so
        /// none of them may run before Init.
        /// </summary>
        private IAlwaysView _objAlwaysView;
        /// <summary>
        /// Made by SetAppletItemManagRef while Init registers this view, not by Init directly. It
        /// is null before that and after PrepareToRelease.
        /// </summary>
        private DTGSVItems _objSvItems;
        /// <summary>
        /// Holds the nodes of both trees, so a node available for simulation appears here twice,
        /// once per control type.
        /// </summary>
        private readonly List<DiagNodeProperties> _diagNodes = new List<DiagNodeProperties>();

        private readonly TabControl tabDiagnosis = new TabControl();
        private readonly TabPage tabOverview = new TabPage();
        private readonly TabPage tabSimulation = new TabPage();
        private readonly TabPage tabWirelessConnection = new TabPage();
        private readonly RadTreeView radTreeOverview = new RadTreeView();
        private readonly RadTreeView radTreeSimulation = new RadTreeView();
        /// <summary>
        /// Both trees share this one list, so an icon index means the same icon in either tree.
        /// </summary>
        private readonly ImageList imageListNE107 = new ImageList();
        /// <summary>
        /// This page registers itself with the item manager apart from this view, and is released
        /// by its own CleanUp.
        /// </summary>
        private readonly DWireless_Diag dWirelessDiag = new DWireless_Diag();

        /// <summary>
        /// Raised when a diagnosis value shows its message under its node.
        /// </summary>
        internal event EventHandler<CustomDiagnosisInfo> DiagnosisShown;

        /// <summary>
        /// Builds only the layout; no device item is touched until Init.
        /// </summary>
        public Diagnosis()
        {
            // Blank placeholders for the icons ImageListIconIndex names (0 to 6).
            for (int i = 0; i <= (int)ImageListIconIndex.Fail; i++)
            {
                // Adds one blank 16×16 bitmap for every index from 0 up to and including
                // ImageListIconIndex.Fail, so any icon index up to Fail is valid in both trees.
                imageListNE107.Images.Add(new Bitmap(16, 16));
            }
            radTreeOverview.Name = "radTreeOverview";
            radTreeOverview.ImageList = imageListNE107;
            radTreeOverview.Dock = DockStyle.Fill;
            radTreeSimulation.Name = "radTreeSimulation";
            radTreeSimulation.ImageList = imageListNE107;
            radTreeSimulation.Dock = DockStyle.Fill;
            // Only the simulation tree has check boxes. Checking or unchecking a node marks its
            // node modified (RadTreeSimulationAfterCheck).
            radTreeSimulation.CheckBoxes = true;
            radTreeSimulation.AfterCheck += RadTreeSimulationAfterCheck;
            tabOverview.Controls.Add(radTreeOverview);
            tabSimulation.Controls.Add(radTreeSimulation);
            tabWirelessConnection.AutoScroll = true;
            tabWirelessConnection.Controls.Add(dWirelessDiag);
            tabDiagnosis.Dock = DockStyle.Fill;
            tabDiagnosis.TabPages.AddRange(new[] { tabOverview, tabSimulation, tabWirelessConnection });
            Controls.Add(tabDiagnosis);
            Size = new Size(820, 660);
        }

        #region IDtmActiveXControl Members
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            // A dtm that is not an IFDTManagerCallback fails Init before anything is set.
            IFDTManagerCallback objFDTManagerRef = dtm as IFDTManagerCallback;
            if (objFDTManagerRef == null)
            {
                return false;
            }
            // A direct cast throws if the object returned is not an IAlwaysView.
            _objAlwaysView = (IAlwaysView)objFDTManagerRef.FetchStartAlwaysView();
            IView objIView = this;
            // Registering calls SetAppletItemManagRef, which makes _objSvItems.
            if (!objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall))
            {
                return false;
            }
            try
            {
                // This must follow registration: every node is built with _objSvItems, which only
                // exists from then on.
                MakeTrees();
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, ex.Message);
                return false;
            }

            dWirelessDiag.SetAlwaysViewObject(_objAlwaysView);
            // Any code other than GeneralCodes.OK fails Init.
            if (objFDTManagerRef.FetchAppletItemmanager().fncRegisterView(dWirelessDiag) != GeneralCodes.OK)
            {
                return false;
            }
            dWirelessDiag.RegisterCyclicObjects();

            _objAlwaysView.OnCultureChanged += ObjAlwaysViewOnCultureChanged;
            // Needs _objAlwaysView, set above.
            ApplyResources();
            // Reads the diagnosis values and the join status from the device.
            _objSvItems.ForceSequence("READ_DIAG_INFO");
            return true;
        }

        bool IDtmActiveXControl.PrepareToRelease()
        {
            // Nodes are unregistered while _objSvItems still exists. The null checks below let
            // this run even when Init stopped early.
            ReleaseNodes();
            dWirelessDiag.CleanUp();
            if (_objAlwaysView != null)
            {
                _objAlwaysView.OnCultureChanged -= ObjAlwaysViewOnCultureChanged;
                _objAlwaysView = null;
            }
            if (_objSvItems != null)
            {
                // The view is unregistered before the wrapper is disposed, so no notice reaches a
                // disposed wrapper through this view.
                _objSvItems.AppletItemManager.fncUnRegisterView(this);
                _objSvItems.Dispose();
                _objSvItems = null;
            }
            return true;
        }
        #endregion

        #region IView Members
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            _objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            return ViewResult.OK;
        }

        /// <summary>
        /// A diagnosis value the nodes registered changed (the node took the new value already):
        /// the nodes show it.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // A notice may come on another thread. BeginInvoke queues RefreshNodes on the UI
            // thread without waiting, so OK is returned at once. Every node is refreshed,
            // whichever item changed.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(RefreshNodes));
            }
            else
            {
                RefreshNodes();
            }
            return ViewResult.OK;
        }

        /// <summary>
        /// Nothing to do for these calls; release happens in PrepareToRelease.
        /// </summary>
        ViewResult IView.Destroy()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
        #endregion

        /// <summary>
        /// Builds both trees from the configuration file: a node without parent is the root (the
        /// Health node); the others go under the node their Parent names. The simulation tree gets
        /// the nodes available for simulation.
        /// </summary>
        private void MakeTrees()
        {
            XmlDocument objXmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities in the file are not fetched.
            objXmlDocument.XmlResolver = null;
            // A missing or unreadable file throws an IOException, and bad XML throws an
            // XmlException; Init catches both.
            objXmlDocument.Load(Dlg.GetInstance.GetInstallationRoot + DiagConstants.XMLFILENAME);
            // Each tree has its own name-to-node map, so a Parent name is looked up only in the
            // tree being built.
            Dictionary<string, RadTreeNode> overviewNodes = new Dictionary<string, RadTreeNode>();
            Dictionary<string, RadTreeNode> simulationNodes = new Dictionary<string, RadTreeNode>();
            // Nodes are taken in document order, so a parent must come before its children. A
            // child read before its parent is added as a root instead.
            foreach (XmlNode xmlNode in objXmlDocument.DocumentElement.SelectNodes("Node"))
            {
                DiagNodeProperties overview = AddNode(xmlNode, DiagnosisControlType.Overview, radTreeOverview, overviewNodes);
                // A second DiagNodeProperties is built from the same XML node for the simulation
                // tree. If a node's parent is not available for simulation, the node becomes a
                // root there.
                if (overview.Availability == Availability.OverviewSimln)
                {
                    AddNode(xmlNode, DiagnosisControlType.OverviewSimulation, radTreeSimulation, simulationNodes);
                }
            }
            radTreeOverview.ExpandAll();
            radTreeSimulation.ExpandAll();
        }

        private DiagNodeProperties AddNode(XmlNode xmlNode, DiagnosisControlType controlType, RadTreeView radTree, Dictionary<string, RadTreeNode> treeNodes)
        {
            DiagNodeProperties diagNode = new DiagNodeProperties(xmlNode, _objSvItems, _objAlwaysView, controlType);
            // The Tag lets RadTreeSimulationAfterCheck find the node behind a tree item.
            diagNode.DiagRadTreeNode = new RadTreeNode(diagNode.DisplayText) { Name = diagNode.Name, Tag = diagNode };
            RadTreeNode parentNode;
            // A node whose ParentName is null or not yet in the map goes to the top level of the
            // tree.
            if (diagNode.ParentName != null && treeNodes.TryGetValue(diagNode.ParentName, out parentNode))
            {
                parentNode.Nodes.Add(diagNode.DiagRadTreeNode);
            }
            else
            {
                radTree.Nodes.Add(diagNode.DiagRadTreeNode);
            }
            // The indexer overwrites, so with two nodes of one Name, later children go under the
            // later node; both nodes stay in the tree.
            treeNodes[diagNode.Name] = diagNode.DiagRadTreeNode;
            // The handler is attached before Register, and the node is kept in _diagNodes so
            // ReleaseNodes can unregister it.
            diagNode.RadTreeNodeDataHandler += DiagNodeRadTreeNodeData;
            diagNode.Register();
            _diagNodes.Add(diagNode);
            return diagNode;
        }

        /// <summary>
        /// Shows the diagnosis values that changed.
        /// </summary>
        private void RefreshNodes()
        {
            foreach (DiagNodeProperties diagNode in _diagNodes)
            {
                // Each node is shown the way its tree needs; simulation nodes use the
                // OverviewSimulation variant.
                if (diagNode.ControlType == DiagnosisControlType.Overview)
                {
                    diagNode.SetMessageNodesForOverview();
                }
                else
                {
                    diagNode.SetMessageNodesForOverviewSimulation();
                }
            }
        }

        private void DiagNodeRadTreeNodeData(RadTreeNode node, int value)
        {
            // Copying the event to a local first means a handler removed between the null check
            // and the call cannot cause a null call.
            EventHandler<CustomDiagnosisInfo> handler = DiagnosisShown;
            if (handler != null)
            {
                handler(this, new CustomDiagnosisInfo(node, value));
            }
        }

        private void RadTreeSimulationAfterCheck(object sender, TreeViewEventArgs e)
        {
            // Items whose Tag is not a DiagNodeProperties are ignored.
            DiagNodeProperties diagNode = e.Node.Tag as DiagNodeProperties;
            if (diagNode != null)
            {
                diagNode.SetModifiedState(true);
            }
        }

        /// <summary>
        /// The nodes take their texts when they are made, so the trees are made again in the new
        /// language, and show the current values at once.
        /// </summary>
        private void ObjAlwaysViewOnCultureChanged(object sender, CultureArgs e)
        {
            // Tab texts come first; then the old nodes are unregistered before new ones are built
            // and registered, so no item is watched twice.
            ApplyResources();
            ReleaseNodes();
            MakeTrees();
            RefreshNodes();
        }

        private void ReleaseNodes()
        {
            foreach (DiagNodeProperties diagNode in _diagNodes)
            {
                diagNode.UnRegister();
            }
            // Only the diagnosis trees are emptied; the wireless page keeps its state.
            _diagNodes.Clear();
            radTreeOverview.Nodes.Clear();
            radTreeSimulation.Nodes.Clear();
        }

        private void ApplyResources()
        {
            // All three texts come through _objAlwaysView, so this may only run after Init has set
            // it.
            tabOverview.Text = _objAlwaysView.LoadResString(DiagConstants.RES_OVERVIEW);
            tabSimulation.Text = _objAlwaysView.LoadResString(DiagConstants.RES_SIMULATION);
            tabWirelessConnection.Text = _objAlwaysView.LoadResString(DiagConstants.RES_WIRELESSCONNECTION);
        }
    }
}
