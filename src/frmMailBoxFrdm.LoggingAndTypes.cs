/*
 * Keeps per-graph CSV logging in step with the graphs, writes queued rows to files on a worker
 * thread, and declares the packet, protocol, state and logging types the form uses.
 * updateLoggingTab rebuilds the graph entries of loggableItems and their rows of controls.
 * enqueueGraphPointsForLogging turns each new set of plotted points into one CSV line per logging
 * graph, and logBgw_DoWork writes those lines until it is cancelled. The list is locked while it
 * changes and while it is drained. The Log All and Stop All buttons toggle every item's checkbox
 * and start or cancel the worker.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using NationalInstruments.UI;
using System.IO.Ports;
using System.IO;
using NationalInstruments.UI.WindowsForms;

namespace MeldaRio
{
    /// <summary>
    /// Class to hold all data contexts and application flow control for v2.
    /// Partical class seperated into multiple files for clarity sake
    /// </summary>
    public partial class frmMailBoxFrdm : Form
    {
        /// <summary>
        /// Rebuilds every graph-backed logging entry from graphController.graphs, so call it after
        /// graphs are added, removed or renamed. Entries whose graphLogStream is false are kept as
        /// they are.
        /// </summary>
        private void updateLoggingTab() {
            if (!loggingInitialzied)
                return;
            //Housekeeping
            String timeAlteredString = DateTime.Now.ToLongTimeString().Replace(":", "-");

            // The list changes and writers close under the lock that logBgw and streamBgw read
            // the list with.
            lock (loggableItems) {
                //Remove any graph Logging streams
                foreach (LoggingItem iL in loggableItems.Where(x => x.graphLogStream)) {
                    // Takes this entry's row controls off the panel and disposes them; the entry
                    // itself is dropped after the loop.
                    loggingTableLayoutPanel.Controls.Remove(iL.itemFileNameTextBox);
                    loggingTableLayoutPanel.Controls.Remove(iL.itemLoggingToggle);
                    loggingTableLayoutPanel.Controls.Remove(iL.itemLabel);
                    iL.itemFileNameTextBox.Dispose();
                    iL.itemLoggingToggle.Dispose();
                    iL.itemLabel.Dispose();

                    // Blank controls are assigned so the fields never point at disposed ones.
                    iL.itemFileNameTextBox = new TextBox();
                    iL.itemLoggingToggle = new CheckBox();
                    iL.itemLabel = new Label();

                    // A writer is closed only for an item that is logging, and closing it under
                    // the lock means logBgw_DoWork cannot be writing to it at the same moment.
                    if (iL.currentlyLogging) {
                        iL.fileStream.Close();
                    }
                }
                // Removal waits until after the foreach, because removing from the list while the
                // Where enumerates it would throw.
                loggableItems.RemoveAll(x => x.graphLogStream);

                //reset TLP
                loggingTableLayoutPanel.RowCount = 4;
                // Goes back to four fixed 30-pixel rows, with the headers in row 0. Graph rows are
                // appended after these, so with two graphs they land in rows 4 and 5.
                loggingTableLayoutPanel.RowStyles.Clear();
                for (int i = 0; i < 4; i++)
                    loggingTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));

                //Add new graph streams
                foreach (GraphContainer graph in graphController.graphs) {
                    // Each new entry starts not logging. Its file name is the long time with
                    // colons swapped for dashes, plus the graph name, e.g. 14-05-33 Accel.csv when
                    // the culture writes 14:05:33.
                    loggableItems.Add(new LoggingItem() {
                        filename = timeAlteredString + " " + graph.name + ".csv",
                        graphLogStream = true,
                        itemName = graph.name,
                        itemsToLog = new ConcurrentQueue<string>(),
                        currentlyLogging = false,
                        controlName = graph.name + "_Log"
                    });
                }
            }

            //Add logging control for each item
            foreach (LoggingItem iL in loggableItems.Where(x => x.graphLogStream)) {
                //Increase TLP size
                loggingTableLayoutPanel.RowCount++;
                // The new row's index is RowCount - 1, and all three controls below use it as
                // their cell row.
                loggingTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));

                //Add name label
                Label itemNameLabel = new Label();
                itemNameLabel.Text = iL.itemName;
                itemNameLabel.Dock = DockStyle.Fill;
                itemNameLabel.TextAlign = ContentAlignment.MiddleLeft;
                loggingTableLayoutPanel.Controls.Add(itemNameLabel);
                loggingTableLayoutPanel.SetCellPosition(itemNameLabel, new TableLayoutPanelCellPosition(0, loggingTableLayoutPanel.RowCount - 1));

                //add file name box
                TextBox itemTextBox = new TextBox();
                // Control names are the graph name plus _Log plus _TextBox or _CheckBox, e.g.
                // Accel_Log_TextBox.
                itemTextBox.Name = iL.controlName + "_TextBox";
                itemTextBox.Text = iL.filename;
                itemTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                itemTextBox.Leave += new EventHandler(fileNameTextBox_Leave);
                itemTextBox.KeyUp += new KeyEventHandler(fileNameTextBox_KeyUp);
                loggingTableLayoutPanel.Controls.Add(itemTextBox);
                loggingTableLayoutPanel.SetCellPosition(itemTextBox, new TableLayoutPanelCellPosition(1, loggingTableLayoutPanel.RowCount - 1));

                //add toggle
                CheckBox itemCheckBox = new CheckBox();
                itemCheckBox.Name = iL.controlName + "_CheckBox";
                itemCheckBox.Appearance = Appearance.Button;
                itemCheckBox.Text = "Log";
                itemCheckBox.Dock = DockStyle.Fill;
                itemCheckBox.TextAlign = ContentAlignment.MiddleCenter;
                // Checked is set before the CheckedChanged handler is attached below, so building
                // the row does not raise a logging change.
                itemCheckBox.Checked = iL.currentlyLogging;
                loggingTableLayoutPanel.Controls.Add(itemCheckBox);
                loggingTableLayoutPanel.SetCellPosition(itemCheckBox, new TableLayoutPanelCellPosition(2, loggingTableLayoutPanel.RowCount - 1));
                itemCheckBox.CheckedChanged += new EventHandler(loggingEnabledCheck_CheckedChanged);

                //add an easy way to access the controls from a LogginItem
                iL.itemFileNameTextBox = itemTextBox;
                iL.itemLoggingToggle = itemCheckBox;
                iL.itemLabel = itemNameLabel;
            }
        }

        /// <summary>
        /// Builds one CSV line for each logging graph that has a key in pointsDict and queues it
        /// for logBgw_DoWork. The line starts with element 1 of the array under the dictionary's
        /// first key, followed by the lastValue of each non-stream plot.
        /// </summary>
        private void enqueueGraphPointsForLogging(Dictionary<string, double[]> pointsDict) {
            foreach (LoggingItem lI in loggableItems.Where(i => i.graphLogStream && i.currentlyLogging)) {
                // A key matches on its text before the first comma, so a key like Accel,X selects
                // the graph named Accel, and only for the entry whose itemName is Accel.
                foreach (GraphContainer graph in graphController.graphs.Where(g => pointsDict.Keys.Where(k => k.Split(',')[0] == g.name).Count() > 0 && g.name == lI.itemName)) {
                    StringBuilder s = new StringBuilder();
                    s.Append(pointsDict[pointsDict.Keys.ToArray()[0]][1].ToString() + ",");

                    //Only use points to be plotted (signalGraph output)
                    // Stream container plots hold raw stream data and are left out, so only
                    // plotted values reach the file.
                    List<PlotContainer> plotsAbbr = graph.plots.Where(p => !p.StreamContainer).ToList();

                    // The last plot is appended after the loop without a trailing separator; with
                    // plot values 1.5 and 2 the line reads x,1.5, 2, where x is the leading value.
                    for (int i = 0; i < plotsAbbr.Count - 1; i++) {
                        s.Append(plotsAbbr[i].lastValue + ", ");
                    }
                    s.Append(plotsAbbr[plotsAbbr.Count - 1].lastValue);
                    lI.itemsToLog.Enqueue(s.ToString());
                }
            }
        }

        /// <summary>
        /// Flushes and closes every entry's writer, including ones not logging. An entry whose
        /// writer is missing or already closed throws, and the catch prints the message and moves
        /// on to the next entry.
        /// </summary>
        private void closeWriteStreams() {
            foreach (LoggingItem iL in loggableItems) {
                try {
                    iL.fileStream.Flush();
                    iL.fileStream.Close();
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread until CancelAsync sets CancellationPending. Each pass writes
        /// at most one queued line per logging entry, then yields the thread before the next pass.
        /// </summary>
        private void logBgw_DoWork(object sender, DoWorkEventArgs e) {
            while (!logBgw.CancellationPending) {
                string currentString;
                // The UI thread changes the list and closes writers only under this lock.
                lock (loggableItems) {
                    foreach (LoggingItem lI in loggableItems.Where(x => x.currentlyLogging && !x.itemsToLog.IsEmpty)) {
                        if (lI.itemsToLog.TryDequeue(out currentString))
                            lI.fileStream.WriteLine(currentString);
                    }
                }
                Thread.Yield();
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged, so each toggled item goes through
        /// loggingEnabledCheck_CheckedChanged just as a user click would.
        /// </summary>
        private void logAllButton_Click(object sender, EventArgs e) {
            foreach (LoggingItem iL in loggableItems.Where(x => !x.currentlyLogging))
                iL.itemLoggingToggle.Checked = true;

            // IsBusy prevents a second RunWorkerAsync, which throws while the worker is still
            // running.
            if (!logBgw.IsBusy) {
                logBgw.RunWorkerAsync();
            }

            // The folder button stays disabled until Stop All, so the folder cannot change while
            // items log.
            changeLoggingFolderButton.Enabled = false;
        }

        private void stopLogAllButton_Click(object sender, EventArgs e) {
            foreach (LoggingItem iL in loggableItems.Where(x => x.currentlyLogging))
                iL.itemLoggingToggle.Checked = false;

            // CancelAsync only sets CancellationPending; the loop sees it on its next pass and the
            // worker then ends.
            if (logBgw.IsBusy) {
                logBgw.CancelAsync();
            }

            changeLoggingFolderButton.Enabled = true;
        }

        private void changeLoggingFolderButton_Click(object sender, EventArgs e) {

            if (loggableItems.Exists(x => x.currentlyLogging)) {
                MessageBox.Show("You must stop logging all items before changing the logging folder");
                return;
            }
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.ShowNewFolderButton = true;
            // The dialog opens at the current folder. A new path is taken only on OK and only if
            // the directory exists; otherwise both the folder and the shown path stay as they
            // were.
            folderDialog.SelectedPath = loggingBaseFolderPath;

            DialogResult result = folderDialog.ShowDialog();

            if (result == DialogResult.OK && Directory.Exists(folderDialog.SelectedPath)) {
                loggingFolderNameBox.Text = folderDialog.SelectedPath;
                loggingBaseFolderPath = folderDialog.SelectedPath;
            }

            folderDialog.Dispose();
        }

        /// <summary>
        /// Because it is static, one Mutex is shared by every instance of the form.
        /// </summary>
        static Mutex comsMutex = new Mutex();

        // Delegate objects, which allow for membership in a foreign thread
        public delegate void ScrollStreamTextDelegate();

        private delegate void HandleDateRateDelegate(); //Synchronus
        private delegate void WriteGraphDelegate(ScatterPlot plot, double x, double y);

        /// <summary>
        /// Packet with a fixed five-byte header array and a growable data list; ResponseKind starts
        /// at 0, which is ResponceType.CI.
        /// </summary>
        public class ISF_Packet {
            public int currentSize;
            public ResponceType ResponseKind;
            public byte[] header = new byte[5];
            public List<byte> data = new List<byte>();
        }
        /// <summary>
        /// Packet for the second parser; protocolName reads Unknown Protocol until it is set, and
        /// contents and raw start null.
        /// </summary>
        public class ISF_Packet_2_0 {
            public ResponceType ResponseKind;
            public byte protocolID;
            public string protocolName = "Unknown Protocol";
            public List<byte> contents;
            public List<byte> raw;
        }

        /// <summary>
        /// Pairs one x, y point with the ScatterPlot it belongs to.
        /// </summary>
        public struct PlotDataHolder {
            public double x;
            public double y;
            public ScatterPlot plot;

            public PlotDataHolder(double x, double y, ScatterPlot plot) {
                this.x = x;
                this.y = y;
                this.plot = plot;
            }
        }

        public struct GraphDataHolder {
            public List<byte> data;
            public int StreamID;
        }

        // Packet Parsing Version 2
        public enum KNOWN_PROTOCOLS {
            COMMAND_INTERPRETER = 0x01,
            CI_STREAMING = 0x02,
        }

        public enum Packet_Parser_2_0_State {
            NO_CONNECTION,
            AWAITING_START_BYTE,
            AWAITING_PROTOCOL_ID,
            AWAITING_END,
            ESCAPING
        }

        // For tracking response types 
        public enum ResponceType { CI = 0x00, QR = 0x01, RLI = 0x02 };
        /// <summary>
        /// The values jump from 0x05 to 0x07, and CI_CMD_MAX is 0x80.
        /// </summary>
        private enum CI_CMD {
            CI_CMD_READ_VERSION = 0x00,
            CI_CMD_READ_CONFIG  = 0x01,
            CI_CMD_WRITE_CONFIG = 0x02,
            CI_CMD_READ_APP_DATA = 0x03,
            CI_CMD_UPDATE_QUICKREAD = 0x04,
            CI_CMD_READ_APP_STATUS = 0x05,
            CI_CMD_WRITE_REGISTER = 0x07,
            CI_CMD_READ_REGISTER = 0x08,
            CI_CMD_MAX = 0x80
        };
        /// <summary>
        /// Members are declared out of numeric order: CI_ERROR_CB_NOT_REGISTERED (0x25) comes after
        /// CI_RESP_QUICKREAD (0x40).
        /// </summary>
        private enum CI_RESPONSE {
            CI_ERROR_NONE = 0x00,
            CI_VERSION_RESPONSE = 0x02,
            CI_ERROR_PARAM = 0x04,
            CI_INVALID_COUNT = 0x19,
            CI_ERROR_COMMAND = 0x1C,
            CI_ERROR_INVALID_LENGTH = 0x21,
            CI_ERROR_FIFO_BUSY = 0x22,
            CI_ERROR_FIFO_ALLOCATED = 0x23,
            CI_ERROR_FIFO_OVERSIZE = 0x24,
            CI_RESP_QUICKREAD = 0x40,
            CI_ERROR_CB_NOT_REGISTERED = 0x25,
            CI_ERROR_MAX = 0x80
        };
        /// <summary>
        /// The three ERROR_ members mirror the three actions. NONE is last, so default(RLI_ACTION)
        /// is CHANGE_SLAVE, not NONE.
        /// </summary>
        public enum RLI_ACTION {
            CHANGE_SLAVE,
            READ,
            WRITE,
            ERROR_CHANGE_SLAVE,
            ERROR_READ,
            ERROR_WRITE,
            NONE

        };
        public struct RLI_Val {
            public byte address;
            public byte value;
        };
        /// <summary>
        /// In a default RLI_Holder, values is null until a list is assigned.
        /// </summary>
        public struct RLI_Holder {
            public RLI_ACTION action;
            public List<RLI_Val> values;
        };

        // For defined Function IDs, which describe a certain packet structure (can include multiple data blocks)
        private enum DEFINED_PACKETS {
            READ_STATE, //0
            READ_REPORT_RATE, //1
            READ_XYZ_OUT, //2
            READ_FULL_SCALE_RANGE, //3
            WRITE_STATE_UNSUB, //4
            WRITE_STATE_SUBED, //5
            WRITE_STATE_ONESHOT, //6
            WRITE_STATE_STREAM, //7
            APP_SET_RR_640, //8
            APP_SET_RR_320, //9
            APP_SET_RR_160, //10
            APP_SET_RR_80, //11
            APP_SET_RR_40, //12
            APP_SET_RR_20, //13
            APP_SET_RR_10, //14
            APP_SET_RR_05, //15
            APP_SET_RANGE_1600, //16
            APP_SET_RANGE_800, //17
            APP_SET_RANGE_400, //18
            APP_SET_RANGE_200, //19

            CI_RESET_MAILBOX, //20
            CI_RESET_APP, //21
            CI_READ_CONFIG, //22
            CI_SET_BLOCK_XFER, //23
            CI_SETUP_MAILBOX, //24
            CI_BLOCK_XFER, //25
            CI_READ_VERSION, //26
        };

        // For storage of global application state
        private enum APP_INTERNAL_STATE {
            UNSUBSCRIBED,
            SUBSCRIBED,
            ONESHOT,
            STREAMING,
        };

        // For enumeration of individual communication protocol states
        private enum PACKET_PARSER_STATE { NO_CON, START, PROTOCOL_ID, APP_ID, COCO_STATUS, RET_SIZE, REQ_SIZE, DATA, END, ESCAPE };
        private enum HOST_MAILBOX_COM_STATE { FINDING, INIT_DEVICE, INIT_MAIL1, WAIT_MAIL_RESPONSE1, INIT_MAIL2, WAIT_MAIL_RESPONSE2, INIT_MAIL3, WAIT_MAIL_RESPONSE3, INIT_COMPLETE, IDLE, CI_RESET, WAIT_RESET_CI, ERROR };

        private enum HOST_APP_COM_STATE {
            INIT_WAIT_MAIL,
            APP_RESET,
            WAIT_APP_RESET,
            CI_RESET,
            WAIT_RESET_CI,
            WAIT_RESET,
            CHANGE_RR,
            WAIT_RR,
            CHECK_RR,
            WAIT_RR_CHECK,
            CHANGE_RANGE,
            WAIT_RANGE,
            CHECK_RANGE,
            WAIT_RANGE_CHECK,
            CHANGE_ST,
            WAIT_ST,
            CHECK_ST,
            WAIT_ST_CHECK,
            CHANGE_STATE,
            WAIT_STATE,
            CHECK_STATE,
            WAIT_STATE_CHECK,
            IDLE,
            STREAMING,
            ERROR
        }


        public delegate void AppendTextboxDelegate(ISF_Packet_2_0 packet);

        public enum TooltipDurationSetting { LONG, SHORT, DISABLED };

        /// <summary>
        /// Each member's value equals the number in its name, so casting to int gives 10, 25, 45,
        /// 60 or 90.
        /// </summary>
        private enum STREAM_RATE { STREAM_10 = 10, STREAM_25 = 25, STREAM_45 = 45, STREAM_60 = 60, STREAM_90 = 90 };

        /// <summary>
        /// One loggable item: its file name, its writer, the lines waiting to be written and the
        /// three controls of its row. itemsToLog is a ConcurrentQueue so lines can be enqueued
        /// while logBgw_DoWork dequeues them on its worker thread.
        /// </summary>
        public class LoggingItem {
            public string itemName;
            public string filename;
            public StreamWriter fileStream;
            public ConcurrentQueue<string> itemsToLog;
            /// <summary>
            /// True for entries that updateLoggingTab makes from graphs; those are the ones it
            /// deletes and rebuilds.
            /// </summary>
            public bool graphLogStream;
            /// <summary>
            /// logBgw_DoWork reads this to pick which queues to drain, and the Log All and Stop All
            /// buttons read it to pick which checkboxes to toggle.
            /// </summary>
            public bool currentlyLogging;
            public string controlName;
            public TextBox itemFileNameTextBox;
            public CheckBox itemLoggingToggle;
            public Label itemLabel;

            public LoggingItem() { }
        }
    }
}
