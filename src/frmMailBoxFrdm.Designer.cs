namespace MeldaRio
{
    partial class frmMailBoxFrdm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.HelpTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.serialParseBackground = new System.ComponentModel.BackgroundWorker();
            this.streamBgw = new System.ComponentModel.BackgroundWorker();
            this.logBgw = new System.ComponentModel.BackgroundWorker();
            this.openCmdFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveCmdFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogCmd = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogStrm = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSavedSpecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableTooltipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.longToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetFolderReferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.portTab = new System.Windows.Forms.TabPage();
            this.cmdIntTab = new System.Windows.Forms.TabPage();
            this.graphTab = new System.Windows.Forms.TabPage();
            this.regLevelTab = new System.Windows.Forms.TabPage();
            this.reProgTab = new System.Windows.Forms.TabPage();
            this.loggingTab = new System.Windows.Forms.TabPage();
            this.quickStartRichTextBox = new System.Windows.Forms.RichTextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comPortComboBox = new System.Windows.Forms.ComboBox();
            this.comRefreshButton = new System.Windows.Forms.Button();
            this.startISFSearchButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.baudRateComboBox = new System.Windows.Forms.ComboBox();
            this.btnOpenComm = new System.Windows.Forms.Button();
            this.btnCloseComm = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lblISFVer = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBytes2Write = new System.Windows.Forms.ComboBox();
            this.btnMBWrite = new System.Windows.Forms.Button();
            this.batchFile = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.autoIncreCheck = new System.Windows.Forms.CheckBox();
            this.clearCmdListBoxButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel35 = new System.Windows.Forms.TableLayoutPanel();
            this.graphingToggleCI = new System.Windows.Forms.CheckBox();
            this.showOnlyDataBox = new System.Windows.Forms.CheckBox();
            this.streamWindowToggleCheck = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.rtbCmd = new System.Windows.Forms.RichTextBox();
            this.rtbStream = new System.Windows.Forms.RichTextBox();
            this.graphTabLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel29 = new System.Windows.Forms.TableLayoutPanel();
            this.toggleSettingButton = new System.Windows.Forms.Button();
            this.graphingToggleGraph = new System.Windows.Forms.CheckBox();
            this.byteIndicatorLayout = new System.Windows.Forms.TableLayoutPanel();
            this.leftColumnLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.graphLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.plotSettingsGroup = new System.Windows.Forms.GroupBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel31 = new System.Windows.Forms.TableLayoutPanel();
            this.graphsBox = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.addGraphButton = new System.Windows.Forms.Button();
            this.removeGraphButton = new System.Windows.Forms.Button();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel28 = new System.Windows.Forms.TableLayoutPanel();
            this.graphStreamsListBox = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.addStreamButton = new System.Windows.Forms.Button();
            this.removeStreamButton = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel27 = new System.Windows.Forms.TableLayoutPanel();
            this.graphPlotsListBox = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel30 = new System.Windows.Forms.TableLayoutPanel();
            this.addPlotButton = new System.Windows.Forms.Button();
            this.removePlotButton = new System.Windows.Forms.Button();
            this.clearGraphsButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.graphNameBox = new System.Windows.Forms.TextBox();
            this.yAutoLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.yAutoSizeDrop = new System.Windows.Forms.ComboBox();
            this.yAxisLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.yMinUpDown = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.yMaxUpDown = new System.Windows.Forms.NumericUpDown();
            this.graphApplySettings = new System.Windows.Forms.Button();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.copyToDrop = new System.Windows.Forms.ComboBox();
            this.copyGraphButton = new System.Windows.Forms.Button();
            this.plotControlLayoutsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.plotNameLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.plotNameBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.byteStringBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label16 = new System.Windows.Forms.Label();
            this.dataBitsUpDown = new System.Windows.Forms.NumericUpDown();
            this.colorLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lineColorBox = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.justComboBox = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.unitComboBox = new System.Windows.Forms.ComboBox();
            this.cmdEngSubsettingLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.engSettingsGroup = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.label27 = new System.Windows.Forms.Label();
            this.integerBitsUpDown = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.label26 = new System.Windows.Forms.Label();
            this.signBitCheck = new System.Windows.Forms.CheckBox();
            this.chooseStreamGroupBox = new System.Windows.Forms.GroupBox();
            this.cmdIntStreamLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.streamIDLabel = new System.Windows.Forms.Label();
            this.streamSelectBox = new System.Windows.Forms.ComboBox();
            this.plotApplyButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel25 = new System.Windows.Forms.TableLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.rliTextBox = new System.Windows.Forms.RichTextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.currentRLIAddressTextBox = new System.Windows.Forms.TextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel26 = new System.Windows.Forms.TableLayoutPanel();
            this.newRLIAddressTextBox = new System.Windows.Forms.TextBox();
            this.chooseRLIAddressButton = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.currentPartBox = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.slaveAddrBox = new System.Windows.Forms.ComboBox();
            this.chooseRLISlaveButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.readRLIButton = new System.Windows.Forms.Button();
            this.recHexviewCheck = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label23 = new System.Windows.Forms.Label();
            this.readNumBytesUpDown = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label22 = new System.Windows.Forms.Label();
            this.readStartAddUpDown = new System.Windows.Forms.NumericUpDown();
            this.writeRLIButton = new System.Windows.Forms.Button();
            this.writeRLIBytesBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.writeHexviewCheck = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.writeNumBytesUpDown = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.writeStartAddUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.foundFrdmListBox = new System.Windows.Forms.ListBox();
            this.refreshFrdmListButton = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.label28 = new System.Windows.Forms.Label();
            this.otherFrdmSelectedTextBox = new System.Windows.Forms.TextBox();
            this.chooseOtherFrdmButton = new System.Windows.Forms.Button();
            this.clearOtherFrdmButton = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.firmwareListBox = new System.Windows.Forms.ListBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            this.label29 = new System.Windows.Forms.Label();
            this.otherFirmSelectedTextBox = new System.Windows.Forms.TextBox();
            this.chooseOtherFirmButton = new System.Windows.Forms.Button();
            this.clearOtherFirmButton = new System.Windows.Forms.Button();
            this.programFrdmButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel33 = new System.Windows.Forms.TableLayoutPanel();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.coreInfoTextBox = new System.Windows.Forms.TextBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.appsListBox = new System.Windows.Forms.ListBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.appInfoTextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel32 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel34 = new System.Windows.Forms.TableLayoutPanel();
            this.label31 = new System.Windows.Forms.Label();
            this.loggingFolderNameBox = new System.Windows.Forms.TextBox();
            this.changeLoggingFolderButton = new System.Windows.Forms.Button();
            this.logAllButton = new System.Windows.Forms.Button();
            this.stopLogAllButton = new System.Windows.Forms.Button();
            this.loggingTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label30 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.menuStrip2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.portTab.SuspendLayout();
            this.cmdIntTab.SuspendLayout();
            this.graphTab.SuspendLayout();
            this.regLevelTab.SuspendLayout();
            this.reProgTab.SuspendLayout();
            this.loggingTab.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel35.SuspendLayout();
            this.graphTabLayoutPanel.SuspendLayout();
            this.tableLayoutPanel29.SuspendLayout();
            this.byteIndicatorLayout.SuspendLayout();
            this.leftColumnLayoutPanel.SuspendLayout();
            this.graphLayoutPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.plotSettingsGroup.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tableLayoutPanel31.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tableLayoutPanel28.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tableLayoutPanel27.SuspendLayout();
            this.tableLayoutPanel30.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.yAutoLayoutPanel.SuspendLayout();
            this.yAxisLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yMinUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yMaxUpDown)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.plotControlLayoutsLayout.SuspendLayout();
            this.plotNameLayoutPanel.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBitsUpDown)).BeginInit();
            this.colorLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineColorBox)).BeginInit();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.cmdEngSubsettingLayoutPanel.SuspendLayout();
            this.engSettingsGroup.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerBitsUpDown)).BeginInit();
            this.tableLayoutPanel19.SuspendLayout();
            this.chooseStreamGroupBox.SuspendLayout();
            this.cmdIntStreamLayoutPanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel25.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tableLayoutPanel26.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.readNumBytesUpDown)).BeginInit();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.readStartAddUpDown)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.writeNumBytesUpDown)).BeginInit();
            this.tableLayoutPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.writeStartAddUpDown)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tableLayoutPanel24.SuspendLayout();
            this.tableLayoutPanel33.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.tableLayoutPanel32.SuspendLayout();
            this.tableLayoutPanel34.SuspendLayout();
            this.loggingTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            // 
            // HelpTooltip
            // 
            this.HelpTooltip.AutoPopDelay = 32000;
            this.HelpTooltip.InitialDelay = 500;
            this.HelpTooltip.ReshowDelay = 100;
            // 
            // serialParseBackground
            // 
            this.serialParseBackground.WorkerSupportsCancellation = true;
            this.serialParseBackground.DoWork += new System.ComponentModel.DoWorkEventHandler(this.serialParseBackground_DoWork);
            // 
            // streamBgw
            // 
            this.streamBgw.WorkerSupportsCancellation = true;
            this.streamBgw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.streamBgw_DoWork);
            // 
            // logBgw
            // 
            this.logBgw.WorkerSupportsCancellation = true;
            this.logBgw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.logBgw_DoWork);
            // 
            // openCmdFileDialog
            // 
            this.openCmdFileDialog.Filter = "Command list files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // saveCmdFileDialog
            // 
            this.saveCmdFileDialog.Filter = "Command list files (*.txt)|*.txt";
            // 
            // saveFileDialogCmd
            // 
            this.saveFileDialogCmd.Filter = "CSV files (*.csv)|*.csv";
            // 
            // saveFileDialogStrm
            // 
            this.saveFileDialogStrm.Filter = "CSV files (*.csv)|*.csv";
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip2.Name = "menuStrip2";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Visible = false;
            this.menuStrip1.Name = "menuStrip1";
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.FileMenu.Text = "&File";
            this.FileMenu.Name = "FileMenu";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem1,
            this.loadSavedSpecToolStripMenuItem});
            this.saveToolStripMenuItem.Text = "Graph Specification";
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Text = "Save Current Specification...";
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem1_Click);
            // 
            // loadSavedSpecToolStripMenuItem
            // 
            this.loadSavedSpecToolStripMenuItem.Text = "Load Saved Specification...";
            this.loadSavedSpecToolStripMenuItem.Name = "loadSavedSpecToolStripMenuItem";
            this.loadSavedSpecToolStripMenuItem.Click += new System.EventHandler(this.loadSavedSpecToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.disableTooltipsToolStripMenuItem,
            this.resetFolderReferencesToolStripMenuItem});
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            // 
            // disableTooltipsToolStripMenuItem
            // 
            this.disableTooltipsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.longToolStripMenuItem,
            this.shortToolStripMenuItem,
            this.disabledToolStripMenuItem});
            this.disableTooltipsToolStripMenuItem.Text = "Tooltip Duration";
            this.disableTooltipsToolStripMenuItem.Name = "disableTooltipsToolStripMenuItem";
            // 
            // longToolStripMenuItem
            // 
            this.longToolStripMenuItem.Text = "Long";
            this.longToolStripMenuItem.Name = "longToolStripMenuItem";
            this.longToolStripMenuItem.Click += new System.EventHandler(this.longToolStripMenuItem_Click);
            // 
            // shortToolStripMenuItem
            // 
            this.shortToolStripMenuItem.Text = "Short";
            this.shortToolStripMenuItem.Name = "shortToolStripMenuItem";
            this.shortToolStripMenuItem.Click += new System.EventHandler(this.shortToolStripMenuItem_Click);
            // 
            // disabledToolStripMenuItem
            // 
            this.disabledToolStripMenuItem.Text = "Off";
            this.disabledToolStripMenuItem.Name = "disabledToolStripMenuItem";
            this.disabledToolStripMenuItem.Click += new System.EventHandler(this.disabledToolStripMenuItem_Click);
            // 
            // resetFolderReferencesToolStripMenuItem
            // 
            this.resetFolderReferencesToolStripMenuItem.Text = "Reset Folder References";
            this.resetFolderReferencesToolStripMenuItem.Name = "resetFolderReferencesToolStripMenuItem";
            this.resetFolderReferencesToolStripMenuItem.Click += new System.EventHandler(this.resetFolderReferencesToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.portTab);
            this.tabControl1.Controls.Add(this.cmdIntTab);
            this.tabControl1.Controls.Add(this.graphTab);
            this.tabControl1.Controls.Add(this.regLevelTab);
            this.tabControl1.Controls.Add(this.reProgTab);
            this.tabControl1.Controls.Add(this.loggingTab);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // portTab
            // 
            this.portTab.Controls.Add(this.quickStartRichTextBox);
            this.portTab.Controls.Add(this.groupBox8);
            this.portTab.Text = "Port";
            this.portTab.UseVisualStyleBackColor = true;
            this.portTab.Name = "portTab";
            // 
            // cmdIntTab
            // 
            this.cmdIntTab.Controls.Add(this.groupBox6);
            this.cmdIntTab.Controls.Add(this.groupBox1);
            this.cmdIntTab.Text = "Command Interpreter";
            this.cmdIntTab.UseVisualStyleBackColor = true;
            this.cmdIntTab.Enabled = false;
            this.cmdIntTab.Name = "cmdIntTab";
            // 
            // graphTab
            // 
            this.graphTab.Controls.Add(this.graphTabLayoutPanel);
            this.graphTab.Text = "Graphs";
            this.graphTab.UseVisualStyleBackColor = true;
            this.graphTab.Name = "graphTab";
            // 
            // regLevelTab
            // 
            this.regLevelTab.Controls.Add(this.tableLayoutPanel2);
            this.regLevelTab.Text = "Register Level Interface";
            this.regLevelTab.UseVisualStyleBackColor = true;
            this.regLevelTab.Name = "regLevelTab";
            // 
            // reProgTab
            // 
            this.reProgTab.Controls.Add(this.groupBox7);
            this.reProgTab.Text = "Reprogramming";
            this.reProgTab.UseVisualStyleBackColor = true;
            this.reProgTab.Name = "reProgTab";
            // 
            // loggingTab
            // 
            this.loggingTab.Controls.Add(this.tableLayoutPanel32);
            this.loggingTab.Text = "Logging";
            this.loggingTab.UseVisualStyleBackColor = true;
            this.loggingTab.Name = "loggingTab";
            // 
            // quickStartRichTextBox
            // 
            this.quickStartRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quickStartRichTextBox.ReadOnly = true;
            this.quickStartRichTextBox.Name = "quickStartRichTextBox";
            this.quickStartRichTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.quickStartRichTextBox_LinkClicked);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label7);
            this.groupBox8.Controls.Add(this.comPortComboBox);
            this.groupBox8.Controls.Add(this.comRefreshButton);
            this.groupBox8.Controls.Add(this.startISFSearchButton);
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.baudRateComboBox);
            this.groupBox8.Controls.Add(this.btnOpenComm);
            this.groupBox8.Controls.Add(this.btnCloseComm);
            this.groupBox8.Controls.Add(this.label6);
            this.groupBox8.Controls.Add(this.lblISFVer);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox8.Height = 120;
            this.groupBox8.Text = "Connection";
            this.groupBox8.Name = "groupBox8";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 26);
            this.label7.Text = "COM Port:";
            this.label7.Name = "label7";
            // 
            // comPortComboBox
            // 
            this.comPortComboBox.Location = new System.Drawing.Point(110, 22);
            this.comPortComboBox.Size = new System.Drawing.Size(120, 21);
            this.comPortComboBox.Name = "comPortComboBox";
            this.HelpTooltip.SetToolTip(this.comPortComboBox, "The serial port of the board; Refresh Ports lists them again");
            // 
            // comRefreshButton
            // 
            this.comRefreshButton.Location = new System.Drawing.Point(240, 20);
            this.comRefreshButton.Size = new System.Drawing.Size(120, 26);
            this.comRefreshButton.Text = "Refresh Ports";
            this.comRefreshButton.Name = "comRefreshButton";
            this.HelpTooltip.SetToolTip(this.comRefreshButton, "List the serial ports of this computer again");
            this.comRefreshButton.Click += new System.EventHandler(this.comRefreshButton_Click);
            // 
            // startISFSearchButton
            // 
            this.startISFSearchButton.Location = new System.Drawing.Point(370, 20);
            this.startISFSearchButton.Size = new System.Drawing.Size(140, 26);
            this.startISFSearchButton.Text = "Search for Device";
            this.startISFSearchButton.Name = "startISFSearchButton";
            this.HelpTooltip.SetToolTip(this.startISFSearchButton, "Try every serial port until a board answers");
            this.startISFSearchButton.Click += new System.EventHandler(this.startISFSearchButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 59);
            this.label3.Text = "Baud Rate:";
            this.label3.Name = "label3";
            // 
            // baudRateComboBox
            // 
            this.baudRateComboBox.Location = new System.Drawing.Point(110, 55);
            this.baudRateComboBox.Size = new System.Drawing.Size(120, 21);
            this.baudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRateComboBox.Items.AddRange(new object[] {
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.baudRateComboBox.Name = "baudRateComboBox";
            this.HelpTooltip.SetToolTip(this.baudRateComboBox, "The baud rate of the serial line; the board's firmware sets it (115200 by default)");
            this.baudRateComboBox.SelectedIndexChanged += new System.EventHandler(this.baudRateComboBox_SelectedIndexChanged);
            // 
            // btnOpenComm
            // 
            this.btnOpenComm.Location = new System.Drawing.Point(240, 53);
            this.btnOpenComm.Size = new System.Drawing.Size(120, 26);
            this.btnOpenComm.Text = "Connect";
            this.btnOpenComm.Name = "btnOpenComm";
            this.HelpTooltip.SetToolTip(this.btnOpenComm, "Connect to the board on the chosen port");
            this.btnOpenComm.Click += new System.EventHandler(this.btnOpenComm_Click);
            // 
            // btnCloseComm
            // 
            this.btnCloseComm.Location = new System.Drawing.Point(370, 53);
            this.btnCloseComm.Size = new System.Drawing.Size(140, 26);
            this.btnCloseComm.Text = "Close";
            this.btnCloseComm.Enabled = false;
            this.btnCloseComm.Name = "btnCloseComm";
            this.HelpTooltip.SetToolTip(this.btnCloseComm, "Close the connection to the board");
            this.btnCloseComm.Click += new System.EventHandler(this.btnCloseComm_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 92);
            this.label6.Text = "Firmware Version:";
            this.label6.Name = "label6";
            // 
            // lblISFVer
            // 
            this.lblISFVer.AutoSize = true;
            this.lblISFVer.Location = new System.Drawing.Point(130, 92);
            this.lblISFVer.Name = "lblISFVer";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tableLayoutPanel1);
            this.groupBox6.Controls.Add(this.tableLayoutPanel35);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Text = "Device Output";
            this.groupBox6.Name = "groupBox6";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtBytes2Write);
            this.groupBox1.Controls.Add(this.btnMBWrite);
            this.groupBox1.Controls.Add(this.batchFile);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.autoIncreCheck);
            this.groupBox1.Controls.Add(this.clearCmdListBoxButton);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Height = 85;
            this.groupBox1.Text = "Command Interpreter Input";
            this.groupBox1.Name = "groupBox1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 25);
            this.label4.Text = "Bytes to send (hex):";
            this.label4.Name = "label4";
            // 
            // txtBytes2Write
            // 
            this.txtBytes2Write.Location = new System.Drawing.Point(140, 21);
            this.txtBytes2Write.Size = new System.Drawing.Size(520, 21);
            this.txtBytes2Write.Name = "txtBytes2Write";
            this.HelpTooltip.SetToolTip(this.txtBytes2Write, "Hex bytes separated by spaces or commas: protocol, app, command, offset, count, data. Text after // is a comment");
            // 
            // btnMBWrite
            // 
            this.btnMBWrite.Location = new System.Drawing.Point(670, 19);
            this.btnMBWrite.Size = new System.Drawing.Size(90, 26);
            this.btnMBWrite.Text = "Send";
            this.btnMBWrite.Name = "btnMBWrite";
            this.HelpTooltip.SetToolTip(this.btnMBWrite, "Frame the bytes and send them to the board");
            this.btnMBWrite.Click += new System.EventHandler(this.ISF_DataWrite);
            // 
            // batchFile
            // 
            this.batchFile.Location = new System.Drawing.Point(770, 19);
            this.batchFile.Size = new System.Drawing.Size(150, 26);
            this.batchFile.Text = "Load Command List";
            this.batchFile.Name = "batchFile";
            this.HelpTooltip.SetToolTip(this.batchFile, "Load a command list file, one command a line");
            this.batchFile.Click += new System.EventHandler(this.btnCLOF_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(140, 55);
            this.label10.Text = "One command a line; // starts a comment";
            this.label10.Name = "label10";
            // 
            // autoIncreCheck
            // 
            this.autoIncreCheck.AutoSize = true;
            this.autoIncreCheck.Location = new System.Drawing.Point(670, 53);
            this.autoIncreCheck.Text = "Auto Increment";
            this.autoIncreCheck.Name = "autoIncreCheck";
            this.HelpTooltip.SetToolTip(this.autoIncreCheck, "After each send, select the next line of the command list");
            // 
            // clearCmdListBoxButton
            // 
            this.clearCmdListBoxButton.Location = new System.Drawing.Point(770, 50);
            this.clearCmdListBoxButton.Size = new System.Drawing.Size(150, 26);
            this.clearCmdListBoxButton.Text = "Clear List";
            this.clearCmdListBoxButton.Name = "clearCmdListBoxButton";
            this.HelpTooltip.SetToolTip(this.clearCmdListBoxButton, "Empty the command list");
            this.clearCmdListBoxButton.Click += new System.EventHandler(this.clearCmdListBoxButton_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.rtbCmd, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rtbStream, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel35
            // 
            this.tableLayoutPanel35.ColumnCount = 5;
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel35.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel35.Controls.Add(this.graphingToggleCI, 0, 0);
            this.tableLayoutPanel35.Controls.Add(this.showOnlyDataBox, 1, 0);
            this.tableLayoutPanel35.Controls.Add(this.streamWindowToggleCheck, 2, 0);
            this.tableLayoutPanel35.Controls.Add(this.label11, 3, 0);
            this.tableLayoutPanel35.Controls.Add(this.btnClear, 4, 0);
            this.tableLayoutPanel35.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel35.Height = 40;
            this.tableLayoutPanel35.Name = "tableLayoutPanel35";
            this.tableLayoutPanel35.RowCount = 1;
            this.tableLayoutPanel35.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // graphingToggleCI
            // 
            this.graphingToggleCI.AutoSize = true;
            this.graphingToggleCI.Checked = true;
            this.graphingToggleCI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.graphingToggleCI.Text = "Graphing";
            this.graphingToggleCI.Name = "graphingToggleCI";
            this.HelpTooltip.SetToolTip(this.graphingToggleCI, "Plot streamed data on the graphs");
            this.graphingToggleCI.CheckedChanged += new System.EventHandler(this.graphingToggle_CheckedChanged);
            // 
            // showOnlyDataBox
            // 
            this.showOnlyDataBox.AutoSize = true;
            this.showOnlyDataBox.Text = "Show only data";
            this.showOnlyDataBox.Name = "showOnlyDataBox";
            this.HelpTooltip.SetToolTip(this.showOnlyDataBox, "Hide frame markers and show escaped bytes as their values");
            // 
            // streamWindowToggleCheck
            // 
            this.streamWindowToggleCheck.AutoSize = true;
            this.streamWindowToggleCheck.Checked = true;
            this.streamWindowToggleCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.streamWindowToggleCheck.Text = "Stream window";
            this.streamWindowToggleCheck.Name = "streamWindowToggleCheck";
            this.HelpTooltip.SetToolTip(this.streamWindowToggleCheck, "Show streamed packets in the stream box");
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Text = "Replies and streamed packets from the board";
            this.label11.Name = "label11";
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Text = "Clear";
            this.btnClear.Name = "btnClear";
            this.HelpTooltip.SetToolTip(this.btnClear, "Clear the command and stream boxes");
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Text = "Command / Response";
            this.label5.Name = "label5";
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Text = "Streamed Data";
            this.label8.Name = "label8";
            // 
            // rtbCmd
            // 
            this.rtbCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCmd.ReadOnly = true;
            this.rtbCmd.Name = "rtbCmd";
            // 
            // rtbStream
            // 
            this.rtbStream.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbStream.ReadOnly = true;
            this.rtbStream.Name = "rtbStream";
            // 
            // graphTabLayoutPanel
            // 
            this.graphTabLayoutPanel.ColumnCount = 2;
            this.graphTabLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.graphTabLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.graphTabLayoutPanel.Controls.Add(this.tableLayoutPanel29, 0, 0);
            this.graphTabLayoutPanel.Controls.Add(this.leftColumnLayoutPanel, 0, 1);
            this.graphTabLayoutPanel.Controls.Add(this.graphLayoutPanel, 1, 1);
            this.graphTabLayoutPanel.Controls.Add(this.groupBox2, 0, 2);
            this.graphTabLayoutPanel.Controls.Add(this.plotSettingsGroup, 1, 2);
            this.graphTabLayoutPanel.SetColumnSpan(this.tableLayoutPanel29, 2);
            this.graphTabLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphTabLayoutPanel.Name = "graphTabLayoutPanel";
            this.graphTabLayoutPanel.RowCount = 3;
            this.graphTabLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.graphTabLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.graphTabLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            // 
            // tableLayoutPanel29
            // 
            this.tableLayoutPanel29.ColumnCount = 3;
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel29.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel29.Controls.Add(this.toggleSettingButton, 0, 0);
            this.tableLayoutPanel29.Controls.Add(this.graphingToggleGraph, 1, 0);
            this.tableLayoutPanel29.Controls.Add(this.byteIndicatorLayout, 2, 0);
            this.tableLayoutPanel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel29.Name = "tableLayoutPanel29";
            this.tableLayoutPanel29.RowCount = 1;
            this.tableLayoutPanel29.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // toggleSettingButton
            // 
            this.toggleSettingButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toggleSettingButton.Text = "Hide Settings";
            this.toggleSettingButton.Name = "toggleSettingButton";
            this.HelpTooltip.SetToolTip(this.toggleSettingButton, "Show or hide the graph, stream and plot settings");
            this.toggleSettingButton.Click += new System.EventHandler(this.toggleSettingsBox_Click);
            // 
            // graphingToggleGraph
            // 
            this.graphingToggleGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphingToggleGraph.Checked = true;
            this.graphingToggleGraph.CheckState = System.Windows.Forms.CheckState.Checked;
            this.graphingToggleGraph.Text = "Graphing";
            this.graphingToggleGraph.Name = "graphingToggleGraph";
            this.HelpTooltip.SetToolTip(this.graphingToggleGraph, "Plot streamed data on the graphs");
            this.graphingToggleGraph.CheckedChanged += new System.EventHandler(this.graphingToggle_CheckedChanged);
            // 
            // byteIndicatorLayout
            // 
            this.byteIndicatorLayout.ColumnCount = 0;
            this.byteIndicatorLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.byteIndicatorLayout.Name = "byteIndicatorLayout";
            this.byteIndicatorLayout.RowCount = 1;
            this.byteIndicatorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // leftColumnLayoutPanel
            // 
            this.leftColumnLayoutPanel.ColumnCount = 1;
            this.leftColumnLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftColumnLayoutPanel.Controls.Add(this.groupBox19, 0, 0);
            this.leftColumnLayoutPanel.Controls.Add(this.groupBox17, 0, 1);
            this.leftColumnLayoutPanel.Controls.Add(this.groupBox18, 0, 2);
            this.leftColumnLayoutPanel.Controls.Add(this.clearGraphsButton, 0, 3);
            this.leftColumnLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftColumnLayoutPanel.Name = "leftColumnLayoutPanel";
            this.leftColumnLayoutPanel.RowCount = 4;
            this.leftColumnLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.leftColumnLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.leftColumnLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.leftColumnLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // graphLayoutPanel
            // 
            this.graphLayoutPanel.ColumnCount = 1;
            this.graphLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.graphLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphLayoutPanel.Name = "graphLayoutPanel";
            this.graphLayoutPanel.RowCount = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel12);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Text = "Graph Settings";
            this.groupBox2.Name = "groupBox2";
            // 
            // plotSettingsGroup
            // 
            this.plotSettingsGroup.Controls.Add(this.plotControlLayoutsLayout);
            this.plotSettingsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotSettingsGroup.Text = "Stream / Plot Settings";
            this.plotSettingsGroup.Name = "plotSettingsGroup";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.tableLayoutPanel31);
            this.groupBox19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox19.Text = "Graphs";
            this.groupBox19.Name = "groupBox19";
            // 
            // tableLayoutPanel31
            // 
            this.tableLayoutPanel31.ColumnCount = 1;
            this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel31.Controls.Add(this.graphsBox, 0, 0);
            this.tableLayoutPanel31.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel31.Name = "tableLayoutPanel31";
            this.tableLayoutPanel31.RowCount = 2;
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // graphsBox
            // 
            this.graphsBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphsBox.IntegralHeight = false;
            this.graphsBox.DisplayMember = "name";
            this.graphsBox.Name = "graphsBox";
            this.HelpTooltip.SetToolTip(this.graphsBox, "Select a graph to edit its settings");
            this.graphsBox.SelectedIndexChanged += new System.EventHandler(this.graphsBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.addGraphButton, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.removeGraphButton, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // addGraphButton
            // 
            this.addGraphButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addGraphButton.Text = "Add";
            this.addGraphButton.Name = "addGraphButton";
            this.HelpTooltip.SetToolTip(this.addGraphButton, "Add a graph with one stream and one plot");
            this.addGraphButton.Click += new System.EventHandler(this.addGraphButton_Click);
            // 
            // removeGraphButton
            // 
            this.removeGraphButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.removeGraphButton.Text = "Remove";
            this.removeGraphButton.Name = "removeGraphButton";
            this.HelpTooltip.SetToolTip(this.removeGraphButton, "Remove the selected graph");
            this.removeGraphButton.Click += new System.EventHandler(this.removeGraphButton_Click);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.tableLayoutPanel28);
            this.groupBox17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox17.Text = "Streams";
            this.groupBox17.Name = "groupBox17";
            // 
            // tableLayoutPanel28
            // 
            this.tableLayoutPanel28.ColumnCount = 1;
            this.tableLayoutPanel28.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel28.Controls.Add(this.graphStreamsListBox, 0, 0);
            this.tableLayoutPanel28.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel28.Name = "tableLayoutPanel28";
            this.tableLayoutPanel28.RowCount = 2;
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel28.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // graphStreamsListBox
            // 
            this.graphStreamsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphStreamsListBox.IntegralHeight = false;
            this.graphStreamsListBox.DisplayMember = "name";
            this.graphStreamsListBox.Name = "graphStreamsListBox";
            this.HelpTooltip.SetToolTip(this.graphStreamsListBox, "Select a stream to edit its settings");
            this.graphStreamsListBox.SelectedIndexChanged += new System.EventHandler(this.streamListBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.addStreamButton, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.removeStreamButton, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // addStreamButton
            // 
            this.addStreamButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addStreamButton.Text = "Add";
            this.addStreamButton.Name = "addStreamButton";
            this.HelpTooltip.SetToolTip(this.addStreamButton, "Add a stream to the selected graph");
            this.addStreamButton.Click += new System.EventHandler(this.addStreamButton_Click);
            // 
            // removeStreamButton
            // 
            this.removeStreamButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.removeStreamButton.Text = "Remove";
            this.removeStreamButton.Name = "removeStreamButton";
            this.HelpTooltip.SetToolTip(this.removeStreamButton, "Remove the selected stream");
            this.removeStreamButton.Click += new System.EventHandler(this.removeStreamButton_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.tableLayoutPanel27);
            this.groupBox18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox18.Text = "Plots";
            this.groupBox18.Name = "groupBox18";
            // 
            // tableLayoutPanel27
            // 
            this.tableLayoutPanel27.ColumnCount = 1;
            this.tableLayoutPanel27.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel27.Controls.Add(this.graphPlotsListBox, 0, 0);
            this.tableLayoutPanel27.Controls.Add(this.tableLayoutPanel30, 0, 1);
            this.tableLayoutPanel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel27.Name = "tableLayoutPanel27";
            this.tableLayoutPanel27.RowCount = 2;
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel27.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // graphPlotsListBox
            // 
            this.graphPlotsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphPlotsListBox.IntegralHeight = false;
            this.graphPlotsListBox.DisplayMember = "name";
            this.graphPlotsListBox.Name = "graphPlotsListBox";
            this.HelpTooltip.SetToolTip(this.graphPlotsListBox, "Select a plot to edit its settings");
            this.graphPlotsListBox.SelectedIndexChanged += new System.EventHandler(this.graphPlotsBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel30
            // 
            this.tableLayoutPanel30.ColumnCount = 2;
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel30.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel30.Controls.Add(this.addPlotButton, 0, 0);
            this.tableLayoutPanel30.Controls.Add(this.removePlotButton, 1, 0);
            this.tableLayoutPanel30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel30.Name = "tableLayoutPanel30";
            this.tableLayoutPanel30.RowCount = 1;
            this.tableLayoutPanel30.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // addPlotButton
            // 
            this.addPlotButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addPlotButton.Text = "Add";
            this.addPlotButton.Name = "addPlotButton";
            this.HelpTooltip.SetToolTip(this.addPlotButton, "Add a plot to the selected graph");
            this.addPlotButton.Click += new System.EventHandler(this.addPlotButton_Click);
            // 
            // removePlotButton
            // 
            this.removePlotButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.removePlotButton.Text = "Remove";
            this.removePlotButton.Name = "removePlotButton";
            this.HelpTooltip.SetToolTip(this.removePlotButton, "Remove the selected plot");
            this.removePlotButton.Click += new System.EventHandler(this.removePlotButton_Click);
            // 
            // clearGraphsButton
            // 
            this.clearGraphsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearGraphsButton.Text = "Clear Graphs";
            this.clearGraphsButton.Name = "clearGraphsButton";
            this.HelpTooltip.SetToolTip(this.clearGraphsButton, "Clear the plotted data; settings can be changed once the graphs are cleared");
            this.clearGraphsButton.Click += new System.EventHandler(this.clearGraphsButton_Click);
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 1;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.yAutoLayoutPanel, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.yAxisLayoutPanel, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.graphApplySettings, 0, 3);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel7, 0, 4);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 5;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.graphNameBox, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Text = "Graph Name";
            this.label2.Name = "label2";
            // 
            // graphNameBox
            // 
            this.graphNameBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphNameBox.Name = "graphNameBox";
            this.HelpTooltip.SetToolTip(this.graphNameBox, "The graph's name; it must be unique");
            // 
            // yAutoLayoutPanel
            // 
            this.yAutoLayoutPanel.ColumnCount = 1;
            this.yAutoLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.yAutoLayoutPanel.Controls.Add(this.label18, 0, 0);
            this.yAutoLayoutPanel.Controls.Add(this.yAutoSizeDrop, 0, 1);
            this.yAutoLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yAutoLayoutPanel.Name = "yAutoLayoutPanel";
            this.yAutoLayoutPanel.RowCount = 2;
            this.yAutoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.yAutoLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label18
            // 
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label18.Text = "Y Axis Autoscale";
            this.label18.Name = "label18";
            // 
            // yAutoSizeDrop
            // 
            this.yAutoSizeDrop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yAutoSizeDrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.yAutoSizeDrop.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.yAutoSizeDrop.Name = "yAutoSizeDrop";
            this.HelpTooltip.SetToolTip(this.yAutoSizeDrop, "Enabled scales the y axis to the data; Disabled uses the minimum and maximum below");
            this.yAutoSizeDrop.SelectedIndexChanged += new System.EventHandler(this.yAutoSizeDrop_SelectedIndexChanged);
            // 
            // yAxisLayoutPanel
            // 
            this.yAxisLayoutPanel.ColumnCount = 3;
            this.yAxisLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.yAxisLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.yAxisLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.yAxisLayoutPanel.Controls.Add(this.yMinUpDown, 0, 0);
            this.yAxisLayoutPanel.Controls.Add(this.label17, 1, 0);
            this.yAxisLayoutPanel.Controls.Add(this.yMaxUpDown, 2, 0);
            this.yAxisLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yAxisLayoutPanel.Name = "yAxisLayoutPanel";
            this.yAxisLayoutPanel.RowCount = 1;
            this.yAxisLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // yMinUpDown
            // 
            this.yMinUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yMinUpDown.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.yMinUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.yMinUpDown.DecimalPlaces = 2;
            this.yMinUpDown.Name = "yMinUpDown";
            this.HelpTooltip.SetToolTip(this.yMinUpDown, "Lower bound of the y axis");
            // 
            // label17
            // 
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label17.Text = "to";
            this.label17.Name = "label17";
            // 
            // yMaxUpDown
            // 
            this.yMaxUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.yMaxUpDown.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.yMaxUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.yMaxUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.yMaxUpDown.DecimalPlaces = 2;
            this.yMaxUpDown.Name = "yMaxUpDown";
            this.HelpTooltip.SetToolTip(this.yMaxUpDown, "Upper bound of the y axis");
            // 
            // graphApplySettings
            // 
            this.graphApplySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphApplySettings.Text = "Apply Graph Settings";
            this.graphApplySettings.Name = "graphApplySettings";
            this.HelpTooltip.SetToolTip(this.graphApplySettings, "Apply the name and y axis settings to the selected graph");
            this.graphApplySettings.Click += new System.EventHandler(this.graphApplySettings_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.copyToDrop, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.copyGraphButton, 0, 2);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Text = "Copy selected stream or plot to";
            this.label9.Name = "label9";
            // 
            // copyToDrop
            // 
            this.copyToDrop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copyToDrop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.copyToDrop.DisplayMember = "name";
            this.copyToDrop.Name = "copyToDrop";
            this.HelpTooltip.SetToolTip(this.copyToDrop, "The graph that receives the copy");
            // 
            // copyGraphButton
            // 
            this.copyGraphButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copyGraphButton.Text = "Copy";
            this.copyGraphButton.Name = "copyGraphButton";
            this.HelpTooltip.SetToolTip(this.copyGraphButton, "Copy the selected stream or plot to the chosen graph");
            this.copyGraphButton.Click += new System.EventHandler(this.copyGraphButton_Click);
            // 
            // plotControlLayoutsLayout
            // 
            this.plotControlLayoutsLayout.ColumnCount = 4;
            this.plotControlLayoutsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.plotControlLayoutsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.plotControlLayoutsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.plotControlLayoutsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.plotControlLayoutsLayout.Controls.Add(this.plotNameLayoutPanel, 0, 0);
            this.plotControlLayoutsLayout.Controls.Add(this.tableLayoutPanel9, 1, 0);
            this.plotControlLayoutsLayout.Controls.Add(this.tableLayoutPanel13, 2, 0);
            this.plotControlLayoutsLayout.Controls.Add(this.colorLayoutPanel, 3, 0);
            this.plotControlLayoutsLayout.Controls.Add(this.tableLayoutPanel10, 0, 1);
            this.plotControlLayoutsLayout.Controls.Add(this.tableLayoutPanel11, 1, 1);
            this.plotControlLayoutsLayout.Controls.Add(this.cmdEngSubsettingLayoutPanel, 2, 1);
            this.plotControlLayoutsLayout.Controls.Add(this.plotApplyButton, 3, 3);
            this.plotControlLayoutsLayout.SetColumnSpan(this.cmdEngSubsettingLayoutPanel, 2);
            this.plotControlLayoutsLayout.SetRowSpan(this.cmdEngSubsettingLayoutPanel, 2);
            this.plotControlLayoutsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotControlLayoutsLayout.Name = "plotControlLayoutsLayout";
            this.plotControlLayoutsLayout.RowCount = 4;
            this.plotControlLayoutsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.plotControlLayoutsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.plotControlLayoutsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.plotControlLayoutsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // plotNameLayoutPanel
            // 
            this.plotNameLayoutPanel.ColumnCount = 1;
            this.plotNameLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.plotNameLayoutPanel.Controls.Add(this.label12, 0, 0);
            this.plotNameLayoutPanel.Controls.Add(this.plotNameBox, 0, 1);
            this.plotNameLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotNameLayoutPanel.Name = "plotNameLayoutPanel";
            this.plotNameLayoutPanel.RowCount = 2;
            this.plotNameLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.plotNameLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Text = "Name";
            this.label12.Name = "label12";
            // 
            // plotNameBox
            // 
            this.plotNameBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotNameBox.Name = "plotNameBox";
            this.HelpTooltip.SetToolTip(this.plotNameBox, "The stream's or plot's name; it must be unique");
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.byteStringBox, 0, 1);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label13
            // 
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Text = "Bytes";
            this.label13.Name = "label13";
            // 
            // byteStringBox
            // 
            this.byteStringBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.byteStringBox.Name = "byteStringBox";
            this.HelpTooltip.SetToolTip(this.byteStringBox, "Comma separated 1-based positions of the data bytes in the packet, e.g. 3, 4");
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.label16, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.dataBitsUpDown, 0, 1);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Text = "Data Bits";
            this.label16.Name = "label16";
            // 
            // dataBitsUpDown
            // 
            this.dataBitsUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataBitsUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dataBitsUpDown.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.dataBitsUpDown.Value = new decimal(new int[] { 16, 0, 0, 0 });
            this.dataBitsUpDown.Name = "dataBitsUpDown";
            this.HelpTooltip.SetToolTip(this.dataBitsUpDown, "How many bits of the bytes hold the value");
            // 
            // colorLayoutPanel
            // 
            this.colorLayoutPanel.ColumnCount = 1;
            this.colorLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.colorLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.colorLayoutPanel.Controls.Add(this.lineColorBox, 0, 1);
            this.colorLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorLayoutPanel.Name = "colorLayoutPanel";
            this.colorLayoutPanel.RowCount = 2;
            this.colorLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.colorLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Text = "Line Colour";
            this.label1.Name = "label1";
            // 
            // lineColorBox
            // 
            this.lineColorBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lineColorBox.Name = "lineColorBox";
            this.HelpTooltip.SetToolTip(this.lineColorBox, "Click to choose the plot's line colour");
            this.lineColorBox.Click += new System.EventHandler(this.lineColorBox_Click);
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.justComboBox, 0, 1);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 2;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label14
            // 
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Text = "Justification";
            this.label14.Name = "label14";
            // 
            // justComboBox
            // 
            this.justComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.justComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.justComboBox.Items.AddRange(new object[] {
            "Left",
            "Right"});
            this.justComboBox.Name = "justComboBox";
            this.HelpTooltip.SetToolTip(this.justComboBox, "Which side of the bytes the data bits are aligned to");
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.unitComboBox, 0, 1);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label15
            // 
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Text = "Units";
            this.label15.Name = "label15";
            // 
            // unitComboBox
            // 
            this.unitComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitComboBox.Items.AddRange(new object[] {
            "Counts",
            "Float",
            "Engineering Fixed"});
            this.unitComboBox.Name = "unitComboBox";
            this.HelpTooltip.SetToolTip(this.unitComboBox, "How the bits are read: counts, floating point or engineering fixed point");
            this.unitComboBox.SelectedIndexChanged += new System.EventHandler(this.unitComboBox_SelectedIndexChanged);
            // 
            // cmdEngSubsettingLayoutPanel
            // 
            this.cmdEngSubsettingLayoutPanel.ColumnCount = 2;
            this.cmdEngSubsettingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.cmdEngSubsettingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.cmdEngSubsettingLayoutPanel.Controls.Add(this.engSettingsGroup, 0, 0);
            this.cmdEngSubsettingLayoutPanel.Controls.Add(this.chooseStreamGroupBox, 1, 0);
            this.cmdEngSubsettingLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdEngSubsettingLayoutPanel.Name = "cmdEngSubsettingLayoutPanel";
            this.cmdEngSubsettingLayoutPanel.RowCount = 1;
            this.cmdEngSubsettingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // engSettingsGroup
            // 
            this.engSettingsGroup.Controls.Add(this.tableLayoutPanel17);
            this.engSettingsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.engSettingsGroup.Text = "Engineering Fixed";
            this.engSettingsGroup.Enabled = false;
            this.engSettingsGroup.Name = "engSettingsGroup";
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.ColumnCount = 1;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.Controls.Add(this.tableLayoutPanel20, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.tableLayoutPanel19, 0, 1);
            this.tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 2;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.ColumnCount = 1;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel20.Controls.Add(this.label27, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.integerBitsUpDown, 0, 1);
            this.tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.RowCount = 2;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label27
            // 
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label27.Text = "Integer Bits";
            this.label27.Name = "label27";
            // 
            // integerBitsUpDown
            // 
            this.integerBitsUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.integerBitsUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.integerBitsUpDown.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            this.integerBitsUpDown.Name = "integerBitsUpDown";
            this.HelpTooltip.SetToolTip(this.integerBitsUpDown, "How many of the data bits are the integer part");
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.ColumnCount = 1;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel19.Controls.Add(this.label26, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.signBitCheck, 0, 1);
            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 2;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label26
            // 
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label26.Text = "Sign";
            this.label26.Name = "label26";
            // 
            // signBitCheck
            // 
            this.signBitCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signBitCheck.Text = "Has sign bit";
            this.signBitCheck.Name = "signBitCheck";
            this.HelpTooltip.SetToolTip(this.signBitCheck, "The value's top bit is a sign bit");
            // 
            // chooseStreamGroupBox
            // 
            this.chooseStreamGroupBox.Controls.Add(this.cmdIntStreamLayoutPanel);
            this.chooseStreamGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chooseStreamGroupBox.Text = "Stream";
            this.chooseStreamGroupBox.Name = "chooseStreamGroupBox";
            // 
            // cmdIntStreamLayoutPanel
            // 
            this.cmdIntStreamLayoutPanel.ColumnCount = 1;
            this.cmdIntStreamLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cmdIntStreamLayoutPanel.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.cmdIntStreamLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdIntStreamLayoutPanel.Name = "cmdIntStreamLayoutPanel";
            this.cmdIntStreamLayoutPanel.RowCount = 2;
            this.cmdIntStreamLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.cmdIntStreamLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.streamIDLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.streamSelectBox, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // streamIDLabel
            // 
            this.streamIDLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.streamIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.streamIDLabel.Text = "Stream ID";
            this.streamIDLabel.Name = "streamIDLabel";
            // 
            // streamSelectBox
            // 
            this.streamSelectBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.streamSelectBox.Name = "streamSelectBox";
            this.HelpTooltip.SetToolTip(this.streamSelectBox, "A stream's ID in the board's stream packets, or the stream a plot reads from");
            // 
            // plotApplyButton
            // 
            this.plotApplyButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotApplyButton.Text = "Apply Plot Settings";
            this.plotApplyButton.Name = "plotApplyButton";
            this.HelpTooltip.SetToolTip(this.plotApplyButton, "Apply these settings to the selected stream or plot");
            this.plotApplyButton.Click += new System.EventHandler(this.plotApplyButton_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 360F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel25, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label24, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.rliTextBox, 1, 1);
            this.tableLayoutPanel2.SetRowSpan(this.tableLayoutPanel25, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel25
            // 
            this.tableLayoutPanel25.ColumnCount = 2;
            this.tableLayoutPanel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel25.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel25.Controls.Add(this.groupBox15, 0, 0);
            this.tableLayoutPanel25.Controls.Add(this.groupBox13, 1, 0);
            this.tableLayoutPanel25.Controls.Add(this.groupBox14, 0, 1);
            this.tableLayoutPanel25.Controls.Add(this.groupBox5, 1, 1);
            this.tableLayoutPanel25.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel25.Controls.Add(this.groupBox4, 0, 3);
            this.tableLayoutPanel25.SetColumnSpan(this.groupBox3, 2);
            this.tableLayoutPanel25.SetColumnSpan(this.groupBox4, 2);
            this.tableLayoutPanel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel25.Name = "tableLayoutPanel25";
            this.tableLayoutPanel25.RowCount = 4;
            this.tableLayoutPanel25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel25.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.Text = "Register Responses";
            this.label24.Name = "label24";
            // 
            // rliTextBox
            // 
            this.rliTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rliTextBox.ReadOnly = true;
            this.rliTextBox.Name = "rliTextBox";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.currentRLIAddressTextBox);
            this.groupBox15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox15.Text = "RLI App Address";
            this.groupBox15.Name = "groupBox15";
            // 
            // currentRLIAddressTextBox
            // 
            this.currentRLIAddressTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentRLIAddressTextBox.ReadOnly = true;
            this.currentRLIAddressTextBox.Text = "0x03";
            this.currentRLIAddressTextBox.Name = "currentRLIAddressTextBox";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.tableLayoutPanel26);
            this.groupBox13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox13.Text = "Set RLI App Address";
            this.groupBox13.Name = "groupBox13";
            // 
            // tableLayoutPanel26
            // 
            this.tableLayoutPanel26.ColumnCount = 2;
            this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel26.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel26.Controls.Add(this.newRLIAddressTextBox, 0, 0);
            this.tableLayoutPanel26.Controls.Add(this.chooseRLIAddressButton, 1, 0);
            this.tableLayoutPanel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel26.Name = "tableLayoutPanel26";
            this.tableLayoutPanel26.RowCount = 1;
            this.tableLayoutPanel26.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // newRLIAddressTextBox
            // 
            this.newRLIAddressTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newRLIAddressTextBox.Name = "newRLIAddressTextBox";
            this.HelpTooltip.SetToolTip(this.newRLIAddressTextBox, "The register level interface's app ID, one hex byte without 0x, e.g. 03");
            // 
            // chooseRLIAddressButton
            // 
            this.chooseRLIAddressButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chooseRLIAddressButton.Text = "Set";
            this.chooseRLIAddressButton.Name = "chooseRLIAddressButton";
            this.HelpTooltip.SetToolTip(this.chooseRLIAddressButton, "Use this app ID for register reads and writes");
            this.chooseRLIAddressButton.Click += new System.EventHandler(this.chooseRLIAddressButton_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.currentPartBox);
            this.groupBox14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox14.Text = "Current Sensor (Slave)";
            this.groupBox14.Name = "groupBox14";
            // 
            // currentPartBox
            // 
            this.currentPartBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentPartBox.ReadOnly = true;
            this.currentPartBox.Name = "currentPartBox";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tableLayoutPanel18);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Text = "Change Sensor (Slave)";
            this.groupBox5.Name = "groupBox5";
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.ColumnCount = 2;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel18.Controls.Add(this.slaveAddrBox, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.chooseRLISlaveButton, 1, 0);
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 1;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // slaveAddrBox
            // 
            this.slaveAddrBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaveAddrBox.Items.AddRange(new object[] {
            "1D",
            "60"});
            this.slaveAddrBox.Name = "slaveAddrBox";
            this.HelpTooltip.SetToolTip(this.slaveAddrBox, "The sensor's slave address on the board's bus, in hex without 0x");
            // 
            // chooseRLISlaveButton
            // 
            this.chooseRLISlaveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chooseRLISlaveButton.Text = "Change";
            this.chooseRLISlaveButton.Name = "chooseRLISlaveButton";
            this.HelpTooltip.SetToolTip(this.chooseRLISlaveButton, "Talk to the sensor at this slave address");
            this.chooseRLISlaveButton.Click += new System.EventHandler(this.chooseRLISlaveButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.readRLIButton);
            this.groupBox3.Controls.Add(this.recHexviewCheck);
            this.groupBox3.Controls.Add(this.tableLayoutPanel16);
            this.groupBox3.Controls.Add(this.tableLayoutPanel15);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Text = "Read Registers";
            this.groupBox3.Name = "groupBox3";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.writeRLIButton);
            this.groupBox4.Controls.Add(this.writeRLIBytesBox);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.writeHexviewCheck);
            this.groupBox4.Controls.Add(this.tableLayoutPanel8);
            this.groupBox4.Controls.Add(this.tableLayoutPanel14);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Text = "Write Registers";
            this.groupBox4.Name = "groupBox4";
            // 
            // readRLIButton
            // 
            this.readRLIButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.readRLIButton.Height = 28;
            this.readRLIButton.Text = "Read";
            this.readRLIButton.Name = "readRLIButton";
            this.HelpTooltip.SetToolTip(this.readRLIButton, "Read the registers from the start address");
            this.readRLIButton.Click += new System.EventHandler(this.readRLIButton_Click);
            // 
            // recHexviewCheck
            // 
            this.recHexviewCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.recHexviewCheck.Text = "Hex view";
            this.recHexviewCheck.Name = "recHexviewCheck";
            this.HelpTooltip.SetToolTip(this.recHexviewCheck, "Show the start address in hex");
            this.recHexviewCheck.CheckedChanged += new System.EventHandler(this.recHexviewCheck_CheckedChanged);
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.ColumnCount = 2;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel16.Controls.Add(this.label23, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.readNumBytesUpDown, 1, 0);
            this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel16.Height = 32;
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 1;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label23.Text = "# of Bytes to Read";
            this.label23.Name = "label23";
            // 
            // readNumBytesUpDown
            // 
            this.readNumBytesUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.readNumBytesUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.readNumBytesUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.readNumBytesUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.readNumBytesUpDown.Name = "readNumBytesUpDown";
            this.HelpTooltip.SetToolTip(this.readNumBytesUpDown, "How many registers to read");
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 2;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel15.Controls.Add(this.label22, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.readStartAddUpDown, 1, 0);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel15.Height = 32;
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label22
            // 
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Text = "Start Address";
            this.label22.Name = "label22";
            // 
            // readStartAddUpDown
            // 
            this.readStartAddUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.readStartAddUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.readStartAddUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.readStartAddUpDown.Name = "readStartAddUpDown";
            this.HelpTooltip.SetToolTip(this.readStartAddUpDown, "The first register to read");
            // 
            // writeRLIButton
            // 
            this.writeRLIButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.writeRLIButton.Height = 28;
            this.writeRLIButton.Text = "Write";
            this.writeRLIButton.Name = "writeRLIButton";
            this.HelpTooltip.SetToolTip(this.writeRLIButton, "Write the bytes from the start address");
            this.writeRLIButton.Click += new System.EventHandler(this.writeRLIButton_Click);
            // 
            // writeRLIBytesBox
            // 
            this.writeRLIBytesBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.writeRLIBytesBox.Name = "writeRLIBytesBox";
            this.HelpTooltip.SetToolTip(this.writeRLIBytesBox, "Comma separated hex bytes, e.g. 01,2A,FF");
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Text = "Bytes to Write (comma separated hex)";
            this.label19.Name = "label19";
            // 
            // writeHexviewCheck
            // 
            this.writeHexviewCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.writeHexviewCheck.Text = "Hex view";
            this.writeHexviewCheck.Name = "writeHexviewCheck";
            this.HelpTooltip.SetToolTip(this.writeHexviewCheck, "Show the start address in hex");
            this.writeHexviewCheck.CheckedChanged += new System.EventHandler(this.writeHexviewCheck_CheckedChanged);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.writeNumBytesUpDown, 1, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel8.Height = 32;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label20
            // 
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Text = "# of Bytes to Write";
            this.label20.Name = "label20";
            // 
            // writeNumBytesUpDown
            // 
            this.writeNumBytesUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.writeNumBytesUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.writeNumBytesUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.writeNumBytesUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.writeNumBytesUpDown.Name = "writeNumBytesUpDown";
            this.HelpTooltip.SetToolTip(this.writeNumBytesUpDown, "How many bytes to write; it must match the bytes entered");
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel14.Controls.Add(this.label21, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.writeStartAddUpDown, 1, 0);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel14.Height = 32;
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label21
            // 
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Text = "Start Address";
            this.label21.Name = "label21";
            // 
            // writeStartAddUpDown
            // 
            this.writeStartAddUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.writeStartAddUpDown.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.writeStartAddUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.writeStartAddUpDown.Name = "writeStartAddUpDown";
            this.HelpTooltip.SetToolTip(this.writeStartAddUpDown, "The first register to write");
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.tableLayoutPanel22);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Text = "Reprogram a Board";
            this.groupBox7.Name = "groupBox7";
            // 
            // tableLayoutPanel22
            // 
            this.tableLayoutPanel22.ColumnCount = 2;
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel22.Controls.Add(this.groupBox9, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.groupBox11, 0, 1);
            this.tableLayoutPanel22.Controls.Add(this.groupBox10, 0, 2);
            this.tableLayoutPanel22.Controls.Add(this.groupBox12, 0, 3);
            this.tableLayoutPanel22.Controls.Add(this.programFrdmButton, 0, 4);
            this.tableLayoutPanel22.Controls.Add(this.tableLayoutPanel33, 1, 0);
            this.tableLayoutPanel22.SetRowSpan(this.tableLayoutPanel33, 5);
            this.tableLayoutPanel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            this.tableLayoutPanel22.RowCount = 5;
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.tableLayoutPanel21);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Text = "Boards Found";
            this.groupBox9.Name = "groupBox9";
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 1;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.Controls.Add(this.foundFrdmListBox, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.refreshFrdmListButton, 0, 1);
            this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 2;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            // 
            // foundFrdmListBox
            // 
            this.foundFrdmListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.foundFrdmListBox.IntegralHeight = false;
            this.foundFrdmListBox.Name = "foundFrdmListBox";
            this.HelpTooltip.SetToolTip(this.foundFrdmListBox, "Boards found as drives; Show all firmware lists every firmware");
            this.foundFrdmListBox.SelectedIndexChanged += new System.EventHandler(this.foundFrdmListBox_SelectedIndexChanged);
            // 
            // refreshFrdmListButton
            // 
            this.refreshFrdmListButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refreshFrdmListButton.Text = "Refresh Board List";
            this.refreshFrdmListButton.Name = "refreshFrdmListButton";
            this.HelpTooltip.SetToolTip(this.refreshFrdmListButton, "Look for connected boards again");
            this.refreshFrdmListButton.Click += new System.EventHandler(this.refreshFrdmListButton_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.tableLayoutPanel23);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox11.Text = "Other Board";
            this.groupBox11.Name = "groupBox11";
            // 
            // tableLayoutPanel23
            // 
            this.tableLayoutPanel23.ColumnCount = 4;
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel23.Controls.Add(this.label28, 0, 0);
            this.tableLayoutPanel23.Controls.Add(this.otherFrdmSelectedTextBox, 1, 0);
            this.tableLayoutPanel23.Controls.Add(this.chooseOtherFrdmButton, 2, 0);
            this.tableLayoutPanel23.Controls.Add(this.clearOtherFrdmButton, 3, 0);
            this.tableLayoutPanel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            this.tableLayoutPanel23.RowCount = 1;
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label28
            // 
            this.label28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label28.Text = "Selected:";
            this.label28.Name = "label28";
            // 
            // otherFrdmSelectedTextBox
            // 
            this.otherFrdmSelectedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otherFrdmSelectedTextBox.ReadOnly = true;
            this.otherFrdmSelectedTextBox.Name = "otherFrdmSelectedTextBox";
            // 
            // chooseOtherFrdmButton
            // 
            this.chooseOtherFrdmButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chooseOtherFrdmButton.Text = "Choose...";
            this.chooseOtherFrdmButton.Name = "chooseOtherFrdmButton";
            this.HelpTooltip.SetToolTip(this.chooseOtherFrdmButton, "Choose a board drive that is not in the list");
            this.chooseOtherFrdmButton.Click += new System.EventHandler(this.chooseOtherFrdmButton_Click);
            // 
            // clearOtherFrdmButton
            // 
            this.clearOtherFrdmButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearOtherFrdmButton.Text = "Clear";
            this.clearOtherFrdmButton.Name = "clearOtherFrdmButton";
            this.HelpTooltip.SetToolTip(this.clearOtherFrdmButton, "Forget the chosen board drive");
            this.clearOtherFrdmButton.Click += new System.EventHandler(this.clearOtherFrdmButton_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.firmwareListBox);
            this.groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox10.Text = "Firmware";
            this.groupBox10.Name = "groupBox10";
            // 
            // firmwareListBox
            // 
            this.firmwareListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firmwareListBox.IntegralHeight = false;
            this.firmwareListBox.Name = "firmwareListBox";
            this.HelpTooltip.SetToolTip(this.firmwareListBox, "The firmware images in the catalogue that fit the selected board");
            this.firmwareListBox.SelectedIndexChanged += new System.EventHandler(this.firmwareListBox_SelectedIndexChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.tableLayoutPanel24);
            this.groupBox12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox12.Text = "Other Firmware File";
            this.groupBox12.Name = "groupBox12";
            // 
            // tableLayoutPanel24
            // 
            this.tableLayoutPanel24.ColumnCount = 4;
            this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel24.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel24.Controls.Add(this.label29, 0, 0);
            this.tableLayoutPanel24.Controls.Add(this.otherFirmSelectedTextBox, 1, 0);
            this.tableLayoutPanel24.Controls.Add(this.chooseOtherFirmButton, 2, 0);
            this.tableLayoutPanel24.Controls.Add(this.clearOtherFirmButton, 3, 0);
            this.tableLayoutPanel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel24.Name = "tableLayoutPanel24";
            this.tableLayoutPanel24.RowCount = 1;
            this.tableLayoutPanel24.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // label29
            // 
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label29.Text = "Selected:";
            this.label29.Name = "label29";
            // 
            // otherFirmSelectedTextBox
            // 
            this.otherFirmSelectedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.otherFirmSelectedTextBox.ReadOnly = true;
            this.otherFirmSelectedTextBox.Name = "otherFirmSelectedTextBox";
            // 
            // chooseOtherFirmButton
            // 
            this.chooseOtherFirmButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chooseOtherFirmButton.Text = "Choose...";
            this.chooseOtherFirmButton.Name = "chooseOtherFirmButton";
            this.HelpTooltip.SetToolTip(this.chooseOtherFirmButton, "Choose a firmware file that is not in the list");
            this.chooseOtherFirmButton.Click += new System.EventHandler(this.chooseOtherFirmButton_Click);
            // 
            // clearOtherFirmButton
            // 
            this.clearOtherFirmButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearOtherFirmButton.Text = "Clear";
            this.clearOtherFirmButton.Name = "clearOtherFirmButton";
            this.HelpTooltip.SetToolTip(this.clearOtherFirmButton, "Forget the chosen firmware file");
            this.clearOtherFirmButton.Click += new System.EventHandler(this.clearOtherFirmButton_Click);
            // 
            // programFrdmButton
            // 
            this.programFrdmButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.programFrdmButton.Text = "Program Board";
            this.programFrdmButton.Name = "programFrdmButton";
            this.HelpTooltip.SetToolTip(this.programFrdmButton, "Copy the selected firmware onto the selected board");
            this.programFrdmButton.Click += new System.EventHandler(this.programFrdmButton_Click);
            // 
            // tableLayoutPanel33
            // 
            this.tableLayoutPanel33.ColumnCount = 1;
            this.tableLayoutPanel33.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel33.Controls.Add(this.label32, 0, 0);
            this.tableLayoutPanel33.Controls.Add(this.groupBox16, 0, 1);
            this.tableLayoutPanel33.Controls.Add(this.groupBox20, 0, 2);
            this.tableLayoutPanel33.Controls.Add(this.groupBox21, 0, 3);
            this.tableLayoutPanel33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel33.Name = "tableLayoutPanel33";
            this.tableLayoutPanel33.RowCount = 4;
            this.tableLayoutPanel33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel33.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            // 
            // label32
            // 
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label32.Text = "Firmware Details";
            this.label32.Name = "label32";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.coreInfoTextBox);
            this.groupBox16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox16.Text = "Core";
            this.groupBox16.Name = "groupBox16";
            // 
            // coreInfoTextBox
            // 
            this.coreInfoTextBox.Multiline = true;
            this.coreInfoTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coreInfoTextBox.ReadOnly = true;
            this.coreInfoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.coreInfoTextBox.Name = "coreInfoTextBox";
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.appsListBox);
            this.groupBox20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox20.Text = "Apps";
            this.groupBox20.Name = "groupBox20";
            // 
            // appsListBox
            // 
            this.appsListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appsListBox.IntegralHeight = false;
            this.appsListBox.Name = "appsListBox";
            this.HelpTooltip.SetToolTip(this.appsListBox, "The firmware's applications; select one to see its sensor subscriptions");
            this.appsListBox.SelectedIndexChanged += new System.EventHandler(this.appsListBox_SelectedIndexChanged);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.appInfoTextBox);
            this.groupBox21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox21.Text = "App Details";
            this.groupBox21.Name = "groupBox21";
            // 
            // appInfoTextBox
            // 
            this.appInfoTextBox.Multiline = true;
            this.appInfoTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appInfoTextBox.ReadOnly = true;
            this.appInfoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.appInfoTextBox.Name = "appInfoTextBox";
            // 
            // tableLayoutPanel32
            // 
            this.tableLayoutPanel32.ColumnCount = 1;
            this.tableLayoutPanel32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel32.Controls.Add(this.tableLayoutPanel34, 0, 0);
            this.tableLayoutPanel32.Controls.Add(this.loggingTableLayoutPanel, 0, 1);
            this.tableLayoutPanel32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel32.AutoScroll = true;
            this.tableLayoutPanel32.Name = "tableLayoutPanel32";
            this.tableLayoutPanel32.RowCount = 2;
            this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // tableLayoutPanel34
            // 
            this.tableLayoutPanel34.ColumnCount = 3;
            this.tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel34.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel34.Controls.Add(this.label31, 0, 0);
            this.tableLayoutPanel34.Controls.Add(this.loggingFolderNameBox, 1, 0);
            this.tableLayoutPanel34.Controls.Add(this.changeLoggingFolderButton, 2, 0);
            this.tableLayoutPanel34.Controls.Add(this.logAllButton, 0, 1);
            this.tableLayoutPanel34.Controls.Add(this.stopLogAllButton, 2, 1);
            this.tableLayoutPanel34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel34.Name = "tableLayoutPanel34";
            this.tableLayoutPanel34.RowCount = 2;
            this.tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel34.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            // 
            // label31
            // 
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label31.Text = "Logging Folder:";
            this.label31.Name = "label31";
            // 
            // loggingFolderNameBox
            // 
            this.loggingFolderNameBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loggingFolderNameBox.ReadOnly = true;
            this.loggingFolderNameBox.Name = "loggingFolderNameBox";
            // 
            // changeLoggingFolderButton
            // 
            this.changeLoggingFolderButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.changeLoggingFolderButton.Text = "Change Folder";
            this.changeLoggingFolderButton.Name = "changeLoggingFolderButton";
            this.HelpTooltip.SetToolTip(this.changeLoggingFolderButton, "Choose the folder the log files are written to");
            this.changeLoggingFolderButton.Click += new System.EventHandler(this.changeLoggingFolderButton_Click);
            // 
            // logAllButton
            // 
            this.logAllButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logAllButton.Text = "Log All";
            this.logAllButton.Name = "logAllButton";
            this.HelpTooltip.SetToolTip(this.logAllButton, "Start logging every item");
            this.logAllButton.Click += new System.EventHandler(this.logAllButton_Click);
            // 
            // stopLogAllButton
            // 
            this.stopLogAllButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stopLogAllButton.Text = "Stop All";
            this.stopLogAllButton.Name = "stopLogAllButton";
            this.HelpTooltip.SetToolTip(this.stopLogAllButton, "Stop logging every item and close the files");
            this.stopLogAllButton.Click += new System.EventHandler(this.stopLogAllButton_Click);
            // 
            // loggingTableLayoutPanel
            // 
            this.loggingTableLayoutPanel.ColumnCount = 3;
            this.loggingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.loggingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.loggingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.loggingTableLayoutPanel.Controls.Add(this.label30, 0, 0);
            this.loggingTableLayoutPanel.Controls.Add(this.label33, 1, 0);
            this.loggingTableLayoutPanel.Controls.Add(this.label25, 2, 0);
            this.loggingTableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.loggingTableLayoutPanel.AutoSize = true;
            this.loggingTableLayoutPanel.Name = "loggingTableLayoutPanel";
            this.loggingTableLayoutPanel.RowCount = 1;
            this.loggingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            // 
            // label30
            // 
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label30.Text = "Item";
            this.label30.Name = "label30";
            // 
            // label33
            // 
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label33.Text = "File Name";
            this.label33.Name = "label33";
            // 
            // label25
            // 
            this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label25.Text = "Logging";
            this.label25.Name = "label25";
            // 
            // frmMailBoxFrdm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 730);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip2;
            this.MinimumSize = new System.Drawing.Size(800, 560);
            this.Name = "frmMailBoxFrdm";
            this.Text = "MeldaRio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMailBoxFrdm_FormClosing);
            this.Load += new System.EventHandler(this.frmMailBoxFrdm_ISF_Demo_Load);
            this.loggingTableLayoutPanel.ResumeLayout(false);
            this.loggingTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel34.ResumeLayout(false);
            this.tableLayoutPanel34.PerformLayout();
            this.tableLayoutPanel32.ResumeLayout(false);
            this.tableLayoutPanel32.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.tableLayoutPanel33.ResumeLayout(false);
            this.tableLayoutPanel33.PerformLayout();
            this.tableLayoutPanel24.ResumeLayout(false);
            this.tableLayoutPanel24.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tableLayoutPanel23.ResumeLayout(false);
            this.tableLayoutPanel23.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel22.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.writeStartAddUpDown)).EndInit();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.writeNumBytesUpDown)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.readStartAddUpDown)).EndInit();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.readNumBytesUpDown)).EndInit();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tableLayoutPanel26.ResumeLayout(false);
            this.tableLayoutPanel26.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tableLayoutPanel25.ResumeLayout(false);
            this.tableLayoutPanel25.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.cmdIntStreamLayoutPanel.ResumeLayout(false);
            this.cmdIntStreamLayoutPanel.PerformLayout();
            this.chooseStreamGroupBox.ResumeLayout(false);
            this.chooseStreamGroupBox.PerformLayout();
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerBitsUpDown)).EndInit();
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.engSettingsGroup.ResumeLayout(false);
            this.engSettingsGroup.PerformLayout();
            this.cmdEngSubsettingLayoutPanel.ResumeLayout(false);
            this.cmdEngSubsettingLayoutPanel.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineColorBox)).EndInit();
            this.colorLayoutPanel.ResumeLayout(false);
            this.colorLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBitsUpDown)).EndInit();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.plotNameLayoutPanel.ResumeLayout(false);
            this.plotNameLayoutPanel.PerformLayout();
            this.plotControlLayoutsLayout.ResumeLayout(false);
            this.plotControlLayoutsLayout.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.yMaxUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yMinUpDown)).EndInit();
            this.yAxisLayoutPanel.ResumeLayout(false);
            this.yAxisLayoutPanel.PerformLayout();
            this.yAutoLayoutPanel.ResumeLayout(false);
            this.yAutoLayoutPanel.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel30.ResumeLayout(false);
            this.tableLayoutPanel30.PerformLayout();
            this.tableLayoutPanel27.ResumeLayout(false);
            this.tableLayoutPanel27.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel28.ResumeLayout(false);
            this.tableLayoutPanel28.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel31.ResumeLayout(false);
            this.tableLayoutPanel31.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.plotSettingsGroup.ResumeLayout(false);
            this.plotSettingsGroup.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.graphLayoutPanel.ResumeLayout(false);
            this.graphLayoutPanel.PerformLayout();
            this.leftColumnLayoutPanel.ResumeLayout(false);
            this.leftColumnLayoutPanel.PerformLayout();
            this.byteIndicatorLayout.ResumeLayout(false);
            this.byteIndicatorLayout.PerformLayout();
            this.tableLayoutPanel29.ResumeLayout(false);
            this.tableLayoutPanel29.PerformLayout();
            this.graphTabLayoutPanel.ResumeLayout(false);
            this.graphTabLayoutPanel.PerformLayout();
            this.tableLayoutPanel35.ResumeLayout(false);
            this.tableLayoutPanel35.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.loggingTab.ResumeLayout(false);
            this.loggingTab.PerformLayout();
            this.reProgTab.ResumeLayout(false);
            this.reProgTab.PerformLayout();
            this.regLevelTab.ResumeLayout(false);
            this.regLevelTab.PerformLayout();
            this.graphTab.ResumeLayout(false);
            this.graphTab.PerformLayout();
            this.cmdIntTab.ResumeLayout(false);
            this.cmdIntTab.PerformLayout();
            this.portTab.ResumeLayout(false);
            this.portTab.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
