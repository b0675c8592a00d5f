/*
 * Declares the state behind a Windows Forms window that owns a SerialPort, background workers and
 * tabbed controls, plus the form's Dispose override. The state covers protocol byte constants,
 * flags and containers for incoming packets, thread-safe queues for graph data, a register store,
 * board-flashing selections and a logging flag. Apart from the three constants and the static
 * cmdLogFromFile, every field is per-instance state shared by the members of the partial class
 * frmMailBoxFrdm. Fields declared without an initializer start at their type's default (false,
 * zero or null), so reference containers such as unhandledPackets, graphPacketsQueue and
 * definedCommands must be created before first use. Dispose releases the component container and
 * then hands off to the base Form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;

namespace MeldaRio
{
    public partial class frmMailBoxFrdm : Form
    {
        #region Constants
        /// <summary>
        /// These are compile-time constants, so each use is replaced by its literal value (1, 2 and
        /// 0x7E) and cannot change at run time. Being private, they are visible only inside
        /// frmMailBoxFrdm, and changing one means rebuilding this class.
        /// </summary>
        private const byte MAILBOX_ADDR = 1;
        private const byte OUR_APP_ADDR = 2;
        private const byte HEADER_FOOTER = 0x7E;
        #endregion

        #region Windows Form Designer Members
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// None of these control and component fields has an initializer, so each stays null until
        /// it is created and assigned. Any member that reads one before then throws
        /// NullReferenceException.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveCmdFileDialog;
        private System.Windows.Forms.OpenFileDialog openCmdFileDialog;
        /// <summary>
        /// SerialPort comes from System.IO.Ports. Its DataReceived event is raised on a secondary
        /// thread rather than the UI thread, so a handler that updates any of the controls below
        /// has to marshal the update with Invoke or BeginInvoke.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread. ProgressChanged and
        /// RunWorkerCompleted are raised through the synchronization context of the thread that
        /// called RunWorkerAsync, which is the UI thread when started from a form event. Only those
        /// two events may touch controls directly.
        /// </summary>
        private System.ComponentModel.BackgroundWorker logBgw;
        /// <summary>
        /// A ToolTip shows text for controls only after SetToolTip has been called for each
        /// control. Its delays are properties of this single component, so one change applies to
        /// every control it covers.
        /// </summary>
        private System.Windows.Forms.ToolTip HelpTooltip;
        private System.Windows.Forms.SaveFileDialog saveFileDialogCmd;
        private System.Windows.Forms.SaveFileDialog saveFileDialogStrm;
        /// <summary>
        /// Same threading rules as logBgw: control access belongs in ProgressChanged or
        /// RunWorkerCompleted, not in DoWork.
        /// </summary>
        private System.ComponentModel.BackgroundWorker streamBgw;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem loadSavedSpecToolStripMenuItem;
        /// <summary>
        /// A third BackgroundWorker. Its DoWork also runs off the UI thread, so it needs the same
        /// marshalling before it touches controls.
        /// </summary>
        private System.ComponentModel.BackgroundWorker serialParseBackground;
        private System.Windows.Forms.TabPage reProgTab;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
        private System.Windows.Forms.Button chooseOtherFirmButton;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox otherFirmSelectedTextBox;
        private System.Windows.Forms.Button clearOtherFirmButton;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.Button refreshFrdmListButton;
        private System.Windows.Forms.ListBox foundFrdmListBox;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ListBox firmwareListBox;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
        private System.Windows.Forms.Button chooseOtherFrdmButton;
        private System.Windows.Forms.Button clearOtherFrdmButton;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox otherFrdmSelectedTextBox;
        private System.Windows.Forms.Button programFrdmButton;
        private System.Windows.Forms.TabPage regLevelTab;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox writeHexviewCheck;
        private System.Windows.Forms.TextBox writeRLIBytesBox;
        private System.Windows.Forms.Button writeRLIButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown writeStartAddUpDown;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown writeNumBytesUpDown;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox recHexviewCheck;
        private System.Windows.Forms.Button readRLIButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown readStartAddUpDown;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown readNumBytesUpDown;
        private System.Windows.Forms.RichTextBox rliTextBox;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel25;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox currentPartBox;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel26;
        private System.Windows.Forms.Button chooseRLIAddressButton;
        private System.Windows.Forms.TextBox newRLIAddressTextBox;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.Button chooseRLISlaveButton;
        private System.Windows.Forms.ComboBox slaveAddrBox;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TextBox currentRLIAddressTextBox;
        private System.Windows.Forms.TabPage graphTab;
        private System.Windows.Forms.TableLayoutPanel graphTabLayoutPanel;
        private System.Windows.Forms.Button toggleSettingButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel29;
        private System.Windows.Forms.TableLayoutPanel byteIndicatorLayout;
        private System.Windows.Forms.GroupBox plotSettingsGroup;
        private System.Windows.Forms.TableLayoutPanel plotControlLayoutsLayout;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown dataBitsUpDown;
        private System.Windows.Forms.TableLayoutPanel plotNameLayoutPanel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox plotNameBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox byteStringBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox justComboBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.ComboBox unitComboBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TableLayoutPanel colorLayoutPanel;
        private System.Windows.Forms.PictureBox lineColorBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel cmdEngSubsettingLayoutPanel;
        private System.Windows.Forms.GroupBox engSettingsGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown integerBitsUpDown;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox signBitCheck;
        private System.Windows.Forms.GroupBox chooseStreamGroupBox;
        private System.Windows.Forms.TableLayoutPanel cmdIntStreamLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label streamIDLabel;
        private System.Windows.Forms.ComboBox streamSelectBox;
        private System.Windows.Forms.Button plotApplyButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.TableLayoutPanel yAxisLayoutPanel;
        private System.Windows.Forms.NumericUpDown yMinUpDown;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown yMaxUpDown;
        private System.Windows.Forms.TableLayoutPanel yAutoLayoutPanel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox yAutoSizeDrop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Button copyGraphButton;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox copyToDrop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox graphNameBox;
        private System.Windows.Forms.Button graphApplySettings;
        private System.Windows.Forms.TableLayoutPanel graphLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel leftColumnLayoutPanel;
        private System.Windows.Forms.Button clearGraphsButton;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button addGraphButton;
        private System.Windows.Forms.Button removeGraphButton;
        private System.Windows.Forms.ListBox graphsBox;
        private System.Windows.Forms.CheckBox graphingToggleGraph;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel27;
        private System.Windows.Forms.ListBox graphPlotsListBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel30;
        private System.Windows.Forms.Button addPlotButton;
        private System.Windows.Forms.Button removePlotButton;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel28;
        private System.Windows.Forms.ListBox graphStreamsListBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button removeStreamButton;
        private System.Windows.Forms.Button addStreamButton;
        private System.Windows.Forms.TabPage cmdIntTab;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox graphingToggleCI;
        private System.Windows.Forms.CheckBox showOnlyDataBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RichTextBox rtbStream;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RichTextBox rtbCmd;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button clearCmdListBoxButton;
        private System.Windows.Forms.CheckBox autoIncreCheck;
        private System.Windows.Forms.ComboBox txtBytes2Write;
        private System.Windows.Forms.Button batchFile;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnMBWrite;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage portTab;
        private System.Windows.Forms.RichTextBox quickStartRichTextBox;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button comRefreshButton;
        private System.Windows.Forms.Button startISFSearchButton;
        private System.Windows.Forms.Button btnCloseComm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Unlike the other controls, this field is public, so code outside the form can read or
        /// change the selected baud rate directly.
        /// </summary>
        public System.Windows.Forms.ComboBox baudRateComboBox;
        private System.Windows.Forms.Label lblISFVer;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Also public, so code outside the form can read or set the port name.
        /// </summary>
        public System.Windows.Forms.ComboBox comPortComboBox;
        private System.Windows.Forms.Button btnOpenComm;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage loggingTab;
        private System.Windows.Forms.TableLayoutPanel loggingTableLayoutPanel;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.TextBox coreInfoTextBox;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.ListBox appsListBox;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.TextBox appInfoTextBox;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel32;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel34;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button changeLoggingFolderButton;
        private System.Windows.Forms.TextBox loggingFolderNameBox;
        private System.Windows.Forms.Button stopLogAllButton;
        private System.Windows.Forms.Button logAllButton;
        private System.Windows.Forms.CheckBox streamWindowToggleCheck;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel35;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableTooltipsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetFolderReferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem longToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disabledToolStripMenuItem;
        #endregion

        #region Enums and Members

        //list of serial port names is stored as a global. 
        private string[] comPortNames;

        //flag to tell if the com port is currently working
        bool serialWorking = false;

        //bool to indicate whether board is ISF device
        bool isISFDevice = false;

        //string that holds all the strings from the command log file
        public static string[] cmdLogFromFile;

        //holds value to scroll stream view
        private int scrollCount = 0;

        //holds exception message
        private string errorString;

        //lets program know ISF response recieved
        private bool isISFResponse = false;

        //delegates and threads
        AppendTextboxDelegate writeResponceDelegate;
        /// <summary>
        /// These delegate fields are null until assigned, and invoking a null delegate throws
        /// NullReferenceException. Each must therefore be set before it is passed to Invoke or
        /// called.
        /// </summary>
        ScrollStreamTextDelegate scrollStreamDel;
        TooltipDurationSetting tooltipDuration;
        /// <summary>
        /// System.Threading.Timer runs its callback on a thread-pool thread, so a scroll update
        /// from it must be marshalled to the UI thread before it touches a RichTextBox. Holding the
        /// timer in a field keeps it referenced, because an unreferenced timer can be garbage
        /// collected and stop firing.
        /// </summary>
        System.Threading.Timer scrollTimer;
        /// <summary>
        /// This is the delegate a Threading.Timer is constructed with. Storing it lets the same
        /// callback be reused if the timer is recreated.
        /// </summary>
        TimerCallback scrollTimerCallback;

        //check for first write on board connection
        private bool streamWritePerormed = false;
        #endregion 

        #region Packet Handling Containers
        /// <summary>
        /// ObservableCollection raises CollectionChanged synchronously on whichever thread modifies
        /// it and does no locking. Additions from a background thread and reads from the UI thread
        /// therefore need coordination, and handlers of that event run on the adding thread.
        /// </summary>
        private ObservableCollection<ISF_Packet_2_0> unhandledPackets;
        private ObservableCollection<ISF_Packet_2_0> ciPackets;

        //state of communication
        HOST_MAILBOX_COM_STATE hostMailState;

        //holds num lost packets
        int packetsLost = 0;

        //holds true after receiving command response
        bool responseReceived = false;

        //indicates com status has probably failed
        bool sendConFailureMessage = false;

        //holds current packet in data stream
        ISF_Packet_2_0 currentPacket;

        //track probable communication status
        Packet_Parser_2_0_State comState;

        //keep list of command bytes
        List<byte[]> definedCommands;

        //keeps track of whether packet reading succeeded
        bool Success = false;
        #endregion

        #region Graphing Containers and Members
        /// <summary>
        /// ConcurrentQueue is a lock-free FIFO. One thread can Enqueue while another drains it with
        /// TryDequeue, and items come out in the order they went in. TryDequeue returns false on an
        /// empty queue instead of throwing, so a consumer loop ends cleanly when the queue runs
        /// dry.
        /// </summary>
        private ConcurrentQueue<GraphDataHolder> graphPacketsQueue;
        /// <summary>
        /// Same thread-safe FIFO contract as graphPacketsQueue, here for points on their way to a
        /// plot.
        /// </summary>
        private ConcurrentQueue<PlotDataHolder> pointsToPlot;
        private GraphController graphController;
        /// <summary>
        /// Starts at 0, which is the first entry of a list, not a "nothing selected" marker;
        /// ListBox uses -1 for no selection.
        /// </summary>
        private int prevSelected = 0;
        /// <summary>
        /// Both flags start false explicitly, and nothing in this declaration ties one to the
        /// other.
        /// </summary>
        private bool graphDebouncing = false;
        private bool streamDebouncing = false;
        /// <summary>
        /// TimeSpan is a value type, so this starts as TimeSpan.Zero and sinceLastPacketInt starts
        /// at 0. Nothing here keeps the two fields in step; any member that updates one has to
        /// update the other if they are meant to agree.
        /// </summary>
        private TimeSpan sinceLastPacket;
        private int sinceLastPacketInt;
        #endregion

        #region Delegates for Graphing
        /// <summary>
        /// Like the other delegate fields, both are null until assigned, so calling them earlier
        /// throws.
        /// </summary>
        private WriteGraphDelegate writeGraphDel;
        private HandleDateRateDelegate handleDataRateDel;
        #endregion

        #region RLI
        /// <summary>
        /// A struct, so never null; its values list is null until a register request fills it.
        /// </summary>
        public RLI_Holder RLI_Store; 
        #endregion

        #region FRDM Board Flashing Variables And Members
        // Handle all of the programming of the freedom boards
        private FreedomHandler freedomHandler;

        // Holds a list of the connected freedom boards in the device
        private List<FreedomHandler.Device> freedomBoardList;

        // Holds the text(Board Name and Address) for the freedom board we care about
        private FreedomHandler.Device selectedDevice;

        /// <summary>
        /// Starts at the default value of FreedomHandler.FirmwareFileInfo until a firmware entry is
        /// chosen and assigned.
        /// </summary>
        private FreedomHandler.FirmwareFileInfo selectedFirmware;
        #endregion

        #region Logging
        /// <summary>
        /// The explicit false gives the same value as the default for bool.
        /// </summary>
        bool loggingInitialzied = false; 
        #endregion

        /// <summary>
        /// No initializer, so it starts false.
        /// </summary>
        private bool invoked;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when Dispose() is called and false when the finalizer runs.
            // Managed objects are only disposed in the true case, because during finalization they
            // may already have been finalized. components starts null, so the null check skips
            // this step when no container was ever assigned.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component added to it.
                components.Dispose();
            }
            // The base call must run on both paths. Form's own Dispose releases the window handle
            // and disposes the child controls in its Controls collection, and skipping it would
            // leave them alive.
            base.Dispose(disposing);
        }
    }
}
