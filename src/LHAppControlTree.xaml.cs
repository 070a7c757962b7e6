/*
 * A WPF user control that turns actions on its tree nodes into scroll requests to the main
 * window's Scroll_App. Each request carries the node and a SCROLL_MODE: a node-select mode for
 * selection and mouse-up, an expand mode for expanding and a collapse mode for collapsing. The
 * constructor fills m_tree with the named XAML items in ENUM_TREE order. Init_Update and
 * Change_Language both pass m_tree and TARGET to the main window to relabel the nodes, so the two
 * arrays must stay aligned index by index.
 */
using System.Windows.Controls;
using System.Windows;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHAppControlTree.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LHAppControlTree : UserControl
    {
        /// <summary>
        /// Index layout shared by m_tree and TARGET, with each parent listed before its children.
        /// TOTAL is not a node: its value, 17, is the node count and sizes m_tree.
        /// </summary>
        private enum ENUM_TREE : int
        {
            APP_COMM = 0,
            APP_COMM_PORT,
            APP_VIEW,
            LANG,
            APP_RESULT,
            APP_ITEM,
            APP_REPORT,
            APP_REPORT_LANG,
            APP_UNIT,
            UNIT_ANGLE,
            UNIT_LENGTH,
            APP_DIGIT,
            DIGIT_ANGLE,
            DIGIT_LENGTH,
            GRAPH_MAX,
            GRAPH_VT,
            GRAPH_F,
            TOTAL,
        }

        /// <summary>
        /// Holds one entry per ENUM_TREE value before TOTAL, in the same order, 17 in all. Unit and
        /// digit children repeat the angle and length texts, so values need not be unique.
        /// </summary>
        int[] TARGET = new int[]
        {
            (int)LANGUAGE_DATA_APP.LANG_APP_COMM, (int)LANGUAGE_DATA_APP.LANG_APP_COMM_PORT,
            (int)LANGUAGE_DATA_APP.LANG_APP_VIEW, (int)LANGUAGE_DATA_APP.LANG_LANG,
            (int)LANGUAGE_DATA_APP.LANG_APP_RESULT, (int)LANGUAGE_DATA_APP.LANG_APP_ITEM,
            (int)LANGUAGE_DATA_APP.LANG_APP_REPORT, (int)LANGUAGE_DATA_APP.LANG_APP_REPORT_LANG,
            (int)LANGUAGE_DATA_APP.LANG_APP_UNIT, (int)LANGUAGE_DATA_APP.LANG_ANGLE, (int)LANGUAGE_DATA_APP.LANG_LENGTH,
            (int)LANGUAGE_DATA_APP.LANG_CON_DIGIT, (int)LANGUAGE_DATA_APP.LANG_ANGLE, (int)LANGUAGE_DATA_APP.LANG_LENGTH,
            (int)LANGUAGE_DATA_APP.LANG_GRAPH_MAX, (int)LANGUAGE_DATA_APP.LANG_GRAPH_VT, (int)LANGUAGE_DATA_APP.LANG_GRAPH_F
        };

        /// <summary>
        /// Filled once by Init_Controls and then only read, when the node texts are reapplied.
        /// </summary>
        private TreeViewItem[] m_tree;

        /// <summary>
        /// The explicit cast in the constructor throws if the application's main window is some
        /// other Window type.
        /// </summary>
        private MainWindow m_main;

        public LHAppControlTree()
        {
            InitializeComponent();

            // Must be allocated before Init_Pre runs, because Init_Controls writes into it by
            // index.
            m_tree = new TreeViewItem[(int)ENUM_TREE.TOTAL];
            // The main window must already be assigned when this control is constructed, since
            // every handler and relabel goes through m_main.
            m_main = (MainWindow)Application.Current.MainWindow;

            // Only wires the nodes. No texts are set until Init_Update or Change_Language is
            // called.
            Init_Pre();
        }

        /// <summary>
        /// Mouse-up handlers exist only for the parent nodes. They scroll when the parent itself is
        /// the selected node, so clicking an already selected parent scrolls again without a new
        /// Selected event.
        /// </summary>
        private void TreeItem_MouseUp_Comm(object sender, RoutedEventArgs e)
        {
            TreeItem_MouseUp(TreeItem_Comm);
        }
        /// <summary>
        /// Leaf selections scroll straight away, using the item that raised the event.
        /// </summary>
        private void TreeItem_Selected_Comm_Port(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_MouseUp_View(object sender, RoutedEventArgs e)
        {
            TreeItem_MouseUp(TreeItem_View);
        }
        private void TreeItem_Selected_View_Lang(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_MouseUp_List(object sender, RoutedEventArgs e)
        {
            TreeItem_MouseUp(TreeItem_List);
        }
        private void TreeItem_Selected_List_Item(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_MouseUp_Rep(object sender, RoutedEventArgs e)
        {
            TreeItem_MouseUp(TreeItem_Rep);
        }
        private void TreeItem_Selected_Rep_Rep(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_MouseUp_Unit(object sender, RoutedEventArgs e)
        {
            TreeItem_MouseUp(TreeItem_Unit);
        }
        private void TreeItem_Selected_Unit_A(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }
        private void TreeItem_Selected_Unit_L(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_MouseUp_Digit(object sender, RoutedEventArgs e)
        {
            TreeItem_MouseUp(TreeItem_Digit);
        }
        private void TreeItem_Selected_Digit_A(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }
        private void TreeItem_Selected_Digit_L(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        private void TreeItem_MouseUp_Graph_Max(object sender, RoutedEventArgs e)
        {
            TreeItem_MouseUp(TreeItem_Graph_Max);
        }
        private void TreeItem_Selected_Graph_Vt(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }
        private void TreeItem_Selected_Graph_F(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
        }

        /// <summary>
        /// Expanding a parent scrolls in expand mode, so the main window can tell this apart from a
        /// plain selection.
        /// </summary>
        private void TreeItem_Expanded_Comm(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
        }
        private void TreeItem_Expanded_View(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
        }
        private void TreeItem_Expanded_List(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
        }
        private void TreeItem_Expanded_Rep(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
        }
        private void TreeItem_Expanded_Unit(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
        }
        private void TreeItem_Expanded_Digit(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
        }
        private void TreeItem_Expanded_Graph_Max(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
        }

        /// <summary>
        /// Collapsing scrolls in collapse mode. The mode constant's name is used as it is declared.
        /// </summary>
        private void TreeItem_Collapsed_Comm(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
        }
        private void TreeItem_Collapsed_View(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
        }
        private void TreeItem_Collapsed_List(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
        }
        private void TreeItem_Collapsed_Rep(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
        }
        private void TreeItem_Collapsed_Unit(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
        }
        private void TreeItem_Collapsed_Digit(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
        }
        private void TreeItem_Collapsed_Graph_Max(object sender, RoutedEventArgs e)
        {
            TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
        }

        /// <summary>
        /// Same effect as Change_Language; both reapply all node texts from TARGET.
        /// </summary>
        public void Init_Update()
        {            
            Init_Language();
        }
        public void Change_Language()
        {
            Init_Language();
        }

        /// <summary>
        /// Guards a bubbling mouse-up. For example, if TreeItem_Comm_Port is selected and the
        /// mouse-up reaches TreeItem_Comm's handler, the names differ and nothing happens, because
        /// the child's Selected handler has already scrolled.
        /// </summary>
        private void TreeItem_MouseUp(TreeViewItem tvi)
        {
            // With nothing selected there is no node to scroll to.
            if (TreeView_All.SelectedItem == null) return;
            // The cast assumes the tree's items are TreeViewItems, not data objects. Nodes are
            // matched by Name.
            if (((TreeViewItem)TreeView_All.SelectedItem).Name != tvi.Name) return;

            m_main.Scroll_App(tvi, (int)SCROLL_MODE.TREE_NODE);
        }
        private void TreeItem_Select(RoutedEventArgs e, int mode)
        {
            // OriginalSource is used instead of sender, so the item that actually raised the
            // routed event is passed even when an ancestor's handler receives it.
            TreeViewItem tvi = e.OriginalSource as TreeViewItem;
            m_main.Scroll_App(tvi, mode);
        }


        /// <summary>
        /// Separates one-time wiring from language setup, which can run again later.
        /// </summary>
        private void Init_Pre()
        {
            Init_Controls();
        }
        private void Init_Language()
        {
            // The main window pairs m_tree[i] with TARGET[i]. A missing or misplaced entry gives a
            // node the wrong text.
            m_main.Tree_Change_Language(m_tree, TARGET);
        }

        /// <summary>
        /// Adding a node requires a new ENUM_TREE value before TOTAL, a TARGET entry at the same
        /// position, and an assignment here. Note that the APP_RESULT slot holds TreeItem_List and
        /// the APP_REPORT_LANG slot holds TreeItem_Rep_Rep.
        /// </summary>
        private void Init_Controls()
        {
            m_tree[(int)ENUM_TREE.APP_COMM] = TreeItem_Comm;
            m_tree[(int)ENUM_TREE.APP_COMM_PORT] = TreeItem_Comm_Port;

            m_tree[(int)ENUM_TREE.APP_VIEW] = TreeItem_View;
            m_tree[(int)ENUM_TREE.LANG] = TreeItem_View_Lang;

            m_tree[(int)ENUM_TREE.APP_RESULT] = TreeItem_List;
            m_tree[(int)ENUM_TREE.APP_ITEM] = TreeItem_List_Item;

            m_tree[(int)ENUM_TREE.APP_REPORT] = TreeItem_Rep;
            m_tree[(int)ENUM_TREE.APP_REPORT_LANG] = TreeItem_Rep_Rep;

            m_tree[(int)ENUM_TREE.APP_UNIT] = TreeItem_Unit;
            m_tree[(int)ENUM_TREE.UNIT_ANGLE] = TreeItem_Unit_A;
            m_tree[(int)ENUM_TREE.UNIT_LENGTH] = TreeItem_Unit_L;

            m_tree[(int)ENUM_TREE.APP_DIGIT] = TreeItem_Digit;
            m_tree[(int)ENUM_TREE.DIGIT_ANGLE] = TreeItem_Digit_A;
            m_tree[(int)ENUM_TREE.DIGIT_LENGTH] = TreeItem_Digit_L;

            m_tree[(int)ENUM_TREE.GRAPH_MAX] = TreeItem_Graph_Max;
            m_tree[(int)ENUM_TREE.GRAPH_VT] = TreeItem_Graph_Vt;
            m_tree[(int)ENUM_TREE.GRAPH_F] = TreeItem_Graph_F;
        }
    }
}
