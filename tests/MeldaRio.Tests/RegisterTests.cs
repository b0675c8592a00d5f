/*
 * Drives the main form's register tab. RegisterTab connects, switches to the tab and clears the
 * collected messages. ChangeSensor and Read then fill the inputs, click a button and wait until
 * the response box ends with an expected text. A read only answers after a successful slave
 * change, so the tests keep that order. Refusals that show a message box instead of a response are
 * checked through driver.Messages.
 */
using System.Windows.Forms;
using Xunit;

namespace MeldaRio.Tests
{
    public class RegisterTests
    {
        private static FormDriver RegisterTab()
        {
            FormDriver driver = new FormDriver();
            ConnectionTests.Connect(driver);
            driver.Tab("regLevelTab");
            // Clearing here drops anything the connection raised, so tests compare Messages with
            // exactly the refusals they cause.
            driver.Messages.Clear();
            return driver;
        }

        private static void ChangeSensor(FormDriver driver, string slave, string result)
        {
            driver.Type("slaveAddrBox", slave);
            driver.Click("chooseRLISlaveButton");
            // The box keeps every earlier response, so EndsWith only matches once the newest one
            // has arrived.
            FormDriver.WaitUntil(() => driver.Text("rliTextBox").EndsWith(result));
        }

        private static void Read(FormDriver driver, int start, int count, string result)
        {
            driver.Get<NumericUpDown>("readStartAddUpDown").Value = start;
            driver.Get<NumericUpDown>("readNumBytesUpDown").Value = count;
            driver.Click("readRLIButton");
            FormDriver.WaitUntil(() => driver.Text("rliTextBox").EndsWith(result));
        }

        [Fact]
        public void ChangesTheSensorAndShowsASlaveWithNoSensorAsAnError()
        {
            using (FormDriver driver = RegisterTab())
            {
                ChangeSensor(driver, "60", "--- Slave Change Successful ---\n");
                Assert.Equal("60", driver.Text("currentPartBox"));
                // Slave 22 gets the error text, and the current part box keeps showing 60 from the
                // last successful change.
                ChangeSensor(driver, "22", "ERROR - Slave Change Unsuccessful\nInsure RLI App Address is correct - Device Response:\n\n");
                Assert.Equal("60", driver.Text("currentPartBox"));
                // "1D" above is taken as hex, so "160" means 0x160, which does not fit in one byte
                // and is refused with a message.
                driver.Type("slaveAddrBox", "160");
                driver.Click("chooseRLISlaveButton");
                Assert.Equal(new[] { "Please enter a single byte for the slave address" }, driver.Messages);
            }
        }

        [Fact]
        public void ReadsRegistersOfEitherSensor()
        {
            using (FormDriver driver = RegisterTab())
            {
                ChangeSensor(driver, "60", "--- Slave Change Successful ---\n");
                Read(driver, 0x0C, 1, "---Register Read Successful---\n1 Registers read\nC4 \n");
                ChangeSensor(driver, "1D", "--- Slave Change Successful ---\n");
                driver.Get<CheckBox>("recHexviewCheck").Checked = true;
                // Hex view switches the up/down controls to hexadecimal display; Read still sets
                // Value as a number, so 0x0D means the same either way.
                Assert.True(driver.Get<NumericUpDown>("readStartAddUpDown").Hexadecimal);
                Read(driver, 0x0D, 1, "1 Registers read\n1A \n");
                // A two-register read starting at 0xFF gets the error text instead of data.
                Read(driver, 0xFF, 2, "ERROR - Register Read Unsuccessful\nInsure RLI App Address is correct - Device Response:\n\n");
            }
        }

        [Fact]
        public void WritesBytesThatNeedStuffingAndRefusesBadInput()
        {
            using (FormDriver driver = RegisterTab())
            {
                ChangeSensor(driver, "1D", "--- Slave Change Successful ---\n");
                driver.Get<NumericUpDown>("writeStartAddUpDown").Value = 0x20;
                driver.Get<NumericUpDown>("writeNumBytesUpDown").Value = 3;
                driver.Type("writeRLIBytesBox", "7E,zz,05");
                driver.Click("writeRLIButton");
                driver.Type("writeRLIBytesBox", "7E,7D");
                driver.Click("writeRLIButton");
                driver.Type("writeRLIBytesBox", "7E,7D,05");
                driver.Click("writeRLIButton");
                FormDriver.WaitUntil(() => driver.Text("rliTextBox").EndsWith("---Register Write Successful---\n3 Registers written\n7E 7D 05 \n"));
                // The bad token "zz" and the two-value list against a count of 3 each raise one
                // message. That only these two messages appear shows the third, valid write raised
                // none.
                Assert.Equal(new[] { "Parse failed, please enter a comma seperated list of bytes as indicated by the tooltip",
                                     "Must enter same number of bytes as \"# of Bytes to Write\" entry" }, driver.Messages);
                // Reading the same three registers back shows the written values unchanged.
                Read(driver, 0x20, 3, "3 Registers read\n7E 7D 05 \n");
            }
        }

        [Fact]
        public void SetsTheInterfaceAppAddressAndRoutesItsErrorsToTheRegisterBox()
        {
            using (FormDriver driver = RegisterTab())
            {
                driver.Type("newRLIAddressTextBox", "0x04");
                driver.Click("chooseRLIAddressButton");
                // The "0x"-prefixed entry is not taken, so the address stays 0x03; the plain "04"
                // below is accepted and shown with the prefix.
                Assert.Equal("0x03", driver.Text("currentRLIAddressTextBox"));
                driver.Type("newRLIAddressTextBox", "04");
                driver.Click("chooseRLIAddressButton");
                Assert.Equal("0x04", driver.Text("currentRLIAddressTextBox"));
                Read(driver, 0x0D, 1, "ERROR - Register Read Unsuccessful\nInsure RLI App Address is correct - Device Response:\n\n");
                // The failed read's error goes only to the register box, not to the command box.
                Assert.DoesNotContain("Error", driver.Text("rtbCmd"));
            }
        }
    }
}
