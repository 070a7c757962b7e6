/*
 * Edits the warning limit and the tolerance table in m_main.m_config_lh[EDIT]. Init_Controls
 * builds one LHConfigControlTol row per tolerance in code, in ENUM_APP.MEASURE_TYPE_OUT order. It
 * wires each row's three key events and slide click to shared handlers, which find the row by its
 * index in m_tol. The constructor builds the rows and the warning-limit list, and Init_Update must
 * then set captions and copy the stored values in. A row's numbers are stored only as a set of
 * three, once all of them parse and pass the range and order checks.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

using ITEM = LH_WelviNor_Main.ENUM_APP.MEASURE_ITEM_OUT;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// The gauge's warning limit and tolerance table. Every row edits MainWindow.m_config_lh[EDIT];
    /// Init_Update shows it.
    /// </summary>
    public partial class LHConfigControlViewTol : UserControl
    {
        // tolerance, warning, warning limit, tolerance settings
        private int[] TARGET = {
            (int)LANGUAGE_DATA_APP.LANG_CON_TOLELANCE, (int)LANGUAGE_DATA_APP.LANG_CON_WARNING,
            (int)LANGUAGE_DATA_APP.LANG_CON_WARNING_LIMIT, (int)LANGUAGE_DATA_APP.LANG_CON_TOLELANCE_SET
        };

        /// <summary>
        /// Per tolerance (ENUM_APP.MEASURE_TYPE_OUT order): the row of its type's name and its item.
        /// </summary>
        private int[] TOL_TYPE = {
            (int)LANGUAGE_DATA_APP.LANG_TYPE_HEIGHT_DOWN, (int)LANGUAGE_DATA_APP.LANG_TYPE_WIDTH_IN,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_WIDTH_IN, (int)LANGUAGE_DATA_APP.LANG_TYPE_CIRCLE_SHAFT,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_CIRCLE_SHAFT, (int)LANGUAGE_DATA_APP.LANG_TYPE_MAXMIN_UP,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_MAXMIN_UP, (int)LANGUAGE_DATA_APP.LANG_TYPE_MAXMIN_UP,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_ANGLE_1, (int)LANGUAGE_DATA_APP.LANG_TYPE_ANGLE_1,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_ANGLE_1, (int)LANGUAGE_DATA_APP.LANG_TYPE_PERPEND,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_PERPEND, (int)LANGUAGE_DATA_APP.LANG_TYPE_PERPEND,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_DISTANCE, (int)LANGUAGE_DATA_APP.LANG_TYPE_DISTANCE,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_CALCLATE, (int)LANGUAGE_DATA_APP.LANG_TYPE_RECALL,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_RECALL, (int)LANGUAGE_DATA_APP.LANG_TYPE_CIRCLE_HOLE,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_COORD_DIFF, (int)LANGUAGE_DATA_APP.LANG_TYPE_COORD_DIFF,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_POLER, (int)LANGUAGE_DATA_APP.LANG_TYPE_POLER,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_2D, (int)LANGUAGE_DATA_APP.LANG_TYPE_2D,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_ANGLE_2, (int)LANGUAGE_DATA_APP.LANG_TYPE_ANGLE_3,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_CIRCLE_PITCH, (int)LANGUAGE_DATA_APP.LANG_TYPE_CIRCLE_PITCH,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_CIRCLE_PITCH, (int)LANGUAGE_DATA_APP.LANG_TYPE_REGRESS,
            (int)LANGUAGE_DATA_APP.LANG_TYPE_REGRESS
        };
        /// <summary>
        /// TOL_ITEM[i] is the measured item of tolerance i. Its name is shown in the row, and A or
        /// CA makes the row's unit degrees.
        /// </summary>
        private ITEM[] TOL_ITEM = {
            ITEM.Z, ITEM.Z, ITEM.W, ITEM.Z, ITEM.D, ITEM.ZL, ITEM.ZS, ITEM.ZD, ITEM.A, ITEM.ZA, ITEM.XA,
            ITEM.VT, ITEM.A, ITEM.F, ITEM.W, ITEM.Z, ITEM.TOTAL, ITEM.X, ITEM.X, ITEM.D, ITEM.Z, ITEM.X,
            ITEM.L, ITEM.A, ITEM.LC, ITEM.A, ITEM.CA, ITEM.CA, ITEM.Z, ITEM.X, ITEM.D, ITEM.F, ITEM.A
        };

        /// <summary>
        /// Items of the warning-limit list, built once in Init_Pre. They are plain numbers, so
        /// Init_Language leaves them untouched.
        /// </summary>
        private ObservableCollection<COMBO_DATA> m_data = new ObservableCollection<COMBO_DATA>();
        private TextBlock[] m_textblock_t;
        /// <summary>
        /// The row, its caption and its slide share the tolerance's index. Init_Language translates
        /// m_tol_t with TOL_TYPE and gives every m_tol_s one caption.
        /// </summary>
        private LHConfigControlTol[] m_tol = new LHConfigControlTol[(int)ENUM_APP.MEASURE_TYPE_OUT.TOTAL];
        private TextBlock[] m_tol_t = new TextBlock[(int)ENUM_APP.MEASURE_TYPE_OUT.TOTAL];
        private C_TextBlockSlide[] m_tol_s = new C_TextBlockSlide[(int)ENUM_APP.MEASURE_TYPE_OUT.TOTAL];

        /// <summary>
        /// Taken while the fields initialise, so the main window must exist and be a MainWindow.
        /// </summary>
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public LHConfigControlViewTol()
        {
            InitializeComponent();
            Init_Pre();
        }

        #region // ▼ Events
        private unsafe void TextBlockCombo_Change_Warn_Limit(object sender, RoutedEventArgs e)
        {
            // Pins the stored limit so Set_Id can write the selected id through the pointer. Its
            // result is not used, since nothing else here depends on the limit.
            fixed (int* p = &Get_Lh().combo[(int)CONFIG_LH.COMBO.WARN_LIMIT])
            {
                new Combo().Set_Id(m_data, TextBlockCombo_Warn_Limit.ComboBox, p, (int)ENUM_ARITH.INT);
            }
        }

        /// <summary>
        /// A key or a paste in one of a row's three boxes.
        /// </summary>
        private void TextBox_Change_Tol(object sender, RoutedEventArgs e)
        {
            // The row itself is the sender for all three boxes, so its index in m_tol is the
            // tolerance index, and the whole row is checked again.
            Tol_Condition(Array.IndexOf(m_tol, sender));
        }

        private void TextBlockSlide_Click_Tol(object sender, RoutedEventArgs e)
        {
            int index = Array.IndexOf(m_tol, sender);
            // The switch is stored at once, with no check and whether or not the row's numbers
            // were accepted.
            Get_Lh().tol[index].onoff = m_tol[index].TextBlockSlide_Onoff.onoff;
        }
        #endregion

        #region // ▼ Update
        /// <summary>
        /// Captions and every row from m_config_lh[EDIT]; also after the tolerances were read.
        /// </summary>
        public void Init_Update()
        {
            Init_Language();
            // Language comes first, then the warning-limit selection, the rows' values and the
            // cleared warnings.
            Init_Value();
        }

        public void Change_Language()
        {
            Init_Language();
        }
        #endregion

        #region // ▼ Conditions
        private CONFIG_LH Get_Lh()
        {
            return m_main.m_config_lh[(int)CONFIG_LH_MODE.EDIT];
        }

        /// <summary>
        /// Shows the warning of row (0: none) on a warning line, which takes no room while empty.
        /// </summary>
        private void Set_Warn(TextBlock warn, int row)
        {
            // Collapsing the line when it is empty keeps rows without warnings compact.
            warn.Visibility = row == 0 ? Visibility.Collapsed : Visibility.Visible;
            warn.Text = row == 0 ? "" : m_main.Get_Text(row);
        }

        /// <summary>
        /// The row's three values are stored together once each is a number within range (else
        /// LANG_NO_HANNI_DE_INPUT under it) and the lower tolerance does not exceed the upper one
        /// (else LANG_NO_HANNI_DE_COMP).
        /// </summary>
        private void Tol_Condition(int index)
        {
            LHConfigControlTol tol = m_tol[index];
            TextBox[] box = { tol.TextBox_Down, tol.TextBox_Design, tol.TextBox_Up };
            TextBlock[] warn = { tol.TextBlock_W_Down, tol.TextBlock_W_Design, tol.TextBlock_W_Up };
            double[] value = new double[box.Length];
            bool ok = true;
            for (int i = 0; i < box.Length; i++)
            {
                // TryParse uses the current culture, and Check_Range applies the same bounds to
                // all three boxes. Each box's warning is set on every pass, so a corrected box
                // clears its own line.
                bool range = double.TryParse(box[i].Text, out value[i]) && CONFIG_LH_TOL.Check_Range(value[i]);
                Set_Warn(warn[i], range ? 0 : (int)LANGUAGE_DATA_APP.LANG_NO_HANNI_DE_INPUT);
                ok &= range;
            }
            // The order check runs only when all three numbers are valid; otherwise comp stays
            // true and the order line stays hidden. For example, with down "abc" its warning
            // shows, ok is false, nothing is stored, and the previous down, design and up remain.
            bool comp = !ok || CONFIG_LH_TOL.Check_Comp(value[0], value[2]);
            Set_Warn(tol.TextBlock_W_Comp, comp ? 0 : (int)LANGUAGE_DATA_APP.LANG_NO_HANNI_DE_COMP);
            if (!ok || !comp) return;

            // Written together, so the stored three never mix old and new values.
            CONFIG_LH_TOL lh = Get_Lh().tol[index];
            lh.down = value[0];
            lh.design = value[1];
            lh.up = value[2];
        }
        #endregion

        #region // ▼ Init
        private void Init_Language()
        {
            int[] slide = new int[m_tol_s.Length];
            // Every slide gets the same caption row.
            for (int i = 0; i < slide.Length; i++) slide[i] = (int)LANGUAGE_DATA_APP.LANG_CON_TOLELANCE;

            m_main.Text_Change_Language(m_textblock_t, TARGET);
            // Each row's caption is its measurement type's name from TOL_TYPE, at the same index.
            m_main.Text_Change_Language(m_tol_t, TOL_TYPE);
            m_main.Slide_Change_Language(m_tol_s, slide, (int)DATABASE.APP);
            LHTolTitle.Change_Language();
        }

        private void Init_Value()
        {
            CONFIG_LH lh = Get_Lh();
            // Selects the list item whose id equals the stored limit.
            new Combo().Pos_Id(m_data, TextBlockCombo_Warn_Limit.ComboBox, lh.combo[(int)CONFIG_LH.COMBO.WARN_LIMIT]);
            for (int i = 0; i < m_tol.Length; i++)
            {
                LHConfigControlTol tol = m_tol[i];
                tol.TextBlockSlide_Onoff.onoff = lh.tol[i].onoff;
                tol.TextBox_Down.Text = lh.tol[i].down.ToString();
                tol.TextBox_Design.Text = lh.tol[i].design.ToString();
                tol.TextBox_Up.Text = lh.tol[i].up.ToString();
                // Clears all four warning lines, since the boxes now show the stored values.
                foreach (TextBlock warn in new TextBlock[] { tol.TextBlock_W_Down, tol.TextBlock_W_Design, tol.TextBlock_W_Up, tol.TextBlock_W_Comp })
                    Set_Warn(warn, 0);
            }
        }

        private void Init_Pre()
        {
            // The rows must exist before anything else reads m_tol or its companion arrays.
            Init_Controls();

            // The warning limit's list shows its plain values.
            int[] id = CONFIG_LH.COMBO_ID[(int)CONFIG_LH.COMBO.WARN_LIMIT];
            // Ids {1, 2, 3}, for example, would show as "1", "2" and "3".
            new Combo().Add_Str(m_data, id, Array.ConvertAll(id, x => x.ToString()));
            TextBlockCombo_Warn_Limit.ComboBox.DataContext = m_data;
        }

        /// <summary>
        /// One LHConfigControlTol row per tolerance: its item, the unit of its values (degrees for
        /// angles, else mm) and its events.
        /// </summary>
        private void Init_Controls()
        {
            // Same order as TARGET, for Text_Change_Language.
            m_textblock_t = new TextBlock[] { TextBlock_Tolelance, TextBlock_Warn, TextBlockCombo_Warn_Limit.TextBlock_T, TextBlock_Tol_Set };

            CONST_APP name = new CONST_APP();
            for (int i = 0; i < m_tol.Length; i++)
            {
                LHConfigControlTol tol = new LHConfigControlTol();
                // Angle items A and CA use the degree unit and all others mm. The row takes the
                // first text of that unit.
                bool angle = TOL_ITEM[i] == ITEM.A || TOL_ITEM[i] == ITEM.CA;
                string unit = name.STRING_UNIT[(int)(angle ? ENUM_APP.MEASURE_UNIT.DEG : ENUM_APP.MEASURE_UNIT.MM), 0];

                tol.m_mode = (int)TEXT_PRE_MODE.DOUBLE;
                tol.TextBlock_M.Text = name.STRING_ITEM[(int)TOL_ITEM[i]];
                // The item name gets equal space on both sides.
                tol.TextBlock_M.Margin = new Thickness(8, 0, 8, 0);
                tol.TextBlock_Down.Text = unit;
                tol.TextBlock_Design.Text = unit;
                tol.TextBlock_Up.Text = unit;
                // All three boxes report to one handler, which always checks the whole row.
                tol.Key_Down += TextBox_Change_Tol;
                tol.Key_Design += TextBox_Change_Tol;
                tol.Key_Up += TextBox_Change_Tol;
                tol.Click += TextBlockSlide_Click_Tol;

                // Rows are added in index order, so the panel lists the tolerances in
                // MEASURE_TYPE_OUT order.
                StackPanel_Tol.Children.Add(tol);
                m_tol[i] = tol;
                m_tol_t[i] = tol.TextBlock_T;
                m_tol_s[i] = tol.TextBlockSlide_Onoff;
            }
        }
        #endregion
    }
}
