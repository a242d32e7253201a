/*
 * Reads a parameter file into a dictionary keyed by each line's first word, turns the remaining
 * words into doubles, and passes them in a fixed order to the Graphs constructor; Main runs the
 * result as the application window. The values and value helpers return null or 0 for an absent
 * name, so a partial file still yields a window.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Stairway
{
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // With no command-line argument the path is null, and the window opens with no data.
            Application.Run(ReadGraphs(args.Length > 0 ? args[0] : null));
        }

        /// <summary>
        /// Builds the Graphs window from an input file with one line per constructor parameter: its
        /// name, then its values separated by spaces. An absent name gives null, 0 or false, and a
        /// null path gives a window with no data.
        /// </summary>
        public static Graphs ReadGraphs(string path)
        {
            // Each entry keeps the whole split line, name included, so a name's values start at
            // index 1.
            Dictionary<string, string[]> lines = new Dictionary<string, string[]>();
            if (path != null)
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length > 0)
                        lines[words[0]] = words;
                }
            }
            // matData must hold at least six numbers, which become the six MaterialData arguments
            // in order.
            double[] m = values(lines, "matData");
            double[] r = values(lines, "rData");
            // trafficString is rejoined with single spaces, so runs of spaces or tabs collapse.
            // isUsingRevDef is false when absent and otherwise is Boolean.Parse of its first
            // value. The int casts truncate, so 2.9 gives 2.
            return new Graphs(
                values(lines, "trafficArr"), values(lines, "trafficStdDev"),
                lines.ContainsKey("trafficString") ? String.Join(" ", lines["trafficString"], 1, lines["trafficString"].Length - 1) : null,
                values(lines, "facadeArr"), values(lines, "facadeStdDev"),
                value(lines, "buildingsCorr"), (int)value(lines, "numberOfFacades"), (int)value(lines, "numberOfTraffics"),
                (int)value(lines, "trSpeed"), (int)value(lines, "trSpeed2"), (int)value(lines, "caMeth"),
                value(lines, "rVolume"), value(lines, "pArea"),
                m == null ? null : new MaterialData(m[0], m[1], m[2], m[3], m[4], m[5]),
                values(lines, "revTime"), r == null ? null : new RevData(r),
                lines.ContainsKey("isUsingRevDef") && Boolean.Parse(lines["isUsingRevDef"][1]),
                value(lines, "crit1"), value(lines, "crit2"), value(lines, "mamf"),
                (int)value(lines, "sylnr"), (int)value(lines, "opm"));
        }

        private static double[] values(Dictionary<string, string[]> lines, string name)
        {
            if (!lines.ContainsKey(name))
                return null;
            // A name with no values gives an empty array, not null.
            double[] arr = new double[lines[name].Length - 1];
            for (int i = 0; i < arr.Length; i++)
                arr[i] = Double.Parse(lines[name][i + 1], CultureInfo.InvariantCulture);
            return arr;
        }

        private static double value(Dictionary<string, string[]> lines, string name)
        {
            // Only the first number is used; a name line with no numbers makes the index throw
            // IndexOutOfRangeException.
            return lines.ContainsKey(name) ? values(lines, name)[0] : 0;
        }
    }
}
