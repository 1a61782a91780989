/*
 * Builds one diagnosis entry of a tree view from an XML definition. It reads names, two item
 * names, availability and a list of message conditions, then creates private value and enable
 * items in a shared item collection. Register adds those items to the collection, reads the
 * current value, flags it as changed and rebuilds the node for the chosen control type. A rebuild
 * matches the integer diagnosis value against the conditions, adds cause and action child nodes,
 * and sets the node's icon. It then carries the highest icon index up to its ancestors, and in
 * overview mode writes a health text and a private DiagnosisStatus item. SetModifiedState
 * separately swaps icons to a modified marker from the node's check box, and UnRegister removes
 * the two items again.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace GARVAVIA.Src.Diagnosis
{
    /// <summary>
    /// DiagNodeProperties is a wittX300Hart diagnosis business logic class
    /// </summary>
    internal sealed class DiagNodeProperties
    {
        #region Private Members
        /// <summary>
        /// Component name passed to every trace message written by the catch blocks below.
        /// </summary>
        private const string StrComponentName = "DiagNodeProperties";

        /// <summary>
        /// Backing delegate for the event below. SetMessageNodesForOverview invokes it directly
        /// with the tree node and the integer diagnosis value.
        /// </summary>
        private RadTreeNodeData _radTreeNodeData;
        /// <summary>
        /// Custom accessors update the backing delegate without a lock, using a compare-and-swap
        /// loop.
        /// </summary>
        public event RadTreeNodeData RadTreeNodeDataHandler
        {
            add
            {
                // Take a snapshot, build the combined delegate, and store it only if the field
                // still holds the snapshot. If another thread changed the field in between,
                // CompareExchange returns that newer value and the loop retries with it.
                RadTreeNodeData current = _radTreeNodeData;
                RadTreeNodeData snapshot;
                do
                {
                    snapshot = current;
                    RadTreeNodeData updated = (RadTreeNodeData)Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _radTreeNodeData, updated, snapshot);
                } while (current != snapshot);
            }

            // Same compare-and-swap loop as add, using Delegate.Remove. Removing a handler that is
            // not attached leaves the delegate unchanged.
            remove
            {
                RadTreeNodeData current = _radTreeNodeData;
                RadTreeNodeData snapshot;
                do
                {
                    snapshot = current;
                    RadTreeNodeData updated = (RadTreeNodeData)Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _radTreeNodeData, updated, snapshot);
                } while (current != snapshot);
            }
        }

        /// <summary>
        /// Shared item collection. Items are registered, read and unregistered through it, and the
        /// DiagnosisStatus value is written to it.
        /// </summary>
        internal DTGSVItems ObjSvItems;
        /// <summary>
        /// Item built from the SVDObjectEnable name. It is only registered and unregistered here;
        /// its value is never read in this class.
        /// </summary>
        internal DTGSVItem ObjSvItemEnable;
        /// <summary>
        /// Item built from the SVDObjectValue name. Its ValueChanged event feeds _objDiagValue,
        /// which drives every rebuild.
        /// </summary>
        private DTGSVItem _objSvItemValue;
        /// <summary>
        /// Culture used for all integer parsing and conversion in this class. LoadProperties
        /// replaces it with one built from the alwaysView country code.
        /// </summary>
        private CultureInfo _objCulture = new CultureInfo(1033);

        /// <summary>
        /// Shared helper instance that receives the error traces from the catch blocks.
        /// </summary>
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
        /// <summary>
        /// object value of diagnosis register
        /// </summary>
        private string _strObjectValue;

        /// <summary>
        /// object value of diagnosis enable register
        /// </summary>
        private string _strObjectEnable;

        /// <summary>
        /// object value of SVItem
        /// </summary>
        private object _objDiagValue;

        /// <summary>
        /// Result for int parse
        /// </summary>
        private int _intConditionValue;

        /// <summary>
        /// Value changed
        /// </summary>
        private bool _blnValueChanged;

        /// <summary>
        /// declare an alwaysview object
        /// </summary>
        private IAlwaysView alwaysView;

        /// <summary>
        /// node data
        /// </summary>
        private XmlNode xNode;

        /// <summary>
        /// name
        /// </summary>
        private string _name;

        /// <summary>
        /// availablity
        /// </summary>
        private Availability _availability;

        /// <summary>
        /// parentname
        /// </summary>
        private string _parentName;

        /// <summary>
        /// displaytext
        /// </summary>
        private string _displayText;

        /// <summary>
        /// Diagnosistype control
        /// </summary>
        internal DiagnosisControlType ControlType;

        /// <summary>
        /// Message condition
        /// </summary>
        private List<MessageConditionStruct> _messageCondition;

        /// <summary>
        /// Diagnosis radtree node
        /// </summary>
        private RadTreeNode _diagRadTreeNode;

        /// <summary>
        /// Initial check state
        /// </summary>
        private bool _initialCheckState;
        #endregion
       
        #region Constructor
        /// <summary>
        /// Diagnosis Node Properties
        /// </summary>
        /// <param name="initCheckState"> Initial check state</param>
        /// <param name="radTreeNode">RadTreeNode object</param>
        /// <param name="objSvItems">SVItem object</param>
        public DiagNodeProperties(bool initCheckState, RadTreeNode radTreeNode, DTGSVItems objSvItems)
        {
            // This constructor only stores these three values. It does not call LoadProperties, so
            // alwaysView, the names, the message conditions and both SV items stay unset.
            _initialCheckState = initCheckState;
            _diagRadTreeNode = radTreeNode;
            ObjSvItems = objSvItems;
        }

        /// <summary>
        /// Diagnosis Node Properites
        /// </summary>
        /// <param name="node">Node data</param>
        /// <param name="objSvItems">SVItem object</param>
        /// <param name="alwaysView">AlwaysView reference</param>
        /// <param name="controlType">Control type</param>
        public DiagNodeProperties(XmlNode node, DTGSVItems objSvItems, IAlwaysView alwaysView, DiagnosisControlType controlType)
        {
            // The fields are assigned before LoadProperties because it reads xNode, uses
            // alwaysView for the culture and strings, and ends in InitSVdObjects, which needs
            // ObjSvItems.
            xNode = node;
            ObjSvItems = objSvItems;
            this.alwaysView = alwaysView;
            ControlType = controlType;
            LoadProperties();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets Availability
        /// </summary>
        internal Availability Availability
        {
            get { return _availability; }
        }

        /// <summary>
        /// Gets name
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets Parent name
        /// </summary>
        public string ParentName
        {
            get { return _parentName; }
        }

        /// <summary>
        /// Gets displaytext of node
        /// </summary>
        public string DisplayText
        {
            get { return _displayText; }
        }

        /// <summary>
        /// Gets message condition
        /// </summary>
        public List<MessageConditionStruct> MessageCondition
        {
            // Null when the XML had no MessageCondition element, in which case both rebuild
            // methods return early. Callers get the same list instance that matching uses, so
            // changing it changes the matching.
            get { return _messageCondition; }
        }

        /// <summary>
        /// Gets or sets diagnosis radtree node
        /// </summary>
        public RadTreeNode DiagRadTreeNode
        {
            // Node that the rebuild and SetModifiedState methods clear, fill and recolour. The XML
            // constructor leaves it null until a caller assigns it.
            get { return _diagRadTreeNode; }
            set { _diagRadTreeNode = value; }
        }

        /// <summary>
        /// Gets or sets initial check state
        /// </summary>
        public bool InitialCheckState
        {
            // SetModifiedState(false) resets this to false; nothing else in this class reads it.
            get { return _initialCheckState; }
            set { _initialCheckState = value; }
        }  
        #endregion

        /// <summary>
        /// Load properties
        /// </summary>
        private void LoadProperties()
        {
            // The culture comes from the country code that alwaysView supplies, and it governs
            // every int.Parse and Convert.ToInt32 that follows.
            _objCulture = new System.Globalization.CultureInfo(alwaysView.GetCountryCode);
            XmlNode propertyNode = XMLHelper.GetSpecificNode(xNode, "Name");
            if (propertyNode != null)
            {
                // Name and DisplayText pass through LoadResString, while Parent and the two item
                // names below are stored as raw XML text.
                _name = alwaysView.LoadResString(XMLHelper.GetNodeValue(propertyNode));
            }

            propertyNode = XMLHelper.GetSpecificNode(xNode, "Parent");
            if (propertyNode != null)
            {
                _parentName = XMLHelper.GetNodeValue(propertyNode);
            }

           propertyNode = XMLHelper.GetSpecificNode(xNode, "DisplayText");
           if (propertyNode != null)
           {
                _displayText = alwaysView.LoadResString(XMLHelper.GetNodeValue(propertyNode));
           }

           propertyNode = XMLHelper.GetSpecificNode(xNode, "SVDObjectValue");
           if (propertyNode != null)
           {
                // Name of the item whose value selects the message condition; an empty or missing
                // value means no value item is created.
                _strObjectValue = XMLHelper.GetNodeValue(propertyNode);
           }

           propertyNode = XMLHelper.GetSpecificNode(xNode, "SVDObjectEnable");
           if (propertyNode != null)
           {
                _strObjectEnable = XMLHelper.GetNodeValue(propertyNode);
           }

           propertyNode = XMLHelper.GetSpecificNode(xNode, "Available");
           if (propertyNode != null)
           {
                // Availability is parsed as an integer with the culture and cast to the enum.
                // Non-numeric text throws FormatException, which is not caught here, so
                // construction fails.
                _availability = (Availability)(int.Parse(XMLHelper.GetNodeValue(propertyNode), _objCulture));
           }

           XmlNode nodeCondition = XMLHelper.GetSpecificNode(xNode, "MessageCondition");
           // Collects the ReadValue children of MessageCondition; a missing MessageCondition
           // element leaves the array null.
           XmlNode[] arrayOfMessageCondition = nodeCondition == null ? null : XMLHelper.GetChildNodes(nodeCondition.ChildNodes, "ReadValue");
           if (arrayOfMessageCondition != null)
           {
               _messageCondition = new List<MessageConditionStruct>();
               XmlNode valueNode;
               MessageConditionStruct objMessageCon;
               foreach (XmlNode messageCondition in arrayOfMessageCondition)
               {
                   objMessageCon = new MessageConditionStruct();
                   // Each ReadValue gives Value, compared later with the diagnosis value, and
                   // IconIndex, later parsed as the node's image index. Severity is stored but not
                   // used in this class.
                   valueNode = XMLHelper.GetSpecificNode(messageCondition, "Value");
                   objMessageCon.Value = XMLHelper.GetNodeValue(valueNode);
                   valueNode = XMLHelper.GetSpecificNode(messageCondition, "DiagCause");
                   // Cause and action texts are resolved here, and the rebuild methods pass the
                   // resolved text through LoadResString a second time.
                   objMessageCon.DiagCause = alwaysView.LoadResString(XMLHelper.GetNodeValue(valueNode));

                   valueNode = XMLHelper.GetSpecificNode(messageCondition, "DiagAction");
                   objMessageCon.DiagAction = alwaysView.LoadResString(XMLHelper.GetNodeValue(valueNode));

                   valueNode = XMLHelper.GetSpecificNode(messageCondition, "Severity");
                   objMessageCon.Severity = XMLHelper.GetNodeValue(valueNode);

                   valueNode = XMLHelper.GetSpecificNode(messageCondition, "IconIndex");
                   objMessageCon.IconIndex = XMLHelper.GetNodeValue(valueNode);
                   _messageCondition.Add(objMessageCon);
               }
           }
            // Runs last because it uses _strObjectValue and _strObjectEnable read above.
            InitSVdObjects();
        }

        /// <summary>
        /// DescribeMessage
        /// </summary>
        internal void SetMessageNodesForOverview()
        {
            // With no value received yet or no conditions, the method returns before the changed
            // flag is cleared, so a later call still rebuilds once both exist.
            if (_objDiagValue == null || _messageCondition == null)
            {
                return;
            }
            // Rebuilds only after ObjSvItemValueValueChanged or Register has flagged a change, so
            // repeated calls with an unchanged value do nothing.
            if (_blnValueChanged == false)
            {
                return;
            }

            // The flag is cleared before the work starts, so a rebuild that throws still consumes
            // the change.
            _blnValueChanged = false;
            try
            {
                // Removes the previous cause and action children so they do not pile up across
                // rebuilds.
                DiagRadTreeNode.Nodes.Clear();
                // The two child nodes start with resource keys as text. They are added only if a
                // condition matches, and then with its texts.
                RadTreeNode diagErrorNode = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                RadTreeNode diagActionNode = new RadTreeNode("DTM_DIAG_SUGG_ACT");

                // A positive value is an active diagnosis and zero resets the node to OK. A
                // negative value takes neither branch and keeps the old icon, though the children
                // are already cleared.
                if (Convert.ToInt32(_objDiagValue, _objCulture.NumberFormat) > 0)
                {
                    foreach (MessageConditionStruct messageCondition in _messageCondition)
                    {
                        // One non-numeric condition Value ends the whole rebuild, skipping later
                        // conditions and the ancestor roll-up below.
                        if (int.TryParse(messageCondition.Value, System.Globalization.NumberStyles.Any, this._objCulture.NumberFormat, out this._intConditionValue) == false)
                        {
                            return;
                        }

                        // Example: value 4 with conditions "2" and "4" uses only the "4" entry's
                        // texts and IconIndex. If several entries share a Value, the same two node
                        // objects are reused, so the last match's text and icon remain.
                        if (_intConditionValue == Convert.ToInt32(_objDiagValue, _objCulture.NumberFormat))
                        {
                            diagErrorNode.Text = alwaysView.LoadResString(DiagConstants.RES_POSSIBLECAUSE) + ": " + alwaysView.LoadResString(messageCondition.DiagCause);
                            diagActionNode.Text = alwaysView.LoadResString(DiagConstants.RES_SUGGESTEDACTION) + ": " + alwaysView.LoadResString(messageCondition.DiagAction);

                            // Each child node is added only when its text in the condition is
                            // non-empty; the Text is assigned either way.
                            if (!string.IsNullOrEmpty(messageCondition.DiagCause))
                                this._diagRadTreeNode.Nodes.Add(diagErrorNode);

                            if (!string.IsNullOrEmpty(messageCondition.DiagAction))
                                this._diagRadTreeNode.Nodes.Add(diagActionNode);

                            // IconIndex must parse as an integer; a FormatException here is not
                            // among the exceptions caught below.
                            _diagRadTreeNode.ImageIndex = int.Parse(messageCondition.IconIndex, _objCulture.NumberFormat);
                            _diagRadTreeNode.SelectedImageIndex = int.Parse(messageCondition.IconIndex, _objCulture.NumberFormat);
                            _diagRadTreeNode.Visible = true;
                            // Subscribers are notified on each match. The delegate is called
                            // without a null check, so with no handler attached the
                            // NullReferenceException is caught below and the roll-up is skipped.
                            _radTreeNodeData(_diagRadTreeNode, Convert.ToInt32(_objDiagValue, _objCulture.NumberFormat));
                        }
                    }
                }
                else if (Convert.ToInt32(_objDiagValue, _objCulture.NumberFormat) == 0)
                {
                    // A zero value shows the OK icon and hides the node.
                    this._diagRadTreeNode.ImageIndex = (int)ImageListIconIndex.OK;
                    this._diagRadTreeNode.SelectedImageIndex = (int)ImageListIconIndex.OK;
                    this._diagRadTreeNode.Visible = false;
                }
   
                // The roll-up applies only to nodes other than the health node that have an
                // ancestor at Level - 1.
                if (_diagRadTreeNode.Name != DiagTreeConstants.NODE_HEALTH && _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1) != null)
                {
                    // The ancestor is recomputed only when its icon differs from this node's. It
                    // is reset to OK, then takes the highest ImageIndex among its children; for
                    // example, children at 3 and 5 with OK below them leave it at 5.
                    if (_diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).ImageIndex != _diagRadTreeNode.ImageIndex)
                    {
                        _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).ImageIndex = (int)ImageListIconIndex.OK;
                        _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).SelectedImageIndex = (int)ImageListIconIndex.OK;
                        foreach (RadTreeNode childNode in _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).Nodes)
                        {
                            if (childNode.ImageIndex > _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).ImageIndex)
                            {
                                _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).ImageIndex = childNode.ImageIndex;
                                _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).SelectedImageIndex = childNode.ImageIndex;
                            }
                        }
                    }

                    // Same recomputation one level higher, but with >=, copying each child's
                    // SelectedImageIndex and reaching the ancestor through the child using this
                    // node's level.
                    if (_diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 2).ImageIndex != _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).ImageIndex)
                    {
                        _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 2).ImageIndex = (int)ImageListIconIndex.OK;
                        _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 2).SelectedImageIndex = (int)ImageListIconIndex.OK;
                        foreach (RadTreeNode childNode in _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 2).Nodes)
                        {
                            if (childNode.ImageIndex >= childNode.GetParentByDepth(_diagRadTreeNode.Level - 2).ImageIndex)
                            {
                                childNode.GetParentByDepth(_diagRadTreeNode.Level - 2).ImageIndex = childNode.ImageIndex;
                                childNode.GetParentByDepth(_diagRadTreeNode.Level - 2).SelectedImageIndex = childNode.SelectedImageIndex;
                            }
                        }

                        // The health text and status item are refreshed only when the Level - 2
                        // ancestor's icon was recomputed.
                        SetRootNodeText(_diagRadTreeNode);
                    }

                    // An active diagnosis expands both the ancestor and this node so the cause and
                    // action lines are visible.
                    if (Convert.ToInt32(_objDiagValue, _objCulture.NumberFormat) > 0)
                    {
                        _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).Expand(); //Sub group
                        _diagRadTreeNode.Expand(); //Error node
                    }
                }
            }
            catch (NullReferenceException nullRefExp)
            {
                // These four exception types are traced and swallowed; any other exception, such
                // as a FormatException from parsing, reaches the caller.
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, nullRefExp.Message + nullRefExp.StackTrace);
            }
            catch (InsufficientMemoryException InsufficientMemExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, InsufficientMemExp.Message + InsufficientMemExp.StackTrace);
            }
            catch (IndexOutOfRangeException indexOutOfRangeExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, indexOutOfRangeExp.Message + indexOutOfRangeExp.StackTrace);
            }
            catch (InvalidOperationException invalidOpExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, invalidOpExp.Message + invalidOpExp.StackTrace);
            }
        }  

        /// <summary>
        /// Set root node text
        /// </summary>
        /// <param name="diagRadTreeNode">Diagnosis RadTree Node</param>
        private void SetRootNodeText(RadTreeNode diagRadTreeNode)
        {
            try
            {
                // Maps the SelectedImageIndex of the Level - 2 ancestor to a health text and a
                // DiagnosisStatus value. Convert.ToInt32 yields the enum's underlying number. An
                // index matching none of the five values leaves both unchanged.
                if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.OK, _objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString(DiagTreeConstants.RES_HEALTH) + " : " + alwaysView.LoadResString("DTM_NAMUR_OK");
                    // Writes to the private DiagnosisStatus item that InitSVdObjects registers, so
                    // the overall health is also exposed through the item collection.
                    ObjSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.GoodWorking);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Fail, _objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString(DiagTreeConstants.RES_HEALTH) + " : " + alwaysView.LoadResString("DTM_NAMUR_FAILURE");
                    ObjSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.MalFunction);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Maintenance, _objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString(DiagTreeConstants.RES_HEALTH) + " : " + alwaysView.LoadResString("DTM_NAMUR_MAINTENANCE_REQUEST");
                    ObjSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.NeedMaintenance);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.OutOfSpecs, _objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString(DiagTreeConstants.RES_HEALTH) + " : " + alwaysView.LoadResString("DTM_NAMUR_OUT_OF_SPECIFICATION");
                    ObjSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.OutOfSpec);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Test, _objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString(DiagTreeConstants.RES_HEALTH) + " : " + alwaysView.LoadResString("DTM_NAMUR_FUNCTION_CHECK");
                    ObjSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.FunctionCheck);
                }
            }
            catch (IndexOutOfRangeException indexOutOfRangeExp)
            {
                // Failures are only traced; the node text and status item then keep whatever was
                // set before the failure.
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, indexOutOfRangeExp.Message + indexOutOfRangeExp.StackTrace);
            }
            catch (NullReferenceException nullRefExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, nullRefExp.Message + nullRefExp.StackTrace);
            }
            catch (InvalidOperationException invalidOpExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, invalidOpExp.Message + invalidOpExp.StackTrace);
            }
        }

        /// <summary>
        ///  Set Message text for overview
        /// </summary>
        internal void SetMessageNodesForOverviewSimulation()
        {
            // The node's checked state is recorded after the flag check and reapplied after a
            // match, so the rebuild keeps the node checked.
            bool bChecked = false;
            if (_blnValueChanged == false)
            {
                return;
            }
            // Unlike SetMessageNodesForOverview, the flag is cleared before the null check, so a
            // change that arrives before a value or conditions exist is consumed without a
            // rebuild.
            _blnValueChanged = false;

            if (_objDiagValue == null || _messageCondition == null)
            {
                return;
            }
            try
            {
                DiagRadTreeNode.Nodes.Clear();
                if (_diagRadTreeNode.Checked)
                {
                    bChecked = true;
                }
                RadTreeNode diagErrorNode = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                RadTreeNode diagActionNode = new RadTreeNode("DTM_DIAG_SUGG_ACT");

                if (Convert.ToInt32(_objDiagValue, _objCulture.NumberFormat) > 0)
                {
                    foreach (MessageConditionStruct messageCondition in _messageCondition)
                    {
                        // int.Parse is used here, so a non-numeric Value throws FormatException,
                        // which the catch blocks below do not handle.
                        if (int.Parse(messageCondition.Value, _objCulture.NumberFormat) == Convert.ToInt32(_objDiagValue, _objCulture.NumberFormat))
                        {
                            diagErrorNode.Text = alwaysView.LoadResString(DiagConstants.RES_POSSIBLECAUSE) + ": " + alwaysView.LoadResString(messageCondition.DiagCause);
                            diagActionNode.Text = alwaysView.LoadResString(DiagConstants.RES_SUGGESTEDACTION) + ": " + alwaysView.LoadResString(messageCondition.DiagAction);

                            if (!string.IsNullOrEmpty(messageCondition.DiagCause))
                                this._diagRadTreeNode.Nodes.Add(diagErrorNode);

                            if (!string.IsNullOrEmpty(messageCondition.DiagAction))
                                this._diagRadTreeNode.Nodes.Add(diagActionNode);

                            // The cause and action children get no check box, so only the
                            // diagnosis node itself can be checked.
                            diagErrorNode.ShowCheckBox = false;
                            diagActionNode.ShowCheckBox = false;
                            if (bChecked)
                            {
                                _diagRadTreeNode.Checked = true;
                            }
                            _diagRadTreeNode.ImageIndex = int.Parse(messageCondition.IconIndex, _objCulture.NumberFormat);
                            _diagRadTreeNode.SelectedImageIndex = int.Parse(messageCondition.IconIndex, _objCulture.NumberFormat);
                        }
                    }
                }

                else
                {
                    // Any value of zero or below shows OK here. Unlike overview mode, the node is
                    // not hidden and no event is raised.
                    _diagRadTreeNode.ImageIndex = (int)ImageListIconIndex.OK;
                    _diagRadTreeNode.SelectedImageIndex = (int)ImageListIconIndex.OK;
                }
                // Only the Level - 1 ancestor is recomputed here; the health text and
                // DiagnosisStatus item are never touched in simulation mode.
                if (_diagRadTreeNode.Name != DiagTreeConstants.NODE_HEALTH && _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1) != null)
                {
                    if (_diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).ImageIndex != _diagRadTreeNode.ImageIndex)
                    {
                        _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).ImageIndex = (int)ImageListIconIndex.OK;
                        _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).SelectedImageIndex = (int)ImageListIconIndex.OK;
                        foreach (RadTreeNode childNode in _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).Nodes)
                        {
                            if (childNode.ImageIndex > _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).ImageIndex )
                            {
                                _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).ImageIndex = childNode.ImageIndex;
                                _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).SelectedImageIndex = childNode.ImageIndex;
                            }
                        }
                    }
                    if (Convert.ToInt32(_objDiagValue, _objCulture.NumberFormat) > 0)
                    {
                        _diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1).Expand(); //Sub group
                        _diagRadTreeNode.Expand(); //Error node
                    }
                }
            }
            catch (NullReferenceException nullRefExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, nullRefExp.Message + nullRefExp.StackTrace);
            }
            catch (InsufficientMemoryException InsufficientMemExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, InsufficientMemExp.Message + InsufficientMemExp.StackTrace);
            }
            catch (IndexOutOfRangeException indexOutOfRangeExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, indexOutOfRangeExp.Message + indexOutOfRangeExp.StackTrace);
            }
            catch (InvalidOperationException invalidOpExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, invalidOpExp.Message + invalidOpExp.StackTrace);
            }
        }
        /// <summary>
        /// Init svd object
        /// </summary>
        /// <returns>sucessful or not</returns>
        public bool InitSVdObjects()
        {
            // The private DiagnosisStatus item is registered only if the collection does not
            // already hold it, so instances sharing one collection create it once.
            if (ObjSvItems.GetItemByName("&&private&&DiagnosisStatus") == null)
            {
                ObjSvItems.Register(DataTypeId.DevSpecEnum, "&&private&&DiagnosisStatus",
                                    false, DTGSVItemType.Private);
            }
            if (_strObjectEnable != null && _strObjectEnable.Length > 0)
            {
                // The enable item is only created here; Register adds it to the collection.
                ObjSvItemEnable = new DTGSVItem(_strObjectEnable, DataTypeId.DevSpecEnum, 0, false)
                    {
                        ItemType = DTGSVItemType.Private
                    };

            }
            if (_strObjectValue != null && _strObjectValue.Length > 0)
            {
                // Each call creates a new value item and subscribes the handler to it, replacing
                // the reference to any earlier item.
                _objSvItemValue = new DTGSVItem(_strObjectValue, DataTypeId.DevSpecEnum, 0, false)
                    {
                        ItemType = DTGSVItemType.Private
                    };
                _objSvItemValue.ValueChanged += ObjSvItemValueValueChanged;
            }
            // Always returns true; problems surface only as exceptions from the item calls.
            return true;
        }

        /// <summary>
        /// Value changed
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event argument</param>
        private void ObjSvItemValueValueChanged(object sender, ValueChangedEventArgs e)
        {
            // != on object compares references, so a new boxed value equal to the stored one still
            // sets the flag, while null followed by null does not.
            if (e.Value != this._objDiagValue)
            {
                this._objDiagValue = e.Value;
                // Only records the change; the node is rebuilt on the next call to one of the
                // SetMessageNodes methods.
                this._blnValueChanged = true;
            }
        }

        /// <summary>
        /// Set the modified state for changed nodes
        /// </summary>
        /// <param name="allowPencil">Allow pencil or not</param>
        public void SetModifiedState(bool allowPencil)
        {
            try
            {
                // With editing allowed, a checked node shows Modified. An unchecked node showing
                // Modified goes back to OK, and an unchecked node with any other non-OK icon
                // becomes Modified.
                if (allowPencil)
                {
                    if (_diagRadTreeNode.Checked)
                    {
                        if (_diagRadTreeNode.ImageIndex !=  Convert.ToInt32(ImageListIconIndex.Modified, _objCulture))
                        {
                            _diagRadTreeNode.ImageIndex =  Convert.ToInt32(ImageListIconIndex.Modified, _objCulture);
                            _diagRadTreeNode.SelectedImageIndex =  Convert.ToInt32(ImageListIconIndex.Modified, _objCulture);
                        }
                    }
                    else
                    {
                        if (_diagRadTreeNode.ImageIndex ==  Convert.ToInt32(ImageListIconIndex.Modified, _objCulture))
                        {
                            _diagRadTreeNode.ImageIndex =  Convert.ToInt32(ImageListIconIndex.OK, _objCulture);
                            _diagRadTreeNode.SelectedImageIndex =  Convert.ToInt32(ImageListIconIndex.OK, _objCulture);
                        }
                        else
                        {
                            if (_diagRadTreeNode.ImageIndex !=  Convert.ToInt32(ImageListIconIndex.OK, _objCulture) )
                            {
                                _diagRadTreeNode.ImageIndex =  Convert.ToInt32(ImageListIconIndex.Modified, _objCulture);
                                _diagRadTreeNode.SelectedImageIndex =  Convert.ToInt32(ImageListIconIndex.Modified, _objCulture);
                            }
                        }

                    }
                    // After the icon change, the Level - 1 ancestor's icon is recomputed from its
                    // children. A missing ancestor raises NullReferenceException, which the catch
                    // below traces.
                    UpdateParent(_diagRadTreeNode.GetParentByDepth(_diagRadTreeNode.Level - 1));
                }
                else
                {
                    // With editing not allowed, icons are left as they are and only the initial
                    // check state is cleared.
                    _initialCheckState = false;
                }
            }
            catch (NullReferenceException nullRefExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, nullRefExp.Message + nullRefExp.StackTrace);
            }
            catch (IndexOutOfRangeException indexOutOfRangeExp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, indexOutOfRangeExp.Message + indexOutOfRangeExp.StackTrace);
            }
        }


        /// <summary>
        /// Update the image and selected image properties of the parent nodes based on the child node
        /// </summary>
        /// <param name="radParentNode">Parent Node</param>
        private void UpdateParent(RadTreeNode radParentNode)
        {
            //For SubGroup
            radParentNode.ImageIndex =  Convert.ToInt32(ImageListIconIndex.NotModified, _objCulture);
            // The ancestor starts from NotModified and is then raised by its children.
            radParentNode.SelectedImageIndex =  Convert.ToInt32(ImageListIconIndex.NotModified, _objCulture);
            // The first child showing Modified sets the ancestor to Modified and ends the scan.
            // Otherwise the highest child ImageIndex wins; for example, children at 2 and 4 with
            // NotModified below them give 4.
            foreach (RadTreeNode childNode in radParentNode.Nodes)
            {
                if (childNode.ImageIndex == Convert.ToInt32(ImageListIconIndex.Modified, _objCulture))
                {
                    radParentNode.ImageIndex = childNode.ImageIndex;
                    radParentNode.SelectedImageIndex = childNode.ImageIndex;
                    break;
                }
                else
                    if (childNode.ImageIndex > radParentNode.ImageIndex)
                    {
                        radParentNode.ImageIndex = childNode.ImageIndex;
                        radParentNode.SelectedImageIndex = childNode.ImageIndex;
                    }
            }
        }

        /// <summary>
        /// Register items
        /// </summary>
        /// <returns>sucessful or not</returns>
        public Boolean Register()
        {
            // Starts true, so an instance with neither item reports success.
            bool bSuccessful = true;
            try
            {
                if (_objSvItemValue != null)
                {
                    // Each Register call overwrites bSuccessful, so the result reflects the last
                    // item registered. The current value is read right away and flagged as
                    // changed, so the first rebuild shows it.
                    bSuccessful = ObjSvItems.Register(_objSvItemValue);
                    if (bSuccessful)
                    {
                        _objDiagValue = ObjSvItems.GetItemCurrentValue(_objSvItemValue);
                        _blnValueChanged = true;
                    }
                }
                // Registering the enable item overwrites the result, even when the value item
                // failed to register.
                if (ObjSvItemEnable != null)
                {
                    bSuccessful = ObjSvItems.Register(ObjSvItemEnable);
                }
                // Runs the rebuild for the chosen mode so the value read above is shown at once.
                // Other control types skip the rebuild.
                switch (ControlType)
                {
                    case DiagnosisControlType.Overview :
                        SetMessageNodesForOverview();
                        break;
                    case DiagnosisControlType.OverviewSimulation:
                        SetMessageNodesForOverviewSimulation();
                        break;
                }
            }
          
            catch (NullReferenceException nullRefExp)
            {
                // Only NullReferenceException is caught here; the method then returns whatever
                // result was set before the failure.
                objDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.ErrorTrace, nullRefExp.Message + nullRefExp.StackTrace);
            }
            return bSuccessful;
        }

        /// <summary>
        /// Unregister item
        /// </summary>
        public void UnRegister()
        {
            // Removes both items from the collection. The ValueChanged subscription on the value
            // item and the shared DiagnosisStatus item are left in place.
            if (ObjSvItemEnable != null)
            {
                ObjSvItems.UnRegister(ObjSvItemEnable);
            }
            if (_objSvItemValue != null)
            {
                ObjSvItems.UnRegister(_objSvItemValue);
            }
        }
    }
}
