using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MeldaRio.Tests
{
    public class CommandInterpreterTests
    {
        /// <summary>
        /// Clearing the log after connecting leaves only this test's traffic in rtbCmd for the
        /// Contains checks.
        /// </summary>
        private static FormDriver Connected()
        {
            FormDriver driver = new FormDriver();
            ConnectionTests.Connect(driver);
            driver.Tab("cmdIntTab");
            driver.Click("btnClear");
            return driver;
        }

        /// <summary>
        /// Waits for the reply text rather than a fixed time, because the board answers on a pool
        /// thread.
        /// </summary>
        private static void Send(FormDriver driver, string bytes, string expectedReply)
        {
            driver.Get<ComboBox>("txtBytes2Write").Text = bytes;
            driver.Click("btnMBWrite");
            FormDriver.WaitUntil(() => driver.Text("rtbCmd").Contains(expectedReply));
        }

        [Fact]
        public void SendsTypedBytesEchoesTheFrameAndShowsTheReply()
        {
            using (FormDriver driver = Connected())
            {
                // Version reply traced: protocol 01, app 00, 0x80 | 0x02 = 82, 08 data bytes, 00
                // requested, then 00 01 00 01 00 02 and minor 1 << 13 | 0x10 = 0x2010, sent low
                // byte first as 10 20.
                Send(driver, "01 00 00 00 00", "01  00  82  08  00  00  01  00  01  00  02  10  20");
                Assert.Contains("Writing To Device-\n7E  01  00  00  00  00  7E", driver.Text("rtbCmd"));
                Assert.Contains("Protocol: ISF Command Interpreter - Device Response", driver.Text("rtbCmd"));
            }
        }

        [Fact]
        public void EscapesFrameBytesBothWaysAndShowOnlyDataHidesTheEscapes()
        {
            using (FormDriver driver = Connected())
            {
                // 7D is escaped on the way out; a typed 7D 5E pair passes as the escape of 7E.
                Send(driver, "01,02,02,00,02,7D,7D 5E", "01  02  80  00  02");
                Assert.Contains("7E  01  02  02  00  02  7D  5D  7D  5E  7E", driver.Text("rtbCmd"));
                // The board escapes them in its reply and the parser undoes it.
                Send(driver, "01 02 01 00 02", "01  02  80  02  02  7D  7E");
                driver.Get<CheckBox>("showOnlyDataBox").Checked = true;
                Send(driver, "01 02 02 00 01 7D", "01  02  80  00  01");
                // With only data shown, the sent line appears without its 7E delimiters and with
                // 7D unescaped.
                Assert.Contains("Writing To Device-\n01  02  02  00  01  7D  \n", driver.Text("rtbCmd"));
            }
        }

        [Fact]
        public void CutsCommentsAndRefusesTextThatIsNotHex()
        {
            using (FormDriver driver = Connected())
            {
                // Text after the semicolon is not sent: the echoed frame holds just the five
                // command bytes.
                Send(driver, "01 00 00 00 00 ; read the version", "01  00  82");
                Assert.Contains("7E  01  00  00  00  00  7E", driver.Text("rtbCmd"));
                driver.Get<ComboBox>("txtBytes2Write").Text = "01 zz";
                driver.Click("btnMBWrite");
                Assert.Contains("Invalid input", driver.Messages);
                driver.Click("btnClear");
                Assert.Equal("", driver.Text("rtbCmd"));
            }
        }

        [Fact]
        public void ParserDropsNoiseAndAbortedFramesAndResynchronises()
        {
            using (FormDriver driver = Connected())
            {
                object port = typeof(frmMailBoxFrdm).GetField("serialPort1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(driver.Form);
                MethodInfo arrive = port.GetType().GetMethod("Deliver", BindingFlags.NonPublic | BindingFlags.Instance);
                arrive.Invoke(port, new object[] { new byte[] { 0x11, 0x22, 0x7E, 0x01, 0x00, 0x80, 0x7D, 0x11, 0x33, 0x7E, 0x01, 0x00, 0x80, 0x01, 0x00, 0x55, 0x7E } });
                // Traced: 11 22 before the first 7E is dropped; 7D 11 is no valid escape, so 01 00
                // 80 and the following 33 are discarded up to the next 7E; only 01 00 80 01 00 55
                // ends in a 7E and is shown.
                FormDriver.WaitUntil(() => driver.Text("rtbCmd").Contains("01  00  80  01  00  55"));
                Assert.DoesNotContain("33", driver.Text("rtbCmd"));
                Assert.DoesNotContain("11", driver.Text("rtbCmd"));
            }
        }

        [Fact]
        public void SendsACommandListLineAfterLineAndClearsIt()
        {
            using (FormDriver driver = Connected())
            {
                ComboBox list = driver.Get<ComboBox>("txtBytes2Write");
                driver.Files.Enqueue(Path.GetFullPath("SupportingFiles/CommandListFiles/Command_Interpreter_Examples.txt"));
                driver.Click("batchFile");
                // AutoScaleLoose here uses the values' exact bounds, widened by 1 each way only
                // when all are equal; Measurement Studio's loose autoscaling instead rounds the
                // range out to its major divisions.
                Assert.Equal(8, list.Items.Count);
                Assert.True(driver.Get<CheckBox>("autoIncreCheck").Checked);
                driver.Click("btnMBWrite");
                Assert.Equal(1, list.SelectedIndex);
                driver.Click("btnMBWrite");
                FormDriver.WaitUntil(() => driver.Text("rtbCmd").Contains("01  00  82"));
                Assert.Equal(2, list.SelectedIndex);
                // Reply layout is app, 0x80 | status, returned count, requested count: 80 04 04
                // means done with 4 of 4 bytes.
                Send(driver, list.Text, "01  00  80  04  04");
                driver.Click("clearCmdListBoxButton");
                Assert.Empty(list.Items);
            }
        }
    }
}
