/*
 * Exercises the reprogramming tab and FreedomHandler directly. The tab's board and firmware lists
 * come from the catalogue file, and selections in them fill the info boxes. The program button
 * hands the chosen board and image to the handler and reports through message boxes that
 * driver.Messages collects. File choices and dialog answers are queued on the driver before the
 * click that needs them. The Program helper calls ProgramBoard without the form, and the last test
 * loads a hand-written catalogue to check how missing or unknown values are defaulted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeldaRio.Tests
{
    public class ReprogrammingTests
    {
        /// <summary>
        /// Resolved against the current directory.
        /// </summary>
        private const string CATALOGUE = "SupportingFiles/FirmwareFiles/FirmwareFileList.xml";

        private static FormDriver ReprogrammingTab()
        {
            FormDriver driver = new FormDriver();
            driver.Tab("reProgTab");
            // Drops messages raised while the form started, so assertions see only those caused by
            // the test's own clicks.
            driver.Messages.Clear();
            return driver;
        }

        [Fact]
        public void ShowsTheCatalogueWithCoreAndAppDetails()
        {
            using (FormDriver driver = ReprogrammingTab())
            {
                // Index 0 is the "Show all firmware" entry, which lists every catalogue entry
                // regardless of board.
                driver.Get<ListBox>("foundFrdmListBox").SelectedIndex = 0;
                ListBox firmware = driver.Get<ListBox>("firmwareListBox");
                Assert.Equal(new[] { "Accelerometer Streaming with Register Level Interface - FRDM_KL25Z", "Accelerometer Streaming - FRDM_K64F" },
                             firmware.Items.Cast<FreedomHandler.FirmwareFileInfo>().Select(f => f.display));
                firmware.SelectedIndex = 1;
                // The box uses the platform's line ending; replacing it with CRLF lets one literal
                // match on any platform.
                Assert.Contains("Name: Accelerometer Streaming\r\nSerial Baud: 115200", driver.Text("coreInfoTextBox").Replace(Environment.NewLine, "\r\n"));
                Assert.Contains("Has Register Level Interface?: No", driver.Text("coreInfoTextBox"));
                firmware.SelectedIndex = 0;
                // Selecting an entry refills the app list; the first entry has two apps.
                Assert.Equal(2, driver.Get<ListBox>("appsListBox").Items.Count);
                Assert.Contains("Sensor Data Type: Raw_Acceleration_3D", driver.Text("appInfoTextBox"));
                driver.Get<ListBox>("appsListBox").SelectedIndex = 1;
                Assert.Contains("App ID: 0x03", driver.Text("appInfoTextBox"));
                Assert.Contains("Sensor Subscriptions (0):", driver.Text("appInfoTextBox"));
            }
        }

        [Fact]
        public void ChoosesAndClearsAnotherFirmwareFileAndAnotherBoard()
        {
            using (FormDriver driver = ReprogrammingTab())
            {
                // No drive here is a board: the one drive Mono lists is taken after a warning.
                driver.Files.Enqueue("/");
                driver.Replies.Enqueue(DialogResult.Yes);
                driver.Click("chooseOtherFrdmButton");
                // The chosen folder becomes the selected board, shown by its path.
                Assert.StartsWith("/", driver.Text("otherFrdmSelectedTextBox"));
                driver.Files.Enqueue(Path.GetFullPath("SupportingFiles/FirmwareFiles/Binaries/K64F_Accel.bin"));
                driver.Click("chooseOtherFirmButton");
                Assert.Equal("K64F_Accel.bin", driver.Text("otherFirmSelectedTextBox"));
                // Choosing a firmware file outside the catalogue deselects the catalogue list, so
                // that file is what gets programmed.
                Assert.Equal(-1, driver.Get<ListBox>("firmwareListBox").SelectedIndex);
                driver.Replies.Enqueue(DialogResult.Cancel);
                driver.Click("programFrdmButton");
                // Cancel on the confirmation ends the attempt; its text names the chosen board and
                // file.
                Assert.Contains("reprogram the " + driver.Text("otherFrdmSelectedTextBox") + " board with the K64F_Accel.bin firmware", driver.Messages.Last());
                driver.Click("clearOtherFirmButton");
                driver.Click("clearOtherFrdmButton");
                Assert.Equal("", driver.Text("otherFirmSelectedTextBox"));
                Assert.Equal("", driver.Text("otherFrdmSelectedTextBox"));
                // Clearing the other file selects the first catalogue entry again.
                Assert.Equal(0, driver.Get<ListBox>("firmwareListBox").SelectedIndex);
                // The cleared board is no longer the one programmed.
                driver.Replies.Enqueue(DialogResult.Cancel);
                driver.Click("programFrdmButton");
                Assert.Equal("You must select a device before programming", driver.Messages.Last());
            }
        }

        [Fact]
        public void ProgrammingRefusesNoDeviceAndNoFirmware()
        {
            using (FormDriver driver = ReprogrammingTab())
            {
                // The list losing its selection resets the device.
                driver.Get<ListBox>("foundFrdmListBox").SelectedIndex = -1;
                // With no board selected, programming is refused; the refresh then selects a board
                // again, so the next click reaches the firmware check instead.
                driver.Click("programFrdmButton");
                driver.Click("refreshFrdmListButton");
                driver.Get<ListBox>("firmwareListBox").SelectedIndex = -1;
                driver.Click("programFrdmButton");
                Assert.Equal(new[] { "You must select a device before programming", "You must select a Firmware file before programming" }, driver.Messages);
            }
        }

        [Fact]
        public void FindsTheBoardProgramsItWithItsCatalogueImageAndRefusesABadImage()
        {
            // The board list reports this temp folder as a FRDM-KL25Z drive, written with a
            // trailing slash and followed by the board name.
            string drive = Path.Combine(Path.GetTempPath(), "MeldaRio FRDM-KL25Z") + "/";
            string bad = Path.Combine(Path.GetTempPath(), "bad.bin");
            File.WriteAllBytes(bad, new byte[16]);
            using (FormDriver driver = ReprogrammingTab())
            {
                driver.Click("refreshFrdmListButton");
                ListBox boards = driver.Get<ListBox>("foundFrdmListBox");
                Assert.Equal(new[] { "Show all firmware", drive + " FRDM-KL25Z" }, boards.Items.Cast<object>().Select(boards.GetItemText));
                // A found KL25Z board limits the firmware list to the entry for that board.
                Assert.Equal(new[] { "Accelerometer Streaming with Register Level Interface - FRDM_KL25Z" },
                             driver.Get<ListBox>("firmwareListBox").Items.Cast<FreedomHandler.FirmwareFileInfo>().Select(f => f.display));
                bool copied = false;
                // Runs as each message appears: when the unplug prompt shows, the image must
                // already be in the board folder. The |= keeps a true once it has been seen.
                driver.OnMessage = message => copied |= message.StartsWith("Please unplug") && File.Exists(drive + "KL25Z_Accel_RLI.bin");
                driver.Click("programFrdmButton");
                // Distinct collapses repeated messages, leaving the confirmation, the unplug
                // prompt and the success report in that order.
                List<string> messages = driver.Messages.Distinct().ToList();
                Assert.StartsWith("The GUI will now attempt to reprogram the " + drive + " FRDM-KL25Z board with the Accelerometer Streaming with Register Level Interface firmware", messages[0]);
                Assert.Equal(new[] { "Please unplug the board, plug it back in, and then click OK", "Programming Successful" }, messages.Skip(1));
                Assert.True(copied);
                driver.Files.Enqueue(bad);
                driver.Click("chooseOtherFirmButton");
                driver.Click("programFrdmButton");
                // A 16-byte image chosen as the other file ends in the not-programmed message.
                Assert.Equal("Board was not programmed, Firmaware file may be invalid, please try again", driver.Messages.Last());
            }
        }

        /// <summary>
        /// Builds a handler from the catalogue and programs its first entry onto a Device whose
        /// driveLetter holds a folder path. A null image keeps the catalogue's own path. Messages
        /// are cleared first, so each call's messages stand alone.
        /// </summary>
        private static FreedomHandler.ProgramResult Program(FormDriver driver, FreedomHandler.DeviceType type, string image, string folder)
        {
            FreedomHandler handler = new FreedomHandler(CATALOGUE);
            FreedomHandler.FirmwareFileInfo firmware = handler.FirmwareList[0];
            firmware.path = image ?? firmware.path;
            driver.Messages.Clear();
            FreedomHandler.Device device = new FreedomHandler.Device { driveLetter = folder, type = type, Display = "TEST" };
            return handler.ProgramBoard(device, firmware);
        }

        [Fact]
        public void ReportsTheCopyForBoardsWithoutStatusAndAMissingFileOrDrive()
        {
            string folder = Path.Combine(Path.GetTempPath(), "MeldaRio K64F");
            Directory.CreateDirectory(folder);
            using (FormDriver driver = new FormDriver())
            {
                // A K64F board gets SUCCESS and the copy-complete message, with the image copied
                // into the folder.
                Assert.Equal(FreedomHandler.ProgramResult.SUCCESS, Program(driver, FreedomHandler.DeviceType.FRDM_K64F, null, folder));
                Assert.Equal("File Copy Complete, please unplug the board and plug it back in", driver.Messages.Last());
                Assert.True(File.Exists(Path.Combine(folder, "KL25Z_Accel_RLI.bin")));
                // An image path that does not exist gives FAILURE_NO_Firmware.
                Assert.Equal(FreedomHandler.ProgramResult.FAILURE_NO_Firmware, Program(driver, FreedomHandler.DeviceType.FRDM_KL25Z, "missing.bin", folder));
                Assert.Equal(FreedomHandler.ProgramResult.FAILURE_NO_DRIVE_AT_LETTER, Program(driver, FreedomHandler.DeviceType.FRDM_KL25Z, null, folder + " unplugged"));
                // Messages were cleared for the last call, so these are that call's messages after
                // its first.
                Assert.Equal(new[] { "No Drive at specified letter" }, driver.Messages.Skip(1));
            }
        }

        [Fact]
        public void CatalogueEntriesFallBackToDefaultsForMissingOrUnknownNames()
        {
            string file = Path.Combine(Path.GetTempPath(), "catalogue.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\"?><FirmwareFiles>" +
                "<Firmware><Name>A</Name><Apps><App><AppName>S</AppName><AppID>1A</AppID><AppSensorSubscriptions>" +
                "<Subscription><Name>s</Name><SensorType>Lidar</SensorType></Subscription></AppSensorSubscriptions></App></Apps></Firmware>" +
                "<Firmware><Name>B</Name><RequiredDevice>FRDM_XYZ</RequiredDevice><SensorCommunicationType>CAN</SensorCommunicationType></Firmware>" +
                "</FirmwareFiles>");
            FreedomHandler handler = new FreedomHandler(file);
            // Entry A has no RequiredDevice, so it defaults to Any_FRDM.
            Assert.Equal(FreedomHandler.DeviceType.Any_FRDM, handler.FirmwareList[0].requiredDevice);
            FreedomHandler.SensorInfo subscription = handler.FirmwareList[0].firmwareProcExpInfo.apps[0].sensorSubscriptions[0];
            // AppID is read as hex: "1A" gives 0x1A, which is 26.
            Assert.Equal(0x1A, handler.FirmwareList[0].firmwareProcExpInfo.apps[0].appID);
            // The unknown "Lidar" type and the missing data type both fall back to None.
            Assert.Equal(FreedomHandler.SensorType.None, subscription.type);
            Assert.Equal(FreedomHandler.SensorDataType.None, subscription.dataType);
            // The unknown FRDM_XYZ also falls back to Any_FRDM, and the display name uses it after
            // " - ".
            Assert.Equal("B - Any_FRDM", handler.FirmwareList[1].display);
            // The unknown "CAN" and the missing host type both give UNKNOWN.
            Assert.Equal(FreedomHandler.ComType.UNKNOWN, handler.FirmwareList[1].firmwareProcExpInfo.sensorCommunicationType);
            Assert.Equal(FreedomHandler.ComType.UNKNOWN, handler.FirmwareList[1].firmwareProcExpInfo.hostCommunicationType);
        }
    }
}
