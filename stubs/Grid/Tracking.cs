// Small stand-in for the track library, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using Grid;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace Tracking
{
    /// <summary>A GPS track point in UTM metres.</summary>
    public class TrackPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double H { get; set; } = double.NaN;
        public DateTime Time { get; set; }
        public double Velo { get; set; }
    }

    public static class GpxIO
    {
        private static readonly XNamespace Gpx = "http://www.topografix.com/GPX/1/1";

        /// <summary>Every trkpt of a GPX 1.1 file, in file order, projected to the UTM zone of the first point.</summary>
        public static IList<TrackPoint> ReadData(string path)
        {
            List<TrackPoint> points = new List<TrackPoint>();
            MathTransform transform = null;
            foreach (XElement pt in XDocument.Load(path).Descendants(Gpx + "trkpt"))
            {
                double lat = (double)pt.Attribute("lat");
                double lon = (double)pt.Attribute("lon");
                if (transform == null)
                {
                    int zone = (int)Math.Floor((lon + 180) / 6) + 1;
                    transform = new CoordinateTransformationFactory().CreateFromCoordinateSystems(
                        GeographicCoordinateSystem.WGS84, ProjectedCoordinateSystem.WGS84_UTM(zone, lat >= 0)).MathTransform;
                }
                double[] xy = transform.Transform(new[] { lon, lat });
                TrackPoint p = new TrackPoint();
                p.X = xy[0];
                p.Y = xy[1];
                XElement time = pt.Element(Gpx + "time");
                if (time != null)
                {
                    p.Time = XmlConvert.ToDateTime(time.Value, XmlDateTimeSerializationMode.Utc);
                }
                points.Add(p);
            }
            return points;
        }
    }

    public static class Track
    {
        /// <summary>Sets each point's H to the grid's height at its position.</summary>
        public static void AssignHeight(IList<TrackPoint> points, DoubleGrid grid)
        {
            foreach (TrackPoint p in points)
            {
                p.H = grid.GetValue(p.X, p.Y);
            }
        }
    }
}
