/*
 * Holds the settings of a graph and of each plot on it. A GraphContainer pairs a name with its
 * ScatterGraph, its axes and its PlotContainer list. A PlotContainer records which packet bytes
 * hold its value, how the bits are read and which stream it uses, and it keeps the last value
 * read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using System.Xml.Serialization;
using NationalInstruments.UI.WindowsForms;

namespace MeldaRio {
    //Generic graph
    class GraphContainer {
        public string name { get; set; }
        public NationalInstruments.UI.WindowsForms.ScatterGraph containedGraph;
        public List<PlotContainer> plots;
        public XAxis xAxis;
        public YAxis yAxis;

        /// <summary>
        /// Both constructors create new axes but leave plots and containedGraph null.
        /// </summary>
        public GraphContainer(string name) {
            this.name = name;
            xAxis = new XAxis();
            yAxis = new YAxis();
        }
        public GraphContainer() {
            xAxis = new XAxis();
            yAxis = new YAxis();
        }
    }

    //A plot on a specific graph
    class PlotContainer {
        public string name { get; set; }
        public int[] bytesUsed;
        public BitJustification just;
        public Units units;
        public Color lineColor;
        public int bitsOfData;
        public int integerBits;
        public int streamID;
        /// <summary>
        /// StreamContainer marks a plot that holds raw stream data rather than a plotted value; the
        /// logging code leaves these plots out of its CSV lines.
        /// </summary>
        public bool StreamContainer, hasSignBit, cmdIntStreaming;
        public double lastValue;
        public int index;


        /// <summary>
        /// bytesUsed starts as a single 0 and streamID as -1. The colour comes from
        /// HelperMethods.makeRandomColor, so plots made this way usually differ in colour.
        /// </summary>
        public PlotContainer(string name) {
            this.name = name;
            this.just = BitJustification.LEFT;
            this.bytesUsed = new int[1];
            this.lineColor = HelperMethods.makeRandomColor();
            this.units = Units.COUNTS;
            this.bitsOfData = 32;
            this.integerBits = 0;
            this.hasSignBit = false;
            this.cmdIntStreaming = false;
            this.streamID = -1;
        }

        public PlotContainer(string name, int[] bytesUsed) {
            this.name = name;
            this.just = BitJustification.LEFT;
            this.bytesUsed = bytesUsed;
            this.lineColor = HelperMethods.makeRandomColor();
            this.units = Units.COUNTS;
            // Data bits follow the byte count at 8 per byte, e.g. bytesUsed {3, 4} gives 16.
            this.bitsOfData = bytesUsed.Count() * 8;
            this.integerBits = 0;
            this.hasSignBit = false;
            this.cmdIntStreaming = false;
            this.streamID = -1;
        }

        /// <summary>
        /// Sets every setting from its arguments; lastValue and index keep their default of 0.
        /// </summary>
        public PlotContainer(string name, bool StreamContainer, int[] bytesUsed, int bitsOfData, BitJustification just, Units units, int integerBits, bool hasSignBit,
                             bool cmdIntStreaming, int streamID, Color lineColor) {
            this.name = name;
            this.StreamContainer = StreamContainer;
            this.just = just;
            this.lineColor = lineColor;
            this.bytesUsed = bytesUsed;
            this.bitsOfData = bitsOfData;
            this.units = units;
            this.integerBits = integerBits;
            this.hasSignBit = hasSignBit;
            this.cmdIntStreaming = cmdIntStreaming;
            this.streamID = streamID;
        }

        /// <summary>
        /// Copies every setting except lastValue and index, which start at 0. bytesUsed is assigned
        /// by reference, so the copy and the original share one array, and a change to an element
        /// shows in both.
        /// </summary>
        public PlotContainer(PlotContainer original) {
            this.name = original.name;
            this.StreamContainer = original.StreamContainer;
            this.just = original.just;
            this.lineColor = original.lineColor;
            this.bytesUsed = original.bytesUsed;
            this.bitsOfData = original.bitsOfData;
            this.units = original.units;
            this.integerBits = original.integerBits;
            this.hasSignBit = original.hasSignBit;
            this.cmdIntStreaming = original.cmdIntStreaming;
            this.streamID = original.streamID;
        }
    }
}
