/*
 * Presents a join key split into four fields of up to 8 characters each, shown either as clear
 * text or as '*'-masked fields, beside one picture box that shows the combined edit state. The
 * host calls SetAppletItemManagRef first. It registers the fields with the hidden item handler and
 * builds an item list for the four Join_Key names, so that NotifyChanged can later look up a
 * changed item and recompute the icon. CheckandUpdatePencilIcon derives the state from the clear
 * fields and passes it to SetIconforJoinkey. That setter moves the update to the UI thread, where
 * SetIconToPictureBox loads a 16 x 16 icon from a resource server created on first use.
 * SetKeysMasked switches which field set is visible, and clicks on either set switch back to clear
 * text. Resource texts come from the always view stored by SetAlwaysViewObject.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GARVAVIA;

namespace PRISATIA.Src.Network
{
    /// <summary>
    /// Class for implementing the IView inteface for WITT Network Settings
    /// </summary>
    public class Joinkey : System.Windows.Forms.UserControl, DRAVEVIO.DTM500.Library.IView, DRAVEVIO.DTM500.Library.IResource
    {
        #region Declarations & Definations

        /// <summary>
        /// Tag used on the trace messages from view registration and notification.
        /// </summary>
        private const string StrComponentName = "Join key";
        /// <summary>
        /// Reference varibale
        /// </summary>
        internal DRAVEVIO.DTM500.Library.IAppletItemManager ObjAppletItemManager;

        #region Object Declaration

        /// <summary>
        /// Reference to handle Always view
        /// </summary>
        private IAlwaysView _objAlwaysView;

        /// <summary>
        /// Reference to IDTGSVItems
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGSVItems _objSvItems;

        /// <summary>
        /// Reference to resource server
        /// </summary>
        private IResourceServer _rServer;


        #endregion

        #endregion

        #region IView Members

        /// <summary>
        /// Both this field and ObjDTGDebuggerHelper are read from DTGDebuggerHelper.GetInstance
        /// when the control is built. The methods in this class trace only through
        /// ObjDTGDebuggerHelper.
        /// </summary>
        internal DTGDebuggerHelper ObjDebugger = DTGDebuggerHelper.GetInstance;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        public Joinkey()
        {
            // InitializeComponent sets neither field set to hidden. Until SetKeysMasked is called,
            // the clear and masked fields are both visible at nearly the same positions.
            InitializeComponent();
        }

        /// <summary>
        /// Every trace in this class goes through this field. All of them, including plain progress
        /// messages, are sent with Severity.Error.
        /// </summary>
        internal DTGDebuggerHelper ObjDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
        #region Private Methods

        /// <summary>
        /// Setting the icon to the pitcture box
        /// </summary>
        private ParameterIcon SetIconforJoinkey
        {
            // The property has a setter only, so the current state cannot be read back. The image
            // in picIconBox is the only record of the last state set.
            set
            {
                // The setter can be reached from threads other than the UI thread, for example
                // through NotifyChanged. BeginInvoke queues the update and returns at once, so the
                // picture box changes only after the UI thread runs the delegate. The return keeps
                // this thread from touching the control.
                if (InvokeRequired)
                {
                    MethodInvoker d = delegate { SetIconToPictureBox(value); };
                    BeginInvoke(d);
                    return;
                }
                // On the UI thread the picture box is updated before the setter returns, unlike
                // the queued BeginInvoke path.
                SetIconToPictureBox(value);
            }
        }
        /// <summary>
        /// The host calls this once it has a view handle and an item manager. The order is:
        /// register the control handler, query its modified status, store the manager, then build
        /// and register the value item list. NotifyChanged depends on the last step.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // The hidden handler is registered with this control before any item is added to the
            // list. ControlDataModifiedStatus is called straight after registration.
            dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
            dtgCtrlItemHandler1.ControlDataModifiedStatus();

            // This stores the manager in an internal field. No method shown in this class reads it
            // back.
            ObjAppletItemManager = clsAppletItemManager;

            // Each call builds a new item list for this view handle and replaces the one held
            // before.
            _objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

            // These names must match the ObjectNameText of the clear and masked fields. A null
            // result means that part was not registered. The failure is only traced, and the
            // method still returns Success.
            if (_objSvItems.Register(DataTypeId.VisibleString, NetworkSettingsConstants.JOIN_KEY_1, false, DTGSVItemType.NormalSV) == null)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register join key 1");
            }
            if (_objSvItems.Register(DataTypeId.VisibleString, NetworkSettingsConstants.JOIN_KEY_2, false, DTGSVItemType.NormalSV) == null)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register join key 2");
            }
            if (_objSvItems.Register(DataTypeId.VisibleString, NetworkSettingsConstants.JOIN_KEY_3, false, DTGSVItemType.NormalSV) == null)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register join key 3");
            }
            if (_objSvItems.Register(DataTypeId.VisibleString, NetworkSettingsConstants.JOIN_KEY_4, false, DTGSVItemType.NormalSV) == null)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, "Failed to Register joint key 4");
            }
            return ViewResult.Success;
        }
        /// <summary>
        /// Notifies a change in the value of the variable
        /// </summary>
        /// <param name="lAppletItemHandle"></param>
        /// <param name="bShadowValue"></param>
        /// <param name="lStateInfo"></param>
        /// <param name="lUserlong"></param>
        /// <returns></returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // The try covers both the handle lookup and the icon recompute, so an exception thrown
            // from a field's ControlDataChanged is traced as well.
            try
            {
                // This is reached when a notification arrives before SetAppletItemManagRef has
                // created the item list.
                if (_objSvItems == null)
                {
                    return ViewResult.Fail;
                }
                // Only handles registered in SetAppletItemManagRef are found. A handle for any
                // other item gives null here.
                DTGSVItem changedItem = _objSvItems.GetItemByHandle(lAppletItemHandle);
                if (changedItem == null)
                {
                    // For an unknown handle the icon is not recomputed, even if the fields have
                    // changed.
                    return ViewResult.Fail;
                }
                // The returned value is not used. The icon is worked out again from all four
                // fields, not just the item that changed.
                _objSvItems.GetItemCurrentValue(changedItem);
                // This runs on the notifying thread. The icon assignment is moved to the UI thread
                // by SetIconforJoinkey, but the ControlDataChanged queries on the fields run here
                // on the caller's thread.
                CheckandUpdatePencilIcon();
                return ViewResult.Success;
            }
            catch (Exception ex)
            {
                // The error is traced and Success is returned, so the caller never sees the
                // failure.
                ObjDTGDebuggerHelper.DTGTraceMessage(StrComponentName, Severity.Error, ex.Message + ex.StackTrace);
                return ViewResult.Success;
            }
        }

        /// <summary>
        /// Show the view
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Show()
        {
            // Show, Hide and Destroy take no action on the control. Each only reports Success, so
            // visibility and cleanup depend on the hosting form and Dispose.
            return ViewResult.Success;
        }

        /// <summary>
        /// Hide the view
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Hide()
        {
            // Hiding does not touch the fields or the icon. The call only reports Success.
            return ViewResult.Success;
        }

        /// <summary>
        /// Destroy the XMTR mod_view ref
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Destroy()
        {
            // No references are released here. Resources are freed only through Dispose.
            return ViewResult.Success;
        }

        #endregion
        #endregion
        /// <summary>
        /// Function used to update the picture box
        /// </summary>
        /// <param name="icon">ParameterIcon enum value</param>
        private void SetIconToPictureBox(ParameterIcon icon)
        {
            // These progress traces use the tag "JoinKey" rather than StrComponentName, so they
            // appear under a different name from the registration messages.
            ObjDTGDebuggerHelper.DTGTraceMessage("JoinKey", Severity.Error, "Inside SetIconToPictureBox");
            // CreateInstance always returns true. It builds the resource server on first use and
            // reuses it afterwards.
            if (CreateInstance())
            {
                // This holds a 16 x 16 copy built from the server's icon. It is disposed once it
                // has been turned into a bitmap.
                Icon stateIcon;
                switch (icon)
                {
                    // Each resource icon is requested at 16 x 16 pixels. ParameterIcon.None and
                    // any unlisted value fall to default and clear the picture.
                    case ParameterIcon.Changed:
                        // The Icon(Icon, Size) constructor picks the image inside the source icon
                        // that best matches the requested 16 x 16 size.
                        stateIcon = new Icon(_rServer.GetIcon("value_is_changed_by_user"), new Size(16, 16));
                        break;
                    case ParameterIcon.ManualTriggered:
                        stateIcon = new Icon(_rServer.GetIcon("insecure_value"), new Size(16, 16));
                        break;
                    case ParameterIcon.Invalid:
                        stateIcon = new Icon(_rServer.GetIcon("invalide_value"), new Size(16, 16));
                        break;
                    case ParameterIcon.Dynamic:
                        stateIcon = new Icon(_rServer.GetIcon("dynamic_value"), new Size(16, 16));
                        break;
                    default:
                        stateIcon = null;
                        break;
                }
                ObjDTGDebuggerHelper.DTGTraceMessage("JoinKey", Severity.Error, "Before PicIcon Set");
                // A null image empties the picture box, so the None state shows no icon.
                Image oldImage = picIconBox.Image;
                // ToBitmap creates a separate bitmap, which is why stateIcon can be disposed on
                // the next lines while the picture box keeps showing the image.
                picIconBox.Image = stateIcon != null ? stateIcon.ToBitmap() : null;
                if (oldImage != null) oldImage.Dispose();
                if (stateIcon != null) stateIcon.Dispose();
                // Refresh forces an immediate repaint, rather than waiting for the next paint
                // message.
                picIconBox.Refresh();
                ObjDTGDebuggerHelper.DTGTraceMessage("JoinKey", Severity.Error, "After PicIcon Set");

            }
        }

        /// <summary>
        /// Private function for creating the ResourceServer instance
        /// </summary>
        /// <returns>bool</returns>
        private bool CreateInstance()
        {
            // Only SetIconToPictureBox calls this, and it runs on the UI thread, so the null check
            // and the creation always happen on that one thread.
            if (_rServer == null)
            {
                _rServer = new ResourceServer();
            }
            return true;
        }

        /// <summary>
        /// Event on mouse click on a join key field
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">MouseEvent parameter</param>
        private void DTGJoinKeyMouseClick(object sender, MouseEventArgs e)
        {
            // This handler is wired to the clear fields and the masked fields. Any click on them
            // switches the panel to clear text.
            SetKeysMasked(false);
        }

        /// <summary>
        /// Event On Tab Index Changed
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void DTGJoinKeyTabIndexChanged(object sender, EventArgs e)
        {
            // TabIndexChanged is raised when a field's TabIndex property value changes, not when
            // focus moves with the Tab key. Here it switches to clear text, just as a click does.
            SetKeysMasked(false);
        }

        /// <summary>
        /// Event On Key Press
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">KeyPress Event Arguements</param>
        private void DTGJoinKeyKeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress is raised before the typed character reaches the text, so the state read
            // here is from before this key. MouseLeave checks again later.
            CheckandUpdatePencilIcon();
        }

        /// <summary>
        /// Event On Mouse Leave
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void DTGJoinKeyMouseLeave(object sender, EventArgs e)
        {
            // This check catches edits that KeyPress saw too early, and pasted text.
            CheckandUpdatePencilIcon();
        }

        #region IResource Member

        /// <summary>
        /// Get Icon from resource
        /// </summary>
        /// <param name="resourceId">The id of the icon requested</param>
        /// <returns>Returns the icon corresponding to the id from this view user control</returns>
        public System.Drawing.Icon GetIconFromResource(string resourceId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Get image from resource
        /// </summary>
        /// <param name="resourceId">The id of the image requested</param>
        /// <returns>Returns the icon corresponding to the id from this view user control</returns>
        public System.Drawing.Image GetImageFromResource(string resourceId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets the corresponding text for the resource id supplied
        /// </summary>
        /// <param name="resourceId">Resource Id </param>
        /// <returns>Returns string corresponding to the resource Id passed as parameter</returns>
        public string GetTextFromResource(string resourceId)
        {
            // Until SetAlwaysViewObject is called, the resource id itself is returned as the text.
            return _objAlwaysView == null ? resourceId : ((IResource)_objAlwaysView).GetTextFromResource(resourceId);
        }
        /// <summary>
        /// launches the view
        /// </summary>
        public void IsLaunchedFromEasySetUp()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// This fucntion is called by the view holder to enable/disable the child windows of this view
        /// </summary>
        public bool IsLaunchedfromMDI
        {
            set { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Processes the Next operation clicked in easy set up wizard
        /// </summary>
        /// <param name="nextControlIndex">Index of next control</param>
        /// <param name="isLastControl">Return true if there is no more controls</param>
        /// <param name="isError">TRrue if error occures while processing next operaton</param>
        public void NextClickedinEasySetup(ref int nextControlIndex, ref bool isLastControl, ref bool isError)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Logs Parameter change information in audit trail file
        /// </summary>
        /// <param name="parameterName">Name of the Parameter</param>
        /// <param name="changedFrom">Old value of the Parameter</param>
        /// <param name="changedTo">New value of the Parameter</param>
        public void PerformAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
        }

        /// <summary>
        /// Refreshes the ParmeterState information
        /// </summary>
        /// <param name="objectName">Name of the object</param>
        /// <param name="parameterState">ParameterState Value (Changed, ManualTriggerd,Dynamic etc.,)</param>
        public void UpdateParameterDataState(string objectName, DRAVEVIO.DTM500.Library.DataState parameterState)
        {
            // Only DataState.None is acted on here, and it shows the invalid icon. Every other
            // state leaves the icon unchanged.
            if (parameterState == DRAVEVIO.DTM500.Library.DataState.None)
            {
                // This goes through the marshalling setter, so the call is safe to make from a
                // non-UI thread.
                SetIconforJoinkey = ParameterIcon.Invalid;
            }
        }

        #endregion

        /// <summary>
        /// Function used to set always view object
        /// <param name="objAlwaysView"></param>
        /// </summary>
        public void SetAlwaysViewObject(IAlwaysView objAlwaysView)
        {
            // GetTextFromResource and SetKeysMasked both read this reference. Passing null brings
            // back the fallback behaviour: the resource id is returned as the text and the
            // designer tooltips are kept.
            _objAlwaysView = objAlwaysView;
        }


        /// <summary>
        /// Passing true shows the '*' masked fields and hides the clear ones; false does the
        /// reverse. Both sets are bound to Join_Key_1 to Join_Key_4. In masked mode the per-field
        /// icons are turned off, leaving picIconBox to show the state. Tooltips are reloaded only
        /// when an always view has been set; otherwise the designer texts "Key_1" to "Key_4" stay.
        /// </summary>
        public void SetKeysMasked(bool blnMasked)
        {
            // Masked mode hides each clear field and shows its '*' twin. Both fields of a pair are
            // bound to the same object name, so the value behind them is the same and only its
            // display changes.
            if (blnMasked)
            {
                dtgJoinKeyStar1.Visible = true;
                dtgJoinKeyStar2.Visible = true;
                dtgJoinKeyStar3.Visible = true;
                dtgJoinKeyStar4.Visible = true;
                dtgJoinKey1.Visible = false;
                dtgJoinKey2.Visible = false;
                dtgJoinKey3.Visible = false;
                dtgJoinKey4.Visible = false;
                dtgJoinKeyStar1.ShowIcon = false;
                dtgJoinKeyStar2.ShowIcon = false;
                dtgJoinKeyStar3.ShowIcon = false;
                dtgJoinKeyStar4.ShowIcon = false;
                if (_objAlwaysView != null)
                {
                    dtgJoinKeyStar1.ToolTipText = _objAlwaysView.LoadResString(("Key_1"));
                    dtgJoinKeyStar2.ToolTipText = _objAlwaysView.LoadResString(("Key_2"));
                    dtgJoinKeyStar3.ToolTipText = _objAlwaysView.LoadResString(("Key_3"));
                    dtgJoinKeyStar4.ToolTipText = _objAlwaysView.LoadResString(("Key_4"));
                }
            }
            else
            {
                // The clear branch does not reset ShowIcon. Once masked mode has run, the masked
                // fields keep ShowIcon false, and the clear fields keep the designer value true.
                dtgJoinKeyStar1.Visible = false;
                dtgJoinKeyStar2.Visible = false;
                dtgJoinKeyStar3.Visible = false;
                dtgJoinKeyStar4.Visible = false;
                dtgJoinKey1.Visible = true;
                dtgJoinKey2.Visible = true;
                dtgJoinKey3.Visible = true;
                dtgJoinKey4.Visible = true;
                if (_objAlwaysView != null)
                {
                    dtgJoinKey1.ToolTipText = _objAlwaysView.LoadResString(("Key_1"));
                    dtgJoinKey2.ToolTipText = _objAlwaysView.LoadResString(("Key_2"));
                    dtgJoinKey3.ToolTipText = _objAlwaysView.LoadResString(("Key_3"));
                    dtgJoinKey4.ToolTipText = _objAlwaysView.LoadResString(("Key_4"));
                }
            }
        }

        /// <summary>
        /// Only the clear fields are queried, even while the masked fields are on screen. Each ||
        /// chain stops at the first field that matches. Example: field 1 Modified and field 3
        /// Invalid matches the first chain at field 3, so the icon is Invalid. Field 2 Modified
        /// with the others None misses the first chain and matches the second at field 2, so the
        /// icon is Changed.
        /// </summary>
        public void CheckandUpdatePencilIcon()
        {
            // The checks run in order of precedence: Invalid on any field wins over Modified, and
            // Modified wins over None. If no field reports any of these three states, the icon is
            // left as it was. ControlDataChanged is called again for each branch, so one field can
            // be queried up to three times per check.
            if (dtgJoinKey1.ControlDataChanged() == DataState.Invalid || dtgJoinKey2.ControlDataChanged() == DataState.Invalid || dtgJoinKey3.ControlDataChanged() == DataState.Invalid || dtgJoinKey4.ControlDataChanged() == DataState.Invalid)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage("JoinKey", Severity.Error, "Inside Invalid icon");
                // The assignment goes through the setter, so a call from NotifyChanged on another
                // thread is queued onto the UI thread.
                SetIconforJoinkey = ParameterIcon.Invalid;
            }
            else if (dtgJoinKey1.ControlDataChanged() == DataState.Modified || dtgJoinKey2.ControlDataChanged() == DataState.Modified || dtgJoinKey3.ControlDataChanged() == DataState.Modified || dtgJoinKey4.ControlDataChanged() == DataState.Modified)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage("JoinKey", Severity.Error, "Inside Modified");
                // Changed maps to the "value_is_changed_by_user" icon in SetIconToPictureBox.
                SetIconforJoinkey = ParameterIcon.Changed;
            }
            else if (dtgJoinKey1.ControlDataChanged() == DataState.None || dtgJoinKey2.ControlDataChanged() == DataState.None || dtgJoinKey3.ControlDataChanged() == DataState.None || dtgJoinKey4.ControlDataChanged() == DataState.None)
            {
                ObjDTGDebuggerHelper.DTGTraceMessage("JoinKey", Severity.Error, "Inside None");
                // None falls to the default case in SetIconToPictureBox, which empties the picture
                // box.
                SetIconforJoinkey = ParameterIcon.None;
            }
        }


        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each clear field accepts at most 8 characters, so the four parts hold up to 4 x 8 = 32
        /// characters. The label marks the entry as hex.
        /// </summary>
        private DTGLabelTextUnit dtgJoinKey1;
        /// <summary>
        /// Fields 2 to 4 are set up like field 1. They are bound to Join_Key_2 to Join_Key_4 and
        /// placed left to right at x = 210, 327 and 443, with y = 31.
        /// </summary>
        private DTGLabelTextUnit dtgJoinKey2;
        private DTGLabelTextUnit dtgJoinKey3;
        private DTGLabelTextUnit dtgJoinKey4;
        /// <summary>
        /// Placed at the same point as dtgJoinKey1, (93, 31), and sized 22 x 20. It has TabStop
        /// off, so it never takes focus.
        /// </summary>
        private PictureBox picIconBox;
        /// <summary>
        /// The caption "Join key (HEX)" is fixed in the designer and is not loaded through the
        /// always view.
        /// </summary>
        private Label lblJoinkey;
        /// <summary>
        /// This handler is created hidden and is used only to register the fields with the applet
        /// item manager.
        /// </summary>
        private DTGCtrlItemHandler dtgCtrlItemHandler1;
        /// <summary>
        /// Blank labels placed in the gaps between the four key fields.
        /// </summary>
        private Label label2;
        /// <summary>
        /// label3 and label4 sit at x = 323 and 441, between the key fields. Each holds only
        /// spaces.
        /// </summary>
        private Label label3;
        private Label label4;
        /// <summary>
        /// The masked fields show one '*' per character and carry the same object names as the
        /// clear fields. Their MaxLength stays at 32767, so the 8-character limit applies only in
        /// clear mode.
        /// </summary>
        private DTGLabelTextUnit dtgJoinKeyStar1;
        /// <summary>
        /// Masked fields 2 to 4 are placed at x = 209, 328 and 443. Only MouseClick is wired on
        /// them, so typing there does not trigger the KeyPress or MouseLeave icon checks.
        /// </summary>
        private DTGLabelTextUnit dtgJoinKeyStar2;
        private DTGLabelTextUnit dtgJoinKeyStar3;
        private DTGLabelTextUnit dtgJoinKeyStar4;


        #endregion

        #region Disposal Method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch does nothing in the
            // code shown.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Control.Dispose disposes the child controls in the Controls collection,
            // including both field sets and the hidden item handler.
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtgJoinKey1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgJoinKey2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgJoinKey3 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgJoinKey4 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.picIconBox = new System.Windows.Forms.PictureBox();
            this.lblJoinkey = new System.Windows.Forms.Label();
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtgJoinKeyStar1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgJoinKeyStar2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgJoinKeyStar3 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgJoinKeyStar4 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconBox)).BeginInit();
            this.SuspendLayout();
            // 
            // dtgJoinKey1
            // 
            this.dtgJoinKey1.AcceptsReturn = false;
            this.dtgJoinKey1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKey1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKey1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgJoinKey1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgJoinKey1.AutoSize = true;
            this.dtgJoinKey1.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgJoinKey1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgJoinKey1.CaptionLabel = null;
            this.dtgJoinKey1.CaptionUnit = null;
            this.dtgJoinKey1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgJoinKey1.CycleTimeText = 0;
            this.dtgJoinKey1.CycleTimeUnit = 0;
            this.dtgJoinKey1.HideSelection = true;
            this.dtgJoinKey1.LabelTextId = "";
            this.dtgJoinKey1.LeftLabel = 0;
            this.dtgJoinKey1.LeftText = 24;
            this.dtgJoinKey1.LeftUnit = 0;
            this.dtgJoinKey1.Lines = new string[0];
            this.dtgJoinKey1.Location = new System.Drawing.Point(93, 31);
            this.dtgJoinKey1.MaxLength = 8;
            this.dtgJoinKey1.MaxLimt = "";
            this.dtgJoinKey1.MinLimt = "";
            this.dtgJoinKey1.Multiline = false;
            this.dtgJoinKey1.Name = "dtgJoinKey1";
            this.dtgJoinKey1.ObjectNameDispVal = "";
            this.dtgJoinKey1.ObjectNameText = "Join_Key_1";
            this.dtgJoinKey1.ObjectNameUnit = "Unit";
            this.dtgJoinKey1.PasswordChar = '\0';
            this.dtgJoinKey1.ReadOnly = false;
            this.dtgJoinKey1.RegisterStatusText = false;
            this.dtgJoinKey1.RegisterStatusUnit = false;
            this.dtgJoinKey1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgJoinKey1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.dtgJoinKey1.SetPrecision = 0;
            this.dtgJoinKey1.ShowIcon = true;
            this.dtgJoinKey1.Size = new System.Drawing.Size(110, 20);
            this.dtgJoinKey1.SuppressResize = false;
            this.dtgJoinKey1.TabIndex = 0;
            this.dtgJoinKey1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgJoinKey1.TextWidth = 86;
            this.dtgJoinKey1.ToolTipIcon = null;
            this.dtgJoinKey1.ToolTipText = "Key_1";
            this.dtgJoinKey1.UnitTextId = "";
            this.dtgJoinKey1.UseSystemPasswordChar = false;
            this.dtgJoinKey1.VisibleLabel = false;
            this.dtgJoinKey1.VisibleUnit = false;
            this.dtgJoinKey1.WidthLabel = 28;
            this.dtgJoinKey1.WidthUnit = 16;
            this.dtgJoinKey1.WordWrap = true;
            this.dtgJoinKey1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DTGJoinKeyMouseClick);
            this.dtgJoinKey1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DTGJoinKeyKeyPress);
            this.dtgJoinKey1.TabIndexChanged += new System.EventHandler(this.DTGJoinKeyTabIndexChanged);
            this.dtgJoinKey1.MouseLeave += new System.EventHandler(this.DTGJoinKeyMouseLeave);
            // 
            // dtgJoinKey2
            // 
            this.dtgJoinKey2.AcceptsReturn = false;
            this.dtgJoinKey2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKey2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKey2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgJoinKey2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgJoinKey2.AutoSize = true;
            this.dtgJoinKey2.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgJoinKey2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgJoinKey2.CaptionLabel = null;
            this.dtgJoinKey2.CaptionUnit = null;
            this.dtgJoinKey2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgJoinKey2.CycleTimeText = 0;
            this.dtgJoinKey2.CycleTimeUnit = 0;
            this.dtgJoinKey2.HideSelection = true;
            this.dtgJoinKey2.LabelTextId = "";
            this.dtgJoinKey2.LeftLabel = 0;
            this.dtgJoinKey2.LeftText = 24;
            this.dtgJoinKey2.LeftUnit = 0;
            this.dtgJoinKey2.Lines = new string[0];
            this.dtgJoinKey2.Location = new System.Drawing.Point(210, 31);
            this.dtgJoinKey2.MaxLength = 8;
            this.dtgJoinKey2.MaxLimt = "";
            this.dtgJoinKey2.MinLimt = "";
            this.dtgJoinKey2.Multiline = false;
            this.dtgJoinKey2.Name = "dtgJoinKey2";
            this.dtgJoinKey2.ObjectNameDispVal = "";
            this.dtgJoinKey2.ObjectNameText = "Join_Key_2";
            this.dtgJoinKey2.ObjectNameUnit = "Unit";
            this.dtgJoinKey2.PasswordChar = '\0';
            this.dtgJoinKey2.ReadOnly = false;
            this.dtgJoinKey2.RegisterStatusText = false;
            this.dtgJoinKey2.RegisterStatusUnit = false;
            this.dtgJoinKey2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgJoinKey2.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.dtgJoinKey2.SetPrecision = 0;
            this.dtgJoinKey2.ShowIcon = true;
            this.dtgJoinKey2.Size = new System.Drawing.Size(111, 20);
            this.dtgJoinKey2.SuppressResize = false;
            this.dtgJoinKey2.TabIndex = 1;
            this.dtgJoinKey2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgJoinKey2.TextWidth = 87;
            this.dtgJoinKey2.ToolTipIcon = null;
            this.dtgJoinKey2.ToolTipText = "Key_2";
            this.dtgJoinKey2.UnitTextId = "";
            this.dtgJoinKey2.UseSystemPasswordChar = false;
            this.dtgJoinKey2.VisibleLabel = false;
            this.dtgJoinKey2.VisibleUnit = false;
            this.dtgJoinKey2.WidthLabel = 29;
            this.dtgJoinKey2.WidthUnit = 16;
            this.dtgJoinKey2.WordWrap = true;
            this.dtgJoinKey2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DTGJoinKeyMouseClick);
            this.dtgJoinKey2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DTGJoinKeyKeyPress);
            this.dtgJoinKey2.TabIndexChanged += new System.EventHandler(this.DTGJoinKeyTabIndexChanged);
            this.dtgJoinKey2.MouseLeave += new System.EventHandler(this.DTGJoinKeyMouseLeave);
            // 
            // dtgJoinKey3
            // 
            this.dtgJoinKey3.AcceptsReturn = false;
            this.dtgJoinKey3.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKey3.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKey3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgJoinKey3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgJoinKey3.AutoSize = true;
            this.dtgJoinKey3.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgJoinKey3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgJoinKey3.CaptionLabel = null;
            this.dtgJoinKey3.CaptionUnit = null;
            this.dtgJoinKey3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgJoinKey3.CycleTimeText = 0;
            this.dtgJoinKey3.CycleTimeUnit = 0;
            this.dtgJoinKey3.HideSelection = true;
            this.dtgJoinKey3.LabelTextId = "";
            this.dtgJoinKey3.LeftLabel = 0;
            this.dtgJoinKey3.LeftText = 24;
            this.dtgJoinKey3.LeftUnit = 0;
            this.dtgJoinKey3.Lines = new string[0];
            this.dtgJoinKey3.Location = new System.Drawing.Point(327, 31);
            this.dtgJoinKey3.MaxLength = 8;
            this.dtgJoinKey3.MaxLimt = "";
            this.dtgJoinKey3.MinLimt = "";
            this.dtgJoinKey3.Multiline = false;
            this.dtgJoinKey3.Name = "dtgJoinKey3";
            this.dtgJoinKey3.ObjectNameDispVal = "";
            this.dtgJoinKey3.ObjectNameText = "Join_Key_3";
            this.dtgJoinKey3.ObjectNameUnit = "Unit";
            this.dtgJoinKey3.PasswordChar = '\0';
            this.dtgJoinKey3.ReadOnly = false;
            this.dtgJoinKey3.RegisterStatusText = false;
            this.dtgJoinKey3.RegisterStatusUnit = false;
            this.dtgJoinKey3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgJoinKey3.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.dtgJoinKey3.SetPrecision = 0;
            this.dtgJoinKey3.ShowIcon = true;
            this.dtgJoinKey3.Size = new System.Drawing.Size(113, 20);
            this.dtgJoinKey3.SuppressResize = false;
            this.dtgJoinKey3.TabIndex = 2;
            this.dtgJoinKey3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgJoinKey3.TextWidth = 89;
            this.dtgJoinKey3.ToolTipIcon = null;
            this.dtgJoinKey3.ToolTipText = "Key_3";
            this.dtgJoinKey3.UnitTextId = "";
            this.dtgJoinKey3.UseSystemPasswordChar = false;
            this.dtgJoinKey3.VisibleLabel = false;
            this.dtgJoinKey3.VisibleUnit = false;
            this.dtgJoinKey3.WidthLabel = 29;
            this.dtgJoinKey3.WidthUnit = 16;
            this.dtgJoinKey3.WordWrap = true;
            this.dtgJoinKey3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DTGJoinKeyMouseClick);
            this.dtgJoinKey3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DTGJoinKeyKeyPress);
            this.dtgJoinKey3.TabIndexChanged += new System.EventHandler(this.DTGJoinKeyTabIndexChanged);
            this.dtgJoinKey3.MouseLeave += new System.EventHandler(this.DTGJoinKeyMouseLeave);
            // 
            // dtgJoinKey4
            // 
            this.dtgJoinKey4.AcceptsReturn = false;
            this.dtgJoinKey4.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKey4.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKey4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgJoinKey4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgJoinKey4.AutoSize = true;
            this.dtgJoinKey4.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgJoinKey4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgJoinKey4.CaptionLabel = null;
            this.dtgJoinKey4.CaptionUnit = null;
            this.dtgJoinKey4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgJoinKey4.CycleTimeText = 0;
            this.dtgJoinKey4.CycleTimeUnit = 0;
            this.dtgJoinKey4.HideSelection = true;
            this.dtgJoinKey4.LabelTextId = "";
            this.dtgJoinKey4.LeftLabel = 0;
            this.dtgJoinKey4.LeftText = 24;
            this.dtgJoinKey4.LeftUnit = 0;
            this.dtgJoinKey4.Lines = new string[0];
            this.dtgJoinKey4.Location = new System.Drawing.Point(443, 31);
            this.dtgJoinKey4.MaxLength = 8;
            this.dtgJoinKey4.MaxLimt = "";
            this.dtgJoinKey4.MinLimt = "";
            this.dtgJoinKey4.Multiline = false;
            this.dtgJoinKey4.Name = "dtgJoinKey4";
            this.dtgJoinKey4.ObjectNameDispVal = "";
            this.dtgJoinKey4.ObjectNameText = "Join_Key_4";
            this.dtgJoinKey4.ObjectNameUnit = "Unit";
            this.dtgJoinKey4.PasswordChar = '\0';
            this.dtgJoinKey4.ReadOnly = false;
            this.dtgJoinKey4.RegisterStatusText = false;
            this.dtgJoinKey4.RegisterStatusUnit = false;
            this.dtgJoinKey4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgJoinKey4.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.dtgJoinKey4.SetPrecision = 0;
            this.dtgJoinKey4.ShowIcon = true;
            this.dtgJoinKey4.Size = new System.Drawing.Size(113, 20);
            this.dtgJoinKey4.SuppressResize = false;
            this.dtgJoinKey4.TabIndex = 3;
            this.dtgJoinKey4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgJoinKey4.TextWidth = 89;
            this.dtgJoinKey4.ToolTipIcon = null;
            this.dtgJoinKey4.ToolTipText = "Key_4";
            this.dtgJoinKey4.UnitTextId = "";
            this.dtgJoinKey4.UseSystemPasswordChar = false;
            this.dtgJoinKey4.VisibleLabel = false;
            this.dtgJoinKey4.VisibleUnit = false;
            this.dtgJoinKey4.WidthLabel = 29;
            this.dtgJoinKey4.WidthUnit = 16;
            this.dtgJoinKey4.WordWrap = true;
            this.dtgJoinKey4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DTGJoinKeyMouseClick);
            this.dtgJoinKey4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DTGJoinKeyKeyPress);
            this.dtgJoinKey4.TabIndexChanged += new System.EventHandler(this.DTGJoinKeyTabIndexChanged);
            this.dtgJoinKey4.MouseLeave += new System.EventHandler(this.DTGJoinKeyMouseLeave);
            // 
            // picIconBox
            // 
            this.picIconBox.Location = new System.Drawing.Point(93, 31);
            this.picIconBox.Name = "picIconBox";
            this.picIconBox.Size = new System.Drawing.Size(22, 20);
            this.picIconBox.TabIndex = 11;
            this.picIconBox.TabStop = false;
            // 
            // lblJoinkey
            // 
            this.lblJoinkey.AutoSize = true;
            this.lblJoinkey.Location = new System.Drawing.Point(4, 34);
            this.lblJoinkey.Name = "lblJoinkey";
            this.lblJoinkey.Size = new System.Drawing.Size(77, 13);
            this.lblJoinkey.TabIndex = 12;
            this.lblJoinkey.Text = "Join key (HEX)";
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(10, 57);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(150, 12);
            this.dtgCtrlItemHandler1.TabIndex = 13;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(206, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 20);
            this.label2.TabIndex = 15;
            this.label2.Text = "     ";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(323, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 20);
            this.label3.TabIndex = 16;
            this.label3.Text = "     ";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(441, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 20);
            this.label4.TabIndex = 22;
            this.label4.Text = "     ";
            // 
            // dtgJoinKeyStar1
            // 
            this.dtgJoinKeyStar1.AcceptsReturn = false;
            this.dtgJoinKeyStar1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKeyStar1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKeyStar1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgJoinKeyStar1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgJoinKeyStar1.AutoSize = true;
            this.dtgJoinKeyStar1.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgJoinKeyStar1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgJoinKeyStar1.CaptionLabel = null;
            this.dtgJoinKeyStar1.CaptionUnit = null;
            this.dtgJoinKeyStar1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgJoinKeyStar1.CycleTimeText = 0;
            this.dtgJoinKeyStar1.CycleTimeUnit = 0;
            this.dtgJoinKeyStar1.HideSelection = true;
            this.dtgJoinKeyStar1.LabelTextId = "";
            this.dtgJoinKeyStar1.LeftLabel = 0;
            this.dtgJoinKeyStar1.LeftText = 24;
            this.dtgJoinKeyStar1.LeftUnit = 0;
            this.dtgJoinKeyStar1.Lines = new string[0];
            this.dtgJoinKeyStar1.Location = new System.Drawing.Point(92, 31);
            this.dtgJoinKeyStar1.MaxLength = 32767;
            this.dtgJoinKeyStar1.MaxLimt = "";
            this.dtgJoinKeyStar1.MinLimt = "";
            this.dtgJoinKeyStar1.Multiline = false;
            this.dtgJoinKeyStar1.Name = "dtgJoinKeyStar1";
            this.dtgJoinKeyStar1.ObjectNameDispVal = "";
            this.dtgJoinKeyStar1.ObjectNameText = "Join_Key_1";
            this.dtgJoinKeyStar1.ObjectNameUnit = "Unit";
            this.dtgJoinKeyStar1.PasswordChar = '*';
            this.dtgJoinKeyStar1.ReadOnly = false;
            this.dtgJoinKeyStar1.RegisterStatusText = false;
            this.dtgJoinKeyStar1.RegisterStatusUnit = false;
            this.dtgJoinKeyStar1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgJoinKeyStar1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.dtgJoinKeyStar1.SetPrecision = 0;
            this.dtgJoinKeyStar1.ShowIcon = true;
            this.dtgJoinKeyStar1.Size = new System.Drawing.Size(111, 20);
            this.dtgJoinKeyStar1.SuppressResize = false;
            this.dtgJoinKeyStar1.TabIndex = 23;
            this.dtgJoinKeyStar1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgJoinKeyStar1.TextWidth = 87;
            this.dtgJoinKeyStar1.ToolTipIcon = null;
            this.dtgJoinKeyStar1.ToolTipText = "Key_1";
            this.dtgJoinKeyStar1.UnitTextId = "";
            this.dtgJoinKeyStar1.UseSystemPasswordChar = false;
            this.dtgJoinKeyStar1.VisibleLabel = false;
            this.dtgJoinKeyStar1.VisibleUnit = false;
            this.dtgJoinKeyStar1.WidthLabel = 29;
            this.dtgJoinKeyStar1.WidthUnit = 16;
            this.dtgJoinKeyStar1.WordWrap = true;
            this.dtgJoinKeyStar1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DTGJoinKeyMouseClick);
            // 
            // dtgJoinKeyStar2
            // 
            this.dtgJoinKeyStar2.AcceptsReturn = false;
            this.dtgJoinKeyStar2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKeyStar2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKeyStar2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgJoinKeyStar2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgJoinKeyStar2.AutoSize = true;
            this.dtgJoinKeyStar2.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgJoinKeyStar2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgJoinKeyStar2.CaptionLabel = null;
            this.dtgJoinKeyStar2.CaptionUnit = null;
            this.dtgJoinKeyStar2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgJoinKeyStar2.CycleTimeText = 0;
            this.dtgJoinKeyStar2.CycleTimeUnit = 0;
            this.dtgJoinKeyStar2.HideSelection = true;
            this.dtgJoinKeyStar2.LabelTextId = "";
            this.dtgJoinKeyStar2.LeftLabel = 0;
            this.dtgJoinKeyStar2.LeftText = 24;
            this.dtgJoinKeyStar2.LeftUnit = 0;
            this.dtgJoinKeyStar2.Lines = new string[0];
            this.dtgJoinKeyStar2.Location = new System.Drawing.Point(209, 31);
            this.dtgJoinKeyStar2.MaxLength = 32767;
            this.dtgJoinKeyStar2.MaxLimt = "";
            this.dtgJoinKeyStar2.MinLimt = "";
            this.dtgJoinKeyStar2.Multiline = false;
            this.dtgJoinKeyStar2.Name = "dtgJoinKeyStar2";
            this.dtgJoinKeyStar2.ObjectNameDispVal = "";
            this.dtgJoinKeyStar2.ObjectNameText = "Join_Key_2";
            this.dtgJoinKeyStar2.ObjectNameUnit = "Unit";
            this.dtgJoinKeyStar2.PasswordChar = '*';
            this.dtgJoinKeyStar2.ReadOnly = false;
            this.dtgJoinKeyStar2.RegisterStatusText = false;
            this.dtgJoinKeyStar2.RegisterStatusUnit = false;
            this.dtgJoinKeyStar2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgJoinKeyStar2.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.dtgJoinKeyStar2.SetPrecision = 0;
            this.dtgJoinKeyStar2.ShowIcon = true;
            this.dtgJoinKeyStar2.Size = new System.Drawing.Size(111, 20);
            this.dtgJoinKeyStar2.SuppressResize = false;
            this.dtgJoinKeyStar2.TabIndex = 24;
            this.dtgJoinKeyStar2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgJoinKeyStar2.TextWidth = 87;
            this.dtgJoinKeyStar2.ToolTipIcon = null;
            this.dtgJoinKeyStar2.ToolTipText = "Key_2";
            this.dtgJoinKeyStar2.UnitTextId = "";
            this.dtgJoinKeyStar2.UseSystemPasswordChar = false;
            this.dtgJoinKeyStar2.VisibleLabel = false;
            this.dtgJoinKeyStar2.VisibleUnit = false;
            this.dtgJoinKeyStar2.WidthLabel = 29;
            this.dtgJoinKeyStar2.WidthUnit = 16;
            this.dtgJoinKeyStar2.WordWrap = true;
            this.dtgJoinKeyStar2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DTGJoinKeyMouseClick);
            // 
            // dtgJoinKeyStar3
            // 
            this.dtgJoinKeyStar3.AcceptsReturn = false;
            this.dtgJoinKeyStar3.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKeyStar3.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKeyStar3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgJoinKeyStar3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgJoinKeyStar3.AutoSize = true;
            this.dtgJoinKeyStar3.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgJoinKeyStar3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgJoinKeyStar3.CaptionLabel = null;
            this.dtgJoinKeyStar3.CaptionUnit = null;
            this.dtgJoinKeyStar3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgJoinKeyStar3.CycleTimeText = 0;
            this.dtgJoinKeyStar3.CycleTimeUnit = 0;
            this.dtgJoinKeyStar3.HideSelection = true;
            this.dtgJoinKeyStar3.LabelTextId = "";
            this.dtgJoinKeyStar3.LeftLabel = 0;
            this.dtgJoinKeyStar3.LeftText = 24;
            this.dtgJoinKeyStar3.LeftUnit = 0;
            this.dtgJoinKeyStar3.Lines = new string[0];
            this.dtgJoinKeyStar3.Location = new System.Drawing.Point(328, 31);
            this.dtgJoinKeyStar3.MaxLength = 32767;
            this.dtgJoinKeyStar3.MaxLimt = "";
            this.dtgJoinKeyStar3.MinLimt = "";
            this.dtgJoinKeyStar3.Multiline = false;
            this.dtgJoinKeyStar3.Name = "dtgJoinKeyStar3";
            this.dtgJoinKeyStar3.ObjectNameDispVal = "";
            this.dtgJoinKeyStar3.ObjectNameText = "Join_Key_3";
            this.dtgJoinKeyStar3.ObjectNameUnit = "Unit";
            this.dtgJoinKeyStar3.PasswordChar = '*';
            this.dtgJoinKeyStar3.ReadOnly = false;
            this.dtgJoinKeyStar3.RegisterStatusText = false;
            this.dtgJoinKeyStar3.RegisterStatusUnit = false;
            this.dtgJoinKeyStar3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgJoinKeyStar3.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.dtgJoinKeyStar3.SetPrecision = 0;
            this.dtgJoinKeyStar3.ShowIcon = true;
            this.dtgJoinKeyStar3.Size = new System.Drawing.Size(112, 20);
            this.dtgJoinKeyStar3.SuppressResize = false;
            this.dtgJoinKeyStar3.TabIndex = 25;
            this.dtgJoinKeyStar3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgJoinKeyStar3.TextWidth = 88;
            this.dtgJoinKeyStar3.ToolTipIcon = null;
            this.dtgJoinKeyStar3.ToolTipText = "Key_3";
            this.dtgJoinKeyStar3.UnitTextId = "";
            this.dtgJoinKeyStar3.UseSystemPasswordChar = false;
            this.dtgJoinKeyStar3.VisibleLabel = false;
            this.dtgJoinKeyStar3.VisibleUnit = false;
            this.dtgJoinKeyStar3.WidthLabel = 29;
            this.dtgJoinKeyStar3.WidthUnit = 16;
            this.dtgJoinKeyStar3.WordWrap = true;
            this.dtgJoinKeyStar3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DTGJoinKeyMouseClick);
            // 
            // dtgJoinKeyStar4
            // 
            this.dtgJoinKeyStar4.AcceptsReturn = false;
            this.dtgJoinKeyStar4.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKeyStar4.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgJoinKeyStar4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgJoinKeyStar4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgJoinKeyStar4.AutoSize = true;
            this.dtgJoinKeyStar4.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgJoinKeyStar4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgJoinKeyStar4.CaptionLabel = null;
            this.dtgJoinKeyStar4.CaptionUnit = null;
            this.dtgJoinKeyStar4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgJoinKeyStar4.CycleTimeText = 0;
            this.dtgJoinKeyStar4.CycleTimeUnit = 0;
            this.dtgJoinKeyStar4.HideSelection = true;
            this.dtgJoinKeyStar4.LabelTextId = "";
            this.dtgJoinKeyStar4.LeftLabel = 0;
            this.dtgJoinKeyStar4.LeftText = 24;
            this.dtgJoinKeyStar4.LeftUnit = 0;
            this.dtgJoinKeyStar4.Lines = new string[0];
            this.dtgJoinKeyStar4.Location = new System.Drawing.Point(443, 31);
            this.dtgJoinKeyStar4.MaxLength = 32767;
            this.dtgJoinKeyStar4.MaxLimt = "";
            this.dtgJoinKeyStar4.MinLimt = "";
            this.dtgJoinKeyStar4.Multiline = false;
            this.dtgJoinKeyStar4.Name = "dtgJoinKeyStar4";
            this.dtgJoinKeyStar4.ObjectNameDispVal = "";
            this.dtgJoinKeyStar4.ObjectNameText = "Join_Key_4";
            this.dtgJoinKeyStar4.ObjectNameUnit = "Unit";
            this.dtgJoinKeyStar4.PasswordChar = '*';
            this.dtgJoinKeyStar4.ReadOnly = false;
            this.dtgJoinKeyStar4.RegisterStatusText = false;
            this.dtgJoinKeyStar4.RegisterStatusUnit = false;
            this.dtgJoinKeyStar4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgJoinKeyStar4.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.None;
            this.dtgJoinKeyStar4.SetPrecision = 0;
            this.dtgJoinKeyStar4.ShowIcon = true;
            this.dtgJoinKeyStar4.Size = new System.Drawing.Size(113, 20);
            this.dtgJoinKeyStar4.SuppressResize = false;
            this.dtgJoinKeyStar4.TabIndex = 26;
            this.dtgJoinKeyStar4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgJoinKeyStar4.TextWidth = 89;
            this.dtgJoinKeyStar4.ToolTipIcon = null;
            this.dtgJoinKeyStar4.ToolTipText = "Key_4";
            this.dtgJoinKeyStar4.UnitTextId = "";
            this.dtgJoinKeyStar4.UseSystemPasswordChar = false;
            this.dtgJoinKeyStar4.VisibleLabel = false;
            this.dtgJoinKeyStar4.VisibleUnit = false;
            this.dtgJoinKeyStar4.WidthLabel = 29;
            this.dtgJoinKeyStar4.WidthUnit = 16;
            this.dtgJoinKeyStar4.WordWrap = true;
            this.dtgJoinKeyStar4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DTGJoinKeyMouseClick);
            // 
            // Joinkey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dtgJoinKeyStar4);
            this.Controls.Add(this.dtgJoinKeyStar3);
            this.Controls.Add(this.dtgJoinKeyStar2);
            this.Controls.Add(this.dtgJoinKeyStar1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Controls.Add(this.lblJoinkey);
            this.Controls.Add(this.picIconBox);
            this.Controls.Add(this.dtgJoinKey4);
            this.Controls.Add(this.dtgJoinKey3);
            this.Controls.Add(this.dtgJoinKey2);
            this.Controls.Add(this.dtgJoinKey1);
            this.Name = "Joinkey";
            this.Size = new System.Drawing.Size(735, 75);
            ((System.ComponentModel.ISupportInitialize)(this.picIconBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
