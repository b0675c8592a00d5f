/*
 * Connects, sends commands from the command tab, and checks the responses and the scatter graphs
 * they feed. Points counts the points on one plot of a named graph. The tests wait on that count,
 * so they depend on responses being plotted while graphing is on.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace MeldaRio.Tests
{
    public class StreamingTests
    {
        internal static int Points(FormDriver driver, string graph, int plot)
        {
            // Cast fails if any control in the panel is not a ScatterGraph, and Single fails
            // unless exactly one graph has the name.
            ScatterGraph scatter = driver.Get<TableLayoutPanel>("graphLayoutPanel").Controls.Cast<ScatterGraph>().Single(g => g.Name == graph);
            return scatter.Plots[plot].Points().Length;
        }

        /// <summary>Connects and sends the first line of Sub1_Data.txt, which starts stream 1.</summary>
        internal static FormDriver Streaming()
        {
            FormDriver driver = new FormDriver();
            ConnectionTests.Connect(driver);
            driver.Tab("cmdIntTab");
            driver.Files.Enqueue(Path.GetFullPath("SupportingFiles/CommandListFiles/Sub1_Data.txt"));
            driver.Click("batchFile");
            driver.Click("btnMBWrite");
            // Waiting for more than ten points shows that the stream keeps sending, not just one
            // reply.
            FormDriver.WaitUntil(() => Points(driver, "Accelerometer Stream", 1) > 10);
            return driver;
        }

        [Fact]
        public void StreamedPacketsAreShownAndPlottedLiveWhileGraphingIsOn()
        {
            using (FormDriver driver = Streaming())
            {
                Assert.Contains("ISF CI Streaming - Device Response", driver.Text("rtbStream"));
                Assert.Contains("Protocol: ISF CI Streaming - Device Response\n02  80", driver.Text("rtbCmd"));
                PointF[] x = driver.Get<TableLayoutPanel>("graphLayoutPanel").Controls.Cast<ScatterGraph>().First().Plots[1].Points();
                // Every streamed Y value stays within -2048 to 2048.
                Assert.True(x.All(p => p.Y >= -2048 && p.Y <= 2048));
                Assert.Equal(0, StreamingTests.Points(driver, "Quick-Read", 1));

                // Turning graphing off on the command tab also clears the graph tab's toggle, so
                // the two share one setting.
                driver.Get<CheckBox>("graphingToggleCI").Checked = false;
                Assert.False(driver.Get<CheckBox>("graphingToggleGraph").Checked);
                // The first pump lets data already queued land; after that, the count must stay
                // the same for another 300 ms.
                FormDriver.Pump(100);
                int plotted = Points(driver, "Accelerometer Stream", 1);
                FormDriver.Pump(300);
                Assert.Equal(plotted, Points(driver, "Accelerometer Stream", 1));

                driver.Click("btnMBWrite");
                // Sending again adds a second response starting with the same bytes.
                FormDriver.WaitUntil(() => Regex.Matches(driver.Text("rtbCmd"), "02  80  00  00  00").Count == 2);
            }
        }

        [Fact]
        public void AQuickReadIsShownAndGraphedOnTheQuickReadGraph()
        {
            using (FormDriver driver = new FormDriver())
            {
                ConnectionTests.Connect(driver);
                driver.Tab("cmdIntTab");
                driver.Get<ComboBox>("txtBytes2Write").Text = "01 02 04 00 08";
                driver.Click("btnMBWrite");
                // A quick read adds exactly one point to the Quick-Read graph and none to the
                // stream graph.
                FormDriver.WaitUntil(() => Points(driver, "Quick-Read", 1) == 1);
                Assert.Contains("ISF Command Interpreter - Device Response", driver.Text("rtbStream"));
                Assert.Equal(0, Points(driver, "Accelerometer Stream", 1));
            }
        }
    }
}
