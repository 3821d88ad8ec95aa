using System;
using System.Windows.Forms;

namespace DSBuffTool
{
    /// <summary>
    /// Settings form: loads and saves the settings file, and runs the buffer tool on its values.
    /// </summary>
    partial class DSBuff : Form
    {
        public DSBuff()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancelling the dialog leaves every control as it was.
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Settings files (*.xml)|*.xml|All files (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK) { LoadSettings(dialog.FileName); }
            }
        }

        /// <summary>
        /// Cancelling the dialog writes nothing and leaves the save box unchanged.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Settings files (*.xml)|*.xml|All files (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK) { SaveSettings(dialog.FileName); }
            }
        }

        /// <summary>
        /// Every value is read from the controls at click time. A combo box with nothing selected
        /// passes "", because Convert.ToString of a null item gives an empty string. A non-numeric
        /// number box throws a FormatException before the check runs.
        /// </summary>
        private void buttonRun_Click(object sender, EventArgs e)
        {
            string outputXMLFileName = textBoxSaveXMLFile.Text, parcelFileName = textBoxParcelFile.Text, intersectionFileName = textBoxIntersectionFile.Text,
                transitStopsFileName = textBoxTransitStopsFile.Text, openSpacesFileName = textBoxOpenSpacesFile.Text, circuityFileName = textBoxCircuityFile.Text,
                nodeFileName = textBoxNodeFile.Text, nodeDistanceFileName = textBoxNodeDistanceFile.Text, parcelNodeFileName = textBoxParcelNodeFile.Text,
                openNodeFileName = textBoxOpenSpacesNodeFile.Text, distCalcType = Convert.ToString(comboBoxDistCalcType.SelectedItem),
                nodeDistType = Convert.ToString(comboBoxNodeDistanceType.SelectedItem), buffTyp = Convert.ToString(comboBoxBuffType.SelectedItem),
                parcelOutputFileName = textBoxBufferedParcelFile.Text;
            double buffDist1 = Number(textBoxBuffDist1), buffDecay1 = Number(textBoxBuffDecaySlope1), buffExp1 = Number(textBoxBuffExpParam1), buffOffset1 = Number(textBoxBuffOffset1),
                buffDist2 = Number(textBoxBuffDist2), buffDecay2 = Number(textBoxBuffDecaySlope2), buffExp2 = Number(textBoxBuffExpParam2), buffOffset2 = Number(textBoxBuffOffset2);

            // The buffer tool runs only when the check passes. Otherwise nothing is written.
            if (ValidInputs.Check(outputXMLFileName, parcelFileName, intersectionFileName, transitStopsFileName, openSpacesFileName, circuityFileName, nodeFileName, nodeDistanceFileName, parcelNodeFileName, openNodeFileName, distCalcType, nodeDistType,
                buffTyp, buffDist1, buffDecay1, buffExp1, buffOffset1, buffDist2, buffDecay2, buffExp2, buffOffset2, parcelOutputFileName))
            {
                BufferTool.Run(outputXMLFileName, parcelFileName, intersectionFileName, transitStopsFileName, openSpacesFileName, circuityFileName, nodeFileName, nodeDistanceFileName, parcelNodeFileName, openNodeFileName, distCalcType, nodeDistType,
                    buffTyp, buffDist1, buffDecay1, buffExp1, buffOffset1, buffDist2, buffDecay2, buffExp2, buffOffset2, parcelOutputFileName);
            }
        }

        /// <summary>
        /// Every control is overwritten from the file, and nothing is validated here. The numbers
        /// are shown in the current culture, which is the same culture Number parses with, so load
        /// and save agree on one machine.
        /// </summary>
        internal void LoadSettings(string xmlInputFile)
        {
            string parcelFileName, intersectionFileName, transitStopsFileName, openSpacesFileName, circuityFileName, nodeFileName, nodeDistanceFileName, parcelNodeFileName, openNodeFileName, distCalcType, nodeDistType, buffTyp, parcelOutputFileName, outputXMLFileName;
            double buffDist1, buffDecay1, buffExp1, buffOffset1, buffDist2, buffDecay2, buffExp2, buffOffset2;
            XMLFile.Read(xmlInputFile, out parcelFileName, out intersectionFileName, out transitStopsFileName, out openSpacesFileName, out circuityFileName, out nodeFileName, out nodeDistanceFileName, out parcelNodeFileName, out openNodeFileName, out distCalcType, out nodeDistType,
                out buffTyp, out buffDist1, out buffDecay1, out buffExp1, out buffOffset1, out buffDist2, out buffDecay2, out buffExp2, out buffOffset2, out parcelOutputFileName, out outputXMLFileName);

            textBoxParcelFile.Text = parcelFileName;
            textBoxIntersectionFile.Text = intersectionFileName;
            textBoxTransitStopsFile.Text = transitStopsFileName;
            textBoxOpenSpacesFile.Text = openSpacesFileName;
            textBoxCircuityFile.Text = circuityFileName;
            textBoxNodeFile.Text = nodeFileName;
            textBoxNodeDistanceFile.Text = nodeDistanceFileName;
            textBoxParcelNodeFile.Text = parcelNodeFileName;
            textBoxOpenSpacesNodeFile.Text = openNodeFileName;
            textBoxBufferedParcelFile.Text = parcelOutputFileName;
            textBoxSaveXMLFile.Text = outputXMLFileName;
            // A value that is not in the list leaves no item selected.
            comboBoxDistCalcType.SelectedIndex = comboBoxDistCalcType.Items.IndexOf(distCalcType);
            comboBoxNodeDistanceType.SelectedIndex = comboBoxNodeDistanceType.Items.IndexOf(nodeDistType);
            comboBoxBuffType.SelectedIndex = comboBoxBuffType.Items.IndexOf(buffTyp);
            textBoxBuffDist1.Text = Convert.ToString(buffDist1);
            textBoxBuffDecaySlope1.Text = Convert.ToString(buffDecay1);
            textBoxBuffExpParam1.Text = Convert.ToString(buffExp1);
            textBoxBuffOffset1.Text = Convert.ToString(buffOffset1);
            textBoxBuffDist2.Text = Convert.ToString(buffDist2);
            textBoxBuffDecaySlope2.Text = Convert.ToString(buffDecay2);
            textBoxBuffExpParam2.Text = Convert.ToString(buffExp2);
            textBoxBuffOffset2.Text = Convert.ToString(buffOffset2);
        }

        /// <summary>
        /// The save box is set first so the form shows the same name that is passed to
        /// XMLFile.Save.
        /// </summary>
        internal void SaveSettings(string outputXMLFileName)
        {
            textBoxSaveXMLFile.Text = outputXMLFileName;
            XMLFile.Save(outputXMLFileName, textBoxParcelFile.Text, textBoxIntersectionFile.Text, textBoxTransitStopsFile.Text, textBoxOpenSpacesFile.Text, textBoxCircuityFile.Text, textBoxNodeFile.Text, textBoxNodeDistanceFile.Text, textBoxParcelNodeFile.Text, textBoxOpenSpacesNodeFile.Text,
                Convert.ToString(comboBoxDistCalcType.SelectedItem), Convert.ToString(comboBoxNodeDistanceType.SelectedItem), Convert.ToString(comboBoxBuffType.SelectedItem),
                Number(textBoxBuffDist1), Number(textBoxBuffDecaySlope1), Number(textBoxBuffExpParam1), Number(textBoxBuffOffset1), Number(textBoxBuffDist2), Number(textBoxBuffDecaySlope2), Number(textBoxBuffExpParam2), Number(textBoxBuffOffset2),
                textBoxBufferedParcelFile.Text);
        }

        // An empty box counts as 0, as XMLFile.Read leaves a missing number.
        private static double Number(TextBox box)
        {
            // A box holding only white space also counts as 0. Other text is parsed in the current
            // culture, and text that is not a number throws a FormatException.
            return box.Text.Trim() == "" ? 0 : Convert.ToDouble(box.Text);
        }
    }
}
