/*
 * Checks the Graphs window by building it either from example.txt through ReadGraphs or directly
 * from band arrays with fixed room data. Each test shows the window, toggles its named checkboxes
 * and button, then compares label texts and the points and objects on its ZedGraph pane. Positions
 * on the band axis start at 1, so band i is drawn at X = i + 1; the error-bar test shows this with
 * X 1 for 50 Hz. Every test closes the forms it opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Stairway;
using Xunit;
using ZedGraph;

namespace Stairway.Tests
{
    public class GraphsTests
    {
        /// <summary>
        /// example.txt is expected next to the test assembly's build output.
        /// </summary>
        static readonly string Example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example.txt");

        static Graphs Open(string path)
        {
            Graphs g = Program.ReadGraphs(path);
            g.Show();
            return g;
        }

        /// <summary>
        /// One value per band from 50 to 5000 Hz; at zero shift the drawn "Ref curve" equals these
        /// values.
        /// </summary>
        static readonly double[] RefCurve = { 22, 26, 29, 33, 36, 39, 42, 45, 48, 51, 52, 53, 54, 55, 56, 56, 56, 56, 56, 56, 56 };

        static double[] Bands(Func<int, double> value)
        {
            return Enumerable.Range(0, 21).Select(value).ToArray();
        }

        // Room of 50 m³, partition of 10 m², 0.5 s in every band, air speed 343 m/s.
        static Graphs Open(double[] traffic, double[] facade, int numberOfFacades, int caMeth)
        {
            // Only traffic, facade, numberOfFacades and caMeth vary here. The standard deviations,
            // traffic string and RevData are null, and isUsingRevDef is false.
            Graphs g = new Graphs(traffic, null, null, facade, null, 0, numberOfFacades, 0, 0, 0, caMeth, 50, 10,
                new MaterialData(0, 0, 0, 0, 0, 343), Bands(i => 0.5), null, false, 0, 0, 0, 0, 0);
            g.Show();
            return g;
        }

        static GraphPane Pane(Graphs g)
        {
            return ((ZedGraphControl)g.Controls["zedGraphControl1"]).GraphPane;
        }

        static LineItem Curve(Graphs g, string label)
        {
            // A re-added curve keeps its label, and the cleared one stays in the list before it.
            return (LineItem)Pane(g).CurveList.Last(c => c.Label.Text == label);
        }

        static double[] Ys(Graphs g, string label)
        {
            // Reads the Y of every point in drawing order, one per band.
            IPointList points = Curve(g, label).Points;
            return Enumerable.Range(0, points.Count).Select(i => points[i].Y).ToArray();
        }

        static string Text(Graphs g, string name)
        {
            return g.Controls[name].Text;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value changes, so tests that need a
        /// state again switch it off and on.
        /// </summary>
        static void Check(Graphs g, string name, bool on)
        {
            ((CheckBox)g.Controls[name]).Checked = on;
        }

        [Fact]
        public void ChartOpensWithExampleCurvesAndLabels()
        {
            Graphs g = Open(Example);
            GraphPane pane = Pane(g);
            Assert.Equal("Traffic vs Facade spectrum ", pane.Title.Text);
            // The first traffic point is 38.2 plus the 6 dB facade addition that labelTrafficLevel
            // also names.
            Assert.Equal(38.2 + 6, pane.CurveList["Traffic"].Points[0].Y, 6);
            // This is the Sabine absorption area, using 24·ln10/343 ≈ 0.1611; for 50 m³ and 0.9 s
            // it gives a ≈ 8.95 m².
            double a = 24 * Math.Log(10) / 343 * 50 / 0.9;
            // With a 10 m² partition, 10·log10(10/8.95) ≈ 0.48, so the first point is about 21.4 +
            // 0.48 − 3 ≈ 18.88 dB.
            Assert.Equal(21.4 + 10 * Math.Log10(10 / a) - 3, pane.CurveList["Appartent sound reduction"].Points[0].Y, 6);
            Assert.Equal("Traffic level at facade (+6 dB): 73.5 dB(A)", Text(g, "labelTrafficLevel"));
            Assert.Equal("Number of Traffic measurments: 5", Text(g, "labelNumTr"));
            Assert.Equal("Number of Facade measurments: 3", Text(g, "labelNumFa"));
            // Lines at X 4 and 19 mark bands 3 and 18, which are 100 and 3150 Hz.
            Assert.Equal(new double[] { 4, 19 }, pane.GraphObjList.OfType<LineObj>().Select(l => l.Location.X).ToArray());
            Assert.Equal("5000", pane.XAxis.Scale.TextLabels[20]);
            g.Close();
        }

        [Fact]
        public void GoShowsFacadeInsulationInWall()
        {
            Graphs g = Open(Example);
            Check(g, "checkBoxInsulDef", true);
            ((Button)g.Controls["button3"]).PerformClick();
            Wall wall = Application.OpenForms.OfType<Wall>().Single();
            ListBox list = (ListBox)wall.Controls["listBoxInsulation"];
            Assert.Equal(21, list.Items.Count);
            Assert.Equal("50 Hz: 18.9 dB", list.Items[0]);
            wall.Close();
            g.Close();
        }

        [Fact]
        public void RatingAtExactly32DbWithoutShift()
        {
            double[] facade = (double[])RefCurve.Clone();
            // Only band 10 (500 Hz) lies below the reference, by 52 − 20 = 32 dB. A sum of exactly
            // 32 keeps the shift at zero, so Dw is the reference's 52 at 500 Hz.
            facade[10] = 20;
            Graphs g = Open(null, facade, 3, 1);
            Check(g, "checkBoxAverage", true);
            Check(g, "checkBoxRefCurve", true);
            Assert.Equal("Level difference, Dw(C;Ctr;C_(50-5000);Ctr_(50-5000)) = 52(-19;-20;-18;-20) dB", Text(g, "labelLevDiff"));
            Assert.Equal("Sum of unfavorabile deviations: 32 dB", Text(g, "labelUnfavDev"));
            Assert.Equal("Maximum unfavorable deviation: 32 dB at 500 Hz", Text(g, "labelMaxUnfavDev"));
            g.Close();
        }

        [Fact]
        public void IndoorLevelFollowsFormulaAndRepeats()
        {
            Graphs g = Open(Bands(i => 60), Bands(i => 25 + 1.5 * i), 3, 0);
            Check(g, "checkBoxAverage", true);
            Check(g, "checkBoxRefCurve", true);
            // Kept so the end of the test can check that the indoor-level toggles leave the rating
            // unchanged.
            string rating = Text(g, "labelLevDiff");
            Check(g, "checkBoxRefCurve", false);
            // Traffic + 6 − measured facade + 10·log10(S/10) + 10·log10(T/0.5) − 10·log10(V/31) − 3.
            string indoor = "Indoor Level, L_ekv,A,24h: " + Math.Round(g.sumLevel(Bands(i => 66 - (25 + 1.5 * i) - 10 * Math.Log10(50 / 31.0) - 3)), 1);
            Check(g, "checkBoxIndoorLevel", true);
            Assert.Equal(indoor, Text(g, "labelIndoorLevel"));
            Check(g, "checkBoxIndoorLevel", false);
            // Switching off and on again must reproduce the same label text.
            Check(g, "checkBoxIndoorLevel", true);
            Assert.Equal(indoor, Text(g, "labelIndoorLevel"));
            double[] shown = Ys(g, "Indoor level");
            Check(g, "checkBoxAweight", false);
            // Switching A-weighting off and on re-adds the indoor curve under another label with
            // the same points; Curve takes the last one.
            Check(g, "checkBoxAweight", true);
            Assert.Equal(shown, Ys(g, "Indoor level etter A-veiing"));
            Check(g, "checkBoxRefCurve", true);
            Assert.Equal(rating, Text(g, "labelLevDiff"));
            g.Close();
        }

        [Fact]
        public void TitleFollowsWhichDataArePresent()
        {
            Graphs empty = Open(null);
            Graphs traffic = Open(Bands(i => 60), null, 0, 0);
            Graphs facade = Open(null, Bands(i => 40), 3, 1);
            // The pane title names the data present: none, only traffic, or only facade.
            Assert.Equal(new[] { "Empty", "Traffic", "Facade" }, new[] { empty, traffic, facade }.Select(g => Pane(g).Title.Text));
            empty.Close();
            traffic.Close();
            facade.Close();
        }

        [Fact]
        public void CalculatedFacadeConversionDiffersFromMeasured()
        {
            // With T = 0.5 s, a ≈ 16.11 m² and 10·log10(10/16.11) ≈ −2.07.
            double a = 24 * Math.Log(10) / 343 * 50 / 0.5;
            Graphs r = Open(null, Bands(i => 40), 0, 0);
            Graphs d = Open(null, Bands(i => 40), 0, 1);
            Graphs unlabelled = Open(null, Bands(i => 40), 3, 9);
            // caMeth 0 leaves the apparent sound reduction at 40. caMeth 1 gives the level
            // difference 40 + 2.07 + 3 ≈ 45.07. caMeth 9 with three facades leaves 40 under an
            // empty label.
            Assert.Equal(40, Curve(r, "Appartent sound reduction").Points[0].Y, 6);
            Assert.Equal(40 - 10 * Math.Log10(10 / a) + 3, Curve(d, "Level difference").Points[0].Y, 6);
            Assert.Equal(40, Curve(unlabelled, "").Points[0].Y, 6);
            r.Close();
            d.Close();
            unlabelled.Close();
        }

        [Fact]
        public void LegendHidesAndShows()
        {
            Graphs g = Open(Example);
            Check(g, "checkBoxLegend", false);
            Assert.False(Pane(g).Legend.IsVisible);
            Check(g, "checkBoxLegend", true);
            Assert.True(Pane(g).Legend.IsVisible);
            g.Close();
        }

        [Fact]
        public void SmoothCurves()
        {
            Graphs g = Open(Example);
            Check(g, "checkBoxSmooth", true);
            Assert.True(Curve(g, "Traffic").Line.IsSmooth && Curve(g, "Appartent sound reduction").Line.IsSmooth);
            Check(g, "checkBoxSmooth", false);
            Assert.False(Curve(g, "Traffic").Line.IsSmooth || Curve(g, "Appartent sound reduction").Line.IsSmooth);
            g.Close();
        }

        [Fact]
        public void AweightingTogglesTrafficCurve()
        {
            Graphs g = Open(Example);
            Check(g, "checkBoxAweight", false);
            // Turning A-weighting off adds back the 30.2 dB that A-weighting removes at 50 Hz, and
            // the axis title changes unit.
            Assert.Equal(44.2 + 30.2, Curve(g, "Traffic").Points[0].Y, 6);
            Assert.Equal("Magnitude [dB]", Pane(g).YAxis.Title.Text);
            Check(g, "checkBoxAweight", true);
            Assert.Equal(44.2, Curve(g, "Traffic").Points[0].Y, 6);
            Assert.Equal("Magnitude [db(A)]", Pane(g).YAxis.Title.Text);
            g.Close();
        }

        [Fact]
        public void CriticalFrequencyAndMassAirMassMarkers()
        {
            Graphs g = Open(Example);
            Check(g, "checkBoxCritRes", true);
            GraphObjList objs = Pane(g).GraphObjList;
            // The arrows at X 17 and 12 point at 2000 and 630 Hz.
            Assert.Equal(new double[] { 17, 12 }, objs.OfType<ArrowObj>().Select(o => o.Location.X));
            Assert.Equal(new[] { "Critical\n frequency", "Critical\n frequency", "Mas-air-mass\n resonance" }, objs.OfType<TextObj>().Select(o => o.Text));
            // Both marker tests find the box 1.23156 to the left of its marker's X.
            Assert.Equal(3 - 1.23156, objs.OfType<BoxObj>().Single().Location.X, 6);
            Check(g, "checkBoxCritRes", false);
            // Unchecking hides the markers without removing them; LineObj items are not checked.
            Assert.All(objs.Where(o => o.GetType() != typeof(LineObj)), o => Assert.False(o.IsVisible));
            g.Close();
        }

        [Fact]
        public void TrafficPeakFromRevolutionsAndCylinders()
        {
            Graphs g = Open(Example);
            Check(g, "checkBoxCritTopsTr", true);
            TextObj peak = Pane(g).GraphObjList.OfType<TextObj>().Single();
            Assert.Equal("Traffic\n peak", peak.Text);
            // The traffic peak sits at X 1, the 50 Hz band.
            Assert.Equal(1, peak.Location.X);
            Assert.Equal(1 - 1.23156, Pane(g).GraphObjList.OfType<BoxObj>().Single().Location.X, 6);
            Check(g, "checkBoxCritTopsTr", false);
            Assert.False(peak.IsVisible);
            g.Close();
        }

        [Fact]
        public void ErrorBarsHalfAStdDevEitherSide()
        {
            Graphs g = Open(Example);
            Check(g, "checkBoxTrStat", true);
            Check(g, "checkBoxFaStat", true);
            PointPair tr = Pane(g).CurveList["Traffic data std.dev."].Points[0];
            PointPair fa = Pane(g).CurveList["Facade data std.dev."].Points[0];
            double fa0 = Curve(g, "Appartent sound reduction").Points[0].Y;
            Assert.Equal(new double[] { 1, 1 }, new[] { tr.X, fa.X });
            // Each bar runs from value − σ/2 (Y) to value + σ/2 (Z); the first traffic σ is 3.1
            // around the shown 44.2 dB.
            Assert.Equal(44.2 - 3.1 / 2, tr.Y, 6);
            Assert.Equal(44.2 + 3.1 / 2, tr.Z, 6);
            Assert.Equal(fa0 - 2.4 / 2, fa.Y, 6);
            Assert.Equal(fa0 + 2.4 / 2, fa.Z, 6);
            g.Close();
        }

        [Fact]
        public void ReferenceCurveRating()
        {
            Graphs g = Open(null, RefCurve.Select(v => v + 5).ToArray(), 3, 1);
            Check(g, "checkBoxAverage", true);
            Check(g, "checkBoxRefCurve", true);
            Assert.Equal(RefCurve, Ys(g, "Ref curve"));
            // Raising the reference by 7 dB puts it 2 dB above the data in each of the 16 bands
            // from 100 to 3150 Hz, and 16 × 2 = 32 is the largest sum allowed. So Dw is 52 + 7 =
            // 59, and the first deviation, at 100 Hz, is the maximum of 2 dB.
            Assert.Equal("Level difference, Dw(C;Ctr;C_(50-5000);Ctr_(50-5000)) = 59(-2;-6;-2;-12) dB", Text(g, "labelLevDiff"));
            Assert.Equal("Sum of unfavorabile deviations: 32 dB", Text(g, "labelUnfavDev"));
            Assert.Equal("Maximum unfavorable deviation: 2 dB at 100 Hz", Text(g, "labelMaxUnfavDev"));
            // getStat returns Dw, the deviation sum, the maximum deviation and the four spectrum
            // terms in the order the label prints them, then two more values.
            Assert.Equal(new double[] { 59, 32, 2, -2, -6, -2, -12, 3, 1 }, g.getStat());
            Check(g, "checkBoxAverage", false);
            // Unchecking the average resets the result label.
            Assert.Equal("Results:", Text(g, "labelLevDiff"));
            g.Close();
        }

        [Fact]
        public void ShiftedReferenceCurve()
        {
            Graphs g = Open(null, RefCurve.Select(v => v + 5).ToArray(), 3, 1);
            Check(g, "checkBoxAverage", true);
            Check(g, "checkBoxShiftedRefCurve", true);
            // The shifted curve is the reference raised by the 7 dB shift.
            Assert.Equal(RefCurve.Select(v => v + 7), Ys(g, "Shifted referance curve"));
            Assert.Equal("Level difference, Dw(C;Ctr;C_(50-5000);Ctr_(50-5000)) = 59(-2;-6;-2;-12) dB", Text(g, "labelLevDiff"));
            g.Close();
        }

        [Fact]
        public void RatingLowersCurveOrStepsBackPast32Db()
        {
            // A lowered facade needs a shift of −3: 16 bands × 2 dB = 32, so Dw is 49.
            Graphs lowered = Open(null, RefCurve.Select(v => v - 5).ToArray(), 3, 1);
            double[] steps = RefCurve.Select(v => v + 5).ToArray();
            // At +7 the 100 Hz band now deviates 3 dB, giving a sum of 33, which is over 32. The
            // shift steps back to +6: 15 × 1 + 2 = 17, and Dw is 58.
            steps[3] -= 1;
            Graphs steppedBack = Open(null, steps, 3, 1);
            foreach (Graphs g in new[] { lowered, steppedBack }) {
                Check(g, "checkBoxAverage", true);
                Check(g, "checkBoxRefCurve", true);
            }
            Assert.Equal(new double[] { 49, 32 }, lowered.getStat().Take(2));
            Assert.Equal(new double[] { 58, 17 }, steppedBack.getStat().Take(2));
            lowered.Close();
            steppedBack.Close();
        }
    }
}
