using System;
using System.IO;
using Xunit;

namespace DSBuffTool.Tests
{
    public class ValidInputsTests
    {
        /// <summary>
        /// Only four inputs vary. The node file name also stands in for the node-distance and
        /// parcel-node files.
        /// </summary>
        private static bool Check(string parcelFileName, string circuityFileName, string nodeFileName, string distCalcType)
        {
            return ValidInputs.Check("run.xml", parcelFileName, "intersections.txt", "stops.txt", "", circuityFileName, nodeFileName, nodeFileName, nodeFileName, "", distCalcType, "Text",
                "Logistic decay", 1320, 0.01, 0, 660, 2640, 0.01, 0, 1320, "buffered.txt");
        }

        [Fact]
        public void CheckWantsTheParcelFileAlwaysAndTheOtherFilesOnlyForTheirDistanceType()
        {
            Assert.True(Check("parcels.txt", "", "", "Euclidean"));
            TextWriter standardOutput = Console.Out;
            StringWriter printed = new StringWriter();
            // Console output is captured to read the message and restored before any assert can
            // fail.
            Console.SetOut(printed);
            bool passed = Check("", "", "", "Euclidean");
            Console.SetOut(standardOutput);
            Assert.False(passed);
            Assert.Contains("Missing data: parcel file", printed.ToString());
            // Circuity also needs a circuity file, and Node-to-Node needs the node files, even
            // when the other type's file is given.
            Assert.False(Check("parcels.txt", "", "", "Circuity"));
            Assert.True(Check("parcels.txt", "circuity.txt", "", "Circuity"));
            Assert.False(Check("parcels.txt", "circuity.txt", "", "Node-to-Node"));
            Assert.True(Check("parcels.txt", "", "nodes.txt", "Node-to-Node"));
        }
    }
}
