/*
 * Drives the logging tab and the settings file of the main form. Tests pick a log folder through
 * the folder browser, switch log items on through their check boxes, and then read the CSV files
 * the program leaves in that folder; while any item logs, the folder button is disabled. Tests
 * that may write SupportingFiles/Settings.xml delete it and their folder in finally, so the next
 * form starts from defaults. The last tests check the tooltip menu, the help message and the exit
 * path.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MeldaRio.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// Resolved against the working directory; the program keeps its tooltip and folder
        /// settings in this file, as the settings test shows.
        /// </summary>
        private const string SETTINGS = "SupportingFiles/Settings.xml";

        private static string NewFolder()
        {
            // Mono's folder browser reaches the folders below the home folder.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MeldaRio logs " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static void ChangeFolder(FormDriver driver, string folder)
        {
            driver.Tab("loggingTab");
            // FormDriver selects the queued path in the folder browser's tree, and the name box
            // must show it afterwards.
            driver.Files.Enqueue(folder);
            driver.Click("changeLoggingFolderButton");
            Assert.Equal(folder, driver.Text("loggingFolderNameBox"));
        }

        private static void PressReturn(TextBox box)
        {
            // OnKeyUp is protected, so it is reached by reflection; it raises the box's KeyUp
            // handlers with Return as a real key press would, without needing focus.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
        }

        private static ToolTip Tooltip(FormDriver driver)
        {
            // HelpTooltip is a private field of the form, read by reflection.
            return (ToolTip)typeof(frmMailBoxFrdm).GetField("HelpTooltip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(driver.Form);
        }

        [Fact]
        public void LogsEachBoxAndGraphToItsCsvFileDuringAStream()
        {
            string folder = NewFolder();
            try
            {
                using (FormDriver driver = StreamingTests.Streaming())
                {
                    ChangeFolder(driver, folder);
                    // Each item's check box is named after it plus "_CheckBox"; checking one
                    // starts its log.
                    foreach (string item in new[] { "CR_Log", "Stream_Box_Log", "RLI_Log", "Accelerometer Stream_Log" })
                    {
                        driver.Get<CheckBox>(item + "_CheckBox").Checked = true;
                    }
                    Assert.False(driver.Get<Button>("changeLoggingFolderButton").Enabled);
                    driver.Tab("regLevelTab");
                    // Choosing slave 60 writes the slave change to the RLI log; the wait lets the
                    // answer come back first.
                    driver.Type("slaveAddrBox", "60");
                    driver.Click("chooseRLISlaveButton");
                    FormDriver.WaitUntil(() => driver.Text("currentPartBox") == "60");
                    driver.Tab("cmdIntTab");
                    driver.Click("btnMBWrite");
                    // The half-second pump lets the device's answer and graph data be logged
                    // before the boxes are unchecked.
                    FormDriver.Pump(500);
                    foreach (string item in new[] { "CR_Log", "Stream_Box_Log", "RLI_Log", "Accelerometer Stream_Log" })
                    {
                        driver.Get<CheckBox>(item + "_CheckBox").Checked = false;
                    }
                    Assert.True(driver.Get<Button>("changeLoggingFolderButton").Enabled);
                }
                // Log file names end in a space and the log name, so the pattern matches whatever
                // comes before; Single needs exactly one such file, and log names differ from
                // their item names.
                string Log(string name) => File.ReadAllText(Directory.GetFiles(folder, "* " + name).Single());
                // Carriage returns are removed so the check holds with either line ending.
                Assert.Contains("-Writing To Device-\n7E  02  02  02  00  01  01  7E", Log("Commmand_Box_Log.csv").Replace("\r", ""));
                Assert.Contains("Protocol: ISF CI Streaming - Device Response", Log("Commmand_Box_Log.csv"));
                Assert.Contains("Protocol: ISF CI Streaming - Device Response", Log("Streaming_Box_Log.csv"));
                Assert.Contains("--- Slave Change Successful ---", Log("RLI_Box_Log.csv"));
                string[] points = Log("Accelerometer Stream.csv").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.NotEmpty(points);
                // Every graph log line must hold four numbers; double.Parse throws on any other
                // field, failing the test.
                Assert.All(points, line => Assert.Equal(4, line.Split(',').Select(double.Parse).Count()));
            }
            finally
            {
                File.Delete(SETTINGS);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void LoggingGoesOnWhileTheGraphRowsAreRebuiltDuringAStream()
        {
            string folder = NewFolder();
            string spec = Path.Combine(folder, "spec.xml");
            try
            {
                using (FormDriver driver = StreamingTests.Streaming())
                {
                    // The spec is saved first so the loop can load it back; it sits in the log
                    // folder but matches no log pattern.
                    driver.Files.Enqueue(spec);
                    driver.Menu("saveToolStripMenuItem1");
                    ChangeFolder(driver, folder);
                    driver.Get<CheckBox>("CR_Log_CheckBox").Checked = true;
                    // Each round turns on the graph log and then reloads the spec, answering Yes
                    // to any question that comes up, so the graph log rows are rebuilt while the
                    // command log stays on; the command log must still get the write afterwards.
                    for (int i = 0; i < 5; i++)
                    {
                        driver.Get<CheckBox>("Accelerometer Stream_Log_CheckBox").Checked = true;
                        FormDriver.Pump(100);
                        driver.Replies.Enqueue(DialogResult.Yes);
                        driver.Files.Enqueue(spec);
                        driver.Menu("loadSavedSpecToolStripMenuItem");
                    }
                    driver.Tab("cmdIntTab");
                    driver.Click("btnMBWrite");
                    FormDriver.Pump(300);
                    driver.Get<CheckBox>("CR_Log_CheckBox").Checked = false;
                }
                Assert.Contains("-Writing To Device-", File.ReadAllText(Directory.GetFiles(folder, "* Commmand_Box_Log.csv").Single()));
            }
            finally
            {
                File.Delete(SETTINGS);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AMissingFolderIsReportedAndTheItemStaysOff()
        {
            string folder = NewFolder();
            try
            {
                using (FormDriver driver = new FormDriver())
                {
                    ChangeFolder(driver, folder);
                    // Removing the chosen folder makes creating the log fail: one message, the box
                    // unchecked again and the folder button still enabled.
                    Directory.Delete(folder);
                    driver.Messages.Clear();
                    CheckBox log = driver.Get<CheckBox>("CR_Log_CheckBox");
                    log.Checked = true;
                    FormDriver.Pump(100);
                    Assert.StartsWith("Unable to create the log file: ", driver.Messages.Single());
                    Assert.False(log.Checked);
                    Assert.True(driver.Get<Button>("changeLoggingFolderButton").Enabled);
                    Directory.CreateDirectory(folder);
                    // With the folder back, one switch on and off leaves exactly one command log
                    // file.
                    log.Checked = true;
                    log.Checked = false;
                    Assert.Single(Directory.GetFiles(folder, "* Commmand_Box_Log.csv"));
                }
            }
            finally
            {
                File.Delete(SETTINGS);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void LogAllAndStopAllToggleEveryItemAndTheFolderWaitsForThem()
        {
            string folder = NewFolder();
            try
            {
                using (FormDriver driver = new FormDriver())
                {
                    driver.Tab("graphTab");
                    driver.Click("toggleSettingButton");
                    // The added graph brings its own log row, labelled with its name.
                    driver.Click("addGraphButton");
                    ChangeFolder(driver, folder);
                    Assert.Contains("New Graph 1", driver.Get<TableLayoutPanel>("loggingTableLayoutPanel").Controls.OfType<Label>().Select(l => l.Text));
                    driver.Click("logAllButton");
                    Assert.All(driver.Get<TableLayoutPanel>("loggingTableLayoutPanel").Controls.OfType<CheckBox>(), c => Assert.True(c.Checked));
                    driver.Messages.Clear();
                    // The button is disabled while items log, so it is enabled directly to reach
                    // the refusal behind it.
                    driver.Get<Button>("changeLoggingFolderButton").Enabled = true;
                    driver.Click("changeLoggingFolderButton");
                    // Resetting is refused for the log folder only, so the name box keeps the
                    // chosen folder.
                    driver.Menu("resetFolderReferencesToolStripMenuItem");
                    Assert.Equal(new[] { "You must stop logging all items before changing the logging folder",
                                         "You must stop logging all items before reseting the logging folder.\r\nThe other folder references have been reset." }, driver.Messages);
                    Assert.Equal(folder, driver.Text("loggingFolderNameBox"));
                    driver.Click("stopLogAllButton");
                    Assert.All(driver.Get<TableLayoutPanel>("loggingTableLayoutPanel").Controls.OfType<CheckBox>(), c => Assert.False(c.Checked));
                    // Stopping all closes every log; six CSV files are expected in the folder.
                    Assert.Equal(6, Directory.GetFiles(folder, "*.csv").Length);
                    driver.Menu("resetFolderReferencesToolStripMenuItem");
                    // With nothing logging, reset returns the folder to SupportingFiles/Logging
                    // under the program's start-up folder.
                    Assert.Equal(Path.Combine(Application.StartupPath, "SupportingFiles/Logging"), driver.Text("loggingFolderNameBox"));
                }
            }
            finally
            {
                File.Delete(SETTINGS);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void FileNamesRefuseInvalidCharactersAndDoubleSlashesAndEndInCsv()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Tab("loggingTab");
                TextBox name = driver.Get<TextBox>("CR_Log_TextBox");
                string original = name.Text;
                name.Text = "a//b";
                PressReturn(name);
                // "a//b" and "a/b" are each refused with one message and the old name comes back;
                // a ".txt" name is changed to ".csv" with no message.
                Assert.Equal(original, name.Text);
                name.Text = "a/b";
                PressReturn(name);
                Assert.Equal(original, name.Text);
                name.Text = "commands.txt";
                PressReturn(name);
                Assert.Equal("commands.csv", name.Text);
                // Start-up messages are not cleared here, so only the matching messages are
                // counted.
                Assert.Equal(2, driver.Messages.Count(m => m == "Invalid filename, please do not use any invalid charachters or // characters"));
            }
        }

        [Fact]
        public void TooltipDurationAndFoldersAreKeptInTheSettingsFileAcrossStarts()
        {
            string folder = NewFolder();
            try
            {
                using (FormDriver driver = new FormDriver())
                {
                    ConnectionTests.Connect(driver);
                    // Tooltips go off, then to the long 32000 ms delay, then to short, which is
                    // saved and at the next start gives an active tooltip with 2000 ms.
                    driver.Menu("disabledToolStripMenuItem");
                    Assert.False(Tooltip(driver).Active);
                    driver.Menu("longToolStripMenuItem");
                    Assert.Equal(32000, Tooltip(driver).AutoPopDelay);
                    driver.Menu("shortToolStripMenuItem");
                    ChangeFolder(driver, folder);
                    driver.Tab("cmdIntTab");
                    string commandList = Path.Combine(folder, "commands.txt");
                    // Opening a command list from the new folder makes the program record that
                    // folder as CommandListPath in the settings written at close.
                    File.Copy("SupportingFiles/CommandListFiles/Sub1_Data.txt", commandList);
                    driver.Files.Enqueue(commandList);
                    driver.Click("batchFile");
                }
                // The settings file is written by the time the first driver has been disposed.
                Assert.Contains("<Setting Name=\"TooltipDuration\">1</Setting>", File.ReadAllText(SETTINGS));
                Assert.Contains("<Setting Name=\"CommandListPath\">" + folder + "</Setting>", File.ReadAllText(SETTINGS));
                using (FormDriver driver = new FormDriver())
                {
                    Assert.True(Tooltip(driver).Active);
                    Assert.Equal(2000, Tooltip(driver).AutoPopDelay);
                    Assert.Equal(folder, driver.Text("loggingFolderNameBox"));
                }
                // With the stored folder gone, the third start falls back to the default log
                // folder, which then exists.
                Directory.Delete(folder, true);
                using (FormDriver driver = new FormDriver())
                {
                    Assert.Equal(Path.Combine(Application.StartupPath, "SupportingFiles/Logging"), driver.Text("loggingFolderNameBox"));
                    Assert.True(Directory.Exists(driver.Text("loggingFolderNameBox")));
                    // A settings file removed while the program runs is made again at its end.
                    File.Delete(SETTINGS);
                }
                // The recreated file keeps the short tooltip setting chosen earlier.
                Assert.Contains("<Setting Name=\"TooltipDuration\">1</Setting>", File.ReadAllText(SETTINGS));
            }
            finally
            {
                File.Delete(SETTINGS);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void HelpExplainsTheTooltipsAndTheGuideLinkIsHandedToProcessStart()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Messages.Clear();
                driver.Menu("helpToolStripMenuItem");
                // The help menu shows exactly one message, counted after the start-up messages are
                // cleared.
                Assert.StartsWith("To see the functionality of each control, please hover your mouse over the control", driver.Messages.Single());
                RichTextBox guide = driver.Get<RichTextBox>("quickStartRichTextBox");
                string link = guide.Text.Split(' ', '\n').Single(w => w.StartsWith("https://"));
                // Mono 6.8 opens no link through Process.Start: it answers Win32Exception.
                TargetInvocationException click = Assert.Throws<TargetInvocationException>(() =>
                    typeof(RichTextBox).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(guide, new object[] { new LinkClickedEventArgs(link) }));
                // Reflection wraps the handler's exception in TargetInvocationException; its inner
                // Win32Exception, thrown from Process.Start, shows the link was handed on.
                Assert.IsType<Win32Exception>(click.InnerException);
                Assert.Contains("System.Diagnostics.Process.Start", click.InnerException.StackTrace);
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            // The separate process is started with "exit" and must print "closed" on a line of its
            // own after earlier output.
            Assert.Contains("\nclosed\n", FormDriver.RunProgram("exit"));
        }
    }
}
