/*
 * Init_Scroll builds the lookup tables that tie each page's headings and fields to the tree
 * entries beside them. It covers four pages: the app settings page, the configuration page with
 * its Con and Tol parts, and the help page. For each page it fills a text array with TextBlock
 * references and a tree array whose entries pair a tree item with a depth number in hier. It then
 * works out a margin value from a tree view's font size and stores it in m_tree_margin. Last, it
 * calls Scroll_App, Scroll_Config_Con, Scroll_Config_Tol and Scroll_Help with SCROLL_OPEN, after
 * every table and the margin have been set.
 */
using System.Windows;
using System.Windows.Controls;

using C1.WPF;

using LHBasic;
using LHApi;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        #region // ▼ Scroll
        /// <summary>
        /// Fills eight arrays that belong to this partial class: m_TEXT_APP, m_TREE_APP,
        /// m_TEXT_CON_CON, m_TREE_CON_CON, m_TEXT_CON_TOL, m_TREE_CON_TOL, m_TEXT_HELP and
        /// m_TREE_HELP. It then sets m_tree_margin and opens the four trees. Every line reads
        /// through LHApp, LHConfig.LHConfigIdle or LHHelp and their child views, so all of these
        /// must already exist; a null anywhere on a path throws NullReferenceException. A second
        /// call writes the same references into the same slots again.
        /// </summary>
        public void Init_Scroll()
        {
            // A single write cursor shared by all eight arrays. It is set back to 0 before each
            // new array, so each array is filled from slot 0 upward.
            int count = 0;

            // App page text list, holding 17 entries at indexes 0 to 16. m_TEXT_APP needs at least
            // 17 slots, or the write at the first missing index throws IndexOutOfRangeException.
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlock_Comm;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlock_Comm_Port;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlock_View;
            // For a compound control such as TextBlockCombo_Lang, the stored entry is its inner
            // TextBlock_T and not the control itself. This keeps every slot a text block, whether
            // the row is a plain heading or a labelled field.
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlockCombo_Lang.TextBlock_T;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlock_List;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlock_Item;
            // TextBlock_Rep_P is a plain heading, like TextBlock_Comm and TextBlock_View before
            // it. Its field follows in the next slot, which is the label part of
            // TextBlockCombo_Rep_L.
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlock_Rep_P;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlockCombo_Rep_L.TextBlock_T;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlock_Unit;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlockCombo_Unit_A.TextBlock_T;
            // This entry reaches two levels down: LHAppViewUnit_L's TextBlockCombo, then its
            // TextBlock_T. Here, index 10 holds the label of a nested view and not a direct child
            // of LHAppView.
            m_TEXT_APP[count++] = LHApp.LHAppView.LHAppViewUnit_L.TextBlockCombo.TextBlock_T;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlock_Digit;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlockCombo_Digit_A.TextBlock_T;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlockCombo_Digit_L.TextBlock_T;
            // The last three slots, 14 to 16, are the Graph heading and the labels of its two text
            // fields. Index 16 is the last write, which leaves count at 17.
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlock_Graph_Max;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlockText_Graph_Vt_Max.TextBlock_T;
            m_TEXT_APP[count++] = LHApp.LHAppView.TextBlockText_Graph_F_Max.TextBlock_T;

            // Without this reset, count would still be 17, and m_TREE_APP would be written from
            // slot 17 onward. Slots 0 to 16 would stay unset, and the array would need 34 slots to
            // avoid an exception.
            count = 0;

            // Each row writes .tree using count, then .hier using count++. Both fields therefore
            // land in the same element before the cursor moves on. If the ++ moved to the first
            // statement, .tree and .hier would go to two different entries. hier 0 marks a
            // top-level row.
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Comm;                           m_TREE_APP[count++].hier = 0;
            // hier 1 places TreeItem_Comm_Port one level below the preceding hier 0 row,
            // TreeItem_Comm. The App tree only uses depths 0 and 1.
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Comm_Port;                      m_TREE_APP[count++].hier = 1;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_View;                           m_TREE_APP[count++].hier = 0;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_View_Lang;                      m_TREE_APP[count++].hier = 1;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_List;                           m_TREE_APP[count++].hier = 0;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_List_Item;                      m_TREE_APP[count++].hier = 1;
            // TreeItem_Rep at depth 0 starts a new group. Its single child TreeItem_Rep_Rep is at
            // depth 1, which mirrors TextBlock_Rep_P followed by TextBlockCombo_Rep_L in the text
            // list.
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Rep;                            m_TREE_APP[count++].hier = 0;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Rep_Rep;                        m_TREE_APP[count++].hier = 1;
            // The Unit group has two depth-1 children, Unit_A and Unit_L, in slots 9 and 10. These
            // are the same slots that hold TextBlockCombo_Unit_A and the nested LHAppViewUnit_L
            // label in the text list.
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Unit;                           m_TREE_APP[count++].hier = 0;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Unit_A;                         m_TREE_APP[count++].hier = 1;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Unit_L;                         m_TREE_APP[count++].hier = 1;
            // The Digit group has the same shape as Unit: one depth-0 row followed by an A and an
            // L child at depth 1.
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Digit;                          m_TREE_APP[count++].hier = 0;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Digit_A;                        m_TREE_APP[count++].hier = 1;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Digit_L;                        m_TREE_APP[count++].hier = 1;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Graph_Max;                      m_TREE_APP[count++].hier = 0;
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Graph_Vt;                       m_TREE_APP[count++].hier = 1;
            // This is the 17th and last App tree entry. The count equals the 17 entries in
            // m_TEXT_APP, and the group order, Comm, View, List, Rep, Unit, Digit, Graph, follows
            // the same order as the text list.
            m_TREE_APP[count].tree = LHApp.LHAppTree.TreeItem_Graph_F;                        m_TREE_APP[count++].hier = 1;

            // The cursor is reset for the configuration Con text list.
            count = 0;

            // Configuration Con text list. Lines like this fill 83 entries, indexes 0 to 82, so
            // m_TEXT_CON_CON needs at least 83 slots.
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_View;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_View_Date;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_View_Date_Form.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_View_Date_Lang.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_View_Date_Up.TextBlock_T;
            // Besides TextBlockCombo, the list also takes TextBlock_T from TextBlockPass,
            // TextBlockTextBox, TextBlockCheck and TextBlockPicker controls. Every compound kind
            // contributes only its label part.
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockPass_View_Date_Pass.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockTextBox_View_Date_User.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_View_Lcd;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_View_Lcd_Brite.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_View_Lcd_Off.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_View_Lcd_Buzzer_Vol.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_View_Lcd_Click.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_View_Lcd_Suspend.TextBlock_T;
            // TextBlock_Meas opens the Meas section. Below it come the sub-headings Meas_Active,
            // Meas_Sens, Meas_Temp, Meas_Auto, Meas_Unit and Meas_Correct, each followed by its
            // own field labels.
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Meas;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Meas_Active;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Active_Half.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Active_Meas_Speed.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Active_Touch.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Active_Perp_Speed.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Active_Travel.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Meas_Sens;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Sens_Height.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Sens_Height_Time.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Sens_Profile.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Sens_Profile_Time.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockTextBox_Meas_Sens_Profile_Dis.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Meas_Temp;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Temp_Corr.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockTextBox_Meas_Temp_Cond.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockTextBox_Meas_Temp_Work.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Temp_R_M.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Meas_Auto;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Auto_Time.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Auto_Pos.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Auto_Speed.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockTextBox_Meas_Meas_Auto_Dis.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Meas_Unit;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Unit_Form.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Unit_Digit.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Unit_Angle.TextBlock_T;
            // As in the App list, the next two entries reach into nested views,
            // LHConfigViewConUnit and LHConfigViewConTemp, for their TextBlockCombo labels. They
            // sit in slots 39 and 40.
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.LHConfigViewConUnit.TextBlockCombo.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.LHConfigViewConTemp.TextBlockCombo.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Meas_Correct;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockTextBox_Meas_Correct_Block.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Meas_Correct_Scale.TextBlock_T;
            // TextBlock_Data starts the Data section. It is followed by the Data_Common and
            // Data_Digital_Sel headings, and then by the 16 check-box labels from Height to Reg.
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Data;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Data_Common;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Data_Digital_Sel;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Height.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Width.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Circle.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Maxmin.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Angle_1.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Perpend.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Dis.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Calc.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Recall.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Diff.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Polar.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_2d.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Angle_2.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Angle_3.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Pitch_C.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCheck_Item_Digital_Sel_Reg.TextBlock_T;
            // The printer heading comes right after the check-box block. Its six combo labels,
            // Out, Auto, Baud, Parity, Cont and Chart, follow in order.
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Data_Printer;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Data_Printer_Out.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Data_Printer_Auto.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Data_Printer_Baud.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Data_Printer_Parity.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Data_Printer_Cont.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Data_Printer_Chart.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Data_Digital;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Data_Digital_Out.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Data_Digital_Auto.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Data_Usbmem;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Data_Usbmem_Out.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Data_Usbmem_Auto.TextBlock_T;
            // TextBlock_Mainte opens the last section, which holds Mainte_Calib and four date
            // labels. The final write, TextBlockPicker_Mainte_Date_Next, lands at index 82.
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Mainte;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlock_Mainte_Calib;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockCombo_Mainte_Date_Announce.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockPicker_Mainte_Date_Previous.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockPicker_Mainte_Date_Start.TextBlock_T;
            m_TEXT_CON_CON[count++] = LHConfig.LHConfigIdle.LHConfigViewCon.TextBlockPicker_Mainte_Date_Next.TextBlock_T;

            // The cursor is reset for the Con tree, which is filled from slot 0.
            count = 0;

            // The Con tree uses depths 0 to 3. TreeItem_View at depth 0 heads the view settings.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View;                         m_TREE_CON_CON[count++].hier = 0;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Date;                    m_TREE_CON_CON[count++].hier = 1;
            // Depth 2 rows sit below the nearest earlier depth 1 row, here TreeItem_View_Date. The
            // five rows from Date_Form to Date_User share that parent.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Date_Form;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Date_Lang;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Date_Up;                 m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Date_Pass;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Date_User;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Lcd;                     m_TREE_CON_CON[count++].hier = 1;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Lcd_Brite;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Lcd_Off_Time;            m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Lcd_Buzzer_Vol;          m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Lcd_Click;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_View_Lcd_Suspend_Time;        m_TREE_CON_CON[count++].hier = 2;
            // TreeItem_Meas returns to depth 0 and starts the next top-level group. The preceding
            // Lcd rows close at depth 2.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas;                         m_TREE_CON_CON[count++].hier = 0;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Active;                  m_TREE_CON_CON[count++].hier = 1;
            // The name TreeItem_Meas_Active_Harf pairs by position with
            // TextBlockCombo_Meas_Active_Half in the text list. Both are at index 15, though their
            // suffixes differ.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Active_Harf;             m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Active_Meas_Speed;       m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Active_Touch;            m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Active_Perp_Speed;       m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Active_Travel;           m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Sens;                    m_TREE_CON_CON[count++].hier = 1;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Sens_Height;             m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Sens_Height_Time;        m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Sens_Profile;            m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Sens_Profile_Time;       m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Sens_Profile_Dis;        m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Temp;                    m_TREE_CON_CON[count++].hier = 1;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Temp_Corr;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Temp_Cond;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Temp_Work;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Temp_Ratio;              m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Auto;                    m_TREE_CON_CON[count++].hier = 1;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Auto_Time;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Auto_Pos;                m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Auto_Speed;              m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Auto_Dis;                m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Unit;                    m_TREE_CON_CON[count++].hier = 1;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Unit_Form;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Unit_Digit;              m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Unit_Angle;              m_TREE_CON_CON[count++].hier = 2;
            // Unit_Length and Unit_Temp, at indexes 39 and 40, line up with the two nested-view
            // labels in m_TEXT_CON_CON.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Unit_Length;             m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Unit_Temp;               m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Correct;                 m_TREE_CON_CON[count++].hier = 1;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Correct_Block;           m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Meas_Correct_Scale_V;         m_TREE_CON_CON[count++].hier = 2;
            // TreeItem_Data at depth 0 starts the only branch of this tree that reaches depth 3.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data;                         m_TREE_CON_CON[count++].hier = 0;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Common;                       m_TREE_CON_CON[count++].hier = 1;
            // Item_Digital_Sel is at depth 2 under TreeItem_Common, and its 16 children below run
            // at depth 3.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel;             m_TREE_CON_CON[count++].hier = 2;
            // The first depth-3 row. The chain runs Data at 0, Common at 1, Item_Digital_Sel at 2,
            // and Height at 3.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Height;      m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Width;       m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Circle;      m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Maxmin;      m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Angle_1;     m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Perpend;     m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Dis;         m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Calc;        m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Recall;      m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Diff;        m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Polar;       m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_2D;          m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Angle_2;     m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Angle_3;     m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Pitch_C;     m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Item_Digital_Sel_Reg;         m_TREE_CON_CON[count++].hier = 3;
            // Data_Printer climbs back to depth 2. The nearest earlier depth-1 row is still
            // TreeItem_Common, so the printer group sits beside Item_Digital_Sel, and its six
            // children are again at depth 3.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Printer;                 m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Printer_Out;             m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Printer_Auto;            m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Printer_Bo;              m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Printer_Parity;          m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Printer_Cont;            m_TREE_CON_CON[count++].hier = 3;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Printer_Chart;           m_TREE_CON_CON[count++].hier = 3;
            // Data_Digital drops to depth 1 and becomes a sibling of TreeItem_Common under Data.
            // Data_Usbmem below follows the same pattern.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Digital;                 m_TREE_CON_CON[count++].hier = 1;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Digital_Out;             m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Digital_Auto;            m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Usbmem;                  m_TREE_CON_CON[count++].hier = 1;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Usbmem_Out;              m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Data_Usbmem_Auto;             m_TREE_CON_CON[count++].hier = 2;
            // TreeItem_Mainte is the last depth-0 group. Its chain runs Mainte_Calib at 1, then
            // four date rows at 2.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Mainte;                       m_TREE_CON_CON[count++].hier = 0;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Mainte_Calib;                 m_TREE_CON_CON[count++].hier = 1;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Mainte_Date_Announce;         m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Mainte_Date_Previous;         m_TREE_CON_CON[count++].hier = 2;
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Mainte_Date_Start;            m_TREE_CON_CON[count++].hier = 2;
            // The final Con tree write, at index 82, gives 83 entries, the same count as
            // m_TEXT_CON_CON.
            m_TREE_CON_CON[count].tree = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeItem_Mainte_Date_Next;             m_TREE_CON_CON[count++].hier = 2;

            // The cursor is reset for the short Tol text list.
            count = 0;

            // Tol text list with four entries, indexes 0 to 3: a top heading, the Warn heading,
            // the Warn_Limit combo label, and the Tol_Set heading.
            m_TEXT_CON_TOL[count++] = LHConfig.LHConfigIdle.LHConfigViewTol.TextBlock_Tolelance;
            m_TEXT_CON_TOL[count++] = LHConfig.LHConfigIdle.LHConfigViewTol.TextBlock_Warn;
            m_TEXT_CON_TOL[count++] = LHConfig.LHConfigIdle.LHConfigViewTol.TextBlockCombo_Warn_Limit.TextBlock_T;
            m_TEXT_CON_TOL[count++] = LHConfig.LHConfigIdle.LHConfigViewTol.TextBlock_Tol_Set;

            // The cursor is reset for the Tol tree.
            count = 0;

            // The Tol tree depths run 0, 1, 2, 1. Warn_Limit sits under Warn, and Tol_Set returns
            // to depth 1 as Warn's sibling under the top row. There are four entries, matching
            // m_TEXT_CON_TOL.
            m_TREE_CON_TOL[count].tree = LHConfig.LHConfigIdle.LHConfigTreeTol.TreeItem_Tolelance;                    m_TREE_CON_TOL[count++].hier = 0;
            m_TREE_CON_TOL[count].tree = LHConfig.LHConfigIdle.LHConfigTreeTol.TreeItem_Warn;                         m_TREE_CON_TOL[count++].hier = 1;
            m_TREE_CON_TOL[count].tree = LHConfig.LHConfigIdle.LHConfigTreeTol.TreeItem_Warn_Limit;                   m_TREE_CON_TOL[count++].hier = 2;
            m_TREE_CON_TOL[count].tree = LHConfig.LHConfigIdle.LHConfigTreeTol.TreeItem_Tol_Set;                      m_TREE_CON_TOL[count++].hier = 1;

            // The cursor is reset for the help page text list.
            count = 0;

            // The help page has only two text entries, the Info heading and the Ver label, at
            // indexes 0 and 1.
            m_TEXT_HELP[count++] = LHHelp.LHHelpView.TextBlock_Info;
            m_TEXT_HELP[count++] = LHHelp.LHHelpView.TextBlock_Info_Ver;

            // The cursor is reset for the help tree.
            count = 0;

            // Two help tree rows: Info at depth 0 and Info_Ver at depth 1 below it. They match the
            // two entries of m_TEXT_HELP.
            m_TREE_HELP[count].tree = LHHelp.LHHelpTree.TreeItem_Info;                                 m_TREE_HELP[count++].hier = 0;
            m_TREE_HELP[count].tree = LHHelp.LHHelpTree.TreeItem_Info_Ver;                             m_TREE_HELP[count++].hier = 1;

            // The margin is taken from the Con tree's TreeView_All font size and scaled by 96/72.
            // For example, a FontSize of 12 gives 12 * 96 / 72 = 16.
            m_tree_margin = LHConfig.LHConfigIdle.LHConfigTreeCon.TreeView_All.FontSize * 96.0 / 72.0;
            // Doubling the scaled value gives the stored margin. A FontSize of 12 ends at 16 * 2 =
            // 32, and a FontSize of 9 ends at 12 * 2 = 24.
            m_tree_margin = m_tree_margin * 2.0;

            // Every page's view starts with all its rows shown, so every tree starts open.
            Scroll_App(null, SCROLL_OPEN);
            // These calls come only after all eight tables and m_tree_margin have been filled.
            // Anything the Scroll methods read from those fields is therefore already set when
            // they run.
            Scroll_Config_Con(null, SCROLL_OPEN);
            Scroll_Config_Tol(null, SCROLL_OPEN);
            Scroll_Help(null, SCROLL_OPEN);
        }
        #endregion // ▲ Scroll
    }
}
