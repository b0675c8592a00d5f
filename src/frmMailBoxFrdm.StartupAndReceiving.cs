/*
 * Runs the start-up and packet-receiving side of a Windows Forms window that talks to a device
 * over a serial port. The constructor and loadSettingsXML restore folder paths and a tooltip
 * setting from Settings.xml, and saveSettingsXML writes them back. The Load handler wires the
 * serial DataReceived event, timers, the command table and the packet collections, then
 * checkCommandArgs may open a port named on the command line and wait for a handshake reply. Each
 * packet added to unhandledPackets is routed by protocol, source byte and flag bits to ciPackets,
 * to graphPacketsQueue, or to the response writer, which is marshalled onto the UI thread with
 * BeginInvoke. streamBgw drains graphPacketsQueue, turns each payload into plot values through
 * graphController, and appends them to the scatter graphs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using NationalInstruments.UI.WindowsForms;

namespace MeldaRio
{
    public partial class frmMailBoxFrdm : Form
    {

        #region Variables

        private OpenFileDialog openFileDialog1 = new OpenFileDialog();
        /// <summary>
        /// Starts at "portTab"; the error branch of unhandledPackets_CollectionChanged compares it
        /// with "cmdIntTab" to decide whether a failed response is shown as a CI error.
        /// </summary>
        private string currentTab = "portTab";
        /// <summary>
        /// Default command list folder under the start-up path; loadSettingsXML replaces it only
        /// when Settings.xml names a folder that exists, and saveSettingsXML stores it only while
        /// it exists.
        /// </summary>
        private string commandFolderPath = Path.Combine(Application.StartupPath, @"SupportingFiles/CommandListFiles");
        /// <summary>
        /// Default firmware folder, restored and stored under the same rules as commandFolderPath.
        /// </summary>
        private string firmwareFolderPath = Path.Combine(Application.StartupPath, @"SupportingFiles/FirmwareFiles/Binaries");
        /// <summary>
        /// The RESPONSE_ arrays are fixed byte sequences kept exactly as listed; the rate arrays
        /// hold four bytes each, one array per named rate.
        /// </summary>
        private readonly byte[] RESPONSE_VERSION_REQUEST = { 0x00, 0x58, 0xF1, 0x2C, 0x00, 0x80, 0xF1, 0x91, 0x27, 0x00, 0x50, 0x00, 0x00, 0x00, 0x00, 0x7E };
        private readonly byte[] RESPONSE_RATE_640 = { 0x88, 0x13, 0x00, 0x00 };
        private readonly byte[] RESPONSE_RATE_320 = { 0x10, 0x27, 0x00, 0x00 };
        private readonly byte[] RESPONSE_RATE_160 = { 0x20, 0x4E, 0x00, 0x00 };
        private readonly byte[] RESPONSE_RATE_80 = { 0x40, 0x9C, 0x00, 0x00 };
        private readonly byte[] RESPONSE_RATE_40 = { 0x80, 0x38, 0x01, 0x00 };
        private readonly byte[] RESPONSE_RATE_20 = { 0x00, 0x71, 0x02, 0x00 };
        private readonly byte[] RESPONSE_RATE_10 = { 0x00, 0xE2, 0x04, 0x00 };
        private readonly byte[] RESPONSE_RATE_5 = { 0x00, 0xC4, 0x09, 0x00 };

        /// <summary>
        /// Every command frame in this block and the blocks below starts and ends with 0x7E, the
        /// same framing GetISFversion builds around its payload with HEADER_FOOTER; the Load
        /// handler gathers all of them into definedCommands.
        /// </summary>
        private readonly byte[] READ_STATE = { 0x7E, 0x04, 0x02, 0x01, 0x00, 0x01, 0x7E };
        private readonly byte[] READ_REPORT_RATE = { 0x7E, 0x04, 0x02, 0x01, 0x08, 0x04, 0x7E };
        private readonly byte[] READ_XYZ_OUT = { 0x7E, 0x04, 0x02, 0x01, 0x14, 0x06, 0x7E };
        private readonly byte[] READ_FULL_SCALE_RANGE = { 0x7E, 0x04, 0x02, 0x01, 0x0D, 0x01, 0x7E };

        /// <summary>
        /// The four WRITE_STATE_ frames are identical except for the byte before the closing 0x7E,
        /// which runs 0x00, 0x01, 0x02, 0x03.
        /// </summary>
        private readonly byte[] WRITE_STATE_UNSUB = { 0x7E, 0x05, 0x02, 0x02, 0x00, 0x01, 0x00, 0x7E };
        private readonly byte[] WRITE_STATE_SUBED = { 0x7E, 0x05, 0x02, 0x02, 0x00, 0x01, 0x01, 0x7E };
        private readonly byte[] WRITE_STATE_ONESHOT = { 0x7E, 0x05, 0x02, 0x02, 0x00, 0x01, 0x02, 0x7E };
        private readonly byte[] WRITE_STATE_STREAM = { 0x7E, 0x05, 0x02, 0x02, 0x00, 0x01, 0x03, 0x7E };

        /// <summary>
        /// The APP_SET_RR_ frames share their first six bytes and differ only in the four bytes
        /// before the closing 0x7E, so a new rate frame must keep that eleven-byte layout.
        /// </summary>
        private readonly byte[] APP_SET_RR_640 = { 0x7E, 0x08, 0x02, 0x02, 0x08, 0x04, 0x00, 0xC4, 0x09, 0x00, 0x7E };
        private readonly byte[] APP_SET_RR_320 = { 0x7E, 0x08, 0x02, 0x02, 0x08, 0x04, 0x00, 0xE2, 0x04, 0x00, 0x7E };
        private readonly byte[] APP_SET_RR_160 = { 0x7E, 0x08, 0x02, 0x02, 0x08, 0x04, 0x00, 0x71, 0x02, 0x00, 0x7E };
        private readonly byte[] APP_SET_RR_80 = { 0x7E, 0x08, 0x02, 0x02, 0x08, 0x04, 0x80, 0x38, 0x01, 0x00, 0x7E };
        private readonly byte[] APP_SET_RR_40 = { 0x7E, 0x08, 0x02, 0x02, 0x08, 0x04, 0x40, 0x9C, 0x00, 0x00, 0x7E };
        private readonly byte[] APP_SET_RR_20 = { 0x7E, 0x08, 0x02, 0x02, 0x08, 0x04, 0x20, 0x4E, 0x00, 0x00, 0x7E };
        private readonly byte[] APP_SET_RR_10 = { 0x7E, 0x08, 0x02, 0x02, 0x08, 0x04, 0x10, 0x27, 0x00, 0x00, 0x7E };
        private readonly byte[] APP_SET_RR_05 = { 0x7E, 0x08, 0x02, 0x02, 0x08, 0x04, 0x88, 0x13, 0x00, 0x00, 0x7E };

        /// <summary>
        /// The APP_SET_RANGE_ frames differ only in the byte before the closing 0x7E, again 0x00 to
        /// 0x03.
        /// </summary>
        private readonly byte[] APP_SET_RANGE_1600 = { 0x7E, 0x05, 0x02, 0x02, 0x0D, 0x01, 0x00, 0x7E };
        private readonly byte[] APP_SET_RANGE_800 = { 0x7E, 0x05, 0x02, 0x02, 0x0D, 0x01, 0x01, 0x7E };
        private readonly byte[] APP_SET_RANGE_400 = { 0x7E, 0x05, 0x02, 0x02, 0x0D, 0x01, 0x02, 0x7E };
        private readonly byte[] APP_SET_RANGE_200 = { 0x7E, 0x05, 0x02, 0x02, 0x0D, 0x01, 0x03, 0x7E };

        /// <summary>
        /// The two reset frames differ only in their third byte, 0x01 for the mailbox frame and
        /// 0x02 for the app frame.
        /// </summary>
        private readonly byte[] CI_RESET_MAILBOX = { 0x7E, 0x04, 0x01, 0x06, 0x00, 0x00, 0x7E };
        private readonly byte[] CI_RESET_APP = { 0x7E, 0x04, 0x02, 0x06, 0x00, 0x00, 0x7E };

        private readonly byte[] CI_READ_CONFIG = { 0x7E, 0x04, 0x01, 0x00, 0x2C, 0x0C, 0x7E };
        private readonly byte[] CI_SET_BLOCK_XFER = { 0x7E, 0x05, 0x01, 0x02, 0x38, 0x01, 0x04, 0x7E };

        /// <summary>
        /// CI_BLOCK_XFER repeats the six address pairs of CI_SETUP_MAILBOX but has 0x11 as its
        /// second byte, 0x0D instead of 0x0C at index 5, and one extra 0x04 before the closing
        /// 0x7E.
        /// </summary>
        private readonly byte[] CI_SETUP_MAILBOX = { 0x7E, 0x10, 0x01, 0x02, 0x2C, 0x0C, 0x02, 0x14, 0x02, 0x15, 0x02, 0x16, 0x02, 0x17, 0x02, 0x18, 0x02, 0x19, 0x7E };
        private readonly byte[] CI_BLOCK_XFER = { 0x7E, 0x11, 0x01, 0x02, 0x2C, 0x0D, 0x02, 0x14, 0x02, 0x15, 0x02, 0x16, 0x02, 0x17, 0x02, 0x18, 0x02, 0x19, 0x04, 0x7E };

        private readonly byte[] CI_READ_VERSION = { 0x7E, 0x01, 0x00, 0x00, 0x00, 0x00, 0x7E };


        /// <summary>
        /// Starts true and is set false by streamBgw_DoWork each time it takes a packet to plot.
        /// </summary>
        private bool graphCleared = true;
        /// <summary>
        /// Compared with the first content byte of command-interpreter packets; a match routes the
        /// packet as an RLI response. It is a field, not a constant, so it can only be tested in
        /// the default branch of the source switch.
        /// </summary>
        private byte RLI_APP_ADDR = 0x03;

        /// <summary>
        /// Default logging folder; loadSettingsXML runs in the constructor, before the Load handler
        /// calls initializeLogging, so a saved folder is already in place when logging is set up.
        /// </summary>
        string loggingBaseFolderPath = Path.Combine(Application.StartupPath, @"SupportingFiles/Logging");
        /// <summary>
        /// Shared between the UI thread and streamBgw; the worker locks on this list instance while
        /// it checks the items' flags.
        /// </summary>
        private List<LoggingItem> loggableItems = new List<LoggingItem>();

        private bool timerRunning = true;
        #endregion

        #region code

        /// <summary>
        /// graphController must exist before loadSettingsXML runs, because that method reads and
        /// may replace graphController.specificationPath; reversing the two calls would dereference
        /// a null field.
        /// </summary>
        public frmMailBoxFrdm()
        {
            InitializeComponent();
            // Appends the product version of the running assembly to the window title, as set in
            // its assembly attributes.
            this.Text = this.Text + " Rev.: " + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
            graphController = new GraphController();
            graphController.loadXMLSpec(true);
            updateGraphLists();
            updateGraphLayoutPanel();
            loadSettingsXML();
            // With a threshold of 1 the DataReceived event is raised as soon as a single byte is
            // waiting, so parsing can begin on partial frames.
            serialPort1.ReceivedBytesThreshold = 1;
            toggleSettingsBox_Click(null, null);
        }
        /// <summary>
        /// For each of the four folder settings the rule is the same: a saved path that exists
        /// replaces the field; a missing node, or a saved path that no longer exists, keeps the
        /// current default, which is created if absent. For example, a saved CommandListPath whose
        /// folder was deleted leaves commandFolderPath at the start-up default and creates that
        /// folder. TooltipDuration is only applied when its node holds non-empty text.
        /// </summary>
        private void loadSettingsXML()
        {
            //this loads values from an xml file, this value is 'global' loaded once at launch
            XmlDocument doc = new XmlDocument();
            // With no resolver, XmlDocument does not fetch external resources such as DTDs
            // referenced by the file.
            doc.XmlResolver = null;
            // A missing file is created with an XML declaration and an empty KIT_SETTINGS root, so
            // the Load below succeeds; the SupportingFiles folder itself must already exist or
            // Save throws.
            if (!File.Exists(Path.Combine(Program.Folder, @"SupportingFiles/Settings.xml")))
            {
                //just make the file
                XmlDocument tDoc = new XmlDocument();
                tDoc.AppendChild(tDoc.CreateXmlDeclaration("1.0", "utf-8", "no"));
                tDoc.AppendChild(tDoc.CreateElement("KIT_SETTINGS"));
                tDoc.Save(Path.Combine(Program.Folder, @"SupportingFiles/Settings.xml"));
            }
            doc.Load(Path.Combine(Program.Folder, @"SupportingFiles/Settings.xml"));

            // RichTextBox.LoadFile with only a path expects RTF content; a file that is not valid
            // RTF makes it throw instead of showing plain text.
            if (File.Exists(Path.Combine(Program.Folder, @"SupportingFiles/KIT Quick Start.rtf")))
            {
                quickStartRichTextBox.LoadFile(Path.Combine(Program.Folder, @"SupportingFiles/KIT Quick Start.rtf"));
            }
            else
            {
                quickStartRichTextBox.Text = "No quick start guide file found, you may not have all the support files for the GUI";
            }

            // The XPath searches the whole document, and if several Setting elements share this
            // Name, SelectSingleNode returns the first in document order.
            XmlNode node = doc.SelectSingleNode("//Setting[@Name= 'GraphSpecPath']");
            if (node == null)
            {
                //node does not yet exist
                if (!Directory.Exists(graphController.specificationPath))
                {
                    //if default or loaded dir does not exist create it
                    Directory.CreateDirectory(graphController.specificationPath);
                }
            }
            else
            {
                //node exists, realdata
                string path = node.InnerText;
                // Directory.Exists returns false for empty or malformed paths rather than
                // throwing, so a blank node falls through to the default-folder branch.
                if (Directory.Exists(path))
                {
                    //if the path found in the xml exists, great, save it
                    graphController.specificationPath = path;
                }
                else
                {
                    //path doesnt exist, not great
                    if (!Directory.Exists(graphController.specificationPath))
                    {
                        //if default or loaded dir does not exist create it
                        Directory.CreateDirectory(graphController.specificationPath);
                    }
                }
            }

            // Same rule as the graph spec path, applied to the command list folder.
            node = doc.SelectSingleNode("//Setting[@Name= 'CommandListPath']");
            if (node == null)
            {
                //node does not yet exist
                if (!Directory.Exists(commandFolderPath))
                {
                    //if default or loaded dir does not exist create it
                    Directory.CreateDirectory(commandFolderPath);
                }
            }
            else
            {
                //node exists, realdata
                string path = node.InnerText;
                if (Directory.Exists(path))
                {
                    //if the path found in the xml exists, great, save it
                    commandFolderPath = path;
                }
                else
                {
                    //path doesnt exist, not great
                    if (!Directory.Exists(commandFolderPath))
                    {
                        //if default or loaded dir does not exist create it
                        Directory.CreateDirectory(commandFolderPath);
                    }
                }
            }

            // Same rule, applied to the firmware folder; the Load handler still reads the firmware
            // list file from the program folder.
            node = doc.SelectSingleNode("//Setting[@Name= 'FirmwareListPath']");
            if (node == null)
            {
                //node does not yet exist
                if (!Directory.Exists(firmwareFolderPath))
                {
                    //if default or loaded dir does not exist create it
                    Directory.CreateDirectory(firmwareFolderPath);
                }
            }
            else
            {
                //node exists, realdata
                string path = node.InnerText;
                if (Directory.Exists(path))
                {
                    //if the path found in the xml exists, great, save it
                    firmwareFolderPath = path;
                }
                else
                {
                    //path doesnt exist, not great
                    if (!Directory.Exists(firmwareFolderPath))
                    {
                        //if default or loaded dir does not exist create it
                        Directory.CreateDirectory(firmwareFolderPath);
                    }
                }
            }

            // Same rule, applied to the logging base folder used later by initializeLogging.
            node = doc.SelectSingleNode("//Setting[@Name= 'LoggingFolderPath']");
            if (node == null)
            {
                //node does not yet exist
                if (!Directory.Exists(loggingBaseFolderPath))
                {
                    //if default or loaded dir does not exist create it
                    Directory.CreateDirectory(loggingBaseFolderPath);
                }
            }
            else
            {
                //node exists, realdata
                string path = node.InnerText;
                if (Directory.Exists(path))
                {
                    //if the path found in the xml exists, great, save it
                    loggingBaseFolderPath = path;
                }
                else
                {
                    //path doesnt exist, not great
                    if (!Directory.Exists(loggingBaseFolderPath))
                    {
                        //if default or loaded dir does not exist create it
                        Directory.CreateDirectory(loggingBaseFolderPath);
                    }
                }
            }

            // A missing node keeps whatever value tooltipDuration already holds.
            node = doc.SelectSingleNode("//Setting[@Name= 'TooltipDuration']");
            if (node == null)
            {
                //not really a big deal, we have a hardcoded default anyways
                //node does not yet exist
            }
            else
            {
                //node exists, realdata
                string data = node.InnerText;
                // Text that is not an integer makes int.Parse throw FormatException, which leaves
                // the constructor. The enum cast does not check the value, so any integer becomes
                // a TooltipDurationSetting.
                if (data != "")
                {
                    tooltipDuration = (TooltipDurationSetting)int.Parse(data);
                }
            }
        }
        /// <summary>
        /// Reloads the file rather than building a new one, so Setting nodes this method does not
        /// touch survive. Each folder path is written only while its directory exists, so a folder
        /// deleted since start-up leaves its previous value in the file; the tooltip setting is
        /// written in every case.
        /// </summary>
        private void saveSettingsXML()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            if (!File.Exists(Path.Combine(Program.Folder, @"SupportingFiles/Settings.xml")))
            {
                // A new file gets an empty settings root, so the Load below can read it.
                System.IO.File.WriteAllText(Path.Combine(Program.Folder, @"SupportingFiles/Settings.xml"), "<KIT_SETTINGS />");
            }
            doc.Load(Path.Combine(Program.Folder, @"SupportingFiles/Settings.xml"));

            // Settings found by the later searches may sit anywhere in the document, but new
            // Setting nodes are appended under this root.
            XmlNode root = doc.SelectSingleNode("//KIT_SETTINGS");
            if (root == null)
            {
                //create root element
                XmlElement _root = doc.CreateElement("KIT_SETTINGS");
                doc.AppendChild(_root);
                //save off the reference
                root = _root;
            }

            if (Directory.Exists(graphController.specificationPath))
            {
                // Updating an existing node in place keeps one Setting per Name, provided the file
                // had no duplicates.
                XmlNode child = doc.SelectSingleNode("//Setting[@Name= 'GraphSpecPath']");
                if (child != null)
                {
                    //node alread exists, we just need to save the new value
                    child.InnerText = graphController.specificationPath;
                }
                else
                {
                    //node does not yet exist, we make it with a name & save
                    child = doc.CreateElement("Setting");
                    XmlAttribute attribute = doc.CreateAttribute("Name");
                    attribute.Value = "GraphSpecPath";
                    child.Attributes.Append(attribute);
                    child.InnerText = graphController.specificationPath;
                    root.AppendChild(child);
                }
            }

            // Same update-or-append step for the command list folder.
            if (Directory.Exists(commandFolderPath))
            {
                XmlNode child = doc.SelectSingleNode("//Setting[@Name= 'CommandListPath']");
                if (child != null)
                {
                    //node alread exists, we just need to save the new value
                    child.InnerText = commandFolderPath;
                }
                else
                {
                    //node does not yet exist, we make it with a name & save
                    child = doc.CreateElement("Setting");
                    XmlAttribute attribute = doc.CreateAttribute("Name");
                    attribute.Value = "CommandListPath";
                    child.Attributes.Append(attribute);
                    child.InnerText = commandFolderPath;
                    root.AppendChild(child);
                }
            }

            // Same update-or-append step for the firmware folder.
            if (Directory.Exists(firmwareFolderPath))
            {
                XmlNode child = doc.SelectSingleNode("//Setting[@Name= 'FirmwareListPath']");
                if (child != null)
                {
                    //node alread exists, we just need to save the new value
                    child.InnerText = firmwareFolderPath;
                }
                else
                {
                    //node does not yet exist, we make it with a name & save
                    child = doc.CreateElement("Setting");
                    XmlAttribute attribute = doc.CreateAttribute("Name");
                    attribute.Value = "FirmwareListPath";
                    child.Attributes.Append(attribute);
                    child.InnerText = firmwareFolderPath;
                    root.AppendChild(child);
                }
            }

            // Same update-or-append step for the logging folder.
            if (Directory.Exists(loggingBaseFolderPath))
            {
                XmlNode child = doc.SelectSingleNode("//Setting[@Name= 'LoggingFolderPath']");
                if (child != null)
                {
                    //node alread exists, we just need to save the new value
                    child.InnerText = loggingBaseFolderPath;
                }
                else
                {
                    //node does not yet exist, we make it with a name & save
                    child = doc.CreateElement("Setting");
                    XmlAttribute attribute = doc.CreateAttribute("Name");
                    attribute.Value = "LoggingFolderPath";
                    child.Attributes.Append(attribute);
                    child.InnerText = loggingBaseFolderPath;
                    root.AppendChild(child);
                }
            }

            // Stored as the enum's integer value, the form loadSettingsXML parses back with
            // int.Parse.
            XmlNode tooltipChild = doc.SelectSingleNode("//Setting[@Name= 'TooltipDuration']");
            if (tooltipChild != null)
            {
                //node alread exists, we just need to save the new value
                tooltipChild.InnerText = ((int)tooltipDuration).ToString();
            }
            else
            {
                //node does not yet exist, we make it with a name & save
                tooltipChild = doc.CreateElement("Setting");
                XmlAttribute attribute = doc.CreateAttribute("Name");
                attribute.Value = "TooltipDuration";
                tooltipChild.Attributes.Append(attribute);
                tooltipChild.InnerText = ((int)tooltipDuration).ToString();
                root.AppendChild(tooltipChild);
            }

            // Overwrites the whole file with the updated document.
            doc.Save(Path.Combine(Program.Folder, @"SupportingFiles/Settings.xml"));
        }

        #region updated communication Functions

        /// <summary>
        /// Builds a seven-byte frame, HEADER_FOOTER, 0x01, four zero bytes, HEADER_FOOTER, and
        /// writes it to serialPort1. The reply is not read here; the flag is set after the write
        /// and the method returns an empty string. Writing to a closed port throws
        /// InvalidOperationException, and with the Load handler's WriteTimeout a stalled write
        /// throws TimeoutException after one second.
        /// </summary>
        private String GetISFversion()
        {
            List<byte> dataBytes = new List<byte>();
            dataBytes.Add(HEADER_FOOTER);
            dataBytes.Add(0x01);
            dataBytes.Add(0x00);
            dataBytes.Add(0x00);
            dataBytes.Add(0x00);
            dataBytes.Add(0x00);
            dataBytes.Add(HEADER_FOOTER);

            serialPort1.Write(dataBytes.ToArray(), 0, dataBytes.Count);
            // Set only after Write returns, so if Write throws the flag is left as it was.
            isISFResponse = true;
            return "";
        }

        #endregion

        #region Design interaction functions
        /// <summary>
        /// Order matters: the DataReceived handler, delegates, collections, queues and
        /// hostMailState must all be ready before checkCommandArgs opens a port, because the
        /// handshake reply travels through them.
        /// </summary>
        private void frmMailBoxFrdm_ISF_Demo_Load(object sender, EventArgs e)
        {

            serialPort1.ReceivedBytesThreshold = 1;
            baudRateComboBox.SelectedIndex = 9;
            // Writes that cannot finish within 1000 ms throw TimeoutException instead of blocking
            // the caller.
            serialPort1.WriteTimeout = 1000;
            // Subscribed before any port is opened, so bytes from the start-up handshake already
            // reach the parser.
            serialPort1.DataReceived += ISF_DataReceived_2_0_Burst;

            // The firmware list is found in the program's folder, not taken from firmwareFolderPath.
            freedomHandler = new FreedomHandler(Path.Combine(Program.Folder, @"SupportingFiles/FirmwareFiles/FirmwareFileList.xml"));
            // Each firmware entry is shown through its display member instead of its ToString
            // text.
            firmwareListBox.DisplayMember = "display";
            foreach (FreedomHandler.FirmwareFileInfo file in freedomHandler.FirmwareList)
            {
                firmwareListBox.Items.Add(file);
            }
            // Selects the first firmware file when the list is not empty; an empty list leaves
            // nothing selected.
            if (firmwareListBox.Items.Count > 0)
            {
                firmwareListBox.SelectedIndex = 0;
            }
            freedomBoardList = freedomHandler.getBoards();
            foundFrdmListBox.DisplayMember = "Display";
            // The "Show all firmware" entry takes index 0, so boards start at index 1. With two
            // boards there are three items and index 1, the first board, is selected; with none
            // only the placeholder is there and index 0 is chosen.
            foundFrdmListBox.Items.Add("Show all firmware");
            foreach (FreedomHandler.Device device in freedomBoardList)
            {
                foundFrdmListBox.Items.Add(device);
            }
            if (foundFrdmListBox.Items.Count > 1)
            {
                foundFrdmListBox.SelectedIndex = 1;
            }
            else if (foundFrdmListBox.Items.Count > 0)
            {
                foundFrdmListBox.SelectedIndex = 0;
            }

            // Stored as delegates so worker and timer threads can hand them to BeginInvoke and run
            // them on the UI thread.
            writeResponceDelegate = newWriteResponce;
            scrollStreamDel = scrollStream;
            writeGraphDel = writeToGraph;
            scrollTimerCallback = scrollStreamInvoker;
            // System.Threading.Timer runs its callback on a thread-pool thread; Change(100, 30)
            // fires it first after 100 ms and then every 30 ms.
            scrollTimer = new System.Threading.Timer(scrollTimerCallback);
            scrollTimer.Change(100, 30);
            setTooltipDuration();
            #region build App packets
            // Commands are added in declaration-group order: reads, state writes, the eight rate
            // frames, four ranges, then the CI frames.
            definedCommands = new List<byte[]>();
            definedCommands.Add(READ_STATE);
            definedCommands.Add(READ_REPORT_RATE);
            definedCommands.Add(READ_XYZ_OUT);
            definedCommands.Add(READ_FULL_SCALE_RANGE);
            definedCommands.Add(WRITE_STATE_UNSUB);
            definedCommands.Add(WRITE_STATE_SUBED);
            definedCommands.Add(WRITE_STATE_ONESHOT);
            definedCommands.Add(WRITE_STATE_STREAM);
            definedCommands.Add(APP_SET_RR_640);
            definedCommands.Add(APP_SET_RR_320);
            definedCommands.Add(APP_SET_RR_160);
            definedCommands.Add(APP_SET_RR_80);
            definedCommands.Add(APP_SET_RR_40);
            definedCommands.Add(APP_SET_RR_20);
            definedCommands.Add(APP_SET_RR_10);
            definedCommands.Add(APP_SET_RR_05);
            definedCommands.Add(APP_SET_RANGE_1600);
            definedCommands.Add(APP_SET_RANGE_800);
            definedCommands.Add(APP_SET_RANGE_400);
            definedCommands.Add(APP_SET_RANGE_200);
            definedCommands.Add(CI_RESET_APP);
            definedCommands.Add(CI_RESET_MAILBOX);
            definedCommands.Add(CI_READ_CONFIG);
            definedCommands.Add(CI_SET_BLOCK_XFER);
            definedCommands.Add(CI_SETUP_MAILBOX);
            definedCommands.Add(CI_BLOCK_XFER);
            definedCommands.Add(CI_READ_VERSION);
            #endregion
            // Both collections drain themselves from their CollectionChanged handlers, so each
            // handler must be attached before the first packet is added.
            unhandledPackets = new ObservableCollection<ISF_Packet_2_0>();
            unhandledPackets.CollectionChanged += unhandledPackets_CollectionChanged;

            ciPackets = new ObservableCollection<ISF_Packet_2_0>();
            ciPackets.CollectionChanged += ciPackets_CollectionChanged;

            // Concurrent queues because packets are enqueued by the receive path and dequeued by
            // streamBgw on another thread.
            graphPacketsQueue = new ConcurrentQueue<GraphDataHolder>();

            pointsToPlot = new ConcurrentQueue<PlotDataHolder>();

            packetsLost = 0;
            // The parser state starts at waiting for a start byte, so the first frame is
            // recognised from its opening byte.
            comState = Packet_Parser_2_0_State.AWAITING_START_BYTE;

            // FINDING is the state in which ciPackets_CollectionChanged treats the first
            // long-enough reply as the handshake; checkCommandArgs depends on that to set
            // isISFDevice.
            hostMailState = HOST_MAILBOX_COM_STATE.FINDING;

            initializeLogging();

            checkCommandArgs();
        }
        /// <summary>
        /// Fills the port list, and if the first command-line argument contains "COM" tries to open
        /// it and run the handshake. On success it initialises the device, enables controls and
        /// shows the port and baud rate; on failure or any exception it closes the port. Afterwards
        /// a false isISFDevice or a closed port shows a message and returns; otherwise the version
        /// request is sent.
        /// </summary>
        private void checkCommandArgs()
        {
            comPortNames = System.IO.Ports.SerialPort.GetPortNames();
            comPortComboBox.Items.Clear();
            comPortComboBox.Items.AddRange(comPortNames);
            // Index 0 of GetCommandLineArgs is the program itself, so args[1] is the first user
            // argument; Contains is case-sensitive, so "com5" is not accepted while "COM5" is.
            string[] args = System.Environment.GetCommandLineArgs();
            if (args.Count() > 1 && args[1].Contains("COM"))
            {
                serialPort1.PortName = args[1];
                if (!serialPort1.IsOpen)
                {
                    // Non-empty combo-box text that is not one of the listed port names replaces
                    // the port taken from the command line.
                    if (!comPortComboBox.Items.Contains(comPortComboBox.Text) && comPortComboBox.Text != "")
                    {
                        serialPort1.PortName = comPortComboBox.Text;

                    }
                    // Any exception from opening the port or the handshake lands in the bare
                    // catch, which clears isISFDevice and closes the port before the message
                    // below.
                    try
                    {
                        serialPort1.Open();

                        if (serialPort1.IsOpen)
                        {
                            ISF_FIND();

                            // isISFDevice is set true by ciPackets_CollectionChanged when, in
                            // FINDING state, a packet with at least four content bytes arrives.
                            if (isISFDevice)
                            {
                                // flush stream data from command line startup
                                while (serialPort1.BytesToRead > 0)
                                {
                                    serialPort1.ReadExisting();
                                }
                                Thread.Sleep(10);

                                ISF_INIT();
                                //have a button to try and get the handshake again
                                noConButtonToggle(true);
                                toggleControls(true);

                                // The port name is added when missing so the IndexOf below finds
                                // it instead of returning -1.
                                if (!comPortComboBox.Items.Contains(serialPort1.PortName))
                                {
                                    comPortComboBox.Items.Add(serialPort1.PortName);
                                }

                                comPortComboBox.SelectedIndex = comPortComboBox.Items.IndexOf(serialPort1.PortName);

                                // Shows the baud rate the port actually opened with.
                                baudRateComboBox.Text = serialPort1.BaudRate.ToString();
                            }
                            else
                            {
                                serialPort1.Close();
                                isISFDevice = false;
                                btnOpenComm.Enabled = false;
                                noConButtonToggle(false);
                                toggleControls(false);
                            }
                        }
                    }
                    catch
                    {
                        isISFDevice = false;
                        serialPort1.Close();
                    }
                }
            }
            // Reached whether or not a COM argument was given, so a false isISFDevice at this
            // point produces this message.
            if (!isISFDevice)
            {
                MessageBox.Show("No compatible Devices found!");
                noConButtonToggle(true);
                return;
            }
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("COM Port not Open");
                return;
            }
            // Sent only once a device answered and the port is still open.
            GetISFversion();
            rtbCmd.AppendText(" ---- Device connected at " + serialPort1.PortName + " -----");
        }

        /// <summary>
        /// Drains ciPackets from the front. The RemoveAt calls raise this handler again with Remove
        /// actions, and the early return stops that re-entry from processing the list a second
        /// time. In FINDING state a packet with four or more content bytes becomes the handshake:
        /// the state moves to INIT_MAIL1 and the device flags are set, while shorter packets are
        /// dropped; in every other state the packet is handed to the response writer.
        /// </summary>
        void ciPackets_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if ((e.Action == NotifyCollectionChangedAction.Remove) || (e.Action == NotifyCollectionChangedAction.Reset))
            {
                return;
            }

            while (ciPackets.Count > 0) 
            {
                ISF_Packet_2_0 thisPacket = ciPackets[0];
                ciPackets.RemoveAt(0);

                switch (hostMailState) 
                {
                    case HOST_MAILBOX_COM_STATE.FINDING:
                        if (thisPacket.contents.Count >= 4)
                        {
                            hostMailState = HOST_MAILBOX_COM_STATE.INIT_MAIL1;
                            responseReceived = true;
                            isISFDevice = true;
                        }
                        break;

                    default:
                        //common behavior, handle and write packet.
                        if (this.InvokeRequired)
                        {
                            // BeginInvoke queues newWriteResponce on the UI thread and returns at
                            // once, so this loop does not wait for the display.
                            this.BeginInvoke(writeResponceDelegate, thisPacket);
                        }
                        else
                        {
                            newWriteResponce(thisPacket);
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Drains unhandledPackets, routing each by protocol ID and, for command-interpreter
        /// packets, by the response bit, message type, source byte and masked flag bits. As with
        /// ciPackets, the early return ignores the Remove events this handler's own RemoveAt calls
        /// raise.
        /// </summary>
        void unhandledPackets_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if ((e.Action == NotifyCollectionChangedAction.Remove) || (e.Action == NotifyCollectionChangedAction.Reset))
            {
                return;
            }
   
            while (unhandledPackets.Count > 0)
            {
                ISF_Packet_2_0 thisPacket = unhandledPackets[0];
                unhandledPackets.RemoveAt(0);

                switch ((KNOWN_PROTOCOLS)thisPacket.protocolID)
                {
                    #region COMMAND_INTERPRETER
                    case KNOWN_PROTOCOLS.COMMAND_INTERPRETER:
                        {
                            thisPacket.protocolName = "ISF Command Interpreter";
                            // Breaking rather than returning goes on with any later packets in
                            // the collection.
                            if (thisPacket.contents.Count < 2)
                            {
                                //there is literally no chance this is a complete and complient packet.
                                break;
                            }

                            #region variable spec
                            // Bit 7 of the second byte marks a response and the low seven bits are
                            // the message type: 0x85 gives isResponse true and mtype 0x05, while
                            // 0x05 counts as a lost packet and is dropped.
                            bool isResponse = (thisPacket.contents[1] & 0x80) > 0;
                            int mtype;

                            #endregion
                            if (isResponse == false)
                            {
                                packetsLost++;
                                break;
                            }
                            mtype = (thisPacket.contents[1] & 0x7F);

                            switch (mtype)
                            {
                                case (int)CI_RESPONSE.CI_ERROR_NONE:
                                case (int)CI_RESPONSE.CI_VERSION_RESPONSE:
                                case (int)CI_RESPONSE.CI_RESP_QUICKREAD:
                                    // The first content byte is the source: 0x00 and MAILBOX_ADDR
                                    // go into ciPackets, whose handler runs synchronously on this
                                    // thread before the loop continues.
                                    byte source = thisPacket.contents[0];
                                    switch (source)
                                    { 
                                        case 0x00:
                                        case MAILBOX_ADDR:
                                            thisPacket.ResponseKind = ResponceType.CI;
                                            ciPackets.Add(thisPacket);
                                            break;
                                        case OUR_APP_ADDR:
                                            // Masking with 0x74 keeps bits 6, 5, 4 and 2: 0x80
                                            // masks to 0x00 and goes to the writer as CI, 0xC0
                                            // masks to 0x40 and is graphed. Any other masked value
                                            // leaves the packet neither shown nor queued.
                                            int interpreterMType =  (thisPacket.contents[1] & 0x74);
                                            switch (interpreterMType)
                                            	{
	                                                case 0x00:
                                                        thisPacket.ResponseKind = ResponceType.CI; //to parse
                                                        if (this.InvokeRequired)
                                                        {
                                                            this.BeginInvoke(writeResponceDelegate, thisPacket);
                                                        }
                                                        else
                                                        {
                                                            newWriteResponce(thisPacket);
                                                        }
                                                        break;
                                                    case 0x40:
                                                        //graph
                                                        if (!streamBgw.IsBusy)
                                                        {
                                                            //check if the streaming background worker is running, and start it up if not
                                                            streamBgw.RunWorkerAsync();
                                                        }
                                                        thisPacket.ResponseKind = ResponceType.QR;
                                                        // The first four bytes are removed and the same list
                                                        // object is queued for graphing and passed to the
                                                        // writer, so both see only the trimmed bytes.
                                                        thisPacket.contents.RemoveRange(0, 4);
                                                        graphPacketsQueue.Enqueue(new GraphDataHolder() { data = thisPacket.contents, StreamID = -1 });
                                                        if (this.InvokeRequired)
                                                        {
                                                            this.BeginInvoke(writeResponceDelegate, thisPacket);
                                                        }
                                                        else
                                                        {
                                                            newWriteResponce(thisPacket);
                                                        }
                                                        break;
                                                }

                                            break;
                                        // Only packets whose source equals RLI_APP_ADDR are
                                        // handled here; other source bytes are dropped. With an
                                        // RLI transaction in progress the packet goes to the
                                        // writer as RLI; otherwise it is routed by the same 0x74
                                        // mask used for OUR_APP_ADDR.
                                        default:
                                            //mail chanel
                                            if (thisPacket.contents[0] == RLI_APP_ADDR)
                                            {
                                                //ensure empty mail response was not from the CI
                                                if (RLI_Store.action != RLI_ACTION.NONE)
                                                {
                                                    thisPacket.ResponseKind = ResponceType.RLI;
                                                    if (this.InvokeRequired)
                                                    {
                                                        this.BeginInvoke(writeResponceDelegate, thisPacket);
                                                    }
                                                    else
                                                    {
                                                        newWriteResponce(thisPacket);
                                                    }
                                                }
                                                else//received a packet from the RLI app, but no active RLI transactions, it was from the command interpreter
                                                {
                                                    switch (thisPacket.contents[1] & 0x74)
                                                    {
                                                        case 0x00:
                                                            thisPacket.ResponseKind = ResponceType.CI; //to parse
                                                            if (this.InvokeRequired)
                                                            {
                                                                this.BeginInvoke(writeResponceDelegate, thisPacket);
                                                            }
                                                            else
                                                            {
                                                                newWriteResponce(thisPacket);
                                                            }
                                                            break;
                                                        case 0x40:
                                                            //graph
                                                            if (!streamBgw.IsBusy)
                                                            {
                                                                //check if the streaming background worker is running, and start it up if not
                                                                streamBgw.RunWorkerAsync();
                                                            }
                                                            thisPacket.ResponseKind = ResponceType.QR;
                                                            thisPacket.contents.RemoveRange(0, 4);
                                                            graphPacketsQueue.Enqueue(new GraphDataHolder() { data = thisPacket.contents, StreamID = -1 });
                                                            if (this.InvokeRequired)
                                                            {
                                                                this.BeginInvoke(writeResponceDelegate, thisPacket);
                                                            }
                                                            else
                                                            {
                                                                newWriteResponce(thisPacket);
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                    break;
                                // Any other message type is treated as a failed response: on the
                                // cmdIntTab tab it is shown as a CI error, otherwise only a packet
                                // from RLI_APP_ADDR is reported as an RLI error, and the rest are
                                // dropped.
                                default:
                                    #region have responce
                                    {
                                        if (currentTab == "cmdIntTab")
                                        {
                                            thisPacket.ResponseKind = ResponceType.CI;
                                            handleErrorPacket(thisPacket);
                                        }
                                        else if (thisPacket.contents[0] == RLI_APP_ADDR)
                                        {
                                            thisPacket.ResponseKind = ResponceType.RLI;
                                            handleErrorPacket(thisPacket);
                                        }
                                        break;
                                    }
                                    #endregion
                            }
                            break;
                        }
                    #endregion
                    #region CI_STREAM
                    // The first content byte selects the kind of streaming packet, and this branch
                    // reads it without a length check.
                    case KNOWN_PROTOCOLS.CI_STREAMING:
                        thisPacket.protocolName = "ISF CI Streaming";
                        switch (thisPacket.contents[0])
                        {
                            case 0x82:
                                thisPacket.ResponseKind = ResponceType.QR;

                                if (!streamBgw.IsBusy)
                                {
                                    //check if the streaming background worker is running, and start it up if not
                                    streamBgw.RunWorkerAsync();
                                }
                                // Trace with contents 0x82, a, b, c, 0x05, d1, d2: four bytes are
                                // removed, 0x05 becomes streamID, and d1, d2 are queued. ToList
                                // queues a copy, so reinserting the ID for display does not put it
                                // back into the graph data.
                                thisPacket.contents.RemoveRange(0, 4);


                                byte streamID = thisPacket.contents[0];
                                thisPacket.contents.RemoveAt(0);

                                graphPacketsQueue.Enqueue(new GraphDataHolder() { data = thisPacket.contents.ToList(), StreamID = streamID });
                                thisPacket.contents.Insert(0, streamID);//add it back in for displaying to command interpreter

                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke(writeResponceDelegate, thisPacket);
                                }
                                else
                                {
                                    newWriteResponce(thisPacket);
                                }
                                break;

                            // 0x80 packets are shown as plain CI responses.
                            case 0x80:
                                thisPacket.ResponseKind = ResponceType.CI; //to parse
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke(writeResponceDelegate, thisPacket);
                                }
                                else
                                {
                                    newWriteResponce(thisPacket);
                                }
                                break;

                            // 0x81 and every unlisted first byte are shown with an error-marked
                            // protocol name.
                            case 0x81:
                            default:
                                thisPacket.protocolName = "ISF CI Streaming - ERROR? - ";
                                thisPacket.ResponseKind = ResponceType.CI; //to parse
                                //something may have screwed up
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke(writeResponceDelegate, thisPacket);
                                }
                                else
                                {
                                    newWriteResponce(thisPacket);
                                }
                                break;
                        }
                        break;
                    #endregion
                    // Packets with an unknown protocol ID are still shown, parsed as CI responses.
                    default:
                        thisPacket.ResponseKind = ResponceType.CI; //to parse
                        //something may have screwed up
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(writeResponceDelegate, thisPacket);
                        }
                        else
                        {
                            newWriteResponce(thisPacket);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Sets errorString and moves a pending RLI_Store action to its error counterpart, for
        /// example READ to ERROR_READ; with no action pending, a packet marked RLI is shown as CI
        /// instead. Actions not listed are left unchanged. The packet is then written on the UI
        /// thread.
        /// </summary>
        private void handleErrorPacket(ISF_Packet_2_0 thisPacket)
        {
            errorString = " Error! ";
            switch (RLI_Store.action)
            {
                case RLI_ACTION.CHANGE_SLAVE:
                    RLI_Store.action = RLI_ACTION.ERROR_CHANGE_SLAVE;
                    break;
                case RLI_ACTION.READ:
                    RLI_Store.action = RLI_ACTION.ERROR_READ;
                    break;
                case RLI_ACTION.WRITE:
                    RLI_Store.action = RLI_ACTION.ERROR_WRITE;
                    break;
                case RLI_ACTION.NONE:
                    if (thisPacket.ResponseKind == ResponceType.RLI) //all bases are covered, unlikely this happens
                    {
                        thisPacket.ResponseKind = ResponceType.CI;
                    }
                    break;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke(writeResponceDelegate, thisPacket);
            }
            else
            {
                newWriteResponce(thisPacket);
            }
        }
        /// <summary>
        /// Overload for ISF_Packet: sets the same error text but leaves RLI_Store alone and queues
        /// the write through BeginInvoke without checking InvokeRequired.
        /// </summary>
        private void handleErrorPacket(ISF_Packet thisPacket)
        {
            errorString = " Error! ";
            this.BeginInvoke(writeResponceDelegate, thisPacket);
        }
        /// <summary>
        /// Runs on the worker thread. The graph name-to-index map is built once at start, and the
        /// loop yields when the queue is empty and otherwise plots each dequeued payload until
        /// cancellation is requested. On exit, normal or by exception, the queue is replaced and
        /// streamDebouncing cleared, so the next graph packet can start the worker again.
        /// </summary>
        private void streamBgw_DoWork(object sender, DoWorkEventArgs e)
        {
            // A second run that finds the flag already set returns at once, leaving the running
            // loop as the only consumer of the queue.
            if (streamDebouncing)
            {
                return;//don't spin up two background workers on accident
            }
            //it should never get started twice
            streamDebouncing = true;

            try
            {
                Dictionary<String, int> graphIndexDict = buildGraphIndexDict();
                while (streamBgw.CancellationPending == false)
                {

                    if (graphPacketsQueue.IsEmpty)
                    {
                        // Yield gives up the rest of the time slice, so an empty queue makes this
                        // loop spin rather than wait on a signal.
                        System.Threading.Thread.Yield();//blocks until this thread gets scheduled again-ish, maybe not great for this application
                        continue;
                    }


                    GraphDataHolder dataHolder;
                    if (graphPacketsQueue.TryDequeue(out dataHolder))
                    {
                        // With graphing switched off the whole queue is replaced, discarding every
                        // payload still pending, not just this one.
                        if (graphingToggleCI.Checked == false)
                        {
                            graphPacketsQueue = new ConcurrentQueue<GraphDataHolder>();//reset the packetsto plot queue
                            continue;
                        }
                        graphCleared = false;
                        // Keys of the returned map have the form "graphName,plotIndex" and each
                        // value holds y at index 0 and x at index 1.
                        Dictionary<string, double[]> graphableValues = graphController.getPlotValues(dataHolder.data, dataHolder.StreamID);

                        // Points are queued for logging only while at least one item is logging
                        // with graphLogStream set. The list is read under the lock the UI thread
                        // changes it with.
                        lock (loggableItems)
                        {
                            if (loggableItems.Exists(l => l.currentlyLogging == true && l.graphLogStream == true))
                            {
                                enqueueGraphPointsForLogging(graphableValues);
                            }
                        }

                        
                        int index, graphIndex;
                        foreach (string key in graphableValues.Keys)
                        {
                            // For a key "G1,2" with value {3.5, 120}, the map gives G1's control
                            // index, plot 2 is chosen, and PlotXYAppend(120, 3.5) is called. A
                            // graph name missing from graphIndexDict throws KeyNotFoundException,
                            // which ends the loop through the catch.
                            string[] indexStrings = key.Split(',');
                            graphIndex = graphIndexDict[indexStrings[0]];
                            index = int.Parse(indexStrings[1]);
                            if (this.InvokeRequired)
                            {
                                // The plot and both coordinates are looked up on this worker
                                // thread before BeginInvoke queues the append on the UI thread.
                                this.BeginInvoke(writeGraphDel, ((ScatterGraph)graphLayoutPanel.Controls[graphIndex]).Plots[index], graphableValues[key][1], graphableValues[key][0]);
                            }
                            else
                            {
                                writeToGraph(((ScatterGraph)graphLayoutPanel.Controls[graphIndex]).Plots[index], graphableValues[key][1], graphableValues[key][0]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reported as closeWriteStreams reports its failures.
                Console.WriteLine(ex.Message);
                streamDebouncing = false;
            }
            

            // Clearing the queue here drops any data left from the stopped run.
            graphPacketsQueue = new ConcurrentQueue<GraphDataHolder>();
            streamDebouncing = false;
        }
        /// <summary>
        /// Appends one point to the end of the plot's existing data, then yields the rest of the
        /// calling thread's time slice.
        /// </summary>
        private void writeToGraph(NationalInstruments.UI.ScatterPlot plot, double x, double y)
        {
            plot.PlotXYAppend(x, y);
            System.Threading.Thread.Yield();
        }
        /// <summary>
        /// Maps each graph's Name to its position in graphLayoutPanel.Controls. The foreach casts
        /// every control to ScatterGraph, so any other control type throws InvalidCastException,
        /// and two graphs with the same Name make Add throw ArgumentException.
        /// </summary>
        public Dictionary<String, int> buildGraphIndexDict()
        {
            Dictionary<String, int> outDict = new Dictionary<string, int>();
            foreach (ScatterGraph graph in graphLayoutPanel.Controls)
            {
                outDict.Add(graph.Name, graphLayoutPanel.Controls.IndexOf(graph));
            }
            return outDict;

        }
        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread. If serialParseBackground is
        /// already busy nothing is started; the bytes are not read here and stay in the port's
        /// input buffer.
        /// </summary>
        private void ISF_DataReceived_2_0_Burst(object sender, EventArgs e)
        {
            if (!serialParseBackground.IsBusy)
            {
                serialParseBackground.RunWorkerAsync();
            }
        }

        #endregion


        #endregion
    }
}
