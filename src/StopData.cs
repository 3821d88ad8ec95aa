/*
 * Reads the transit stops file into 1-based mode and coordinate arrays with room for 39999 stops,
 * returning nstops of 0 when no file name is given. After the header row, field 2 is the mode and
 * fields 3 and 4 are x and y, split on spaces, tabs or commas. The first field is not read. Errors
 * are logged as ERROR and rethrown.
 */
using System;
using System.IO;

namespace DSBuffTool
{
    class StopData
    {
        public static void Read(string TransitStopsFileName, Logger processLogger, out long[] mode_s, out double[] xcoord_s, out double[] ycoord_s, out int nstops)
        {
            // Declare data arrays of appropriate length
            mode_s = new long[40000];
            xcoord_s = new double[40000];
            ycoord_s = new double[40000];
            try
            {
                if (TransitStopsFileName != "")
                {
                    int c = 0;
                    using (StreamReader stopstr = new StreamReader(TransitStopsFileName))
                    {
                        stopstr.ReadLine();

                        string line;
                        while ((line = stopstr.ReadLine()) != null)
                        {
                            c += 1;
                            if (c % 10000 == 0) { Console.WriteLine("Read {0} records", c); }

                            string[] parameters = line.Split(" -\t-,".Split('-'), StringSplitOptions.RemoveEmptyEntries);
                            // Mode is parsed directly as a whole number, so a value such as "1.0"
                            // throws FormatException, unlike the parcel type column.
                            mode_s[c] = Convert.ToInt64(parameters[1]);
                            xcoord_s[c] = Convert.ToDouble(parameters[2]);
                            ycoord_s[c] = Convert.ToDouble(parameters[3]);
                        }
                        nstops = c;
                        Console.WriteLine("Read {0} records", c);
                    }
                }
                else { nstops = 0; }
            }
            catch (Exception e)
            {
                processLogger.log(e.Message, "ERROR");
                throw e;
            }
        }
    }
}
