/*
 * Charts a traffic spectrum and a facade spectrum over the 21 bands in freqband (50 to 5000 Hz)
 * with ZedGraph, and derives a single-number rating and an indoor level from them. The constructor
 * only stores inputs. Graphs_Load then runs CreateChart, which corrects trArr, converts faArr in
 * place by calcMethod and numFa, and sets the shared myPane and zgc. Checkbox handlers later add
 * or hide curves, error bars and markers on that pane, so they depend on CreateChart having run.
 * The reference-curve handlers call calcW, which leaves its results in refs and returns.
 */
namespace Stairway {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using ZedGraph;

    /// <summary>
    /// Form that holds the chart state the handlers share: the input arrays, the curve and marker
    /// handles they toggle, and the results of the last rating.
    /// </summary>
    public class Graphs : System.Windows.Forms.Form {
        /// <summary>
        /// Curve handles are kept so handlers can hide, clear or restyle them later; each stays
        /// null until CreateChart or the matching checkbox first adds it.
        /// </summary>
        private ZedGraph.LineItem myCurveFacade;
        private ZedGraph.LineItem myCurveTraffic;
        private ZedGraph.LineItem myRefCurve;
        /// <summary>
        /// White companion curve added together with myRefCurve; it is hidden and cleared together
        /// with it.
        /// </summary>
        private ZedGraph.LineItem myRefCurveMakeInvisibleLine;
        private ZedGraph.LineItem myCurveRefs;
        private ZedGraph.LineItem myShiftedRefCurveMakeInvisibleLine;
        private ZedGraph.LineItem myCurveIndoor;
        /// <summary>
        /// Pane of zgc, set by CreateChart; every drawing handler adds to it, so none of them may
        /// run before CreateChart.
        /// </summary>
        private ZedGraph.GraphPane myPane;
        private ZedGraph.ZedGraphControl zgc;
        /// <summary>
        /// Traffic level per band. CreateChart raises it in place by 6 − buildings, and the
        /// A-weight checkbox later replaces it with a weighted or unweighted copy.
        /// </summary>
        private double[] trArr;
        private String trString;
        /// <summary>
        /// Per-band standard deviations of the traffic data; the error bars built from them are
        /// indexed the same way as trArr.
        /// </summary>
        private double[] trStdDev;
        /// <summary>
        /// Facade spectrum. CreateChart converts it in place to the quantity chosen by calcMethod;
        /// the indoor handler works on a clone, so the converted values stay here.
        /// </summary>
        private double[] faArr;
        /// <summary>
        /// Subtracted from the fixed +6 dB traffic offset in CreateChart, so 2 gives +4 dB and 0
        /// gives the full +6 dB.
        /// </summary>
        private double buildings;
        private double[] faStdDev;
        /// <summary>
        /// Band centres in Hz. Index i is drawn at x = i + 1 on the text axis, and calcW's
        /// worst-deviation index is looked up here for the label.
        /// </summary>
        double[] freqband = new double[] { 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500, 630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000 };
        /// <summary>
        /// Reference curve in dB per band. calcW slides it in whole dB steps, and its value at 500
        /// Hz (index 10, 52 dB) minus the shift is the rating.
        /// </summary>
        double[] refcurve = new double[] { 22, 26, 29, 33, 36, 39, 42, 45, 48, 51, 52, 53, 54, 55, 56, 56, 56, 56, 56, 56, 56 };
        /// <summary>
        /// Shifted reference curve written by the last calcW call; it is null until calcW has run
        /// at least once.
        /// </summary>
        double[] refs;
        /// <summary>
        /// Energy sum of the corrected traffic spectrum, shown on labelTrafficLevel.
        /// </summary>
        double lekvTr;
        /// <summary>
        /// Nonzero selects CreateChart's measured branch and zero its calculated branch; zero also
        /// hides labelNumFa.
        /// </summary>
        private int numFa;
        /// <summary>
        /// Built when the indoor box is checked and set back to null when it is cleared; the
        /// A-weight handler redraws it only while it is non-null.
        /// </summary>
        private double[] indoor;
        /// <summary>
        /// Nine-slot result of the last calcW call, handed out by getStat.
        /// </summary>
        private double[] returns;
        /// <summary>
        /// Label prefix chosen by caMeth in the constructor; the facade legend is the part of it
        /// before the first comma.
        /// </summary>
        String levDiff;
        /// <summary>
        /// Error-bar items created each time a statistics box is checked and cleared when it is
        /// unchecked.
        /// </summary>
        private ZedGraph.ErrorBarItem myCurveFaStdDev;
        private ZedGraph.ErrorBarItem myCurveTrStdDev;
        private int numTr, trSpeedMin, trSpeedMax;
        /// <summary>
        /// Chooses how CreateChart converts faArr and how the indoor handler reverses that step;
        /// values 0 to 4 each have a branch, others skip the conversion.
        /// </summary>
        private int calcMethod;
        /// <summary>
        /// V and S in the absorption-area and indoor formulas; both feed logarithms, so they must
        /// be positive.
        /// </summary>
        private double roomVolume, partitionArea;
        /// <summary>
        /// mat.aSpeed is the divisor in the absorption-area formula aa, so it must be nonzero.
        /// </summary>
        private MaterialData mat;
        /// <summary>
        /// While isUsingRevData is set, revData.getRevData() replaces reverberationTime before each
        /// conversion.
        /// </summary>
        private RevData revData;
        /// <summary>
        /// Reverberation time per band, indexed like faArr; it needs at least faArr.Length entries
        /// and positive values for the logarithms.
        /// </summary>
        double[] reverberationTime;
        private bool isUsingRevData;
        /// <summary>
        /// Markers added by the critical-resonance and traffic-peak checkboxes; unchecking only
        /// hides the latest ones, and they stay in the pane's object list.
        /// </summary>
        private ZedGraph.ArrowObj arrow;
        private ZedGraph.ArrowObj arrow2;
        private ZedGraph.TextObj text;
        private ZedGraph.TextObj text2;
        private ZedGraph.TextObj text3;
        private ZedGraph.TextObj text4;
        private ZedGraph.BoxObj box;
        private ZedGraph.BoxObj box2;
        private double fc1 = 0;
        private double fc2 = 0;
        private double fd = 0;
        /// <summary>
        /// sylnr and opm give the traffic-peak frequency (opm·sylnr/2)/60 in integer arithmetic;
        /// either being 0 disables that marker.
        /// </summary>
        private int sylnr = 0;
        private int opm = 0;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.CheckBox checkBoxAverage;
        private System.Windows.Forms.CheckBox checkBoxShiftedRefCurve;
        private System.Windows.Forms.CheckBox checkBoxRefCurve;
        private System.Windows.Forms.Label labelImageData;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxIndoorLevel;
        private System.Windows.Forms.Label labelLevDiff;
        private System.Windows.Forms.Label labelIndoorLevel;
        private System.Windows.Forms.Label labelTrafficLevel;
        private System.Windows.Forms.CheckBox checkBoxFaStat;
        private System.Windows.Forms.Label labelFacadeDetails;
        private System.Windows.Forms.Label labelUnfavDev;
        private System.Windows.Forms.Label labelMaxUnfavDev;
        private System.Windows.Forms.CheckBox checkBoxSmooth;
        private System.Windows.Forms.CheckBox checkBoxLegend;
        private System.Windows.Forms.CheckBox checkBoxAweight;
        private System.Windows.Forms.CheckBox checkBoxTrStat;
        private System.Windows.Forms.Label labelNumTr;
        private System.Windows.Forms.Label labelNumFa;
        private System.Windows.Forms.CheckBox checkBoxCritRes;
        private System.Windows.Forms.CheckBox checkBoxInsulDef;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox checkBoxCritTopsTr;

        /// <summary>
        /// Arrays are kept by reference, so the in-place conversions in CreateChart also change the
        /// arrays the caller passed. The chart itself is built later, when the form loads.
        /// </summary>
        public Graphs(
            double[] trafficArr, double[] trafficStdDev, String trafficString, double[] facadeArr, double[] facadeStdDev,
            double buildingsCorr, int numberOfFacades, int numberOfTraffics,
            int trSpeed, int trSpeed2, int caMeth, double rVolume, double pArea,
            MaterialData matData, double[] revTime, RevData rData, Boolean isUsingRevDef,
            double crit1, double crit2, double mamf, int sylnr, int opm
            ) {
            fc1 = crit1;
            fc2 = crit2;
            fd = mamf;
            this.opm = opm;
            this.sylnr = sylnr;
            trArr = trafficArr;
            trString = "Traffic";
            trStdDev = trafficStdDev;

            faArr = facadeArr;
            buildings = buildingsCorr;
            faStdDev = facadeStdDev;
            numFa = numberOfFacades;
            numTr = numberOfTraffics;
            trSpeedMin = trSpeed;
            trSpeedMax = trSpeed2;
            calcMethod = caMeth;
            roomVolume = rVolume;
            partitionArea = pArea;
            mat = matData;
            reverberationTime = revTime;
            revData = rData;
            isUsingRevData = isUsingRevDef;
            text = null;
            // Must come before the label assignment below, because labelLevDiff is created here.
            InitializeComponent();
            Console.WriteLine("Graphs1 initialised");
            indoor = null;
            if (faArr != null) {
                // caMeth picks the result prefix shown before the rating; a value other than 0 to
                // 4 or 9 leaves levDiff null.
                if (caMeth == 0)
                    levDiff = "Appartent sound reduction, R'w(C;Ctr;C_(50-5000);Ctr_(50-5000)) = ";
                else if (caMeth == 1)
                    levDiff = "Level difference, Dw(C;Ctr;C_(50-5000);Ctr_(50-5000)) = ";
                else if (caMeth == 2)
                    levDiff = "Normalised level difference, Dn,2m,w(C;Ctr;C_(50-5000);Ctr_(50-5000)) = ";
                else if (caMeth == 3)
                    levDiff = "Standardised level difference, DnT,w(C;Ctr;C_(50-5000);Ctr_(50-5000)) = ";
                else if (caMeth == 4)
                    levDiff = "Standardised level difference, DnT,2m,w(C;Ctr;C_(50-5000);Ctr_(50-5000)) = ";
                else if (caMeth == 9)
                    levDiff = "";
                // Without facade data the label keeps its designer text "Results:".
                labelLevDiff.Text = (levDiff);
            }
        }

        /// <summary>
        /// Energy sum in dB, 10·log10(Σ10^(L/10)). Two bands at 60 dB give 63.0 dB; 60 and 50 dB
        /// give 60.4 dB. An empty array gives log10(0), negative infinity.
        /// </summary>
        public double sumLevel(Double[] arr) {//for weighting traffic levels
            double containerSum = 0;
            for (int i = 0; i < arr.Length; i++) {
                containerSum = containerSum + (Math.Pow(10, arr[i] / 10));
            }
            containerSum = 10 * Math.Log10(containerSum);
            return containerSum;
        }

        /// <summary>
        /// Builds the chart on zgc: corrects trArr, converts faArr, adds both curves, two dashed
        /// guide lines and the band labels, then rescales and redraws. The arrays are changed in
        /// place, so a second call would apply the corrections a second time.
        /// </summary>
        public void CreateChart(ZedGraphControl zgc, String titletext, string xaxis, string yaxis) {
            // Kept for the handlers, which call AxisChange on it after adding curves.
            this.zgc = zgc;
            myPane = zgc.GraphPane;

            // Set the title and axis labels
            if (trArr != null && faArr != null)
                myPane.Title.Text = titletext;
            else if (trArr != null && faArr == null)
                myPane.Title.Text = "Traffic";
            else if (trArr == null && faArr != null)
                myPane.Title.Text = "Facade";
            else
                myPane.Title.Text = "Empty";
            myPane.XAxis.Title.Text = xaxis;
            myPane.YAxis.Title.Text = yaxis;

            //bands containing x-Axis descriptions
            string[] bandvalues = { "50", "63", "80", "100", "125", "160", "200", "250", "315", "400", "500", "630", "800", "1000", "1250", "1600", "2000", "2500", "3150", "4000", "5000" };

            // Adds 6 − buildings dB to each band; the dB(A) in the label matches the A-weight box,
            // which starts checked.
            if (trArr != null) {
                for (int i = 0; i < trArr.Length; i++)
                    trArr[i] = trArr[i] + (6 - buildings);

                // x values are null, so ZedGraph places point i at i + 1, the same positions the
                // text-axis labels and the error bars use.
                myCurveTraffic = myPane.AddCurve(trString, null, trArr, Color.Blue, SymbolType.Default);
                // Sum over all bands, e.g. 21 bands all at 50 dB give 50 + 10·log10(21) = 63.2 dB.
                lekvTr = sumLevel(trArr);
                labelTrafficLevel.Text = "Traffic level at facade (+6 dB): " + Math.Round(lekvTr, 1).ToString() + " dB(A)";
            }
            // numTr is only shown in this label.
            if (numTr != 0) {
                labelNumTr.Visible = true;
                labelNumTr.Text = "Number of Traffic measurments: " + numTr;
            }
            else {
                labelNumTr.Visible = false;
            }
            // With measurements (numFa nonzero), faArr is converted from the measured values:
            // method 1 leaves it as it is, and the other methods add the corrections below.
            if (faArr != null && numFa != 0) {
                Console.WriteLine("Correcting data from StairWay");
                // Reverberation times come from revData when chosen; otherwise the array given to
                // the constructor is used.
                if (isUsingRevData) {
                    reverberationTime = revData.getRevData(); 
                }
                // Method 0 adds 10·log10(S/A) − 3, with A the absorption area aa.
                if (calcMethod == 0) {
                    Console.WriteLine("Calculating R according to method, faArr[j]" + faArr[2] + " mat.aSpeed"  + mat.aSpeed + "roomvolume" + roomVolume + " rev time: " + reverberationTime + " PartitionArea:" + partitionArea);
                    for (int j = 0; j < faArr.Length; j++) {
                        // aa = 24·ln10·V/(aSpeed·T), the Sabine form. With aSpeed 343, V 30 and T
                        // 0.5, aa ≈ 9.67, so with S 10 each band changes by 10·log10(10/9.67) − 3
                        // ≈ −2.85 dB.
                        double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                        faArr[j] = faArr[j] + 10 * Math.Log10(partitionArea / aa) - 3;
                    }
                }
                else if (calcMethod == 1) {
                    Console.WriteLine("Calculating D");
                }
                else if (calcMethod == 2) {
                    Console.WriteLine("Calculating DnT");
                    // Each band changes by −3 − 10·log10(A/10); with aa 9.67 that is also about
                    // −2.85 dB.
                    for (int j = 0; j < faArr.Length; j++) {
                        double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                        double bb = 10;
                        faArr[j] = faArr[j] - 3 - 10 * Math.Log10(aa / bb);
                    }
                }
                else if (calcMethod == 3) {
                    Console.WriteLine("Calculating Dls2m");
                    // Adds 10·log10(T/0.5): T 1.0 adds 3.01 dB, and T 0.5 adds nothing.
                    for (int j = 0; j < faArr.Length; j++) {
                        double aa = 0.5;
                        faArr[j] = faArr[j] + 10 * Math.Log10(reverberationTime[j] / aa);
                    }
                }
                else if (calcMethod == 4) {
                    // Same as method 3 but 3 dB lower.
                    for (int j = 0; j < faArr.Length; j++) {
                        double aa = 0.5;
                        faArr[j] = faArr[j] + 10 * Math.Log10(reverberationTime[j] / aa) - 3;
                    }
                }
                // The legend text is the part of levDiff before the first comma, and empty for
                // caMeth 9.
                myCurveFacade = myPane.AddCurve(levDiff.Split(',')[0].Trim(), null, faArr, Color.Red, SymbolType.Default);
            }
            else if (faArr != null && numFa == 0) {
                // Without measurements faArr holds calculated values that method 0 charts as they
                // are. Methods 1 to 4 first apply −10·log10(S/A) + 3, the inverse of measured
                // method 0, and then their own step.
                Console.WriteLine("Correcting data from calculations");
                if (isUsingRevData) {
                    reverberationTime = revData.getRevData();
                }
                if (calcMethod == 0) {
                    Console.WriteLine("Calculating ");
                    // Calculated spectra are R already, which methods 1 to 4 convert from, so they
                    // are charted unchanged.
                }
                else if (calcMethod == 1) {
                    Console.WriteLine("Calculating D");
                    for (int j = 0; j < faArr.Length; j++) {
                        double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                        faArr[j] = faArr[j] - 10 * Math.Log10(partitionArea / aa) + 3;
                    }
                }
                else if (calcMethod == 2) {
                    Console.WriteLine("Calculating DnT");
                    // First the same step as method 1, then the measured branch's method 2 step −3
                    // − 10·log10(A/10).
                    for (int j = 0; j < faArr.Length; j++) {
                        double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                        double bb = 10;
                        faArr[j] = faArr[j] - 10 * Math.Log10(partitionArea / aa) + 3;
                        faArr[j] = faArr[j] - 3 - 10 * Math.Log10(aa / bb);
                    }
                }
                else if (calcMethod == 3) {
                    Console.WriteLine("Calculating Dls2m");
                    // First the step to D, then + 10·log10(T/0.5) as in measured method 3.
                    for (int j = 0; j < faArr.Length; j++) {
                        double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                        double bb = 0.5;
                        faArr[j] = faArr[j] - 10 * Math.Log10(partitionArea / aa) + 3;
                        faArr[j] = faArr[j] + 10 * Math.Log10(reverberationTime[j] / bb);
                    }
                }
                else if (calcMethod == 4) {
                    // First the step to D, then method 4's + 10·log10(T/0.5) − 3.
                    for (int j = 0; j < faArr.Length; j++) {
                        double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                        double bb = 0.5;
                        faArr[j] = faArr[j] - 10 * Math.Log10(partitionArea / aa) + 3;
                        faArr[j] = faArr[j] + 10 * Math.Log10(reverberationTime[j] / bb) - 3;
                    }
                }
                myCurveFacade = myPane.AddCurve(levDiff.Split(',')[0].Trim(), null, faArr, Color.Red, SymbolType.Default);
            }
            // Visibility follows numFa alone, so calculated data hides this label.
            if (numFa != 0) {
                labelNumFa.Visible = true;
                labelNumFa.Text = "Number of Facade measurments: " + numFa;
            }
            else {
                labelNumFa.Visible = false;
            }

            //Helplines
            Console.WriteLine("Writing the helplines!!");
            // Dashed vertical lines at x = 4 and 19, the 100 Hz and 3150 Hz bands, which bound the
            // range calcW sums over. The ±10000 ends are clipped to the chart rectangle, so the
            // lines span the plot at any zoom.
            LineObj helpline1 = new LineObj(Color.Black, 4,-10000, 4, 10000);
            helpline1.Line.Style = DashStyle.Dash;
            myPane.GraphObjList.Add(helpline1);
            helpline1.IsVisible = true;
            helpline1.IsClippedToChartRect = true;
            LineObj helpline2 = new LineObj(Color.Black, 19,-10000, 19, 10000);
            helpline2.Line.Style = DashStyle.Dash;
            myPane.GraphObjList.Add(helpline2);
            helpline2.IsVisible = true;
            helpline2.IsClippedToChartRect = true;

            // On a text axis the points sit at 1, 2, 3 … and take their labels from bandvalues, so
            // every charted array must keep freqband's order.
            myPane.XAxis.Type = AxisType.Text;
            myPane.XAxis.MinorGrid.IsVisible = true;
            // Use our custom positions, labels, and ticmarks
            myPane.XAxis.Scale.TextLabels = bandvalues;
            myPane.XAxis.MajorGrid.Color = Color.LightGray;

            myPane.Legend.Position = LegendPos.Top;
            // Rescales the axes to the curves just added; each handler repeats this after adding
            // data so new points fall inside the range.
            zgc.AxisChange();
            Show();
            Refresh();

        }

        /// <summary>
        /// Runs after the constructor, when the form first loads. The drawing handlers need the
        /// pane and curve handles this call sets.
        /// </summary>
        private void Graphs_Load(object sender, System.EventArgs e) {
            CreateChart(zedGraphControl1, "Traffic vs Facade spectrum " + "", "Frequency [Hz]", "Magnitude [dB]");
        }

        /// <summary>
        /// Gates the two reference-curve boxes. Unchecking sets them false, which fires their
        /// handlers and removes their curves, then resets the result labels; a box that is already
        /// clear raises no event.
        /// </summary>
        private void checkBoxAverage_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxAverage.Checked) {
                checkBoxRefCurve.Enabled = true;
                checkBoxShiftedRefCurve.Enabled = true;
            }
            else {
                checkBoxRefCurve.Enabled = false;
                checkBoxRefCurve.Checked = false;
                checkBoxShiftedRefCurve.Enabled = false;
                checkBoxShiftedRefCurve.Checked = false;
                labelLevDiff.Text = "Results:";
                labelMaxUnfavDev.Text = "";
                labelUnfavDev.Text = "";
            }
        }

        /// <summary>
        /// Fits refcurve to p over bands 100 to 3150 Hz (indices 3 to 18). It moves the curve in
        /// whole dB to the highest position where the rounded sum of shortfalls, bands where p lies
        /// below the curve, stays at or below 32. It also builds sums from the c and ctr tables and
        /// writes refs and returns.
        /// </summary>
        private double[] calcW(double[] p) {
            // New arrays on each call; getStat and the shifted-curve handler read them afterwards.
            returns = new double[9];
            refs = new double[refcurve.Length];
            // c and ctr hold one value per band, indexed like freqband.
            double[] c = new double[] { -40, -36, -33, -29, -26, -23, -21, -19, -17, -15, -13, -12, -11, -10, -9, -9, -9, -9, -9, -9, -9 };
            double[] ctr = new double[] { -25, -23, -21, -20, -20, -18, -16, -15, -14, -13, -12, -11, -9, -8, -9, -10, -11, -13, -15, -16, -18 };
            double unfavDev = 0;
            double maxDev = 0;
            double rating = 0;
            int shift = 0, wIndex = 0;
            double cSum = 0, ctrSum = 0, ctrExtSum = 0, cExtSum = 0;
            // Sum for the unshifted curve; only bands below it count, e.g. p 30 dB where refcurve
            // is 33 adds 3.
            for (int i = 3; i < 19; i++) {
                if (p[i] < refcurve[i]) {
                    unfavDev += (refcurve[i] - p[i]);
                }
            }
            // Math.Round rounds halves to even, so 32.5 counts as 32 and 33.5 counts as 34.
            if (Math.Round(unfavDev) > 32) {
                shift = 0;
                // Each pass lowers the curve one dB and recomputes everything from zero. Eight
                // bands each 5 dB short give 40; after one pass each is 4 short, the sum is 32,
                // the loop stops, and the rating is 52 − 1 = 51.
                while (Math.Round(unfavDev) > 32) {
                    cSum = 0;
                    ctrSum = 0;
                    ctrExtSum = 0;
                    cExtSum = 0;
                    unfavDev = 0;
                    shift++;
                    maxDev = 0;
                    wIndex = 0;
                    for (int j = 3; j < 19; j++) {
                        // A band counts only where p lies below the shifted curve.
                        if (p[j] < refcurve[j] - shift) {
                            unfavDev = unfavDev + refcurve[j] - shift - p[j];
                        }
                        // maxDev is the largest shortfall and wIndex its band index; with no band
                        // below the curve both stay 0.
                        if (maxDev < refcurve[j] - shift - p[j]) {
                            maxDev = refcurve[j] - shift - p[j];
                            wIndex = j;
                        }
                        // Energy sums of table value minus level over indices 3 to 18; they don't
                        // depend on shift.
                        cSum = cSum + Math.Pow(10, (c[j] - p[j]) / 10);
                        ctrSum = ctrSum + Math.Pow(10, (ctr[j] - p[j]) / 10);
                        // At j 3 the Ext sums also take bands 0 to 2 (50 to 80 Hz), and at j 18
                        // bands 19 and 20 (4000 and 5000 Hz). They cover all 21 bands, while the
                        // plain sums cover 16.
                        if (j == 3) {
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j - 3] - p[j - 3]) / 10);
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j - 2] - p[j - 2]) / 10);
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j - 1] - p[j - 1]) / 10);
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j] - p[j]) / 10);
                        }
                        else if (j == 18) {
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j + 2] - p[j + 2]) / 10);
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j + 1] - p[j + 1]) / 10);
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j] - p[j]) / 10);
                        }
                        else {
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j] - p[j]) / 10);
                        }
                        // cExtSum takes each c value less 1 dB.
                        if (j == 3) {
                            cExtSum = cExtSum + Math.Pow(10, (c[j - 3] - 1 - p[j - 3]) / 10);
                            cExtSum = cExtSum + Math.Pow(10, (c[j - 2] - 1 - p[j - 2]) / 10);
                            cExtSum = cExtSum + Math.Pow(10, (c[j - 1] - 1 - p[j - 1]) / 10);
                            cExtSum = cExtSum + Math.Pow(10, (c[j] - 1 - p[j]) / 10);
                        }
                        else if (j == 18) {
                            cExtSum = cExtSum + Math.Pow(10, (c[j + 2] - 1 - p[j + 2]) / 10);
                            cExtSum = cExtSum + Math.Pow(10, (c[j + 1] - 1 - p[j + 1]) / 10);
                            cExtSum = cExtSum + Math.Pow(10, (c[j] - 1 - p[j]) / 10);
                        }
                        else {
                            cExtSum = cExtSum + Math.Pow(10, (c[j] - 1 - p[j]) / 10);
                        }
                    }
                }
                // The rating is the shifted curve's value at 500 Hz: refcurve[10] is 52, so shift
                // 3 gives 49.
                rating = 52 - shift;
            }
            else {
                // The decrement at the top of each pass turns this 1 into 0.
                shift = 1;
                // The first pass rates the unshifted curve, and each further pass raises the curve
                // (negative shift) one dB until the rounded sum reaches 32 or more.
                do {
                    cSum = 0;
                    ctrSum = 0;
                    ctrExtSum = 0;
                    cExtSum = 0;
                    unfavDev = 0;
                    // shift runs 0, −1, −2 …, and a negative shift raises the curve and the rating
                    // above 52.
                    shift = shift - 1;
                    maxDev = 0;
                    wIndex = 0;
                    for (int j = 3; j < 19; j++) {
                        if (p[j] < refcurve[j] - shift) {
                            unfavDev = unfavDev + refcurve[j] - shift - p[j];
                        }
                        if (maxDev < refcurve[j] - shift - p[j]) {
                            maxDev = refcurve[j] - shift - p[j];
                            wIndex = j;
                        }
                        cSum = cSum + Math.Pow(10, (c[j] - p[j]) / 10);
                        ctrSum = ctrSum + Math.Pow(10, (ctr[j] - p[j]) / 10);
                        if (j == 3) {
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j - 3] - p[j - 3]) / 10);
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j - 2] - p[j - 2]) / 10);
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j - 1] - p[j - 1]) / 10);
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j] - p[j]) / 10);
                        }
                        else if (j == 18) {
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j + 2] - p[j + 2]) / 10);
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j + 1] - p[j + 1]) / 10);
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j] - p[j]) / 10);
                        }
                        else {
                            ctrExtSum = ctrExtSum + Math.Pow(10, (ctr[j] - p[j]) / 10);
                        }
                        if (j == 3) {
                            cExtSum = cExtSum + Math.Pow(10, (c[j - 3] - 1 - p[j - 3]) / 10);
                            cExtSum = cExtSum + Math.Pow(10, (c[j - 2] - 1 - p[j - 2]) / 10);
                            cExtSum = cExtSum + Math.Pow(10, (c[j - 1] - 1 - p[j - 1]) / 10);
                            cExtSum = cExtSum + Math.Pow(10, (c[j] - 1 - p[j]) / 10);
                        }
                        else if (j == 18) {
                            cExtSum = cExtSum + Math.Pow(10, (c[j + 2] - 1 - p[j + 2]) / 10);
                            cExtSum = cExtSum + Math.Pow(10, (c[j + 1] - 1 - p[j + 1]) / 10);
                            cExtSum = cExtSum + Math.Pow(10, (c[j] - 1 - p[j]) / 10);
                        }
                        else {
                            cExtSum = cExtSum + Math.Pow(10, (c[j] - 1 - p[j]) / 10);
                        }
                    }
                } while (Math.Round(unfavDev) < 32);
                // The last pass may overshoot, so this steps back one dB and recomputes the sum
                // and the maximum for that shift. E.g. rounded sums 31 at −1 and 34 at −2: the
                // loop stops at −2 and this returns to −1. The four table sums don't depend on
                // shift, so they are kept.
                if (unfavDev > 32) {
                    shift = shift + 1;
                    maxDev = 0;
                    unfavDev = 0;
                    for (int j = 3; j < 19; j++) {
                        if (p[j] < refcurve[j] - shift) {
                            unfavDev = unfavDev + refcurve[j] - shift - p[j];
                        }
                        if (maxDev < refcurve[j] - shift - p[j]) {
                            maxDev = refcurve[j] - shift - p[j];
                            wIndex = j;
                        }
                    }
                }
                // Shift −2 gives a rating of 54.
                rating = 52 - shift;
            }
            // refs is all 21 bands of refcurve moved down by shift, or up when shift is negative.
            for (int i = 0; i < refcurve.Length; i++) {
                refs[i] = refcurve[i] - shift;
            }
            Console.WriteLine("wrinting c: " + cSum + " Ctr: " + ctrSum + " CtrExt: " + ctrExtSum + "CTempExt: " + cExtSum);
            // Each term is rounded to whole dB.
            cSum = Convert.ToInt32(Math.Round(cSum - 10 * Math.Log10(cSum) - rating, 0));
            cExtSum = Convert.ToInt32(Math.Round(cExtSum - 10 * Math.Log10(cExtSum) - rating, 0));
            ctrSum = Convert.ToInt32(Math.Round(ctrSum - 10 * Math.Log10(ctrSum) - rating, 0));
            ctrExtSum = Convert.ToInt32(Math.Round(ctrExtSum - 10 * Math.Log10(ctrExtSum) - rating, 0));
            Console.WriteLine("wrinting c: " + cSum + " Ctr: " + ctrSum + " CtrExt: " + ctrExtSum + "CTempExt: " + cExtSum);
            // Slots: 0 rating, 1 shortfall sum, 2 largest shortfall, 3 to 6 cSum, ctrSum, cExtSum
            // and ctrExtSum, 7 band index of the largest shortfall, 8 fixed at 1.
            returns[0] = rating;
            returns[1] = unfavDev;
            returns[2] = maxDev;
            returns[3] = cSum;
            returns[4] = ctrSum;
            returns[5] = cExtSum;
            returns[6] = ctrExtSum;
            returns[7] = wIndex;
            returns[8] = 1;
            return returns;
        }

        /// <summary>
        /// Rates faArr with calcW, shows the shortfalls and rating, and draws the unshifted
        /// reference curve with a white companion curve; unchecking hides and clears both.
        /// </summary>
        private void checkBoxRefCurve_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxRefCurve.Checked && faArr != null) {

                double[] p = calcW(faArr);
                int rating = Convert.ToInt32(p[0]);
                double unfavDev = p[1];
                double maxDev = p[2];
                double cSum = p[3];
                double ctrSum = p[4];
                double cExtSum = p[5];
                double ctrExtSum = p[6];
                // wIndex from calcW indexes freqband, so index 3 shows 100 Hz.
                String maxDevFreq = freqband[Convert.ToInt32(p[7])].ToString();
                labelUnfavDev.Text = "Sum of unfavorabile deviations: " + Math.Round(unfavDev, 1) + " dB";
                labelMaxUnfavDev.Text = "Maximum unfavorable deviation: " + Math.Round(maxDev, 1) + " dB" + " at " + maxDevFreq + " Hz";
                // Equal to refcurve at indices 0 to 3 and 18 to 20, and 29 dB from index 4 to 17;
                // it is drawn in white.
                double[] refsy = { 22, 26, 29, 33, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 56, 56, 56 };
                myRefCurveMakeInvisibleLine = myPane.AddCurve(null, null, refsy, Color.White, SymbolType.Default);
                // The curve drawn is the unshifted refcurve, while the rating text uses calcW's
                // shift.
                myRefCurve = myPane.AddCurve("Ref curve", null, refcurve, Color.Orange, SymbolType.Default);
                // Appends the rating and the four rounded terms in the form "50(-1;-4;-1;-6) dB".
                labelLevDiff.Text = (levDiff + rating + "(" + cSum + ";" + ctrSum + ";" + cExtSum + ";" + ctrExtSum + ") dB");
                zgc.AxisChange();
                Show();
                Refresh();
            }
            else if (faArr == null) {
                MessageBox.Show("Facade data missing");
                checkBoxRefCurve.Checked = false;
            }
            else {
                // Assumes both curves exist, that is, the box was checked earlier with facade
                // data.
                myRefCurve.Label.IsVisible = false;
                myRefCurveMakeInvisibleLine.IsVisible = false;
                myRefCurveMakeInvisibleLine.Clear();
                myRefCurve.Clear();
                zgc.AxisChange();
                Show();
                Refresh();
            }
        }

        /// <summary>
        /// Indoor level per band = A-weighted traffic − facade value + 10·log10(S/10) +
        /// 10·log10(T/0.5) − 10·log10(V/31) − 3. Each branch first undoes the conversion
        /// CreateChart applied, on a copy of faArr, so the charted values stay in faArr.
        /// </summary>
        private void checkBoxIndoorLevel_CheckedChanged(object sender, EventArgs e) {
            if (faArr != null && trArr != null && checkBoxIndoorLevel.Checked) {
                // Keeps the charted array so it can be put back after the loops, leaving other
                // handlers with the converted values.
                double[] chartedFaArr = faArr;
                faArr = (double[])faArr.Clone();
                // The indoor formula takes A-weighted traffic: trArr is used as it is while the
                // A-weight box is checked, and a weighted copy is made otherwise; trArr itself
                // isn't changed.
                double[] aWeightedTraf = trArr;
                // Loops run to faArr.Length, so trArr must be at least that long.
                indoor = new double[trArr.Length];
                if (!checkBoxAweight.Checked) {
                    aWeightedTraf = doAweight(trArr);
                }
                if (faArr != null && numFa != 0) {
                    Console.WriteLine("Correcting data from StairWay");
                    if (isUsingRevData) {
                        reverberationTime = revData.getRevData();
                    }
                    if (calcMethod == 0) {
                        Console.WriteLine("Calculating R according to method, faArr[j]" + faArr[2] + " mat.aSpeed" + mat.aSpeed + "roomvolume" + roomVolume + " rev time: " + reverberationTime + " PartitionArea:" + partitionArea);
                        for (int j = 0; j < faArr.Length; j++) {
                            double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                            // Reverses method 0's + 10·log10(S/A) − 3 to get back the measured
                            // value.
                            faArr[j] = faArr[j] - (10 * Math.Log10(partitionArea / aa) - 3);
                            // For 60 dB(A) traffic, 30 dB facade, S 10, T 0.5 and V 31, the three
                            // log terms are 0, so indoor is 60 − 30 − 3 = 27 dB.
                            indoor[j] = aWeightedTraf[j] - faArr[j] + 10 * Math.Log10(partitionArea / (10)) + 10 * Math.Log10(reverberationTime[j] / (0.5)) - 10 * Math.Log10((roomVolume / 31)) - 3;
                        }
                    }
                    else if (calcMethod == 1) {
                        Console.WriteLine("Calculating D");
                        // Method 1 charted the measured value as it was, so nothing is reversed.
                        for (int j = 0; j < faArr.Length; j++) {
                            indoor[j] = aWeightedTraf[j] - faArr[j] + 10 * Math.Log10(partitionArea / (10)) + 10 * Math.Log10(reverberationTime[j] / (0.5)) - 10 * Math.Log10((roomVolume / 31)) - 3;
                        }
                    }
                    else if (calcMethod == 2) {
                        Console.WriteLine("Calculating DnT");
                        for (int j = 0; j < faArr.Length; j++) {
                            double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                            double bb = 10;
                            // Reverses −3 − 10·log10(A/10).
                            faArr[j] = faArr[j] + 3 + 10 * Math.Log10(aa / bb);
                            indoor[j] = aWeightedTraf[j] - faArr[j] + 10 * Math.Log10(partitionArea / (10)) + 10 * Math.Log10(reverberationTime[j] / (0.5)) - 10 * Math.Log10((roomVolume / 31)) - 3;
                        }
                    }
                    else if (calcMethod == 3) {
                        Console.WriteLine("Calculating DnT");
                        for (int j = 0; j < faArr.Length; j++) {
                            double aa = 0.5;
                            // Reverses + 10·log10(T/0.5).
                            faArr[j] = faArr[j] - 10 * Math.Log10(reverberationTime[j] / aa);
                            indoor[j] = aWeightedTraf[j] - faArr[j] + 10 * Math.Log10(partitionArea / (10)) + 10 * Math.Log10(reverberationTime[j] / (0.5)) - 10 * Math.Log10((roomVolume / 31)) - 3;
                        }
                    }
                    else if (calcMethod == 4) {
                        Console.WriteLine("Calculating Dls2m");
                        for (int j = 0; j < faArr.Length; j++) {
                            double aa = 0.5;
                            // Reverses + 10·log10(T/0.5) − 3.
                            faArr[j] = faArr[j] - 10 * Math.Log10(reverberationTime[j] / aa) + 3;
                            indoor[j] = aWeightedTraf[j] - faArr[j] + 10 * Math.Log10(partitionArea / (10)) + 10 * Math.Log10(reverberationTime[j] / (0.5)) - 10 * Math.Log10((roomVolume / 31)) - 3;
                        }
                    }
                }
                else if (faArr != null && numFa == 0) {
                    Console.WriteLine("Correcting data from calculations");
                    if (isUsingRevData) {
                        reverberationTime = revData.getRevData();
                    }
                    if (calcMethod == 0) {
                        Console.WriteLine("Calculating R");
                        // Calculated method 0 was charted as it was, so the value is used
                        // directly.
                        for (int j = 0; j < faArr.Length; j++) {
                            indoor[j] = aWeightedTraf[j] - faArr[j] + (10 * Math.Log10(partitionArea / (10))) + (10 * Math.Log10(reverberationTime[j] / (0.5)))
                                - (10 * Math.Log10(roomVolume / 31)) - 3;
                        }
                    }
                    else if (calcMethod == 1) {
                        Console.WriteLine("Calculating D");
                        for (int j = 0; j < faArr.Length; j++) {
                            double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                            // Reverses the calculated branch's −10·log10(S/A) + 3.
                            faArr[j] = faArr[j] + 10 * Math.Log10(partitionArea / aa) - 3;
                            indoor[j] = aWeightedTraf[j] - faArr[j] + 10 * Math.Log10(partitionArea / (10)) + 10 * Math.Log10(reverberationTime[j] / (0.5)) - 10 * Math.Log10((roomVolume / 31)) - 3;
                        }
                    }
                    else if (calcMethod == 2) {
                        Console.WriteLine("Calculating indoor level by D");
                        for (int j = 0; j < faArr.Length; j++) {
                            double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                            double bb = 10;
                            // The two lines reverse both CreateChart steps in turn and return the
                            // calculated value.
                            faArr[j] = faArr[j] - (-10 * Math.Log10(partitionArea / aa) + 3);
                            faArr[j] = faArr[j] - (-3 - 10 * Math.Log10(aa / bb));
                            indoor[j] = aWeightedTraf[j] - faArr[j] + 10 * Math.Log10(partitionArea / (10)) + 10 * Math.Log10(reverberationTime[j] / (0.5)) - 10 * Math.Log10((roomVolume / 31)) - 3;
                        }
                    }
                    else if (calcMethod == 3) {
                        Console.WriteLine("Calculating Dls2m");
                        for (int j = 0; j < faArr.Length; j++) {
                            double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                            double bb = 0.5;
                            // Net change + 10·log10(S/A) − 3 − 10·log10(T/0.5), the reverse of
                            // both method 3 steps.
                            faArr[j] = faArr[j] + 10 * Math.Log10(partitionArea / aa) - 3;
                            faArr[j] = faArr[j] - 10 * Math.Log10(reverberationTime[j] / bb);
                            indoor[j] = aWeightedTraf[j] - faArr[j] + 10 * Math.Log10(partitionArea / (10)) + 10 * Math.Log10(reverberationTime[j] / (0.5)) - 10 * Math.Log10((roomVolume / 31)) - 3;
                        }
                    }
                    else if (calcMethod == 4) {
                        for (int j = 0; j < faArr.Length; j++) {
                            double aa = 24 * Math.Log(10) / mat.aSpeed * roomVolume / (reverberationTime[j]);
                            double bb = 0.5;
                            // Net change + 10·log10(S/A) − 10·log10(T/0.5), the reverse of both
                            // method 4 steps.
                            faArr[j] = faArr[j] + 10 * Math.Log10(partitionArea / aa) + 3;
                            faArr[j] = faArr[j] - 10 * Math.Log10(reverberationTime[j] / bb) - 3;
                            indoor[j] = aWeightedTraf[j] - faArr[j] + 10 * Math.Log10(partitionArea / (10)) + 10 * Math.Log10(reverberationTime[j] / (0.5)) - 10 * Math.Log10((roomVolume / 31)) - 3;
                        }
                    }
                }
                // Restores the converted array; the clone with the reversed values is dropped.
                faArr = chartedFaArr;
                // A new curve is added on each check; unchecking only clears its points.
                myCurveIndoor = myPane.AddCurve("Indoor level", null, indoor, Color.DarkOrchid, SymbolType.Default);
                zgc.AxisChange();
                Show();
                Refresh();
                // Energy sum of the indoor bands, e.g. 21 bands at 20 dB give 33.2.
                double containerSum = sumLevel(indoor);
                labelIndoorLevel.Text = "Indoor Level, L_ekv,A,24h: " + Math.Round(containerSum, 1);
            }
            else if (faArr == null || trArr == null) {
                MessageBox.Show("Traffic or Facade data missing");
                checkBoxIndoorLevel.Checked = false;
            }
            else {
                // Clearing indoor to null also stops the A-weight handler from redrawing this
                // curve.
                myCurveIndoor.Label.IsVisible = false;
                myCurveIndoor.Clear();
                labelIndoorLevel.Text = "Indoor Level, L_ekv,A,24h: ";
                indoor = null;
                zgc.AxisChange();
                Show();
                Refresh();
            }
        }

        /// <summary>
        /// Like the reference-curve handler, but it draws the shifted curve that this calcW call
        /// writes to refs, and it also needs the facade-calculation box checked.
        /// </summary>
        private void checkBoxShiftedRefCurve_CheckedChanged(object sender, EventArgs e) {
            if (faArr != null && checkBoxAverage.Checked && checkBoxShiftedRefCurve.Checked) {
                double[] p = calcW(faArr);
                int rating = Convert.ToInt32(p[0]);
                double unfavDev = p[1];
                double maxDev = p[2];
                double cSum = p[3];
                double ctrSum = p[4];
                double cExtSum = p[5];
                double ctrExtSum = p[6];
                String maxDevFreq = freqband[Convert.ToInt32(p[7])].ToString();
                labelUnfavDev.Text = "Sum of unfavorabile deviations: " + Math.Round(unfavDev, 1) + " dB";
                labelMaxUnfavDev.Text = "Maximum unfavorable deviation: " + Math.Round(maxDev, 1) + " dB" + " at " + maxDevFreq + " Hz";
                // A local array that shadows the field: the shifted curve at indices 0 to 3 and 18
                // to 20 and 29 dB between, drawn white next to the shifted curve.
                double[] refs = new double[] { 0, 0, 0, 0, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 29, 0, 0, 0 };
                refs[0] = this.refs[0];
                refs[1] = this.refs[1];
                refs[2] = this.refs[2];
                refs[3] = this.refs[3];
                refs[18] = this.refs[18];
                refs[19] = this.refs[19];
                refs[20] = this.refs[20];
                myShiftedRefCurveMakeInvisibleLine = myPane.AddCurve(null, null, refs, Color.White, SymbolType.Default);
                // this.refs is the field that calcW has just filled.
                myCurveRefs = myPane.AddCurve("Shifted referance curve", null, this.refs, Color.Orange, SymbolType.Default);
                labelLevDiff.Text = (levDiff + rating + "(" + cSum + ";" + ctrSum + ";" + cExtSum + ";" + ctrExtSum + ") dB");
                zgc.AxisChange();
                Show();
                Refresh();
            }
            else if (faArr == null) {
                MessageBox.Show("Facade data missing");
                checkBoxShiftedRefCurve.Checked = false;
            }
            else {
                // Assumes both curves were created by an earlier check with facade data.
                myCurveRefs.Label.IsVisible = false;
                myCurveRefs.Clear();
                myShiftedRefCurveMakeInvisibleLine.IsVisible = false;
                myShiftedRefCurveMakeInvisibleLine.Clear();
                zgc.AxisChange();
                Show();
                Refresh();
            }
        }

        /// <summary>
        /// Adds the A-weighting correction per band, starting at 50 Hz, with 0 at index 13 (1000
        /// Hz). It returns a new array and leaves spc as it is; only the first spc.Length of Aw's
        /// 27 entries are used.
        /// </summary>
        public double[] doAweight(double[] spc) {
            double[] aWSpc = new double[spc.Length];
            double[] Aw = new double[] { -30.2, -26.2, -22.5, -19.1, -16.1, -13.4, -10.9, -8.6, -6.6, -4.8, -3.2, -1.9, -0.8, 0, 0.6, 1, 1.2, 1.3, 1.2, 1, 0.5, -0.1, -1.1, -2.5, -4.3, -6.6, -9.3 };
            for (int i = 0; i < spc.Length; i++) {
                aWSpc[i] = spc[i] + Aw[i];
            }
            return aWSpc;
        }

        /// <summary>
        /// Same table with each sign flipped, so doInverseAweight(doAweight(x)) gives back x up to
        /// floating-point rounding.
        /// </summary>
        public double[] doInverseAweight(double[] spc) {
            double[] aWSpc = new double[spc.Length];
            double[] Aw = new double[] { 30.2, 26.2, 22.5, 19.1, 16.1, 13.4, 10.9, 8.6, 6.6, 4.8, 3.2, 1.9, 0.8, 0, -0.6, -1, -1.2, -1.3, -1.2, -1, -0.5, 0.1, 1.1, 2.5, 4.3, 6.6, 9.3 };
            for (int i = 0; i < spc.Length; i++) {
                aWSpc[i] = spc[i] + Aw[i];
            }
            return aWSpc;
        }

        /// <summary>
        /// The box is set checked in the designer before this handler is attached, so trArr is
        /// taken as A-weighted at start. Each toggle adds or removes the weights, redraws the
        /// traffic curve and, if shown, its error bars.
        /// </summary>
        private void checkBoxAweight_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxAweight.Checked && trArr != null) {
                myPane.YAxis.Title.Text = "Magnitude [db(A)]";
                try {
                    // trArr now points to a new array, so the old curve is hidden and cleared and
                    // a new one is added.
                    trArr = doAweight(trArr);
                    myCurveTraffic.Label.IsVisible = false;
                    myCurveTraffic.Clear();
                    myCurveTraffic = myPane.AddCurve(trString, null, trArr, Color.Blue, SymbolType.Default);
                    if (checkBoxTrStat.Checked) {
                        myCurveTrStdDev.Clear();
                        myCurveTrStdDev.Label.IsVisible = false;
                        // Rebuilds the error bars around the new levels; the handler doesn't read
                        // its arguments.
                        checkBoxTrStat_CheckedChanged(true, null);
                    }
                    zgc.AxisChange();
                    Show();
                    Refresh();
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }
            // Only one of the two blocks runs, since the box state doesn't change between them.
            if (trArr != null && !checkBoxAweight.Checked) {
                myPane.YAxis.Title.Text = "Magnitude [dB]";
                try {
                    trArr = doInverseAweight(trArr);
                    myCurveTraffic.Label.IsVisible = false;
                    myCurveTraffic.Clear();
                    myCurveTraffic = myPane.AddCurve(trString, null, trArr, Color.Blue, SymbolType.Default);
                    if (checkBoxTrStat.Checked) {
                        myCurveTrStdDev.Clear();
                        myCurveTrStdDev.Label.IsVisible = false;
                        checkBoxTrStat_CheckedChanged(true, null); 
                    }
                    zgc.AxisChange();
                    Show();
                    Refresh();
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }
            // When the box is checked, the indoor curve is re-added. indoor is A-weighted in either
            // state, so its values stay as they are.
            if (checkBoxAweight.Checked && indoor != null) {
                try {
                    myCurveIndoor.Clear();
                    myCurveIndoor.Label.IsVisible = false;
                    myCurveIndoor = myPane.AddCurve("Indoor level etter A-veiing", null, indoor, Color.DarkOrchid, SymbolType.Default);
                    zgc.AxisChange();
                    Show();
                    Refresh();

                }
                catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// Each error bar stands at its band's position and reaches half a standard deviation either
        /// side of the level. For 60 dB with a std dev of 4 dB, it runs from 58 to 62 dB.
        /// </summary>
        private void checkBoxTrStat_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxTrStat.Checked && trArr != null && trStdDev != null) {
                Console.WriteLine("Showing traffic data statistics");
                PointPairList list = new PointPairList();

                // Runs over trStdDev; a band missing from trArr throws, and the catch logs it, so
                // that band gets no bar.
                for (int i = 0; i < trStdDev.Length; i++) {
                    try {
                        double x = trArr[i];
                        double y = x - (trStdDev[i] / 2);
                        double z = x + (trStdDev[i] / 2);
                        list.Add(i + 1, y, z);
                    }
                    catch (Exception ex) {
                        Console.WriteLine(ex.Message);
                    }
                }
                // A new item is added on each check; unchecking clears it.
                myCurveTrStdDev = myPane.AddErrorBar("Traffic data std.dev.", list, Color.Blue);
                myCurveTrStdDev.Bar.PenWidth = 3;
                myCurveTrStdDev.Bar.Symbol.IsVisible = false;
                Refresh();
            }
            else if (!checkBoxTrStat.Checked && trArr != null && trStdDev != null) {
                // Assumes a bar item exists from an earlier check.
                myCurveTrStdDev.Clear();
                myCurveTrStdDev.Label.IsVisible = false;
                Refresh();
            }
            else if (trArr != null && trStdDev == null)
                MessageBox.Show("No statistics available");
            else
                MessageBox.Show("Traffic data data missing");
        }

        /// <summary>
        /// Same as the traffic bars but around faArr's current, converted values, and without the
        /// per-band catch, so a faStdDev longer than faArr throws.
        /// </summary>
        private void checkBoxFaStat_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxFaStat.Checked && faArr != null && faStdDev != null) {
                PointPairList list = new PointPairList();

                for (int i = 0; i < faStdDev.Length; i++) {
                    double x = faArr[i];
                    double y = x - (faStdDev[i] / 2);
                    double z = x + (faStdDev[i] / 2);
                    // x is i + 1, the band's position on the text axis.
                    list.Add(i + 1, y, z);
                }
                myCurveFaStdDev = myPane.AddErrorBar("Facade data std.dev.", list, Color.Red);
                myCurveFaStdDev.Bar.PenWidth = 3;
                myCurveFaStdDev.Bar.Symbol.IsVisible = false;
                Refresh();
            }
            else if (!checkBoxFaStat.Checked && faArr != null && faStdDev != null) {
                myCurveFaStdDev.Clear();
                myCurveFaStdDev.Label.IsVisible = false;
                Refresh();
            }
            else if (faArr != null && faStdDev == null)
                MessageBox.Show("No statistics available");
            else
                MessageBox.Show("Facade data missing");
        }

        /// <summary>
        /// Sets smoothing on each curve present; the indoor curve is touched only while its box is
        /// checked.
        /// </summary>
        private void checkBoxSmooth_CheckedChanged(object sender, EventArgs e) {
            if (trArr != null && checkBoxSmooth.Checked)
                myCurveTraffic.Line.IsSmooth = true;
            else if (trArr != null && !checkBoxSmooth.Checked)
                myCurveTraffic.Line.IsSmooth = false;
            if (faArr != null && checkBoxSmooth.Checked) {
                myCurveFacade.Line.IsSmooth = true;
            }
            else if (faArr != null && !checkBoxSmooth.Checked) {
                myCurveFacade.Line.IsSmooth = false;
            }
            if (checkBoxIndoorLevel.Checked && checkBoxSmooth.Checked)
                myCurveIndoor.Line.IsSmooth = true;
            else if (checkBoxIndoorLevel.Checked && !checkBoxSmooth.Checked)
                myCurveIndoor.Line.IsSmooth = false;
            Refresh();
        }

        /// <summary>
        /// Shows or hides the legend, then rescales and redraws.
        /// </summary>
        private void checkBoxLegend_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxLegend.Checked) {
                myPane.Legend.IsVisible = true;
                zgc.AxisChange();
                Show();
                Refresh();
            }
            else {
                myPane.Legend.IsVisible = false;
                zgc.AxisChange();
                Show();
                Refresh();
            }
        }

        /// <summary>
        /// Last calcW result, or null before any rating has been computed.
        /// </summary>
        public double[] getStat() {
            return returns;
        }

        /// <summary>
        /// The Go button is enabled only while this box is checked and facade data exists.
        /// </summary>
        private void checkBoxInsulDef_CheckedChanged(object sender, EventArgs e) {
            if (checkBoxInsulDef.Checked && faArr != null) {
                button3.Enabled = true;
            }
            else {
                button3.Enabled = false;
            }
        }

        /// <summary>
        /// Opens a Wall window on the current faArr, which holds the converted values, with 9 as
        /// its first argument.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {
            int dataExist = 9;
            Wall facadeInsulation = new Wall(dataExist, null, null, null, faArr, null);
            facadeInsulation.Show();
        }

        /// <summary>
        /// fc1, fc2 and fd are 1-based band positions on the text axis, so they must lie in 1..21,
        /// and the facade value under each is faArr at one less. A value of 0 means not set.
        /// </summary>
        private void checkBoxCritRes_CheckedChanged(object sender, EventArgs e) {
            Console.WriteLine("Adding graphics");
            // The label sits 5 dB below the facade value at fc1, and an arrow runs from there up
            // to the curve. With fc1 4 and faArr[3] 35, the label is at (4, 30) and the arrow runs
            // from 30 to 35.
            if (fc1 != 0 && checkBoxCritRes.Checked) {
                Console.WriteLine("Adding text to show critical frequency1 @" + fc1);
                // Convert.ToInt32 rounds, so 4.6 reads faArr[4], while the marker is still drawn
                // at x 4.6.
                double y = faArr[Convert.ToInt32(fc1) - 1];
                text = new TextObj("Critical\n frequency", (float) fc1, (float) y - 5);

                text.FontSpec.Angle = 90;
                text.FontSpec.FontColor = Color.Red;

                // align the text such that the point is in the right side - center of the left side
                text.Location.AlignH = AlignH.Right;
                text.Location.AlignV = AlignV.Center;
                text.FontSpec.Fill.IsVisible = false;
                text.FontSpec.Border.IsVisible = false;

                myPane.GraphObjList.Add(text);
                text.IsClippedToChartRect = true;

                // AxisXYScale places the arrow in data units, so it moves with zoom and pan.
                arrow = new ArrowObj((float)fc1, (float) y - 5, (float) fc1, (float) y);
                arrow.Line.Color = Color.Red;
                arrow.Location.CoordinateFrame = CoordType.AxisXYScale;

                myPane.GraphObjList.Add(arrow);
                arrow.IsClippedToChartRect = true;
            }
            // Unchecking hides the objects from the last check; checking again adds new ones.
            if (fc1 != 0 && !checkBoxCritRes.Checked) {
                text.IsVisible = false;
                arrow.IsVisible = false;
            }
            
            if (fc2 != 0 && checkBoxCritRes.Checked) {
                Console.WriteLine("Adding text to show critical frequency1 @" + fc2);
                double y = faArr[Convert.ToInt32(fc2) - 1];
                text2 = new TextObj("Critical\n frequency", (float)fc2, (float)y - 5);

                text2.FontSpec.Angle = 90;
                text2.FontSpec.FontColor = Color.Red;

                // align the text such that the point is in the right side - center of the left side
                text2.Location.AlignH = AlignH.Right;
                text2.Location.AlignV = AlignV.Center;
                text2.FontSpec.Fill.IsVisible = false;
                text2.FontSpec.Border.IsVisible = false;

                myPane.GraphObjList.Add(text2);
                text2.IsClippedToChartRect = true;

                arrow2 = new ArrowObj((float)fc2, (float)y - 5, (float)fc2, (float)y);
                arrow2.Line.Color = Color.Red;
                arrow2.Location.CoordinateFrame = CoordType.AxisXYScale;

                myPane.GraphObjList.Add(arrow2);
                arrow2.IsClippedToChartRect = true;
            }
            if (fc2 != 0 && !checkBoxCritRes.Checked) {
                text2.IsVisible = false;
                arrow2.IsVisible = false;
            }

            if (fd != 0 && checkBoxCritRes.Checked) {
                Console.WriteLine("Adding text to show mass-air-mass resonance");
                Console.WriteLine("Adding text to show mass-air-mass resoanance @ " + fd);
                // This label sits 10 dB below the facade value at fd.
                double yd = faArr[Convert.ToInt32(fd) - 1];
                text3 = new TextObj("Mas-air-mass\n resonance", (float)fd, (float)yd - 10);

                text3.FontSpec.Angle = 90;
                text3.FontSpec.FontColor = Color.Red;
                text3.Location.AlignH = AlignH.Right;
                text3.Location.AlignV = AlignV.Center;
                text3.FontSpec.Fill.IsVisible = false;
                text3.FontSpec.Border.IsVisible = false;

                myPane.GraphObjList.Add(text3);
                text3.IsClippedToChartRect = true;

                // Shaded region in axis units: left edge at fd − 1.23156, 3 band positions wide,
                // top at 100 dB and 100 dB tall, so it spans 0 to 100 dB behind the grid.
                box = new BoxObj(fd-1.23156, 100, 3, 100, Color.Empty,
                                   Color.FromArgb(225, 245, 225));

                box.Location.CoordinateFrame = CoordType.AxisXYScale;
                box.Location.AlignH = AlignH.Left;
                box.Location.AlignV = AlignV.Top;

                box.ZOrder = ZOrder.F_BehindGrid;

                myPane.GraphObjList.Add(box);
                box.IsClippedToChartRect = true;
                Refresh();
            }
            if (fd != 0 && !checkBoxCritRes.Checked) {
                box.IsVisible = false;
                text3.IsVisible = false;
            }
            // Shown whenever fc1 is 0, on checking and on unchecking alike.
            if (fc1 == 0) {
                MessageBox.Show("Window calculations must be set");
            }
            Refresh();
        }

        /// <summary>
        /// Marks the band holding the frequency (opm·sylnr/2)/60 with a label and a shaded box over
        /// the traffic curve.
        /// </summary>
        private void checkBoxCritTopsTr_CheckedChanged(object sender, EventArgs e) {
            int firingFreq = 0;
            int freqTop = 0;
            if (opm != 0 && sylnr != 0 && checkBoxCritTopsTr.Checked) {
                // Integer division truncates: opm 2500 and sylnr 3 give 3750/60 = 62, which falls
                // in the 63 Hz band (55.7 to 70.3 Hz), position 2.
                firingFreq = (opm * sylnr / 2) / 60;
                double percentSpanRangeOneThird = 0.23156;
                double halfRange = 0;
                try {
                    // Loops over trArr's length but also indexes freqband, so trArr may hold at
                    // most 21 bands.
                    for (int j = 0; j < trArr.Length; j++) {
                        // 0.23156 × f is taken as the band width, so a band matches within half of
                        // it either side. The 50 Hz band covers 44.2 to 55.8 Hz. If firingFreq matches
                        // several bands, the last one wins; if none match, freqTop stays 0 and no
                        // marker is drawn.
                        halfRange = percentSpanRangeOneThird * freqband[j] / 2;
                        if (firingFreq > freqband[j] - halfRange && firingFreq < freqband[j] + halfRange) {
                            freqTop = j + 1;
                            Console.WriteLine("traffic peak @ " + freqTop);
                        }
                    }
                    // freqTop is 1-based, so its level is at freqTop − 1; with freqTop 0 this
                    // index is −1, and the exception goes to the catch below.
                    double y = trArr[freqTop - 1];
                    text4 = new TextObj("Traffic\n peak", (float)freqTop, (float)y - 10);

                    text4.FontSpec.Angle = 90;
                    text4.FontSpec.FontColor = Color.Blue;
                    text4.Location.AlignH = AlignH.Right;
                    text4.Location.AlignV = AlignV.Center;
                    text4.FontSpec.Fill.IsVisible = false;
                    text4.FontSpec.Border.IsVisible = false;

                    myPane.GraphObjList.Add(text4);
                    text4.IsClippedToChartRect = true;

                    // Box 2.7 band positions wide with its left edge at freqTop − 1.23156,
                    // spanning 0 to 100 dB behind the grid.
                    box2 = new BoxObj(freqTop-1.23156, 100, 2.7, 100, Color.Empty,
                                       Color.FromArgb(180, 245, 225));

                    box2.Location.CoordinateFrame = CoordType.AxisXYScale;
                    box2.Location.AlignH = AlignH.Left;
                    box2.Location.AlignV = AlignV.Top;

                    box2.ZOrder = ZOrder.F_BehindGrid;

                    myPane.GraphObjList.Add(box2);
                    box2.IsClippedToChartRect = true;
                    Refresh();

                }
                catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }
            else if(!checkBoxCritTopsTr.Checked) {
                // Hides the last markers; if none were made, the null access is caught and logged.
                try {
                    box2.IsVisible = false;
                    text4.IsVisible = false;
                }
                catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }
            else {
                // Reached when the box is checked while opm or sylnr is 0.
                MessageBox.Show("Traffic calculations must be defined");
            }
            Refresh();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.checkBoxAverage = new System.Windows.Forms.CheckBox();
            this.checkBoxShiftedRefCurve = new System.Windows.Forms.CheckBox();
            this.checkBoxRefCurve = new System.Windows.Forms.CheckBox();
            this.labelImageData = new System.Windows.Forms.Label();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxIndoorLevel = new System.Windows.Forms.CheckBox();
            this.labelLevDiff = new System.Windows.Forms.Label();
            this.labelIndoorLevel = new System.Windows.Forms.Label();
            this.labelTrafficLevel = new System.Windows.Forms.Label();
            this.checkBoxFaStat = new System.Windows.Forms.CheckBox();
            this.labelFacadeDetails = new System.Windows.Forms.Label();
            this.labelUnfavDev = new System.Windows.Forms.Label();
            this.labelMaxUnfavDev = new System.Windows.Forms.Label();
            this.checkBoxSmooth = new System.Windows.Forms.CheckBox();
            this.checkBoxLegend = new System.Windows.Forms.CheckBox();
            this.checkBoxAweight = new System.Windows.Forms.CheckBox();
            this.checkBoxTrStat = new System.Windows.Forms.CheckBox();
            this.labelNumTr = new System.Windows.Forms.Label();
            this.labelNumFa = new System.Windows.Forms.Label();
            this.checkBoxCritRes = new System.Windows.Forms.CheckBox();
            this.checkBoxInsulDef = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.checkBoxCritTopsTr = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBoxAverage
            // 
            this.checkBoxAverage.AutoSize = true;
            this.checkBoxAverage.Location = new System.Drawing.Point(705, 327);
            this.checkBoxAverage.Name = "checkBoxAverage";
            this.checkBoxAverage.Size = new System.Drawing.Size(154, 17);
            this.checkBoxAverage.TabIndex = 3;
            this.checkBoxAverage.Text = "Enable facade calculations";
            this.checkBoxAverage.UseVisualStyleBackColor = true;
            this.checkBoxAverage.CheckedChanged += new System.EventHandler(this.checkBoxAverage_CheckedChanged);
            // 
            // checkBoxShiftedRefCurve
            // 
            this.checkBoxShiftedRefCurve.AutoSize = true;
            this.checkBoxShiftedRefCurve.Enabled = false;
            this.checkBoxShiftedRefCurve.Location = new System.Drawing.Point(724, 373);
            this.checkBoxShiftedRefCurve.Name = "checkBoxShiftedRefCurve";
            this.checkBoxShiftedRefCurve.Size = new System.Drawing.Size(231, 17);
            this.checkBoxShiftedRefCurve.TabIndex = 2;
            this.checkBoxShiftedRefCurve.Text = "Calculate and show shifted referance curve";
            this.checkBoxShiftedRefCurve.UseVisualStyleBackColor = true;
            this.checkBoxShiftedRefCurve.CheckedChanged += new System.EventHandler(this.checkBoxShiftedRefCurve_CheckedChanged);
            // 
            // checkBoxRefCurve
            // 
            this.checkBoxRefCurve.AutoSize = true;
            this.checkBoxRefCurve.Enabled = false;
            this.checkBoxRefCurve.Location = new System.Drawing.Point(724, 350);
            this.checkBoxRefCurve.Name = "checkBoxRefCurve";
            this.checkBoxRefCurve.Size = new System.Drawing.Size(197, 17);
            this.checkBoxRefCurve.TabIndex = 1;
            this.checkBoxRefCurve.Text = "Calculate and show referance curve";
            this.checkBoxRefCurve.UseVisualStyleBackColor = true;
            this.checkBoxRefCurve.CheckedChanged += new System.EventHandler(this.checkBoxRefCurve_CheckedChanged);
            // 
            // labelImageData
            // 
            this.labelImageData.AutoSize = true;
            this.labelImageData.Location = new System.Drawing.Point(702, 12);
            this.labelImageData.Name = "labelImageData";
            this.labelImageData.Size = new System.Drawing.Size(66, 13);
            this.labelImageData.TabIndex = 0;
            this.labelImageData.Text = "Modify Chart";
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl1.EditModifierKeys = System.Windows.Forms.Keys.Alt;
            this.zedGraphControl1.IsAutoScrollRange = false;
            this.zedGraphControl1.IsEnableHEdit = false;
            this.zedGraphControl1.IsEnableHPan = true;
            this.zedGraphControl1.IsEnableHZoom = true;
            this.zedGraphControl1.IsEnableVEdit = false;
            this.zedGraphControl1.IsEnableVPan = true;
            this.zedGraphControl1.IsEnableVZoom = true;
            this.zedGraphControl1.IsPrintFillPage = true;
            this.zedGraphControl1.IsPrintKeepAspectRatio = true;
            this.zedGraphControl1.IsScrollY2 = false;
            this.zedGraphControl1.IsShowContextMenu = true;
            this.zedGraphControl1.IsShowCopyMessage = true;
            this.zedGraphControl1.IsShowCursorValues = false;
            this.zedGraphControl1.IsShowHScrollBar = false;
            this.zedGraphControl1.IsShowPointValues = false;
            this.zedGraphControl1.IsShowVScrollBar = false;
            this.zedGraphControl1.IsSynchronizeXAxes = false;
            this.zedGraphControl1.IsSynchronizeYAxes = false;
            this.zedGraphControl1.IsZoomOnMouseCenter = false;
            this.zedGraphControl1.LinkButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl1.LinkModifierKeys = System.Windows.Forms.Keys.Alt;
            this.zedGraphControl1.Location = new System.Drawing.Point(12, 12);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.PanButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl1.PanButtons2 = System.Windows.Forms.MouseButtons.Middle;
            this.zedGraphControl1.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zedGraphControl1.PanModifierKeys2 = System.Windows.Forms.Keys.None;
            this.zedGraphControl1.PointDateFormat = "g";
            this.zedGraphControl1.PointValueFormat = "G";
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.Size = new System.Drawing.Size(673, 578);
            this.zedGraphControl1.TabIndex = 48;
            this.zedGraphControl1.ZoomButtons = System.Windows.Forms.MouseButtons.Left;
            this.zedGraphControl1.ZoomButtons2 = System.Windows.Forms.MouseButtons.None;
            this.zedGraphControl1.ZoomModifierKeys = System.Windows.Forms.Keys.None;
            this.zedGraphControl1.ZoomModifierKeys2 = System.Windows.Forms.Keys.None;
            this.zedGraphControl1.ZoomStepFraction = 0.1D;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(702, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 78;
            this.label1.Text = "Traffic details:";
            // 
            // checkBoxIndoorLevel
            // 
            this.checkBoxIndoorLevel.AutoSize = true;
            this.checkBoxIndoorLevel.Location = new System.Drawing.Point(705, 483);
            this.checkBoxIndoorLevel.Name = "checkBoxIndoorLevel";
            this.checkBoxIndoorLevel.Size = new System.Drawing.Size(193, 17);
            this.checkBoxIndoorLevel.TabIndex = 83;
            this.checkBoxIndoorLevel.Text = "Show indoor level (shown in[dB(A)])";
            this.checkBoxIndoorLevel.UseVisualStyleBackColor = true;
            this.checkBoxIndoorLevel.CheckedChanged += new System.EventHandler(this.checkBoxIndoorLevel_CheckedChanged);
            // 
            // labelLevDiff
            // 
            this.labelLevDiff.AutoSize = true;
            this.labelLevDiff.Location = new System.Drawing.Point(721, 401);
            this.labelLevDiff.Name = "labelLevDiff";
            this.labelLevDiff.Size = new System.Drawing.Size(45, 13);
            this.labelLevDiff.TabIndex = 86;
            this.labelLevDiff.Text = "Results:";
            // 
            // labelIndoorLevel
            // 
            this.labelIndoorLevel.AutoSize = true;
            this.labelIndoorLevel.Location = new System.Drawing.Point(721, 536);
            this.labelIndoorLevel.Name = "labelIndoorLevel";
            this.labelIndoorLevel.Size = new System.Drawing.Size(120, 13);
            this.labelIndoorLevel.TabIndex = 87;
            this.labelIndoorLevel.Text = "Indoor Level, Lekv,24h:";
            // 
            // labelTrafficLevel
            // 
            this.labelTrafficLevel.AutoSize = true;
            this.labelTrafficLevel.Location = new System.Drawing.Point(721, 513);
            this.labelTrafficLevel.Name = "labelTrafficLevel";
            this.labelTrafficLevel.Size = new System.Drawing.Size(153, 13);
            this.labelTrafficLevel.TabIndex = 88;
            this.labelTrafficLevel.Text = "Traffic level at facade (+6 dB): ";
            // 
            // checkBoxFaStat
            // 
            this.checkBoxFaStat.AutoSize = true;
            this.checkBoxFaStat.Location = new System.Drawing.Point(724, 278);
            this.checkBoxFaStat.Name = "checkBoxFaStat";
            this.checkBoxFaStat.Size = new System.Drawing.Size(135, 17);
            this.checkBoxFaStat.TabIndex = 92;
            this.checkBoxFaStat.Text = "Show Facade statistics";
            this.checkBoxFaStat.UseVisualStyleBackColor = true;
            this.checkBoxFaStat.CheckedChanged += new System.EventHandler(this.checkBoxFaStat_CheckedChanged);
            // 
            // labelFacadeDetails
            // 
            this.labelFacadeDetails.AutoSize = true;
            this.labelFacadeDetails.Location = new System.Drawing.Point(702, 234);
            this.labelFacadeDetails.Name = "labelFacadeDetails";
            this.labelFacadeDetails.Size = new System.Drawing.Size(79, 13);
            this.labelFacadeDetails.TabIndex = 94;
            this.labelFacadeDetails.Text = "Facade details:";
            // 
            // labelUnfavDev
            // 
            this.labelUnfavDev.AutoSize = true;
            this.labelUnfavDev.Location = new System.Drawing.Point(721, 424);
            this.labelUnfavDev.Name = "labelUnfavDev";
            this.labelUnfavDev.Size = new System.Drawing.Size(158, 13);
            this.labelUnfavDev.TabIndex = 95;
            this.labelUnfavDev.Text = "Sum of unfavorabile deviations: ";
            // 
            // labelMaxUnfavDev
            // 
            this.labelMaxUnfavDev.AutoSize = true;
            this.labelMaxUnfavDev.Location = new System.Drawing.Point(721, 447);
            this.labelMaxUnfavDev.Name = "labelMaxUnfavDev";
            this.labelMaxUnfavDev.Size = new System.Drawing.Size(162, 13);
            this.labelMaxUnfavDev.TabIndex = 96;
            this.labelMaxUnfavDev.Text = "Maximum unfavorable deviation: ";
            // 
            // checkBoxSmooth
            // 
            this.checkBoxSmooth.AutoSize = true;
            this.checkBoxSmooth.Location = new System.Drawing.Point(724, 56);
            this.checkBoxSmooth.Name = "checkBoxSmooth";
            this.checkBoxSmooth.Size = new System.Drawing.Size(97, 17);
            this.checkBoxSmooth.TabIndex = 98;
            this.checkBoxSmooth.Text = "Smooth graphs";
            this.checkBoxSmooth.UseVisualStyleBackColor = true;
            this.checkBoxSmooth.CheckedChanged += new System.EventHandler(this.checkBoxSmooth_CheckedChanged);
            // 
            // checkBoxLegend
            // 
            this.checkBoxLegend.AutoSize = true;
            this.checkBoxLegend.Checked = true;
            this.checkBoxLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLegend.Location = new System.Drawing.Point(724, 33);
            this.checkBoxLegend.Name = "checkBoxLegend";
            this.checkBoxLegend.Size = new System.Drawing.Size(62, 17);
            this.checkBoxLegend.TabIndex = 106;
            this.checkBoxLegend.Text = "Legend";
            this.checkBoxLegend.UseVisualStyleBackColor = true;
            this.checkBoxLegend.CheckedChanged += new System.EventHandler(this.checkBoxLegend_CheckedChanged);
            // 
            // checkBoxAweight
            // 
            this.checkBoxAweight.AutoSize = true;
            this.checkBoxAweight.Checked = true;
            this.checkBoxAweight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAweight.Location = new System.Drawing.Point(724, 79);
            this.checkBoxAweight.Name = "checkBoxAweight";
            this.checkBoxAweight.Size = new System.Drawing.Size(76, 17);
            this.checkBoxAweight.TabIndex = 91;
            this.checkBoxAweight.Text = "A-weigted ";
            this.checkBoxAweight.UseVisualStyleBackColor = true;
            this.checkBoxAweight.CheckedChanged += new System.EventHandler(this.checkBoxAweight_CheckedChanged);
            // 
            // checkBoxTrStat
            // 
            this.checkBoxTrStat.AutoSize = true;
            this.checkBoxTrStat.Location = new System.Drawing.Point(724, 212);
            this.checkBoxTrStat.Name = "checkBoxTrStat";
            this.checkBoxTrStat.Size = new System.Drawing.Size(129, 17);
            this.checkBoxTrStat.TabIndex = 93;
            this.checkBoxTrStat.Text = "Show Traffic statistics";
            this.checkBoxTrStat.UseVisualStyleBackColor = true;
            this.checkBoxTrStat.CheckedChanged += new System.EventHandler(this.checkBoxTrStat_CheckedChanged);
            // 
            // labelNumTr
            // 
            this.labelNumTr.AutoSize = true;
            this.labelNumTr.Location = new System.Drawing.Point(721, 190);
            this.labelNumTr.Name = "labelNumTr";
            this.labelNumTr.Size = new System.Drawing.Size(160, 13);
            this.labelNumTr.TabIndex = 113;
            this.labelNumTr.Text = "Number of Traffic measurments: ";
            this.labelNumTr.Visible = false;
            // 
            // labelNumFa
            // 
            this.labelNumFa.AutoSize = true;
            this.labelNumFa.Location = new System.Drawing.Point(721, 256);
            this.labelNumFa.Name = "labelNumFa";
            this.labelNumFa.Size = new System.Drawing.Size(166, 13);
            this.labelNumFa.TabIndex = 112;
            this.labelNumFa.Text = "Number of Facade measurments: ";
            this.labelNumFa.Visible = false;
            // 
            // checkBoxCritRes
            // 
            this.checkBoxCritRes.AutoSize = true;
            this.checkBoxCritRes.Location = new System.Drawing.Point(724, 102);
            this.checkBoxCritRes.Name = "checkBoxCritRes";
            this.checkBoxCritRes.Size = new System.Drawing.Size(237, 17);
            this.checkBoxCritRes.TabIndex = 114;
            this.checkBoxCritRes.Text = "Show critical resonances in facade spectrum";
            this.checkBoxCritRes.UseVisualStyleBackColor = true;
            this.checkBoxCritRes.CheckedChanged += new System.EventHandler(this.checkBoxCritRes_CheckedChanged);
            // 
            // checkBoxInsulDef
            // 
            this.checkBoxInsulDef.AutoSize = true;
            this.checkBoxInsulDef.Location = new System.Drawing.Point(705, 571);
            this.checkBoxInsulDef.Name = "checkBoxInsulDef";
            this.checkBoxInsulDef.Size = new System.Drawing.Size(124, 17);
            this.checkBoxInsulDef.TabIndex = 116;
            this.checkBoxInsulDef.Text = "Show insulation data";
            this.checkBoxInsulDef.UseVisualStyleBackColor = true;
            this.checkBoxInsulDef.CheckedChanged += new System.EventHandler(this.checkBoxInsulDef_CheckedChanged);
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(865, 567);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(56, 23);
            this.button3.TabIndex = 115;
            this.button3.Text = "Go";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // checkBoxCritTopsTr
            // 
            this.checkBoxCritTopsTr.AutoSize = true;
            this.checkBoxCritTopsTr.Location = new System.Drawing.Point(724, 125);
            this.checkBoxCritTopsTr.Name = "checkBoxCritTopsTr";
            this.checkBoxCritTopsTr.Size = new System.Drawing.Size(160, 17);
            this.checkBoxCritTopsTr.TabIndex = 117;
            this.checkBoxCritTopsTr.Text = "Show traffic spectrum peaks";
            this.checkBoxCritTopsTr.UseVisualStyleBackColor = true;
            this.checkBoxCritTopsTr.CheckedChanged += new System.EventHandler(this.checkBoxCritTopsTr_CheckedChanged);
            // 
            // Graphs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1165, 600);
            this.Controls.Add(this.checkBoxCritTopsTr);
            this.Controls.Add(this.checkBoxInsulDef);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.checkBoxCritRes);
            this.Controls.Add(this.labelNumTr);
            this.Controls.Add(this.labelNumFa);
            this.Controls.Add(this.checkBoxLegend);
            this.Controls.Add(this.checkBoxSmooth);
            this.Controls.Add(this.labelMaxUnfavDev);
            this.Controls.Add(this.labelUnfavDev);
            this.Controls.Add(this.labelFacadeDetails);
            this.Controls.Add(this.checkBoxTrStat);
            this.Controls.Add(this.checkBoxFaStat);
            this.Controls.Add(this.checkBoxAweight);
            this.Controls.Add(this.labelTrafficLevel);
            this.Controls.Add(this.labelIndoorLevel);
            this.Controls.Add(this.labelLevDiff);
            this.Controls.Add(this.checkBoxIndoorLevel);
            this.Controls.Add(this.checkBoxAverage);
            this.Controls.Add(this.checkBoxShiftedRefCurve);
            this.Controls.Add(this.checkBoxRefCurve);
            this.Controls.Add(this.labelImageData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zedGraphControl1);
            this.DoubleBuffered = true;
            this.Name = "Graphs";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "Graphs";
            this.Load += new System.EventHandler(this.Graphs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
