/*
 * Lists the facade values in a window, one band per line, each rounded to one decimal.
 */
using System;
using System.Windows.Forms;

namespace Stairway
{
    /// <summary>
    /// Shows the facade insulation data it is given, one line per band from 50 to 5000 Hz.
    /// </summary>
    public class Wall : Form
    {
        private ListBox listBoxInsulation;

        public Wall(int dataExist, double[] trafficArr, double[] trafficStdDev, String trafficString,
            double[] facadeArr, double[] facadeStdDev)
        {
            InitializeComponent();
            string[] bandvalues = { "50", "63", "80", "100", "125", "160", "200", "250", "315", "400", "500", "630", "800", "1000", "1250", "1600", "2000", "2500", "3150", "4000", "5000" };
            for (int i = 0; facadeArr != null && i < facadeArr.Length; i++)
            {
                // facadeArr[i] is labelled with bandvalues[i], so only 21 values fit. For example,
                // 18.94 at index 0 shows as "50 Hz: 18.9 dB", with the number formatted by the
                // current culture.
                listBoxInsulation.Items.Add(bandvalues[i] + " Hz: " + Math.Round(facadeArr[i], 1) + " dB");
            }
        }

        private void InitializeComponent()
        {
            this.listBoxInsulation = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxInsulation
            // 
            this.listBoxInsulation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxInsulation.Name = "listBoxInsulation";
            // 
            // Wall
            // 
            this.ClientSize = new System.Drawing.Size(260, 330);
            this.Controls.Add(this.listBoxInsulation);
            this.Name = "Wall";
            this.Text = "Facade insulation";
            this.ResumeLayout(false);
        }
    }
}
