// Stand-in for the ComponentOne WPF FlexViewer pane, written for this project.
// It keeps the page number and zoom it is given, raises PropertyChanged for them, and draws
// the current page of a C1FlexReport as plain positioned texts.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using C1.WPF.FlexReport;

namespace C1.WPF.FlexViewer
{
    public enum FlexViewerZoomMode
    {
        None,
        Page,
        PageWidth
    }

    public class C1FlexViewerPane : Control, INotifyPropertyChanged
    {
        // Screen pixels per twip at zoom 1.
        private const double PX = 96.0 / 1440.0;
        private const double GAP = 10;

        private int m_page = 1;
        private double m_zoom = 1;
        private FlexViewerZoomMode m_mode = FlexViewerZoomMode.None;
        private object m_source;

        public C1FlexViewerPane()
        {
            ClipToBounds = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Current page, 1-based; kept within 1 and PageCount.
        /// </summary>
        public int PageNumber
        {
            get { return m_page; }
            set
            {
                int page = Math.Max(1, Math.Min(value, PageCount));
                if (page == m_page)
                    return;
                m_page = page;
                Raise("PageNumber");
                InvalidateVisual();
            }
        }

        /// <summary>
        /// Pages of the document; 0 without one.
        /// </summary>
        public int PageCount
        {
            get
            {
                C1FlexReport report = m_source as C1FlexReport;
                return report != null ? report.PageCount : 0;
            }
        }

        /// <summary>
        /// 1 is 100 %.
        /// </summary>
        public double ZoomFactor
        {
            get { return m_zoom; }
            set
            {
                if (value == m_zoom)
                    return;
                m_zoom = value;
                Raise("ZoomFactor");
                InvalidateVisual();
            }
        }

        /// <summary>
        /// Page and PageWidth set ZoomFactor to fit the pane, once it has a size.
        /// </summary>
        public FlexViewerZoomMode ZoomMode
        {
            get { return m_mode; }
            set
            {
                bool changed = value != m_mode;
                m_mode = value;
                Fit_Zoom();
                if (changed)
                    Raise("ZoomMode");
            }
        }

        /// <summary>
        /// The document; a C1FlexReport is shown, anything else shows an empty pane.
        /// </summary>
        public object DocumentSource
        {
            get { return m_source; }
            set
            {
                m_source = value;
                m_page = 1;
                Raise("PageNumber");
                // The caller usually goes on filling the report, so the page count is announced
                // again once it is done, as a real renderer would when it finishes.
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(Document_Done));
                InvalidateVisual();
            }
        }

        private void Document_Done()
        {
            if (m_page > PageCount)
                PageNumber = PageCount;
            Raise("PageCount");
            InvalidateVisual();
        }

        private void Raise(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private void Fit_Zoom()
        {
            C1FlexReport report = m_source as C1FlexReport;
            if (report == null || m_mode == FlexViewerZoomMode.None || ActualWidth <= 2 * GAP || ActualHeight <= 2 * GAP)
                return;

            Size size = report.Layout.PageSize;
            double fit_w = (ActualWidth - 2 * GAP) / (size.Width * PX);
            double fit_h = (ActualHeight - 2 * GAP) / (size.Height * PX);
            ZoomFactor = m_mode == FlexViewerZoomMode.PageWidth ? fit_w : Math.Min(fit_w, fit_h);
        }

        protected override void OnRender(DrawingContext dc)
        {
            dc.DrawRectangle(Brushes.Gray, null, new Rect(RenderSize));

            C1FlexReport report = m_source as C1FlexReport;
            if (report == null)
                return;

            List<List<C1FlexReport.PageItem>> pages = report.Paginate();
            int index = Math.Max(1, Math.Min(m_page, pages.Count)) - 1;
            double k = PX * (m_zoom > 0 ? m_zoom : 1);
            Size size = report.Layout.PageSize;
            dc.DrawRectangle(Brushes.White, null, new Rect(GAP, GAP, size.Width * k, size.Height * k));

            double dip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            Pen frame = new Pen(Brushes.LightGray, 1);
            Pen border = new Pen(Brushes.Black, 1);
            foreach (C1FlexReport.PageItem item in pages[index])
            {
                Rect box = new Rect(GAP + item.Box.X * k, GAP + item.Box.Y * k, item.Box.Width * k, item.Box.Height * k);
                if (item.Field is ShapeField)
                    dc.DrawLine(border, box.TopLeft, box.TopRight);
                else if (!(item.Field is TextField))
                    dc.DrawRectangle(null, frame, box);

                if (item.Field.Border.Left.Style == C1.WPF.Document.DashStyle.Solid)
                    dc.DrawLine(border, box.TopLeft, box.BottomLeft);
                if (item.Field.Border.Right.Style == C1.WPF.Document.DashStyle.Solid)
                    dc.DrawLine(border, box.TopRight, box.BottomRight);

                if (string.IsNullOrEmpty(item.Text) || box.Height <= 0)
                    continue;
                // 9 pt text, scaled with the page.
                FormattedText ft = new FormattedText(item.Text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                    new Typeface("Segoe UI"), Math.Max(1, 9 * 20 * k), Brushes.Black, dip);
                dc.PushClip(new RectangleGeometry(box));
                dc.DrawText(ft, box.TopLeft);
                dc.Pop();
            }
        }
    }
}
