/*
 * Reads an intersection table, split on spaces, tabs or commas, into three parallel 1-based arrays
 * of link id and x, y coordinates, and returns the number of rows stored; an empty file name
 * yields zero, and any read or parse error is logged and rethrown.
 */
using System;
using System.IO;

namespace DSBuffTool
{
    class IntersectionData
    {
        public static void Read(string intersectionFileName, Logger processLogger, out long[] links_i, out double[] xcoord_i, out double[] ycoord_i, out int nintsecs)
        {
            // Index 0 is never filled, so at most 699,999 data rows fit.
            links_i = new long[700000];
            xcoord_i = new double[700000];
            ycoord_i = new double[700000];

            try
            {
                if (intersectionFileName != "")
                {
                    using (StreamReader readFile = new StreamReader(intersectionFileName))
                    {
                        string inputStr;
                        string[] inarray;
                        readFile.ReadLine();
                        int cnt = 0;
                        while ((inputStr = readFile.ReadLine()) != null)
                        {
                            cnt = cnt + 1;
                            if (cnt % 10000 == 0)
                                Console.WriteLine("Read {0} records", cnt);
                            inarray = inputStr.Split(" -\t-,".Split('-'), StringSplitOptions.RemoveEmptyEntries);

                            // Field 0 is skipped, and fields 1 to 3 hold the link id and the two
                            // coordinates.
                            links_i[cnt] = Convert.ToInt64(inarray[1]);
                            xcoord_i[cnt] = Convert.ToDouble(inarray[2]);
                            ycoord_i[cnt] = Convert.ToDouble(inarray[3]);

                        }
                        nintsecs = cnt;
                        Console.WriteLine("Read {0} records", cnt);
                    }
                }
                else
                {
                    nintsecs = 0;
                }


            }
            catch (Exception ex)
            {
                // Logs only the message at ERROR level before passing the exception on to the
                // caller.
                processLogger.log(ex.Message, "ERROR");
                throw ex;
            }
        }

    }
}
