/*
 * Reads the node text file into 1-based id and coordinate arrays, then builds nodeord, a reverse
 * lookup from node id to array position. The file needs a header row, and each later row gives id,
 * x and y separated by spaces, tabs or commas. Read or parse failures are logged as ERROR and
 * rethrown.
 */
using System;
using System.IO;

namespace DSBuffTool
{
    class NodeData
    {
        public static void Read(string nodeFileName, Logger processLogger, out long[] nodeid, out double[] xcoord_n, out double[] ycoord_n, out long[] nodeord, out int nodeftype, out int nnodes)
        {
            // Initialize with the max length of nodeInput
            nodeid = new long[400001];
            xcoord_n = new double[400001];
            ycoord_n = new double[400001];
            nodeord = new long[10000000];
            // Default to Euclidean
            nodeftype = 1;

            try
            {
                using (StreamReader reader = new StreamReader(nodeFileName))
                {
                    // skip the header row in the text file
                    reader.ReadLine();
                    string line;
                    // Initialize node count variable
                    int nodeCount = 0;
                    while ((line = reader.ReadLine()) != null)
                    {
                        nodeCount += 1;
                        if (nodeCount % 10000 == 0) { Console.WriteLine("Read {0} records", nodeCount); }

                        // The separators are space, tab and comma, and RemoveEmptyEntries makes a
                        // run of them count as one. Columns after the third are ignored.
                        string[] parameters = line.Split(" -\t-,".Split('-'), StringSplitOptions.RemoveEmptyEntries);
                        nodeid[nodeCount] = Convert.ToInt64(parameters[0]);
                        xcoord_n[nodeCount] = Convert.ToDouble(parameters[1]);
                        ycoord_n[nodeCount] = Convert.ToDouble(parameters[2]);
                    }
                    nnodes = nodeCount;
                    Console.WriteLine("Read {0} records", nodeCount);
                }

                for (int n = 1; n <= 9999999; n++) { nodeord[n] = 0; }
                // Example: if the third row has id 5230, nodeord[5230] becomes 3. Ids must lie
                // from 0 to 9999999, and a repeated id keeps the later row's position.
                for (int n = 1; n <= nnodes; n++) { nodeord[nodeid[n]] = n; }
            }
            catch (Exception e)
            {
                processLogger.log(e.Message, "ERROR");
                throw e;
            }
        }
    }
}
