/*
 * Reads the parcel text file, one header row and then one row per parcel, into parallel 1-based
 * arrays with room for 2000000 parcels, and returns the row count in nparcels. Each row needs at
 * least 24 fields separated by spaces, tabs or commas: id, x, y, area, the taz_p and type_p
 * values, 14 land-use values, two parking-space values and two parking-price values. Any read or
 * parse error is logged as ERROR and rethrown.
 */
using System;
using System.IO;

namespace DSBuffTool
{
    class ParcelData
    {
        // Read in land use, parcel, and pedshed data
        public static void Read(string parcelFileName, Logger processLogger, out long[] parcelid, out double[] xcoord_p, out double[] ycoord_p, out double[] sqft_p,
            out long[] taz_p, out long[] type_p, out double[,] luse_p, out double[,] parksp_p, out double[,] parkpr_p, out int nparcels)
        {
            parcelid = new long[2000001];
            xcoord_p = new double[2000001];
            ycoord_p = new double[2000001];
            sqft_p = new double[2000001];
            taz_p = new long[2000001];
            type_p = new long[2000001];
            luse_p = new double[15, 2000001];
            parksp_p = new double[3, 2000001];
            parkpr_p = new double[3, 2000001];

            try
            {
                using (StreamReader reader = new StreamReader(parcelFileName))
                {
                    // skip the header row in the text file
                    reader.ReadLine();
                    string line;
                    int c = 0;
                    while ((line = reader.ReadLine()) != null)
                    {
                        c += 1;
                        if (c % 10000 == 0) { Console.WriteLine("Read {0} records", c); }

                        string[] parameters = line.Split(" -\t-,".Split('-'), StringSplitOptions.RemoveEmptyEntries);
                        parcelid[c] = Convert.ToInt64(parameters[0]);
                        xcoord_p[c] = Convert.ToDouble(parameters[1]);
                        ycoord_p[c] = Convert.ToDouble(parameters[2]);
                        sqft_p[c] = Convert.ToDouble(parameters[3]);
                        taz_p[c] = Convert.ToInt64(parameters[4]);
                        // The type column may carry a decimal point, so it is parsed as a double
                        // first. Convert.ToInt64 then rounds to the nearest whole number, halves
                        // to even, so "2.0" becomes 2.
                        type_p[c] = Convert.ToInt64(Convert.ToDouble(parameters[5]));
                        int p = 6;
                        for (int i = 1; i <= 14; i++) { luse_p[i, c] = Convert.ToDouble(parameters[p]); p += 1; }
                        for (int i = 1; i <= 2; i++) { parksp_p[i, c] = Convert.ToDouble(parameters[p]); p += 1; }
                        for (int i = 1; i <= 2; i++) { parkpr_p[i, c] = Convert.ToDouble(parameters[p]); p += 1; }
                        // Areas below 1, zero and negative values included, are stored as 1, so
                        // every parcel carries an area of at least 1.
                        if (sqft_p[c] < 1) { sqft_p[c] = 1; }
                    }
                    nparcels = c;
                    Console.WriteLine("Read {0} records", c);
                }
            }
            catch (Exception e)
            {
                processLogger.log(e.Message, "ERROR");
                throw e;
            }
        }
    }
}
