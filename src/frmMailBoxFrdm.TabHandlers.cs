using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

namespace MeldaRio
{
    public partial class frmMailBoxFrdm
    {
        #region Graphing
        #region Buttons and box handlers
        #region GraphSettingsHandlers
        private void graphApplySettings_Click(object sender, EventArgs e)
        {
            // This handler modifies a graph that already exists, it allows the modification of:
            // Name - change label
            // Y axis mode - enable or disable autoscaling
            // Y axis lower, upper bounds (if scaling is desabled)

            //If the clear button has not been clicked, and there is existing data, user must clear before changing
            if (graphDebouncing)
            {
                return;
            }
            else
            {
                graphDebouncing = true;
            }

            // Settings may only change after the Clear button has set graphCleared.
            if (!graphCleared)
            {
                MessageBox.Show("Please clear the currrent data from the graph and stop streaming to change graph settings");
                graphDebouncing = false;
                return;
            }


            //If a graph is being logged, ask the user before changing settings
            if (loggableItems.Exists(i => i.graphLogStream && i.currentlyLogging == true))
            {
                switch (MessageBox.Show("Warning, a graph is currently being logged, changing settings will reset graph logging, Continue?", 
                    "Reset Graph Logging?", MessageBoxButtons.YesNo))
                {
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        graphDebouncing = false;
                        return;
                }
            }

            //If autoscaling not used, min must be smaller than max
            if (yAutoSizeDrop.Text == "Disabled")
            {
                if (yMinUpDown.Value > yMaxUpDown.Value)
                {
                    MessageBox.Show("The miniumum value (first box) must be smaller than the maxiumum value (second box) for the graph bounds.");
                    graphDebouncing = false;
                    return;
                }
            }


            // The selected graph is modified in place; the rebuild below applies the change to the
            // displayed graphs.
            GraphContainer gc = (GraphContainer)graphsBox.SelectedItem;

            //if the label is unique, set it, if not, do nothing and tell the user
            if (gc.name != graphNameBox.Text)
            {
                if (graphController.graphs.Where(g => g.name == graphNameBox.Text).Count() == 0)
                {
                    gc.name = graphNameBox.Text;
                }
                else
                {
                    MessageBox.Show("This name is in use by another graph, please choose a different name");
                    graphDebouncing = false;
                    return;
                }
            }
                    
            //if autoscaling, set the axes properties to autoscale
            switch (yAutoSizeDrop.Text)
            {
                case "Enabled":
                    gc.yAxis.Mode = AxisMode.AutoScaleLoose;
                    break;
                case "Disabled":
                    gc.yAxis.Mode = AxisMode.Fixed;
                    gc.yAxis.Range = new Range((double)yMinUpDown.Value, (double)yMaxUpDown.Value);
                    break;
            }
            
            // The flag is cleared before rebuilding so that events raised during the rebuild are
            // not swallowed.
            graphDebouncing = false;
            updateGraphLists();
            graphController.rebuildGraphs();
            updateGraphLayoutPanel();
        }

        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            graphController.saveCurrentXMLSpec();
        }

        private void loadSavedSpecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //If a graph is being logged, ask the user before changing settings
            if (loggableItems.Exists(i => i.graphLogStream && i.currentlyLogging == true))
            {
                switch (MessageBox.Show("Warning, a graph is currently being logged, changing settings will reset graph logging, Continue?",
                    "Reset Graph Logging?", MessageBoxButtons.YesNo))
                {
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        graphDebouncing = false;
                        return;
                }
            }

            graphController.loadXMLSpec(false);
            updateGraphLists();
            updateGraphLayoutPanel();
        }

        private void unitComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only engineering fixed point uses the engineering settings. It starts with 1 integer
            // bit; the other units force 0.
            if (unitComboBox.SelectedIndex == (int)Units.ENGFIXED)
            {
                engSettingsGroup.Enabled = true;
                integerBitsUpDown.Value = 1;
            }
            else
            {
                engSettingsGroup.Enabled = false;
                integerBitsUpDown.Value = 0;
            }
        }

        private void clearGraphsButton_Click(object sender, EventArgs e)
        {
            // This marks the graph as cleared, which graphApplySettings_Click requires before
            // settings can change.
            graphCleared = true;
            graphController.rebuildGraphs();
            updateGraphLayoutPanel();
        }

        private void graphingToggle_CheckedChanged(object sender, EventArgs e)
        {
            //this function handles the graphing checkboxes at the top of the tab (interface and graph)
            if (graphDebouncing)
            {
                return;
            }
            else
            {
                graphDebouncing = true;
            }
            // Both checkboxes are forced to the sender's state, so the two tabs always show the
            // same graphing state.
            if (sender is CheckBox)
            {
                CheckBox checkWhoSent = (CheckBox)sender;
                //update all the toggles so they represent the desired state
                if (checkWhoSent.Checked)
                {
                    graphingToggleCI.Checked = true;
                    graphingToggleGraph.Checked = true;

                    graphingToggleCI.Text = "Graphing";
                    graphingToggleGraph.Text = "Graphing";
                }
                else
                {
                    graphingToggleCI.Checked = false;
                    graphingToggleGraph.Checked = false;

                    graphingToggleCI.Text = "Not Graphing";
                    graphingToggleGraph.Text = "Not Graphing";
                }
            }
            graphDebouncing = false;
        }

        private void toggleSettingsBox_Click(object sender, EventArgs e)
        {
            // A settings column width of 200 means the settings are currently shown. Both sizes
            // must match the values used in the else branch for the toggle to work.
            if (graphTabLayoutPanel.ColumnStyles[0].Width == 200)
            {
                graphTabLayoutPanel.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute,0);
                graphTabLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 40);
                toggleSettingButton.Text = "Show Settings";
            }
            else
            {
                graphTabLayoutPanel.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, 200);
                graphTabLayoutPanel.RowStyles[2] = new RowStyle(SizeType.Absolute, 350);
                toggleSettingButton.Text = "Hide Settings";
            }
        }

        private void chooseRLIAddressButton_Click(object sender, EventArgs e)
        {
            byte tempByte = 0;
            // AllowHexSpecifier parses bare hex digits only: "1D" is accepted, "0x1D" fails, and
            // anything above FF fails, so the address is left unchanged.
            if (byte.TryParse(newRLIAddressTextBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out tempByte))
            {
                RLI_APP_ADDR = tempByte;
                currentRLIAddressTextBox.Text = "0x" + tempByte.ToString("X2");
            }
        }

        private void writeHexviewCheck_CheckedChanged(object sender, EventArgs e)
        {
            writeStartAddUpDown.Hexadecimal = writeHexviewCheck.Checked;
        }

        private void recHexviewCheck_CheckedChanged(object sender, EventArgs e)
        {
            readStartAddUpDown.Hexadecimal = recHexviewCheck.Checked;
        }

        private void chooseRLISlaveButton_Click(object sender, EventArgs e)
        {
            //parse the text in the box as a hex number
            //if successful, set the RLI target to that slave (isf register interface writes the value to memory)
            byte tempByte = 0;
            // As with the RLI address, this is hex without a prefix and one byte at most.
            if (byte.TryParse(slaveAddrBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out tempByte))
            {
                // The holder is replaced with the pending action before the packet goes out.
                RLI_Store = new RLI_Holder();
                RLI_Store.action = RLI_ACTION.CHANGE_SLAVE;
                RLI_Store.values = new List<RLI_Val>();
                RLI_Store.values.Add(new RLI_Val() { address = 0, value = tempByte });
                // The new slave address is sent as the first of three payload bytes; the two zero
                // bytes pad it to the length 0x03 in the header.
                ISF_SendPacket((byte)KNOWN_PROTOCOLS.COMMAND_INTERPRETER, RLI_APP_ADDR, (byte)CI_CMD.CI_CMD_WRITE_CONFIG, 0x00, 0x03, new List<byte>() { tempByte, 0x00, 0x00 });
            }
            else
            {
                MessageBox.Show("Please enter a single byte for the slave address");
            }
        }

        private void readRLIButton_Click(object sender, EventArgs e)
        {
            //populate variables from box entries
            byte numBytes = (byte)readNumBytesUpDown.Value;
            byte startAddress = (byte)readStartAddUpDown.Value;

            //Set RLI prep structure
            RLI_Store = new RLI_Holder();
            RLI_Store.values = new List<RLI_Val>();
            RLI_Store.action = RLI_ACTION.READ;

            //add the specified addresses to the holder, and send the packet
            //the packet contains only the starting address, because the device returns one byte for every address above the start, for numBytes
            for (int i = startAddress; i < startAddress + numBytes; i++)
            {
                RLI_Store.values.Add(new RLI_Val() { address = (byte)i });
            }
            // Only the start address goes in the payload; numBytes in the header tells the device
            // how many consecutive bytes to return.
            ISF_SendPacket((byte)KNOWN_PROTOCOLS.COMMAND_INTERPRETER, RLI_APP_ADDR, (byte)CI_CMD.CI_CMD_READ_REGISTER, 0x01, numBytes, new List<byte>() { startAddress });
        }

        private void writeRLIButton_Click(object sender, EventArgs e)
        {
            //populate variables from box entries
            byte numBytes = (byte)writeNumBytesUpDown.Value;
            byte startAddress = (byte)writeStartAddUpDown.Value;

            //parse the box that contains the hopefully comma seperated list of write values, add them to a list
            List<byte> valsToWrite = new List<byte>();

            int numEscaped = 0;

            // 0x7E and 0x7D are byte-stuffed as 0x7D followed by the value XOR 0x20 (0x5E, 0x5D),
            // so a data byte never looks like a frame marker. Each stuffed byte puts two entries
            // in valsToWrite and adds one to numEscaped.
            byte tempByte;
            foreach (string s in writeRLIBytesBox.Text.Split(','))
            {
                if (byte.TryParse(s, System.Globalization.NumberStyles.AllowHexSpecifier, null, out tempByte))
                {
                    if (tempByte == 0x7E)
                    {
                        valsToWrite.Add(0x7D);
                        valsToWrite.Add(0x5E);
                        numEscaped++;
                    }
                    else if (tempByte == 0x7D)
                    {
                        valsToWrite.Add(0x7D);
                        valsToWrite.Add(0x5D);
                        numEscaped++;
                    }
                    else
                    {
                        valsToWrite.Add(tempByte);
                    }
                }
                else
                {
                    //message box and return on parse fail
                    MessageBox.Show("Parse failed, please enter a comma seperated list of bytes as indicated by the tooltip");
                    // A single bad entry cancels the whole write, so nothing is stored or sent.
                    return;
                }
            }

            // The parsed count less numEscaped, the number of values entered, must equal the "#
            // of Bytes to Write" box, or nothing is sent.
            if (valsToWrite.Count - numEscaped != numBytes)
            {
                MessageBox.Show("Must enter same number of bytes as \"# of Bytes to Write\" entry");
                return;
            }

            //Set RLI prep structure
            RLI_Store = new RLI_Holder();
            RLI_Store.values = new List<RLI_Val>();
            RLI_Store.action = RLI_ACTION.WRITE;

            //add the specified addresses and data bytes to the holder, and send the packet
            //the packet contains the starting address, followed by the list of data to be written in order starting at the address.
            for (int i = 0; i < numBytes; i++)
            {
                RLI_Store.values.Add(new RLI_Val() { address = (byte)(startAddress + i), value = valsToWrite[i] });
            }

            // The start address goes in front of the data, so the payload is address followed by
            // the bytes in order.
            valsToWrite.Insert(0, startAddress);

            // Length now includes the address byte: writing 3 bytes at 0x10 sends 10, b1, b2, b3,
            // which is 4.
            numBytes += 1;

            ISF_SendPacket((byte)KNOWN_PROTOCOLS.COMMAND_INTERPRETER, RLI_APP_ADDR, (byte)CI_CMD.CI_CMD_WRITE_REGISTER, numBytes, 0x00, valsToWrite);
        }
        #endregion

        #region Programming Tab

        private void refreshFrdmListButton_Click(object sender, EventArgs e)
        {
            //check for connected, recognized development boards.
            freedomBoardList = freedomHandler.getBoards();

            //populate the list box with the retrieved known boards.  0 index is always the escape (the user can choose to see all firmware/not see any firmware
            foundFrdmListBox.DisplayMember = "Display";
            foundFrdmListBox.Items.Clear();
            foundFrdmListBox.Items.Add("Show all firmware");
            foreach (FreedomHandler.Device dev in freedomBoardList) { foundFrdmListBox.Items.Add(dev); }

            if (foundFrdmListBox.Items.Count > 1)
            {
                foundFrdmListBox.SelectedIndex = 1;
            }
            else if (foundFrdmListBox.Items.Count > 0)
            {
                foundFrdmListBox.SelectedIndex = 0;
            }
        }

        private void chooseOtherFrdmButton_Click(object sender, EventArgs e)
        {
            //open a dialog so that the user can manualy enter device
            //enables arbitrarly named drives to be used, not strictly Freedom or known boards

            //creat folder browser dialog, and set it up
            FolderBrowserDialog boardPicker = new FolderBrowserDialog();
            boardPicker.Description = "Please choose your Freedom Board";
            boardPicker.RootFolder = Environment.SpecialFolder.MyComputer; //this doesnt seem to work as expected but no big deal.
            boardPicker.ShowNewFolderButton = false;

            //create dialog result, set it to the result of the button press
            DialogResult boardPickerResult = boardPicker.ShowDialog();

            //do stuff if they hit okay
            if (boardPickerResult == DialogResult.OK)
            {
                //either the okay was hit with no drive or folder chosen, in which case we bail (MessageBox below)
                //or a drive or a File was chosen in which case we continue
                if (Directory.Exists(boardPicker.SelectedPath))
                {
                    //check that they didn't select an arbitrary folder, we only allow drive selection in our little dialog
                    if (!Directory.GetLogicalDrives().Contains(boardPicker.SelectedPath))
                    {
                        MessageBox.Show("Please choose your Freedom Board from the My Computer window");
                        return;
                    }

                    //check that the chosen drive is likely a Freedom board
                    if (!File.Exists(Path.Combine(boardPicker.SelectedPath, "LASTSTAT.TXT")) && !File.Exists(Path.Combine(boardPicker.SelectedPath, "MBED.HTM")))
                    {
                        DialogResult frdmCheck = MessageBox.Show("Unable to confirm that selected drive is a Freedom board, continue?",
                            "Unrecognized Device", MessageBoxButtons.YesNo);
                        if (frdmCheck != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    //get all the logical drives
                    DriveInfo[] allDrives = DriveInfo.GetDrives();

                    //find the drive that matches the path they selected
                    DriveInfo[] targetDrive = allDrives.Where(x => x.Name.Contains(boardPicker.SelectedPath)).ToArray();

                    //we should have a single match in targetDrive
                    if (targetDrive.Count() == 1)
                    {
                        selectedDevice = new FreedomHandler.Device()
                        {
                            driveLetter = targetDrive[0].Name,
                            type = FreedomHandler.DeviceType.Any_FRDM,
                            Display = targetDrive[0].Name + targetDrive[0].VolumeLabel
                        };

                        otherFrdmSelectedTextBox.Text = selectedDevice.Display;
                        // Clearing the list selection makes the manually chosen drive the active
                        // device.
                        foundFrdmListBox.SelectedIndex = -1;
                    }
                    //if not, then there is ambiguity in drive name format and we are bailing with a MessageBox
                    else
                    {
                        MessageBox.Show("Ambiguity in selection, if you have multiple Freedom boards selected please disconnect all but the desired board");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Invalid directory selected, please choose again");
                    return;
                }
            }
        }

        private void clearOtherFrdmButton_Click(object sender, EventArgs e)
        {
            otherFrdmSelectedTextBox.Clear();
            // The device is reset in both branches: item 0 may already be selected, and then
            // going back to it raises no change for the list handler to act on.
            if (foundFrdmListBox.Items.Count > 0)
            {
                selectedDevice = new FreedomHandler.Device();
                foundFrdmListBox.SelectedIndex = 0;
            }
            else
            {
                selectedDevice = new FreedomHandler.Device();
            }
        }

        private void foundFrdmListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //get the results of a device being removed via USB when it was the only item:
            //when "refresh" clicked, regardless of if a Freedom was found via pattern matching, equality, or not found,
            //the 0th intem in the list will always present
            //when "refresh" clicked again while device disconnected:
            //the item is removed from the list, leaving and empty list and index = -1
            if (foundFrdmListBox.SelectedIndex == -1 && otherFrdmSelectedTextBox.Text != "")
            {
                foundFrdmListBox.Items.Clear();
                foundFrdmListBox.Items.Add("Show all firmware");
                foundFrdmListBox.SelectedIndex = 0;
                return;
            }

            //if during last refresh a Freedom was found but pattern match failed and equality match failed
            //these should never occur on their own, if we get here, then bad Freedom was found, and we must reset
            if (foundFrdmListBox.SelectedIndex == -1 && otherFrdmSelectedTextBox.Text == "")
            {
                selectedDevice = new FreedomHandler.Device();
                foundFrdmListBox.Items.Clear();
                foundFrdmListBox.Items.Add("Show all firmware");
                foundFrdmListBox.SelectedIndex = 0;
                return;
            }

            // The placeholder item shows every firmware regardless of board type.
            if (foundFrdmListBox.Text == "Show all firmware")
            {
                firmwareListBox.Items.Clear();
                foreach (FreedomHandler.FirmwareFileInfo fw in freedomHandler.FirmwareList)
                {
                    firmwareListBox.Items.Add(fw);
                }
                if (firmwareListBox.Items.Count > 0)
                {
                    firmwareListBox.SelectedIndex = 0;
                }
                return;
            }

            //set the current device var to reflect the selected device from the list.
            selectedDevice = (FreedomHandler.Device)foundFrdmListBox.SelectedItem;

            firmwareListBox.Items.Clear();

            otherFrdmSelectedTextBox.Text = "";


            //Find all the firmwares that the listed device can run
            var firmware = from x in freedomHandler.FirmwareList
                           where x.requiredDevice == this.selectedDevice.type
                           || x.requiredDevice == FreedomHandler.DeviceType.Any_FRDM
                           select x;

            //for each one, add it to the firmware list so that user can select
            foreach (FreedomHandler.FirmwareFileInfo fw in firmware)
            {
                firmwareListBox.Items.Add(fw);
            }

            if (firmwareListBox.Items.Count > 0)
            {
                firmwareListBox.SelectedIndex = 0;
            }

        }

        private void checkFirmwareSelectPath()
        {
            //the default path for firmware, try to use it, if it isn't found, then just use the APP path (our folder has been removed)
            if (!Directory.Exists(firmwareFolderPath))
            {
                firmwareFolderPath = Path.Combine(Application.StartupPath, "SupportingFiles/FirmwareFiles");
            }
        }

        private void chooseOtherFirmButton_Click(object sender, EventArgs e)
        {
            //get a path from the user of a firmware they desire to use

            OpenFileDialog firmwareDialog = new OpenFileDialog();

            firmwareDialog.InitialDirectory = firmwareFolderPath;
            firmwareDialog.AddExtension = true;
            firmwareDialog.RestoreDirectory = false;
            firmwareDialog.Filter = "Binary files (*.bin)|*.bin|Hex files (*.hex)|*.hex|S19 files (*.s19)|*.s19|All files (*.*)|*.*";
            // FilterIndex is 1-based, so 4 selects "All files".
            firmwareDialog.FilterIndex = 4;
            firmwareDialog.CheckFileExists = true;
            firmwareDialog.CheckPathExists = true;
            firmwareDialog.Multiselect = false;

            DialogResult firmwareDialogResult = firmwareDialog.ShowDialog();

            //Make sure user clicked ok on the dialog
            if (firmwareDialogResult == DialogResult.OK)
            {
                // Setting the list index to -1 lets firmwareListBox_SelectedIndexChanged reset
                // selectedFirmware, so the manual choice is stored afterwards.
                firmwareListBox.SelectedIndex = -1;
                selectedFirmware = new FreedomHandler.FirmwareFileInfo();
                // A hand-picked file is not tied to a board type, so it is marked Any_FRDM.
                selectedFirmware.requiredDevice = FreedomHandler.DeviceType.Any_FRDM;
                selectedFirmware.name = firmwareDialog.SafeFileName;
                selectedFirmware.path = firmwareDialog.FileName;
                selectedFirmware.display = firmwareDialog.SafeFileName;

                otherFirmSelectedTextBox.Text = selectedFirmware.display;
            }
            
            firmwareDialog.Dispose();
        }

        private void clearOtherFirmButton_Click(object sender, EventArgs e)
        {
            otherFirmSelectedTextBox.Clear();
            if (firmwareListBox.Items.Count > 0)
            {
                firmwareListBox.SelectedIndex = 0;
            }
            else
            {
                selectedFirmware = new FreedomHandler.FirmwareFileInfo();
            }
        }

        private void firmwareListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The info boxes are cleared first so nothing from the previous firmware is left if
            // this returns early.
            appsListBox.Items.Clear();
            appInfoTextBox.Clear();
            coreInfoTextBox.Clear();
            if (firmwareListBox.SelectedIndex == -1)
            {
                selectedFirmware = new FreedomHandler.FirmwareFileInfo();
                return;
            }

            // This placeholder text is not a firmware entry, so it resets the selection instead of
            // being cast.
            if (firmwareListBox.Text == "Please select a board to see firmware")
            {
                selectedFirmware = new FreedomHandler.FirmwareFileInfo();
                return;
            }

            selectedFirmware = (FreedomHandler.FirmwareFileInfo)firmwareListBox.SelectedItem;

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("Name: " + selectedFirmware.name);
            sb.AppendLine("Serial Baud: "+selectedFirmware.firmwareProcExpInfo.serialBaudRate);

            sb.AppendLine("Comm Type: " + selectedFirmware.firmwareProcExpInfo.sensorCommunicationType);
            sb.AppendLine("Comm Bus: " + selectedFirmware.firmwareProcExpInfo.sensorCommunicationChannel);
            sb.AppendLine();
            sb.AppendLine("Has Register Level Interface?: " + (selectedFirmware.firmwareProcExpInfo.RLI_enabled==true?"Yes":"No"));
            sb.AppendLine();
            sb.AppendLine("Sensors (" + selectedFirmware.firmwareProcExpInfo.sensorCount + "):");
            foreach (FreedomHandler.SensorInfo sens in selectedFirmware.firmwareProcExpInfo.baseSensors)
            {
                sb.AppendLine("  Sensor Name: " + sens.name);
            }

            coreInfoTextBox.Text = sb.ToString();

            appsListBox.DisplayMember = "name";
            appsListBox.Items.AddRange(selectedFirmware.firmwareProcExpInfo.apps.ToArray());

            if (appsListBox.Items.Count > 0)
            {
                appsListBox.SelectedIndex = 0;
            }

            // Picking from the list clears any manually chosen file name.
            otherFirmSelectedTextBox.Text = "";
        }

        private void appsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (appsListBox.SelectedIndex == -1)
            {
                appInfoTextBox.Clear();
                return;
            }
            FreedomHandler.ISF_App_Info app = (FreedomHandler.ISF_App_Info)appsListBox.SelectedItem;

            StringBuilder sb = new StringBuilder();

            sb.AppendLine("Name " + app.name);
            sb.AppendLine("App ID: 0x" + app.appID.ToString("X2"));
            sb.AppendLine();
            sb.AppendLine("Sensor Subscriptions (" + app.subscriptionCount + "):");
            // Subscriptions are numbered from 1, and that number forms the SubN_Data.txt name
            // shown to the user.
            int index = 1;
            foreach (FreedomHandler.SensorInfo sub in app.sensorSubscriptions)
            {
                sb.AppendLine();
                sb.AppendLine("Sensor Subscription #" + index + " -");
                sb.AppendLine("  To stream data from this sub please use: Sub" + index + "_Data.txt");
                sb.AppendLine("  Sensor Name: " + sub.name);
                sb.AppendLine("  Sensor Type: " + sub.type);
                sb.AppendLine("  Sensor Data Rate: " + sub.rateInHz);
                sb.AppendLine("  Sensor Data Type: " + sub.dataType);
                sb.AppendLine("  Sensor Data Format: " + sub.dataFormat);
                index++;
            }
            appInfoTextBox.Text = sb.ToString();
        }

        private void programFrdmButton_Click(object sender, EventArgs e)
        {
            // The reset objects hold null in these fields, so null counts as empty.
            if (string.IsNullOrEmpty(selectedFirmware.path))
            {
                MessageBox.Show("You must select a Firmware file before programming");
                return;
            }

            if (string.IsNullOrEmpty(selectedDevice.driveLetter))
            {
                MessageBox.Show("You must select a device before programming");
                return;
            }
            freedomHandler.ProgramBoard(selectedDevice, selectedFirmware);
        }
        #endregion

        #region Logging Tab

        private void initializeLogging()
        {
            //Set locals to work on
            loggableItems = new List<LoggingItem>();

            loggingFolderNameBox.Text = loggingBaseFolderPath;

            //Initialize the timestamp that every file made for this session to help make them unique
            string sessionTimestamp = DateTime.Now.ToLongTimeString().Replace(":", "-");

            //add the static loggable items (the three visible communication boxes on the side)
            loggableItems.Add(new LoggingItem() { itemName = "Command/Response Box", filename = sessionTimestamp + " Commmand_Box_Log.csv", graphLogStream = false, itemsToLog = new ConcurrentQueue<string>(), currentlyLogging = false, controlName = "CR_Log" });
            loggableItems.Add(new LoggingItem() { itemName = "Streaming Box", filename = sessionTimestamp + " Streaming_Box_Log.csv", graphLogStream = false, itemsToLog = new ConcurrentQueue<string>(), currentlyLogging = false, controlName = "Stream_Box_Log" });
            loggableItems.Add(new LoggingItem() { itemName = "RLI Response Box", filename = sessionTimestamp + " RLI_Box_Log.csv", graphLogStream = false, itemsToLog = new ConcurrentQueue<string>(), currentlyLogging = false, controlName = "RLI_Log" });

            //Add the graphs to the loggable items (could be zero)
            foreach (GraphContainer graph in graphController.graphs)
            {
                // Each graph gets its own item named after the graph. The uniqueness check on
                // rename keeps these file and control names distinct.
                loggableItems.Add(new LoggingItem() { filename = sessionTimestamp + " " + graph.name + ".csv", graphLogStream = true, itemName = graph.name, itemsToLog = new ConcurrentQueue<string>(), currentlyLogging = false, controlName = graph.name + "_Log" });
            }




            //This portion of the code dynamically instantiates the necessary controls on the dialog to enable the user to save data
            //To change the appearance, must explicitly edit this portion of the dialog designer as well, easier to edit if done
            //so throughout development so that the fields don't become obfuscated
            foreach (LoggingItem item in loggableItems)
            {
                //Add a row to the main layout panel on the logging tab to acommodate the next item to add
                loggingTableLayoutPanel.RowCount++;
                loggingTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));

                //Instantiate variables and UI information
                Label itemLabel = new Label();

                //Create the item name label
                itemLabel.Text = item.itemName;
                itemLabel.Dock = DockStyle.Fill;
                itemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                //Add it to the panel and set its position
                loggingTableLayoutPanel.Controls.Add(itemLabel);
                loggingTableLayoutPanel.SetCellPosition(itemLabel, new TableLayoutPanelCellPosition(0, loggingTableLayoutPanel.RowCount - 1));
                HelpTooltip.SetToolTip(itemLabel, "Name of the loggable item");





                //Instantiate variables and UI information
                TextBox fileNameBox = new TextBox();

                //Create the filename textbox
                fileNameBox.Name = item.controlName + "_TextBox";
                fileNameBox.Text = item.filename;
                fileNameBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;

                //Create the filename textbox event handlers
                fileNameBox.Leave += new System.EventHandler(this.fileNameTextBox_Leave);
                fileNameBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fileNameTextBox_KeyUp);

                //Add it to the panel and set its position
                loggingTableLayoutPanel.Controls.Add(fileNameBox);
                loggingTableLayoutPanel.SetCellPosition(fileNameBox, new TableLayoutPanelCellPosition(1, loggingTableLayoutPanel.RowCount - 1));
                HelpTooltip.SetToolTip(fileNameBox, "The name of the file in which the output for this item will be logged.\nNote this file will be placed in the selected Logging Folder");

                




                //Instantiate variables and UI information
                CheckBox loggingToggleCheck = new CheckBox();

                //Create the logging toggle checkbox
                loggingToggleCheck.Name = item.controlName + "_CheckBox";
                loggingToggleCheck.Appearance = System.Windows.Forms.Appearance.Button;
                loggingToggleCheck.Text = "Log";
                loggingToggleCheck.Dock = DockStyle.Fill;
                loggingToggleCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                loggingToggleCheck.Checked = item.currentlyLogging;

                //Add it to the panel and set its position
                loggingTableLayoutPanel.Controls.Add(loggingToggleCheck);
                loggingTableLayoutPanel.SetCellPosition(loggingToggleCheck, new TableLayoutPanelCellPosition(2, loggingTableLayoutPanel.RowCount - 1));
                HelpTooltip.SetToolTip(loggingToggleCheck, "Enable logging and create the output file or Disable logging and close the output stream");

                //Create the logging toggle checkbox event handler
                loggingToggleCheck.CheckedChanged += new System.EventHandler(this.loggingEnabledCheck_CheckedChanged);

                //add references to these controls to the loggable item object
                item.itemFileNameTextBox = fileNameBox;
                item.itemLoggingToggle = loggingToggleCheck;
                item.itemLabel = itemLabel;
            }
            loggingInitialzied = true;
        }


        private void loggingEnabledCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            //the filename box associated with the item for which the check was sent
            //if nothing found, nothing to act on

            if(sender is CheckBox)
            {
                CheckBox checkWhoSent = (CheckBox)sender;

                // The sender is matched to its item by reference; a checkbox that belongs to no
                // item is ignored.
                LoggingItem trueSender = loggableItems.Find(x => x.itemLoggingToggle == checkWhoSent);

                if (trueSender == null)
                {
                    return;
                }

                //The check must either have been set checked or unchecked, in either case we need to do something
                if (checkWhoSent.Checked == true)
                {
                    //allocate writer first: a missing folder or a locked file leaves the item off
                    try
                    {
                        trueSender.fileStream = new StreamWriter(Path.Combine(loggingBaseFolderPath, trueSender.filename));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Unable to create the log file: " + ex.Message);
                        checkWhoSent.Checked = false;
                        return;
                    }
                    //disable changing name
                    trueSender.itemFileNameTextBox.ReadOnly = true;
                    //set logging enabled
                    trueSender.currentlyLogging = true;

                    //Make sure logBgw is enabled

                    if (!logBgw.IsBusy)
                    {
                        logBgw.RunWorkerAsync();
                    }

                    //If we're starting a log, no settings other than name is changable, so disable the ability to change dir
                    changeLoggingFolderButton.Enabled = false;
                }
                else
                {
                    trueSender.itemFileNameTextBox.ReadOnly = false;
                    // Under the lock logBgw writes with, so no line goes to a closed writer; an
                    // item whose file could not be made has no writer to close.
                    lock (loggableItems)
                    {
                        trueSender.currentlyLogging = false;
                        trueSender.fileStream?.Close();
                    }

                    // The worker is cancelled only after the last item has stopped logging.
                    if (loggableItems.FindAll(x => x.currentlyLogging == true).Count() == 0)
                    {
                        if (logBgw.IsBusy)
                        {
                            logBgw.CancelAsync();
                        }
                        
                        changeLoggingFolderButton.Enabled = true;
                    }
                }
            }
        }

        private void fileNameTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && sender is TextBox)
            {
                TextBox boxWhoSent = (TextBox)sender;

                LoggingItem trueSender = loggableItems.Find(x => x.itemFileNameTextBox == boxWhoSent);

                if (trueSender == null)
                {
                    return;
                }

                // Return and leaving the box apply the same validation; a rejected name restores
                // the last accepted filename.
                if (trueSender.filename != boxWhoSent.Text)
                {
                    if (boxWhoSent.Text.Contains("//"))
                    {
                        MessageBox.Show("Invalid filename, please do not use any invalid charachters or // characters");
                        boxWhoSent.Text = trueSender.filename;
                        return;
                    }
                    //if there are any invalid charachters
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        if (boxWhoSent.Text.Contains(c))
                        {
                            MessageBox.Show("Invalid filename, please do not use any invalid charachters or // characters");
                            boxWhoSent.Text = trueSender.filename;
                            return;
                        }
                    }
                    //if its okay,
                    trueSender.filename = boxWhoSent.Text;

                    //set the extension
                    if (Path.GetExtension(trueSender.filename) != ".csv")
                    {
                        trueSender.filename = Path.ChangeExtension(trueSender.filename, ".csv");
                        boxWhoSent.Text = trueSender.filename;
                    }
                }
            }
        }

        private void fileNameTextBox_Leave(object sender, System.EventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox boxWhoSent = (TextBox)sender;

                LoggingItem trueSender = loggableItems.Find(x => x.itemFileNameTextBox == boxWhoSent);

                if (trueSender == null)
                {
                    return;
                }

                // Same rules as fileNameTextBox_KeyUp, so names are checked the same way whether
                // the user presses Return or leaves the box.
                if (trueSender.filename != boxWhoSent.Text)
                {
                    if (boxWhoSent.Text.Contains("//"))
                    {
                        MessageBox.Show("Invalid filename, please do not use any invalid charachters or // characters");
                        boxWhoSent.Text = trueSender.filename;
                        return;
                    }
                    //if there are any invalid charachters
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        if (boxWhoSent.Text.Contains(c))
                        {
                            MessageBox.Show("Invalid filename, please do not use any invalid charachters or // characters");
                            boxWhoSent.Text = trueSender.filename;
                            return;
                        }
                    }
                    //if its okay,
                    trueSender.filename = boxWhoSent.Text;

                    //set the extension
                    if (Path.GetExtension(trueSender.filename) != ".csv")
                    {
                        trueSender.filename = Path.ChangeExtension(trueSender.filename, ".csv");
                        boxWhoSent.Text = trueSender.filename;
                    }
                }
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
