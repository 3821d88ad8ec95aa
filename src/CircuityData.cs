/*
 * Loads a circuity table into a 1-based array indexed by parcel, measure and direction. Fields are
 * split on spaces, tabs or commas. Each row's id is checked against the parcel list in the same
 * order, and every value is capped at 5.0. The returned count tells callers how many rows are
 * filled, and any error is logged and rethrown.
 */
using System;
using System.IO;

namespace DSBuffTool
{
    class CircuityData
    {
        /// <summary>
        /// reads the circuity data file into circValue, a i,j,k-indexed array, for each parcelid i, circuity measure j (8), and direction k (3).  
        /// returns xcoord_c and ycoord_c to hold coordinate values for each entry in circValue.
        /// </summary>
        public static void Read(string circuityFileName, long[] parcelid, Logger processLogger, out double[,,] circValue, out double[] xcoord_c, out double[] ycoord_c, out int ncircp)
        {
            // Row 0 and index 0 of each measure and direction stay unused because counting starts
            // at 1, so up to 2,000,000 parcels with 8 measures and 3 directions fit.
            circValue = new double[2000001, 9, 4];
            xcoord_c = new double[2000001];
            ycoord_c = new double[2000001];
            try
            {
                if (circuityFileName != "")
                {

                    using (StreamReader readFile = new StreamReader(circuityFileName))
                    {
                        string inputStr;
                        string[] inarray;
                        long n;
                        int i, j, k;

                        // Discards the header line before the data rows.
                        readFile.ReadLine();
                        int cnt = 0;


                        while ((inputStr = readFile.ReadLine()) != null)
                        {
                            cnt = cnt + 1;
                            if (cnt % 10000 == 0)
                                Console.WriteLine("Read {0} records", cnt);
                            inarray = inputStr.Split(" -\t-,".Split('-'), StringSplitOptions.RemoveEmptyEntries);
                            j = 0;
                            n = Convert.ToInt64(inarray[j]);
                            // Row n of the file must carry parcelid[n], so parcelid is read
                            // 1-based in file order.
                            if (n != parcelid[cnt]) throw new InvalidOperationException("parcel " + cnt + " on circuity file has wrong id " + n + " should be " + parcelid[cnt]);

                            // After the id come 24 fields, measure by measure with three
                            // directions each, so the field is j = (i-1)*3 + k; measure 2,
                            // direction 1 is field 4.
                            for (i = 1; i <= 8; i++)
                            {
                                for (k = 1; k <= 3; k++)
                                {
                                    j = j + 1;
                                    circValue[cnt, i, k] = Convert.ToDouble(inarray[j]);
                                    if (circValue[cnt, i, k] > 5.0) circValue[cnt, i, k] = 5.0;
                                }
                            }
                        }
                        ncircp = cnt;
                        Console.WriteLine("Read {0} records", cnt);
                    }

                }
                else
                {
                    // With no file name nothing is read and the arrays stay all zero.
                    ncircp = 0;
                }

            }
            catch (Exception ex)
            {
                processLogger.log(ex.Message, "ERROR");
                throw ex;
            }
        }


        }
}
