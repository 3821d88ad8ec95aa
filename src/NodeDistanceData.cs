using System;
using System.Collections.Generic;
using System.IO;

namespace DSBuffTool
{
    /// <summary>
    /// Loads node-to-node distances (ft), keyed by the origin and destination node positions in
    /// the node file.
    /// </summary>
    class NodeDistanceData
    {
        public static void Read(string nodeDistanceFileName, string nodeDistType, long[] nodeord, Logger processLogger, out Dictionary<long, double> nodeDist)
        {
            nodeDist = new Dictionary<long, double>();
            try
            {
                int c = 0;
                if (nodeDistType == "Binary")
                {
                    // No header: Int32 origin id, Int32 destination id, Double distance, to the end
                    using (BinaryReader reader = new BinaryReader(File.OpenRead(nodeDistanceFileName)))
                    {
                        while (reader.BaseStream.Position < reader.BaseStream.Length)
                        {
                            c += 1;
                            if (c % 10000 == 0) { Console.WriteLine("Read {0} records", c); }
                            long origin = nodeord[reader.ReadInt32()];
                            long destination = nodeord[reader.ReadInt32()];
                            nodeDist[Key(origin, destination)] = reader.ReadDouble();
                        }
                    }
                }
                else
                {
                    using (StreamReader reader = new StreamReader(nodeDistanceFileName))
                    {
                        // skip the header row in the text file
                        reader.ReadLine();
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            c += 1;
                            if (c % 10000 == 0) { Console.WriteLine("Read {0} records", c); }

                            string[] parameters = line.Split(" -\t-,".Split('-'), StringSplitOptions.RemoveEmptyEntries);
                            nodeDist[Key(nodeord[Convert.ToInt64(parameters[0])], nodeord[Convert.ToInt64(parameters[1])])] = Convert.ToDouble(parameters[2]);
                        }
                    }
                }
                Console.WriteLine("Read {0} records", c);
            }
            catch (Exception e)
            {
                processLogger.log(e.Message, "ERROR");
                throw e;
            }
        }

        // Node positions run up to 400000, as NodeData's arrays hold.
        public static long Key(long origin, long destination)
        {
            return origin * 400001 + destination;
        }
    }
}
