/*
 * Drives serial communication with a framed byte protocol and the form controls that go with it.
 * Connecting opens a port and sends a version probe, then waits a bounded time for a reply to set
 * isISFDevice. Incoming bytes run through a state machine that strips frame markers and undoes
 * escape pairs, and each finished packet is queued in unhandledPackets. Replies handed to
 * newWriteResponce are sorted into the command, streaming or register panes, with optional
 * logging. User-typed hex goes the other way: comments are removed, the bytes are parsed, escaped
 * and wrapped in frame markers before being written to the port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace MeldaRio
{
    public partial class frmMailBoxFrdm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads whatever bytes are already buffered and stops once the buffer is empty, so it must
        /// be run again for later data. The serialWorking flag makes a second concurrent call
        /// return at once instead of sharing comState and currentPacket.
        /// </summary>
        void serialParseBackground_DoWork(object sender, DoWorkEventArgs e)
        {
            if (serialWorking)
            {
                return;
            }
            else
            {
                serialWorking = true;
            }

            while (!serialParseBackground.CancellationPending)
            {
                // A closed port or an empty input buffer ends the loop, not only a cancel request.
                if ((serialPort1.IsOpen) && (serialPort1.BytesToRead > 0))
                {
                    byte currentChar = (byte)serialPort1.ReadByte();
                    #region Switch Char
                    switch (comState)
                    {
                        // Throws away anything still buffered in both directions and leaves
                        // without parsing, which is the state set while the form closes.
                        case Packet_Parser_2_0_State.NO_CONNECTION:
                            serialPort1.DiscardInBuffer();
                            serialPort1.DiscardOutBuffer();
                            return;

                        case Packet_Parser_2_0_State.AWAITING_START_BYTE:
                            if (currentChar == HEADER_FOOTER)
                            {
                                comState = Packet_Parser_2_0_State.AWAITING_PROTOCOL_ID;
                            }
                            break;

                        // A run of marker bytes keeps the parser here, so a frame end followed at
                        // once by the next frame start never opens an empty packet. The first
                        // non-marker byte becomes the protocol ID and starts a fresh packet.
                        case Packet_Parser_2_0_State.AWAITING_PROTOCOL_ID:
                            switch (currentChar)
                            {
                                case HEADER_FOOTER:
                                    comState = Packet_Parser_2_0_State.AWAITING_PROTOCOL_ID;
                                    break;
                                default:
                                    currentPacket = new ISF_Packet_2_0();
                                    currentPacket.contents = new List<byte>();
                                    currentPacket.protocolID = currentChar;
                                    comState = Packet_Parser_2_0_State.AWAITING_END;
                                    break;

                            }
                            break;

                        case Packet_Parser_2_0_State.AWAITING_END:
                            switch (currentChar)
                            {

                                // 0x7D is the escape byte: the byte after it decides which literal
                                // value is stored.
                                case 0x7D:
                                    comState = Packet_Parser_2_0_State.ESCAPING;
                                    break;
                                // Only a closing marker seen in this state completes a packet;
                                // currentPacket is queued as-is and a new object is made for the
                                // next frame.
                                case HEADER_FOOTER:
                                    //Store and output, then look for new packet
                                    unhandledPackets.Add(currentPacket);
                                    comState = Packet_Parser_2_0_State.AWAITING_START_BYTE;
                                    break;
                                default:
                                    currentPacket.contents.Add(currentChar); break;
                            }
                            break;
                        // Undoes the two escape pairs: 7D 5E stores 0x7E and 7D 5D stores 0x7D.
                        // For example, received 01 7D 5E 02 gives contents 01 7E 02.
                        case Packet_Parser_2_0_State.ESCAPING:
                            switch (currentChar)
                            {
                                case 0x5E:
                                    currentPacket.contents.Add(0x7E);
                                    comState = Packet_Parser_2_0_State.AWAITING_END;
                                    break;

                                case 0x5D:
                                    currentPacket.contents.Add(0x7D);
                                    comState = Packet_Parser_2_0_State.AWAITING_END;
                                    break;

                                default:
                                    //We got a non-data byte after an escape character
                                    //this means that packet must have been aborted
                                    //Restart state machine to see if we get a new packet
                                    comState = Packet_Parser_2_0_State.AWAITING_START_BYTE;
                                    break;
                            }
                            break;
                    }
                    #endregion
                }
                else
                {
                    break;
                }
            }
            serialWorking = false;
        }


        /// <summary>
        /// Builds one frame as marker, protocol ID, app ID, command ID, start offset, count, data,
        /// marker, and writes it in one call. The header fields and data are written exactly as
        /// passed, with no escaping added here.
        /// </summary>
        private void ISF_SendPacket(byte protocolID, byte AppID, byte CmdID, byte startOffset, byte numToReadWrite, List<byte> data)
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("You must open a COM port before sending messages to the device");
                return;
            }

            List<byte> constructed = new List<byte>();
            constructed.Add(HEADER_FOOTER);
            constructed.Add(protocolID);
            constructed.Add(AppID);
            constructed.Add(CmdID);
            constructed.Add(startOffset);
            constructed.Add(numToReadWrite);
            constructed.AddRange(data);
            constructed.Add(HEADER_FOOTER);
            serialPort1.Write(constructed.ToArray(), 0, constructed.Count);
        }

        /// <summary>
        /// Writes a prebuilt frame from definedCommands, indexed by the enum value.
        /// responseReceived is cleared first so that a later wait only reacts to a reply that
        /// arrives after this write.
        /// </summary>
        private void ISF_SendPacket(DEFINED_PACKETS cmdID, bool wait)
        {
            responseReceived = false;
            serialPort1.Write(definedCommands[(int)cmdID], 0, definedCommands[(int)cmdID].Length);
            if (wait)
            {
                awaitResponse();
            }
        }

        /// <summary>
        /// Sends the CI_READ_VERSION preset and waits briefly for any reply; the result is read from
        /// isISFDevice, which is set elsewhere when the reply is handled.
        /// </summary>
        private void ISF_FIND()
        {
            // Each pass sleeps 100 ms but adds 10 to total, so the wait ends once total reaches
            // 110, after 11 passes or about 1.1 seconds.
            int timeToWait = 100;
            int total = 0;
            responseReceived = false;
            serialPort1.Write(definedCommands[(int)DEFINED_PACKETS.CI_READ_VERSION], 0, definedCommands[(int)DEFINED_PACKETS.CI_READ_VERSION].Length);
            while (responseReceived == false)
            {
                Thread.Sleep(100);
                total += 10;
                if (total > timeToWait)
                {
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// Probes every listed port from the last name to the first and stops at the first one
        /// where connectComPort finds the device. It returns at once if a port is already open. It
        /// also refreshes the port list shown in the combo box.
        /// </summary>
        private void discoverISFDeviceComPort()
        {

            if (serialPort1.IsOpen)
            {
                return;
            }


            noConButtonToggle(true);
            toggleControls(true);
            comPortNames = SerialPort.GetPortNames();
            comPortComboBox.Items.Clear();
            comPortComboBox.Items.AddRange(comPortNames);
            for (int i = 0; i < comPortNames.Length; i++)
            {
                // connectComPort keeps this name unless the combo box text is a non-empty name
                // that is not in the refreshed list, in which case that typed name is used on
                // every pass.
                serialPort1.PortName = comPortNames[comPortNames.Length - 1 - i];
                if (connectComPort())
                {
                    i = comPortNames.Length + 1;
                    // Drops any leftover bytes, such as the probe reply, before the controls are
                    // enabled for user traffic.
                    while (serialPort1.BytesToRead > 0)
                    {
                        serialPort1.ReadExisting();
                    }
                    toggleButtonsOnOpen(true);
                    return;
                }
            }
        }

        /// <summary>
        /// true means connected: port and baud selection, open and search are locked and the port
        /// box is greyed, while close, clear, the command tab and writing are enabled. false
        /// reverses each of these.
        /// </summary>
        private void toggleButtonsOnOpen(bool status)
        {
            btnOpenComm.Enabled = !status;
            startISFSearchButton.Enabled = !status;
            btnCloseComm.Enabled = status;
            baudRateComboBox.Enabled = !status;
            if (status)
            {
                comPortComboBox.Enabled = !status;
                comPortComboBox.BackColor = Color.FromKnownColor(KnownColor.InactiveCaption);
            }
            else
            {
                comPortComboBox.Enabled = !status;
                comPortComboBox.BackColor = Color.FromKnownColor(KnownColor.Window);
            }
            btnClear.Enabled = status;
            cmdIntTab.Enabled = status;
            btnMBWrite.Enabled = status;
            txtBytes2Write.Enabled = status;
            btnClear.Enabled = status;
        }
        /// <summary>
        /// Empties both packet queues so no reply from before the connection is handled, and leaves
        /// the mailbox state at IDLE.
        /// </summary>
        private void ISF_INIT()
        {
            hostMailState = HOST_MAILBOX_COM_STATE.INIT_MAIL1;
            unhandledPackets.Clear();
            ciPackets.Clear();
            hostMailState = HOST_MAILBOX_COM_STATE.IDLE;
        }

        /// <summary>
        /// Opens serialPort1 and returns true only when the version probe sets isISFDevice. On a
        /// port without the device it closes the port again. Any exception, for example when the
        /// port is busy or missing, closes the port and returns false. If the port is already open,
        /// nothing is done and false is returned.
        /// </summary>
        private bool connectComPort()
        {
            bool findSuccess = false;
            if (!serialPort1.IsOpen)
            {
                if (!comPortComboBox.Items.Contains(comPortComboBox.Text) && comPortComboBox.Text != "")
                {
                    serialPort1.PortName = comPortComboBox.Text;
                }
                try
                {
                    serialPort1.Open();
                    Success = serialPort1.IsOpen;
                    // Gives the port 100 ms to settle before the probe is written.
                    Thread.Sleep(100);
                    if (Success)
                    {
                        ISF_FIND();
                        if (isISFDevice == true)
                        {
                            findSuccess = true;
                            while (serialPort1.BytesToRead > 0)
                            {
                                serialPort1.ReadExisting();
                            }
                            while (serialPort1.BytesToRead > 0)
                            {
                                serialPort1.ReadExisting();
                            }
                            Thread.Sleep(10);
                            ISF_INIT();
                            noConButtonToggle(true);
                            toggleControls(true);

                            // A typed port name that worked is added to the list, then the boxes
                            // are set to the values actually in use.
                            if (!comPortComboBox.Items.Contains(comPortComboBox.Text))
                            {
                                comPortComboBox.Items.Add(comPortComboBox.Text);
                            }
                            comPortComboBox.Text = serialPort1.PortName;
                            baudRateComboBox.Text = serialPort1.BaudRate.ToString();
                        }
                        else
                        {
                            // The probe got no reply that marked the device, so the port is
                            // released and open and baud selection are disabled for this port.
                            serialPort1.Close();
                            isISFDevice = false;
                            btnOpenComm.Enabled = false;
                            baudRateComboBox.Enabled = false;
                            noConButtonToggle(false);
                            toggleControls(false);
                        }
                    }
                }
                catch
                {
                    findSuccess = false;
                    isISFDevice = false;
                    serialPort1.Close();
                    return false;
                }
            }
            return findSuccess;
        }

        /// <summary>
        /// Blocks the calling thread for up to about 1.1 seconds (11 passes of 100 ms, counting 10
        /// each) until responseReceived turns true. On timeout the warning box is shown only while
        /// sendConFailureMessage is set; it is cleared afterwards, so the warning appears once per
        /// disconnect.
        /// </summary>
        private void awaitResponse()
        {
            int timeToWait = 100;
            int total = 0;
            while (responseReceived == false)
            {
                Thread.Sleep(100);
                total += 10;
                if (total > timeToWait)
                {
                    if (sendConFailureMessage)
                    {
                        MessageBox.Show("No response from device, please resend command " + "\r\n" + "If this problem persists, please click the \"close\" button, reset the device, and then click the \"Connect\" button.");
                        sendConFailureMessage = false;
                    }
                    return;
                }
            }
            sendConFailureMessage = false;
            return;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentTab = tabControl1.SelectedTab.Name;
        }

        void noConButtonToggle(bool onOff)
        {
            btnOpenComm.Enabled = onOff;
            baudRateComboBox.Enabled = onOff;
        }

        void toggleControls(bool onOff)
        {
            btnCloseComm.Enabled = onOff;
            cmdIntTab.Enabled = onOff;
        }

        #region User Input / User Output
        private void baudRateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // int.Parse throws if the box text is not a whole number, and the port baud rate
            // changes right away, even while it is open.
            serialPort1.BaudRate = int.Parse(baudRateComboBox.Text);
        }

        /// <summary>
        /// Connects to the single port named in the combo box. It resets the parser to wait for a
        /// start byte first so that the probe reply can be framed.
        /// </summary>
        private void btnOpenComm_Click(object sender, EventArgs e)
        {
            btnOpenComm.Enabled = false;
            comState = Packet_Parser_2_0_State.AWAITING_START_BYTE;
            hostMailState = HOST_MAILBOX_COM_STATE.FINDING;
            if (!serialPort1.IsOpen)
            {
                if (comPortComboBox.Text == "")
                {
                    MessageBox.Show("You must select a COM port from the drop down list to use this functionality");
                    btnOpenComm.Enabled = true;
                    return;
                }
                serialPort1.PortName = comPortComboBox.Text;
                isISFDevice = false;
                if (connectComPort())
                {
                    while (serialPort1.BytesToRead > 0)
                    {
                        serialPort1.ReadExisting();
                    }
                    toggleButtonsOnOpen(true);
                }
                // This check runs after the connect attempt whatever its result; a failed probe
                // shows the message and re-enables open and baud selection.
                if (isISFDevice != true)
                {
                    MessageBox.Show("No compatible Device found at selected COM port!");
                    noConButtonToggle(true);
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    MessageBox.Show("COM Port not Open");
                    return;
                }
                // GetISFversion runs only once the device is confirmed and the port is open.
                GetISFversion();
                rtbCmd.AppendText(" ---- Device connected at " + serialPort1.PortName + " -----");
            }
        }
        private void comRefreshButton_Click(object sender, EventArgs e)
        {
            comPortComboBox.Items.Clear();
            comPortComboBox.Items.AddRange(SerialPort.GetPortNames());
            if (comPortComboBox.Items.Count > 0)
            {
                comPortComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same flow as btnOpenComm_Click, but it scans every port through discoverISFDeviceComPort
        /// instead of using the selected one.
        /// </summary>
        private void startISFSearchButton_Click(object sender, EventArgs e)
        {

            btnOpenComm.Enabled = false;
            comState = Packet_Parser_2_0_State.AWAITING_START_BYTE;
            hostMailState = HOST_MAILBOX_COM_STATE.FINDING;
            if (!serialPort1.IsOpen)
            {
                isISFDevice = false;
                discoverISFDeviceComPort();
                if (isISFDevice != true)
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
                GetISFversion();
                rtbCmd.AppendText(" ---- Device connected at " + serialPort1.PortName + " -----");
            }
        }

        /// <summary>
        /// Resets the UI to the disconnected layout, closes the port if it is open and clears
        /// isISFDevice. It sets sendConFailureMessage so the next timeout after reconnecting shows
        /// its warning again. Any exception is only written to the debug output.
        /// </summary>
        private void btnCloseComm_Click(object sender, EventArgs e)
        {
            sendConFailureMessage = true;
            try
            {




                comPortComboBox.Items.Clear();
                comPortComboBox.Text = "";
                lblISFVer.Text = "";


                toggleButtonsOnOpen(false);
                rtbCmd.AppendText("\n -- Device disconnected--");
                rtbCmd.AppendText("\n");
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                }
                // Pauses the UI thread for half a second after closing.
                Thread.Sleep(500);
                isISFDevice = false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Turns each run of whitespace into a single space and cuts the text at the first '/',
        /// '\', ':' or ';'. A delimiter found at index 0 or 1 does not cut, so the whole trimmed
        /// line is returned. Example: "01  02 // ping" becomes "01 02".
        /// </summary>
        private string PrepareWriteData(string rawInput)
        {

            char[] commentDelimiters = { '/', '\\', ':', ';' };
            //trim whitespace
            rawInput = Regex.Replace(rawInput, @"\s+", " ");

            string rest = "";
            string bytestr = rawInput.Trim();
            int x = rawInput.IndexOfAny(commentDelimiters);

            if (x > 1)
            {
                bytestr = rawInput.Remove(x).Trim();
                rest = rawInput.Substring(x).Trim();
                while (rest.IndexOfAny(commentDelimiters) == 0)
                {
                    rest = rest.Substring(1).Trim();
                }
            }
            return bytestr;
        }

        /// <summary>
        /// Turns cleaned text into bytes, reading each comma- or space-separated token as hex, so
        /// "0A,ff 7" gives 0A FF 07. Any token that fails to convert, such as "1FF" which overflows
        /// a byte or a non-hex word, makes the whole call throw.
        /// </summary>
        private byte[] parseWriteData(string writeInput)
		{
            writeInput = PrepareWriteData(writeInput); //handles removing comments
			string[] splitInput = writeInput.Split(new char[]{ ',', ' ' }); //split into bytes
			List<byte> dataBytes = new List<byte>();

			foreach(string str in splitInput)
			{
                try
                {
                    byte newData = Convert.ToByte(str, 16);
                    dataBytes.Add(newData);
                }
				catch(Exception )
				{
					throw new System.Exception();
				}
			}

			return dataBytes.ToArray();
		}

        /// <summary>
        /// Sends the typed or selected line as one escaped frame, echoes it to the command box and
        /// optionally logs it. When auto-increment is on, it then selects the next history line.
        /// Any parse or lookup failure ends in the "Invalid input" box and nothing is written.
        /// </summary>
        private void ISF_DataWrite(object sender, EventArgs e)
		{
            if (txtBytes2Write.Text == "" || txtBytes2Write == null)
            {
                return;
            }
			try
			{
                // New text goes into the history list and turns auto-increment off, so stepping
                // only continues through loaded or already-known lines.
                if (txtBytes2Write.Items.IndexOf(txtBytes2Write.Text) == -1)
                {
                    txtBytes2Write.Items.Add(txtBytes2Write.Text);
                    autoIncreCheck.CheckState = CheckState.Unchecked;
                }
                // A line that begins with "//" is a comment: nothing is sent, but auto-increment
                // still moves past it.
                if (txtBytes2Write.Text.Contains("//"))
                {
                    string buildMsg = txtBytes2Write.Text.Remove(txtBytes2Write.Text.IndexOf("//"));
                    if (buildMsg == "")
                    {
                        if (autoIncreCheck.Checked)
                        {
                            if (txtBytes2Write.Items.Count - 1 > txtBytes2Write.SelectedIndex)
                            {
                                txtBytes2Write.SelectedIndex++;
                            }
                        }
                        return;
                    }
                }


                List<byte> transData = new List<byte>();
                transData.Add(HEADER_FOOTER);

			    List<byte> inputBytes = new List<byte>();
			    inputBytes.AddRange(parseWriteData(txtBytes2Write.Text));
                if(inputBytes.Count <1)
                {
                    MessageBox.Show("Please input at least 1 byte");
                    return;
                }
                
                LoggingItem itemLog = loggableItems.Single(x => x.itemName == "Command/Response Box");
                bool logging = itemLog.currentlyLogging;

                // Marker bytes typed by the user are dropped so that they can't end the frame
                // early; only the markers added here frame the packet.
                inputBytes.RemoveAll(x => x == HEADER_FOOTER);
			    for (int i = 0; i < inputBytes.Count; i++)
			    {
				    // For every byte but the last: a pair already typed in escaped form (7D 5E or
				    // 7D 5D) is copied unchanged, while a bare 0x7E or 0x7D is escaped. Example:
				    // 01 7E 7D 5D gives 01 7D 5E 7D 5D, and the typed pair is not escaped twice.
				    if (i + 1 < inputBytes.Count)
				    {
					    if (inputBytes[i] == 0x7D)
					    {
						    if (inputBytes[i + 1] == 0x5E || inputBytes[i + 1] == 0x5D)
						    {
							    transData.Add(inputBytes[i]);
							    transData.Add(inputBytes[i + 1]);
							    i++;
							    continue;
						    }
					    }
					    switch (inputBytes[i])
					    {
						    case 0x7E:
							    transData.Add(0x7D);
							    transData.Add(0x5E);
							    break;
						    case 0x7D:
							    transData.Add(0x7D);
							    transData.Add(0x5D);
							    break;
						    default:
							    transData.Add(inputBytes[i]);
							    break;
					    }
					    continue;
				    }
				    // The last byte cannot start a pair, so a trailing 7D is escaped to 7D 5D.
				    switch (inputBytes[i])
				    {
					    case 0x7E:
						    transData.Add(0x7D);
						    transData.Add(0x5E);
						    continue;
					    case 0x7D:
						    transData.Add(0x7D);
						    transData.Add(0x5D);
						    continue;
				    }
                    transData.Add(inputBytes[i]);
			    }

                transData.Add(HEADER_FOOTER);

                StringBuilder stringToFile = new StringBuilder();
                StringBuilder stringToScreen = new StringBuilder();
                stringToScreen.Append("\nWriting To Device-\n");
                if (logging)
                {
                    itemLog.itemsToLog.Enqueue("-Writing To Device-");
                }
                for (int  i = 0; i < transData.Count; i++ )
                {
                    if (logging)
                    {
                        stringToFile.Append(transData[i].ToString("X2") + "  ");
                    }
                    // Unchecked shows every framed byte. Checked hides the markers and shows each
                    // escape pair as the single byte it stands for.
                    if(!showOnlyDataBox.Checked)
                    {
                        stringToScreen.Append(transData[i].ToString("X2") + "  ");
                    
                    }
                    else
                    {

                        if (transData[i] != HEADER_FOOTER)
                        {
                            // Every 0x7D in transData was written together with a following 5E or
                            // 5D, so index i+1 is always in range here.
                            if (transData[i] == 0x7D)
                            {
                                if (transData[i + 1] == 0x5D)
                                {
                                    stringToScreen.Append((0x7D).ToString("X2") + "  ");
                                }
                                else if (transData[i + 1] == 0x5E)
                                {
                                    stringToScreen.Append((0x7E).ToString("X2") + "  ");
                                }
                            }
                            // The byte after an escape was shown as part of its pair above.
                            else if (transData[i - 1] != 0x7D)
                            {
                                stringToScreen.Append(transData[i].ToString("X2") + "  ");
                            }
                        }

                    }
                }
                
                if (logging)
                {
                    itemLog.itemsToLog.Enqueue(stringToFile.ToString() + Environment.NewLine);
                }

                rtbCmd.AppendText(stringToScreen.ToString());
                rtbCmd.ScrollToCaret();
                serialPort1.Write(transData.ToArray(), 0, transData.Count);
                if (autoIncreCheck.Checked)
                {
                    if (txtBytes2Write.Items.Count - 1 > txtBytes2Write.SelectedIndex)
                    {
                        txtBytes2Write.SelectedIndex++;
                    }
                }
            }
			catch(Exception )
			{
                MessageBox.Show("Invalid input");
			}
		}

        /// <summary>
        /// Handles one received packet. While isISFResponse is set, the packet is read as the
        /// version reply; otherwise it is routed by ResponseKind to the command, streaming or
        /// register display. Any other kind is ignored.
        /// </summary>
        private void newWriteResponce(ISF_Packet_2_0 packet)
        {
            if (isISFResponse)
            {
                StringBuilder processResponseBytes = new StringBuilder();
                List<byte> addHdr = new List<byte>();
                addHdr.Add(packet.protocolID);
                addHdr.AddRange(packet.contents);
                // The version needs bytes 10 to 12 of protocol ID plus contents; with fewer than
                // 13 bytes, "Not Read" is shown and the flag stays set.
                if (addHdr.Count<13)
                {
                    lblISFVer.Text = "Not Read";
                    return;
                }
                byte[] getArray = addHdr.ToArray();
                byte[] majSrc = getArray.Skip(10).Take(1).ToArray();
                if (majSrc.Length == 0)
                {
                    return;
                }

                // The major version is byte 10. The minor version is the top 3 bits of the 16-bit
                // value at bytes 11–12, read in the machine's byte order. Example on a
                // little-endian PC: bytes 00 40 give 0x4000, and (0x4000 & 0xE000) >> 13 = 2.
                byte[] minSrc = getArray.Skip(11).Take(2).ToArray();
                int majorVer = majSrc[0];
                int minorVerOrg = BitConverter.ToInt16(minSrc, 0);
                int minorVer = (minorVerOrg & 0xE000) >> 13; 
                lblISFVer.Text = majorVer.ToString() + " . " + minorVer.ToString();
                isISFResponse = false;
            }
            else
            {

                if (packet.ResponseKind == ResponceType.CI)
                {
                    List<byte> pack2Bytes = new List<byte>();
                    pack2Bytes.Add(packet.protocolID);
                    pack2Bytes.AddRange(packet.contents);

                    StringBuilder stringToFile = new StringBuilder();
                    StringBuilder stringToScreen = new StringBuilder();
                    bool logging = loggableItems.Single(x => x.itemName == "Command/Response Box").currentlyLogging;
                    stringToScreen.AppendLine();
                    stringToScreen.Append("Protocol: " + packet.protocolName + " - Device Response" + errorString);
                    stringToScreen.AppendLine();
                    if (logging){
                        stringToFile.AppendLine("Protocol: " + packet.protocolName + " - Device Response" + errorString);}
                    foreach (byte b in pack2Bytes)
                    {
                        stringToScreen.Append(b.ToString("X2"));
                        stringToScreen.Append(" ");
                        stringToScreen.Append(" ");
                        if (logging)
                        {
                            stringToFile.Append(b.ToString("X2") + "  ");
                        }
                    }
                    stringToFile.AppendLine();
                    rtbCmd.AppendText(stringToScreen.ToString());
                    rtbCmd.ScrollToCaret();

                    if (logging)
                    {
                        loggableItems.Single(x => x.itemName == "Command/Response Box").itemsToLog.Enqueue(stringToFile.ToString());
                    }
                    // errorString is added to only one response header and then cleared.
                    errorString = "";
                    return;
                }
                else if (packet.ResponseKind == ResponceType.QR)
                {
                    if (streamWindowToggleCheck.Checked)
                    {
                        // Starts the scroll timer with no delay and a 30 ms period on the first
                        // streamed packet. Unchecking the stream box stops it with -1 periods.
                        if (!timerRunning)
                        {
                            timerRunning = true;
                            scrollTimer.Change(0, 30);
                        }
                        StringBuilder saveToStreamFile = new StringBuilder();
                        saveToStreamFile.AppendLine("Protocol: " + packet.protocolName + " - Device Response");
                        saveToStreamFile.Append(BitConverter.ToString(packet.contents.ToArray()).Replace("-", " "));
                        saveToStreamFile.AppendLine();
                        // Marks that new text arrived, so the next timer tick scrolls the stream
                        // box.
                        streamWritePerormed = true;

                        rtbStream.AppendText(saveToStreamFile.ToString());
                        if (loggableItems.Single(x => x.itemName == "Streaming Box").currentlyLogging)
                        {
                            //add a new line in file for every new transaction
                            loggableItems.Single(x => x.itemName == "Streaming Box").itemsToLog.Enqueue(saveToStreamFile.ToString());
                        }
                    }
                    else
                    {
                        if (timerRunning)
                        {
                            timerRunning = false;
                            scrollTimer.Change(-1, -1);
                        }
                    }
                }
                else if (packet.ResponseKind == ResponceType.RLI)
                {
                    StringBuilder saveToRLIFile = new StringBuilder();
                    // Min and Max throw on an empty sequence, so RLI_Store.values must hold at
                    // least one entry when a register reply arrives.
                    byte minAdd = RLI_Store.values.Min(val => val.address);
                    byte maxAdd = RLI_Store.values.Max(val => val.address);
                    // Strips the first four content bytes, so only the payload is printed below; a
                    // packet with fewer than four content bytes makes RemoveRange throw.
                    packet.contents.RemoveRange(0, 4);

                    switch (RLI_Store.action)
                    {
                        case RLI_ACTION.READ:
                            {
                                saveToRLIFile.AppendLine("---Register Read Successful---");
                                saveToRLIFile.AppendLine(RLI_Store.values.Count + " Registers read");
                                foreach (byte b in packet.contents)
                                {
                                    saveToRLIFile.Append(b.ToString("X2") + " ");
                                }
                                saveToRLIFile.AppendLine();
                                break;
                            }
                        case RLI_ACTION.WRITE:
                            {
                                
                                saveToRLIFile.AppendLine("---Register Write Successful---");
                                saveToRLIFile.AppendLine(RLI_Store.values.Count + " Registers written");
                                foreach (byte b in packet.contents)
                                {
                                    saveToRLIFile.Append(b.ToString("X2") + " ");
                                }
                                saveToRLIFile.AppendLine();
                                break;
                            }

                        case RLI_ACTION.CHANGE_SLAVE:
                            {
                                saveToRLIFile.AppendLine("--- Slave Change Successful ---");
                                // The new slave value shown is taken from the first stored request
                                // value, not from the reply bytes.
                                currentPartBox.Text = RLI_Store.values[0].value.ToString("X2");
                                break;

                            }
                        case RLI_ACTION.ERROR_CHANGE_SLAVE:
                            {
                                saveToRLIFile.AppendLine("ERROR - Slave Change Unsuccessful");
                                saveToRLIFile.AppendLine("Insure RLI App Address is correct - Device Response:");
                                foreach (byte b in packet.contents)
                                {
                                    saveToRLIFile.Append(b.ToString("X2") + " ");
                                }
                                saveToRLIFile.AppendLine();
                                break;
                            }
                        case RLI_ACTION.ERROR_READ:
                            {
                                saveToRLIFile.AppendLine("ERROR - Register Read Unsuccessful");
                                saveToRLIFile.AppendLine("Insure RLI App Address is correct - Device Response:");
                                foreach (byte b in packet.contents)
                                {
                                    saveToRLIFile.Append(b.ToString("X2") + " ");
                                }
                                saveToRLIFile.AppendLine();
                                break;
                            }
                        case RLI_ACTION.ERROR_WRITE:
                            {
                                saveToRLIFile.AppendLine("ERROR - Register Write Unsuccessful");
                                saveToRLIFile.AppendLine("Insure RLI App Address is correct - Device Response:");
                                foreach (byte b in packet.contents)
                                {
                                    saveToRLIFile.Append(b.ToString("X2") + " ");
                                }
                                saveToRLIFile.AppendLine();
                                break;
                            }
                    }


                    rliTextBox.AppendText(saveToRLIFile.ToString());
                    rliTextBox.ScrollToCaret();
                    if (loggableItems.Single(x => x.itemName == "RLI Response Box").currentlyLogging)
                    {
                        loggableItems.Single(x => x.itemName == "RLI Response Box").itemsToLog.Enqueue(saveToRLIFile.ToString());
                    }
                    // Replaces the request record after each register reply, so a later reply is
                    // not matched to this finished action.
                    RLI_Store = new RLI_Holder();
                    RLI_Store.action = RLI_ACTION.NONE;
                }
            }
        }

        /// <summary>
        /// Timer callback on a pool thread. The invoked flag lets only one scroll call wait on the
        /// UI thread at a time, so a busy UI does not collect a backlog of calls.
        /// </summary>
        private void scrollStreamInvoker(object stateInfo)
        {
            if (!invoked)
            {
                invoked = true;
                rtbStream.BeginInvoke(scrollStreamDel);
            }
        }
        /// <summary>
        /// Runs on the UI thread. It scrolls only when text was added since the last tick, then
        /// clears both flags. It counts the scrolls that had new data and clears the box on the
        /// 202nd (count goes 0 to 201, then over 200), so the stream box never grows without limit.
        /// </summary>
        private void scrollStream()
        {
            if (!streamWritePerormed)
            {
                invoked = false;
                return;
            }

            rtbStream.ScrollToCaret();
            if (scrollCount > 200)
            {
                rtbStream.Clear();
                scrollCount = 0;
            }
            else
            {
                scrollCount++;
            }
            invoked = false;
            streamWritePerormed = false;
        }
        #endregion

        #region log items

        /// <summary>
        /// Falls back to SupportingFiles/CommandListFiles under the program folder when the stored
        /// folder no longer exists.
        /// </summary>
        private void checkCmdFilePath()
        {
            if (!Directory.Exists(commandFolderPath))
            {
                commandFolderPath = Path.Combine(Application.StartupPath, "SupportingFiles/CommandListFiles");
            }
        }

        /// <summary>
        /// Loads a text file as the command history, one line per entry. When the file has lines,
        /// it selects the first and turns auto-increment on, so each send steps to the next line.
        /// Read errors only show a message.
        /// </summary>
        private void btnCLOF_Click(object sender, EventArgs e)
        {
            openCmdFileDialog.Reset();
            openCmdFileDialog.RestoreDirectory = true;
            checkCmdFilePath();
            openCmdFileDialog.InitialDirectory = commandFolderPath;
            DialogResult readLogDialog = openCmdFileDialog.ShowDialog();
            if (readLogDialog == DialogResult.OK)
            {
                try
                {
                    cmdLogFromFile = File.ReadAllLines(openCmdFileDialog.FileName);
                    txtBytes2Write.Items.Clear();
                    txtBytes2Write.Items.AddRange(cmdLogFromFile);
                    if (txtBytes2Write.Items.Count > 0)
                    {
                        txtBytes2Write.SelectedIndex = 0;
                        autoIncreCheck.Checked = true;
                    }

                    // Saves the chosen file's folder as the next starting directory.
                    commandFolderPath = Path.GetDirectoryName(openCmdFileDialog.FileName);
                }
                catch
                {
                    MessageBox.Show("Error parsing command list file.Please retry!");
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            rtbCmd.Clear();
            rtbStream.Clear();
        }
        #endregion

        #region closing/embedded/help

        /// <summary>
        /// Shutdown order: the parser state is set first so a running parse stops at its next byte,
        /// then the receive handler is removed and buffers and queues are emptied. After that the
        /// timer and port are closed, the background workers are asked to cancel, and finally
        /// streams are closed and settings saved.
        /// </summary>
        private void frmMailBoxFrdm_FormClosing(object sender, FormClosingEventArgs e)
        {
            comState = Packet_Parser_2_0_State.NO_CONNECTION;
            serialPort1.DataReceived -= ISF_DataReceived_2_0_Burst;
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
            }
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardOutBuffer();
            }
            unhandledPackets.Clear();
            ciPackets.Clear();
            scrollTimer.Dispose();
            if (serialPort1.IsOpen)
            {
                try
                {
                    serialPort1.Close();
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
            }
            if (logBgw.IsBusy == true)
            { logBgw.CancelAsync(); }
            if (streamBgw.IsBusy == true)
            { streamBgw.CancelAsync(); }
            if (serialParseBackground.IsBusy)
            {
                serialParseBackground.CancelAsync();
            }
            closeWriteStreams();
            saveSettingsXML();
        }

        private void quickStartRichTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Opens the clicked link text with the system's default handler.
            Process.Start(e.LinkText);
        }

        #endregion

        private void clearCmdListBoxButton_Click(object sender, EventArgs e)
        {
            txtBytes2Write.Items.Clear();
        }

        private void longToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tooltipDuration = TooltipDurationSetting.LONG;
            setTooltipDuration();
        }

        private void shortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tooltipDuration = TooltipDurationSetting.SHORT;
            setTooltipDuration();
        }

        private void disabledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tooltipDuration = TooltipDurationSetting.DISABLED;
            setTooltipDuration();
        }

        /// <summary>
        /// LONG keeps a tooltip up for 32 seconds and SHORT for 2 seconds; DISABLED turns tooltips
        /// off and leaves the delay unchanged.
        /// </summary>
        private void setTooltipDuration()
        {
            switch (tooltipDuration)
            {
                case TooltipDurationSetting.LONG:
                    HelpTooltip.Active = true;
                    HelpTooltip.AutoPopDelay = 32000;
                    break;
                case TooltipDurationSetting.SHORT:
                    HelpTooltip.Active = true;
                    HelpTooltip.AutoPopDelay = 2000;
                    break;
                case TooltipDurationSetting.DISABLED:
                    HelpTooltip.Active = false;
                    break;
                default:
                    break;
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "To see the functionality of each control, please hover your mouse over the control to see a tooltip.\n" +
                "\n" +
                "Please refer to the ISF 2.0 Software Reference Manual for additional information regarding the ISF Command Interpreter Data Packet Format."
                , "Help"
                , MessageBoxButtons.OK);
        }
    }
}
