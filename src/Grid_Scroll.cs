using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LH_WelviNor_Main
{
    // Reads and restores the scroll offsets of a DataGrid.
    class Grid_Scroll
    {
        /// <summary>
        /// The grid's ScrollViewer, or null before its template is applied.
        /// </summary>
        public ScrollViewer Get_Scroll(DataGrid grid)
        {
            return Find_Scroll(grid);
        }

        /// <summary>
        /// X is the horizontal offset, Y the vertical one; (0, 0) without a ScrollViewer.
        /// </summary>
        public Point Get_Scroll_Pos(DataGrid grid)
        {
            ScrollViewer sv = Get_Scroll(grid);
            if (sv == null) return new Point();
            return new Point(sv.HorizontalOffset, sv.VerticalOffset);
        }

        public void Set_Scroll_Pos(DataGrid grid, Point pos)
        {
            ScrollViewer sv = Get_Scroll(grid);
            if (sv == null) return;
            sv.ScrollToHorizontalOffset(pos.X);
            sv.ScrollToVerticalOffset(pos.Y);
        }

        // The first ScrollViewer under obj in the visual tree.
        private ScrollViewer Find_Scroll(DependencyObject obj)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                ScrollViewer sv = child as ScrollViewer ?? Find_Scroll(child);
                if (sv != null) return sv;
            }
            return null;
        }
    }
}
