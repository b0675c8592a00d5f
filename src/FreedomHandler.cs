/*
 * Loads a list of firmware images from an XML file, finds attached boards by the volume labels of
 * ready removable drives, and flashes a board by copying a firmware file onto its drive. The
 * constructor first builds name-to-enum dictionaries, then calls setupHandler, which uses them to
 * turn element text into enum values and appends the results to FirmwareList. getBoards uses the
 * device dictionary the same way for drive labels and returns a fresh list each call. ProgramBoard
 * takes one Device and one FirmwareFileInfo and reports each outcome both in a message box and as
 * a ProgramResult value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml; 

namespace MeldaRio
{
    public class FreedomHandler
    {

        //Device master list
        public List<Device> devices = new List<Device>();
        /// <summary>
        /// Filled by setupHandler with one entry per child element of the XML root, in file order;
        /// setupHandler appends without clearing, so calling it a second time lists every entry
        /// again.
        /// </summary>
        public List<FirmwareFileInfo> FirmwareList = new List<FirmwareFileInfo>();

        
        /// <summary>
        /// Maps each DeviceType member name, such as "FRDM_KL25Z", to its value; it reads both XML
        /// text and drive labels, and the default comparer makes matching case-sensitive, so
        /// "frdm_kl25z" finds nothing.
        /// </summary>
        public Dictionary<string, DeviceType> deviceTypeNameDict;
        /// <summary>
        /// Built the same way as deviceTypeNameDict; when a name is not found, setupHandler keeps
        /// the field's existing default rather than throwing.
        /// </summary>
        public Dictionary<string, SensorType> sensorTypeNameDict;
        public Dictionary<string, SensorDataType> sensorDataTypeNameDict;
        public Dictionary<string, SensorDataFormat> sensorDataFormatNameDict;
        public Dictionary<string, ComType> comTypeNameDict;


        //Defines for device
        public enum DeviceType{FRDM_KL25Z, FRDM_KL26Z, FRDM_K20D50M, FRDM_K64F, BOOTLOADER, Any_FRDM};
        
        /// <summary>
        /// None is the SensorInfo default and stays when a subscription gives no SensorType, or
        /// gives one not declared here.
        /// </summary>
        public enum SensorType{Accelerometer, Magnetometer, Gyrometer, Pressure, Temperature, Orientation, None};
        public enum SensorDataType{Native_Sensor_Output, Raw_Acceleration_3D, Magnetic_Field_Strength_3D, Rotation_Rate_3D, Quaternion, Euler_3D, Direct_Cosine_Matrix, Temperature, Altitude, Pressure, None};
        public enum SensorDataFormat{Raw_Sensor_Format, Fixed_Point, Floating_Point, None};
        /// <summary>
        /// UNKNOWN is the default for both communication types in ProcessorExpertInfo when the XML
        /// omits them or names an undeclared type.
        /// </summary>
        public enum ComType{I2C, UART, SPI, UNKNOWN};




        //States after Handling
        public enum HandleResult{SUCCESS, NONE_FOUND, USER_CANCELED, DONT_ASK_CANCEL, FAILURE};

        /// <summary>
        /// Returned by ProgramBoard; FAILURE_UNKNOWN covers both a status line other than "Ready."
        /// and any exception caught there, so the two cases cannot be told apart from this value
        /// alone.
        /// </summary>
        public enum ProgramResult { SUCCESS, FAILURE_UNKNOWN, FAILURE_BAD_Firmware, FAILURE_NO_Firmware, FAILURE_NO_STATUS_FILE, FAILURE_NO_DRIVE_AT_LETTER, USER_CANCELED };



        /// <summary>
        /// One sensor: a base sensor, where only name is set, or an app subscription, where
        /// setupHandler may fill every field.
        /// </summary>
        public class SensorInfo
        {
            public string name;
            /// <summary>
            /// Set with int.Parse in setupHandler, so text such as "12.5" throws even though the
            /// field is a float.
            /// </summary>
            public float pollingRate;
            /// <summary>
            /// Kept as the trimmed text, not parsed; stays empty when RateInHz is absent.
            /// </summary>
            public string rateInHz = "";
            public SensorType type = SensorType.None;
            public SensorDataType dataType = SensorDataType.None;
            public SensorDataFormat dataFormat = SensorDataFormat.None;
            
        }

        /// <summary>
        /// One entry under Apps; setupHandler creates sensorSubscriptions before reading any
        /// detail, so parsed apps always have a list, possibly empty.
        /// </summary>
        public class ISF_App_Info
        {
            public string name
            {
                get;
                set;
            }

            /// <summary>
            /// Read from hexadecimal text in the AppID element.
            /// </summary>
            public byte appID;
            /// <summary>
            /// Stored as written; nothing checks it against sensorSubscriptions.Count.
            /// </summary>
            public int subscriptionCount;
            public List<SensorInfo> sensorSubscriptions;
        }

        /// <summary>
        /// Connection and sensor settings for one firmware image; setupHandler gives each entry its
        /// own instance with empty baseSensors and apps lists.
        /// </summary>
        public class ProcessorExpertInfo
        {
            public string sensorCommunicationChannel = "";
            public ComType sensorCommunicationType = ComType.UNKNOWN;
            public string hostCommunicationChannel = "";
            /// <summary>
            /// Left at zero when HostCommunicationBaudRate is absent.
            /// </summary>
            public int serialBaudRate;
            public ComType hostCommunicationType = ComType.UNKNOWN;
            public List<SensorInfo> baseSensors;
            /// <summary>
            /// Taken from BaseSensorCount as written, not derived from baseSensors.Count.
            /// </summary>
            public int sensorCount;
            //Application apps
            public List<ISF_App_Info> apps;
            /// <summary>
            /// Parsed with Boolean.Parse, which accepts "true" or "false" in any letter case; any
            /// other text throws out of setupHandler.
            /// </summary>
            public bool RLI_enabled;



        }

        /// <summary>
        /// A struct, so ProgramBoard receives a copy; Display is the text ProgramBoard puts in its
        /// confirmation prompt.
        /// </summary>
        public struct Device
        {
            public string Display { get; set; }
            /// <summary>
            /// Holds DriveInfo.Name, the drive root such as "E:\", so Path.Combine appends file
            /// names to it directly.
            /// </summary>
            public string driveLetter;
            public DeviceType type;

        }

        //struct to stor firmware file info
        public struct FirmwareFileInfo
        {
            public string name;
            /// <summary>
            /// Made absolute against Program.Folder; Path.Combine returns the XML text unchanged
            /// when that text is already a rooted path.
            /// </summary>
            public string path;
            /// <summary>
            /// Any_FRDM unless a RequiredDevice element names a declared DeviceType.
            /// </summary>
            public DeviceType requiredDevice;
            public ProcessorExpertInfo firmwareProcExpInfo;
            /// <summary>
            /// Name and required device joined by " - ", e.g. "Demo" and FRDM_K64F give "Demo -
            /// FRDM_K64F".
            /// </summary>
            public string display { get; set; }

        }
    
        /// <summary>
        /// The dictionaries must be filled before setupHandler runs, because it reads them while
        /// parsing; each enum has distinct member names, so no Add call meets a duplicate key.
        /// </summary>
        public FreedomHandler(string pathToFirmwareXML)
        {
            deviceTypeNameDict = new Dictionary<string, DeviceType>();
            foreach (DeviceType type in Enum.GetValues(typeof(DeviceType)))
            {
                deviceTypeNameDict.Add(Enum.GetName(typeof(DeviceType), type), type);
            }

            sensorTypeNameDict = new Dictionary<string, SensorType>();
            foreach (SensorType sType in Enum.GetValues(typeof(SensorType)))
            {
                sensorTypeNameDict.Add(Enum.GetName(typeof(SensorType), sType), sType);
            }
            sensorDataTypeNameDict = new Dictionary<string, SensorDataType>();
            foreach (SensorDataType sensorDataType in Enum.GetValues(typeof(SensorDataType)))
            {
                sensorDataTypeNameDict.Add(Enum.GetName(typeof(SensorDataType), sensorDataType), sensorDataType);
            }
            sensorDataFormatNameDict = new Dictionary<string, SensorDataFormat>();
            foreach (SensorDataFormat sensorDataFormat in Enum.GetValues(typeof(SensorDataFormat)))
            {
                sensorDataFormatNameDict.Add(Enum.GetName(typeof(SensorDataFormat), sensorDataFormat), sensorDataFormat);
            }

            comTypeNameDict = new Dictionary<string, ComType>();
            foreach (ComType comType in Enum.GetValues(typeof(ComType))) {
                comTypeNameDict.Add(Enum.GetName(typeof(ComType), comType), comType);
            }
               
            setupHandler(pathToFirmwareXML);
        }
        


        /// <summary>
        /// Reads the XML at pathToFirmwareXML and appends one FirmwareFileInfo per child of the
        /// root element. A missing file shows a message and returns with FirmwareList unchanged.
        /// Malformed XML, or a number or boolean that fails to parse, throws out of this method,
        /// and entries appended before the failing one stay in the list.
        /// </summary>
        public void setupHandler(String pathToFirmwareXML) { 
            XmlDocument firmwareXMLdoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while the file loads.
            firmwareXMLdoc.XmlResolver = null;
            if (!File.Exists(pathToFirmwareXML)) {
                MessageBox.Show("No XML firmware list found, firmware list not loaded.");
                return;
            }
            firmwareXMLdoc.Load(pathToFirmwareXML);

       
            // The root element's children, whether or not the file starts with an XML declaration.
            foreach (XmlNode firmwareFileNode in firmwareXMLdoc.DocumentElement)
            {

                // FirmwareFileInfo is a struct, so each entry is built in this local and copied
                // into FirmwareList only once all its children are read.
                FirmwareFileInfo firmwareFileInfo = new FirmwareFileInfo();
                firmwareFileInfo.requiredDevice = DeviceType.Any_FRDM;
                firmwareFileInfo.firmwareProcExpInfo = new ProcessorExpertInfo();
                
                // Created before the children are read, so an entry without BaseSensors or Apps
                // still has empty, non-null lists.
                firmwareFileInfo.firmwareProcExpInfo.baseSensors = new List<SensorInfo>();
                firmwareFileInfo.firmwareProcExpInfo.apps = new List<ISF_App_Info>();
                
                foreach (XmlNode node in firmwareFileNode.ChildNodes)
                {
                    // Element names are matched exactly; unrecognised elements and comment nodes
                    // fall through and are ignored, and a repeated element overwrites the earlier
                    // value.
                    switch (node.Name)
                    {
                        case "Name":
                            firmwareFileInfo.name = node.InnerText.Trim();
                            break;
                        case "Path":
                            // A relative path is taken from the program's folder, whatever the
                            // current folder is.
                            firmwareFileInfo.path = Path.Combine(Program.Folder, node.InnerText.Trim());
                            break;
                        case "RequiredDevice":
                            // An unknown name keeps the default, Any_FRDM; the other lookups
                            // below likewise keep UNKNOWN or None.
                            firmwareFileInfo.requiredDevice = deviceTypeNameDict.TryGetValue(node.InnerText.Trim(), out DeviceType requiredDevice) ? requiredDevice : firmwareFileInfo.requiredDevice;
                            break;
                        case "SensorCommunicationChannel":
                            firmwareFileInfo.firmwareProcExpInfo.sensorCommunicationChannel = node.InnerText.Trim();
                            break;
                        case "SensorCommunicationType":
                            firmwareFileInfo.firmwareProcExpInfo.sensorCommunicationType = comTypeNameDict.TryGetValue(node.InnerText.Trim(), out ComType sensorComType) ? sensorComType : firmwareFileInfo.firmwareProcExpInfo.sensorCommunicationType;
                            break;
                        case "HostCommunicationChannel":
                            firmwareFileInfo.firmwareProcExpInfo.hostCommunicationChannel = node.InnerText.Trim();
                            break;
                        case "HostCommunicationType":
                            firmwareFileInfo.firmwareProcExpInfo.hostCommunicationType = comTypeNameDict.TryGetValue(node.InnerText.Trim(), out ComType hostComType) ? hostComType : firmwareFileInfo.firmwareProcExpInfo.hostCommunicationType;
                            break;
                        case "HostCommunicationBaudRate":
                                       // int.Parse rejects empty or grouped text: " 115200 " is
                                       // trimmed and gives 115200, but "115,200" throws.
                                       firmwareFileInfo.firmwareProcExpInfo.serialBaudRate =int.Parse(node.InnerText.Trim());
                            break;
                        case "RLI":
                            firmwareFileInfo.firmwareProcExpInfo.RLI_enabled = Boolean.Parse(node.InnerText.Trim());
                            break;
                        case "BaseSensorCount":
                            firmwareFileInfo.firmwareProcExpInfo.sensorCount = int.Parse(node.InnerText.Trim());
                            break;
                        case "BaseSensors":
                            foreach (XmlNode baseSensor in node.ChildNodes)
                            {
                                // Only each base sensor's first child is read, untrimmed, as its
                                // name; a base sensor element with no children yields a null node,
                                // and reading its text throws.
                                firmwareFileInfo.firmwareProcExpInfo.baseSensors.Add(new SensorInfo { name = baseSensor.ChildNodes[0].InnerText});
                            }
                            break;
                        case "Apps":
                            foreach (XmlNode application in node.ChildNodes)
                            {
                                // Each child of Apps gets a fresh appInfo with its own
                                // subscription list, so apps never share subscriptions.
                                ISF_App_Info appInfo = new ISF_App_Info();
                                appInfo.sensorSubscriptions = new List<SensorInfo>();
                                foreach (XmlNode appDetails in application.ChildNodes)
                                {
                                    switch (appDetails.Name)
                                    {
                                        case "AppName":
                                            appInfo.name = appDetails.InnerText.Trim();    
                                            break;
                                        case "AppID":
                                            // AllowHexSpecifier reads the text as hexadecimal
                                            // without a "0x" prefix, so "1A" gives 26 and "0x1A"
                                            // throws; more than two hex digits, such as "100",
                                            // overflow a byte and throw.
                                            appInfo.appID = byte.Parse(appDetails.InnerText.Trim(), System.Globalization.NumberStyles.AllowHexSpecifier);
                                            break;
                                        case "AppSubscriptionCount":
                                            appInfo.subscriptionCount = int.Parse(appDetails.InnerText.Trim());
                                            break;
                                        case "AppSensorSubscriptions":
                                            foreach (XmlNode subscription in appDetails.ChildNodes)
                                            {
                                                // Every child of AppSensorSubscriptions becomes one
                                                // SensorInfo, even when none of its details match;
                                                // such an entry keeps a null name and the None
                                                // defaults.
                                                SensorInfo sensorInfo = new SensorInfo();
                                                foreach(XmlNode subscriptionDetails in subscription.ChildNodes) {

                                                    switch (subscriptionDetails.Name) {
                                                        case "Name":
                                                            sensorInfo.name = subscriptionDetails.InnerText.Trim();
                                                            break;
                                                        case "RateInHz":
                                                            sensorInfo.rateInHz = subscriptionDetails.InnerText.Trim();
                                                            break;
                                                        case "PollingRate":
                                                            // An integer is required here, e.g. "50" gives
                                                            // 50.0f; "50.5" throws.
                                                            sensorInfo.pollingRate = int.Parse(subscriptionDetails.InnerText.Trim());
                                                            break;
                                                        case "SensorDataType":
                                                            // These three lookups keep the None default when the
                                                            // name is not declared in the matching enum.
                                                            sensorInfo.dataType = sensorDataTypeNameDict.TryGetValue(subscriptionDetails.InnerText.Trim(), out SensorDataType dataType) ? dataType : sensorInfo.dataType;
                                                            break;
                                                        case "SensorDataFormat":
                                                            sensorInfo.dataFormat = sensorDataFormatNameDict.TryGetValue(subscriptionDetails.InnerText.Trim(), out SensorDataFormat dataFormat) ? dataFormat : sensorInfo.dataFormat;
                                                            break;
                                                        case "SensorType":
                                                            sensorInfo.type = sensorTypeNameDict.TryGetValue(subscriptionDetails.InnerText.Trim(), out SensorType sensorType) ? sensorType : sensorInfo.type;
                                                            break;
                                                    }
                                                }
                                                appInfo.sensorSubscriptions.Add(sensorInfo);
                                            }
                                            break;
                                            }
                                    
                                }
                                // Apps are added in document order, each after all of its details
                                // are read.
                                firmwareFileInfo.firmwareProcExpInfo.apps.Add(appInfo);
                            }

                        break;
                    }
                }

            // With no RequiredDevice the text ends in "Any_FRDM"; with no Name, null concatenates
            // as empty, giving " - Any_FRDM".
            firmwareFileInfo.display = firmwareFileInfo.name + " - " + Enum.GetName(typeof(DeviceType), firmwareFileInfo.requiredDevice);

            FirmwareList.Add(firmwareFileInfo);

            }
        }

        /// <summary>
        /// Builds a new list from ready removable drives and leaves the devices field untouched.
        /// Each label is tried in order: a DeviceType name after replacing '-' with '_', then any
        /// label containing "FRDM", then exactly "MBED"; drives matching none of these are skipped.
        /// </summary>
        public List<Device> getBoards() {
            
            //Find connected FRDM boards
            List<DriveInfo> listDrives = new List<DriveInfo>();
            List<Device> foundDevices = new List<Device>();

            // Get all drivers on machine that are ready and removable (this filters out CD readers)
            listDrives.AddRange(DriveInfo.GetDrives().Where(drive => drive.IsReady && drive.DriveType == DriveType.Removable));

         
            // FRDM devices will have a removable drive name with "FRDM-KL?5Z" or "FRDM-K20D50M" or "BOOTLOADER"
            foreach (DriveInfo drive in listDrives) {

                Device device = new Device();

                // A label "FRDM-KL25Z" becomes the key "FRDM_KL25Z" and gives FRDM_KL25Z;
                // "BOOTLOADER" matches its member directly. A failed lookup still writes
                // device.type, setting it to the enum default FRDM_KL25Z, which the branches below
                // overwrite.
                if (deviceTypeNameDict.TryGetValue(drive.VolumeLabel.Replace('-', '_'), out device.type)) {
                    device.driveLetter = drive.Name;
                    device.Display = device.driveLetter + " " + drive.VolumeLabel;
                    foundDevices.Add(device);
                }
                else if (drive.VolumeLabel.Contains("FRDM")) { //there is an FRDM device but the GUI does not know about 
                    device.driveLetter = drive.Name;
                    device.type = DeviceType.Any_FRDM;
                    // Unlike the first branch, no space separates root and label here, e.g.
                    // "E:\FRDM-KL46Z".
                    device.Display = device.driveLetter + drive.VolumeLabel;
                    foundDevices.Add(device);
                }
                else if (drive.VolumeLabel == "MBED") { //this is a new K64F that is coming in with an older label *sigh...*
                    device.driveLetter = drive.Name;
                    device.type = DeviceType.FRDM_K64F;
                    // Gives text such as "F:\MBED - K64F", and the type is fixed to FRDM_K64F.
                    device.Display = device.driveLetter + drive.VolumeLabel + " - K64F";
                    foundDevices.Add(device);
                }

            }

            return foundDevices;
        }

        /// <summary>
        /// Confirms with the user, checks that the drive root and firmware file exist, copies the
        /// file to the drive root (overwriting one of the same name), then picks the result by
        /// device type. Only KL25Z and KL26Z are checked through LASTSTAT.TXT; every other type
        /// reports SUCCESS right after the copy. Every return path shows a message box, and an
        /// exception inside the try shows its message and gives FAILURE_UNKNOWN.
        /// </summary>
        public ProgramResult ProgramBoard(Device selectedDevice, FirmwareFileInfo FirmwareInfo)
        {


            // Warn the user about what is going to happen before trying
            DialogResult result = MessageBox.Show("The GUI will now attempt to reprogram the " + selectedDevice.Display + " board with the " + FirmwareInfo.name + " firmware, are you sure you want to continue?\nNote: This operation will take a moment.", "Reprogram confirmation" , MessageBoxButtons.OKCancel);
            // Only Cancel stops here; with OKCancel buttons, closing the dialog also returns
            // Cancel.
            if (result == DialogResult.Cancel) {
                return FreedomHandler.ProgramResult.USER_CANCELED;
            }




            try
            {

                //check if drive exists - i.e. still attached
                if(Directory.Exists(selectedDevice.driveLetter))
                {
                
                    //check that Firmware file exists
                    if (File.Exists(FirmwareInfo.path)) {


                        //Copy file
                        File.Copy(FirmwareInfo.path, Path.Combine(selectedDevice.driveLetter, Path.GetFileName(FirmwareInfo.path)), true);

                        // Do different things after the copy completes depending on the device type
                        //FRDM_KL Series - can check programming result by reading status file
                        switch (selectedDevice.type)
                        {
                            // Both KL types share one sequence: check the status after the copy,
                            // wait until the copied file is gone from the drive, then read the
                            // status again.
                            case FreedomHandler.DeviceType.FRDM_KL25Z:
                            case FreedomHandler.DeviceType.FRDM_KL26Z:

                                //The status file may or may not exist depending on the moods of the bootloader
                                if (File.Exists(Path.Combine(selectedDevice.driveLetter, "LASTSTAT.TXT")))
                                {
                                    //Right after the copy the status file should read "Completed.", anything else means the file was rejected
                                    using (StreamReader reader = new StreamReader( Path.Combine( selectedDevice.driveLetter, "LASTSTAT.TXT")))
                                    {
                                        // ReadLine returns null for an empty file, so Trim throws
                                        // and the catch below returns FAILURE_UNKNOWN.
                                        string ReaderReturn = reader.ReadLine().Trim();

                                        // A missing status file at this point is not a failure;
                                        // only a first line other than "Completed." stops
                                        // programming here.
                                        if (ReaderReturn != "Completed.")
                                        {
                                            reader.Close();
                                            MessageBox.Show("Board was not programmed, Firmaware file may be invalid, please try again");
                                            return FreedomHandler.ProgramResult.FAILURE_BAD_Firmware;
                                        }
                                    }
                                }

                                //Prompt with a message box until the firmware file is removed from the drive
                                while (File.Exists(Path.Combine(selectedDevice.driveLetter, Path.GetFileName(FirmwareInfo.path))))
                                {
                                    // The loop re-checks after each OK and repeats while the
                                    // copied file remains; if the drive is gone when OK is
                                    // clicked, File.Exists returns false and the loop ends.
                                    MessageBox.Show("Please unplug the board, plug it back in, and then click OK");
                                }

                                // After the loop a missing status file is a failure, unlike the
                                // check before the loop.
                                if (File.Exists(Path.Combine(selectedDevice.driveLetter, "LASTSTAT.TXT")))
                                {
                                    using (StreamReader reader = new StreamReader(Path.Combine(selectedDevice.driveLetter, "LASTSTAT.TXT")))
                                    {
                                        // Success requires the first line, once trimmed, to be
                                        // exactly "Ready."; an empty file throws as above.
                                        string ReaderReturn = reader.ReadLine().Trim();

                                        //This time an unexpected return value indicates an error while trying to reprogram the board.
                                        if (ReaderReturn != "Ready.")
                                        {
                                            reader.Close();
                                            MessageBox.Show("Firmware programming has failed, board not ready");
                                            return FreedomHandler.ProgramResult.FAILURE_UNKNOWN;
                                        }
                                        reader.Close();
                                        MessageBox.Show("Programming Successful");
                                        return FreedomHandler.ProgramResult.SUCCESS;
                                    }

                                }
                                else
                                {//no status file after the power cycle
                                    MessageBox.Show("Firmware programming has failed, board not ready");
                                    return FreedomHandler.ProgramResult.FAILURE_NO_STATUS_FILE;
                                }

                            // No status is read for K64F; SUCCESS means only that the copy
                            // completed.
                            case FreedomHandler.DeviceType.FRDM_K64F://in this case we still can't verify what the response was..uh..
                                MessageBox.Show("File Copy Complete, please unplug the board and plug it back in");
                                return FreedomHandler.ProgramResult.SUCCESS;

                            // K20D50M, BOOTLOADER and Any_FRDM all land here and report SUCCESS
                            // once the copy completes.
                            case FreedomHandler.DeviceType.FRDM_K20D50M://in this case there is no way to tell what happened - no file no red light...
                            default:
                                MessageBox.Show("File Copy Complete, please unplug the board and plug it back in");
                                return FreedomHandler.ProgramResult.SUCCESS;


                        }
                    }
                    else
                    {
                        //If the file does not exist at the specified location, tell the user so - something went wrong
                        MessageBox.Show("No file at specified Firmware path");
                        // Checked before the copy, so nothing is written to the drive in this
                        // case.
                        return FreedomHandler.ProgramResult.FAILURE_NO_Firmware;

                    }

                }
                else
                {
                    //If the drive does not exist - Device was unplugged moved or something else happened and we can't find it
                    MessageBox.Show("No Drive at specified letter");
                    // Directory.Exists on the root is false once the board is unplugged or its
                    // drive letter has changed.
                    return FreedomHandler.ProgramResult.FAILURE_NO_DRIVE_AT_LETTER;
                }

            }
       

            
            catch(Exception ex) //if a random exception occurs...
            {
                // Failed copies and file access errors on the drive end here; the readers opened
                // above are closed by their using blocks.
                MessageBox.Show(ex.Message);
                // Copy errors, file access errors and a null first line all end here with the same
                // value as a status other than "Ready.".
                return FreedomHandler.ProgramResult.FAILURE_UNKNOWN;
            }


        }




    }
}
