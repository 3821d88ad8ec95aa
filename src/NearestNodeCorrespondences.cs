/*
 * Assigns each parcel, intersection and transit stop, plus each open space when an open-spaces
 * file is named, to its nearest network node by straight-line distance. It then writes the
 * parcel-to-node list to a file and, when nodeftype is 1, sums parcel land use, parking and
 * intersection counts onto those nodes. All arrays are 1-based with index 0 unused, and every node
 * index stored is a position in xcoord_n/ycoord_n. The aggregation step reads the parcel and
 * intersection assignments made earlier in the same call.
 */
using System;
using System.IO;

namespace DSBuffTool
{
    class NearestNodeCorrespondences
    {
        public static void Create(string ParcelNodeFileName, Logger processLogger, string OpenSpacesFileName, int nparcels, long[] parcelid, double[] xcoord_p, double[] ycoord_p, double[] xcoord_i, double[] ycoord_i,
            double[] xcoord_s, double[] ycoord_s, double[] xcoord_o, double[] ycoord_o, double[] xcoord_n, double[] ycoord_n, int nintsecs, int nodeftype, double[] sqft_p, double[,] luse_p, double[,] parksp_p, double[,] parkpr_p, long[] links_i, int nstops, int nparks,
            int nnodes, out int[] nodeind_p, out int[] nodeind_i, out int[] nodeind_s, out int[] nodeind_o, out double[] totallu_n, out double[] sqft_n, out double[,] luse_n, out double[,] parksp_n, out double[,] parkpr_n, out double[] nodes1_n, out double[] nodes3_n, out double[] nodes4_n)
        {
            // Fixed capacities: indexes 1 to 2000000 for parcels, 1 to 699999 for intersections, 1
            // to 39999 for stops, 1 to 1999999 for open spaces and 1 to 400000 for nodes. A larger
            // count throws IndexOutOfRangeException in the loops below.
            nodeind_p = new int[2000001];
            nodeind_i = new int[700000];
            nodeind_s = new int[40000];
            nodeind_o = new int[2000000];
            totallu_n = new double[400001];
            sqft_n = new double[400001];
            luse_n = new double[15, 400001];
            parksp_n = new double[3, 400001];
            parkpr_n = new double[3, 400001];
            nodes1_n = new double[400001];
            nodes3_n = new double[400001];
            nodes4_n = new double[400001];

            processLogger.log("Started creating parcel-node correspondence","INFO");

            for (int p = 1; p <= nparcels; p++)
            {
                if (p % 5000 == 0) { Console.WriteLine("{0}", p); }
                // Each lookup scans every node, so this loop costs nparcels times nnodes distance
                // computations. A result of 0 means no node was found, for example when nnodes is
                // 0.
                nodeind_p[p] = nearestNode(xcoord_p[p], ycoord_p[p], xcoord_n, ycoord_n, nnodes);
            }

            // The file is created or overwritten with one line per parcel in read order. Each line
            // holds the parcel id from the input and the matched node's array position, e.g. "1001
            // 57".
            using (StreamWriter connstr = new StreamWriter(ParcelNodeFileName))
            {
                connstr.WriteLine("id node_id");
                for (int p = 1; p <= nparcels; p++) { connstr.WriteLine(parcelid[p] + " " + nodeind_p[p]); }
            }

            processLogger.log("Finished creating parcel-node correspondence","INFO");

            processLogger.log("Started creating intersection-node correspondence","INFO");

            for (int i = 1; i <= nintsecs; i++)
            {
                if (i % 5000 == 0) { Console.WriteLine("{0}", i); }
                nodeind_i[i] = nearestNode(xcoord_i[i], ycoord_i[i], xcoord_n, ycoord_n, nnodes);
            }

            processLogger.log("Started creating stop-node correspondence","INFO");

            for (int s = 1; s <= nstops; s++)
            {
                if (s % 5000 == 0) { Console.WriteLine("{0}", s); }
                nodeind_s[s] = nearestNode(xcoord_s[s], ycoord_s[s], xcoord_n, ycoord_n, nnodes);
            }

            // Open spaces get node indexes only when a file name was given. Otherwise nodeind_o
            // stays all zeros, matching the nparks of 0 that ParkData.Read returns.
            if (OpenSpacesFileName != "")
            {
                processLogger.log("Started creating openspaces-node correspondence", "INFO");
                for (int o = 1; o <= nparks; o++)
                {
                    if (o % 5000 == 0) { Console.WriteLine("{0}", o); }
                    nodeind_o[o] = nearestNode(xcoord_o[o], ycoord_o[o], xcoord_n, ycoord_n, nnodes);
                }
            }

            // For any nodeftype other than 1, the node-level arrays are returned still zero from
            // their allocation.
            if (nodeftype == 1)
            {
                // append parcel and intersection land use variables to nodes
                Console.WriteLine("Appending parcel and intersection land use to nodes");

                for (int n = 1; n <= nnodes; n++)
                {
                    sqft_n[n] = 0;
                    totallu_n[n] = 0;
                    for (int k = 1; k <= 14; k++) { luse_n[k, n] = 0; }
                    for (int k = 1; k <= 2; k++){ parksp_n[k, n] = 0; }
                    for (int k = 1; k <= 2; k++) { parkpr_n[k, n] = 0; }
                    nodes1_n[n] = 0;
                    nodes3_n[n] = 0;
                    nodes4_n[n] = 0;
                }

                for (int p = 1; p <= nparcels; p++)
                {
                    if (p % 10000 == 0) { Console.WriteLine("Processed {0} parcel records", p); }
                    int n = nodeind_p[p];
                    // Index 0 means the item got no node, so it is left out of every node total.
                    if (n > 0)
                    {
                        sqft_n[n] = sqft_n[n] + sqft_p[p];
                        for (int k = 1; k <= 14; k++) 
                        {
                            luse_n[k, n] = luse_n[k, n] + luse_p[k, p];
                            // totallu_n is one combined total: the 14 land-use values, both
                            // parking-space values and, further down, one unit per intersection
                            // all go into it.
                            totallu_n[n] = totallu_n[n] + luse_p[k, p];
                        }
                        for (int k = 1; k <= 2; k++) 
                        {
                            parksp_n[k, n] = parksp_n[k, n] + parksp_p[k, p];
                            totallu_n[n] = totallu_n[n] + parksp_p[k, p];
                        }
                        // Price is multiplied by spaces here and divided by total spaces after all
                        // parcels are summed, giving a space-weighted average price per node.
                        for (int k = 1; k <= 2; k++) { parkpr_n[k, n] = parkpr_n[k, n] + parkpr_p[k, p] * parksp_p[k, p]; }
                    }
                }

                for (int n = 1; n <= nnodes; n++)
                {
                    // Example: 10 spaces at price 2 and 30 spaces at price 4 give (20 + 120) / 40,
                    // about 3.5. The 1e-9 term keeps a node with no spaces from dividing by zero,
                    // and its price stays 0.
                    for (int k = 1; k <= 2; k++) { parkpr_n[k, n] = parkpr_n[k, n] / (parksp_n[k, n] + .000000001); }
                }
                
                for (int i = 1; i <= nintsecs; i++)
                {
                    if (i % 10000 == 0) { Console.WriteLine("Processed {0} intersection records", i); }
                    int n=nodeind_i[i];
                    if (n > 0)
                    {
                        // Link value 1 counts into nodes1_n, exactly 3 into nodes3_n, and above 3
                        // into nodes4_n. A value of 2, or one below 1, adds to none of these but
                        // still adds 1 to totallu_n.
                        if (links_i[i] == 1) { nodes1_n[n] = nodes1_n[n] + 1; }
                        else if (links_i[i] == 3) { nodes3_n[n] = nodes3_n[n] + 1; }
                        else if (links_i[i] > 3) { nodes4_n[n] = nodes4_n[n] + 1; }
                        totallu_n[n] = totallu_n[n] + 1;
                    }
                }
            }
        }

        // function to calculate nearest euclidean node; no road distance calculations
        private static int nearestNode(double x, double y, double[] xcoord, double[] ycoord, int numnodes)
        {
            // Intialize a high-value number so that the first comparison isn't affected by the initialization
            double mindist = 999999999999;
            // Stays 0 and is returned as 0 when numnodes is below 1 or no distance falls under the
            // starting value.
            int nearestNode = 0;
            double dist;

            for (int n = 1; n <= numnodes; n++)
            {
                dist = Math.Sqrt((x - xcoord[n]) * (x - xcoord[n]) + (y - ycoord[n]) * (y - ycoord[n]));
                // Strict less-than keeps the lowest index on a tie. From (0,0), with node 1 at
                // (3,4) and node 2 at (-4,3), both are 5 away and node 1 is returned.
                if (dist < mindist) { mindist = dist; nearestNode = n; }
            }

            return nearestNode;
        }
    }
}
