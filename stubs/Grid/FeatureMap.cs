// Small stand-in for the grid/map-layer library, written from this program's calls.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace Grid
{
    public enum Forest { Not, None, Few, Some, Other, Wooded, Lots, Trees, Rocky, UnderRocks }

    public enum Water { Not, Narrow, Wide }

    public enum Undergrowth { Not, Yes, Undefinable }

    public enum Paths { Not, Noninteresting, Tiny, Big, Main, Ground, Houses }

    public enum Passable { Not, Yes }

    /// <summary>The six map layers, each a classified TIFF raster georeferenced by its .tfw world file.</summary>
    public class FeatureMap
    {
        private readonly Layer forest, water, undergrowth, paths, ground, passable;

        public FeatureMap(string forestFile, string waterFile, string undergrowthFile, string pathsFile, string groundFile, string passableFile)
        {
            forest = new Layer(forestFile);
            water = new Layer(waterFile);
            undergrowth = new Layer(undergrowthFile);
            paths = new Layer(pathsFile);
            ground = new Layer(groundFile);
            passable = new Layer(passableFile);
        }

        /// <summary>The pixel values of the six layers at (x, y); 0 where off a raster.</summary>
        public MapPointFeatures GetMapPoint(double x, double y)
        {
            MapPointFeatures m = new MapPointFeatures();
            m.Forest = forest.Get(x, y);
            m.Water = water.Get(x, y);
            m.Undergrowth = undergrowth.Get(x, y);
            m.Paths = paths.Get(x, y);
            m.Ground = ground.Get(x, y);
            m.Passable = passable.Get(x, y);
            return m;
        }

        private class Layer
        {
            private readonly int width, height;
            private readonly byte[] codes;
            private readonly double pixelWidth, pixelHeight, x0, y0;   // world file A, E, C, F

            public Layer(string file)
            {
                string[] w = File.ReadAllLines(Path.ChangeExtension(file, ".tfw"));
                pixelWidth = double.Parse(w[0], CultureInfo.InvariantCulture);
                pixelHeight = double.Parse(w[3], CultureInfo.InvariantCulture);
                x0 = double.Parse(w[4], CultureInfo.InvariantCulture);
                y0 = double.Parse(w[5], CultureInfo.InvariantCulture);

                using (Bitmap bmp = new Bitmap(file))
                {
                    width = bmp.Width;
                    height = bmp.Height;
                    bool indexed = (bmp.PixelFormat & PixelFormat.Indexed) != 0;
                    PixelFormat format = indexed ? bmp.PixelFormat : PixelFormat.Format32bppArgb;
                    int bits = Image.GetPixelFormatSize(format);
                    BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, format);
                    int stride = Math.Abs(data.Stride);
                    byte[] raw = new byte[stride * height];
                    Marshal.Copy(data.Scan0, raw, 0, raw.Length);
                    bmp.UnlockBits(data);

                    codes = new byte[width * height];
                    for (int row = 0; row < height; row++)
                    {
                        for (int col = 0; col < width; col++)
                        {
                            int bit = col * bits;
                            byte b = raw[row * stride + bit / 8];
                            if (!indexed)
                            {
                                b = raw[row * stride + col * 4 + 2];   // red of BGRA
                            }
                            else if (bits < 8)
                            {
                                b = (byte)((b >> (8 - bits - bit % 8)) & ((1 << bits) - 1));
                            }
                            codes[row * width + col] = b;
                        }
                    }
                }
            }

            public int Get(double x, double y)
            {
                int col = (int)Math.Floor((x - x0) / pixelWidth + 0.5);
                int row = (int)Math.Floor((y - y0) / pixelHeight + 0.5);
                if (col < 0 || col >= width || row < 0 || row >= height)
                {
                    return 0;
                }
                return codes[row * width + col];
            }
        }
    }

    /// <summary>The raw pixel values (class codes) of the six layers at one point.</summary>
    public class MapPointFeatures
    {
        public int Forest;
        public int Water;
        public int Undergrowth;
        public int Paths;
        public int Ground;
        public int Passable;
    }

    /// <summary>The layer values at one point as classes.</summary>
    [Serializable]
    public class ClassifiedMapPointFeatures
    {
        public Forest Forest { get; set; }
        public Water Water { get; set; }
        public Undergrowth Undergrowth { get; set; }
        public Paths Paths { get; set; }
        public Passable Passable { get; set; }

        public ClassifiedMapPointFeatures()
        {
        }

        public ClassifiedMapPointFeatures(MapPointFeatures m)
        {
            Forest = (Forest)m.Forest;
            Water = (Water)m.Water;
            Undergrowth = (Undergrowth)m.Undergrowth;
            Paths = m.Paths == 0 && m.Ground != 0 ? Paths.Ground : (Paths)m.Paths;
            Passable = (Passable)m.Passable;
        }

        public override bool Equals(object obj)
        {
            ClassifiedMapPointFeatures o = obj as ClassifiedMapPointFeatures;
            return o != null && o.Forest == Forest && o.Water == Water && o.Undergrowth == Undergrowth
                && o.Paths == Paths && o.Passable == Passable;
        }

        public override int GetHashCode()
        {
            return (((((int)Forest * 31 + (int)Water) * 31 + (int)Undergrowth) * 31 + (int)Paths) * 31) + (int)Passable;
        }
    }
}
