/*
 * Checks the run settings before buffering starts, collecting one message per missing item rather
 * than stopping at the first. The parcel, intersection, transit stops and buffered output files
 * are required in every case. The circuity file is required only when distCalcType is "Circuity",
 * and the node, node distance and parcel-node files only when it is "Node-to-Node". Check prints
 * the messages and returns false if there are any, otherwise true.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DSBuffTool
{
    // Check that user inputs are valid before proceeding with code
    
    class ValidInputs
    {
        public static bool Check(string outputXMLFileName, string parcelFileName, string intersectionFileName, string transitStopsFileName, string openSpacesFileName, string circuityFileName, string nodeFileName, string nodeDistanceFileName, string parcelNodeFileName, string openNodeFileName, string distCalcType, string nodeDistType,
            string buffTyp, double buffDist1, double buffDecay1, double buffExp1, double buffOffset1, double buffDist2, double buffDecay2, double buffExp2, double buffOffset2, string parcelOutputFileName)
        {
            List<string> MissingItems = new List<string>();

                    // File names are tested by Length, so each must be non-null. An empty string,
                    // which XMLFile.Read leaves for an absent element, counts as missing.
                    if (parcelFileName.Length == 0)
                        MissingItems.Add("Missing data: parcel file");
                    if (intersectionFileName.Length == 0)
                        MissingItems.Add("Missing data: intersection file");
                    if (transitStopsFileName.Length == 0)
                        MissingItems.Add("Missing datae: transit stops file");
                    // The single & evaluates both sides, and the method name must match exactly,
                    // case included. For example, "circuity" never makes the circuity file
                    // required.
                    if (circuityFileName.Length == 0 & distCalcType == "Circuity")
                        MissingItems.Add("Missing data: circuity data file");
                    if (nodeFileName.Length == 0 & distCalcType == "Node-to-Node")
                        MissingItems.Add("Missing data: node data file");
                    if (nodeDistanceFileName.Length == 0 & distCalcType == "Node-to-Node")
                        MissingItems.Add("Missing data: node to node distance file");
                    if (parcelNodeFileName.Length == 0 & distCalcType == "Node-to-Node")
                        MissingItems.Add("Missing data: parcel-node correspondence file");
                    if (parcelOutputFileName.Length == 0)
                        MissingItems.Add("Missing data: buffered output file");

                    double result;

                    // A missing number arrives as 0, as XMLFile.Read and the form leave it, so a
                    // buffer distance of 0 is missing. The decay values may rightly be 0; their
                    // round trip through a string almost always passes.
                    if (buffDist1 == 0)
                        MissingItems.Add("Missing data: buffer 1 distance (ft)");
                    // The decay checks apply only when buffTyp is exactly "Logistic decay" or
                    // "Exponential decay". For any other type, only the two distances are checked.
                    if (buffTyp == "Logistic decay" & !(Double.TryParse(Convert.ToString(buffDecay1), out result)))
                        MissingItems.Add("Missing data: buffer 1 decay slope");
                    if (buffTyp == "Logistic decay" & !(Double.TryParse(Convert.ToString(buffOffset1), out result)))
                        MissingItems.Add("Missing data: buffer 1 offset");
                    if (buffTyp == "Exponential decay" & !(Double.TryParse(Convert.ToString(buffExp1), out result)))
                        MissingItems.Add("Missing data: buffer 1 exponential decay parameter");
                    if (buffDist2 == 0)
                        MissingItems.Add("Missing data: buffer 2 distance (ft)");
                    if (buffTyp == "Logistic decay" & !(Double.TryParse(Convert.ToString(buffDecay2), out result)))
                        MissingItems.Add("Missing data: buffer 2 decay slope");
                    if (buffTyp == "Logistic decay" & !(Double.TryParse(Convert.ToString(buffOffset2), out result)))
                        MissingItems.Add("Missing data: buffer 2 offset");
                    if (buffTyp == "Exponential decay" & !(Double.TryParse(Convert.ToString(buffExp2), out result)))
                        MissingItems.Add("Missing data: buffer 2 exponential decay parameter");
            
            
            // Return the valid value depending on the items in the list

            if (MissingItems.Any())
            {
                // Messages are joined with line breaks. For example, distCalcType "Circuity" with
                // no circuity file and a buffDist2 of 0 prints two lines before false is returned.
                Console.WriteLine(string.Join("\n", MissingItems), "Missing Items");
                return false;
            }

            // No items are in the MissingItems list
            return true;
        }

    }
}
