// Small stand-in for the grid/map-layer library, written from this program's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Grid
{
    /// <summary>A north-up raster of doubles in map units (metres).</summary>
    public class DoubleGrid
    {
        private int ncols;
        private int nrows;
        private double cellSize;
        private double xCentre0;   // x of the centre of the western column
        private double yCentre0;   // y of the centre of the southern row
        private double[] values;   // row 0 = northernmost row; NODATA cells hold NaN

        /// <summary>Reads an Esri ASCII grid; each cell = offset + factor * value.</summary>
        public static DoubleGrid FromAsciiFile(string path, double offset, double factor, Type cellType)
        {
            DoubleGrid g = new DoubleGrid();
            Dictionary<string, double> header = new Dictionary<string, double>();
            List<double> raw = new List<double>();
            using (StreamReader reader = new StreamReader(path))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 0)
                    {
                        continue;
                    }
                    if (raw.Count == 0 && char.IsLetter(parts[0][0]))
                    {
                        header[parts[0].ToLowerInvariant()] = double.Parse(parts[1], CultureInfo.InvariantCulture);
                        continue;
                    }
                    foreach (string p in parts)
                    {
                        raw.Add(double.Parse(p, CultureInfo.InvariantCulture));
                    }
                }
            }

            g.ncols = (int)header["ncols"];
            g.nrows = (int)header["nrows"];
            g.cellSize = header["cellsize"];
            g.xCentre0 = header.ContainsKey("xllcenter") ? header["xllcenter"] : header["xllcorner"] + g.cellSize / 2;
            g.yCentre0 = header.ContainsKey("yllcenter") ? header["yllcenter"] : header["yllcorner"] + g.cellSize / 2;
            double noData;
            bool hasNoData = header.TryGetValue("nodata_value", out noData);

            g.values = new double[g.ncols * g.nrows];
            for (int i = 0; i < g.values.Length; i++)
            {
                double v = cellType == typeof(int) ? Math.Round(raw[i]) : raw[i];
                g.values[i] = hasNoData && v == noData ? double.NaN : offset + factor * v;
            }
            return g;
        }

        /// <summary>Height at (x, y), bilinear between cell centres; NaN outside or next to NODATA.</summary>
        public double GetValue(double x, double y)
        {
            double fx = (x - xCentre0) / cellSize;
            double fy = (y - yCentre0) / cellSize;   // counted northwards from the southern row
            if (!(fx >= 0 && fx <= ncols - 1 && fy >= 0 && fy <= nrows - 1))
            {
                return double.NaN;
            }
            int i = Math.Min((int)fx, ncols - 2);
            int j = Math.Min((int)fy, nrows - 2);
            double tx = fx - i;
            double ty = fy - j;
            double south = Cell(i, j) * (1 - tx) + Cell(i + 1, j) * tx;
            double north = Cell(i, j + 1) * (1 - tx) + Cell(i + 1, j + 1) * tx;
            return south * (1 - ty) + north * ty;
        }

        /// <summary>(dz/dx)^2 + (dz/dy)^2 at (x, y) by central differences one cell wide; NaN where not available.</summary>
        public double Slope2(double x, double y)
        {
            double h = cellSize;
            double dzdx = (GetValue(x + h, y) - GetValue(x - h, y)) / (2 * h);
            double dzdy = (GetValue(x, y + h) - GetValue(x, y - h)) / (2 * h);
            return dzdx * dzdx + dzdy * dzdy;
        }

        private double Cell(int col, int rowFromSouth)
        {
            return values[(nrows - 1 - rowFromSouth) * ncols + col];
        }
    }
}
