/*
 * Starts the tool either in batch mode or as a desktop form. When a first command-line argument is
 * given, it is taken as a configuration XML path. XMLFile.Read fills the static fields from that
 * file, and they are passed in the same order to BufferTool.Run. Without an argument the DSBuff
 * window opens instead.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace DSBuffTool
{
    internal static class Program
    {
        // Command line arguments
        private static string _configFile;
        /// <summary>
        /// These fields are set only through the out parameters of XMLFile.Read. Any element
        /// missing from the configuration leaves an empty string or 0 here.
        /// </summary>
        private static string _parcelFileName;
        private static string _intersectionFileName;
        private static string _transitStopsFileName;
        private static string _openSpacesFileName;
        private static string _circuityFileName;
        private static string _nodeDistType;
        private static string _nodeFileName;
        private static string _nodeDistanceFileName;
        private static string _parcelNodeFileName;
        private static string _openNodeFileName;
        private static string _distCalcType;
        private static string _buffTyp;
        private static double _buffDist1;
        private static double _buffDecay1;
        private static double _buffExp1;
        private static double _buffOffset1;
        private static double _buffDist2;
        private static double _buffDecay2;
        private static double _buffExp2;
        private static double _buffOffset2;
        private static string _parcelOutputFileName;
        private static string _outputXMLFileName;


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]

        static void Main()
        {
            string[] arguments = Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the program path at index 0, so a length above 1 means at
            // least one user argument. Only the first one is used.
            if (arguments.Length > 1) 
            {
                _configFile = arguments[1];
                Console.WriteLine("Reading Configuration File: " + _configFile);

                XMLFile.Read(_configFile, out _parcelFileName, out _intersectionFileName, out _transitStopsFileName, out _openSpacesFileName, out _circuityFileName, out _nodeFileName, out _nodeDistanceFileName, out _parcelNodeFileName, out _openNodeFileName, out _distCalcType, out _nodeDistType, out _buffTyp, out _buffDist1, out _buffDecay1, out _buffExp1, out _buffOffset1, out _buffDist2, out _buffDecay2, out _buffExp2, out _buffOffset2, out _parcelOutputFileName, out _outputXMLFileName);
                Console.WriteLine();
                Console.WriteLine("Running Buffer Tool ... ");
                BufferTool.Run(_outputXMLFileName, _parcelFileName, _intersectionFileName, _transitStopsFileName, _openSpacesFileName, _circuityFileName, _nodeFileName, _nodeDistanceFileName, _parcelNodeFileName, _openNodeFileName, _distCalcType, _nodeDistType, _buffTyp, _buffDist1, _buffDecay1, _buffExp1, _buffOffset1, _buffDist2, _buffDecay2, _buffExp2, _buffOffset2, _parcelOutputFileName);
            }
            else 
            {
                // Windows Forms setup must run before the first window is created, and STAThread
                // on Main gives the form the single-threaded apartment it needs.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new DSBuff());
            }

            
        }

        
    }
}
