// Stand-in for the framework's header bar (DTGHeaderBar), written from its callers: a menu strip
// (File, View, Help) and a tool strip (navigation, identification, print and help buttons) over
// an identification area. Clicking a menu item raises its Click; clicking a tool button raises the
// bar's event for it. The properties that only set the look of buttons the callers never touch
// are plain values.
using System;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGHeaderBar : UserControl
    {
        readonly ToolStrip _toolStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        readonly Panel _identification = new Panel { Dock = DockStyle.Top, Height = 40 };
        readonly ToolStripButton _navigationButton = new ToolStripButton("Navigation") { CheckOnClick = true };
        readonly ToolStripButton _identificationButton = new ToolStripButton("Identification") { CheckOnClick = true };

        public DTGHeaderBar()
        {
            HeaderBarMenuStrip = new MenuStrip { Dock = DockStyle.Top };
            NewToolStripMenuItem = new ToolStripMenuItem("New");
            ImpFileToolStripMenuItem = new ToolStripMenuItem("Import");
            ExpFileToolStripMenuItem = new ToolStripMenuItem("Export");
            LoadFromDatabaseToolStripMenuItem = new ToolStripMenuItem("Load from database");
            SaveToDatabaseToolStripMenuItem = new ToolStripMenuItem("Save to database");
            PrintToolStripMenuItem = new ToolStripMenuItem("Print");
            CloseToolStripMenuItem = new ToolStripMenuItem("Close");
            UsToolStripMenuItem = new ToolStripMenuItem("User settings");
            UsCrtnStngAllToolStripMenuItem = new ToolStripMenuItem("Save current settings");
            UsDftStngToolStripMenuItem = new ToolStripMenuItem("Default settings");
            ViewSettingToolStripMenuItem = new ToolStripMenuItem("View settings");
            ToolBarToolStripMenuItem = new ToolStripMenuItem("Toolbar") { CheckOnClick = true, Checked = true };
            IdentficationToolStripMenuItem = new ToolStripMenuItem("Identification") { CheckOnClick = true };
            NavigationToolStripMenuItem = new ToolStripMenuItem("Navigation") { CheckOnClick = true };
            HelpDTMToolStripMenuItem = new ToolStripMenuItem("Help");
            AboutToolStripMenuItem = new ToolStripMenuItem("About");
            UsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { UsCrtnStngAllToolStripMenuItem, UsDftStngToolStripMenuItem });
            HeaderBarMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                Menu("File", NewToolStripMenuItem, ImpFileToolStripMenuItem, ExpFileToolStripMenuItem, LoadFromDatabaseToolStripMenuItem,
                    SaveToDatabaseToolStripMenuItem, UsToolStripMenuItem, ViewSettingToolStripMenuItem, PrintToolStripMenuItem, CloseToolStripMenuItem),
                Menu("View", ToolBarToolStripMenuItem, IdentficationToolStripMenuItem, NavigationToolStripMenuItem),
                Menu("?", HelpDTMToolStripMenuItem, AboutToolStripMenuItem)
            });

            HeaderBarToolStripPrintButton = new ToolStripButton("Print");
            HeaderBarToolStripSeparator4 = new ToolStripSeparator();
            HeaderBarToolStripHelpButton = new ToolStripButton("Help");
            _toolStrip.Items.AddRange(new ToolStripItem[]
            {
                _navigationButton, _identificationButton, HeaderBarToolStripPrintButton, HeaderBarToolStripSeparator4, HeaderBarToolStripHelpButton
            });
            _navigationButton.Click += (sender, e) => Raise(HideNavClick);
            _identificationButton.Click += (sender, e) => Raise(HideIdentificationClick);
            HeaderBarToolStripPrintButton.Click += (sender, e) => Raise(PrintButtonClick);
            HeaderBarToolStripHelpButton.Click += (sender, e) => Raise(HelpButtonClick);

            Controls.Add(_identification);
            Controls.Add(_toolStrip);
            Controls.Add(HeaderBarMenuStrip);
        }

        static ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
        {
            var menu = new ToolStripMenuItem(text);
            menu.DropDownItems.AddRange(items);
            return menu;
        }

        void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>Shows or hides the menu strip, the tool strip and the identification area.</summary>
        void ShowParts(bool menu, bool tool, bool identification)
        {
            HeaderBarMenuStrip.Visible = menu;
            _toolStrip.Visible = tool;
            _identification.Visible = identification;
        }

        public event EventHandler HelpButtonClick;
        public event EventHandler PrintButtonClick;
        public event EventHandler HideNavClick;
        public event EventHandler HideIdentificationClick;

        public MenuStrip HeaderBarMenuStrip { get; private set; }
        public ToolStripMenuItem NewToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ImpFileToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ExpFileToolStripMenuItem { get; private set; }
        public ToolStripMenuItem LoadFromDatabaseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SaveToDatabaseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem PrintToolStripMenuItem { get; private set; }
        public ToolStripMenuItem CloseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsCrtnStngAllToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsDftStngToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ViewSettingToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ToolBarToolStripMenuItem { get; private set; }
        public ToolStripMenuItem IdentficationToolStripMenuItem { get; private set; }
        public ToolStripMenuItem NavigationToolStripMenuItem { get; private set; }
        public ToolStripMenuItem HelpDTMToolStripMenuItem { get; private set; }
        public ToolStripMenuItem AboutToolStripMenuItem { get; private set; }
        public ToolStripButton HeaderBarToolStripHelpButton { get; private set; }
        public ToolStripButton HeaderBarToolStripPrintButton { get; private set; }
        public ToolStripSeparator HeaderBarToolStripSeparator4 { get; private set; }

        public bool CheckNavigationButton
        {
            get { return _navigationButton.Checked; }
            set { _navigationButton.Checked = value; }
        }

        public bool CheckIdentificationButton
        {
            get { return _identificationButton.Checked; }
            set { _identificationButton.Checked = value; }
        }

        public bool EnableNavigationButton
        {
            get { return _navigationButton.Enabled; }
            set { _navigationButton.Enabled = value; }
        }

        public bool EnableIdentificationButton
        {
            get { return _identificationButton.Enabled; }
            set { _identificationButton.Enabled = value; }
        }

        public string ToolTipHideNavigation
        {
            get { return _navigationButton.ToolTipText; }
            set { _navigationButton.ToolTipText = value; }
        }

        public string ToolTipHideIdentification
        {
            get { return _identificationButton.ToolTipText; }
            set { _identificationButton.ToolTipText = value; }
        }

        public string ToolTipHelpButton
        {
            get { return HeaderBarToolStripHelpButton.ToolTipText; }
            set { HeaderBarToolStripHelpButton.ToolTipText = value; }
        }

        public string ToolTipPrintButton
        {
            get { return HeaderBarToolStripPrintButton.ToolTipText; }
            set { HeaderBarToolStripPrintButton.ToolTipText = value; }
        }

        bool _showMenuAndIdent, _showMenuAndTool, _showOnlyMenuBar, _showOnlyToolBar;

        /// <summary>True: menu and identification; false: menu, tool strip and identification.</summary>
        public bool ShowMenuAndIdent
        {
            get { return _showMenuAndIdent; }
            set
            {
                _showMenuAndIdent = value;
                ShowParts(true, !value, true);
            }
        }

        public bool ShowMenuAndTool
        {
            get { return _showMenuAndTool; }
            set
            {
                _showMenuAndTool = value;
                if (value)
                    ShowParts(true, true, false);
            }
        }

        public bool ShowOnlyMenuBar
        {
            get { return _showOnlyMenuBar; }
            set
            {
                _showOnlyMenuBar = value;
                if (value)
                    ShowParts(true, false, false);
            }
        }

        public bool ShowOnlyToolBar
        {
            get { return _showOnlyToolBar; }
            set
            {
                _showOnlyToolBar = value;
                if (value)
                    ShowParts(false, true, false);
            }
        }

        // The look of the buttons and fields the callers never use.
        public bool CheckDataBase { get; set; }
        public bool CheckDevice { get; set; }
        public bool CheckFromDevice { get; set; }
        public bool CheckToDevice { get; set; }
        public bool EnableButtonAdjustSetValue { get; set; }
        public bool EnableButtonCalibration { get; set; }
        public bool EnableButtonDataBase { get; set; }
        public bool EnableButtonDevice { get; set; }
        public bool EnableButtonDevReset { get; set; }
        public bool EnableButtonDiagnosis { get; set; }
        public bool EnableButtonLoadFromDatabase { get; set; }
        public bool EnableButtonNew { get; set; }
        public bool EnableButtonObserve { get; set; }
        public bool EnableButtonOptions { get; set; }
        public bool EnableButtonSaveToDatabase { get; set; }
        public bool EnableButtonSimulation { get; set; }
        public bool EnableButtonTrend { get; set; }
        public bool EnableEditMenus { get; set; }
        public bool EnableFromDeviceButton { get; set; }
        public bool EnableSepratorFirst { get; set; }
        public bool EnableSepratorSecond { get; set; }
        public bool EnableToDeviceButton { get; set; }
        public string ToolTipFromDevice { get; set; }
        public string ToolTipLoadFromDatabase { get; set; }
        public string ToolTipNew { get; set; }
        public string ToolTipSaveToDatabase { get; set; }
        public string ToolTipTextAdjustSetVal { get; set; }
        public string ToolTipTextCalibration { get; set; }
        public string ToolTipTextDataBase { get; set; }
        public string ToolTipTextDesc { get; set; }
        public string ToolTipTextDescValue { get; set; }
        public string ToolTipTextDevice { get; set; }
        public string ToolTipTextDeviceDataSet { get; set; }
        public string ToolTipTextDeviceReset { get; set; }
        public string ToolTipTextDeviceValue { get; set; }
        public string ToolTipTextDiagnosis { get; set; }
        public string ToolTipTextObserve { get; set; }
        public string ToolTipTextOptionButton { get; set; }
        public string ToolTipTextSimulation { get; set; }
        public string ToolTipTextTag { get; set; }
        public string ToolTipTextTagValue { get; set; }
        public string ToolTipTextTrend { get; set; }
        public string ToolTipToDevice { get; set; }
        public bool VisibleButtonAdjustSetValue { get; set; }
        public bool VisibleButtonCalibration { get; set; }
        public bool VisibleButtonDataBase { get; set; }
        public bool VisibleButtonDevice { get; set; }
        public bool VisibleButtonDevReset { get; set; }
        public bool VisibleButtonDiagnosis { get; set; }
        public bool VisibleButtonFromDevice { get; set; }
        public bool VisibleButtonLoadFromDatabase { get; set; }
        public bool VisibleButtonNew { get; set; }
        public bool VisibleButtonObserve { get; set; }
        public bool VisibleButtonOptions { get; set; }
        public bool VisibleButtonSaveToDatabase { get; set; }
        public bool VisibleButtonSimulation { get; set; }
        public bool VisibleButtonToDevice { get; set; }
        public bool VisibleButtonTrend { get; set; }
        public bool VisibleSepratorFirst { get; set; }
        public bool VisibleSepratorSecond { get; set; }
    }
}
