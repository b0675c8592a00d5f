/*
 * Tests GraphController's packet decoding without the form. Each case puts plots in a named graph,
 * calls rebuildGraphs, then passes a packet and stream id 7 to getPlotValues, which returns a map
 * from "graph,plotIndex" to { y, x }. Byte positions in a plot count from 1 in the packet.
 */
using System.Collections.Generic;
using System.Drawing;
using Xunit;

namespace MeldaRio.Tests
{
    public class GraphControllerTests
    {
        /// <summary>
        /// Every plot made here is named "p", belongs to stream 7 and is red; container marks the
        /// stream container that supplies x.
        /// </summary>
        private static PlotContainer Plot(int[] bytes, int bits, Units units, BitJustification just = BitJustification.LEFT, int integerBits = 0, bool signed = false, bool container = false)
        {
            return new PlotContainer("p", container, bytes, bits, just, units, integerBits, signed, true, 7, Color.Red);
        }

        /// <summary>Decodes one packet of stream 7 through a graph holding the plot and returns its { y, x }.</summary>
        private static double[] Decode(PlotContainer plot, params byte[] data)
        {
            GraphController controller = new GraphController();
            controller.graphs.Add(new GraphContainer("g") { plots = new List<PlotContainer> { plot } });
            controller.rebuildGraphs();
            return controller.getPlotValues(new List<byte>(data), 7)["g," + plot.index];
        }

        [Fact]
        public void DecodesSignedCountsFromLeftJustifiedBytes()
        {
            // The bytes read as 0xFF38 = 65336, and 65336 − 65536 = −200; this is expected with
            // the sign flag left false.
            Assert.Equal(-200, Decode(Plot(new[] { 1, 2 }, 16, Units.COUNTS), 0xFF, 0x38)[0]);
        }

        [Fact]
        public void DecodesNarrowCountsFromEitherJustification()
        {
            // Right-justified, 0x05BC keeps its low 12 bits, 0x5BC; left-justified, 0x5BC0 shifted
            // right past its 4 unused bits gives the same value.
            Assert.Equal(0x5BC, Decode(Plot(new[] { 1, 2 }, 12, Units.COUNTS, BitJustification.RIGHT), 0x05, 0xBC)[0]);
            Assert.Equal(0x5BC, Decode(Plot(new[] { 1, 2 }, 12, Units.COUNTS), 0x5B, 0xC0)[0]);
        }

        [Fact]
        public void DecodesFloatsAndEngineeringFixedValuesWithAndWithoutSign()
        {
            Assert.Equal(1.5, Decode(Plot(new[] { 1, 2, 3, 4 }, 32, Units.FLOAT), 0x00, 0x00, 0xC0, 0x3F)[0]);
            // Read as 0x01800000, the 8 integer bits give 1 and the 24 fraction bits 0x800000 give
            // 0.5, so 1.5; the float above, 0x3FC00000, is also 1.5.
            Assert.Equal(1.5, Decode(Plot(new[] { 1, 2, 3, 4 }, 32, Units.ENGFIXED, integerBits: 8), 0x00, 0x00, 0x80, 0x01)[0]);
            Assert.Equal(-1.5, Decode(Plot(new[] { 1, 2, 3, 4 }, 32, Units.ENGFIXED, integerBits: 8, signed: true), 0x00, 0x00, 0x80, 0xFE)[0]);
            // Without the sign flag 0xFE is 254, so 254.5; with it, 0xFE800000 is the negative of
            // 0x01800000, hence the −1.5 above.
            Assert.Equal(254.5, Decode(Plot(new[] { 1, 2, 3, 4 }, 32, Units.ENGFIXED, integerBits: 8), 0x00, 0x00, 0x80, 0xFE)[0]);
        }

        [Fact]
        public void AStreamContainerSuppliesXAndOtherGraphsCountSamples()
        {
            GraphController controller = new GraphController();
            PlotContainer counter = Plot(new[] { 1, 2 }, 16, Units.COUNTS, container: true);
            PlotContainer y = Plot(new[] { 3, 4 }, 16, Units.COUNTS);
            PlotContainer alone = Plot(new[] { 3, 4 }, 16, Units.COUNTS);
            controller.graphs.Add(new GraphContainer("with") { plots = new List<PlotContainer> { counter, y } });
            controller.graphs.Add(new GraphContainer("without") { plots = new List<PlotContainer> { alone } });
            controller.rebuildGraphs();
            // The first packet, counter 300 and y 5, is decoded only to advance the sample count.
            controller.getPlotValues(new List<byte> { 0x01, 0x2C, 0x00, 0x05 }, 7);
            Dictionary<string, double[]> values = controller.getPlotValues(new List<byte> { 0x01, 0x2D, 0x00, 0x06 }, 7);
            // With the container, x is the counter 0x012D = 301; without one, x is the sample
            // count, 1 on the second packet, so counting starts at 0.
            Assert.Equal(new double[] { 6, 301 }, values["with," + y.index]);
            Assert.Equal(new double[] { 6, 1 }, values["without," + alone.index]);
            // No plot reads stream 8, so nothing is returned.
            Assert.Empty(controller.getPlotValues(new List<byte> { 0x01, 0x2D, 0x00, 0x06 }, 8));
        }

        [Fact]
        public void ASignedEngineeringFixedStreamContainerSuppliesTheSameValueAsAPlot()
        {
            GraphController controller = new GraphController();
            PlotContainer time = Plot(new[] { 1, 2, 3, 4 }, 32, Units.ENGFIXED, integerBits: 8, signed: true, container: true);
            PlotContainer y = Plot(new[] { 5 }, 8, Units.COUNTS);
            controller.graphs.Add(new GraphContainer("g") { plots = new List<PlotContainer> { time, y } });
            controller.rebuildGraphs();
            // The container bytes 00 00 80 FE give x = −1.5, the same as a signed plot would; y is
            // byte 5.
            Assert.Equal(-1.5, controller.getPlotValues(new List<byte> { 0x00, 0x00, 0x80, 0xFE, 0x01 }, 7)["g," + y.index][1]);
        }
    }
}
