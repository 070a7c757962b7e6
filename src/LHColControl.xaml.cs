/*
 * Lets the user pick result columns with one check box per RESULT_F_COL entry plus an all box,
 * keeping the choice in m_col, where bit i is set when column i's box is checked. A click on a
 * single box updates its bit and the all box. A click on the all box sets every bit or none and
 * redraws the single boxes. Either way the bubbling Change event follows. Callers set m_col and
 * call Init_Update to show it, and that path raises no Change.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    // User Custom.
    // LHColControl
    public partial class LHColControl : UserControl
    {
        // Cols
        public int m_col;
        /// <summary>
        /// Bubbles, so any ancestor element can handle it without holding this control; it carries
        /// no data, so handlers read m_col.
        /// </summary>
        public static readonly RoutedEvent ChangeEvent = EventManager.RegisterRoutedEvent("Change", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof (LHColControl));

        public event RoutedEventHandler Change 
        { 
           add { AddHandler(ChangeEvent, value); }
           remove { RemoveHandler(ChangeEvent, value); }
        }

        /// <summary>
        /// Indexed by RESULT_F_COL; Init_Controls fills it in the constructor, so every slot holds
        /// a named box before any click handler runs.
        /// </summary>
        private C_CheckBox[] m_check = new C_CheckBox[(int)ENUM_APP.RESULT_F_COL.TOTAL];

        public LHColControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it reads the named check boxes that call
            // creates.
            Init_Pre();
        }

        private void CheckBox_Click_All(Object sender, RoutedEventArgs e)
        {
            Check_Condition_All();
        }

        private void CheckBox_Check_Parag_No(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.NO);
        }

        private void CheckBox_Check_Parag_Date(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.DATE_TIME);
        }

        private void CheckBox_Check_Parag_Type(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.TYPE);
        }

        private void CheckBox_Check_Parag_Label(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.LABEL);
        }

        private void CheckBox_Check_Parag_Abs(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.ABS);
        }

        private void CheckBox_Check_Parag_Item(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.ITEM);
        }

        private void CheckBox_Check_Parag_Value(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.VALUE);
        }

        private void CheckBox_Check_Parag_Unit(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.UNIT);
        }

        private void CheckBox_Check_Parag_Judge(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.JUDGE);
        }

        private void CheckBox_Check_Parag_Design(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.DESIGN);
        }

        private void CheckBox_Check_Parag_Tol(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.TOL);
        }

        private void CheckBox_Check_Parag_Diff(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.DIFF);
        }

        private void CheckBox_Check_Parag_Limit(Object sender, RoutedEventArgs e)
        {
            Check_Condition((int)ENUM_APP.RESULT_F_COL.LIMIT);
        }

        private void Change_Event()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(LHColControl.ChangeEvent);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Pushes m_col into the boxes; call it after setting m_col from outside, since the boxes
        /// do not watch the field.
        /// </summary>
        public void Init_Update()
        {
            Init_Check();
        }

        private void Check_Condition(int index)
        {
            Change_Data(index);

            // Raised only after m_col changes, so handlers see the new selection.
            Change_Event();
        }

        private void Change_Data(int index)
        {
            // The column's bit: index 3 gives 1 << 3 = 8, binary 1000.
            int p = (1 << index);

            // Copies the box's onoff into the bit: set when on, cleared when off, other bits
            // untouched.
            if (m_check[index].onoff) m_col |= p; else m_col &= ~p;

            // Keeps the all box in step: unchecking any single box unchecks it, and checking the
            // last unchecked one checks it.
            Init_Check_All();
        }

        private void Check_Condition_All()
        {
            // m_col is set first, because Init_Check_Data copies it into the single boxes.
            All_Select();

            Init_Check_Data();

            Change_Event();
        }

        private void All_Select()
        {
            // RESULT_F_COL_FULL sets bits 0..12, one per entry of m_check.
            m_col = CheckBox_All.onoff ? ENUM_APP.RESULT_F_COL_FULL : 0;
        }

        private void Init_Check()
        {
            Init_Check_Data();
            Init_Check_All();
        }

        private void Init_Check_Data()
        {
            // Any nonzero masked value becomes true, so box i shows bit i.
            for (int i = 0; i < (int)ENUM_APP.RESULT_F_COL.TOTAL; i++) m_check[i].onoff = Convert.ToBoolean((m_col & (1 << i)));
        }

        private void Init_Check_All()
        {
            // Checked only when m_col equals the full mask exactly.
            CheckBox_All.onoff = (m_col == ENUM_APP.RESULT_F_COL_FULL);
        }

        private void Init_Pre()
        {
            Init_Controls();
        }

        private void Init_Controls()
        {
            // CheckBox_List stands for the NO column; each box's slot here decides which bit it
            // drives.
            m_check[(int)ENUM_APP.RESULT_F_COL.NO] = CheckBox_List;
            m_check[(int)ENUM_APP.RESULT_F_COL.DATE_TIME] = CheckBox_Date;
            m_check[(int)ENUM_APP.RESULT_F_COL.TYPE] = CheckBox_Type;
            m_check[(int)ENUM_APP.RESULT_F_COL.LABEL] = CheckBox_Label;
            m_check[(int)ENUM_APP.RESULT_F_COL.ABS] = CheckBox_Abs;
            m_check[(int)ENUM_APP.RESULT_F_COL.ITEM] = CheckBox_Item;
            m_check[(int)ENUM_APP.RESULT_F_COL.VALUE] = CheckBox_Value;
            m_check[(int)ENUM_APP.RESULT_F_COL.UNIT] = CheckBox_Unit;
            m_check[(int)ENUM_APP.RESULT_F_COL.JUDGE] = CheckBox_Judge;
            m_check[(int)ENUM_APP.RESULT_F_COL.DESIGN] = CheckBox_Design;
            m_check[(int)ENUM_APP.RESULT_F_COL.TOL] = CheckBox_Tol;
            m_check[(int)ENUM_APP.RESULT_F_COL.DIFF] = CheckBox_Diff;
            m_check[(int)ENUM_APP.RESULT_F_COL.LIMIT] = CheckBox_Limit;

            return;
        }
    }
}
