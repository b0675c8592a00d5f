/*
 * Handles the graph-setup part of the form: menu items that reset folder paths or exit, and an
 * editor where graphs and their streams and plots are added, removed, copied and edited. Streams
 * and plots are both PlotContainer entries in a graph's plots list, told apart by StreamContainer,
 * and a plot is tied to a stream by sharing its streamID. The shared graphDebouncing flag makes
 * each handler return at once while another one is running, so the selection changes they make in
 * code do not re-enter them. Each add, remove, apply and copy handler refuses to run unless
 * graphCleared is set, and afterwards refreshes the list boxes with updateGraphLists and re-docks
 * the graph controls with updateGraphLayoutPanel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


namespace MeldaRio
{
    public partial class frmMailBoxFrdm : Form
    {
        /// <summary>
        /// Puts the command, firmware and graph-spec folders back under SupportingFiles next to the
        /// executable. The logging folder is reset only when no loggable item is logging, so an
        /// active log never has its folder moved.
        /// </summary>
        private void resetFolderReferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            commandFolderPath = Path.Combine(Application.StartupPath, "SupportingFiles/CommandListFiles");
            firmwareFolderPath = Path.Combine(Application.StartupPath, "SupportingFiles/FirmwareFiles/Binaries");
            graphController.specificationPath = Path.Combine(Application.StartupPath, "SupportingFiles/GraphSpecXMLs");

            bool logging = loggableItems.Exists(x => x.currentlyLogging == true);
            if (logging)
            {
                MessageBox.Show("You must stop logging all items before reseting the logging folder.\r\nThe other folder references have been reset.");
            }
            else
            {
                loggingBaseFolderPath = Path.Combine(Application.StartupPath, "SupportingFiles/Logging");
                // Keeps the text box showing the same path the logging code will use.
                loggingFolderNameBox.Text = loggingBaseFolderPath;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Rebuilds the panel so that each graph in graphController.graphs fills one row. Every row
        /// gets the same percent weight, and percent rows share the space in proportion to their
        /// weights, so each graph gets an equal share. For example, three graphs each get a third
        /// of the height.
        /// </summary>
        private void updateGraphLayoutPanel()
        {
            // The old controls and row styles are cleared first so that a removed graph's control
            // does not stay on the panel.
            graphLayoutPanel.Controls.Clear();
            graphLayoutPanel.RowCount = graphController.graphs.Count;
            graphLayoutPanel.RowStyles.Clear();
            foreach (GraphContainer g in graphController.graphs)
            {
                RowStyle rs = new RowStyle(SizeType.Percent, 50);
                graphLayoutPanel.RowStyles.Add(rs);
                g.containedGraph.Dock = DockStyle.Fill;
                graphLayoutPanel.Controls.Add(g.containedGraph);
            }
        }

        /// <summary>
        /// Refills the graph drop-down and tries to keep what the user had selected. It remembers
        /// the selected graph index and the index in whichever of the stream or plot lists had a
        /// selection, refills graphsBox, and then selects the graph again. The flag is cleared
        /// before that, so the graphsBox handler runs, refills both lists and selects stream 0.
        /// After that this method restores the earlier stream or plot index, which replaces the
        /// default choice.
        /// </summary>
        private void updateGraphLists()
        {
            if (graphDebouncing)
            {
                // This also makes the call inside graphsBox_SelectedIndexChanged return at once,
                // because that handler keeps the flag set while it runs.
                return;
            }

            graphDebouncing = true;

            updateLoggingTab();

            // Only one of the two lists holds a selection at a time, because each list's handler
            // clears the other. That single index is the value to restore.
            bool streamSelected = true;

            if (graphStreamsListBox.SelectedIndex == -1)
            {
                streamSelected = false;
            }

            int prevScrollValue = 0;

            if (streamSelected)
            {
                prevScrollValue = graphStreamsListBox.SelectedIndex;
            }
            else
            {
                prevScrollValue = graphPlotsListBox.SelectedIndex;
            }

            prevSelected = graphsBox.SelectedIndex;

            // Clearing the items resets SelectedIndex to -1. The flag is still set, so the change
            // events it raises are ignored.
            graphsBox.Items.Clear();
            graphsBox.Items.AddRange(graphController.graphs.ToArray());

            // The flag has to be off before the next selection, or the graphsBox handler would
            // skip refilling the stream and plot lists for the new graph.
            graphDebouncing = false;

            // If a graph was removed, the old index can be past the end. For example, removing the
            // third of three graphs leaves two items, so the first graph is selected instead.
            if (graphsBox.Items.Count > prevSelected && prevSelected != -1)
            {
                graphsBox.SelectedIndex = prevSelected;
            }
            else if (graphsBox.Items.Count > 0)
            {
                graphsBox.SelectedIndex = 0;
            }

            if (streamSelected)
            {
                // Setting the index here runs the stream handler, which fills the editor fields
                // and redraws the byte indicators.
                if (graphStreamsListBox.Items.Count > prevScrollValue && prevScrollValue != -1)
                {
                    graphStreamsListBox.SelectedIndex = prevScrollValue;
                }
                else if (graphStreamsListBox.Items.Count > 0)
                {
                    graphStreamsListBox.SelectedIndex = 0;
                }
            }
            else
            {
                if (graphPlotsListBox.Items.Count > prevScrollValue && prevScrollValue != -1)
                {
                    graphPlotsListBox.SelectedIndex = prevScrollValue;
                }
                // A plot selected past the end of the list falls back to the first plot; with
                // nothing selected the first stream is chosen.
                else if (prevScrollValue != -1 && graphPlotsListBox.Items.Count > 0)
                {
                    graphPlotsListBox.SelectedIndex = 0;
                }
                else if (graphStreamsListBox.Items.Count > 0)
                {
                    graphStreamsListBox.SelectedIndex = 0;
                }
            }

            updateGraphByteAssignments();
        }

        /// <summary>
        /// Shows which bytes of the selected stream's packet each entry uses. It builds one label
        /// per byte, numbered from 1 up to the largest byte used by any entry with that streamID.
        /// Only graphs holding this very container are searched. Each used byte is coloured with
        /// the entry's lineColor and carries its name. Byte 0 stands for the sample number and gets
        /// no label. Labels left empty are marked "Unused".
        /// </summary>
        private void updateGraphByteAssignments()
        {
            //create list to store bytes used in plots
            List<int> bytesUsed = new List<int>();

            //initialize the current selected plot to null
            PlotContainer thisStream = null;

            //depending on what plot is selected, follow a different path to access information
            if (graphStreamsListBox.SelectedIndex != -1)
            {
                thisStream = (PlotContainer)graphStreamsListBox.SelectedItem;
            }
            else if (graphPlotsListBox.SelectedIndex != -1)
            {
                thisStream = (PlotContainer)graphPlotsListBox.SelectedItem;
                // A plot row is only a display copy; this swaps it for the stream container in the
                // selected graph with the same streamID, the first if several share it. A plot
                // whose stream is gone has no bytes to show, so the row is emptied.
                thisStream = ((GraphContainer)graphsBox.SelectedItem).plots.FirstOrDefault(p => p.streamID == thisStream.streamID && p.StreamContainer); 
                if (thisStream == null)
                {
                    byteIndicatorLayout.Controls.Clear();
                    return;
                }
            }
            else
            {
                return;
            }

            //select the graphs that contain this stream
            foreach (GraphContainer g in graphController.graphs.Where(g => g.plots.Exists(p => p == thisStream)))
            {
                // This matches the stream container itself as well as every plot that reads from
                // it.
                foreach (PlotContainer p in g.plots.Where(p => p.streamID == thisStream.streamID))
                {
                    bytesUsed.AddRange(p.bytesUsed);
                }
            }

            //find the bounds of the byte layout panel
            int colCounterMin = bytesUsed.Distinct().Min();
            int colCounterMax = bytesUsed.Distinct().Max();

            byteIndicatorLayout.Controls.Clear();

            //generate the bounds of byte labels
            byteIndicatorLayout.ColumnCount = colCounterMax;
            byteIndicatorLayout.ColumnStyles.Clear();

            for (int i = 1; i <= colCounterMax; i++)
            {
                Label newLabel = new Label();
                // Labels are looked up later by this name through IndexOfKey, so the name pattern
                // must stay the same in both places.
                newLabel.Name = "byte" + i + "indicator";
                newLabel.Dock = DockStyle.Fill;
                newLabel.Text = "";
                newLabel.TextAlign = ContentAlignment.MiddleCenter;
                newLabel.Padding = new Padding(0);
                newLabel.Margin = new Padding(0);
                // Every column gets the same percent weight, so all the byte labels are the same
                // width.
                byteIndicatorLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                byteIndicatorLayout.Controls.Add(newLabel);
            }

            foreach (GraphContainer g in graphController.graphs.Where(g => g.plots.Exists(p => p == thisStream)))
            {
                foreach (PlotContainer p in g.plots.Where(p => p.streamID == thisStream.streamID))
                {
                    // Entries are processed in list order. When two entries claim the same byte,
                    // the later one sets the colour and text last.
                    foreach (int j in p.bytesUsed)
                    {
                        if (j != 0)
                        {
                            byteIndicatorLayout.Controls[byteIndicatorLayout.Controls.IndexOfKey("byte" + j + "indicator")].BackColor = p.lineColor;
                            byteIndicatorLayout.Controls[byteIndicatorLayout.Controls.IndexOfKey("byte" + j + "indicator")].Text = p.name;
                            HelpTooltip.SetToolTip(byteIndicatorLayout.Controls[byteIndicatorLayout.Controls.IndexOfKey("byte" + j + "indicator")], p.name);
                        }
                    }
                }
            }

            for (int i = 1; i <= colCounterMax; i++)
            {
                // Any label that no entry wrote to still has the empty text it was created with.
                if (byteIndicatorLayout.Controls[byteIndicatorLayout.Controls.IndexOfKey("byte" + i + "indicator")].Text == "")
                {
                    byteIndicatorLayout.Controls[byteIndicatorLayout.Controls.IndexOfKey("byte" + i + "indicator")].Text = "Unused";
                    HelpTooltip.SetToolTip(byteIndicatorLayout.Controls[byteIndicatorLayout.Controls.IndexOfKey("byte" + i + "indicator")], "Unused");
                }
            }
        }        

        /// <summary>
        /// Lets the user pick a line colour, starting from the colour already shown. Only the
        /// swatch changes here; plotApplyButton_Click copies the swatch's BackColor into the plot.
        /// Cancelling leaves the swatch as it was.
        /// </summary>
        private void lineColorBox_Click(object sender, EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();

            dialog.AllowFullOpen = false;
            dialog.AnyColor = true;
            dialog.ShowHelp = true;
            dialog.SolidColorOnly = true;
            dialog.Color = lineColorBox.BackColor;
            
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                lineColorBox.BackColor = dialog.Color;
            }
        }
       
        /// <summary>
        /// Loads the newly selected graph into the editor. It splits the graph's entries into the
        /// stream list and the plot list, copies the y-axis mode and range into the controls, and
        /// fills copyToDrop with every graph, the current one included. The flag stays set during
        /// the refill so that the list handlers do not run on half-filled lists.
        /// </summary>
        private void graphsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;
            
            GraphContainer g = (GraphContainer)graphsBox.SelectedItem;
            
            graphStreamsListBox.Items.Clear();
            graphStreamsListBox.Items.AddRange(g.plots.Where(x => x.StreamContainer).ToArray());

            graphPlotsListBox.Items.Clear();
            graphPlotsListBox.Items.AddRange(g.plots.Where(x => !x.StreamContainer).ToArray());

            // Drop-down index 1 matches AutoScaleLoose and index 0 matches Fixed. Any other axis
            // mode leaves the drop-down unchanged.
            switch (g.yAxis.Mode)
            {
                case AxisMode.AutoScaleLoose:
                    yAutoSizeDrop.SelectedIndex = 1;
                    break;
                case AxisMode.Fixed:
                    yAutoSizeDrop.SelectedIndex = 0;
                    break;
            }
            
            yMinUpDown.Value = (decimal)g.yAxis.Range.Minimum;
            yMaxUpDown.Value = (decimal)g.yAxis.Range.Maximum;

            graphNameBox.Text = g.name;

            copyToDrop.Items.Clear();
            copyToDrop.Items.AddRange(graphController.graphs.ToArray());
            if (copyToDrop.Items.Count > 0)
            {
                copyToDrop.SelectedIndex = 0;
            }

            updateGraphLists();

            graphDebouncing = false;

            // The flag is already cleared here, so this selection runs
            // streamListBox_SelectedIndexChanged, which fills the plot editor for the graph's
            // first stream.
            if (graphStreamsListBox.Items.Count > 0)
            {
                graphStreamsListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Loads the selected stream into the shared editor fields. Streams have no line colour, so
        /// the colour swatch is set to transparent and disabled. The stream box becomes free text
        /// that holds the numeric stream ID, which plotApplyButton_Click parses back with
        /// Int32.TryParse.
        /// </summary>
        private void streamListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;
            
            PlotContainer thisPlot = (PlotContainer)graphStreamsListBox.SelectedItem;

            // Clearing the plot selection keeps the rule that only one list holds a selection. The
            // plot handler is skipped because the flag is set.
            graphPlotsListBox.SelectedIndex = -1;

            if (thisPlot == null)
            {
                graphDebouncing = false;
                return;
            }

            plotNameBox.Text = thisPlot.name;

            lineColorBox.BackColor = Color.Transparent;

            colorLayoutPanel.Enabled = false;

            streamIDLabel.Text = "Stream ID";

            streamSelectBox.Items.Clear();

            streamSelectBox.DropDownStyle = ComboBoxStyle.Simple;
            streamSelectBox.Text = thisPlot.streamID.ToString();

            // The enum value is used as the combo-box index, so the order of the combo-box items
            // must match the order of the enum values.
            justComboBox.SelectedIndex = (int)thisPlot.just;
            unitComboBox.SelectedIndex = (int)thisPlot.units;

            signBitCheck.Checked = thisPlot.hasSignBit;
            integerBitsUpDown.Value = thisPlot.integerBits;

            // A first byte of 0 is shown as "Sample Number". On apply, that text or an empty box
            // is stored back as {0}.
            if (thisPlot.bytesUsed[0] == 0)
            {
                byteStringBox.Text = "Sample Number";
            }
            else
            {
                string text = "";
                // The bytes are joined with ", ". For example, {3,4,5} becomes "3, 4, 5", which
                // the apply handler splits on commas again.
                for (int i = 0; i < thisPlot.bytesUsed.Length; i++)
                {
                    if (i != 0)
                    {
                        text += ", " + thisPlot.bytesUsed[i].ToString();
                    }
                    else
                    {
                        text += thisPlot.bytesUsed[i].ToString();
                    }
                }
                byteStringBox.Text = text;
            }

            // A stored bit count below the control's Minimum is raised to that minimum rather than
            // assigned, which is needed because a NumericUpDown rejects values outside its range.
            if (thisPlot.bitsOfData >= dataBitsUpDown.Minimum)
            {
                dataBitsUpDown.Value = thisPlot.bitsOfData;
            }
            else
            {
                dataBitsUpDown.Value = dataBitsUpDown.Minimum;
            }

            graphDebouncing = false;
            updateGraphByteAssignments();
        }

        /// <summary>
        /// Loads the selected plot into the editor. The stream box becomes a fixed drop-down list
        /// of the graph's stream containers, shown by name. The entry selected is the first stream
        /// whose streamID matches the plot.
        /// </summary>
        private void graphPlotsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;

            PlotContainer thisPlot = (PlotContainer)graphPlotsListBox.SelectedItem;

            graphStreamsListBox.SelectedIndex = -1;

            if (thisPlot == null)
            {
                graphDebouncing = false;
                return;
            }

            colorLayoutPanel.Enabled = true;

            streamIDLabel.Text = "Stream Name";

            streamSelectBox.DisplayMember = "name";
            streamSelectBox.Items.Clear();

            streamSelectBox.DropDownStyle = ComboBoxStyle.DropDownList;
            streamSelectBox.Items.AddRange(((GraphContainer)graphsBox.SelectedItem).plots.Where(x => x.StreamContainer).ToArray());

            var matchingStreamCount = ((GraphContainer)graphsBox.SelectedItem).plots.Count(x => x.StreamContainer && x.streamID == thisPlot.streamID);

            if (matchingStreamCount > 0)
            {
                streamSelectBox.SelectedIndex = streamSelectBox.Items.IndexOf(((GraphContainer)graphsBox.SelectedItem).plots.Where(x => x.StreamContainer && x.streamID == thisPlot.streamID).ToArray()[0]);
            }
            else
            {
                // When no stream in this graph has the plot's ID, a "No Stream" placeholder is
                // added and selected. Apply rejects that text until the user picks a real stream.
                streamSelectBox.Items.Add("No Stream");
                streamSelectBox.SelectedIndex = (streamSelectBox.Items.Count - 1);
            }

            plotNameBox.Text = thisPlot.name;

            lineColorBox.BackColor = thisPlot.lineColor;

            justComboBox.SelectedIndex = (int)thisPlot.just;
            unitComboBox.SelectedIndex = (int)thisPlot.units;

            signBitCheck.Checked = thisPlot.hasSignBit;
            integerBitsUpDown.Value = thisPlot.integerBits;

            string bytesUsedText = "";
            for (int i = 0; i < thisPlot.bytesUsed.Length; i++)
            {
                if (i != 0)
                {
                    bytesUsedText += ", " + thisPlot.bytesUsed[i].ToString();
                }
                else
                {
                    bytesUsedText += thisPlot.bytesUsed[i].ToString();
                }
            }
            byteStringBox.Text = bytesUsedText;

            if (thisPlot.bitsOfData >= dataBitsUpDown.Minimum)
            {
                dataBitsUpDown.Value = thisPlot.bitsOfData;
            }
            else
            {
                dataBitsUpDown.Value = dataBitsUpDown.Minimum;
            }

            graphDebouncing = false;
            updateGraphByteAssignments();
        }

        /// <summary>
        /// Adds a graph holding one "Quick-Read" stream and one plot, so that it meets the
        /// one-stream and one-plot minimums the remove handlers enforce. If a graph log is running,
        /// the user must confirm first.
        /// </summary>
        private void addGraphButton_Click(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;

            if (!graphCleared)
            {
                MessageBox.Show("Please clear the currrent data from the graph and stop streaming to change graph settings");
                graphDebouncing = false;
                return;
            }

            if (loggableItems.Exists(i => i.graphLogStream && i.currentlyLogging))
            {
                DialogResult decision = MessageBox.Show("Warning, a graph is currently being logged, changing settings will reset graph logging, Continue?", "Reset Graph Logging?", MessageBoxButtons.YesNo);
                switch (decision)
                {
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        graphDebouncing = false;
                        return;
                }
            }
            
            GraphContainer newGraph = new GraphContainer();

            // The suffix is the count of names containing "New Graph", plus one. For example, with
            // "New Graph 1" and "New Graph 2" present, the new graph is "New Graph 3".
            int newGraphCount = graphController.graphs.Where(x => x.name.Contains("New Graph")).Count();

            newGraph.name = "New Graph " + (newGraphCount + 1);
            newGraph.plots = new List<PlotContainer>();

            PlotContainer stream = new PlotContainer("Quick-Read");
            stream.StreamContainer = true;
            newGraph.plots.Add(stream);

            PlotContainer plot = new PlotContainer("New Plot 1");
            newGraph.plots.Add(plot);

            graphController.graphs.Add(newGraph);

            graphController.rebuildGraphs();

            // The flag is cleared before the refresh, because updateGraphLists returns at once
            // while it is set.
            graphDebouncing = false;
            updateGraphLists();
            updateGraphLayoutPanel();
        }
        
        private void removeGraphButton_Click(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;

            if (!graphCleared)
            {
                MessageBox.Show("Please clear the currrent data from the graph and stop streaming to change graph settings");
                graphDebouncing = false;
                return;
            }

            if (loggableItems.Exists(i => i.graphLogStream && i.currentlyLogging))
            {
                DialogResult decision = MessageBox.Show("Warning, a graph is currently being logged, changing settings will reset graph logging, Continue?", "Reset Graph Logging?", MessageBoxButtons.YesNo);
                switch (decision)
                {
                    case DialogResult.Yes:
                        break;
                    case DialogResult.No:
                        graphDebouncing = false;
                        return;
                }
            }

            // At least one graph is always kept.
            if (graphController.graphs.Count == 1)
            {
                MessageBox.Show("You may not remove the last graph from the list");
                graphDebouncing = false;
                return;
            }

            // The graph removed is the one selected in graphsBox. updateGraphLists then falls back
            // to the first graph if the old index is now past the end.
            graphController.graphs.Remove((GraphContainer)graphsBox.SelectedItem);

            graphDebouncing = false;
            updateGraphLists();
            updateGraphLayoutPanel();
        }

        private void addStreamButton_Click(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;

            if (!graphCleared)
            {
                MessageBox.Show("Please clear the currrent data from the graph and stop streaming to change graph settings");
                graphDebouncing = false;
                return;
            }

            GraphContainer thisGraph = (GraphContainer)graphsBox.SelectedItem;

            // Both the stream name and its ID come from the count of existing "CI Stream" streams.
            // For example, two such streams give "CI Stream 3" with streamID 3.
            int newStreamCount = thisGraph.plots.Where(x => x.name.Contains("CI Stream") && x.StreamContainer).Count();

            PlotContainer stream = new PlotContainer("CI Stream " + (newStreamCount + 1));
            stream.StreamContainer = true;
            stream.streamID = newStreamCount + 1;

            thisGraph.plots.Add(stream);

            graphController.rebuildGraphs();

            graphDebouncing = false;
            updateGraphLists();
            updateGraphLayoutPanel();
        }

        private void removeStreamButton_Click(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;

            if (!graphCleared)
            {
                MessageBox.Show("Please clear the currrent data from the graph and stop streaming to change graph settings");
                graphDebouncing = false;
                return;
            }

            // Each graph keeps at least one stream.
            if (graphStreamsListBox.Items.Count == 1)
            {
                MessageBox.Show("Unable to Delete - The graph must have at least one stream.");
                graphDebouncing = false;
                return;
            }

            PlotContainer thisPlot = (PlotContainer)graphStreamsListBox.SelectedItem;

            if (thisPlot == null)
            {
                graphDebouncing = false;
                return;
            }

            GraphContainer thisGraph = (GraphContainer)graphsBox.SelectedItem;

            // Only the stream entry is removed. Plots keep their streamID, so selecting one later
            // shows "No Stream" unless another stream in the graph has the same ID.
            thisGraph.plots.Remove(thisPlot);

            graphDebouncing = false;

            updateGraphLists();
            updateGraphLayoutPanel();
        }

        private void addPlotButton_Click(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;

            if (!graphCleared)
            {
                MessageBox.Show("Please clear the currrent data from the graph and stop streaming to change graph settings");
                graphDebouncing = false;
                return;
            }

            GraphContainer thisGraph = (GraphContainer)graphsBox.SelectedItem;

            // The suffix is the count of plot names containing "New Plot", plus one. For example,
            // one such plot gives "New Plot 2".
            int newPlotCount = thisGraph.plots.Where(x => x.name.Contains("New Plot") && !x.StreamContainer).Count();

            PlotContainer plot = new PlotContainer("New Plot " + (newPlotCount + 1));

            thisGraph.plots.Add(plot);

            graphController.rebuildGraphs();

            graphDebouncing = false;
            updateGraphLists();
            updateGraphLayoutPanel();
        }

        private void removePlotButton_Click(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;

            if (!graphCleared)
            {
                MessageBox.Show("Please clear the currrent data from the graph and stop streaming to change graph settings");
                graphDebouncing = false;
                return;
            }

            // Each graph keeps at least one plot.
            if (graphPlotsListBox.Items.Count == 1)
            {
                MessageBox.Show("Unable to Delete - The graph must have at least one plot.");
                graphDebouncing = false;
                return;
            }

            PlotContainer thisPlot = (PlotContainer)graphPlotsListBox.SelectedItem;

            if (thisPlot == null)
            {
                graphDebouncing = false;
                return;
            }

            GraphContainer thisGraph = (GraphContainer)graphsBox.SelectedItem;

            thisGraph.plots.Remove(thisPlot);

            graphDebouncing = false;

            updateGraphLists();
            updateGraphLayoutPanel();
        }

        /// <summary>
        /// Writes the editor fields back into the selected stream or plot. Every check comes first;
        /// any failure shows a message, clears the flag and returns. The new name, bytes, bit
        /// counts, sign bit, stream ID, colour, justification and units are assigned together only
        /// after all checks pass, and the graphs are then rebuilt.
        /// </summary>
        private void plotApplyButton_Click(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;

            if (!graphCleared)
            {
                MessageBox.Show("Please clear the currrent data from the graph and stop streaming to change graph settings");
                graphDebouncing = false;
                return;
            }

            // The stream list is checked first. Only one list holds a selection, so this finds
            // whichever entry is being edited.
            PlotContainer thisPlot = (PlotContainer)graphStreamsListBox.SelectedItem;
            if (thisPlot == null)
            {
                thisPlot = (PlotContainer)graphPlotsListBox.SelectedItem;
            }
            if (thisPlot == null)
            {
                graphDebouncing = false;
                return;
            }

            // {0} means the sample number. A stream whose byte box is empty or reads "Sample
            // Number" keeps this value.
            int[] bytesUsedHolder = new int[] { 0 };

            if (streamSelectBox.Text == "No Stream")
            {
                MessageBox.Show("You must choose a stream to parse the data from.");
                graphDebouncing = false;
                return;
            }

            if (thisPlot.name != plotNameBox.Text)
            {
                // A new name is checked against entries in every graph, including this one.
                var dupName = graphController.graphs.Where(g => g.plots.Where(p => p.name == plotNameBox.Text).Count() != 0).Count();
                if (dupName != 0)
                {
                    MessageBox.Show("The entered is in use by another graph, please choose a different name");
                    graphDebouncing = false;
                    return;
                }
            }
            
            int StreamIdHolder = -1;

            // A stream's ID is typed in as text. A plot's ID is taken from the stream picked in
            // the drop-down.
            if (thisPlot.StreamContainer)
            {
                if (!Int32.TryParse(streamSelectBox.Text, out StreamIdHolder))
                {
                    MessageBox.Show("Please enter an integer value for the stream ID");
                    graphDebouncing = false;
                    return;
                }
                if (thisPlot.streamID != StreamIdHolder)
                {
                    // The new ID must not match another stream in the same graph, so that each
                    // plot ID points to one stream.
                    var sameIdStreamCount = ((GraphContainer)graphsBox.SelectedItem).plots.Where(p => p.StreamContainer && p.streamID == StreamIdHolder).Count();
                    if (sameIdStreamCount != 0)
                    {
                        MessageBox.Show("The entered Stream ID is in use by another Stream, please choose a different Stream ID");
                        graphDebouncing = false;
                        return;
                    }
                }
                if (thisPlot.streamID != StreamIdHolder)
                {
                    DialogResult decision = MessageBox.Show("Stream ID has changed. Change child Plots to match new stream ID?", "Change Plot Stream IDs?", MessageBoxButtons.YesNo);
                    switch (decision)
                    {
                        case DialogResult.Yes:
                            // The entries that move to the new ID are the plots in this graph that
                            // still have the old ID, meaning those reading from this stream.
                            var childPlots = ((GraphContainer)graphsBox.SelectedItem).plots.Where(p => p.StreamContainer == false && p.streamID == thisPlot.streamID);
                            foreach (PlotContainer p in childPlots)
                            {
                                p.streamID = StreamIdHolder;
                            }
                            break;
                    }
                }
            }
            else
            {
                StreamIdHolder = ((PlotContainer)streamSelectBox.SelectedItem).streamID;
            }

            // In ENGFIXED units, the integer part cannot have more bits than the whole value.
            if (graphController.unitsDict[unitComboBox.Text.ToUpper()] == Units.ENGFIXED && dataBitsUpDown.Value < integerBitsUpDown.Value)
            {
                MessageBox.Show("Please enter a number of integer bits less than the total number of data bits for this plot", "Eng. Fixed Error", MessageBoxButtons.OK);
                graphDebouncing = false;
                return;
            }

            if (thisPlot.StreamContainer)
            {
                if (byteStringBox.Text != "" && byteStringBox.Text != "Sample Number")
                {
                    try
                    {
                        string[] tempByteStringWords = byteStringBox.Text.Split(',');
                        bytesUsedHolder = new int[tempByteStringWords.Length];

                        for (int i = 0; i < tempByteStringWords.Length; i++)
                        {
                            // int.Parse ignores spaces around each number, so "3, 4" gives {3,4}.
                            // An empty box splits into one empty word, which fails to parse, so a
                            // plot must list at least one byte.
                            bytesUsedHolder[i] = int.Parse(tempByteStringWords[i]);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Parsing of byte string failed, please enter a comma seperated list of integers");
                        graphDebouncing = false;
                        return;
                    }
                }
            }
            else
            {
                try
                {
                    string[] tempByteStringWords = byteStringBox.Text.Split(',');
                    bytesUsedHolder = new int[tempByteStringWords.Length];

                    for (int i = 0; i < tempByteStringWords.Length; i++)
                    {
                        bytesUsedHolder[i] = int.Parse(tempByteStringWords[i]);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Parsing of byte string failed, please enter a comma seperated list of integers");
                    graphDebouncing = false;
                    return;
                }
            }
            
            // This is checked for every unit type: a value with no fractional bits should use the
            // Counts units instead.
            if (integerBitsUpDown.Value == dataBitsUpDown.Value)
            {
                MessageBox.Show("If the value you wish to parse has no float component please use the \"Counts\" unit type");
                graphDebouncing = false;
                return;
            }
            
            thisPlot.name = plotNameBox.Text;
            thisPlot.bytesUsed = bytesUsedHolder;
            thisPlot.bitsOfData = (int)dataBitsUpDown.Value;
            thisPlot.integerBits = (int)integerBitsUpDown.Value;
            thisPlot.hasSignBit = signBitCheck.Checked;
            thisPlot.streamID = StreamIdHolder;
            thisPlot.lineColor = lineColorBox.BackColor;
            // The combo-box text is upper-cased to match the keys of justDict and unitsDict.
            thisPlot.just = graphController.justDict[justComboBox.Text.ToUpper()];
            thisPlot.units = graphController.unitsDict[unitComboBox.Text.ToUpper()];

            graphDebouncing = false;
            updateGraphLists();
            graphController.rebuildGraphs();
            updateGraphLayoutPanel();
        }

        /// <summary>
        /// Adds a new PlotContainer built from the selected stream or plot to the graph chosen in
        /// copyToDrop. Because that list holds every graph, the target can be the current graph.
        /// </summary>
        private void copyGraphButton_Click(object sender, EventArgs e)
        {
            if (graphDebouncing)
            {
                return;
            }

            graphDebouncing = true;

            if (!graphCleared)
            {
                MessageBox.Show("Please clear the currrent data from the graph and stop streaming to change graph settings");
                graphDebouncing = false;
                return;
            }

            PlotContainer plot = (PlotContainer)graphStreamsListBox.SelectedItem;
            if (plot == null)
            {
                plot = (PlotContainer)graphPlotsListBox.SelectedItem;
            }
            if (plot == null)
            {
                graphDebouncing = false;
                return;
            }

            GraphContainer graphNew = (GraphContainer)copyToDrop.SelectedItem;

            graphNew.plots.Add(new PlotContainer(plot));

            graphDebouncing = false;
            updateGraphLists();
            updateGraphLayoutPanel();
        }

        /// <summary>
        /// Turns the manual y-axis min/max panel off when auto-size is "Enabled" and on when it is
        /// "Disabled". Any other text leaves the panel as it is.
        /// </summary>
        private void yAutoSizeDrop_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (yAutoSizeDrop.Text)
            {
                case "Enabled":
                    yAxisLayoutPanel.Enabled = false;
                    break;
                case "Disabled":
                    yAxisLayoutPanel.Enabled = true;
                    break;
            }
        }
    }
}
