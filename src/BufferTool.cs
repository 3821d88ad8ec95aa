/*
 * Reads parcels, intersections, transit stops and open spaces, and also circuity factors or node
 * data when the distance type asks for them. For each parcel it works out one distance to every
 * source point and keeps it in reusable arrays, using a lambda chosen by the distance type. Weight
 * turns each distance into a weight for buffer 1 and buffer 2, and the weighted sums are written
 * with the nearest-stop distances as one space-separated row per parcel. All arrays are 1-based
 * and slot 0 goes unused. The node files must be read before the lambda is built, because the
 * lambda captures the node indexes and the distance dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DSBuffTool
{
    /// <summary>
    /// Reads the inputs, sums for every parcel the distance-weighted land use, parking,
    /// intersections, stops and open spaces within two buffers, and writes the buffered parcel
    /// file.
    /// </summary>
    class BufferTool
    {
        /// <summary>
        /// Each output row holds the parcel's own fields, then for each buffer 14 land-use sums, 2
        /// parking-space sums, 2 space-weighted mean prices, the node counts, stops, open-space
        /// count and open-space area, and finally six nearest distances.
        /// </summary>
        public static void Run(string outputXMLFileName, string parcelFileName, string intersectionFileName, string transitStopsFileName, string openSpacesFileName, string circuityFileName, string nodeFileName, string nodeDistanceFileName, string parcelNodeFileName, string openNodeFileName, string distCalcType, string nodeDistType,
            string buffTyp, double buffDist1, double buffDecay1, double buffExp1, double buffOffset1, double buffDist2, double buffDecay2, double buffExp2, double buffOffset2, string parcelOutputFileName)
        {
            Logger processLogger = null;
            // Start receives processLogger by ref, and the log calls further down use the logger
            // it sets.
            ProcessLogger.Start(outputXMLFileName, ref processLogger);

            long[] parcelid, taz_p, type_p, links_i, mode_s, nodeid, nodeord;
            double[] xcoord_p, ycoord_p, sqft_p, xcoord_i, ycoord_i, xcoord_s, ycoord_s, sqft_o, xcoord_o, ycoord_o, xcoord_c, ycoord_c, sqft_n;
            double[,] luse_p, parksp_p, parkpr_p;
            // nnodes starts at 0 so it is definitely assigned when the node files are not read,
            // since nsrc still reads it.
            int nparcels, nintsecs, nstops, nparks, ncircp, nodeftype, nnodes = 0;
            ParcelData.Read(parcelFileName, processLogger, out parcelid, out xcoord_p, out ycoord_p, out sqft_p, out taz_p, out type_p, out luse_p, out parksp_p, out parkpr_p, out nparcels);
            IntersectionData.Read(intersectionFileName, processLogger, out links_i, out xcoord_i, out ycoord_i, out nintsecs);
            StopData.Read(transitStopsFileName, processLogger, out mode_s, out xcoord_s, out ycoord_s, out nstops);
            ParkData.Read(openSpacesFileName, processLogger, out sqft_o, out xcoord_o, out ycoord_o, out nparks);

            bool nodeToNode = distCalcType == "Node-to-Node";
            double[,,] circValue = null;
            // The stop and open-space node indexes are allocated as zeros, so the Euclidean and
            // Circuity modes can still pass nodeind_s[s] and nodeind_o[o] to a lambda that ignores
            // them.
            int[] nodeind_p = null, nodeind_i, nodeind_s = new int[nstops + 1], nodeind_o = new int[nparks + 1];
            double[] xcoord_n = null, ycoord_n = null, totallu_n = null, nodes1_n = null, nodes3_n = null, nodes4_n = null;
            double[,] luse_n = null, parksp_n = null, parkpr_n = null;
            Dictionary<long, double> nodeDist = null;
            if (distCalcType == "Circuity")
            {
                CircuityData.Read(circuityFileName, parcelid, processLogger, out circValue, out xcoord_c, out ycoord_c, out ncircp);
            }
            if (nodeToNode)
            {
                NodeData.Read(nodeFileName, processLogger, out nodeid, out xcoord_n, out ycoord_n, out nodeord, out nodeftype, out nnodes);
                NearestNodeCorrespondences.Create(parcelNodeFileName, processLogger, openSpacesFileName, nparcels, parcelid, xcoord_p, ycoord_p, xcoord_i, ycoord_i, xcoord_s, ycoord_s, xcoord_o, ycoord_o, xcoord_n, ycoord_n, nintsecs, nodeftype, sqft_p, luse_p, parksp_p, parkpr_p, links_i, nstops, nparks,
                    nnodes, out nodeind_p, out nodeind_i, out nodeind_s, out nodeind_o, out totallu_n, out sqft_n, out luse_n, out parksp_n, out parkpr_n, out nodes1_n, out nodes3_n, out nodes4_n);
                if (openNodeFileName != "")
                {
                    // Open spaces carry no id, so each row gives the open space's row number.
                    using (StreamWriter connstr = new StreamWriter(openNodeFileName))
                    {
                        connstr.WriteLine("id node_id");
                        // Each line pairs the open space's 1-based row number with the index of
                        // its nearest node.
                        for (int o = 1; o <= nparks; o++) { connstr.WriteLine(o + " " + nodeind_o[o]); }
                    }
                }
                // Needs nodeord from NodeData.Read, so it has to follow that call.
                NodeDistanceData.Read(nodeDistanceFileName, nodeDistType, nodeord, processLogger, out nodeDist);
            }

            // Distance from parcel p to a point at x, y whose nearest node is m; infinite when out
            // of reach.
            Func<int, double, double, int, double> distance;
            // Only the Node-to-Node lambda uses m; the other two measure from the parcel's
            // coordinates and ignore it.
            if (distCalcType == "Circuity") { distance = (p, x, y, m) => CircuityDistance(xcoord_p[p], ycoord_p[p], x, y, circValue, p); }
            else if (nodeToNode) { distance = (p, x, y, m) => NodeDistance(nodeind_p[p], m, nodeDist); }
            else { distance = (p, x, y, m) => Euclid(xcoord_p[p], ycoord_p[p], x, y); }

            // Land use and parking come from the parcels, or in Node-to-Node from the node totals.
            int nsrc = nodeToNode ? nnodes : nparcels;
            // In Node-to-Node the sources are nodes, so the source index q is also the node index
            // that the distance lambda receives as m.
            double[] xsrc = nodeToNode ? xcoord_n : xcoord_p, ysrc = nodeToNode ? ycoord_n : ycoord_p;
            double[,] lusrc = nodeToNode ? luse_n : luse_p, spsrc = nodeToNode ? parksp_n : parksp_p, prsrc = nodeToNode ? parkpr_n : parkpr_p;
            // These distances are computed once per parcel and shared by both buffers and by the
            // nearest-distance search.
            double[] dsrc = new double[nsrc + 1], dint = new double[nintsecs + 1], dstop = new double[nstops + 1], dpark = new double[nparks + 1];
            // Slot 0 is padding, so buffer numbers 1 and 2 index these arrays directly.
            double[] buffDist = { 0, buffDist1, buffDist2 }, buffDecay = { 0, buffDecay1, buffDecay2 }, buffExp = { 0, buffExp1, buffExp2 }, buffOffset = { 0, buffOffset1, buffOffset2 };

            processLogger.log("Started buffering parcels", "INFO");
            using (StreamWriter writer = new StreamWriter(parcelOutputFileName))
            {
                writer.WriteLine("parcelid xcoord_p ycoord_p sqft_p taz_p lutype_p hh_p stugrd_p stuhgh_p stuuni_p empedu_p empfoo_p empgov_p empind_p empmed_p empofc_p empret_p empsvc_p empoth_p emptot_p parkdy_p parkhr_p ppricdyp pprichrp hh_1 stugrd_1 stuhgh_1 stuuni_1 empedu_1 empfoo_1 empgov_1 empind_1 empmed_1 empofc_1 empret_1 empsvc_1 empoth_1 emptot_1 parkdy_1 parkhr_1 ppricdy1 pprichr1 nodes1_1 nodes3_1 nodes4_1 tstops_1 nparks_1 aparks_1 hh_2 stugrd_2 stuhgh_2 stuuni_2 empedu_2 empfoo_2 empgov_2 empind_2 empmed_2 empofc_2 empret_2 empsvc_2 empoth_2 emptot_2 parkdy_2 parkhr_2 ppricdy2 pprichr2 nodes1_2 nodes3_2 nodes4_2 tstops_2 nparks_2 aparks_2 dist_lbus dist_ebus dist_crt dist_fry dist_lrt dist_park");
                for (int p = 1; p <= nparcels; p++)
                {
                    if (p % 1000 == 0) { Console.WriteLine("Buffered {0} parcels", p); }
                    for (int q = 1; q <= nsrc; q++) { dsrc[q] = distance(p, xsrc[q], ysrc[q], q); }
                    // In Node-to-Node the intersection counts come from the per-node totals
                    // instead, so intersection distances are not computed.
                    if (!nodeToNode) { for (int i = 1; i <= nintsecs; i++) { dint[i] = distance(p, xcoord_i[i], ycoord_i[i], 0); } }
                    for (int s = 1; s <= nstops; s++) { dstop[s] = distance(p, xcoord_s[s], ycoord_s[s], nodeind_s[s]); }
                    for (int o = 1; o <= nparks; o++) { dpark[o] = distance(p, xcoord_o[o], ycoord_o[o], nodeind_o[o]); }

                    List<double> row = new List<double> { parcelid[p], xcoord_p[p], ycoord_p[p], sqft_p[p], taz_p[p], type_p[p] };
                    // luse_p is indexed [category, parcel], with categories 1 to 14.
                    for (int k = 1; k <= 14; k++) { row.Add(luse_p[k, p]); }
                    for (int k = 1; k <= 2; k++) { row.Add(parksp_p[k, p]); }
                    for (int k = 1; k <= 2; k++) { row.Add(parkpr_p[k, p]); }

                    for (int b = 1; b <= 2; b++)
                    {
                        // The arrays are sized one larger for 1-based use, and Skip(1) drops slot
                        // 0 when the row is built.
                        double[] luse = new double[15], parksp = new double[3], parkprsp = new double[3];
                        double nodes1 = 0, nodes3 = 0, nodes4 = 0, tstops = 0, parks = 0, parkArea = 0, w;
                        for (int q = 1; q <= nsrc; q++)
                        {
                            // A node whose land-use total is zero or less is skipped entirely, so
                            // its node counts are dropped as well.
                            if (nodeToNode && totallu_n[q] <= 0) { continue; }
                            w = Weight(dsrc[q], buffTyp, buffDist[b], buffDecay[b], buffExp[b], buffOffset[b]);
                            for (int k = 1; k <= 14; k++) { luse[k] += w * lusrc[k, q]; }
                            for (int k = 1; k <= 2; k++)
                            {
                                parksp[k] += w * spsrc[k, q];
                                // Price times spaces is summed here so that dividing by the space
                                // sum later gives a space-weighted mean price.
                                parkprsp[k] += w * prsrc[k, q] * spsrc[k, q];
                            }
                            if (nodeToNode)
                            {
                                nodes1 += w * nodes1_n[q];
                                nodes3 += w * nodes3_n[q];
                                nodes4 += w * nodes4_n[q];
                            }
                        }
                        if (!nodeToNode)
                        {
                            for (int i = 1; i <= nintsecs; i++)
                            {
                                w = Weight(dint[i], buffTyp, buffDist[b], buffDecay[b], buffExp[b], buffOffset[b]);
                                // Intersections are grouped by link count: 1, 3, and more than 3.
                                // A count of 2 or below 1 adds to none of the groups.
                                if (links_i[i] == 1) { nodes1 += w; }
                                else if (links_i[i] == 3) { nodes3 += w; }
                                else if (links_i[i] > 3) { nodes4 += w; }
                            }
                        }
                        for (int s = 1; s <= nstops; s++) { tstops += Weight(dstop[s], buffTyp, buffDist[b], buffDecay[b], buffExp[b], buffOffset[b]); }
                        for (int o = 1; o <= nparks; o++)
                        {
                            w = Weight(dpark[o], buffTyp, buffDist[b], buffDecay[b], buffExp[b], buffOffset[b]);
                            parks += w;
                            parkArea += w * sqft_o[o];
                        }

                        row.AddRange(luse.Skip(1));
                        row.AddRange(parksp.Skip(1));
                        // The tiny addend prevents division by zero, and with no spaces the
                        // numerator is 0 as well. For example, 10 spaces at 2 and 30 at 4, all
                        // with weight 1, give (20+120)/40 = 3.5.
                        for (int k = 1; k <= 2; k++) { row.Add(parkprsp[k] / (parksp[k] + .000000001)); }
                        row.AddRange(new[] { nodes1, nodes3, nodes4, tstops, parks, parkArea });
                    }

                    // Nearest stop of each mode 1 to 5, then the nearest open space, with no
                    // buffer cut-off.
                    double[] nearest = { 0, 999999999999, 999999999999, 999999999999, 999999999999, 999999999999, 999999999999 };
                    // A mode with no stop leaves the 999999999999 start value in the output. Stops
                    // with modes outside 1 to 5 are ignored, and infinite node distances never
                    // replace the start value.
                    for (int s = 1; s <= nstops; s++)
                    {
                        if (mode_s[s] >= 1 && mode_s[s] <= 5 && dstop[s] < nearest[mode_s[s]]) { nearest[mode_s[s]] = dstop[s]; }
                    }
                    // Slot 6 holds the nearest open space.
                    for (int o = 1; o <= nparks; o++) { if (dpark[o] < nearest[6]) { nearest[6] = dpark[o]; } }
                    row.AddRange(nearest.Skip(1));

                    writer.WriteLine(string.Join(" ", row));
                }
            }

            processLogger.log("Finished buffering process", "INFO");
        }

        /// <summary>
        /// Any distance above buffDist gets weight 0, including the infinite distances from
        /// NodeDistance, and a distance exactly equal to buffDist still counts. Logistic decay
        /// gives 0.5 at d = offset; with decay 0.01, offset 1000 and d 1200, the weight is
        /// 1/(1+e^2) ≈ 0.119. Exponential decay with parameter 0.001 at d 500 gives e^-0.5 ≈ 0.607.
        /// Any other type string gives a flat weight of 1.
        /// </summary>
        private static double Weight(double d, string buffTyp, double buffDist, double buffDecay, double buffExp, double buffOffset)
        {
            if (d > buffDist) { return 0; }
            if (buffTyp == "Logistic decay") { return 1 / (1 + Math.Exp(buffDecay * (d - buffOffset))); }
            if (buffTyp == "Exponential decay") { return Math.Exp(-buffExp * d); }
            return 1;
        }

        private static double Euclid(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
        }

        // Straight-line distance times the parcel's circuity for the 45-degree sector of the
        // bearing, clockwise from north, and the distance band
        private static double CircuityDistance(double xp, double yp, double x, double y, double[,,] circValue, int p)
        {
            double d = Euclid(xp, yp, x, y);
            // Returning early for coincident points means the bearing below is never taken from
            // Atan2(0, 0).
            if (d == 0) { return 0; }
            // Passing dx first and dy second to Atan2 measures the angle clockwise from north (+y)
            // instead of counterclockwise from east.
            double bearing = Math.Atan2(x - xp, y - yp) * 180 / Math.PI;
            if (bearing < 0) { bearing += 360; }
            // Sectors run from 1 to 8; a bearing of 100 degrees gives 100/45 = 2, which is sector
            // 3. Min keeps a bearing that rounds to 360 in sector 8.
            int i = Math.Min((int)(bearing / 45), 7) + 1;
            // Distance bands: up to 1320 is band 1, up to 2640 is band 2, and beyond that band 3,
            // so d = 2000 falls in band 2.
            int k = d <= 1320 ? 1 : (d <= 2640 ? 2 : 3);
            // circValue is indexed by the parcel's row number p, not by its id.
            return d * circValue[p, i, k];
        }

        private static double NodeDistance(int nodep, int m, Dictionary<long, double> nodeDist)
        {
            // A point whose nearest node is the parcel's own node is at distance 0 and needs no
            // lookup.
            if (m == nodep) { return 0; }
            double d;
            // A node pair missing from the dictionary counts as unreachable. Its infinite distance
            // gets weight 0 and never becomes a nearest distance.
            return nodeDist.TryGetValue(NodeDistanceData.Key(nodep, m), out d) ? d : double.PositiveInfinity;
        }
    }
}
