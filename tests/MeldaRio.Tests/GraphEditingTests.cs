/*
 * Drives the graph tab of the main form to check graph editing: adding and removing graphs,
 * streams and plots, the plot, stream and graph settings with their refusal messages, copying a
 * plot, the byte indicator row, hiding the settings, and saving and loading a graph specification.
 * Each refusal is expected to show exactly one message box, and the messages are compared in
 * order, so a test's steps and its message list must change together. The form starts with the
 * graphs "Accelerometer Stream" and "Quick-Read"; in the first, the stream container "Sample
 * Counter" is listed under streams and X, Y and Z under plots.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace MeldaRio.Tests
{
    public class GraphEditingTests
    {
        /// <summary>
        /// Opens the graph tab and clicks the toggle once, which shows the settings panel, then
        /// clears messages so tests see only their own; the caller disposes the driver.
        /// </summary>
        private static FormDriver GraphTab()
        {
            FormDriver driver = new FormDriver();
            driver.Tab("graphTab");
            driver.Click("toggleSettingButton");
            driver.Messages.Clear();
            return driver;
        }

        private static string[] Names(FormDriver driver, string list)
        {
            // Graph list items are GraphContainers; any other item, stream or plot, is cast to
            // PlotContainer, since streams are listed as their container plots.
            return driver.Get<ListBox>(list).Items.Cast<object>().Select(i => i is GraphContainer ? ((GraphContainer)i).name : ((PlotContainer)i).name).ToArray();
        }

        private static void Select(FormDriver driver, string list, int index)
        {
            // The short pump lets the form handle the selection change before the next step reads
            // its controls.
            driver.Get<ListBox>(list).SelectedIndex = index;
            FormDriver.Pump(20);
        }

        [Fact]
        public void AddsAndRemovesGraphsStreamsAndPlotsButKeepsTheLastOfEach()
        {
            using (FormDriver driver = GraphTab())
            {
                driver.Click("addGraphButton");
                Assert.Equal(new[] { "Accelerometer Stream", "Quick-Read", "New Graph 1" }, Names(driver, "graphsBox"));
                // The layout panel holds one control per graph, so three after the add.
                Assert.Equal(3, driver.Get<TableLayoutPanel>("graphLayoutPanel").Controls.Count);
                Select(driver, "graphsBox", 2);
                Assert.Equal(new[] { "Quick-Read" }, Names(driver, "graphStreamsListBox"));
                Assert.Equal(new[] { "New Plot 1" }, Names(driver, "graphPlotsListBox"));
                // Removing the only stream, then the only plot, is refused; after one of each is
                // added, removing either is allowed, leaving one.
                driver.Click("removeStreamButton");
                Select(driver, "graphPlotsListBox", 0);
                driver.Click("removePlotButton");
                driver.Click("addStreamButton");
                driver.Click("addPlotButton");
                Assert.Equal(new[] { "Quick-Read", "CI Stream 1" }, Names(driver, "graphStreamsListBox"));
                Assert.Equal(new[] { "New Plot 1", "New Plot 2" }, Names(driver, "graphPlotsListBox"));
                Select(driver, "graphStreamsListBox", 1);
                driver.Click("removeStreamButton");
                Select(driver, "graphPlotsListBox", 0);
                driver.Click("removePlotButton");
                Assert.Equal(new[] { "Quick-Read" }, Names(driver, "graphStreamsListBox"));
                Assert.Equal(new[] { "New Plot 2" }, Names(driver, "graphPlotsListBox"));
                // Of the three removes, two succeed and the third is refused because one graph is
                // left.
                driver.Click("removeGraphButton");
                driver.Click("removeGraphButton");
                driver.Click("removeGraphButton");
                Assert.Equal(new[] { "Quick-Read" }, Names(driver, "graphsBox"));
                Assert.Equal(new[] { "Unable to Delete - The graph must have at least one stream.",
                                     "Unable to Delete - The graph must have at least one plot.",
                                     "You may not remove the last graph from the list" }, driver.Messages);
            }
        }

        [Fact]
        public void GraphSettingsRefuseUntilTheDataIsCleared()
        {
            // Starts from a streaming driver; while the graph holds data, adding a graph is
            // refused, and clearing the graphs alone is enough for the next add to give three
            // graphs.
            using (FormDriver driver = StreamingTests.Streaming())
            {
                driver.Click("btnMBWrite");
                driver.Tab("graphTab");
                driver.Messages.Clear();
                driver.Click("addGraphButton");
                Assert.Equal(new[] { "Please clear the currrent data from the graph and stop streaming to change graph settings" }, driver.Messages);
                driver.Click("clearGraphsButton");
                Assert.Equal(0, StreamingTests.Points(driver, "Accelerometer Stream", 1));
                driver.Click("addGraphButton");
                Assert.Equal(3, Names(driver, "graphsBox").Length);
            }
        }

        [Fact]
        public void AppliesPlotSettingsAfterEachRefusal()
        {
            using (FormDriver driver = GraphTab())
            {
                // The first plot is X on bytes 3 and 4; each refused apply below leaves the typed
                // values in their boxes, so Tilt is saved only by the last apply.
                Select(driver, "graphPlotsListBox", 0);
                Assert.Equal("X", driver.Text("plotNameBox"));
                Assert.Equal("3, 4", driver.Text("byteStringBox"));
                // Y already names another plot of this graph, so the rename is refused.
                driver.Type("plotNameBox", "Y");
                driver.Click("plotApplyButton");
                driver.Type("plotNameBox", "Tilt");
                // The byte list must be separated by commas; "3; 4" fails parsing.
                driver.Type("byteStringBox", "3; 4");
                driver.Click("plotApplyButton");
                driver.Type("byteStringBox", "4, 3");
                // Unit index 2 is ENGFIXED, which enables the fixed-point settings.
                driver.Get<ComboBox>("unitComboBox").SelectedIndex = 2;
                Assert.True(driver.Get<GroupBox>("engSettingsGroup").Enabled);
                // Two bytes give 16 data bits: 20 integer bits is more than that, and 16 leaves no
                // fraction bits, so each gets its own message.
                driver.Get<NumericUpDown>("integerBitsUpDown").Value = 20;
                driver.Click("plotApplyButton");
                driver.Get<NumericUpDown>("integerBitsUpDown").Value = 16;
                driver.Click("plotApplyButton");
                driver.Get<NumericUpDown>("integerBitsUpDown").Value = 4;
                driver.Get<CheckBox>("signBitCheck").Checked = true;
                // Justification index 1 is RIGHT; this apply passes every check, so all of these
                // settings reach the plot at once.
                driver.Get<ComboBox>("justComboBox").SelectedIndex = 1;
                driver.Get<PictureBox>("lineColorBox").BackColor = Color.Orange;
                driver.Click("plotApplyButton");
                Assert.Equal(new[] { "The entered is in use by another graph, please choose a different name",
                                     "Parsing of byte string failed, please enter a comma seperated list of integers",
                                     "Please enter a number of integer bits less than the total number of data bits for this plot",
                                     "If the value you wish to parse has no float component please use the \"Counts\" unit type" }, driver.Messages);
                PlotContainer tilt = ((GraphContainer)driver.Get<ListBox>("graphsBox").Items[0]).plots.Single(p => p.name == "Tilt");
                Assert.Equal(new[] { 4, 3 }, tilt.bytesUsed);
                Assert.Equal(Units.ENGFIXED, tilt.units);
                Assert.Equal(BitJustification.RIGHT, tilt.just);
                Assert.Equal(4, tilt.integerBits);
                Assert.True(tilt.hasSignBit);
                ScatterGraph graph = driver.Get<TableLayoutPanel>("graphLayoutPanel").Controls.Cast<ScatterGraph>().First();
                // The plot's index is also its position in the graph control's plot collection,
                // whose line color follows the applied color.
                Assert.Equal(Color.Orange, graph.Plots[tilt.index].LineColor);
            }
        }

        [Fact]
        public void StreamIdsMustBeWholeNumbersUnusedInTheGraphAndPlotsNeedAStream()
        {
            using (FormDriver driver = GraphTab())
            {
                // The added stream is index 1: the ID "two" is refused as not an integer, and 2 is
                // accepted after a question about child plots, answered No.
                driver.Click("addStreamButton");
                Select(driver, "graphStreamsListBox", 1);
                driver.Type("streamSelectBox", "two");
                driver.Click("plotApplyButton");
                driver.Type("streamSelectBox", "2");
                driver.Replies.Enqueue(DialogResult.No);
                driver.Click("plotApplyButton");
                Select(driver, "graphStreamsListBox", 0);
                driver.Type("streamSelectBox", "2");
                // Stream 0 may not take 2, which stream 1 now has; 3 is accepted, again leaving
                // the child plots unchanged.
                driver.Click("plotApplyButton");
                driver.Type("streamSelectBox", "3");
                driver.Replies.Enqueue(DialogResult.No);
                driver.Click("plotApplyButton");
                // The byte indicator row finds no stream for the plot and shows no bytes.
                Select(driver, "graphPlotsListBox", 1);
                Assert.Equal("No Stream", driver.Text("streamSelectBox"));
                Assert.Empty(driver.Get<TableLayoutPanel>("byteIndicatorLayout").Controls);
                // Because both answers were No, the plots kept their old stream ID, which no
                // stream now has, and applying such a plot is refused.
                driver.Click("plotApplyButton");
                Assert.Equal(new[] { "Please enter an integer value for the stream ID",
                                     "Stream ID has changed. Change child Plots to match new stream ID?",
                                     "The entered Stream ID is in use by another Stream, please choose a different Stream ID",
                                     "Stream ID has changed. Change child Plots to match new stream ID?",
                                     "You must choose a stream to parse the data from." }, driver.Messages);
                // The stream containers end with IDs 3 and 2, in list order.
                Assert.Equal(new[] { 3, 2 }, ((GraphContainer)driver.Get<ListBox>("graphsBox").Items[0]).plots.Where(p => p.StreamContainer).Select(p => p.streamID));
            }
        }

        [Fact]
        public void AppliesGraphSettingsAndRefusesADuplicateNameOrInvertedBounds()
        {
            using (FormDriver driver = GraphTab())
            {
                // A graph may not take the name of another graph.
                driver.Type("graphNameBox", "Quick-Read");
                driver.Click("graphApplySettings");
                driver.Type("graphNameBox", "Accel");
                // Y range index 0 gives a fixed axis; a minimum of 5 above a maximum of 1 is
                // refused, then −3000 to 3000 is applied together with the name Accel still in its
                // box.
                driver.Get<ComboBox>("yAutoSizeDrop").SelectedIndex = 0;
                driver.Get<NumericUpDown>("yMinUpDown").Value = 5;
                driver.Get<NumericUpDown>("yMaxUpDown").Value = 1;
                driver.Click("graphApplySettings");
                driver.Get<NumericUpDown>("yMinUpDown").Value = -3000;
                driver.Get<NumericUpDown>("yMaxUpDown").Value = 3000;
                driver.Click("graphApplySettings");
                Assert.Equal(new[] { "This name is in use by another graph, please choose a different name",
                                     "The miniumum value (first box) must be smaller than the maxiumum value (second box) for the graph bounds." }, driver.Messages);
                Assert.Equal(new[] { "Accel", "Quick-Read" }, Names(driver, "graphsBox"));
                ScatterGraph graph = driver.Get<TableLayoutPanel>("graphLayoutPanel").Controls.Cast<ScatterGraph>().First();
                // The graph's new name is also given to its ScatterGraph control.
                Assert.Equal("Accel", graph.Name);
                Assert.Equal(AxisMode.Fixed, graph.YAxes[0].Mode);
                Assert.Equal(-3000, graph.YAxes[0].Range.Minimum);
            }
        }

        [Fact]
        public void CopiesAPlotToAnotherGraph()
        {
            using (FormDriver driver = GraphTab())
            {
                // Plot index 2 is Z; copy target index 1 is Quick-Read, where the copy is added
                // last under its own name.
                Select(driver, "graphPlotsListBox", 2);
                driver.Get<ComboBox>("copyToDrop").SelectedIndex = 1;
                driver.Click("copyGraphButton");
                Select(driver, "graphsBox", 1);
                Assert.Equal(new[] { "Quick-Read X", "Quick-Read Y", "Quick-Read Z", "Z" }, Names(driver, "graphPlotsListBox"));
            }
        }

        [Fact]
        public void ByteIndicatorRowFollowsTheSelectionAndSettingsHide()
        {
            using (FormDriver driver = GraphTab())
            {
                Select(driver, "graphStreamsListBox", 0);
                string[] bytes = driver.Get<TableLayoutPanel>("byteIndicatorLayout").Controls.Cast<Control>().Select(c => c.Text).ToArray();
                // One label per packet byte, each showing the plot that reads it: two bytes each
                // for the counter, X, Y and Z.
                Assert.Equal(new[] { "Sample Counter", "Sample Counter", "X", "X", "Y", "Y", "Z", "Z" }, bytes);
                // Byte 3 belongs to X and takes its red line color.
                Assert.Equal(Color.Red, driver.Get<TableLayoutPanel>("byteIndicatorLayout").Controls[2].BackColor);
                // A second toggle hides the settings by setting the first column's width to 0.
                driver.Click("toggleSettingButton");
                Assert.Equal("Show Settings", driver.Text("toggleSettingButton"));
                Assert.Equal(0, driver.Get<TableLayoutPanel>("graphTabLayoutPanel").ColumnStyles[0].Width);
            }
        }

        [Fact]
        public void SavesTheSpecificationAndLoadsItBackInPlaceOfTheCurrentGraphs()
        {
            string file = Path.Combine(Path.GetTempPath(), "MeldaRio spec test.xml");
            // File.Delete does nothing when the file is absent, so the test starts with no saved
            // file either way.
            File.Delete(file);
            using (FormDriver driver = GraphTab())
            {
                driver.Type("graphNameBox", "Accel");
                driver.Click("graphApplySettings");
                driver.Files.Enqueue(file);
                // The save dialog takes the queued path; after two graphs are added, loading the
                // file replaces all graphs with the saved two.
                driver.Menu("saveToolStripMenuItem1");
                driver.Click("addGraphButton");
                driver.Click("addGraphButton");
                driver.Files.Enqueue(file);
                driver.Menu("loadSavedSpecToolStripMenuItem");
                Assert.Equal(new[] { "Accel", "Quick-Read" }, Names(driver, "graphsBox"));
                Assert.Equal(2, driver.Get<TableLayoutPanel>("graphLayoutPanel").Controls.Count);
                GraphContainer accel = (GraphContainer)driver.Get<ListBox>("graphsBox").Items[0];
                Assert.Equal(new[] { "Sample Counter", "X", "Y", "Z" }, accel.plots.Select(p => p.name));
                // Compared as ARGB because Color equality also tells a named color from the same
                // ARGB value.
                Assert.Equal(Color.Red.ToArgb(), accel.plots[1].lineColor.ToArgb());
                Assert.Equal(new[] { 3, 4 }, accel.plots[1].bytesUsed);
                Assert.True(accel.plots[0].StreamContainer);
                // A file without an XML declaration loads the same.
                string bare = Path.Combine(Path.GetTempPath(), "MeldaRio bare spec test.xml");
                // Cutting the text at "<Graphs>" drops the XML declaration and anything else
                // before that element.
                File.WriteAllText(bare, File.ReadAllText(file).Substring(File.ReadAllText(file).IndexOf("<Graphs>")));
                driver.Click("addGraphButton");
                driver.Files.Enqueue(bare);
                driver.Menu("loadSavedSpecToolStripMenuItem");
                Assert.Equal(new[] { "Accel", "Quick-Read" }, Names(driver, "graphsBox"));
            }
        }
    }
}
