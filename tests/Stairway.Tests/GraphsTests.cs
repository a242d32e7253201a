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
        static readonly string Example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example.txt");

        static Graphs Open(string path)
        {
            Graphs g = Program.ReadGraphs(path);
            g.Show();
            return g;
        }

        static readonly double[] RefCurve = { 22, 26, 29, 33, 36, 39, 42, 45, 48, 51, 52, 53, 54, 55, 56, 56, 56, 56, 56, 56, 56 };

        static double[] Bands(Func<int, double> value)
        {
            return Enumerable.Range(0, 21).Select(value).ToArray();
        }

        // Room of 50 m³, partition of 10 m², 0.5 s in every band, air speed 343 m/s.
        static Graphs Open(double[] traffic, double[] facade, int numberOfFacades, int caMeth)
        {
            Graphs g = new Graphs(traffic, null, null, facade, null, 0, numberOfFacades, 0, 0, 0, caMeth, 50, 10,
                new MaterialData(0, 0, 0, 0, 0, 343), Bands(i => 0.5), null, false, 0, 0, 0, 0, 0);
            g.Show();
            return g;
        }

        static GraphPane Pane(Graphs g)
        {
            return ((ZedGraphControl)g.Controls["zedGraphControl1"]).GraphPane;
        }

        static string Text(Graphs g, string name)
        {
            return g.Controls[name].Text;
        }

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
            Assert.Equal(38.2 + 6, pane.CurveList["Traffic"].Points[0].Y, 6);
            double a = 24 * Math.Log(10) / 343 * 50 / 0.9;
            Assert.Equal(21.4 + 10 * Math.Log10(10 / a) - 3, pane.CurveList["Appartent sound reduction"].Points[0].Y, 6);
            Assert.Equal("Traffic level at facade (+6 dB): 73.5 dB(A)", Text(g, "labelTrafficLevel"));
            Assert.Equal("Number of Traffic measurments: 5", Text(g, "labelNumTr"));
            Assert.Equal("Number of Facade measurments: 3", Text(g, "labelNumFa"));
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
            string rating = Text(g, "labelLevDiff");
            Check(g, "checkBoxRefCurve", false);
            // Traffic + 6 − measured facade + 10·log10(S/10) + 10·log10(T/0.5) − 10·log10(V/31) − 3.
            string indoor = "Indoor Level, L_ekv,A,24h: " + Math.Round(g.sumLevel(Bands(i => 66 - (25 + 1.5 * i) - 10 * Math.Log10(50 / 31.0) - 3)), 1);
            Check(g, "checkBoxIndoorLevel", true);
            Assert.Equal(indoor, Text(g, "labelIndoorLevel"));
            Check(g, "checkBoxIndoorLevel", false);
            Check(g, "checkBoxIndoorLevel", true);
            Assert.Equal(indoor, Text(g, "labelIndoorLevel"));
            Check(g, "checkBoxRefCurve", true);
            Assert.Equal(rating, Text(g, "labelLevDiff"));
            g.Close();
        }
    }
}
