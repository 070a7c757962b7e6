// Stand-in for the ComponentOne WPF FlexChart control, written for this project.
// It keeps the series, axes and items it is given and draws them as a plain scatter plot.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace C1.Chart
{
    public enum ChartType
    {
        Scatter
    }
}

namespace C1.WPF.Chart
{
    public class ChartStyle
    {
        public Brush Stroke { get; set; }

        public Brush Fill { get; set; }

        public double StrokeThickness { get; set; } = 1;
    }

    public class Series
    {
        /// <summary>
        /// Name of the item member that gives the Y value.
        /// </summary>
        public string Binding { get; set; }

        public C1.Chart.ChartType ChartType { get; set; }

        public string SeriesName { get; set; }

        public ChartStyle Style { get; set; }
    }

    /// <summary>
    /// A chart axis. NaN means automatic. Also used by the report's chart field.
    /// </summary>
    public class Axis
    {
        public bool AxisLine { get; set; }

        public bool MajorGrid { get; set; }

        public double MajorUnit { get; set; } = double.NaN;

        public double Min { get; set; } = double.NaN;

        public double Max { get; set; } = double.NaN;

        public string Title { get; set; }

        /// <summary>
        /// .NET number format of the labels, such as "0.00".
        /// </summary>
        public string Format { get; set; }
    }

    /// <summary>
    /// This stub draws every series as dots of radius 2 whatever its ChartType, while the real
    /// FlexChart also draws lines, bars and other types.
    /// </summary>
    public class C1FlexChart : Control
    {
        private const double PAD = 40;
        private const int GRID_MAX = 200;
        private const double DEFAULT_WIDTH = 400;
        private const double DEFAULT_HEIGHT = 300;

        private IEnumerable m_items;
        private ChartStyle m_plot;
        private int m_update;

        public C1FlexChart()
        {
            // Here only the Series collection, ItemsSource, PlotStyle and EndUpdate cause a
            // redraw, and changes to axis or series properties do not; the real chart updates on
            // those.
            Series.CollectionChanged += (s, e) => Redraw();
        }

        /// <summary>
        /// Name of the item member that gives the X value.
        /// </summary>
        public string BindingX { get; set; }

        public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();

        public ChartStyle PlotStyle
        {
            get { return m_plot; }
            set
            {
                m_plot = value;
                Redraw();
            }
        }

        public IEnumerable ItemsSource
        {
            get { return m_items; }
            set
            {
                // The stub does not follow later changes inside the collection, unlike the real
                // FlexChart, which updates when an observable source changes.
                m_items = value;
                Redraw();
            }
        }

        public void BeginUpdate()
        {
            m_update++;
        }

        public void EndUpdate()
        {
            if (m_update > 0)
                m_update--;
            Redraw();
        }

        /// <summary>
        /// Given unlimited room (as in a StackPanel), the chart asks for a default size; else for what it is given.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            return new Size(double.IsInfinity(constraint.Width) ? DEFAULT_WIDTH : 0, double.IsInfinity(constraint.Height) ? DEFAULT_HEIGHT : 0);
        }

        private void Redraw()
        {
            if (m_update == 0)
                InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            Rect all = new Rect(RenderSize);
            dc.DrawRectangle(Background ?? Brushes.Transparent, null, all);
            if (all.Width <= 2 * PAD || all.Height <= 2 * PAD)
                return;

            Rect plot = new Rect(PAD, PAD / 2, all.Width - 1.5 * PAD, all.Height - 1.5 * PAD);
            if (m_plot != null && m_plot.Fill != null)
                dc.DrawRectangle(m_plot.Fill, null, plot);

            // Points of every series, read from the items by member name.
            List<Point>[] points = new List<Point>[Series.Count];
            double x_lo = double.MaxValue, x_hi = double.MinValue, y_lo = double.MaxValue, y_hi = double.MinValue;
            for (int i = 0; i < Series.Count; i++)
            {
                points[i] = new List<Point>();
                if (m_items == null)
                    continue;
                foreach (object item in m_items)
                {
                    double x, y;
                    if (!Number(RowValues.Read(item, BindingX), out x) || !Number(RowValues.Read(item, Series[i].Binding), out y))
                        continue;
                    points[i].Add(new Point(x, y));
                    x_lo = Math.Min(x_lo, x);
                    x_hi = Math.Max(x_hi, x);
                    y_lo = Math.Min(y_lo, y);
                    y_hi = Math.Max(y_hi, y);
                }
            }

            double x_min = double.IsNaN(AxisX.Min) ? x_lo : AxisX.Min;
            double x_max = double.IsNaN(AxisX.Max) ? x_hi : AxisX.Max;
            double y_min = double.IsNaN(AxisY.Min) ? y_lo : AxisY.Min;
            double y_max = double.IsNaN(AxisY.Max) ? y_hi : AxisY.Max;
            if (!(x_max > x_min))
            {
                x_min -= 1;
                x_max = x_min + 2;
            }
            if (!(y_max > y_min))
            {
                y_min -= 1;
                y_max = y_min + 2;
            }

            Func<Point, Point> map = p => new Point(
                plot.Left + (p.X - x_min) / (x_max - x_min) * plot.Width,
                plot.Bottom - (p.Y - y_min) / (y_max - y_min) * plot.Height);

            Pen line = new Pen(Foreground ?? Brushes.Black, 1);
            Pen grid = new Pen(Brushes.LightGray, 0.5);
            double dip = VisualTreeHelper.GetDpi(this).PixelsPerDip;

            // Grid lines and labels at each major unit.
            if (AxisX.MajorUnit > 0 && (x_max - x_min) / AxisX.MajorUnit <= GRID_MAX)
            {
                for (double v = Math.Ceiling(x_min / AxisX.MajorUnit) * AxisX.MajorUnit; v <= x_max; v += AxisX.MajorUnit)
                {
                    Point p = map(new Point(v, y_min));
                    if (AxisX.MajorGrid)
                        dc.DrawLine(grid, new Point(p.X, plot.Top), new Point(p.X, plot.Bottom));
                    Text(dc, Label(v, AxisX.Format), new Point(p.X - 10, plot.Bottom + 2), dip);
                }
            }
            if (AxisY.MajorUnit > 0 && (y_max - y_min) / AxisY.MajorUnit <= GRID_MAX)
            {
                for (double v = Math.Ceiling(y_min / AxisY.MajorUnit) * AxisY.MajorUnit; v <= y_max; v += AxisY.MajorUnit)
                {
                    Point p = map(new Point(x_min, v));
                    if (AxisY.MajorGrid)
                        dc.DrawLine(grid, new Point(plot.Left, p.Y), new Point(plot.Right, p.Y));
                    Text(dc, Label(v, AxisY.Format), new Point(2, p.Y - 7), dip);
                }
            }

            if (AxisX.AxisLine)
                dc.DrawLine(line, plot.BottomLeft, plot.BottomRight);
            if (AxisY.AxisLine)
                dc.DrawLine(line, plot.BottomLeft, plot.TopLeft);

            for (int i = 0; i < Series.Count; i++)
            {
                ChartStyle style = Series[i].Style ?? new ChartStyle();
                Brush fill = style.Fill ?? Brushes.Black;
                Pen pen = style.Stroke != null ? new Pen(style.Stroke, style.StrokeThickness) : null;
                foreach (Point p in points[i])
                    dc.DrawEllipse(fill, pen, map(p), 2, 2);
            }

            if (!string.IsNullOrEmpty(AxisX.Title))
                Text(dc, AxisX.Title.Trim(), new Point(plot.Left + plot.Width / 2, plot.Bottom + 16), dip);
            if (!string.IsNullOrEmpty(AxisY.Title))
                Text(dc, AxisY.Title.Trim(), new Point(plot.Left + 4, plot.Top), dip);
        }

        private static bool Number(object value, out double result)
        {
            result = 0;
            if (value == null)
                return false;
            try
            {
                result = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                return !double.IsNaN(result) && !double.IsInfinity(result);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string Label(double value, string format)
        {
            try
            {
                return value.ToString(string.IsNullOrEmpty(format) ? "G4" : format, CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return value.ToString("G4", CultureInfo.CurrentCulture);
            }
        }

        private void Text(DrawingContext dc, string text, Point at, double dip)
        {
            FormattedText ft = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), 10, Foreground ?? Brushes.Black, dip);
            dc.DrawText(ft, at);
        }
    }
}
