/*
 * Builds the settings tree panel and passes each user action in it to the main window. The
 * constructor loads the XAML and fills m_tree with the 83 named TreeViewItem elements, indexed by
 * ENUM_TREE. Later, Init_Update and Change_Language hand m_tree and the TARGET caption ids to
 * m_main.Tree_Change_Language. Every event handler is a one-line wrapper. Mouse-up handlers name
 * their own item and go through TreeItem_MouseUp, which acts only when that item is the current
 * selection. Selected, Expanded and Collapsed handlers pass the event's original source through
 * TreeItem_Select, and both paths end in m_main.Scroll_Config_Con with an item and a SCROLL_MODE
 * value.
 */
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// LHConfigControlTreeCon.xaml の相互作用ロジック
    /// </summary>
	public partial class LHConfigControlTreeCon : UserControl
	{
		/// <summary>
		/// Read once, as a field initializer, before the constructor body runs. Casting a null
		/// reference gives null, so if no main window is set at that moment the field stays null
		/// and the first handler or language call throws. A main window of any other type fails the
		/// cast when the control is created. This control reaches the main window only through this
		/// field.
		/// </summary>
		MainWindow m_main = (MainWindow)System.Windows.Application.Current.MainWindow;
		/// <summary>
		/// Members are used only as int positions in m_tree and TARGET, and the enum itself never
		/// leaves this class. TOTAL must stay last, because its value, 83, is the member count and
		/// the length of m_tree. Example: CON_DIGITAL_SEL is position 57, so Init_Controls stores
		/// TreeItem_Item_Digital_Sel in m_tree[57], and TARGET[57] is LANG_CON_ITEM_SEL.
		/// </summary>
		enum ENUM_TREE
		{
			CON_LH,
			CON_DATE,
			CON_DATE_FORM,
			CON_LANG,
			CON_START_UP,
			CON_PASS,
			CON_USER,
			CON_LCD,
			CON_BRITE,
			CON_LCD_OFF_TIME,
			CON_BUZZER_VOL,
			CON_CLICK,
			CON_SUSPEND_TIME,
			CON_MEAS,
			CON_ACTIVE,
			CON_HALF,
			CON_MEAS_SPEED,
			CON_TOUCH,
			CON_PERP_SPEED,
			CON_TRAVEL,
			CON_SENS,
			CON_SENS_HEIGHT,
			CON_SENS_TIME,
			CON_SENS_PRO,
			CON_SENS_PRO_TIME,
			CON_SENS_PRO_DIS,
			CON_TEMP,
			CON_TEMP_CORR,
			CON_TEMP_COND,
			CON_TEMP_WORK,
			CON_TEMP_RATIO,
			CON_AUTO,
			CON_AUTO_POS,
			CON_AUTO_SPEED,
			CON_AUTO_SID,
			CON_AUTO_TIME,
			CON_UNIT,
			CON_DIGIT_FORM,
			CON_DIGIT,
			CON_ANGLE,
			CON_LENGTH,
			CON_UNIT_TEMP,
			CON_CORRECT,
			CON_CORRECT_BLOCK,
			CON_CORRECT_SCALE_V,
			CON_DATA,
			CON_COMMON,
			CON_PRINTER,
			CON_OUT_1,
			CON_AUTO_1,
			CON_PRINTER_BAUD,
			CON_PRINTER_PARITY,
			CON_PRINTER_CONT,
			CON_PRINTER_CHART,
			CON_DIGITAL,
			CON_OUT_2,
			CON_AUTO_2,
			CON_DIGITAL_SEL,
			CON_MEAS_HEIGHT,
			CON_MEAS_WIDTH,
			CON_MEAS_CIRCLE,
			CON_MEAS_MAXMIN,
			CON_MEAS_ANGLE_1,
			CON_MEAS_PERPEND,
			CON_MEAS_DIS,
			CON_MEAS_CALC,
			CON_MEAS_RECALL,
			CON_MEAS_DIFF,
			CON_MEAS_POLAR,
			CON_MEAS_2D,
			CON_MEAS_ANGLE_2,
			CON_MEAS_ANGLE_3,
			CON_MEAS_PITCH_C,
			CON_MEAS_REG,
			CON_DATAUSBMEM,
			CON_OUT_3,
			CON_AUTO_3,
			CON_MANTE,
			CON_MANTE_CALIB,
			CON_MANTE_ANNOUNCE,
			CON_MANTE_PREVIOUS,
			CON_MANTE_START,
			CON_MANTE_NEXT,
			TOTAL
		};

		/// <summary>
		/// Each entry pairs with the ENUM_TREE member at the same position, so both must hold 83
		/// entries (the value of TOTAL) in the same order. Inserting, removing or reordering an
		/// enum member without doing the same here shifts every caption after it. The pairs
		/// LANG_OUT, LANG_AUTO appear three times, at the positions of CON_OUT_1/CON_AUTO_1,
		/// CON_OUT_2/CON_AUTO_2 and CON_OUT_3/CON_AUTO_3. The Out and Auto items under the printer,
		/// digital and USB memory branches are therefore handed the same values.
		/// </summary>
		int[] TARGET = new int[] {
			(int)LANGUAGE_DATA_APP.LANG_CON_LH, (int)LANGUAGE_DATA_APP.LANG_CON_DATE,
			(int)LANGUAGE_DATA_APP.LANG_CON_DATE_FORM, (int)LANGUAGE_DATA_APP.LANG_LANG,
			(int)LANGUAGE_DATA_APP.LANG_CON_START_UP, (int)LANGUAGE_DATA_APP.LANG_CON_PASS,
			(int)LANGUAGE_DATA_APP.LANG_CON_USER,
			(int)LANGUAGE_DATA_APP.LANG_CON_LCD, (int)LANGUAGE_DATA_APP.LANG_CON_BRITE,
			(int)LANGUAGE_DATA_APP.LANG_CON_LCD_OFF_TIME, (int)LANGUAGE_DATA_APP.LANG_CON_BUZZER_VOL,
			(int)LANGUAGE_DATA_APP.LANG_CON_CLICK, (int)LANGUAGE_DATA_APP.LANG_CON_SUSPEND_TIME,
			(int)LANGUAGE_DATA_APP.LANG_CON_MEAS, (int)LANGUAGE_DATA_APP.LANG_CON_ACTIVE,
			(int)LANGUAGE_DATA_APP.LANG_CON_HALF, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_SPEED,
			(int)LANGUAGE_DATA_APP.LANG_CON_TOUCH, (int)LANGUAGE_DATA_APP.LANG_CON_PERP_SPEED,
			(int)LANGUAGE_DATA_APP.LANG_CON_TRAVEL,
			(int)LANGUAGE_DATA_APP.LANG_CON_SENS, (int)LANGUAGE_DATA_APP.LANG_CON_SENS_HEIGHT,
			(int)LANGUAGE_DATA_APP.LANG_CON_SENS_TIME, (int)LANGUAGE_DATA_APP.LANG_CON_SENS_PRO,
			(int)LANGUAGE_DATA_APP.LANG_CON_SENS_PRO_TIME, (int)LANGUAGE_DATA_APP.LANG_CON_SENS_PRO_DIS,
			(int)LANGUAGE_DATA_APP.LANG_CON_TEMP, (int)LANGUAGE_DATA_APP.LANG_CON_TEMP_CORR,
			(int)LANGUAGE_DATA_APP.LANG_CON_TEMP_COND, (int)LANGUAGE_DATA_APP.LANG_CON_TEMP_WORK,
			(int)LANGUAGE_DATA_APP.LANG_CON_TEMP_RATIO,
			(int)LANGUAGE_DATA_APP.LANG_CON_AUTO, (int)LANGUAGE_DATA_APP.LANG_CON_AUTO_POS,
			(int)LANGUAGE_DATA_APP.LANG_CON_AUTO_SPEED, (int)LANGUAGE_DATA_APP.LANG_CON_AUTO_SID,
			(int)LANGUAGE_DATA_APP.LANG_CON_AUTO_TIME,
			(int)LANGUAGE_DATA_APP.LANG_CON_UNIT, (int)LANGUAGE_DATA_APP.LANG_CON_DIGIT_FORM,
			(int)LANGUAGE_DATA_APP.LANG_CON_DIGIT, (int)LANGUAGE_DATA_APP.LANG_ANGLE, (int)LANGUAGE_DATA_APP.LANG_LENGTH,
			(int)LANGUAGE_DATA_APP.LANG_CON_UNIT_TEMP,
			(int)LANGUAGE_DATA_APP.LANG_CON_CORRECT, (int)LANGUAGE_DATA_APP.LANG_CON_CORRECT_BLOCK,
			(int)LANGUAGE_DATA_APP.LANG_CON_CORRECT_SCALE_V,
			(int)LANGUAGE_DATA_APP.LANG_CON_DATA, (int)LANGUAGE_DATA_APP.LANG_CON_COMMON,
			(int)LANGUAGE_DATA_APP.LANG_CON_PRINTER, (int)LANGUAGE_DATA_APP.LANG_OUT, (int)LANGUAGE_DATA_APP.LANG_AUTO,
			(int)LANGUAGE_DATA_APP.LANG_CON_PRINTER_BAUD, (int)LANGUAGE_DATA_APP.LANG_CON_PRINTER_PARITY,
			(int)LANGUAGE_DATA_APP.LANG_CON_PRINTER_CONT, (int)LANGUAGE_DATA_APP.LANG_CON_PRINTER_CHART,
			(int)LANGUAGE_DATA_APP.LANG_CON_DIGITAL, (int)LANGUAGE_DATA_APP.LANG_OUT, (int)LANGUAGE_DATA_APP.LANG_AUTO,
			(int)LANGUAGE_DATA_APP.LANG_CON_ITEM_SEL, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_HEIGHT,
			(int)LANGUAGE_DATA_APP.LANG_CON_MEAS_WIDTH, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_CIRCLE,
			(int)LANGUAGE_DATA_APP.LANG_CON_MEAS_MAXMIN, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_ANGLE_1,
			(int)LANGUAGE_DATA_APP.LANG_CON_MEAS_PERPEND, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_DIS,
			(int)LANGUAGE_DATA_APP.LANG_CON_MEAS_CALC, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_RECALL,
			(int)LANGUAGE_DATA_APP.LANG_CON_MEAS_DIFF, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_POLAR,
			(int)LANGUAGE_DATA_APP.LANG_CON_MEAS_2D, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_ANGLE_2,
			(int)LANGUAGE_DATA_APP.LANG_CON_MEAS_ANGLE_3, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_PITCH_C,
			(int)LANGUAGE_DATA_APP.LANG_CON_MEAS_REG,
			(int)LANGUAGE_DATA_APP.LANG_CON_DATAUSBMEM, (int)LANGUAGE_DATA_APP.LANG_OUT,
			(int)LANGUAGE_DATA_APP.LANG_AUTO,
			(int)LANGUAGE_DATA_APP.LANG_CON_MANTE, (int)LANGUAGE_DATA_APP.LANG_CON_MANTE_CALIB,
			(int)LANGUAGE_DATA_APP.LANG_CON_MANTE_ANNOUNCE, (int)LANGUAGE_DATA_APP.LANG_CON_MANTE_PREVIOUS,
			(int)LANGUAGE_DATA_APP.LANG_CON_MANTE_START, (int)LANGUAGE_DATA_APP.LANG_CON_MANTE_NEXT
		};

		/// <summary>
		/// Filled once by Init_Controls and never reassigned afterwards. A slot left unassigned
		/// stays null and is still passed to Tree_Change_Language with the rest of the array. A new
		/// ENUM_TREE member therefore needs a line in Init_Controls as well as an entry in TARGET.
		/// </summary>
		private TreeViewItem[] m_tree = new TreeViewItem[(int)ENUM_TREE.TOTAL];

		public LHConfigControlTreeCon()
		{
			// InitializeComponent creates the XAML elements and sets the named TreeItem_ fields.
			// Init_Pre reads those fields, so running it first would fill every m_tree slot with
			// null.
			this.InitializeComponent();
			// Only the item array is built here. Captions are not applied until Init_Update or
			// Change_Language is called, so until then the items keep the headers the XAML gives
			// them.
			Init_Pre();
        }

		// イベント
		private void TreeItem_MouseUp_View(object sender, RoutedEventArgs e)
		{
			// Passes the named field rather than sender, so TreeItem_MouseUp compares this fixed
			// item with the tree's selection. A mouse-up that reaches this handler while some
			// other item is selected, for example a child of this one, is dropped there.
			TreeItem_MouseUp(TreeItem_View);
		}
		/// <summary>
		/// Example: the Date item is already selected and the user releases the mouse on it again.
		/// The names match in TreeItem_MouseUp, so Scroll_Config_Con receives TreeItem_View_Date
		/// with TREE_NODE, the same mode a leaf's Selected handler sends.
		/// </summary>
		private void TreeItem_MouseUp_View_Date( object sender, RoutedEventArgs e )
		{
			TreeItem_MouseUp(TreeItem_View_Date);
		}
		/// <summary>
		/// Selected is a routed event, but only leaf items subscribe to it. Each leaf handler
		/// therefore reports its own item with mode TREE_NODE.
		/// </summary>
		private void TreeItem_Selected_View_Date_Form( object sender, RoutedEventArgs e )
		{
			// The item comes from e.OriginalSource, not sender, so the value sent is the item
			// whose selection raised the event even if the event reached this handler by bubbling.
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_View_Date_Lang( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_View_Date_Up( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_View_Date_Pass( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_View_Date_User( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_MouseUp_View_Lcd( object sender, RoutedEventArgs e )
		{
			TreeItem_MouseUp(TreeItem_View_Lcd);
		}
		private void TreeItem_Selected_View_Lcd_Brite( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_View_Lcd_Off_Time(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_View_Lcd_Buzzer_Vol( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_View_Lcd_Click(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_View_Lcd_Suspend_Time( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_MouseUp_Meas(object sender, RoutedEventArgs e)
		{
			TreeItem_MouseUp(TreeItem_Meas);
		}
		private void TreeItem_MouseUp_Meas_Active( object sender, RoutedEventArgs e )
		{
			TreeItem_MouseUp(TreeItem_Meas_Active);
		}
		private void TreeItem_Selected_Meas_Active_Harf( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Active_Meas_Speed( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Active_Touch( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Active_Perp_Speed( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Active_Travel( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_MouseUp_Meas_Sens( object sender, RoutedEventArgs e )
		{
			TreeItem_MouseUp(TreeItem_Meas_Sens);
		}
		private void TreeItem_Selected_Meas_Sens_Height( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Sens_Height_Time( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Sens_Profile(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Sens_Profile_Time( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Sens_Profile_Dis( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_MouseUp_Meas_Temp( object sender, RoutedEventArgs e )
		{
			TreeItem_MouseUp(TreeItem_Meas_Temp);
		}
		private void TreeItem_Selected_Meas_Temp_Corr( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Temp_Cond( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Temp_Work( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Temp_Ratio( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_MouseUp_Meas_Auto( object sender, RoutedEventArgs e )
		{
			TreeItem_MouseUp(TreeItem_Meas_Auto);
		}
		/// <summary>
		/// Handler order in this file does not follow ENUM_TREE: Time comes first here but last in
		/// the enum's Auto group. Only the index used in Init_Controls decides each item's slot and
		/// therefore its caption.
		/// </summary>
		private void TreeItem_Selected_Meas_Auto_Time( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Auto_Pos( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Auto_Speed( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		/// <summary>
		/// The item handled here fills slot CON_AUTO_SID (position 34) in Init_Controls, so its
		/// caption id is TARGET[34], LANG_CON_AUTO_SID.
		/// </summary>
		private void TreeItem_Selected_Meas_Auto_Dis( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_MouseUp_Meas_Unit( object sender, RoutedEventArgs e )
		{
			TreeItem_MouseUp(TreeItem_Meas_Unit);
		}
		private void TreeItem_Selected_Meas_Unit_Form( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Unit_Digit( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Unit_Angle( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Unit_Length( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Unit_Temp( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_MouseUp_Meas_Correct( object sender, RoutedEventArgs e )
		{
			TreeItem_MouseUp(TreeItem_Meas_Correct);
		}
		private void TreeItem_Selected_Meas_Correct_Block( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Meas_Correct_Scale_V(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}

		/// <summary>
		/// TreeItem_Data and TreeItem_Common hold slots 45 and 46. Each has its own mouse-up
		/// handler here, as well as Expanded and Collapsed handlers further down.
		/// </summary>
		private void TreeItem_MouseUp_Data(object sender, RoutedEventArgs e)
		{
			TreeItem_MouseUp(TreeItem_Data);
		}
		private void TreeItem_MouseUp_Common(object sender, RoutedEventArgs e)
		{
			TreeItem_MouseUp(TreeItem_Common);
		}
		private void TreeItem_MouseUp_Data_Printer(object sender, RoutedEventArgs e)
		{
			TreeItem_MouseUp(TreeItem_Data_Printer);
		}
		/// <summary>
		/// The printer, digital and USB memory Out items are separate TreeViewItem objects at slots
		/// 48, 55 and 75. Each handler call passes its own object, even though TARGET gives all
		/// three the same caption id.
		/// </summary>
		private void TreeItem_Selected_Data_Printer_Out(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Data_Printer_Auto(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Data_Printer_Bo(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Data_Printer_Parity(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Data_Printer_Cont(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Data_Printer_Chart(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_MouseUp_Data_Digital(object sender, RoutedEventArgs e)
		{
			TreeItem_MouseUp(TreeItem_Data_Digital);
		}
		private void TreeItem_Selected_Data_Digital_Out(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Data_Digital_Auto(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		/// <summary>
		/// This item goes through the mouse-up path. The sixteen Item_Digital_Sel_ items at slots
		/// 58 to 73 each report through a Selected handler instead.
		/// </summary>
		private void TreeItem_MouseUp_Item_Digital_Sel(object sender, RoutedEventArgs e)
		{
			TreeItem_MouseUp(TreeItem_Item_Digital_Sel);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Height(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Width(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Circle(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Maxmin(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Angle_1(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Perpend(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Dis(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Calc(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Recall(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Diff(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Polar(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_2D(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Angle_2(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Angle_3(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Pitch_C(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Item_Digital_Sel_Reg(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_MouseUp_Data_Usbmem(object sender, RoutedEventArgs e)
		{
			TreeItem_MouseUp(TreeItem_Data_Usbmem);
		}
		private void TreeItem_Selected_Data_Usbmem_Out(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Data_Usbmem_Auto(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_MouseUp_Mainte(object sender, RoutedEventArgs e)
		{
			TreeItem_MouseUp(TreeItem_Mainte);
		}
		/// <summary>
		/// TreeItem_Mainte_Calib, slot 78, uses the mouse-up path and has Expanded and Collapsed
		/// handlers. The four Mainte_Date_ items that follow at slots 79 to 82 report only through
		/// Selected.
		/// </summary>
		private void TreeItem_MouseUp_Mainte_Calib(object sender, RoutedEventArgs e)
		{
			TreeItem_MouseUp(TreeItem_Mainte_Calib);
		}
		private void TreeItem_Selected_Mainte_Date_Announce(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Mainte_Date_Previous(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Mainte_Date_Start(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}
		private void TreeItem_Selected_Mainte_Date_Next(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_NODE);
		}

		/// <summary>
		/// TREE_EXPAND is sent with e.OriginalSource, the item that actually expanded. e.Handled is
		/// never set here, so the event keeps bubbling, and any ancestor item with an Expanded
		/// handler calls Scroll_Config_Con again with that same item.
		/// </summary>
		private void TreeItem_Expanded_View( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_View_Date( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_View_Lcd( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Meas(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Meas_Active(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Meas_Sens(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Meas_Temp(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Meas_Auto(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Meas_Unit(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Meas_Correct(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		/// <summary>
		/// As with the Selected handlers, the reported item comes from the event rather than from
		/// the handler. Which handler runs decides only the mode, not which item Scroll_Config_Con
		/// receives.
		/// </summary>
		private void TreeItem_Expanded_View_Data(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_View_Common(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_View_Data_Printer(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Data_Digital(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Item_Digital_Sel(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Data_Usbmem(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Mainte(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		private void TreeItem_Expanded_Mainte_Calib(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_EXPAND);
		}
		/// <summary>
		/// Mode TREE_COLLAPS asks the main window to hide the children of the collapsed item. Like
		/// Expanded, this event bubbles to every subscribing ancestor.
		/// </summary>
		private void TreeItem_Collapsed_View( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_View_Date( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_View_Lcd( object sender, RoutedEventArgs e )
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Meas(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Meas_Active(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Meas_Sens(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Meas_Temp(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Meas_Auto(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Meas_Unit(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Meas_Correct(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_View_Data(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_View_Common(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_View_Data_Printer(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Data_Digital(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Item_Digital_Sel(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Data_Usbmem(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Mainte(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}
		private void TreeItem_Collapsed_Mainte_Calib(object sender, RoutedEventArgs e)
		{
			TreeItem_Select(e, (int)SCROLL_MODE.TREE_COLLAPS);
		}

		public void Init_Update()
		{
			// Public entry for applying captions after construction; it does exactly what
			// Change_Language does. Neither method is called anywhere in this class, so the owner
			// decides when the tree's text is set.
			Init_Language();
		}

		//--------------------------------------------------
		//  関数
		//--------------------------------------------------

		// 言語設定
		public void Change_Language()
		{
			// Sends the whole item array and caption table every time. This class has no path for
			// updating a single item, so all 83 items go to Tree_Change_Language on each call.
			Init_Language();
		}

		// ツリー操作
		private void TreeItem_MouseUp(TreeViewItem tvi)
		{
			// SelectedItem is null when nothing has been selected yet; then nothing is sent. The
			// cast that follows relies on the tree's items being the TreeViewItem elements
			// themselves.
			if (TreeView_All.SelectedItem == null)
				return;

			// 選択と異なれば処理終了
			if(((TreeViewItem)TreeView_All.SelectedItem).Name != tvi.Name)
			{
				// Items are compared by Name, not by reference. Example: the Meas handler runs
				// while TreeItem_Meas_Sens is selected; the names differ and the call ends here.
				// Only an item that is both selected and the handler's own produces a TREE_NODE
				// scroll.
				return;
			}
			// スクロール対象指示
			m_main.Scroll_Config_Con(tvi, (int)SCROLL_MODE.TREE_NODE);
		}

		// ツリーアイテム選択設定
		// 0:もとに戻す
		// 1:選択
		// 2:子要素非表示
		// 3:子要素表示
		// 4:初期状態で開く
		private void TreeItem_Select(RoutedEventArgs e, int mode)
        {
			// The as operator yields null instead of throwing when the original source is some
			// other element, and tvi is passed on as it is.
			TreeViewItem tvi = e.OriginalSource as TreeViewItem;
			// The mode is forwarded unchanged. The list above this method names five modes, but
			// the handlers in this class pass only TREE_NODE, TREE_EXPAND and TREE_COLLAPS.
			m_main.Scroll_Config_Con(tvi, mode);
        }

		//--------------------------------------------------
		//  事前処理
		//--------------------------------------------------

		// 初期化
		private void Init_Pre()
		{
			// Building the item array needs only the XAML fields and runs here once. Captions are
			// applied separately, only when Init_Update or Change_Language is called.
			Init_Controls();
		}

		// 言語設定
		private void Init_Language()
		{
			// Both arrays are ordered by ENUM_TREE, so position n of m_tree and TARGET describe
			// the same item. m_tree is passed as a reference to the live field, so it must be
			// fully built before this runs.
			m_main.Tree_Change_Language(m_tree, TARGET);
		}

		// コントロールリスト初期化
		private void Init_Controls()
		{
			// Each line stores by enum index, so the order of these statements does not matter,
			// but the index chosen does: an item stored under the wrong member gets that member's
			// TARGET caption. Example: CON_DATE_FORM is 2, so m_tree[2] is TreeItem_View_Date_Form
			// and TARGET[2] is LANG_CON_DATE_FORM.
			m_tree[(int)ENUM_TREE.CON_LH] = TreeItem_View;
			m_tree[(int)ENUM_TREE.CON_DATE] = TreeItem_View_Date;
			m_tree[(int)ENUM_TREE.CON_DATE_FORM] = TreeItem_View_Date_Form;
			m_tree[(int)ENUM_TREE.CON_LANG] = TreeItem_View_Date_Lang;
			m_tree[(int)ENUM_TREE.CON_START_UP] = TreeItem_View_Date_Up;
			m_tree[(int)ENUM_TREE.CON_PASS] = TreeItem_View_Date_Pass;
			m_tree[(int)ENUM_TREE.CON_USER] = TreeItem_View_Date_User;
			m_tree[(int)ENUM_TREE.CON_LCD] = TreeItem_View_Lcd;
			m_tree[(int)ENUM_TREE.CON_BRITE] = TreeItem_View_Lcd_Brite;
			m_tree[(int)ENUM_TREE.CON_LCD_OFF_TIME] = TreeItem_View_Lcd_Off_Time;
			m_tree[(int)ENUM_TREE.CON_BUZZER_VOL] = TreeItem_View_Lcd_Buzzer_Vol;
			m_tree[(int)ENUM_TREE.CON_CLICK] = TreeItem_View_Lcd_Click;
			m_tree[(int)ENUM_TREE.CON_SUSPEND_TIME] = TreeItem_View_Lcd_Suspend_Time;
			m_tree[(int)ENUM_TREE.CON_MEAS] = TreeItem_Meas;
			m_tree[(int)ENUM_TREE.CON_ACTIVE] = TreeItem_Meas_Active;
			m_tree[(int)ENUM_TREE.CON_HALF] = TreeItem_Meas_Active_Harf;
			m_tree[(int)ENUM_TREE.CON_MEAS_SPEED] = TreeItem_Meas_Active_Meas_Speed;
			m_tree[(int)ENUM_TREE.CON_TOUCH] = TreeItem_Meas_Active_Touch;
			m_tree[(int)ENUM_TREE.CON_PERP_SPEED] = TreeItem_Meas_Active_Perp_Speed;
			m_tree[(int)ENUM_TREE.CON_TRAVEL] = TreeItem_Meas_Active_Travel;
			m_tree[(int)ENUM_TREE.CON_SENS] = TreeItem_Meas_Sens;
			m_tree[(int)ENUM_TREE.CON_SENS_HEIGHT] = TreeItem_Meas_Sens_Height;
			m_tree[(int)ENUM_TREE.CON_SENS_TIME] = TreeItem_Meas_Sens_Height_Time;
			m_tree[(int)ENUM_TREE.CON_SENS_PRO] = TreeItem_Meas_Sens_Profile;
			m_tree[(int)ENUM_TREE.CON_SENS_PRO_TIME] = TreeItem_Meas_Sens_Profile_Time;
			m_tree[(int)ENUM_TREE.CON_SENS_PRO_DIS] = TreeItem_Meas_Sens_Profile_Dis;
			m_tree[(int)ENUM_TREE.CON_TEMP] = TreeItem_Meas_Temp;
			m_tree[(int)ENUM_TREE.CON_TEMP_CORR] = TreeItem_Meas_Temp_Corr;
			m_tree[(int)ENUM_TREE.CON_TEMP_COND] = TreeItem_Meas_Temp_Cond;
			m_tree[(int)ENUM_TREE.CON_TEMP_WORK] = TreeItem_Meas_Temp_Work;
			m_tree[(int)ENUM_TREE.CON_TEMP_RATIO] = TreeItem_Meas_Temp_Ratio;
			m_tree[(int)ENUM_TREE.CON_AUTO] = TreeItem_Meas_Auto;
			m_tree[(int)ENUM_TREE.CON_AUTO_POS] = TreeItem_Meas_Auto_Pos;
			m_tree[(int)ENUM_TREE.CON_AUTO_SPEED] = TreeItem_Meas_Auto_Speed;
			// CON_AUTO_SID takes TreeItem_Meas_Auto_Dis. The item name and the enum name differ,
			// and this line is the only link between them.
			m_tree[(int)ENUM_TREE.CON_AUTO_SID] = TreeItem_Meas_Auto_Dis;
			m_tree[(int)ENUM_TREE.CON_AUTO_TIME] = TreeItem_Meas_Auto_Time;
			m_tree[(int)ENUM_TREE.CON_UNIT] = TreeItem_Meas_Unit;
			m_tree[(int)ENUM_TREE.CON_DIGIT_FORM] = TreeItem_Meas_Unit_Form;
			m_tree[(int)ENUM_TREE.CON_DIGIT] = TreeItem_Meas_Unit_Digit;
			m_tree[(int)ENUM_TREE.CON_ANGLE] = TreeItem_Meas_Unit_Angle;
			m_tree[(int)ENUM_TREE.CON_LENGTH] = TreeItem_Meas_Unit_Length;
			m_tree[(int)ENUM_TREE.CON_UNIT_TEMP] = TreeItem_Meas_Unit_Temp;
			m_tree[(int)ENUM_TREE.CON_CORRECT] = TreeItem_Meas_Correct;
			m_tree[(int)ENUM_TREE.CON_CORRECT_BLOCK] = TreeItem_Meas_Correct_Block;
			m_tree[(int)ENUM_TREE.CON_CORRECT_SCALE_V] = TreeItem_Meas_Correct_Scale_V;
			m_tree[(int)ENUM_TREE.CON_DATA] = TreeItem_Data;
			m_tree[(int)ENUM_TREE.CON_COMMON] = TreeItem_Common;
			m_tree[(int)ENUM_TREE.CON_PRINTER] = TreeItem_Data_Printer;
			// Printer Out and Auto take slots 48 and 49, right after CON_PRINTER at 47. The
			// digital pair follows the same layout at 55 and 56 after CON_DIGITAL at 54, and the
			// USB memory pair at 75 and 76 after CON_DATAUSBMEM at 74.
			m_tree[(int)ENUM_TREE.CON_OUT_1] = TreeItem_Data_Printer_Out;
			m_tree[(int)ENUM_TREE.CON_AUTO_1] = TreeItem_Data_Printer_Auto;
			m_tree[(int)ENUM_TREE.CON_PRINTER_BAUD] = TreeItem_Data_Printer_Bo;
			m_tree[(int)ENUM_TREE.CON_PRINTER_PARITY] = TreeItem_Data_Printer_Parity;
			m_tree[(int)ENUM_TREE.CON_PRINTER_CONT] = TreeItem_Data_Printer_Cont;
			m_tree[(int)ENUM_TREE.CON_PRINTER_CHART] = TreeItem_Data_Printer_Chart;
			m_tree[(int)ENUM_TREE.CON_DIGITAL] = TreeItem_Data_Digital;
			m_tree[(int)ENUM_TREE.CON_OUT_2] = TreeItem_Data_Digital_Out;
			m_tree[(int)ENUM_TREE.CON_AUTO_2] = TreeItem_Data_Digital_Auto;
			// Slot 57. The sixteen items that follow fill slots 58 to 73, just before
			// CON_DATAUSBMEM at 74.
			m_tree[(int)ENUM_TREE.CON_DIGITAL_SEL] = TreeItem_Item_Digital_Sel;
			m_tree[(int)ENUM_TREE.CON_MEAS_HEIGHT] = TreeItem_Item_Digital_Sel_Height;
			m_tree[(int)ENUM_TREE.CON_MEAS_WIDTH] = TreeItem_Item_Digital_Sel_Width;
			m_tree[(int)ENUM_TREE.CON_MEAS_CIRCLE] = TreeItem_Item_Digital_Sel_Circle;
			m_tree[(int)ENUM_TREE.CON_MEAS_MAXMIN] = TreeItem_Item_Digital_Sel_Maxmin;
			m_tree[(int)ENUM_TREE.CON_MEAS_ANGLE_1] = TreeItem_Item_Digital_Sel_Angle_1;
			m_tree[(int)ENUM_TREE.CON_MEAS_PERPEND] = TreeItem_Item_Digital_Sel_Perpend;
			m_tree[(int)ENUM_TREE.CON_MEAS_DIS] = TreeItem_Item_Digital_Sel_Dis;
			m_tree[(int)ENUM_TREE.CON_MEAS_CALC] = TreeItem_Item_Digital_Sel_Calc;
			m_tree[(int)ENUM_TREE.CON_MEAS_RECALL] = TreeItem_Item_Digital_Sel_Recall;
			m_tree[(int)ENUM_TREE.CON_MEAS_DIFF] = TreeItem_Item_Digital_Sel_Diff;
			m_tree[(int)ENUM_TREE.CON_MEAS_POLAR] = TreeItem_Item_Digital_Sel_Polar;
			m_tree[(int)ENUM_TREE.CON_MEAS_2D] = TreeItem_Item_Digital_Sel_2D;
			m_tree[(int)ENUM_TREE.CON_MEAS_ANGLE_2] = TreeItem_Item_Digital_Sel_Angle_2;
			m_tree[(int)ENUM_TREE.CON_MEAS_ANGLE_3] = TreeItem_Item_Digital_Sel_Angle_3;
			m_tree[(int)ENUM_TREE.CON_MEAS_PITCH_C] = TreeItem_Item_Digital_Sel_Pitch_C;
			m_tree[(int)ENUM_TREE.CON_MEAS_REG] = TreeItem_Item_Digital_Sel_Reg;
			m_tree[(int)ENUM_TREE.CON_DATAUSBMEM] = TreeItem_Data_Usbmem;
			m_tree[(int)ENUM_TREE.CON_OUT_3] = TreeItem_Data_Usbmem_Out;
			m_tree[(int)ENUM_TREE.CON_AUTO_3] = TreeItem_Data_Usbmem_Auto;
			m_tree[(int)ENUM_TREE.CON_MANTE] = TreeItem_Mainte;
			m_tree[(int)ENUM_TREE.CON_MANTE_CALIB] = TreeItem_Mainte_Calib;
			m_tree[(int)ENUM_TREE.CON_MANTE_ANNOUNCE] = TreeItem_Mainte_Date_Announce;
			m_tree[(int)ENUM_TREE.CON_MANTE_PREVIOUS] = TreeItem_Mainte_Date_Previous;
			m_tree[(int)ENUM_TREE.CON_MANTE_START] = TreeItem_Mainte_Date_Start;
			// CON_MANTE_NEXT is position 82, the last before TOTAL (83). After this line every
			// slot of m_tree has been assigned exactly once.
			m_tree[(int)ENUM_TREE.CON_MANTE_NEXT] = TreeItem_Mainte_Date_Next;
		}
	}
}
