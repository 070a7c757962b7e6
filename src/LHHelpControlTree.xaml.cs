/*
 * Lists help topics in a tree, keeps their captions in the current language and asks the main
 * window to scroll its help to the node the user clicks, selects, expands or collapses. TARGET and
 * m_tree are parallel by ENUM_TREE index: the caption id in each slot belongs to the item in the
 * same slot, and Tree_Change_Language receives both arrays together.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    public partial class LHHelpControlTree : UserControl
    {
        int[] TARGET = new int[(int)ENUM_TREE.TOTAL] {
            (int)LANGUAGE_DATA_APP.LANG_HELP_INFO, (int)LANGUAGE_DATA_APP.LANG_HELP_INFO_VER};
        TreeViewItem[] m_tree = new TreeViewItem[(int)ENUM_TREE.TOTAL];
        MainWindow m_main = (MainWindow)Application.Current.MainWindow;


        private enum ENUM_TREE
        {
            HELP_INFO, HELP_INFO_VER, TOTAL
        }


        public LHHelpControlTree()
        {
            InitializeComponent();
            Init_Pre();
        }


        private void TreeItem_MouseUp_Info(object sender, RoutedEventArgs e)
        {
            TreeItem_MouseUp(TreeItem_Info);
        }

        private void TreeItem_Selected_Info_Ver(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_Expanded_Info(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
        }

        private void TreeItem_Collapsed_Info(object sender, RoutedEventArgs e)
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
        /// Acts only when the clicked item is the one selected, matched by Name; with nothing
        /// selected it does nothing.
        /// </summary>
        private void TreeItem_MouseUp(TreeViewItem tvi)
        {
            if (TreeView_All.SelectedItem == null)
                return;
            if (((TreeViewItem)TreeView_All.SelectedItem).Name != tvi.Name)
                return;
            m_main.Scroll_Help(tvi, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_Select(RoutedEventArgs e, int mode)
        {
            // OriginalSource is the item that raised the event, which may be nested below the one
            // whose handler ran; if it is not a TreeViewItem, null reaches Scroll_Help.
            TreeViewItem tvi = e.OriginalSource as TreeViewItem;
            m_main.Scroll_Help(tvi, mode);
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
            m_tree[(int)ENUM_TREE.HELP_INFO] = TreeItem_Info;
            m_tree[(int)ENUM_TREE.HELP_INFO_VER] = TreeItem_Info_Ver;
        }
    }
}
