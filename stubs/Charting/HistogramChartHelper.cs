// Plain stand-in for the histogram helper, written from this program's calls only.
// No package serves this helper, so it is kept here: it counts the Y values of one
// chart series into intervals of equal width and puts the counts into another series.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace NiceHistogram
{
    public class HistogramChartHelper
    {
        public double SegmentIntervalWidth { get; set; }

        public void CreateHistogram(Chart chart, string dataSeriesName, string histogramSeriesName)
        {
            double width = SegmentIntervalWidth;

            List<double> values = new List<double>();
            foreach (DataPoint point in chart.Series[dataSeriesName].Points)
            {
                double v = point.YValues[0];
                if (!double.IsNaN(v) && !double.IsInfinity(v))
                {
                    values.Add(v);
                }
            }
            Series histogram = chart.Series[histogramSeriesName];
            if (values.Count == 0)
            {
                return;
            }

            // Interval i is [(first + i) * width, (first + i + 1) * width). The tiny tolerance keeps
            // values such as 0.3 with width 0.1 in the interval they start, despite rounding.
            long first = IntervalOf(values.Min(), width);
            int count = (int)(IntervalOf(values.Max(), width) - first) + 1;
            int[] counts = new int[count];
            foreach (double v in values)
            {
                counts[(int)(IntervalOf(v, width) - first)]++;
            }

            histogram.Points.Clear();
            for (int i = 0; i < count; i++)
            {
                histogram.Points.AddXY((first + i + 0.5) * width, counts[i]);
            }

            ChartArea area = string.IsNullOrEmpty(histogram.ChartArea) ? chart.ChartAreas[0] : chart.ChartAreas[histogram.ChartArea];
            area.AxisX.Minimum = first * width;
            area.AxisX.Maximum = (first + count) * width;
            area.AxisX.Interval = width;
        }

        private static long IntervalOf(double value, double width)
        {
            return (long)Math.Floor(value / width + 1e-9);
        }
    }
}
