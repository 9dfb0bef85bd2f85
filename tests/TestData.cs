using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Tracking;

namespace GPSLearning.Tests
{
    /// <summary>
    /// Input files for one small area near 47° N, 8.5° E (UTM 32N): two GPX tracks running east,
    /// fast (about 3 m/s) on a big path through open land in the west and slow (about 1.5 m/s) on
    /// a tiny path through dense forest in the east; a height grid rising 0.1 m per metre to the
    /// east; and the six layer rasters with world files. North of the tracks there is a strip of
    /// ground without paths, and north of that a strip off any path.
    /// </summary>
    internal static class TestData
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "gpslearning-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string HeightFile = Path.Combine(Folder, "height.asc");
        public static readonly string ForestFile = Path.Combine(Folder, "area_forest.tif");
        public static readonly string[] GpxFiles = { Path.Combine(Folder, "track1.gpx"), Path.Combine(Folder, "track2.gpx") };
        public static readonly string TrainingSetFile = Path.Combine(Folder, "trainingset.xml");
        public const int PointsPerTrack = 160;
        public const int Instances = 2 * (PointsPerTrack - 1);
        public static double SplitX, TrackY;

        static TestData()
        {
            Directory.CreateDirectory(Folder);
            WriteGpx(GpxFiles[0], Track(47.0000));
            WriteGpx(GpxFiles[1], Track(47.0003));
            List<TrackPoint> points = GpxFiles.SelectMany(GpxIO.ReadData).ToList();
            SplitX = points[PointsPerTrack / 2].X;
            TrackY = points[0].Y;
            double x0 = Math.Floor(points.Min(p => p.X)) - 200, y0 = Math.Floor(TrackY) - 200;
            WriteHeightGrid(x0, y0, 120, 60);
            WriteLayers(x0, y0 + 600, 240, 120);
            TrainingSet set = new TrainingSet(HeightFile, ForestFile, Layer("water"), Layer("undergrowth"), Layer("paths_training"),
                Layer("ground"), Layer("passable"), GpxFiles, 0, 0, 1, DegradeMethod.None);
            TrainingSetSerializer.SerializeToXml(TrainingSetFile, set);
        }

        public static string Layer(string name)
        {
            return Path.Combine(Folder, "area_" + name + ".tif");
        }

        public static string NewFile(string name)
        {
            return Path.Combine(Folder, Guid.NewGuid().ToString("N") + "-" + name);
        }

        /// <summary>Points one second apart: the first half about 3 m/s eastwards, then about 1.5 m/s.</summary>
        public static IEnumerable<Tuple<double, double, double>> Track(double lat)
        {
            double lon = 8.5;
            for (int i = 0; i < PointsPerTrack; i++)
            {
                yield return Tuple.Create(lat, lon, (double)i);
                lon += i < PointsPerTrack / 2 ? 4e-5 : 2e-5;
            }
        }

        /// <summary>Writes a GPX 1.1 track of (lat, lon, seconds after the start) points.</summary>
        public static string WriteGpx(string file, IEnumerable<Tuple<double, double, double>> points)
        {
            DateTime start = new DateTime(2020, 5, 1, 10, 0, 0, DateTimeKind.Utc);
            StringBuilder gpx = new StringBuilder("<?xml version=\"1.0\"?>\n<gpx version=\"1.1\" creator=\"tests\" xmlns=\"http://www.topografix.com/GPX/1/1\"><trk><trkseg>\n");
            foreach (Tuple<double, double, double> p in points)
                gpx.AppendFormat(CultureInfo.InvariantCulture, "<trkpt lat=\"{0}\" lon=\"{1}\"><time>{2:yyyy-MM-ddTHH:mm:ssZ}</time></trkpt>\n", p.Item1, p.Item2, start.AddSeconds(p.Item3));
            File.WriteAllText(file, gpx.Append("</trkseg></trk></gpx>\n").ToString());
            return file;
        }

        /// <summary>10 m cells from (x0, y0), heights in centimetres rising 10 cm per metre eastwards.</summary>
        private static void WriteHeightGrid(double x0, double y0, int ncols, int nrows)
        {
            StringBuilder asc = new StringBuilder(string.Format(CultureInfo.InvariantCulture,
                "ncols {0}\nnrows {1}\nxllcorner {2}\nyllcorner {3}\ncellsize 10\nNODATA_value -9999\n", ncols, nrows, x0, y0));
            for (int row = 0; row < nrows; row++)
                asc.AppendLine(string.Join(" ", Enumerable.Range(0, ncols).Select(col => (10000 + col * 100).ToString(CultureInfo.InvariantCulture))));
            File.WriteAllText(HeightFile, asc.ToString());
        }

        /// <summary>5 m pixels, the upper left one's corner at (x0, yTop).</summary>
        private static void WriteLayers(double x0, double yTop, int width, int height)
        {
            Func<double, double, bool> west = (x, y) => x < SplitX;
            // Tracks run below TrackY + 50; ground without paths up to TrackY + 100; no path beyond.
            Func<double, double, int> band = (x, y) => y < TrackY + 50 ? 0 : y < TrackY + 100 ? 1 : 2;
            WriteLayer(ForestFile, x0, yTop, width, height, (x, y) => west(x, y) ? 1 : 6);
            WriteLayer(Layer("water"), x0, yTop, width, height, (x, y) => 0);
            WriteLayer(Layer("undergrowth"), x0, yTop, width, height, (x, y) => 0);
            WriteLayer(Layer("paths_training"), x0, yTop, width, height, (x, y) => band(x, y) > 0 ? 0 : west(x, y) ? 3 : 2);
            WriteLayer(Layer("ground"), x0, yTop, width, height, (x, y) => band(x, y) == 1 ? 1 : 0);
            WriteLayer(Layer("passable"), x0, yTop, width, height, (x, y) => 1);
        }

        private static void WriteLayer(string file, double x0, double yTop, int width, int height, Func<double, double, int> code)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                for (int row = 0; row < height; row++)
                    for (int col = 0; col < width; col++)
                    {
                        int c = code(x0 + 5 * col + 2.5, yTop - 5 * row - 2.5);
                        bitmap.SetPixel(col, row, Color.FromArgb(c, c, c));
                    }
                bitmap.Save(file, ImageFormat.Tiff);
            }
            File.WriteAllText(Path.ChangeExtension(file, ".tfw"), string.Format(CultureInfo.InvariantCulture, "5\n0\n0\n-5\n{0}\n{1}\n", x0 + 2.5, yTop - 2.5));
        }
    }
}
