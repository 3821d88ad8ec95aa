/*
 * Reads the open-spaces file into 1-based coordinate and area arrays, or returns nparks of 0 when
 * the file name is empty. Rows after the header are split on spaces, tabs or commas. The first
 * field is not read, and x, y and area come from fields 2 to 4. Errors are logged as ERROR and
 * rethrown.
 */
using System;
using System.IO;

namespace DSBuffTool
{
    class ParkData
    {
        public static void Read(string openSpacesFileName, Logger processLogger, out double[] sqft_o, out double[] xcoord_o, out double[] ycoord_o, out int nparks)
        {
            try
            {
                // The arrays are allocated even when no file is given, so callers get non-null
                // arrays with room for parks at indexes 1 to 1999999.
                sqft_o = new double[2000000];
                xcoord_o = new double[2000000];
                ycoord_o = new double[2000000];
                if (openSpacesFileName != "")
                {
                    int c = 0;
                    using (StreamReader parkstr = new StreamReader(openSpacesFileName))
                    {
                        parkstr.ReadLine();

                        string line;
                        while ((line = parkstr.ReadLine()) != null)
                        {
                            c += 1;
                            if (c % 10000 == 0) { Console.WriteLine("Read {0} records", c); }

                            string[] parameters = line.Split(" -\t-,".Split('-'), StringSplitOptions.RemoveEmptyEntries);
                            xcoord_o[c] = Convert.ToDouble(parameters[1]);
                            ycoord_o[c] = Convert.ToDouble(parameters[2]);
                            sqft_o[c] = Convert.ToDouble(parameters[3]);
                        }
                        nparks = c;
                        Console.WriteLine("Read {0} records", c);
                    }
                }
                else { nparks = 0; }
            }
            catch (Exception e)
            {
                processLogger.log(e.Message, "ERROR");
                throw e;
            }
        }
    }
}
