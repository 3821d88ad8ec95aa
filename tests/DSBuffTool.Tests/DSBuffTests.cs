using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DSBuffTool.Tests
{
    public class DSBuffTests
    {
        [Fact]
        public void FormLoadsASettingsFileAndSavesItBackEqual()
        {
            string dir = Inputs.NewFolder();
            string loaded = Path.Combine(dir, "loaded.xml"), saved = Path.Combine(dir, "saved.xml"), written;
            // The thread culture is changed below, so it is restored in finally even when a step
            // throws.
            CultureInfo machine = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Saved where the decimal separator is a comma, loaded where a comma groups thousands
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                XMLFile.Save(loaded, "parcels.txt", "intersections.txt", "stops.txt", "parks.txt", "circuity.txt", "nodes.txt", "nodedist.bin", "parcelnode.txt", "parknode.txt",
                    "Node-to-Node", "Binary", "Exponential decay", 1320, 0.5, 0.002, 660, 2640, 0.25, 0.001, 1320, "buffered.txt");
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // and written on one line, with no white space between the elements
                written = File.ReadAllText(loaded);
                // The reader must not depend on line breaks or indentation.
                File.WriteAllText(loaded, Regex.Replace(written, ">\\s+<", "><"));

                using (DSBuff form = new DSBuff())
                {
                    form.LoadSettings(loaded);
                    form.SaveSettings(saved);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = machine;
            }

            // The saved file must match the original except for the file name recorded in it.
            Assert.Equal(written.Replace(loaded, saved), File.ReadAllText(saved));
        }

        [Fact]
        public void RunButtonBuffersOnlyWhenTheInputsPassTheCheck()
        {
            string dir = Inputs.NewFolder();
            string settings = Path.Combine(dir, "run.xml"), output = Path.Combine(dir, "buffered.txt");
            XMLFile.Save(settings, Inputs.Write(dir, "parcels.txt", Inputs.Parcel(1, 0, 0, 10)), Inputs.Write(dir, "intersections.txt"), Inputs.Write(dir, "stops.txt"), "", "", "", "", "", "",
                "Circuity", "", "Logistic decay", 1320, 0.01, 0, 660, 2640, 0.01, 0, 1320, output);

            using (DSBuff form = new DSBuff())
            {
                // PerformClick raises Click only for a control that can be selected, so the form
                // must be shown.
                form.Show();
                form.LoadSettings(settings);
                Button run = (Button)form.Controls["buttonRun"];
                run.PerformClick();
                // Circuity with no circuity file fails the check, so nothing is written.
                Assert.False(File.Exists(output));

                form.Controls["textBoxCircuityFile"].Text = Inputs.Write(dir, "circuity.txt", "1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1 1");
                run.PerformClick();
            }

            // The single parcel gives two lines.
            Assert.Equal(2, File.ReadAllLines(output).Length);
        }
    }
}
