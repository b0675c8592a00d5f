/*
 * Keeps the list of graphs and plots the program draws, reads and writes that list as an XML spec,
 * and turns incoming byte packets into plot points. loadXMLSpec fills graphs from a file and then
 * calls rebuildGraphs. rebuildGraphs creates a fresh ScatterGraph, axes and ScatterPlot for each
 * entry, and it is the only place that sets each plot's index. getPlotValues uses that index, with
 * the graph name, as the key of every point it returns. buildGraphSpecXML writes the element names
 * the loader reads, and both file dialogs share specificationPath as their starting folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace MeldaRio
{
    class GraphController
    {
        /// <summary>
        /// Starting folder for the open and save dialogs. Each confirmed load or save moves it to
        /// that file's folder, and checkSpecPath sets it back to this startup folder if the
        /// remembered one no longer exists.
        /// </summary>
        public String specificationPath = Path.Combine(Application.StartupPath, @"SupportingFiles/GraphSpecXMLs");

        /// <summary>
        /// Graphs in spec order. Each load replaces the whole list, so references to an older list
        /// no longer follow the current spec.
        /// </summary>
        public List<GraphContainer> graphs;
        /// <summary>
        /// Both maps are keyed by upper-case spec text. The loader looks up the upper-cased element
        /// text, and buildGraphSpecXML reverses the lookup, so each enum value needs exactly one
        /// key.
        /// </summary>
        public Dictionary<string, BitJustification> justDict;
        public Dictionary<string, Units> unitsDict;
        /// <summary>
        /// Packet counter used as the x value for a graph when no x-axis plot of the packet's
        /// stream supplies one. getPlotValues adds one per call, and resetPlotIndex sets it back to
        /// zero.
        /// </summary>
        public int currentGraphX;

        public GraphController()
        {
            graphs = new List<GraphContainer>();
            unitsDict = new Dictionary<string, Units> { { "COUNTS", Units.COUNTS }, { "FLOAT", Units.FLOAT }, { "ENGINEERING FIXED", Units.ENGFIXED } };
            justDict = new Dictionary<string, BitJustification> { { "LEFT", BitJustification.LEFT }, { "RIGHT", BitJustification.RIGHT } };
        }

        /// <summary>
        /// When loadDefault is true, the default spec is read with no dialog; when false, the user
        /// picks a file. A missing default file or a cancelled dialog returns with graphs
        /// untouched.
        /// </summary>
        public void loadXMLSpec(bool loadDefault)
        {
            XmlDocument xmlD = new XmlDocument();
            if (loadDefault)
            {
                // The default file is found in the program's own folder, whatever the current
                // working directory is.
                string defaultSpec = Path.Combine(Program.Folder, @"SupportingFiles/GraphSpecXMLs/DefaultGraphSpec.xml");
                if (File.Exists(defaultSpec))
                {
                    xmlD.Load(defaultSpec);
                }
                else
                {
                    return;
                }
            }
            else
            {
                OpenFileDialog openFD = new OpenFileDialog();
                openFD.AddExtension = true;
                openFD.Filter = "xml files (*.xml)|*.xml";
                openFD.RestoreDirectory = true;
                openFD.CheckFileExists = true;
                openFD.CheckPathExists = true;
                openFD.Multiselect = false;

                // Keeps the dialog from opening in a folder that was removed since the last load
                // or save.
                checkSpecPath();
                openFD.InitialDirectory = specificationPath;


                DialogResult result = openFD.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // The dialog is released even when Load throws on a malformed file.
                    try
                    {
                        xmlD.Load(openFD.FileName);
                        // The file's folder becomes the starting point for the next dialog.
                        specificationPath = Path.GetDirectoryName(openFD.FileName);
                    }
                    finally
                    {
                        openFD.Dispose();
                    }
                }
                else 
                {
                    openFD.Dispose();
                    return;
                }
            }

            // The root "Graphs" element, whether or not the file starts with an XML declaration.
            XmlNode xmlGraphSpec = xmlD.DocumentElement;
            // graphs is replaced before parsing starts. A bad value (bool.Parse, int.Parse, or an
            // unknown Units or Justification key) therefore throws with graphs holding only the
            // graphs finished so far, and rebuildGraphs is never reached.
            graphs = new List<GraphContainer>();
            // Elements other than Graph under the root are ignored, as are unknown elements inside
            // Graph and Plot. Element order inside a Plot does not matter.
            foreach (XmlNode subNode in xmlGraphSpec)
            {
                switch (subNode.Name)
                {
                    case "Graph":
                        GraphContainer tempGraph = new GraphContainer();
                        tempGraph.plots = new List<PlotContainer>();
                        foreach (XmlNode subSubNode in subNode)
                        {
                            switch (subSubNode.Name)
                            {
                                case "Name":
                                    tempGraph.name = subSubNode.InnerText.Trim();
                                    break;
                                case "Plot":
                                    // Defaults for elements a Plot leaves out: an empty name, not
                                    // an x-axis plot, no bytes, COUNTS, left justification, the
                                    // default Color, and stream ID -1.
                                    string pName = "";
                                    bool pXAxis = false;
                                    int[] pBytesUsed = new int[] { };
                                    int pBitsOfData = 0;
                                    Units pUnits = Units.COUNTS;
                                    int pIntegerBits = 0;
                                    bool pHasSignBit = false;
                                    BitJustification pJust = BitJustification.LEFT;
                                    Color pLC = new Color();
                                    bool pCmdIntStreaming = false;
                                    int pStreamID = -1;
                                    foreach (XmlNode pNode in subSubNode)
                                    {
                                        switch (pNode.Name)
                                        {
                                            case "Name":
                                                pName = pNode.InnerText.Trim();
                                                break;
                                            case "XAxis":
                                                pXAxis = bool.Parse(pNode.InnerText.Trim());
                                                break;
                                            // Comma-separated 1-based positions into each packet,
                                            // such as "3, 4". int.Parse accepts the space after
                                            // each comma, which is the separator buildGraphSpecXML
                                            // writes.
                                            case "Bytes":
                                                String[] vals = pNode.InnerText.Trim().Split(',');
                                                pBytesUsed = new int[vals.Length];
                                                for (int i = 0; i < vals.Length; i++)
                                                {
                                                    pBytesUsed[i] = int.Parse(vals[i]);
                                                }
                                                break;
                                            case "Bits":
                                                pBitsOfData = int.Parse(pNode.InnerText.Trim());
                                                break;
                                            case "Units":
                                                // ToUpper makes the lookup case-blind. Text with no
                                                // key in unitsDict throws KeyNotFoundException; the
                                                // same holds for justDict below.
                                                pUnits = unitsDict[pNode.InnerText.Trim().ToUpper()];
                                                break;
                                            case "IntegerBits":
                                                pIntegerBits = int.Parse(pNode.InnerText.Trim());
                                                break;
                                            case "HasSignBit":
                                                pHasSignBit = bool.Parse(pNode.InnerText.Trim());
                                                break;
                                            case "Justification":
                                                pJust = justDict[pNode.InnerText.Trim().ToUpper()];
                                                break;
                                            case "Color":
                                                // Hex is tried first, so any text made only of hex
                                                // digits is read as hex, for example "ff0000ff", the
                                                // Name of a color built from an ARGB value. Signed
                                                // decimal text such as "-65536" fails the hex parse
                                                // and is read as decimal. Anything else is passed to
                                                // FromName as a color name.
                                                int c;
                                                if (int.TryParse(pNode.InnerText.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out c))
                                                {
                                                    pLC = Color.FromArgb(c);
                                                }
                                                else if (int.TryParse(pNode.InnerText.Trim(), out c))
                                                {
                                                    pLC = Color.FromArgb(c);
                                                }
                                                else
                                                {
                                                    pLC = Color.FromName(pNode.InnerText.Trim());
                                                }
                                                break;
                                            case "CmdIntStream":
                                                pCmdIntStreaming = bool.Parse(pNode.InnerText.Trim());
                                                break;
                                            case "StreamID":
                                                pStreamID = int.Parse(pNode.InnerText.Trim());
                                                break;
                                        }
                                    }
                                    // The XAxis value goes into the constructor here.
                                    // buildGraphSpecXML writes that element back from
                                    // StreamContainer, the flag getPlotValues uses to find x-axis
                                    // plots.
                                    tempGraph.plots.Add(new PlotContainer(pName, pXAxis, pBytesUsed, pBitsOfData, pJust, pUnits, pIntegerBits, pHasSignBit, pCmdIntStreaming, pStreamID, pLC));   
                                    break;
                            }
                        }
                        graphs.Add(tempGraph);
                        break;
                }
            }

            // Graph and plot objects are built only once every graph has parsed.
            rebuildGraphs();
        }

        public void checkSpecPath()
        {
            if (!Directory.Exists(specificationPath))
            {
                specificationPath = Path.Combine(Application.StartupPath, @"SupportingFiles/GraphSpecXMLs");
            }
        }

        /// <summary>
        /// The spec is built and written only after the user confirms a file name. A cancel leaves
        /// specificationPath as it was.
        /// </summary>
        public void saveCurrentXMLSpec()
        {
            SaveFileDialog saveFD = new SaveFileDialog();
            saveFD.AddExtension = true;
            saveFD.Filter = "xml files (*.xml)|*.xml";
            saveFD.RestoreDirectory = true;
            checkSpecPath();
            saveFD.InitialDirectory = specificationPath;

            DialogResult result = saveFD.ShowDialog();
            if (result == DialogResult.OK)
            {
                XmlDocument xmlD = buildGraphSpecXML();
                xmlD.Save(saveFD.FileName);
                // The file's folder is remembered, the same as the load path.
                specificationPath = Path.GetDirectoryName(saveFD.FileName);
            }

            saveFD.Dispose();
        }

        /// <summary>
        /// Produces the document loadXMLSpec reads: a UTF-8 declaration, then a Graphs root holding
        /// one Graph per entry. Each Graph holds its Name and one Plot per plot, and each Plot
        /// carries all eleven fields the loader knows.
        /// </summary>
        public XmlDocument buildGraphSpecXML()
        {
            XmlDocument oXmlDocument = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = oXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            // The document is still empty, so root is null. InsertBefore with a null reference
            // node adds the declaration at the end, which here makes it the first child; the
            // Graphs element appended later follows it.
            XmlElement root = oXmlDocument.DocumentElement;
            oXmlDocument.InsertBefore(xmldecl, root);

            XmlNode oXmlElement = oXmlDocument.CreateElement("Graphs"); 

            foreach (GraphContainer g in graphs)
            {
                XmlNode oGraphNode = oXmlDocument.CreateElement("Graph");

                XmlNode oNameNode = oXmlDocument.CreateElement("Name");
                oNameNode.InnerText = g.name;
                oGraphNode.AppendChild(oNameNode);

                foreach (PlotContainer pC in g.plots)
                {
                    XmlNode oPlotNode = oXmlDocument.CreateElement("Plot");

                    XmlNode oPlotNameNode = oXmlDocument.CreateElement("Name");
                    XmlNode oPlotXAxisNode = oXmlDocument.CreateElement("XAxis");
                    XmlNode oPlotBytesNode = oXmlDocument.CreateElement("Bytes");
                    XmlNode oPlotBitsNode = oXmlDocument.CreateElement("Bits");
                    XmlNode oPlotUnitsNode = oXmlDocument.CreateElement("Units");
                    XmlNode oPlotIntegerBitsNode = oXmlDocument.CreateElement("IntegerBits");
                    XmlNode oPlotHasSignBitNode = oXmlDocument.CreateElement("HasSignBit");
                    XmlNode oPlotCIS = oXmlDocument.CreateElement("CmdIntStream");
                    XmlNode oPlotStreamID = oXmlDocument.CreateElement("StreamID");
                    XmlNode oPlotJustificationNode = oXmlDocument.CreateElement("Justification");
                    XmlNode oPlotLCNode = oXmlDocument.CreateElement("Color");

                    oPlotNameNode.InnerText = pC.name;
                    // The bools are written by ToString as "True" or "False", which bool.Parse
                    // reads back.
                    oPlotXAxisNode.InnerText = pC.StreamContainer.ToString();
                    oPlotBitsNode.InnerText = pC.bitsOfData.ToString();
                    // Reverse lookup that takes the first key whose value equals the plot's units.
                    // ToArray()[0] throws if the value has no key; the same holds for justDict
                    // below.
                    oPlotUnitsNode.InnerText = unitsDict.Keys.Where(k => unitsDict[k] == pC.units).ToArray()[0];
                    oPlotIntegerBitsNode.InnerText = pC.integerBits.ToString();
                    oPlotHasSignBitNode.InnerText = pC.hasSignBit.ToString();
                    oPlotCIS.InnerText = pC.cmdIntStreaming.ToString();
                    oPlotStreamID.InnerText = pC.streamID.ToString();
                    oPlotJustificationNode.InnerText = justDict.Keys.Where(k => justDict[k] == pC.just).ToArray()[0];
                    // A known color saves its name. A color made from an ARGB value saves Name as
                    // hex digits, which the loader's hex parse reads back.
                    oPlotLCNode.InnerText = pC.lineColor.Name;
                    // Joins the positions as "3, 4, 5", with no separator before the first one.
                    String bUsed = "";
                    for (int i = 0; i < pC.bytesUsed.Length; i++)
			        {
                        if (i == 0)
                        {
                            bUsed += pC.bytesUsed[i].ToString();
                        }
			            else
                        {
                            bUsed += (", " + pC.bytesUsed[i].ToString());
                        }
			        }
                    oPlotBytesNode.InnerText = bUsed;
                    oPlotNode.AppendChild(oPlotNameNode);
                    oPlotNode.AppendChild(oPlotXAxisNode);
                    oPlotNode.AppendChild(oPlotBytesNode);
                    oPlotNode.AppendChild(oPlotBitsNode);
                    oPlotNode.AppendChild(oPlotUnitsNode);
                    oPlotNode.AppendChild(oPlotIntegerBitsNode);
                    oPlotNode.AppendChild(oPlotHasSignBitNode);
                    oPlotNode.AppendChild(oPlotCIS);
                    oPlotNode.AppendChild(oPlotStreamID);
                    oPlotNode.AppendChild(oPlotJustificationNode);
                    oPlotNode.AppendChild(oPlotLCNode);
                    oGraphNode.AppendChild(oPlotNode);
                }
                oXmlElement.AppendChild(oGraphNode);
            }
            oXmlDocument.AppendChild(oXmlElement);

            return oXmlDocument;
        }

        /// <summary>
        /// Replaces every graph's ScatterGraph, axes and plots with new objects, copying over each
        /// axis's mode and range so a graph keeps its scaling. After this, the containers no longer
        /// refer to the old ScatterGraph objects.
        /// </summary>
        public void rebuildGraphs()
        {     
            foreach (GraphContainer g in graphs)
            {
                // The old axis settings are read before the axes are replaced below.
                AxisMode xAxisMode = g.xAxis.Mode;
                AxisMode yAxisMode = g.yAxis.Mode;
                Range xAxisRange = g.xAxis.Range;
                Range yAxisRange = g.yAxis.Range;
                g.containedGraph = new ScatterGraph();
                g.containedGraph.Name = g.name;
                g.xAxis = new XAxis();
                g.yAxis = new YAxis();

                g.xAxis.Mode = xAxisMode;
                g.yAxis.Mode = yAxisMode;
                g.xAxis.Range = xAxisRange;
                g.yAxis.Range = yAxisRange;

                g.containedGraph.XAxes.Add(g.xAxis);
                g.containedGraph.YAxes.Add(g.yAxis);
                
                foreach (PlotContainer p in g.plots)
                {
                    ScatterPlot sP = new ScatterPlot();
                    sP.LineColor = p.lineColor;
                    // Each plot keeps at most 2000 points of history.
                    sP.HistoryCapacity = 2000;
                    sP.XAxis = g.xAxis;
                    sP.YAxis = g.yAxis;
                    // The position returned by Add becomes the plot's index, which getPlotValues
                    // puts into its result keys.
                    p.index = g.containedGraph.Plots.Add(sP);
                }
            }
        }

        /// <summary>
        /// After this, the next decoded packet uses x = 0 for graphs without a matching x-axis
        /// plot.
        /// </summary>
        public void resetPlotIndex()
        {
            currentGraphX = 0;
        }

        /// <summary>
        /// Decodes one packet from stream StreamID for every graph. Per graph, plots flagged
        /// StreamContainer with that stream ID are decoded first, and their value becomes the x
        /// value. Each other plot with that stream ID then adds an entry keyed "graphName,index"
        /// holding {value, x}. Plots of other streams add nothing, yet currentGraphX still goes up
        /// by one.
        /// </summary>
        public Dictionary<string, double[]> getPlotValues(List<byte> data, int StreamID)
        {
            Dictionary<string, double[]> dataDict = new Dictionary<string, double[]>();

            foreach (GraphContainer g in graphs)
            {
                // With no matching x-axis plot, the x value is the packet count: 0, 1, 2 and so on
                // across calls.
                double xData = currentGraphX;
                foreach (PlotContainer pC in g.plots.Where(p => p.StreamContainer).ToList())
                {
                    if (pC.streamID == StreamID)
                    {
                        List<byte> localUsedBytes = new List<byte>();
                        // Reading element [0] needs bytesUsed to hold at least one position. A
                        // plot skipped here leaves xData unchanged.
                        if (pC.bytesUsed[0] != 0)     //Don't want to do anything with a blank plot
                        {
                            foreach (int b in pC.bytesUsed)
                            {
                                // Positions are 1-based. A position past the end of data, or zero
                                // or negative, is dropped, so fewer bytes get packed.
                                if ((b <= data.Count) && (b > 0))
                                    localUsedBytes.Add(data[b - 1]);
                            }

                            double plotVal = 0;
                            UInt32 preWorkingValue = 0; //Start with 32-bit value, will discard later

                            //Make a large 32-bit unsigned number that will be broken into different fields depending on units and type...
                            for (int j = 0; j < localUsedBytes.Count; j++)
                            {
                                // The first selected byte fills bits 31-24, the next fills 23-16,
                                // and so on, so the value starts at the top of the word. Bytes
                                // 0x0A and 0xBC give 0x0ABC0000.
                                preWorkingValue |= (uint)localUsedBytes[j] << ((3 - j) * 8);       //Bit shift of as many bytes as needed, just in case some are unused
                            }

                            // Right-justified fields are shifted up so their top bit lands at bit
                            // 31; left-justified fields are assumed to start there already. With
                            // 12 bits, 0x0ABC0000 has bit 31 clear and is shifted by 12 % 8 = 4,
                            // giving 0xABC00000.
                            if ((pC.just == BitJustification.RIGHT) && (pC.just == BitJustification.RIGHT))     //Forcing right if or else garbage will occur...silly, I know.
                            {
                                // When bit 31 is already set on a plot that is not ENGFIXED, a
                                // shift happens only if bitsOfData is not a multiple of 8. With 16
                                // bits, 0xFFFE0000 stays as it is.
                                if ((preWorkingValue & 0x80000000) == 0x80000000 && (pC.units != Units.ENGFIXED))   //Got a negative in regular form, get rid of preceding stuff
                                {
                                    if (pC.bitsOfData % 8 > 0)
                                    {
                                        preWorkingValue <<= (pC.bitsOfData % 7);     //Need to do an extra for 2's complement
                                        preWorkingValue |= 0x80000000;      //Need to preserve the sign bit given 2's complement...
                                    }
                                }
                                else
                                {
                                    preWorkingValue <<= (pC.bitsOfData % 8);     //We have a nice right justified value, unneeded bits gone from the left
                                }
                            }

                            // On little-endian hosts GetBytes puts the least significant byte
                            // first.
                            byte[] dataBytes = BitConverter.GetBytes(preWorkingValue);

                            //Check for endian shenanigans
                            if (BitConverter.IsLittleEndian && pC.units != Units.COUNTS)
                            {
                                // As for ordinary plots below, counts are read as packed; the
                                // four bytes of the other units are reversed on little-endian
                                // hosts before being read back as a number.
                                dataBytes = dataBytes.Reverse().ToArray();
                            }                            
                            switch (pC.units)
		                    {
                                case Units.COUNTS:
                                    // Reading the unreversed bytes gives back the same bit pattern
                                    // as a signed number, so a set bit 31 yields a negative count.
                                    // 0xABC00000 with 12 bits becomes -1348 after the division
                                    // below, and 0xFFFE0000 with 16 bits becomes -2.
                                    plotVal = BitConverter.ToInt32(dataBytes, 0);
                                    // Dividing by 2^(32 - bitsOfData) brings the field at the top
                                    // of the word back to its count. With 16 bits, 0x12340000 /
                                    // 65536 gives 0x1234. With 32 bits the divisor is 1.
                                    plotVal /= Math.Pow(2, 32 - pC.bitsOfData);  //the field sits at the top of the word, so this leaves the exact value being shown
                                    break;
                                case Units.FLOAT:
                                    plotVal = BitConverter.ToSingle(dataBytes, 0);
                                    // The divisor is 2^(bitsOfData % 32): 1 for 32 bits, 65536 for
                                    // 16 bits.
                                    plotVal /= (int)Math.Pow(2, pC.bitsOfData % 32);    //Let plotVal reflect the bits being shown, not the total bits available
                                    break;
                                case Units.ENGFIXED:
                                    //Account for the sign bit that might be set
                                    if (pC.hasSignBit)
                                    {
                                        // The arithmetic right shift by 32 - bitsOfData brings the
                                        // field to the bottom and copies the sign into the freed
                                        // bits. Dividing by 2^(bitsOfData - integerBits) leaves
                                        // integerBits bits before the binary point. With 16 bits
                                        // and 8 integer bits, a field read as 0xFF80 gives -128 /
                                        // 256 = -0.5.
                                        int engValue = BitConverter.ToInt32(dataBytes, 0);
                                        engValue >>= (32 - pC.bitsOfData);   //We moved it left by the extra bits, and need to take that into account to make a sign aware value
                                        plotVal = engValue / Math.Pow(2, pC.bitsOfData - pC.integerBits);
                                    }
                                    else
                                    {
                                        // The unsigned shift fills the freed bits with zeros, so
                                        // the same field 0xFF80 gives 65408 / 256 = 255.5.
                                        UInt32 engValue = BitConverter.ToUInt32(dataBytes, 0);
                                        engValue >>= (32 - pC.bitsOfData);
                                        plotVal = engValue / Math.Pow(2, pC.bitsOfData - pC.integerBits);
                                    }

                                    break;
		                    }

                            // Each later matching x-axis plot overwrites xData, so the last one in
                            // the list sets the x value for this graph's other plots.
                            xData = plotVal;        //If an X-Axis value is present, store and repeat for each plot with this value
                            pC.lastValue = plotVal;
                        }
                    }
                }

                // Ordinary plots use the same decoding as the x-axis plots above and are paired
                // with this graph's xData.
                foreach (PlotContainer pC in g.plots.Where(p => !p.StreamContainer).ToList())
                {
                    if (pC.streamID == StreamID)
                    {
                        List<byte> localUsedBytes = new List<byte>();
                        // The entry is created with its x value first, and its y value is filled
                        // in at the end. Add throws ArgumentException on a duplicate key, for
                        // example when two graphs with the same name each have a plot at the same
                        // index for this stream. There is no blank-plot check here, so a plot
                        // whose positions are all dropped still gets an entry, with value 0.
                        dataDict.Add(g.name + "," + pC.index, new double[] { 0, xData });
                        foreach (int b in pC.bytesUsed)
                        {
                            if ((b <= data.Count) && (b > 0))
                                localUsedBytes.Add(data[b - 1]);
                        }

                        double plotVal = 0;
                        UInt32 preWorkingValue = 0; //Start with 32-bit value, will discard later

                        //Make a large 32-bit unsigned number that will be broken into different fields depending on units and type...
                        for (int j = 0; j < localUsedBytes.Count; j++)
                        {
                            preWorkingValue |= (uint)localUsedBytes[j] << ((3 - j) * 8);       //Bit shift of as many bytes as needed, just in case some are unused
                        }

                        // Same right-justification step as for the x-axis plots.
                        if (pC.just == BitJustification.RIGHT)
                        {
                            if ((preWorkingValue & 0x80000000) == 0x80000000 && (pC.units != Units.ENGFIXED))   //Got a negative in regular form, get rid of preceding stuff
                            {
                                if (pC.bitsOfData % 8 > 0)
                                {
                                    preWorkingValue <<= (pC.bitsOfData % 7);     //Need to do an extra for 2's complement
                                    preWorkingValue |= 0x80000000;      //Need to preserve the sign bit given 2's complement...
                                }
                            }
                            else
                            {
                                preWorkingValue <<= (pC.bitsOfData % 8);     //We have a nice right justified value, unneeded bits gone from the left
                            }
                        }

                        byte[] dataBytes = BitConverter.GetBytes(preWorkingValue);

                        //Check for endian shenanigans
                        if (BitConverter.IsLittleEndian && pC.units != Units.COUNTS)
                        {
                            dataBytes = dataBytes.Reverse().ToArray();
                        }

                        switch (pC.units)
                        {
                            case Units.COUNTS:
                                plotVal = BitConverter.ToInt32(dataBytes, 0);
                                plotVal /= Math.Pow(2, 32 - pC.bitsOfData);  //the field sits at the top of the word, so this leaves the exact value being shown
                                break;
                            case Units.FLOAT:
                                plotVal = BitConverter.ToSingle(dataBytes, 0);
                                plotVal /= (int)Math.Pow(2, pC.bitsOfData % 32);    //Let plotVal reflect the bits being shown, not the total bits available
                                break;
                            case Units.ENGFIXED:
                                //Account for the sign bit that might be set
                                if (pC.hasSignBit)
                                {
                                    int engValue = BitConverter.ToInt32(dataBytes, 0);
                                    engValue >>= (32 - pC.bitsOfData);   //We moved it left by the extra bits, and need to take that into account to make a sign aware value
                                    plotVal = engValue / Math.Pow(2, pC.bitsOfData - pC.integerBits);
                                }
                                else
                                {
                                    UInt32 engValue = BitConverter.ToUInt32(dataBytes, 0);
                                    engValue >>= (32 - pC.bitsOfData);
                                    plotVal = engValue / Math.Pow(2, pC.bitsOfData - pC.integerBits);
                                }

                                break;
                        }

                        // Fills the first slot of the pair added above, so each entry reads
                        // {value, x}.
                        dataDict[g.name + "," + pC.index][0] = plotVal;
                        pC.lastValue = plotVal;
                    }
                }
            }
            // Counted once per call, even when no plot matched StreamID.
            currentGraphX += 1;
            return dataDict;
        }
    }

    
}
