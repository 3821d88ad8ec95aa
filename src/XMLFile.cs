/*
 * Loads and saves the tool's settings as XML. Read walks every node of the document and fills an
 * out parameter whenever it meets an element with a known name, wherever that element sits. Save
 * writes the same names in a fixed nested layout, so a file from Save can be passed straight back
 * to Read. Settings with no element keep the defaults set at the top of Read: empty strings and 0.
 */
using System;
using System.Globalization;
using System.Xml;
using System.IO;

namespace DSBuffTool
{
    class XMLFile
    {
        public static void Read(string xmlInputFile, out string parcelFileName, out string intersectionFileName, out string transitStopsFileName, out string openSpacesFileName, out string circuityFileName, out string nodeFileName, out string nodeDistanceFileName, out string parcelNodeFileName, out string openNodeFileName, out string distCalcType, out string nodeDistType,
            out string buffTyp, out double buffDist1, out double buffDecay1, out double buffExp1, out double buffOffset1, out double buffDist2, out double buffDecay2, out double buffExp2, out double buffOffset2, out string parcelOutputFileName, out string outputXMLFileName)
        {
            // Every out value is set first because C# requires out parameters to be assigned on
            // every path. Empty names and zero buffer distances are what ValidInputs.Check reports
            // as missing.
            parcelFileName = "";
            intersectionFileName = "";
            transitStopsFileName = "";
            openSpacesFileName = "";
            circuityFileName = "";
            nodeDistType = "";
            nodeFileName = "";
            nodeDistanceFileName = "";
            parcelNodeFileName = "";
            openNodeFileName = "";
            distCalcType = "";
            buffTyp = "";
            buffDist1 = 0;
            buffDecay1 = 0;
            buffExp1 = 0;
            buffOffset1 = 0;
            buffDist2 = 0;
            buffDecay2 = 0;
            buffExp2 = 0;
            buffOffset2 = 0;
            parcelOutputFileName = "";
            outputXMLFileName = "";

            // XmlReader.Create opens the path itself. A missing file or malformed XML throws out
            // of Read, which, unlike the data readers, neither catches nor logs.
            using (XmlReader reader = XmlReader.Create(xmlInputFile))
            {
                // Before the first Read the reader sits on no node and Name is empty, so the first
                // pass takes the default branch, which advances it. Elements are matched by exact
                // name, prefix included, and a name that appears twice keeps its last value.
                while (!reader.EOF)
                {
                    switch (reader.Name)
                    {
                        case "DistCalcType":
                            // ReadElementContentAsString moves the reader past the element, onto
                            // the next node, so only the default case reads on.
                            distCalcType = reader.ReadElementContentAsString();
                            break;
                        case "ParcelFile":
                            // The element must hold only text. ReadElementContentAsString throws
                            // XmlException if it has child elements and returns an empty string
                            // for an empty element such as <ParcelFile/>.
                            parcelFileName = reader.ReadElementContentAsString();
                            break;
                        case "IntersectionFile":
                            intersectionFileName = reader.ReadElementContentAsString();
                            break;
                        case "TransitStopsFile":
                            transitStopsFileName = reader.ReadElementContentAsString();
                            break;
                        case "OpenSpacesFile":
                            openSpacesFileName = reader.ReadElementContentAsString();
                            break;
                        case "CircuityFile":
                            circuityFileName = reader.ReadElementContentAsString();
                            break;
                        case "NodeDistanceType":
                            nodeDistType = reader.ReadElementContentAsString();
                            break;
                        case "NodeFile":
                            nodeFileName = reader.ReadElementContentAsString();
                            break;
                        case "NodeDistanceFile":
                            nodeDistanceFileName = reader.ReadElementContentAsString();
                            break;
                        case "ParcelNodeFile":
                            parcelNodeFileName = reader.ReadElementContentAsString();
                            break;
                        case "OpenSpacesNodeFile":
                            openNodeFileName = reader.ReadElementContentAsString();
                            break;
                        case "BuffType":
                            buffTyp = reader.ReadElementContentAsString();
                            break;
                        case "BuffDist1":
                            // Numbers are read and written with a decimal point whatever the
                            // machine's culture; a decimal comma throws a FormatException.
                            buffDist1 = double.Parse(reader.ReadElementContentAsString(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            break;
                        case "BuffDecaySlope1":
                            // Zero is a usable slope, so an explicit 0 and a missing element end
                            // up with the same value.
                            buffDecay1 = double.Parse(reader.ReadElementContentAsString(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            break;
                        case "BuffExpParam1":
                            buffExp1 = double.Parse(reader.ReadElementContentAsString(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            break;
                        case "BuffOffset1":
                            buffOffset1 = double.Parse(reader.ReadElementContentAsString(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            break;
                        case "BuffDist2":
                            // NumberStyles.Float accepts surrounding white space, a leading sign
                            // and an exponent, so " 1.32e3 " reads as 1320. An empty element
                            // throws FormatException.
                            buffDist2 = double.Parse(reader.ReadElementContentAsString(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            break;
                        case "BuffDecaySlope2":
                            buffDecay2 = double.Parse(reader.ReadElementContentAsString(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            break;
                        case "BuffExpParam2":
                            buffExp2 = double.Parse(reader.ReadElementContentAsString(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            break;
                        case "BuffOffset2":
                            buffOffset2 = double.Parse(reader.ReadElementContentAsString(), NumberStyles.Float, CultureInfo.InvariantCulture);
                            break;
                        case "BufferedParcelFile":
                            parcelOutputFileName = reader.ReadElementContentAsString();
                            break;
                        case "SaveXMLFile":
                            outputXMLFileName = reader.ReadElementContentAsString();
                            break;
                        default:
                            // Any other node, including the root, the section elements and white
                            // space, is stepped over one at a time. Because the section elements
                            // are entered rather than skipped, the setting elements inside them
                            // are still reached.
                            reader.Read();
                            break;
                    }
                }
            }
        }

        // Write XML file
        public static void Save(string outputXMLFileName, string parcelFileName, string intersectionFileName, string transitStopsFileName, string openSpacesFileName, string circuityFileName, string nodeFileName, string nodeDistanceFileName, string parcelNodeFileName, string openNodeFileName, string distCalcType, string nodeDistType,
            string buffTyp, double buffDist1, double buffDecay1, double buffExp1, double buffOffset1, double buffDist2, double buffDecay2, double buffExp2, double buffOffset2, string parcelOutputFileName)
        {
            // Indenting puts each element on its own line. The writer creates or overwrites the
            // file at outputXMLFileName.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            using (XmlWriter writer = XmlWriter.Create(outputXMLFileName, settings))
            {
                writer.WriteStartDocument();
                // The layout is DaySimBufferingTool holding INPUTS, which holds FILEPATHS and then
                // PARAMETERS, followed by OUTPUTS. Read ignores this nesting, so only the element
                // names matter to it.
                writer.WriteStartElement("DaySimBufferingTool");
                writer.WriteStartElement("INPUTS");
                writer.WriteStartElement("FILEPATHS");
                // WriteElementString escapes characters such as & and < in paths, and
                // ReadElementContentAsString in Read turns them back.
                writer.WriteElementString("ParcelFile", parcelFileName);
                writer.WriteElementString("IntersectionFile", intersectionFileName);
                writer.WriteElementString("TransitStopsFile", transitStopsFileName);
                writer.WriteElementString("OpenSpacesFile", openSpacesFileName);
                writer.WriteElementString("CircuityFile", circuityFileName);
                writer.WriteElementString("NodeDistanceType", nodeDistType);
                writer.WriteElementString("NodeFile", nodeFileName);
                writer.WriteElementString("NodeDistanceFile", nodeDistanceFileName);
                writer.WriteElementString("ParcelNodeFile", parcelNodeFileName);
                writer.WriteElementString("OpenSpacesNodeFile", openNodeFileName);
                writer.WriteEndElement();
                writer.WriteStartElement("PARAMETERS");
                // The method and buffer type strings are written as given, and ValidInputs.Check
                // compares them against exact values such as "Node-to-Node" and "Logistic decay".
                writer.WriteElementString("DistCalcType", distCalcType);
                writer.WriteElementString("BuffType", buffTyp);
                // Written with a decimal point, as Read expects.
                writer.WriteElementString("BuffDist1", Convert.ToString(buffDist1, CultureInfo.InvariantCulture));
                writer.WriteElementString("BuffDecaySlope1", Convert.ToString(buffDecay1, CultureInfo.InvariantCulture));
                writer.WriteElementString("BuffExpParam1", Convert.ToString(buffExp1, CultureInfo.InvariantCulture));
                writer.WriteElementString("BuffOffset1", Convert.ToString(buffOffset1, CultureInfo.InvariantCulture));
                writer.WriteElementString("BuffDist2", Convert.ToString(buffDist2, CultureInfo.InvariantCulture));
                writer.WriteElementString("BuffDecaySlope2", Convert.ToString(buffDecay2, CultureInfo.InvariantCulture));
                writer.WriteElementString("BuffExpParam2", Convert.ToString(buffExp2, CultureInfo.InvariantCulture));
                writer.WriteElementString("BuffOffset2", Convert.ToString(buffOffset2, CultureInfo.InvariantCulture));
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteStartElement("OUTPUTS");
                writer.WriteElementString("BufferedParcelFile", parcelOutputFileName);
                // The save path itself is stored, so reading this file back sets outputXMLFileName
                // to the place it was saved.
                writer.WriteElementString("SaveXMLFile", outputXMLFileName);
                writer.WriteEndElement();
                writer.WriteEndElement();
                // WriteEndDocument closes any element still open, and leaving the using block
                // flushes and closes the file.
                writer.WriteEndDocument();
            }
        }
    }
}
