using System;
using System.IO;
using Xunit;

namespace DSBuffTool.Tests
{
    /// <summary>
    /// Each test writes its input files to a new folder and reads back the rows of the buffered
    /// parcel file.
    /// </summary>
    public class BufferToolTests
    {
        // Output columns: hh_1, parkdy_1, ppricdy1, nodes1_1 to aparks_1, then hh_2 ..., then
        // the nearest distances
        const int hh1 = 24, parkdy1 = 38, ppricdy1 = 40, nodes1_1 = 42, nodes3_1 = 43, tstops1 = 45, nparks1 = 46, aparks1 = 47;
        /// <summary>
        /// Each second-buffer column sits 24 after its first-buffer twin: hh 24 to 48, nodes3 43 to
        /// 67.
        /// </summary>
        const int hh2 = 48, nodes3_2 = 67, distLbus = 72, distPark = 77;

        [Fact]
        public void RunSumsEverythingInEachBufferAndFindsTheNearestStopsAndOpenSpace()
        {
            string dir = Inputs.NewFolder();
            Inputs.Write(dir, "parcels.txt", Inputs.Parcel(1, 0, 0, 10, 100, 2), Inputs.Parcel(2, 300, 0, 5, 300, 4), Inputs.Parcel(3, 5000, 0, 1000));
            Inputs.Write(dir, "intersections.txt", "1 1 100 0", "2 3 0 200", "3 4 0 -300", "4 2 200 200", "5 3 9000 0");
            Inputs.Write(dir, "stops.txt", "1 1 0 400", "2 1 0 600", "3 2 700 0");
            Inputs.Write(dir, "parks.txt", "1 0 500 2000");

            // With no buffer type every point in range counts fully. Buffer 1 is 1000 ft and
            // buffer 2 is 10000 ft.
            double[][] rows = Inputs.Run(dir, "Euclidean", "", 1000, 0, 0, 0, 10000, 0, 0, 0);

            Assert.Equal(3, rows.Length);
            double[] p = rows[0];
            Assert.Equal(78, p.Length);
            Assert.Equal(new double[] { 1, 0, 0, 1000, 1, 1, 10 }, p.Part(0, 7));
            // Parcels 1 and 2 lie within 1000 ft, giving 10 + 5 = 15. Parcel 3 at 5000 ft adds its
            // 1000 only to buffer 2, which gives 1015.
            Assert.Equal(15, p[hh1]);
            Assert.Equal(400, p[parkdy1]);
            // The price is averaged over the parking spaces: (2 * 100 + 4 * 300) / 400 = 3.5.
            Assert.Equal(3.5, p[ppricdy1], 6);
            // Intersections 1 to 4 are in range, one of each type. The three stops at 400, 600 and
            // 700 ft are in range, along with one open space of area 2000.
            Assert.Equal(new double[] { 1, 1, 1, 3, 1, 2000 }, p.Part(nodes1_1, 6));
            Assert.Equal(1015, p[hh2]);
            Assert.Equal(2, p[nodes3_2]);
            // The nearest stop of the first kind is at 400 ft and of the second kind at 700 ft. No
            // stop of the third kind exists, which yields 999999999999.
            Assert.Equal(new double[] { 400, 700, 999999999999 }, p.Part(distLbus, 3));
            Assert.Equal(500, p[distPark]);
        }

        [Fact]
        public void DecayWeighsEachPointByItsDistanceAndCutsOffBeyondTheBufferDistance()
        {
            string dir = Inputs.NewFolder();
            Inputs.Write(dir, "parcels.txt", Inputs.Parcel(1, 0, 0, 1), Inputs.Parcel(2, 100, 0, 2), Inputs.Parcel(3, 200, 0, 4));

            // Logistic weight is 1 / (1 + exp(0.01 * (d - 100))): d = 0 gives near, d = 100 gives
            // 0.5, and d = 200 gives far. At 200 ft the parcel falls outside the 150 ft buffer.
            double[] logistic = Inputs.Run(dir, "Euclidean", "Logistic decay", 150, 0.01, 0, 100, 250, 0.01, 0, 100)[0];
            double near = 1 / (1 + Math.Exp(-1)), far = 1 / (1 + Math.Exp(1));
            Assert.Equal(near + 0.5 * 2, logistic[hh1], 9);
            Assert.Equal(near + 0.5 * 2 + far * 4, logistic[hh2], 9);

            // Exponential weight is exp(-0.01 * d): d = 100 gives e^-1 and d = 200 gives e^-2.
            double[] exponential = Inputs.Run(dir, "Euclidean", "Exponential decay", 150, 0, 0.01, 0, 250, 0, 0.01, 0)[0];
            Assert.Equal(1 + Math.Exp(-1) * 2, exponential[hh1], 9);
            Assert.Equal(1 + Math.Exp(-1) * 2 + Math.Exp(-2) * 4, exponential[hh2], 9);
        }

        [Fact]
        public void CircuityStretchesTheDistanceBySectorAndBand()
        {
            string dir = Inputs.NewFolder();
            Inputs.Write(dir, "parcels.txt", Inputs.Parcel(1, 0, 0, 0), Inputs.Parcel(2, 1000, 0, 1));
            string ones = " 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1";
            Inputs.Write(dir, "circuity.txt", "1" + ones, "2" + ones);
            // A factor of 1 keeps parcel 2 at 1000 ft, inside 1500.
            Assert.Equal(1, Inputs.Run(dir, "Circuity", "", 1500, 0, 0, 0, 3000, 0, 0, 0)[0][hh1]);

            // Due east is sector 3 (90 to 135 degrees), and 1000 ft is band 1: field 7.
            Inputs.Write(dir, "circuity.txt", "1 1 1 1 1 1 1 2 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1", "2" + ones);
            double[] p = Inputs.Run(dir, "Circuity", "", 1500, 0, 0, 0, 3000, 0, 0, 0)[0];
            // A factor of 2 makes 2000 ft, which is outside 1500 but inside 3000.
            Assert.Equal(0, p[hh1]);
            Assert.Equal(1, p[hh2]);
        }

        [Fact]
        public void NodeToNodeGivesTheSameResultFromTextAndBinaryDistances()
        {
            string dir = Inputs.NewFolder();
            Inputs.Write(dir, "parcels.txt", Inputs.Parcel(101, 10, 0, 3), Inputs.Parcel(102, 990, 0, 5), Inputs.Parcel(103, 5000, 10, 7));
            Inputs.Write(dir, "intersections.txt", "1 3 1000 20");
            Inputs.Write(dir, "stops.txt", "1 1 1010 0", "2 2 5000 0");
            Inputs.Write(dir, "parks.txt", "1 0 30 800");
            Inputs.Write(dir, "nodes.txt", "11 0 0", "12 1000 0", "13 5000 0");
            // Node 13 is out of reach of node 11.
            int[,] pairs = { { 11, 12 }, { 12, 11 }, { 12, 13 } };
            double[] feet = { 1200, 1200, 3000 };
            Inputs.Write(dir, "nodedist.txt", "11 12 1200", "12 11 1200", "12 13 3000");
            using (BinaryWriter writer = new BinaryWriter(File.Create(Path.Combine(dir, "nodedist.bin"))))
            {
                // Each record is two 4-byte ints and an 8-byte double, the same triples as the
                // text file.
                for (int n = 0; n < 3; n++) { writer.Write(pairs[n, 0]); writer.Write(pairs[n, 1]); writer.Write(feet[n]); }
            }

            double[][] text = Inputs.Run(dir, "Node-to-Node", "", 1500, 0, 0, 0, 10000, 0, 0, 0);
            double[][] binary = Inputs.Run(dir, "Node-to-Node", "", 1500, 0, 0, 0, 10000, 0, 0, 0, "Binary", "nodedist.bin");

            Assert.Equal(text, binary);
            double[] p = text[0];
            // Parcels 101 and 102 give 3 + 5 = 8. Parcel 103 stays out of buffer 2 for parcel 101,
            // but parcel 102 reaches it through node 13: 3 + 5 + 7 = 15.
            Assert.Equal(8, p[hh1]);
            Assert.Equal(8, p[hh2]);
            Assert.Equal(new double[] { 1, 1, 1 }, new[] { p[nodes3_1], p[tstops1], p[nparks1] });
            Assert.Equal(800, p[aparks1]);
            Assert.Equal(new double[] { 1200, 999999999999, 999999999999 }, p.Part(distLbus, 3));
            Assert.Equal(0, p[distPark]);
            Assert.Equal(15, text[1][hh2]);
            // The run also writes parcelnode.txt and parknode.txt, each starting with a header
            // line.
            Assert.Equal(new[] { "id node_id", "101 1", "102 2", "103 3" }, File.ReadAllLines(Path.Combine(dir, "parcelnode.txt")));
            Assert.Equal(new[] { "id node_id", "1 1" }, File.ReadAllLines(Path.Combine(dir, "parknode.txt")));
        }
    }

    static class Rows
    {
        public static double[] Part(this double[] row, int start, int length)
        {
            double[] part = new double[length];
            Array.Copy(row, start, part, 0, length);
            return part;
        }
    }
}
