using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the tree and the view of each settings page move together. Init_Scroll pairs each
    /// tree item with its label in the view (m_TREE_* and m_TEXT_*, same index).
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// A tree item and its depth in the tree (0 = top level).
        /// </summary>
        public struct SCROLL_TREE
        {
            public TreeViewItem tree;
            public int hier;
        }

        #region // ▼ Scroll
        public TextBlock[] m_TEXT_APP = new TextBlock[17];
        public SCROLL_TREE[] m_TREE_APP = new SCROLL_TREE[17];
        public TextBlock[] m_TEXT_CON_CON = new TextBlock[83];
        public SCROLL_TREE[] m_TREE_CON_CON = new SCROLL_TREE[83];
        public TextBlock[] m_TEXT_CON_TOL = new TextBlock[4];
        public SCROLL_TREE[] m_TREE_CON_TOL = new SCROLL_TREE[4];
        public TextBlock[] m_TEXT_HELP = new TextBlock[2];
        public SCROLL_TREE[] m_TREE_HELP = new SCROLL_TREE[2];

        /// <summary>
        /// A picked label is shown this far below the top of the view, and the label nearest above
        /// this line names the part the view shows.
        /// </summary>
        public double m_tree_margin;

        /// <summary>
        /// The mode after SCROLL_MODE in the trees' list ("4: open in initial state"): every group
        /// opens, so that the tree shows what the view shows.
        /// </summary>
        private const int SCROLL_OPEN = 4;

        /// <summary>
        /// Set while the view's scrolling selects a tree item, so that selection scrolls nothing.
        /// </summary>
        private bool m_scroll_lock = false;

        public void Scroll_App(TreeViewItem tvi, int mode)
        {
            Scroll_Page(m_TEXT_APP, m_TREE_APP, tvi, mode);
        }

        public void Scroll_Config_Con(TreeViewItem tvi, int mode)
        {
            Scroll_Page(m_TEXT_CON_CON, m_TREE_CON_CON, tvi, mode);
        }

        public void Scroll_Config_Tol(TreeViewItem tvi, int mode)
        {
            Scroll_Page(m_TEXT_CON_TOL, m_TREE_CON_TOL, tvi, mode);
        }

        public void Scroll_Help(TreeViewItem tvi, int mode)
        {
            Scroll_Page(m_TEXT_HELP, m_TREE_HELP, tvi, mode);
        }

        /// <summary>
        /// mode is a SCROLL_MODE or SCROLL_OPEN; tvi is the tree item concerned (null for the
        /// view's own scrolling and for SCROLL_OPEN).
        /// </summary>
        private void Scroll_Page(TextBlock[] text, SCROLL_TREE[] tree, TreeViewItem tvi, int mode)
        {
            int index = -1;
            for (int i = 0; i < tree.Length; i++) if (tree[i].tree == tvi) index = i;

            switch (mode)
            {
                case (int)SCROLL_MODE.SCROLL_BAR:
                    Scroll_Select(text, tree);
                    break;
                case (int)SCROLL_MODE.TREE_NODE:
                    if (index >= 0 && !m_scroll_lock) Scroll_Label(text[index]);
                    break;
                case (int)SCROLL_MODE.TREE_COLLAPS:
                    if (index >= 0) Scroll_Rows(text, tree, index, false);
                    break;
                case (int)SCROLL_MODE.TREE_EXPAND:
                    if (index >= 0) Scroll_Rows(text, tree, index, true);
                    break;
                case SCROLL_OPEN:
                    for (int i = 0; i < tree.Length; i++) if (tree[i].tree.HasItems) tree[i].tree.IsExpanded = true;
                    break;
            }
        }

        /// <summary>
        /// The scroll viewer that moves element: the nearest one around it that can scroll (a view
        /// may hold its own viewer, which its page's viewer gives all the height it wants).
        /// </summary>
        private ScrollViewer Get_Scroll(DependencyObject element)
        {
            for (DependencyObject parent = VisualTreeHelper.GetParent(element); parent != null; parent = VisualTreeHelper.GetParent(parent))
            {
                ScrollViewer view = parent as ScrollViewer;
                if (view != null && view.ScrollableHeight > 0) return view;
            }
            return null;
        }

        /// <summary>
        /// Scrolls the view so that label stands m_tree_margin below its top.
        /// </summary>
        private void Scroll_Label(TextBlock label)
        {
            ScrollViewer view = Get_Scroll(label);
            if (view == null) return;

            view.ScrollToVerticalOffset(view.VerticalOffset + label.TranslatePoint(new Point(), view).Y - m_tree_margin);
        }

        /// <summary>
        /// After the view scrolled: the selected item stays while its label is in sight; otherwise
        /// the item of the last label above m_tree_margin (the first one at the very top) is selected.
        /// </summary>
        private void Scroll_Select(TextBlock[] text, SCROLL_TREE[] tree)
        {
            ScrollViewer view = Get_Scroll(text[0]);
            if (view == null) return;

            int top = view.VerticalOffset > 0 ? -1 : 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (!text[i].IsVisible) continue;
                double y = text[i].TranslatePoint(new Point(), view).Y;
                if (tree[i].tree.IsSelected && y >= 0 && y < view.ViewportHeight) return;
                if (view.VerticalOffset > 0 && y <= m_tree_margin) top = i;
            }
            if (top < 0 || tree[top].tree.IsSelected) return;

            m_scroll_lock = true;
            tree[top].tree.IsSelected = true;
            tree[top].tree.BringIntoView();
            m_scroll_lock = false;
        }

        /// <summary>
        /// Hides (show false) or shows the view's rows under the label of item index: every row of
        /// the view's panel after it, up to the label of the next item not deeper than it. Shown
        /// rows under an item that stays collapsed are hidden again.
        /// </summary>
        private void Scroll_Rows(TextBlock[] text, SCROLL_TREE[] tree, int index, bool show)
        {
            Panel panel = (Panel)text[0].Parent;
            int end = index + 1;
            while (end < tree.Length && tree[end].hier > tree[index].hier) end++;

            int first = panel.Children.IndexOf(Get_Row(panel, text[index])) + 1;
            int last = end < text.Length ? panel.Children.IndexOf(Get_Row(panel, text[end])) : panel.Children.Count;
            for (int i = first; i < last; i++) panel.Children[i].Visibility = Show(show);

            if (!show) return;
            for (int i = index + 1; i < end; i++)
            {
                if (tree[i].tree.HasItems && !tree[i].tree.IsExpanded) Scroll_Rows(text, tree, i, false);
            }
        }

        /// <summary>
        /// The row of panel that holds label.
        /// </summary>
        private UIElement Get_Row(Panel panel, FrameworkElement label)
        {
            FrameworkElement row = label;
            while (row.Parent != panel) row = (FrameworkElement)row.Parent;
            return row;
        }
        #endregion
    }
}
