using System;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DRAVEVIO.DTM500.Library;
using System.Reflection;

namespace DorraVio
{
    [ToolboxBitmap(typeof(resfinder), "DRAVEVIO.DTM500.Library.DTGLabel.bmp")]
    public sealed class LabelExtended : Label, IRegUnregister
    {
        private LabelExtendedView objView;

        string strObjectNameLabel;

        string strLabelTextID;
        string strToolTipTextID;

        short sCycleTimeText;

        string strToolTipText;

        ToolTip toolTip;
        internal DTGDebuggerHelper objDebugger = DTGDebuggerHelper.GetInstance;

        internal IResource objParent;

        internal int intPrecision;
        private IContainer components;

        #region Constructor

        public LabelExtended()
        {
            strToolTipTextID = string.Empty;
            strObjectNameLabel = string.Empty;
            strLabelTextID = string.Empty;
            strToolTipText = string.Empty;
            InitializeComponent();
        }

        #endregion Constructor

        /// <summary>
        /// Property used to store applet item name.
        /// </summary>
        public string ObjectNameLabel
        {
            set
            {
                try
                {
                    strObjectNameLabel = value;
                    if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                        this.Text = strObjectNameLabel;
                }
                catch (ArgumentException) { }
            }
            get { return strObjectNameLabel; }
        }

        /// <summary>
        /// To set cycle time for reading value from item into control.
        /// </summary>
        public short CycleTimeText
        {
            set
            {
                try
                {
                    sCycleTimeText = value;
                }
                catch (ArgumentNullException) { }
            }
            get
            {
                return sCycleTimeText;
            }
        }

        /// <summary>
        /// To write texts into label control.
        /// </summary>
        [Browsable(false)]
        public string Caption
        {
            set
            {
                try
                {
                    this.Text = value;
                }
                catch (ArgumentNullException) { }
            }
            get
            {
                return this.Text;
            }
        }

        /// <summary>
        /// Resource Name of tool tip text.
        /// </summary>
        public string ToolTipTextID
        {
            set
            {
                try
                {
                    strToolTipTextID = value;
                }
                catch (ArgumentNullException) { }
            }
            get
            {
                return strToolTipTextID;
            }
        }

        /// <summary>
        /// Resource name of label text.
        /// </summary>
        public string LabelTextID
        {
            set
            {
                try
                {
                    strLabelTextID = value;
                }
                catch (ArgumentNullException) { }
            }
            get
            {
                return strLabelTextID;
            }
        }

        /// <summary>
        /// To set the precision of the label.
        /// </summary>
        [Browsable(true)]
        public int SetPrecision
        {
            set
            {
                try
                {
                    intPrecision = value;
                }
                catch (ArgumentNullException) { }
            }
            get
            {
                return intPrecision;
            }
        }

        #region User Defined Methods

        /// <summary>
        /// Function to write tooltip text into control.
        /// </summary>
        /// <param name="bFirstRegister">bool value indicating if first time registration is successful.</param>
        private void WriteToolTip(bool bFirstRegister)
        {
            string strToolTipTextValue = string.Empty;

            if (!string.IsNullOrEmpty(strToolTipTextID))
                if (bFirstRegister)
                    if (objParent != null)
                        strToolTipTextValue = TextFromResource(strToolTipTextID);

            strToolTipText = strToolTipTextValue;
        }

        /// <summary>
        /// retrieve text from resource file.
        /// </summary>
        /// <param name="ResourceId">resource id for retrieving text.</param>
        /// <returns>string value of text retrieved from resource</returns>
        private string TextFromResource(string ResourceId)
        {
            return objParent.GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// function to write label text into label control.
        /// </summary>
        private void WriteLabel()
        {
            string strLabelTextValue = Caption;

            if (!string.IsNullOrEmpty(strLabelTextID) && objParent != null)
                strLabelTextValue = TextFromResource(strLabelTextID);

            Caption = strLabelTextValue;
        }
        #endregion User Defined Methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            //Hooks up the Event-Handler
            this.SuspendLayout();
            this.MouseEnter += new System.EventHandler(this.DTGLabel_MouseEnter);
            this.ResumeLayout(false);
        }

        #region IRegUnregister Members

        /// <summary>
        /// Used to register the control to IO interface.
        /// </summary>
        /// <param name="clsAppletItemManager">The applet item manager instance.</param>
        /// <param name="Parent">The resource parent instance.</param>
        /// <returns>.NET HRESULT</returns>
        GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            try
            {
                // Control can be registered only once.
                if (objView != null)
                    UnRegister();

                objParent = Parent;
                objView = new LabelExtendedView();
                objView.SetControlRef = this;

                if (string.IsNullOrEmpty(ObjectNameLabel))
                {
                    objDebugger.DTGDebugMessage(this.Name, Severity.Debug,
                    "Object name is empty in unregister");
                    WriteToolTip(true);
                    WriteLabel();
                    return GeneralCodes.OK;
                }
                GeneralCodes objRet = objView.RegisterControlItem(clsAppletItemManager);

                if (objRet != GeneralCodes.OK)
                {
                    objDebugger.DTGTraceMessage(this.Name, Severity.Warning,
                    "Error in registering" + objRet.ToString());
                }
                else objDebugger.DTGDebugMessage(this.Name, Severity.Debug,
                    "Registered sucessfully" + objRet.ToString());
                WriteToolTip(true);
                WriteLabel();
                return objRet;
            }
            catch (Exception ex)
            {
                objDebugger.DTGTraceMessage(this.Name, Severity.Error, ex.Message + "\t" + ex.StackTrace);
                if (ex.InnerException == null)
                    throw;
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Used to refresh the resource string.
        /// </summary>
        /// <returns>
        /// <para>true, if successfully refreshed.</para>
        /// <para>false, if failed to refresh.</para>
        /// </returns>
        bool IRegUnregister.RefreshResourceString()
        {
            try
            {
                GeneralCodes objRet = objView.objAppletItemManager.GetUIntValue(
                    objView.intPrivCountryCodeHdl, ref objView.intCountryCode);
                if (objRet == GeneralCodes.OK)
                {
                    objView.objCurrentCultureInfo = new CultureInfo(objView.intCountryCode);
                    objDebugger.DTGDebugMessage(this.Name, Severity.Debug,
                        "Registeration to CountryCode-appletItem done");
                }
                else
                    objDebugger.DTGDebugMessage(this.Name, Severity.Debug,
                        "Error in getting value from CountryCode-appletItem.");
                WriteLabel();
                WriteToolTip(true);
                return true;
            }
            catch (NullReferenceException ex)
            {
                objDebugger.DTGTraceMessage(this.Name, Severity.Warning,
                    "Error Occured in refreshing: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// In this function user control is checked for data changed.
        /// </summary>
        /// <returns>
        /// <para>DataState.NoChanges, if no data is changed.</para>
        /// <para>DataState.Modified, if data is modified.</para>
        /// <para>DataState.PartialModified, if some fields are modified.</para>
        /// </returns>
        DataState IRegUnregister.ControlDataChanged()
        {
            return DataState.NoChanges;
        }

        /// <summary>
        /// Function used to unregister the control
        /// </summary>
        /// <returns>.NET HRESULT</returns>
        GeneralCodes IRegUnregister.UnRegister()
        {
            if (string.IsNullOrEmpty(ObjectNameLabel))
            {
                objDebugger.DTGDebugMessage(this.Name, Severity.Debug,
                    "Object name is empty in unregister");
                return GeneralCodes.OK;
            }
            else return this.UnRegister();
        }

        /// <summary>
        /// In this function Doc-manager notify IO-manager to commit data written by user control.
        /// </summary>
        /// <returns>
        /// <para>true, if successfully committed.</para>
        /// <para>false, if failed to commit.</para>
        /// </returns>
        bool IRegUnregister.CommitParameterChange() { return true; }

        /// <summary>
        /// In this function Doc-manager notify IO-manager to discard data written by user control.
        /// </summary>
        /// <returns>
        /// <para>true, if data is successfully overwritten.</para>
        /// <para>false, if failed to overwrite.</para>
        /// </returns>
        bool IRegUnregister.DiscardParameterChange() { return true; }

        /// <summary>
        /// Used to unregister the control.
        /// </summary>
        /// <returns>.NET HRESULT</returns>
        private GeneralCodes UnRegister()
        {
            try
            {
                GeneralCodes objRet = GeneralCodes.E_FAIL;
                if (objView != null)
                {
                    objRet = objView.UnRegisterControlItem();
                    objView = null;
                }
                return objRet;
            }
            catch (NullReferenceException ex)
            {
                objDebugger.DTGTraceMessage(this.Name, Severity.Debug,
                    ex.Message + "\t" + ex.StackTrace);
                return GeneralCodes.E_FAIL;
            }
        }
        #endregion IRegUnregister Members

        internal void EnableControl()
        {
            if (this.InvokeRequired)
                this.BeginInvoke((MethodInvoker)delegate
                {
                    Enable();
                });
            else
                Enable();
        }

        private void Enable()
        {
            if (objView != null)
                this.Enabled = !objView.blnFDTLock;
        }

        private void DTGLabel_MouseEnter(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(strToolTipText))
                toolTip.SetToolTip((Control)sender, strToolTipText);
        }
    }
}
