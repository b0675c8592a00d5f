/*
 * Checks the serial connection controls of the main form through FormDriver: opening a typed port,
 * refusing an empty port or one with no board, the port search, a port given on the command line,
 * closing, and the port list with its baud rate. The tests expect COM1 to exist without a board,
 * and a board answering on COM3 at 115200 whose version label reads "2 . 1".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeldaRio.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// Used by other test classes too. It types the port, clicks open, then pumps events until
        /// the version label shows "2 . 1"; WaitUntil fails the test after 5000 ms if the label
        /// never does.
        /// </summary>
        internal static void Connect(FormDriver driver, string port = "COM3")
        {
            driver.Get<ComboBox>("comPortComboBox").Text = port;
            driver.Click("btnOpenComm");
            FormDriver.WaitUntil(() => driver.Text("lblISFVer") == "2 . 1");
        }

        [Fact]
        public void ConnectsOnTheChosenPortAndShowsTheVersion()
        {
            using (FormDriver driver = new FormDriver())
            {
                // The constructor pumps 200 ms, so the message from the start-up search is already
                // recorded, and it must be the only one.
                Assert.Equal(new[] { "No compatible Devices found!" }, driver.Messages);
                Connect(driver);
                Assert.Contains("Device connected at COM3", driver.Text("rtbCmd"));
                Assert.True(driver.Get<TabPage>("cmdIntTab").Enabled);
                Assert.False(driver.Get<Button>("btnOpenComm").Enabled);
            }
        }

        [Fact]
        public void ConnectRefusesNoPortAndAPortWithoutABoard()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Drops the start-up message so that only the two refusals are compared, in click
                // order.
                driver.Messages.Clear();
                driver.Click("btnOpenComm");
                driver.Get<ComboBox>("comPortComboBox").Text = "COM1";
                driver.Click("btnOpenComm");
                Assert.Equal(new[] { "You must select a COM port from the drop down list to use this functionality",
                                     "No compatible Device found at selected COM port!" }, driver.Messages);
                Assert.Equal("", driver.Text("lblISFVer"));
                Assert.True(driver.Get<Button>("btnOpenComm").Enabled);
            }
        }

        [Fact]
        public void SearchFindsTheBoardOnWhicheverPortItIs()
        {
            using (FormDriver driver = new FormDriver())
            {
                // The search finds the board by itself and leaves the port it connected on in the
                // port box.
                driver.Click("startISFSearchButton");
                FormDriver.WaitUntil(() => driver.Text("lblISFVer") == "2 . 1");
                Assert.Equal("COM3", driver.Text("comPortComboBox"));
                Assert.Contains("Device connected at COM3", driver.Text("rtbCmd"));
            }
        }

        [Fact]
        public void StartsConnectedToThePortNamedOnTheCommandLine()
        {
            // Runs the test assembly as a separate process with COM3 as its argument and checks
            // what it printed; the start-up search message must not appear.
            string output = FormDriver.RunProgram("COM3");
            Assert.StartsWith("2 . 1", output);
            Assert.Contains("Device connected at COM3", output);
            Assert.Contains("Send enabled: True", output);
            Assert.DoesNotContain("No compatible Devices found!", output);
        }

        [Fact]
        public void CloseDisconnectsAndUnlocksTheConnectionSettings()
        {
            using (FormDriver driver = new FormDriver())
            {
                Connect(driver);
                driver.Click("btnCloseComm");
                Assert.Contains("Device disconnected", driver.Text("rtbCmd"));
                Assert.Equal("", driver.Text("lblISFVer"));
                Assert.False(driver.Get<TabPage>("cmdIntTab").Enabled);
                Assert.True(driver.Get<Button>("btnOpenComm").Enabled);
                // Reconnecting after the close checks that the same port opens again.
                Connect(driver);
            }
        }

        [Fact]
        public void RefreshListsThePortsAndTheBoardAnswersOnlyAtItsBaudRate()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Click("comRefreshButton");
                Assert.Equal(new[] { "COM1", "COM3" }, driver.Get<ComboBox>("comPortComboBox").Items.Cast<string>());
                // At 9600 the board does not answer, so the open is refused; switching back to
                // 115200 lets Connect succeed on the same port.
                driver.Get<ComboBox>("baudRateComboBox").SelectedItem = "9600";
                driver.Get<ComboBox>("comPortComboBox").Text = "COM3";
                driver.Messages.Clear();
                driver.Click("btnOpenComm");
                Assert.Equal(new[] { "No compatible Device found at selected COM port!" }, driver.Messages);
                driver.Get<ComboBox>("baudRateComboBox").SelectedItem = "115200";
                Connect(driver);
            }
        }
    }
}
