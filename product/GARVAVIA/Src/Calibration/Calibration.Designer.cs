namespace GARVAVIA.Src.Calibration
{
    partial class Calibration
    {
        private System.ComponentModel.IContainer components;
        private DRAVEVIO.DTM500.Library.DTGCtrlItemHandler dtgCtrlItemHandler1;
        private DRAVEVIO.DTM500.Library.DTGHeaderBar dtgHeaderBar1;
        private DRAVEVIO.DTM500.Library.DTGStatusBar dtgStatusBar1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DRAVEVIO.DTM500.Library.DTGButtonControl dtgButtonControl1;
        private DorraVio.LabelExtended dtglblWindowName;
        private System.Windows.Forms.Panel panel3;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        private System.Windows.Forms.GroupBox grpbxSensor2;
        private System.Windows.Forms.GroupBox grpbxSensor1;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtTrimHigh1;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtLowTrim1;
        private System.Windows.Forms.Button btnResetTrim1;
        private System.Windows.Forms.Button btnTrimHigh1;
        private System.Windows.Forms.Button btnTrimLow1;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtTrimHigh2;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtLowTrim2;
        private System.Windows.Forms.Button btnResetTrim2;
        private System.Windows.Forms.Button btnTrimHigh2;
        private System.Windows.Forms.Button btnTrimLow2;
        private DorraVio.LabelExtended txtLowTrim1Value;
        private DorraVio.LabelExtended txtHighTrim1Value;
        private DorraVio.LabelExtended txtTrimLow2Value;
        private DorraVio.LabelExtended txtTrimHigh2Value;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calibration));
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.dtgHeaderBar1 = new DRAVEVIO.DTM500.Library.DTGHeaderBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.dtgButtonControl1 = new DRAVEVIO.DTM500.Library.DTGButtonControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dtglblWindowName = new DorraVio.LabelExtended();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grpbxSensor2 = new System.Windows.Forms.GroupBox();
            this.txtTrimHigh2Value = new DorraVio.LabelExtended();
            this.txtTrimLow2Value = new DorraVio.LabelExtended();
            this.txtTrimHigh2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txtLowTrim2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.btnResetTrim2 = new System.Windows.Forms.Button();
            this.btnTrimHigh2 = new System.Windows.Forms.Button();
            this.btnTrimLow2 = new System.Windows.Forms.Button();
            this.grpbxSensor1 = new System.Windows.Forms.GroupBox();
            this.txtHighTrim1Value = new DorraVio.LabelExtended();
            this.txtLowTrim1Value = new DorraVio.LabelExtended();
            this.txtTrimHigh1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txtLowTrim1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.btnResetTrim1 = new System.Windows.Forms.Button();
            this.btnTrimHigh1 = new System.Windows.Forms.Button();
            this.btnTrimLow1 = new System.Windows.Forms.Button();
            this.dtgStatusBar1 = new DRAVEVIO.DTM500.Library.DTGStatusBar();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grpbxSensor2.SuspendLayout();
            this.grpbxSensor1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.BackColor = System.Drawing.Color.Azure;
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(49, 552);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(60, 20);
            this.dtgCtrlItemHandler1.TabIndex = 0;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // dtgHeaderBar1
            // 
            this.dtgHeaderBar1.BackColor = System.Drawing.Color.White;
            this.dtgHeaderBar1.CheckDataBase = false;
            this.dtgHeaderBar1.CheckDevice = false;
            this.dtgHeaderBar1.CheckFromDevice = false;
            this.dtgHeaderBar1.CheckIdentificationButton = true;
            this.dtgHeaderBar1.CheckNavigationButton = true;
            this.dtgHeaderBar1.CheckToDevice = false;
            this.dtgHeaderBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtgHeaderBar1.EnableButtonAdjustSetValue = false;
            this.dtgHeaderBar1.EnableButtonCalibration = false;
            this.dtgHeaderBar1.EnableButtonDataBase = true;
            this.dtgHeaderBar1.EnableButtonDevice = true;
            this.dtgHeaderBar1.EnableButtonDevReset = false;
            this.dtgHeaderBar1.EnableButtonDiagnosis = false;
            this.dtgHeaderBar1.EnableButtonLoadFromDatabase = true;
            this.dtgHeaderBar1.EnableButtonNew = true;
            this.dtgHeaderBar1.EnableButtonObserve = false;
            this.dtgHeaderBar1.EnableButtonOptions = false;
            this.dtgHeaderBar1.EnableButtonSaveToDatabase = true;
            this.dtgHeaderBar1.EnableButtonSimulation = false;
            this.dtgHeaderBar1.EnableButtonTrend = false;
            this.dtgHeaderBar1.EnableEditMenus = true;
            this.dtgHeaderBar1.EnableFromDeviceButton = false;
            this.dtgHeaderBar1.EnableIdentificationButton = true;
            this.dtgHeaderBar1.EnableNavigationButton = true;
            this.dtgHeaderBar1.EnableSepratorFirst = true;
            this.dtgHeaderBar1.EnableSepratorSecond = true;
            this.dtgHeaderBar1.EnableToDeviceButton = false;
            this.dtgHeaderBar1.Location = new System.Drawing.Point(0, 0);
            this.dtgHeaderBar1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.dtgHeaderBar1.Name = "dtgHeaderBar1";
            this.dtgHeaderBar1.ShowMenuAndIdent = false;
            this.dtgHeaderBar1.ShowMenuAndTool = false;
            this.dtgHeaderBar1.ShowOnlyMenuBar = false;
            this.dtgHeaderBar1.ShowOnlyToolBar = false;
            this.dtgHeaderBar1.Size = new System.Drawing.Size(758, 117);
            this.dtgHeaderBar1.TabIndex = 0;
            this.dtgHeaderBar1.ToolTipFromDevice = "DTM_Tooltip_FromDevicePartialPartial";
            this.dtgHeaderBar1.ToolTipHelpButton = "DTM_Tooltip_Help";
            this.dtgHeaderBar1.ToolTipHideIdentification = "DTM_Tooltip_Show_Hide_Identification";
            this.dtgHeaderBar1.ToolTipHideNavigation = "DTM_Tooltip_Show_Hide_Navigation";
            this.dtgHeaderBar1.ToolTipLoadFromDatabase = "DTM_Tooltip_LoadFromDatabase";
            this.dtgHeaderBar1.ToolTipNew = "DTM_Tooltip_New";
            this.dtgHeaderBar1.ToolTipPrintButton = "DTM_Tooltip_Print";
            this.dtgHeaderBar1.ToolTipSaveToDatabase = "DTM_Tooltip_SaveToDatabase";
            this.dtgHeaderBar1.ToolTipTextAdjustSetVal = "DTM_Tooltip_AdjustSet";
            this.dtgHeaderBar1.ToolTipTextCalibration = "DTM_Tooltip_Calibration";
            this.dtgHeaderBar1.ToolTipTextDataBase = "DTM_Tooltip_DataSource_Database";
            this.dtgHeaderBar1.ToolTipTextDesc = "DTM_Tooltip_Desc";
            this.dtgHeaderBar1.ToolTipTextDescValue = "DTM_Tooltip_DescVal";
            this.dtgHeaderBar1.ToolTipTextDevice = "DTM_Tooltip_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceDataSet = "DTM_Tooltip_DataSource_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceReset = "DTM_Tooltip_DevReset";
            this.dtgHeaderBar1.ToolTipTextDeviceValue = "DTM_Tooltip_DeviceVal";
            this.dtgHeaderBar1.ToolTipTextDiagnosis = "DTM_Tooltip_Diagnosis";
            this.dtgHeaderBar1.ToolTipTextObserve = "DTM_Tooltip_Observe";
            this.dtgHeaderBar1.ToolTipTextOptionButton = "DTM_Tooltip_OptionButton";
            this.dtgHeaderBar1.ToolTipTextSimulation = "DTM_Tooltip_Simulation";
            this.dtgHeaderBar1.ToolTipTextTag = "DTM_Tooltip_Tag";
            this.dtgHeaderBar1.ToolTipTextTagValue = "DTM_Tooltip_TagValue";
            this.dtgHeaderBar1.ToolTipTextTrend = "DTM_Tooltip_Trend";
            this.dtgHeaderBar1.ToolTipToDevice = "DTM_Tooltip_ToDevicePartial";
            this.dtgHeaderBar1.VisibleButtonAdjustSetValue = false;
            this.dtgHeaderBar1.VisibleButtonCalibration = false;
            this.dtgHeaderBar1.VisibleButtonDataBase = false;
            this.dtgHeaderBar1.VisibleButtonDevice = false;
            this.dtgHeaderBar1.VisibleButtonDevReset = false;
            this.dtgHeaderBar1.VisibleButtonDiagnosis = false;
            this.dtgHeaderBar1.VisibleButtonFromDevice = false;
            this.dtgHeaderBar1.VisibleButtonLoadFromDatabase = false;
            this.dtgHeaderBar1.VisibleButtonNew = false;
            this.dtgHeaderBar1.VisibleButtonObserve = false;
            this.dtgHeaderBar1.VisibleButtonOptions = false;
            this.dtgHeaderBar1.VisibleButtonSaveToDatabase = false;
            this.dtgHeaderBar1.VisibleButtonSimulation = false;
            this.dtgHeaderBar1.VisibleButtonToDevice = false;
            this.dtgHeaderBar1.VisibleButtonTrend = false;
            this.dtgHeaderBar1.VisibleSepratorFirst = false;
            this.dtgHeaderBar1.VisibleSepratorSecond = false;
            this.dtgHeaderBar1.HelpButtonClick += new System.EventHandler(this.dtgHeaderBar1_HelpButtonClick);
            this.dtgHeaderBar1.HideNavClick += new System.EventHandler(this.dtgHeaderBar1_NavigationClick);
            this.dtgHeaderBar1.HideIdentificationClick += new System.EventHandler(this.dtgHeaderBar1_HeaderClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 117);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.splitContainer1.Panel2.Controls.Add(this.dtgButtonControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Size = new System.Drawing.Size(758, 483);
            this.splitContainer1.SplitterDistance = 161;
            this.splitContainer1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radTreeView1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 479);
            this.panel1.TabIndex = 0;
            // 
            // radTreeView1
            // 
            this.radTreeView1.AccessibleName = "RadTreeView";
            this.radTreeView1.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.radTreeView1.AllowDefaultContextMenu = false;
            this.radTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.radTreeView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radTreeView1.BackgroundImage")));
            this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.6F);
            this.radTreeView1.Location = new System.Drawing.Point(0, 0);
            this.radTreeView1.Margin = new System.Windows.Forms.Padding(0);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.Padding = new System.Windows.Forms.Padding(4);
            this.radTreeView1.ShowLines = true;
            this.radTreeView1.Size = new System.Drawing.Size(159, 477);
            this.radTreeView1.TabIndex = 0;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.ThemeName = "ApplicationDefault";
            this.radTreeView1.NodeMouseUp += new Telerik.WinControls.UI.RadTreeView.TreeViewMouseEventHandler(this.radTreeView1_NodeMouseUp);
            // 
            // dtgButtonControl1
            // 
            this.dtgButtonControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgButtonControl1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dtgButtonControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtgButtonControl1.Button1Enabled = false;
            this.dtgButtonControl1.Button1Text = "DTGBUTTONCONTROL_OK";
            this.dtgButtonControl1.Button2Enabled = false;
            this.dtgButtonControl1.Button2Text = "DTGBUTTONCONTROL_APPLY";
            this.dtgButtonControl1.Button3Enabled = true;
            this.dtgButtonControl1.Button3Text = "DTGBUTTONCONTROL_CLOSE";
            this.dtgButtonControl1.Button4Enabled = false;
            this.dtgButtonControl1.Button4Text = "Apply";
            this.dtgButtonControl1.Location = new System.Drawing.Point(0, 445);
            this.dtgButtonControl1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.dtgButtonControl1.Name = "dtgButtonControl1";
            this.dtgButtonControl1.ShowButton1 = false;
            this.dtgButtonControl1.ShowButton2 = false;
            this.dtgButtonControl1.ShowButton3 = true;
            this.dtgButtonControl1.ShowButton4 = false;
            this.dtgButtonControl1.Size = new System.Drawing.Size(593, 33);
            this.dtgButtonControl1.TabIndex = 3;
            this.dtgButtonControl1.Button3Click += new System.EventHandler(this.dtgButtonControl1_CancelButtonClick);
            this.dtgButtonControl1.Leave += new System.EventHandler(this.dtgButtonControl1_Leave);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dtglblWindowName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(593, 25);
            this.panel2.TabIndex = 0;
            // 
            // dtglblWindowName
            // 
            this.dtglblWindowName.AutoSize = true;
            this.dtglblWindowName.Caption = "DTM_CALIBRATION";
            this.dtglblWindowName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtglblWindowName.LabelTextID = "";
            this.dtglblWindowName.Location = new System.Drawing.Point(14, 3);
            this.dtglblWindowName.Name = "dtglblWindowName";
            this.dtglblWindowName.ObjectNameLabel = "";
            this.dtglblWindowName.SetPrecision = 0;
            this.dtglblWindowName.Size = new System.Drawing.Size(151, 17);
            this.dtglblWindowName.TabIndex = 1;
            this.dtglblWindowName.Text = "DTM_CALIBRATION";
            this.dtglblWindowName.ToolTipTextID = "";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoScroll = true;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.grpbxSensor2);
            this.panel3.Controls.Add(this.grpbxSensor1);
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(593, 412);
            this.panel3.TabIndex = 0;
            // 
            // grpbxSensor2
            // 
            this.grpbxSensor2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.grpbxSensor2.Controls.Add(this.txtTrimHigh2Value);
            this.grpbxSensor2.Controls.Add(this.txtTrimLow2Value);
            this.grpbxSensor2.Controls.Add(this.txtTrimHigh2);
            this.grpbxSensor2.Controls.Add(this.txtLowTrim2);
            this.grpbxSensor2.Controls.Add(this.btnResetTrim2);
            this.grpbxSensor2.Controls.Add(this.btnTrimHigh2);
            this.grpbxSensor2.Controls.Add(this.btnTrimLow2);
            this.grpbxSensor2.Location = new System.Drawing.Point(18, 13);
            this.grpbxSensor2.Name = "grpbxSensor2";
            this.grpbxSensor2.Size = new System.Drawing.Size(526, 115);
            this.grpbxSensor2.TabIndex = 0;
            this.grpbxSensor2.TabStop = false;
            this.grpbxSensor2.Text = "DTM_CALIB_SENSOR2";
            // 
            // txtTrimHigh2Value
            // 
            this.txtTrimHigh2Value.Caption = "";
            this.txtTrimHigh2Value.LabelTextID = "";
            this.txtTrimHigh2Value.Location = new System.Drawing.Point(304, 50);
            this.txtTrimHigh2Value.Name = "txtTrimHigh2Value";
            this.txtTrimHigh2Value.ObjectNameLabel = "UPPER_TRIM_SENSOR2_WORKAROUND_STRING";
            this.txtTrimHigh2Value.SetPrecision = 2;
            this.txtTrimHigh2Value.Size = new System.Drawing.Size(100, 23);
            this.txtTrimHigh2Value.TabIndex = 8;
            this.txtTrimHigh2Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtTrimHigh2Value.ToolTipTextID = "";
            // 
            // txtTrimLow2Value
            // 
            this.txtTrimLow2Value.Caption = "";
            this.txtTrimLow2Value.LabelTextID = "";
            this.txtTrimLow2Value.Location = new System.Drawing.Point(304, 20);
            this.txtTrimLow2Value.Name = "txtTrimLow2Value";
            this.txtTrimLow2Value.ObjectNameLabel = "LOWER_TRIM_SENSOR2_WORKAROUND_STRING";
            this.txtTrimLow2Value.SetPrecision = 2;
            this.txtTrimLow2Value.Size = new System.Drawing.Size(100, 23);
            this.txtTrimLow2Value.TabIndex = 7;
            this.txtTrimLow2Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtTrimLow2Value.ToolTipTextID = "";
            // 
            // txtTrimHigh2
            // 
            this.txtTrimHigh2.AcceptsReturn = false;
            this.txtTrimHigh2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTrimHigh2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTrimHigh2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtTrimHigh2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtTrimHigh2.AutoSize = true;
            this.txtTrimHigh2.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtTrimHigh2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTrimHigh2.CaptionLabel = "DTM_CALIB_HIGHTRIM";
            this.txtTrimHigh2.CaptionUnit = null;
            this.txtTrimHigh2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTrimHigh2.CycleTimeText = ((short)(0));
            this.txtTrimHigh2.CycleTimeUnit = ((short)(0));
            this.txtTrimHigh2.HideSelection = true;
            this.txtTrimHigh2.LabelTextId = "DTM_CALIB_HIGHTRIM";
            this.txtTrimHigh2.LeftLabel = 0;
            this.txtTrimHigh2.LeftText = 170;
            this.txtTrimHigh2.LeftUnit = 238;
            this.txtTrimHigh2.Lines = new string[0];
            this.txtTrimHigh2.Location = new System.Drawing.Point(8, 53);
            this.txtTrimHigh2.MaxLength = 32767;
            this.txtTrimHigh2.MaxLimt = "";
            this.txtTrimHigh2.MinLimt = "";
            this.txtTrimHigh2.Multiline = false;
            this.txtTrimHigh2.Name = "txtTrimHigh2";
            this.txtTrimHigh2.ObjectNameDispVal = "";
            this.txtTrimHigh2.ObjectNameText = "UPPER_TRIM_SENSOR2";
            this.txtTrimHigh2.ObjectNameUnit = "TRIM_UNIT_SENSOR2";
            this.txtTrimHigh2.PasswordChar = '\0';
            this.txtTrimHigh2.ReadOnly = false;
            this.txtTrimHigh2.RegisterStatusText = false;
            this.txtTrimHigh2.RegisterStatusUnit = false;
            this.txtTrimHigh2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTrimHigh2.SetIcon = ((DRAVEVIO.DTM500.Library.ParameterIcon)(4));
            this.txtTrimHigh2.SetPrecision = 2;
            this.txtTrimHigh2.ShowIcon = false;
            this.txtTrimHigh2.Size = new System.Drawing.Size(256, 20);
            this.txtTrimHigh2.SuppressResize = true;
            this.txtTrimHigh2.TabIndex = 3;
            this.txtTrimHigh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTrimHigh2.TextWidth = 62;
            this.txtTrimHigh2.ToolTipIcon = null;
            this.txtTrimHigh2.ToolTipText = "";
            this.txtTrimHigh2.UnitTextId = "";
            this.txtTrimHigh2.UseSystemPasswordChar = false;
            this.txtTrimHigh2.VisibleLabel = true;
            this.txtTrimHigh2.VisibleUnit = true;
            this.txtTrimHigh2.WidthLabel = 140;
            this.txtTrimHigh2.WidthUnit = 17;
            this.txtTrimHigh2.WordWrap = true;
            // 
            // txtLowTrim2
            // 
            this.txtLowTrim2.AcceptsReturn = false;
            this.txtLowTrim2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLowTrim2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLowTrim2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLowTrim2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtLowTrim2.AutoSize = true;
            this.txtLowTrim2.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtLowTrim2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLowTrim2.CaptionLabel = "DTM_CALIB_LOWTRIM";
            this.txtLowTrim2.CaptionUnit = null;
            this.txtLowTrim2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLowTrim2.CycleTimeText = ((short)(0));
            this.txtLowTrim2.CycleTimeUnit = ((short)(0));
            this.txtLowTrim2.HideSelection = true;
            this.txtLowTrim2.LabelTextId = "DTM_CALIB_LOWTRIM";
            this.txtLowTrim2.LeftLabel = 0;
            this.txtLowTrim2.LeftText = 170;
            this.txtLowTrim2.LeftUnit = 238;
            this.txtLowTrim2.Lines = new string[0];
            this.txtLowTrim2.Location = new System.Drawing.Point(8, 23);
            this.txtLowTrim2.MaxLength = 32767;
            this.txtLowTrim2.MaxLimt = "";
            this.txtLowTrim2.MinLimt = "";
            this.txtLowTrim2.Multiline = false;
            this.txtLowTrim2.Name = "txtLowTrim2";
            this.txtLowTrim2.ObjectNameDispVal = "";
            this.txtLowTrim2.ObjectNameText = "LOWER_TRIM_SENSOR2";
            this.txtLowTrim2.ObjectNameUnit = "TRIM_UNIT_SENSOR2";
            this.txtLowTrim2.PasswordChar = '\0';
            this.txtLowTrim2.ReadOnly = false;
            this.txtLowTrim2.RegisterStatusText = false;
            this.txtLowTrim2.RegisterStatusUnit = false;
            this.txtLowTrim2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLowTrim2.SetIcon = ((DRAVEVIO.DTM500.Library.ParameterIcon)(4));
            this.txtLowTrim2.SetPrecision = 2;
            this.txtLowTrim2.ShowIcon = false;
            this.txtLowTrim2.Size = new System.Drawing.Size(256, 20);
            this.txtLowTrim2.SuppressResize = true;
            this.txtLowTrim2.TabIndex = 0;
            this.txtLowTrim2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLowTrim2.TextWidth = 62;
            this.txtLowTrim2.ToolTipIcon = null;
            this.txtLowTrim2.ToolTipText = "";
            this.txtLowTrim2.UnitTextId = "";
            this.txtLowTrim2.UseSystemPasswordChar = false;
            this.txtLowTrim2.VisibleLabel = true;
            this.txtLowTrim2.VisibleUnit = true;
            this.txtLowTrim2.WidthLabel = 140;
            this.txtLowTrim2.WidthUnit = 17;
            this.txtLowTrim2.WordWrap = true;
            // 
            // btnResetTrim2
            // 
            this.btnResetTrim2.Location = new System.Drawing.Point(415, 77);
            this.btnResetTrim2.Name = "btnResetTrim2";
            this.btnResetTrim2.Size = new System.Drawing.Size(100, 23);
            this.btnResetTrim2.TabIndex = 6;
            this.btnResetTrim2.Text = "BTN_RESET_TRIM";
            this.btnResetTrim2.UseVisualStyleBackColor = true;
            this.btnResetTrim2.Click += new System.EventHandler(this.btnResetTrim2_Click);
            // 
            // btnTrimHigh2
            // 
            this.btnTrimHigh2.Location = new System.Drawing.Point(415, 48);
            this.btnTrimHigh2.Name = "btnTrimHigh2";
            this.btnTrimHigh2.Size = new System.Drawing.Size(100, 23);
            this.btnTrimHigh2.TabIndex = 5;
            this.btnTrimHigh2.Text = "BTN_TRIM_HIGH";
            this.btnTrimHigh2.UseVisualStyleBackColor = true;
            this.btnTrimHigh2.Click += new System.EventHandler(this.btnTrimHigh2_Click);
            // 
            // btnTrimLow2
            // 
            this.btnTrimLow2.Location = new System.Drawing.Point(415, 19);
            this.btnTrimLow2.Name = "btnTrimLow2";
            this.btnTrimLow2.Size = new System.Drawing.Size(100, 23);
            this.btnTrimLow2.TabIndex = 2;
            this.btnTrimLow2.Text = "BTN_TRIM_LOW";
            this.btnTrimLow2.UseVisualStyleBackColor = true;
            this.btnTrimLow2.Click += new System.EventHandler(this.btnTrimLow2_Click);
            // 
            // grpbxSensor1
            // 
            this.grpbxSensor1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.grpbxSensor1.Controls.Add(this.txtHighTrim1Value);
            this.grpbxSensor1.Controls.Add(this.txtLowTrim1Value);
            this.grpbxSensor1.Controls.Add(this.txtTrimHigh1);
            this.grpbxSensor1.Controls.Add(this.txtLowTrim1);
            this.grpbxSensor1.Controls.Add(this.btnResetTrim1);
            this.grpbxSensor1.Controls.Add(this.btnTrimHigh1);
            this.grpbxSensor1.Controls.Add(this.btnTrimLow1);
            this.grpbxSensor1.Location = new System.Drawing.Point(18, 13);
            this.grpbxSensor1.Name = "grpbxSensor1";
            this.grpbxSensor1.Size = new System.Drawing.Size(526, 115);
            this.grpbxSensor1.TabIndex = 0;
            this.grpbxSensor1.TabStop = false;
            this.grpbxSensor1.Text = "DTM_CALIB_SENSOR1";
            // 
            // txtHighTrim1Value
            // 
            this.txtHighTrim1Value.Caption = "";
            this.txtHighTrim1Value.LabelTextID = "";
            this.txtHighTrim1Value.Location = new System.Drawing.Point(304, 50);
            this.txtHighTrim1Value.Name = "txtHighTrim1Value";
            this.txtHighTrim1Value.ObjectNameLabel = "UPPER_TRIM_SENSOR1_WORKAROUND_STRING";
            this.txtHighTrim1Value.SetPrecision = 2;
            this.txtHighTrim1Value.Size = new System.Drawing.Size(100, 23);
            this.txtHighTrim1Value.TabIndex = 8;
            this.txtHighTrim1Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtHighTrim1Value.ToolTipTextID = "";
            // 
            // txtLowTrim1Value
            // 
            this.txtLowTrim1Value.Caption = "";
            this.txtLowTrim1Value.LabelTextID = "";
            this.txtLowTrim1Value.Location = new System.Drawing.Point(304, 20);
            this.txtLowTrim1Value.Name = "txtLowTrim1Value";
            this.txtLowTrim1Value.ObjectNameLabel = "LOWER_TRIM_SENSOR1_WORKAROUND_STRING";
            this.txtLowTrim1Value.SetPrecision = 2;
            this.txtLowTrim1Value.Size = new System.Drawing.Size(100, 23);
            this.txtLowTrim1Value.TabIndex = 7;
            this.txtLowTrim1Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtLowTrim1Value.ToolTipTextID = "";
            // 
            // txtTrimHigh1
            // 
            this.txtTrimHigh1.AcceptsReturn = false;
            this.txtTrimHigh1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTrimHigh1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtTrimHigh1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtTrimHigh1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtTrimHigh1.AutoSize = true;
            this.txtTrimHigh1.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtTrimHigh1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTrimHigh1.CaptionLabel = "DTM_CALIB_HIGHTRIM";
            this.txtTrimHigh1.CaptionUnit = null;
            this.txtTrimHigh1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTrimHigh1.CycleTimeText = ((short)(0));
            this.txtTrimHigh1.CycleTimeUnit = ((short)(0));
            this.txtTrimHigh1.HideSelection = true;
            this.txtTrimHigh1.LabelTextId = "DTM_CALIB_HIGHTRIM";
            this.txtTrimHigh1.LeftLabel = 0;
            this.txtTrimHigh1.LeftText = 170;
            this.txtTrimHigh1.LeftUnit = 238;
            this.txtTrimHigh1.Lines = new string[0];
            this.txtTrimHigh1.Location = new System.Drawing.Point(8, 53);
            this.txtTrimHigh1.MaxLength = 32767;
            this.txtTrimHigh1.MaxLimt = "";
            this.txtTrimHigh1.MinLimt = "";
            this.txtTrimHigh1.Multiline = false;
            this.txtTrimHigh1.Name = "txtTrimHigh1";
            this.txtTrimHigh1.ObjectNameDispVal = "";
            this.txtTrimHigh1.ObjectNameText = "UPPER_TRIM_SENSOR1";
            this.txtTrimHigh1.ObjectNameUnit = "TRIM_UNIT_SENSOR1";
            this.txtTrimHigh1.PasswordChar = '\0';
            this.txtTrimHigh1.ReadOnly = false;
            this.txtTrimHigh1.RegisterStatusText = false;
            this.txtTrimHigh1.RegisterStatusUnit = false;
            this.txtTrimHigh1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtTrimHigh1.SetIcon = ((DRAVEVIO.DTM500.Library.ParameterIcon)(4));
            this.txtTrimHigh1.SetPrecision = 2;
            this.txtTrimHigh1.ShowIcon = false;
            this.txtTrimHigh1.Size = new System.Drawing.Size(256, 20);
            this.txtTrimHigh1.SuppressResize = true;
            this.txtTrimHigh1.TabIndex = 3;
            this.txtTrimHigh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTrimHigh1.TextWidth = 62;
            this.txtTrimHigh1.ToolTipIcon = null;
            this.txtTrimHigh1.ToolTipText = "";
            this.txtTrimHigh1.UnitTextId = "";
            this.txtTrimHigh1.UseSystemPasswordChar = false;
            this.txtTrimHigh1.VisibleLabel = true;
            this.txtTrimHigh1.VisibleUnit = true;
            this.txtTrimHigh1.WidthLabel = 140;
            this.txtTrimHigh1.WidthUnit = 17;
            this.txtTrimHigh1.WordWrap = true;
            // 
            // txtLowTrim1
            // 
            this.txtLowTrim1.AcceptsReturn = false;
            this.txtLowTrim1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLowTrim1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLowTrim1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtLowTrim1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtLowTrim1.AutoSize = true;
            this.txtLowTrim1.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtLowTrim1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLowTrim1.CaptionLabel = "DTM_CALIB_LOWTRIM";
            this.txtLowTrim1.CaptionUnit = null;
            this.txtLowTrim1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLowTrim1.CycleTimeText = ((short)(0));
            this.txtLowTrim1.CycleTimeUnit = ((short)(0));
            this.txtLowTrim1.HideSelection = true;
            this.txtLowTrim1.LabelTextId = "DTM_CALIB_LOWTRIM";
            this.txtLowTrim1.LeftLabel = 0;
            this.txtLowTrim1.LeftText = 170;
            this.txtLowTrim1.LeftUnit = 238;
            this.txtLowTrim1.Lines = new string[0];
            this.txtLowTrim1.Location = new System.Drawing.Point(8, 23);
            this.txtLowTrim1.MaxLength = 32767;
            this.txtLowTrim1.MaxLimt = "";
            this.txtLowTrim1.MinLimt = "";
            this.txtLowTrim1.Multiline = false;
            this.txtLowTrim1.Name = "txtLowTrim1";
            this.txtLowTrim1.ObjectNameDispVal = "";
            this.txtLowTrim1.ObjectNameText = "LOWER_TRIM_SENSOR1";
            this.txtLowTrim1.ObjectNameUnit = "TRIM_UNIT_SENSOR1";
            this.txtLowTrim1.PasswordChar = '\0';
            this.txtLowTrim1.ReadOnly = false;
            this.txtLowTrim1.RegisterStatusText = false;
            this.txtLowTrim1.RegisterStatusUnit = false;
            this.txtLowTrim1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLowTrim1.SetIcon = ((DRAVEVIO.DTM500.Library.ParameterIcon)(4));
            this.txtLowTrim1.SetPrecision = 2;
            this.txtLowTrim1.ShowIcon = false;
            this.txtLowTrim1.Size = new System.Drawing.Size(256, 20);
            this.txtLowTrim1.SuppressResize = true;
            this.txtLowTrim1.TabIndex = 0;
            this.txtLowTrim1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLowTrim1.TextWidth = 62;
            this.txtLowTrim1.ToolTipIcon = null;
            this.txtLowTrim1.ToolTipText = "";
            this.txtLowTrim1.UnitTextId = "";
            this.txtLowTrim1.UseSystemPasswordChar = false;
            this.txtLowTrim1.VisibleLabel = true;
            this.txtLowTrim1.VisibleUnit = true;
            this.txtLowTrim1.WidthLabel = 140;
            this.txtLowTrim1.WidthUnit = 17;
            this.txtLowTrim1.WordWrap = true;
            // 
            // btnResetTrim1
            // 
            this.btnResetTrim1.Location = new System.Drawing.Point(415, 77);
            this.btnResetTrim1.Name = "btnResetTrim1";
            this.btnResetTrim1.Size = new System.Drawing.Size(100, 23);
            this.btnResetTrim1.TabIndex = 6;
            this.btnResetTrim1.Text = "BTN_RESET_TRIM";
            this.btnResetTrim1.UseVisualStyleBackColor = true;
            this.btnResetTrim1.Click += new System.EventHandler(this.btnResetTrim1_Click);
            // 
            // btnTrimHigh1
            // 
            this.btnTrimHigh1.Location = new System.Drawing.Point(415, 48);
            this.btnTrimHigh1.Name = "btnTrimHigh1";
            this.btnTrimHigh1.Size = new System.Drawing.Size(100, 23);
            this.btnTrimHigh1.TabIndex = 5;
            this.btnTrimHigh1.Text = "BTN_TRIM_HIGH";
            this.btnTrimHigh1.UseVisualStyleBackColor = true;
            this.btnTrimHigh1.Click += new System.EventHandler(this.btnTrimHigh1_Click);
            // 
            // btnTrimLow1
            // 
            this.btnTrimLow1.Location = new System.Drawing.Point(415, 19);
            this.btnTrimLow1.Name = "btnTrimLow1";
            this.btnTrimLow1.Size = new System.Drawing.Size(100, 23);
            this.btnTrimLow1.TabIndex = 2;
            this.btnTrimLow1.Text = "BTN_TRIM_LOW";
            this.btnTrimLow1.UseVisualStyleBackColor = true;
            this.btnTrimLow1.Click += new System.EventHandler(this.btnTrimLow1_Click);
            // 
            // dtgStatusBar1
            // 
            this.dtgStatusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtgStatusBar1.BackgroundImage")));
            this.dtgStatusBar1.ChangeDirectOnDevice = false;
            this.dtgStatusBar1.CommunicationActive = false;
            this.dtgStatusBar1.CommunicationInProgress = false;
            this.dtgStatusBar1.ConnectionState = ((DRAVEVIO.DTM500.Library.ConnectionState)(5));
            this.dtgStatusBar1.CustomSequenceRegiser = false;
            this.dtgStatusBar1.DataSetSource = ((DRAVEVIO.DTM500.Library.DataSource)(0));
            this.dtgStatusBar1.DeviceDiagnosisStatus = ((DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus)(0));
            this.dtgStatusBar1.DirectMode = false;
            this.dtgStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dtgStatusBar1.InstanceDataSet = ((DRAVEVIO.DTM500.Library.InstanceDataSet)(3));
            this.dtgStatusBar1.IsCommunicationSet = false;
            this.dtgStatusBar1.Location = new System.Drawing.Point(0, 600);
            this.dtgStatusBar1.Margin = new System.Windows.Forms.Padding(0);
            this.dtgStatusBar1.Name = "dtgStatusBar1";
            this.dtgStatusBar1.ProgressBarMaximum = 100;
            this.dtgStatusBar1.ProgressBarMinimum = 0;
            this.dtgStatusBar1.ProgressBarValue = 0;
            this.dtgStatusBar1.SequenceObjects = new string[0];
            this.dtgStatusBar1.Size = new System.Drawing.Size(758, 44);
            this.dtgStatusBar1.TabIndex = 0;
            this.dtgStatusBar1.UserRole = "";
            // 
            // Calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgStatusBar1);
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Name = "Calibration";
            this.Size = new System.Drawing.Size(758, 644);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.grpbxSensor2.ResumeLayout(false);
            this.grpbxSensor2.PerformLayout();
            this.grpbxSensor1.ResumeLayout(false);
            this.grpbxSensor1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
