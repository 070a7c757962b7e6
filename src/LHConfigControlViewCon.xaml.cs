/*
 * Edits the gauge's main settings in place. Each control's change event finds the control's
 * position in a parallel array and writes the new value into the matching slot of
 * m_main.m_config_lh[EDIT], which this view shares with the main window. The constructor only
 * wires the controls, input limits and list texts (Init_Pre): the lists stay empty and the rows
 * blank until Init_Update refills captions and lists and copies the stored values back. Combos,
 * numbers and dates pass a check before they are stored, while the user name, password and
 * output-item checks are written directly. The arrays built in Init_Controls must keep the index
 * order of CONFIG_LH's enums, because every lookup relies on it.
 */
using System;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// The gauge's settings. Every row edits MainWindow.m_config_lh[EDIT]; Init_Update shows it.
    /// </summary>
    public partial class LHConfigControlViewCon : UserControl
    {
        /// <summary>
        /// Caption rows of m_textblock_t: the labels in Init_Scroll's order (the tree's captions),
        /// then the value and material sub-rows.
        /// </summary>
        private int[] TARGET = new int[] {
            // main unit, date and system
            (int)LANGUAGE_DATA_APP.LANG_CON_LH, (int)LANGUAGE_DATA_APP.LANG_CON_DATE,
            (int)LANGUAGE_DATA_APP.LANG_CON_DATE_FORM, (int)LANGUAGE_DATA_APP.LANG_LANG,
            (int)LANGUAGE_DATA_APP.LANG_CON_START_UP, (int)LANGUAGE_DATA_APP.LANG_CON_PASS,
            (int)LANGUAGE_DATA_APP.LANG_CON_USER,
            // screen
            (int)LANGUAGE_DATA_APP.LANG_CON_LCD, (int)LANGUAGE_DATA_APP.LANG_CON_BRITE,
            (int)LANGUAGE_DATA_APP.LANG_CON_LCD_OFF_TIME, (int)LANGUAGE_DATA_APP.LANG_CON_BUZZER_VOL,
            (int)LANGUAGE_DATA_APP.LANG_CON_CLICK, (int)LANGUAGE_DATA_APP.LANG_CON_SUSPEND_TIME,
            // measurement, operation
            (int)LANGUAGE_DATA_APP.LANG_CON_MEAS, (int)LANGUAGE_DATA_APP.LANG_CON_ACTIVE,
            (int)LANGUAGE_DATA_APP.LANG_CON_HALF, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_SPEED,
            (int)LANGUAGE_DATA_APP.LANG_CON_TOUCH, (int)LANGUAGE_DATA_APP.LANG_CON_PERP_SPEED,
            (int)LANGUAGE_DATA_APP.LANG_CON_TRAVEL,
            // detection
            (int)LANGUAGE_DATA_APP.LANG_CON_SENS, (int)LANGUAGE_DATA_APP.LANG_CON_SENS_HEIGHT,
            (int)LANGUAGE_DATA_APP.LANG_CON_SENS_TIME, (int)LANGUAGE_DATA_APP.LANG_CON_SENS_PRO,
            (int)LANGUAGE_DATA_APP.LANG_CON_SENS_PRO_TIME, (int)LANGUAGE_DATA_APP.LANG_CON_SENS_PRO_DIS,
            // temperature
            (int)LANGUAGE_DATA_APP.LANG_CON_TEMP, (int)LANGUAGE_DATA_APP.LANG_CON_TEMP_CORR,
            (int)LANGUAGE_DATA_APP.LANG_CON_TEMP_COND, (int)LANGUAGE_DATA_APP.LANG_CON_TEMP_WORK,
            (int)LANGUAGE_DATA_APP.LANG_CON_TEMP_RATIO,
            // auto measurement
            (int)LANGUAGE_DATA_APP.LANG_CON_AUTO, (int)LANGUAGE_DATA_APP.LANG_CON_AUTO_TIME,
            (int)LANGUAGE_DATA_APP.LANG_CON_AUTO_POS, (int)LANGUAGE_DATA_APP.LANG_CON_AUTO_SPEED,
            (int)LANGUAGE_DATA_APP.LANG_CON_AUTO_SID,
            // units
            (int)LANGUAGE_DATA_APP.LANG_CON_UNIT, (int)LANGUAGE_DATA_APP.LANG_CON_DIGIT_FORM,
            (int)LANGUAGE_DATA_APP.LANG_CON_DIGIT, (int)LANGUAGE_DATA_APP.LANG_ANGLE,
            (int)LANGUAGE_DATA_APP.LANG_LENGTH, (int)LANGUAGE_DATA_APP.LANG_CON_UNIT_TEMP,
            // correction
            (int)LANGUAGE_DATA_APP.LANG_CON_CORRECT, (int)LANGUAGE_DATA_APP.LANG_CON_CORRECT_BLOCK,
            (int)LANGUAGE_DATA_APP.LANG_CON_CORRECT_SCALE_V,
            // data output, common, output items
            (int)LANGUAGE_DATA_APP.LANG_CON_DATA, (int)LANGUAGE_DATA_APP.LANG_CON_COMMON,
            (int)LANGUAGE_DATA_APP.LANG_CON_ITEM_SEL,
            (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_HEIGHT, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_WIDTH,
            (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_CIRCLE, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_MAXMIN,
            (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_ANGLE_1, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_PERPEND,
            (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_DIS, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_CALC,
            (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_RECALL, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_DIFF,
            (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_POLAR, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_2D,
            (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_ANGLE_2, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_ANGLE_3,
            (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_PITCH_C, (int)LANGUAGE_DATA_APP.LANG_CON_MEAS_REG,
            // printer
            (int)LANGUAGE_DATA_APP.LANG_CON_PRINTER, (int)LANGUAGE_DATA_APP.LANG_OUT, (int)LANGUAGE_DATA_APP.LANG_AUTO,
            (int)LANGUAGE_DATA_APP.LANG_CON_PRINTER_BAUD, (int)LANGUAGE_DATA_APP.LANG_CON_PRINTER_PARITY,
            (int)LANGUAGE_DATA_APP.LANG_CON_PRINTER_CONT, (int)LANGUAGE_DATA_APP.LANG_CON_PRINTER_CHART,
            // digital output
            (int)LANGUAGE_DATA_APP.LANG_CON_DIGITAL, (int)LANGUAGE_DATA_APP.LANG_OUT, (int)LANGUAGE_DATA_APP.LANG_AUTO,
            // USB memory
            (int)LANGUAGE_DATA_APP.LANG_CON_DATAUSBMEM, (int)LANGUAGE_DATA_APP.LANG_OUT,
            (int)LANGUAGE_DATA_APP.LANG_AUTO,
            // maintenance, calibration
            (int)LANGUAGE_DATA_APP.LANG_CON_MANTE, (int)LANGUAGE_DATA_APP.LANG_CON_MANTE_CALIB,
            (int)LANGUAGE_DATA_APP.LANG_CON_MANTE_ANNOUNCE, (int)LANGUAGE_DATA_APP.LANG_CON_MANTE_PREVIOUS,
            (int)LANGUAGE_DATA_APP.LANG_CON_MANTE_START, (int)LANGUAGE_DATA_APP.LANG_CON_MANTE_NEXT,
            // value, material
            (int)LANGUAGE_DATA_APP.LANG_CON_TEMP_VALUE, (int)LANGUAGE_DATA_APP.LANG_CON_TEMP_MATERIAL
        };

        /// <summary>
        /// Per CONFIG_LH.COMBO: the language rows of its list, or (COMBO_STR) its fixed texts;
        /// with neither, the list shows the plain values.
        /// </summary>
        private int[][] COMBO_ROW = new int[(int)CONFIG_LH.COMBO.TOTAL][];
        /// <summary>
        /// Fixed list texts, filled once in Init_Constant. They are used only for combos that have
        /// no COMBO_ROW entry, because Init_Combo_Add checks COMBO_ROW first.
        /// </summary>
        private string[][] COMBO_STR = new string[(int)CONFIG_LH.COMBO.TOTAL][];

        // The combos of this view: every COMBO before WARN_LIMIT (that one is on the tolerance page).
        private const int COMBO_COUNT = (int)CONFIG_LH.COMBO.WARN_LIMIT;

        /// <summary>
        /// One item list per combo, created in Init_Pre and bound as that combo's DataContext.
        /// Init_Combo_Add passes the same collection to Add_Str on each call, so the bindings set
        /// once in Init_Pre keep pointing at the lists it fills.
        /// </summary>
        private ObservableCollection<COMBO_DATA>[] m_data = new ObservableCollection<COMBO_DATA>[COMBO_COUNT];
        /// <summary>
        /// The inner ComboBox of each row, in CONFIG_LH.COMBO order, so m_combo[i], m_data[i] and
        /// Get_Lh().combo[i] all describe the same setting.
        /// </summary>
        private ComboBox[] m_combo;
        /// <summary>
        /// The control whose Change reports each combo, text box, check or picker (same index).
        /// </summary>
        private object[] m_combo_src;
        /// <summary>
        /// Senders of the number rows in CONFIG_LH.VALUE order. m_textbox holds their inner text
        /// boxes at the same index, which is also the index into CONFIG_LH.value and Check_Value.
        /// </summary>
        private object[] m_textbox_src;
        private TextBox[] m_textbox;
        /// <summary>
        /// Caption text blocks; Text_Change_Language pairs them one to one with TARGET, so both
        /// arrays must keep the same order and length.
        /// </summary>
        private TextBlock[] m_textblock_t;
        /// <summary>
        /// Output-item checks: position i is bit i of CONFIG_LH.item_sel, both when reading
        /// (Init_Value) and writing (TextBlockCheck_Change).
        /// </summary>
        private U_TextBlockCheck[] m_check;
        /// <summary>
        /// The three date pickers in CONFIG_LH.DATE order. Date_Condition checks them as one set
        /// and stores them only as one set.
        /// </summary>
        private U_TextBlockPicker[] m_picker;
        /// <summary>
        /// Set by Init_Value while it loads the pickers, so TextBlockPicker_Change skips
        /// Date_Condition until all three hold their stored dates.
        /// </summary>
        private bool m_picker_lock = false;

        /// <summary>
        /// Taken while the fields initialise, so the main window must exist and be a MainWindow.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHConfigControlViewCon()
        {
            InitializeComponent();
            // Init_Pre reads the named controls, so it must follow InitializeComponent.
            Init_Pre();
        }

        #region // ▼ Events
        private void TextBlockCombo_Change(object sender, RoutedEventArgs e)
        {
            // The sender's position in m_combo_src is its CONFIG_LH.COMBO index. For the three
            // nested rows, that position holds the outer nested view, which is what raises their
            // Change.
            Combo_Condition(Array.IndexOf(m_combo_src, sender));
        }

        private void TextBlockTextBox_Change(object sender, RoutedEventArgs e)
        {
            // The sender's position in m_textbox_src is the CONFIG_LH.VALUE index that
            // Value_Condition uses for the text box, the range check and the stored value.
            Value_Condition(Array.IndexOf(m_textbox_src, sender));
        }

        private void TextBlockTextBox_Change_User(object sender, RoutedEventArgs e)
        {
            // Stored as typed, with no check; its length is bounded only by the MaxLength set in
            // Init_Key_Limit.
            Get_Lh().text[(int)CONFIG_LH.TEXT.USER] = TextBlockTextBox_View_Date_User.TextBox.Text;
        }

        private void TextBlockPass_Change(object sender, RoutedEventArgs e)
        {
            // Stored as typed, with no check; Init_Key_Limit caps its length with TEXT_LEN.
            Get_Lh().text[(int)CONFIG_LH.TEXT.PASS] = TextBlockPass_View_Date_Pass.PasswordBox.Password;
        }

        private void TextBlockCheck_Change(object sender, RoutedEventArgs e)
        {
            // The check's position is its bit. For example, the width check at position 1 gives
            // bit 2: turning it on with item_sel 5 gives 7, and turning it off again gives 5.
            int bit = 1 << Array.IndexOf(m_check, sender);
            CONFIG_LH lh = Get_Lh();
            lh.item_sel = ((U_TextBlockCheck)sender).CheckBox.onoff ? lh.item_sel | bit : lh.item_sel & ~bit;
        }

        private void TextBlockPicker_Change(object sender, RoutedEventArgs e)
        {
            // Skipped while Init_Value loads the pickers one by one, so a mix of old and new dates
            // is neither checked nor stored.
            if (!m_picker_lock) Date_Condition();
        }
        #endregion

        #region // ▼ Update
        /// <summary>
        /// Captions, lists and every row from m_config_lh[EDIT]; also after the settings were read.
        /// </summary>
        public void Init_Update()
        {
            // Language goes first, because it refills the lists and reselects the stored ids
            // before Init_Value fills the remaining rows and their warnings.
            Init_Language();
            Init_Value();
        }

        public void Change_Language()
        {
            // Captions and list texts only. Init_Combo_Pos reselects each stored id after the
            // lists are refilled, while typed rows, checks and pickers keep what they show.
            Init_Language();
        }
        #endregion

        #region // ▼ Conditions
        private CONFIG_LH Get_Lh()
        {
            // Every handler reads and writes the settings through this EDIT slot of the main
            // window's array.
            return m_main.m_config_lh[(int)CONFIG_LH_MODE.EDIT];
        }

        private unsafe void Combo_Condition(int index)
        {
            // Set_Id is true when nothing changed (lists being refilled, or the same value).
            fixed (int* p = &Get_Lh().combo[index])
            {
                // fixed pins the combo array so Set_Id can write the selected id through the
                // pointer while the garbage collector cannot move it. A true result (nothing
                // changed) returns here, so the sub-rows are not switched during a refill.
                if (new Combo().Set_Id(m_data[index], m_combo[index], p, (int)ENUM_ARITH.INT)) return;
            }
            // Only the expansion-coefficient selector changes the layout; every other combo just
            // stores its id.
            if (index == (int)CONFIG_LH.COMBO.TEMP_R_M) Change_R_M();
        }

        /// <summary>
        /// The value or the material sub-row shows, as the expansion coefficient is given.
        /// </summary>
        private void Change_R_M()
        {
            // Both sub-rows receive the same selector id and each one decides from it whether it
            // shows. This runs after each change of TEMP_R_M and from Init_Value.
            LHConfigViewConValue.view = Get_Lh().combo[(int)CONFIG_LH.COMBO.TEMP_R_M];
            LHConfigViewConMaterial.view = Get_Lh().combo[(int)CONFIG_LH.COMBO.TEMP_R_M];
        }

        /// <summary>
        /// A number within its range is stored; any other text stores nothing (the value row warns).
        /// </summary>
        private void Value_Condition(int index)
        {
            double value;
            // TryParse uses the current culture, and Check_Value receives the VALUE index, so each
            // row has its own range. When either step fails, lh.value keeps its previous number.
            bool ok = double.TryParse(m_textbox[index].Text, out value) && CONFIG_LH.Check_Value(index, value);
            if (ok) Get_Lh().value[index] = value;

            // Only the coefficient row has a warning line here; the other number rows reject bad
            // text without a message.
            if (index == (int)CONFIG_LH.VALUE.TEMP_RATIO)
                LHConfigViewConValue.warn = ok ? "" : m_main.Get_Text((int)LANGUAGE_DATA_APP.LANG_NO_HANNI_DE_INPUT);
        }

        /// <summary>
        /// The three dates are stored together once they are in order; each one out of order warns.
        /// </summary>
        private void Date_Condition()
        {
            DateTime[] date = new DateTime[m_picker.Length];
            bool ok = true;
            int i;
            // .Date drops the time of day, so only calendar days are compared and stored.
            for (i = 0; i < date.Length; i++) date[i] = m_picker[i].Picker.DateTime.Value.Date;
            for (i = 0; i < date.Length; i++)
            {
                // Check_Date judges date i against the whole set and returns a language row, where
                // 0 means in order. Each picker gets its own warning, so several can warn at once.
                int row = CONFIG_LH.Check_Date(date, i);
                m_picker[i].TextBlock_W.Text = row == 0 ? "" : m_main.Get_Text(row);
                ok &= row == 0;
            }
            // All three are copied at once, and only when no picker warns, so lh.date never holds
            // a half-updated set.
            if (ok) date.CopyTo(Get_Lh().date, 0);
        }
        #endregion

        #region // ▼ Init
        private void Init_Language()
        {
            m_main.Text_Change_Language(m_textblock_t, TARGET);
            // Init_Combo_Pos must follow Init_Combo_Add, because selecting by id needs the
            // refilled lists.
            Init_Combo_Add();
            Init_Combo_Pos();
        }

        private void Init_Combo_Add()
        {
            Combo combo = new Combo();
            for (int i = 0; i < COMBO_COUNT; i++)
            {
                // COMBO_ID gives the ids. The texts come from language rows if there are any, else
                // from the fixed texts, else from the ids themselves. For example, an on/off combo
                // uses YES_NO, so str is filled from LANG_ARI and LANG_NON in the current
                // language.
                int[] id = CONFIG_LH.COMBO_ID[i];
                string[] str = COMBO_STR[i];
                if (COMBO_ROW[i] != null)
                {
                    str = new string[id.Length];
                    // Rebuilt on each call, so a language change retranslates these lists. The
                    // COMBO_STR texts are not language rows and stay as they are.
                    m_main.Add_Change_Language(str, COMBO_ROW[i]);
                }
                else if (str == null)
                {
                    // Ids {1, 2, 5}, for example, show as "1", "2" and "5".
                    str = Array.ConvertAll(id, x => x.ToString());
                }
                combo.Add_Str(m_data[i], id, str);
            }
        }

        private void Init_Combo_Pos()
        {
            Combo combo = new Combo();
            // Selects, in each list, the item whose id equals the stored value in Get_Lh().combo.
            for (int i = 0; i < COMBO_COUNT; i++) combo.Pos_Id(m_data[i], m_combo[i], Get_Lh().combo[i]);
        }

        /// <summary>
        /// Every row but the combos from m_config_lh[EDIT].
        /// </summary>
        private void Init_Value()
        {
            CONFIG_LH lh = Get_Lh();
            int i;
            // ToString uses the current culture, the same culture that Value_Condition parses
            // with.
            for (i = 0; i < m_textbox.Length; i++) m_textbox[i].Text = lh.value[i].ToString();
            // Clears any warning left from earlier typing, since the stored value is being shown
            // again.
            LHConfigViewConValue.warn = "";
            // The value or material sub-row follows the stored selector, not the one shown before.
            Change_R_M();

            TextBlockPass_View_Date_Pass.PasswordBox.Password = lh.text[(int)CONFIG_LH.TEXT.PASS];
            TextBlockTextBox_View_Date_User.TextBox.Text = lh.text[(int)CONFIG_LH.TEXT.USER];
            // Bit i sets check i. For example, item_sel 5 (binary 101) turns on checks 0 and 2 and
            // turns off all the others.
            for (i = 0; i < m_check.Length; i++) m_check[i].CheckBox.onoff = (lh.item_sel >> i & 1) == 1;

            // The dates are checked once all three pickers hold theirs.
            m_picker_lock = true;
            for (i = 0; i < m_picker.Length; i++) m_picker[i].Picker.DateTime = lh.date[i];
            m_picker_lock = false;
            // One check of the loaded set: it sets or clears each picker's warning and stores the
            // dates again when they pass.
            Date_Condition();
        }

        private void Init_Pre()
        {
            // The lists must exist before the DataContext loop below binds them.
            for (int i = 0; i < COMBO_COUNT; i++) m_data[i] = new ObservableCollection<COMBO_DATA>();
            // Init_Controls must come first, because Init_Key_Limit and the binding loop use the
            // arrays and rows it sets up.
            Init_Controls();
            Init_Key_Limit();
            // Fills only COMBO_ROW and COMBO_STR; the lists themselves stay empty until
            // Init_Update.
            Init_Constant();
            for (int i = 0; i < COMBO_COUNT; i++) m_combo[i].DataContext = m_data[i];
        }

        private void Init_Controls()
        {
            // CONFIG_LH.COMBO order.
            U_TextBlockCombo[] combo =
            {
                TextBlockCombo_View_Date_Form, TextBlockCombo_View_Date_Lang, TextBlockCombo_View_Date_Up,
                TextBlockCombo_View_Lcd_Brite, TextBlockCombo_View_Lcd_Off, TextBlockCombo_View_Lcd_Buzzer_Vol,
                TextBlockCombo_View_Lcd_Click, TextBlockCombo_View_Lcd_Suspend,
                TextBlockCombo_Meas_Active_Half, TextBlockCombo_Meas_Active_Meas_Speed, TextBlockCombo_Meas_Active_Touch,
                TextBlockCombo_Meas_Active_Perp_Speed, TextBlockCombo_Meas_Active_Travel,
                TextBlockCombo_Meas_Sens_Height, TextBlockCombo_Meas_Sens_Height_Time,
                TextBlockCombo_Meas_Sens_Profile, TextBlockCombo_Meas_Sens_Profile_Time,
                TextBlockCombo_Meas_Temp_Corr, TextBlockCombo_Meas_Temp_R_M, LHConfigViewConMaterial.TextBlockCombo,
                TextBlockCombo_Meas_Auto_Time, TextBlockCombo_Meas_Auto_Pos, TextBlockCombo_Meas_Auto_Speed,
                TextBlockCombo_Meas_Unit_Form, TextBlockCombo_Meas_Unit_Digit, TextBlockCombo_Meas_Unit_Angle,
                LHConfigViewConUnit.TextBlockCombo, LHConfigViewConTemp.TextBlockCombo,
                TextBlockCombo_Meas_Correct_Scale,
                TextBlockCombo_Data_Printer_Out, TextBlockCombo_Data_Printer_Auto, TextBlockCombo_Data_Printer_Baud,
                TextBlockCombo_Data_Printer_Parity, TextBlockCombo_Data_Printer_Cont, TextBlockCombo_Data_Printer_Chart,
                TextBlockCombo_Data_Digital_Out, TextBlockCombo_Data_Digital_Auto,
                TextBlockCombo_Data_Usbmem_Out, TextBlockCombo_Data_Usbmem_Auto,
                TextBlockCombo_Mainte_Date_Announce,
            };
            // Each row's inner ComboBox, at the same index as its row.
            m_combo = Array.ConvertAll(combo, x => x.ComboBox);
            // m_combo_src starts as the same array as combo. The next three lines replace the
            // nested rows' slots with their outer views, which are the senders of those rows'
            // Change.
            m_combo_src = combo;
            // The nested rows report through their own Change.
            m_combo_src[(int)CONFIG_LH.COMBO.TEMP_MATERIAL] = LHConfigViewConMaterial;
            m_combo_src[(int)CONFIG_LH.COMBO.UNIT_LENGTH] = LHConfigViewConUnit;
            m_combo_src[(int)CONFIG_LH.COMBO.UNIT_TEMP] = LHConfigViewConTemp;

            // CONFIG_LH.VALUE order.
            m_textbox_src = new object[]
            {
                TextBlockTextBox_Meas_Sens_Profile_Dis, TextBlockTextBox_Meas_Temp_Cond, TextBlockTextBox_Meas_Temp_Work,
                LHConfigViewConValue, TextBlockTextBox_Meas_Meas_Auto_Dis, TextBlockTextBox_Meas_Correct_Block,
            };
            // Same order as m_textbox_src, so index i here matches index i there.
            m_textbox = new TextBox[]
            {
                TextBlockTextBox_Meas_Sens_Profile_Dis.TextBox, TextBlockTextBox_Meas_Temp_Cond.TextBox,
                TextBlockTextBox_Meas_Temp_Work.TextBox, LHConfigViewConValue.TextBlockTextBoxW.TextBox,
                TextBlockTextBox_Meas_Meas_Auto_Dis.TextBox, TextBlockTextBox_Meas_Correct_Block.TextBox,
            };

            // Bit order of CONFIG_LH.item_sel.
            m_check = new U_TextBlockCheck[]
            {
                TextBlockCheck_Item_Digital_Sel_Height, TextBlockCheck_Item_Digital_Sel_Width,
                TextBlockCheck_Item_Digital_Sel_Circle, TextBlockCheck_Item_Digital_Sel_Maxmin,
                TextBlockCheck_Item_Digital_Sel_Angle_1, TextBlockCheck_Item_Digital_Sel_Perpend,
                TextBlockCheck_Item_Digital_Sel_Dis, TextBlockCheck_Item_Digital_Sel_Calc,
                TextBlockCheck_Item_Digital_Sel_Recall, TextBlockCheck_Item_Digital_Sel_Diff,
                TextBlockCheck_Item_Digital_Sel_Polar, TextBlockCheck_Item_Digital_Sel_2d,
                TextBlockCheck_Item_Digital_Sel_Angle_2, TextBlockCheck_Item_Digital_Sel_Angle_3,
                TextBlockCheck_Item_Digital_Sel_Pitch_C, TextBlockCheck_Item_Digital_Sel_Reg,
            };

            // CONFIG_LH.DATE order.
            m_picker = new U_TextBlockPicker[]
            {
                TextBlockPicker_Mainte_Date_Previous, TextBlockPicker_Mainte_Date_Start, TextBlockPicker_Mainte_Date_Next,
            };

            // TARGET order.
            m_textblock_t = new TextBlock[]
            {
                TextBlock_View, TextBlock_View_Date, TextBlockCombo_View_Date_Form.TextBlock_T,
                TextBlockCombo_View_Date_Lang.TextBlock_T, TextBlockCombo_View_Date_Up.TextBlock_T,
                TextBlockPass_View_Date_Pass.TextBlock_T, TextBlockTextBox_View_Date_User.TextBlock_T,
                TextBlock_View_Lcd, TextBlockCombo_View_Lcd_Brite.TextBlock_T, TextBlockCombo_View_Lcd_Off.TextBlock_T,
                TextBlockCombo_View_Lcd_Buzzer_Vol.TextBlock_T, TextBlockCombo_View_Lcd_Click.TextBlock_T,
                TextBlockCombo_View_Lcd_Suspend.TextBlock_T,
                TextBlock_Meas, TextBlock_Meas_Active, TextBlockCombo_Meas_Active_Half.TextBlock_T,
                TextBlockCombo_Meas_Active_Meas_Speed.TextBlock_T, TextBlockCombo_Meas_Active_Touch.TextBlock_T,
                TextBlockCombo_Meas_Active_Perp_Speed.TextBlock_T, TextBlockCombo_Meas_Active_Travel.TextBlock_T,
                TextBlock_Meas_Sens, TextBlockCombo_Meas_Sens_Height.TextBlock_T, TextBlockCombo_Meas_Sens_Height_Time.TextBlock_T,
                TextBlockCombo_Meas_Sens_Profile.TextBlock_T, TextBlockCombo_Meas_Sens_Profile_Time.TextBlock_T,
                TextBlockTextBox_Meas_Sens_Profile_Dis.TextBlock_T,
                TextBlock_Meas_Temp, TextBlockCombo_Meas_Temp_Corr.TextBlock_T, TextBlockTextBox_Meas_Temp_Cond.TextBlock_T,
                TextBlockTextBox_Meas_Temp_Work.TextBlock_T, TextBlockCombo_Meas_Temp_R_M.TextBlock_T,
                TextBlock_Meas_Auto, TextBlockCombo_Meas_Auto_Time.TextBlock_T, TextBlockCombo_Meas_Auto_Pos.TextBlock_T,
                TextBlockCombo_Meas_Auto_Speed.TextBlock_T, TextBlockTextBox_Meas_Meas_Auto_Dis.TextBlock_T,
                TextBlock_Meas_Unit, TextBlockCombo_Meas_Unit_Form.TextBlock_T, TextBlockCombo_Meas_Unit_Digit.TextBlock_T,
                TextBlockCombo_Meas_Unit_Angle.TextBlock_T, LHConfigViewConUnit.TextBlockCombo.TextBlock_T,
                LHConfigViewConTemp.TextBlockCombo.TextBlock_T,
                TextBlock_Meas_Correct, TextBlockTextBox_Meas_Correct_Block.TextBlock_T,
                TextBlockCombo_Meas_Correct_Scale.TextBlock_T,
                TextBlock_Data, TextBlock_Data_Common, TextBlock_Data_Digital_Sel,
                TextBlockCheck_Item_Digital_Sel_Height.TextBlock_T, TextBlockCheck_Item_Digital_Sel_Width.TextBlock_T,
                TextBlockCheck_Item_Digital_Sel_Circle.TextBlock_T, TextBlockCheck_Item_Digital_Sel_Maxmin.TextBlock_T,
                TextBlockCheck_Item_Digital_Sel_Angle_1.TextBlock_T, TextBlockCheck_Item_Digital_Sel_Perpend.TextBlock_T,
                TextBlockCheck_Item_Digital_Sel_Dis.TextBlock_T, TextBlockCheck_Item_Digital_Sel_Calc.TextBlock_T,
                TextBlockCheck_Item_Digital_Sel_Recall.TextBlock_T, TextBlockCheck_Item_Digital_Sel_Diff.TextBlock_T,
                TextBlockCheck_Item_Digital_Sel_Polar.TextBlock_T, TextBlockCheck_Item_Digital_Sel_2d.TextBlock_T,
                TextBlockCheck_Item_Digital_Sel_Angle_2.TextBlock_T, TextBlockCheck_Item_Digital_Sel_Angle_3.TextBlock_T,
                TextBlockCheck_Item_Digital_Sel_Pitch_C.TextBlock_T, TextBlockCheck_Item_Digital_Sel_Reg.TextBlock_T,
                TextBlock_Data_Printer, TextBlockCombo_Data_Printer_Out.TextBlock_T, TextBlockCombo_Data_Printer_Auto.TextBlock_T,
                TextBlockCombo_Data_Printer_Baud.TextBlock_T, TextBlockCombo_Data_Printer_Parity.TextBlock_T,
                TextBlockCombo_Data_Printer_Cont.TextBlock_T, TextBlockCombo_Data_Printer_Chart.TextBlock_T,
                TextBlock_Data_Digital, TextBlockCombo_Data_Digital_Out.TextBlock_T, TextBlockCombo_Data_Digital_Auto.TextBlock_T,
                TextBlock_Data_Usbmem, TextBlockCombo_Data_Usbmem_Out.TextBlock_T, TextBlockCombo_Data_Usbmem_Auto.TextBlock_T,
                TextBlock_Mainte, TextBlock_Mainte_Calib, TextBlockCombo_Mainte_Date_Announce.TextBlock_T,
                TextBlockPicker_Mainte_Date_Previous.TextBlock_T, TextBlockPicker_Mainte_Date_Start.TextBlock_T,
                TextBlockPicker_Mainte_Date_Next.TextBlock_T,
                LHConfigViewConValue.TextBlockTextBoxW.TextBlock_T, LHConfigViewConMaterial.TextBlockCombo.TextBlock_T,
            };
        }

        private void Init_Key_Limit()
        {
            // Both length caps come from CONFIG_LH.TEXT_LEN, so the typed text fits the stored
            // field.
            TextBlockPass_View_Date_Pass.PasswordBox.MaxLength = CONFIG_LH.TEXT_LEN[(int)CONFIG_LH.TEXT.PASS];
            TextBlockTextBox_View_Date_User.TextBox.MaxLength = CONFIG_LH.TEXT_LEN[(int)CONFIG_LH.TEXT.USER];
            // m_mode sets each row's input mode. The two temperature rows use DOUBLE, and the
            // other number rows use DOUBLE_P.
            TextBlockTextBox_View_Date_User.m_mode = (int)TEXT_PRE_MODE.TEXT;
            TextBlockTextBox_Meas_Sens_Profile_Dis.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
            TextBlockTextBox_Meas_Temp_Cond.m_mode = (int)TEXT_PRE_MODE.DOUBLE;
            TextBlockTextBox_Meas_Temp_Work.m_mode = (int)TEXT_PRE_MODE.DOUBLE;
            LHConfigViewConValue.TextBlockTextBoxW.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
            TextBlockTextBox_Meas_Meas_Auto_Dis.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
            TextBlockTextBox_Meas_Correct_Block.m_mode = (int)TEXT_PRE_MODE.DOUBLE_P;
        }

        /// <summary>
        /// List texts: language rows where the table has them, else the plain values' own names.
        /// </summary>
        private void Init_Constant()
        {
            // Shared by every on/off combo below, so each of their lists has two entries in this
            // order.
            int[] YES_NO = { (int)LANGUAGE_DATA_APP.LANG_ARI, (int)LANGUAGE_DATA_APP.LANG_NON };
            CONFIG_LH.COMBO[] onoff =
            {
                CONFIG_LH.COMBO.CLICK, CONFIG_LH.COMBO.HALF, CONFIG_LH.COMBO.TEMP_CORR,
                CONFIG_LH.COMBO.CORRECT_SCALE, CONFIG_LH.COMBO.PRINTER_OUT, CONFIG_LH.COMBO.PRINTER_AUTO,
                CONFIG_LH.COMBO.PRINTER_CONT, CONFIG_LH.COMBO.PRINTER_CHART, CONFIG_LH.COMBO.DIGITAL_OUT,
                CONFIG_LH.COMBO.DIGITAL_AUTO, CONFIG_LH.COMBO.USBMEM_OUT, CONFIG_LH.COMBO.USBMEM_AUTO,
                CONFIG_LH.COMBO.ANNOUNCE,
            };
            // The same YES_NO array goes to all thirteen combos; Init_Combo_Add only reads it.
            foreach (CONFIG_LH.COMBO i in onoff) COMBO_ROW[(int)i] = YES_NO;

            // These rely on consecutive language rows: Init_Row(first, n) gives one row per list
            // entry. The language list takes one row for each ENUM_APP.LANGUAGE_APP value,
            // starting at LANG_LANG_ENG.
            COMBO_ROW[(int)CONFIG_LH.COMBO.LANG] = Init_Row((int)LANGUAGE_DATA_APP.LANG_LANG_ENG, (int)ENUM_APP.LANGUAGE_APP.TOTAL);
            COMBO_ROW[(int)CONFIG_LH.COMBO.START_UP] = Init_Row((int)LANGUAGE_DATA_APP.LANG_MEAS_SIMPLE, 4);
            COMBO_ROW[(int)CONFIG_LH.COMBO.TEMP_R_M] = Init_Row((int)LANGUAGE_DATA_APP.LANG_CON_TEMP_VALUE, 2);
            COMBO_ROW[(int)CONFIG_LH.COMBO.TEMP_MATERIAL] = Init_Row((int)LANGUAGE_DATA_APP.LANG_CON_CARBON_STEEL, 8);

            // Length unit names for the app's unit setting as it stands when this view is built.
            // Init_Constant runs only from the constructor, so this list is not rebuilt later.
            string[] length = new string[m_main.INT_MEAS_UNIT_LENGTH.Length];
            m_main.Get_Str_Gost(m_main.m_config_app.app.unit, length);
            // The date forms are fixed texts and are not translated.
            COMBO_STR[(int)CONFIG_LH.COMBO.DATE_FORM] = new string[] { "YYYY/MM/DD", "MM/DD/YYYY", "DD/MM/YYYY" };
            COMBO_STR[(int)CONFIG_LH.COMBO.DIGIT_FORM] = new Locale().DIGIT_CODE;
            COMBO_STR[(int)CONFIG_LH.COMBO.DIGIT] = m_main.STR_MEAS_DIGIT;
            COMBO_STR[(int)CONFIG_LH.COMBO.UNIT_ANGLE] = m_main.STR_MEAS_UNIT_ANGLE;
            COMBO_STR[(int)CONFIG_LH.COMBO.UNIT_LENGTH] = length;
            COMBO_STR[(int)CONFIG_LH.COMBO.UNIT_TEMP] = new string[] { "°C", "°F" };
            // Parity names come from the System.IO.Ports.Parity enum, so an id of 0 shows "None",
            // 1 shows "Odd" and 2 shows "Even".
            COMBO_STR[(int)CONFIG_LH.COMBO.PRINTER_PARITY] = Array.ConvertAll(CONFIG_LH.COMBO_ID[(int)CONFIG_LH.COMBO.PRINTER_PARITY], x => ((Parity)x).ToString());
        }

        private int[] Init_Row(int first, int count)
        {
            // Init_Row(10, 3), for example, gives {10, 11, 12}, and a count of 0 gives an empty
            // array.
            int[] row = new int[count];
            for (int i = 0; i < count; i++) row[i] = first + i;
            return row;
        }
        #endregion
    }
}
