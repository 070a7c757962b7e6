/*
 * Hosts a tree of tolerance and warning configuration items and forwards its clicks, selections,
 * expansions and collapses to the main window's Scroll_Config_Tol, tagged with a scroll mode. The
 * constructor fills m_tree from the XAML items first, so that later Init_Update or Change_Language
 * calls pass populated items, together with the matching language ids, to the main window.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHConfigControlTreeTol.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LHConfigControlTreeTol : UserControl
    {
        /// <summary>
        /// The cast runs while the control is being constructed, so the application's main window
        /// must already be a MainWindow at that point.
        /// </summary>
        MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        TreeViewItem[] m_tree = new TreeViewItem[(int)ENUM_TREE.TOTAL];

        /// <summary>
        /// Each value is a slot in m_tree, and TARGET lists the language ids in the same order, so
        /// the two arrays line up by index; adding an item means extending both.
        /// </summary>
        private enum ENUM_TREE
        {
            CON_TOLELANCE = 0,
            CON_WARNING,
            CON_WARNING_LIMIT,
            CON_TOL_SET,
            TOTAL
        };

        private int[] TARGET = { //오차 범위, 경보 기능, 경보 한계, 오차 설정
            (int)LANGUAGE_DATA_APP.LANG_CON_TOLELANCE, (int)LANGUAGE_DATA_APP.LANG_CON_WARNING,
            (int)LANGUAGE_DATA_APP.LANG_CON_WARNING_LIMIT, (int)LANGUAGE_DATA_APP.LANG_CON_TOLELANCE_SET
        };

        public LHConfigControlTreeTol()
        {
            InitializeComponent();
            Init_Pre();
        }

        /// <summary>
        /// WPF does not raise Selected again for an item that is already selected, so mouse-up on a
        /// parent item is what lets a repeated click scroll again.
        /// </summary>
        private void TreeItem_MouseUp_Tolelance(object sender, RoutedEventArgs e)
        {
            TreeItem_MouseUp(TreeItem_Tolelance);
        }

        private void TreeItem_MouseUp_Warn(object sender, RoutedEventArgs e)
        {
            TreeItem_MouseUp(TreeItem_Warn);
        }

        private void TreeItem_Selected_Warn(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_Selected_Warn_Limit(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_Selected_Tol_Set(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_Expanded_Tolelance(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
        }

        private void TreeItem_Expanded_Warn(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
        }

        private void TreeItem_Collapsed_Tolelance(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
        }

        private void TreeItem_Collapsed_Warn(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
        }

        public void Init_Update()
        {
            Init_Language();
        }

        public void Change_Language()
        {
            Init_Language();
        }

        /// <summary>
        /// Scrolls only when the selected item has the same Name as the clicked one, so releasing
        /// the mouse over one item while another stays selected does nothing.
        /// </summary>
        private void TreeItem_MouseUp(TreeViewItem tvi)
        {
            if (TreeView_All.SelectedItem == null) return;
            if (((TreeViewItem)TreeView_All.SelectedItem).Name != tvi.Name) return;

            m_main.Scroll_Config_Tol(tvi, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_Select(RoutedEventArgs e, int mode)
        {
            // OriginalSource is the item that raised the routed event, which after bubbling can be
            // a child item rather than the handler's own item.
            TreeViewItem tvi = e.OriginalSource as TreeViewItem;
            m_main.Scroll_Config_Tol(tvi, mode);
        }

        private void Init_Pre()
        {
            Init_Controls();
        }

        private void Init_Language()
        {
            m_main.Tree_Change_Language(m_tree, TARGET);
        }

        private void Init_Controls()
        {
            // These assignments must run before Init_Language, or Tree_Change_Language would
            // receive null entries.
            m_tree[(int)ENUM_TREE.CON_TOLELANCE] = TreeItem_Tolelance;
            m_tree[(int)ENUM_TREE.CON_WARNING] = TreeItem_Warn;
            m_tree[(int)ENUM_TREE.CON_WARNING_LIMIT] = TreeItem_Warn_Limit;
            m_tree[(int)ENUM_TREE.CON_TOL_SET] = TreeItem_Tol_Set;
        }


    }
}
