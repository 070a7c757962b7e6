using System.Windows.Controls;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the language helpers every screen calls. Each fills its elements from rows of the
    /// language tables, in the column of the current application language.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Slots of m_dt by their use; LANG is the application text table (DATABASE.APP).
        /// </summary>
        public enum ENUM_DT { LANG = (int)DATABASE.APP };

        #region // ▼ Language
        /// <summary>
        /// Text of an APP table row in the application language.
        /// </summary>
        public string Get_Text(int row)
        {
            return Get_Text(row, (int)ENUM_DT.LANG);
        }

        private string Get_Text(int row, int db)
        {
            return m_dt[db].Rows[row][DB_LANG_COL[m_config_app.app.lang.app]].ToString();
        }

        /// <summary>
        /// Column of the report table: the report language, or the application language when the
        /// report follows it (LANGUAGE_REP.APP).
        /// </summary>
        public string Get_Lang_Key()
        {
            int rep = m_config_app.app.lang.rep;
            return DB_LANG_COL[rep == (int)ENUM_APP.LANGUAGE_REP.APP ? m_config_app.app.lang.app : rep];
        }

        public void Text_Change_Language(TextBlock[] text, int[] target)
        {
            for (int i = 0; i < text.Length; i++) text[i].Text = Get_Text(target[i]);
        }

        public void Button_Change_Language(Button[] button, int[] target)
        {
            for (int i = 0; i < button.Length; i++) button[i].Content = Get_Text(target[i]);
        }

        public void Button_Change_Language(U_ButtonBoxT[] button, int[] target)
        {
            for (int i = 0; i < button.Length; i++) button[i].TextBlock.Text = Get_Text(target[i]);
        }

        public void Tree_Change_Language(TreeViewItem[] tree, int[] target)
        {
            for (int i = 0; i < tree.Length; i++) tree[i].Header = Get_Text(target[i]);
        }

        /// <summary>
        /// Slot i shows row head[i] followed by row target[i]; -1 leaves that part empty.
        /// </summary>
        public void TopText_Change_Language(U_TopBoxB box, int[] head, int[] target)
        {
            TextBlock[] slot = { box.TextBlock_0, box.TextBlock_1, box.TextBlock_2 };
            for (int i = 0; i < slot.Length; i++)
            {
                string text = head[i] < 0 ? "" : Get_Text(head[i]);
                if (target[i] >= 0) text += (text.Length > 0 ? " > " : "") + Get_Text(target[i]);
                slot[i].Text = text;
            }
        }

        public void Check_Change_Language(C_CheckBox[] check, int[] target)
        {
            for (int i = 0; i < check.Length; i++) check[i].text = Get_Text(target[i]);
        }

        public void Radio_Change_Language(C_RadioBoxH[] radio, int[,] target)
        {
            for (int i = 0; i < radio.Length; i++)
            {
                radio[i].text_1 = Get_Text(target[i, 0]);
                radio[i].text_2 = Get_Text(target[i, 1]);
            }
        }

        /// <summary>
        /// db picks the table: 0 the application texts, 1 the report texts.
        /// </summary>
        public void Slide_Change_Language(C_TextBlockSlide[] slide, int[] target, int db)
        {
            for (int i = 0; i < slide.Length; i++) slide[i].text = Get_Text(target[i], db);
        }

        public void SlideText_Change_Language(U_TextBlockSlideTextBox[] slide, int[] target, int db)
        {
            for (int i = 0; i < slide.Length; i++) slide[i].TextBlockSlide.text = Get_Text(target[i], db);
        }

        public void Acordion_Change_Language(C_AcordionBox[] acordion, int[] target)
        {
            for (int i = 0; i < acordion.Length; i++) acordion[i].text = Get_Text(target[i]);
        }

        public void Grid_P_Change_Language(DataGridTemplateColumn[] column, int[] target)
        {
            for (int i = 0; i < column.Length; i++) column[i].Header = Get_Text(target[i]);
        }

        public void Grid_T_Change_Language(DataGridTextColumn[] column, int[] target)
        {
            for (int i = 0; i < column.Length; i++) column[i].Header = Get_Text(target[i]);
        }

        public void Add_Change_Language(string[] code, int[] target)
        {
            for (int i = 0; i < code.Length; i++) code[i] = Get_Text(target[i]);
        }

        /// <summary>
        /// After the application language changed: every screen takes its texts again.
        /// </summary>
        public void Change_Language_App_All()
        {
            MenuIdle.Change_Language();
            ConfigOff.Change_Language();
            ConfigOn.Change_Language();
            LHHome.LHHomeIdle.Change_Language();
            LHHome.LHHomeIdle.LHHomeIdleConnect.Change_Language();
            LHConfig.LHConfigIdle.Change_Language();
            Change_Language_Result();
            Change_Language_Report();
            LHApp.Change_Language();
            LHApp.LHAppTree.Change_Language();
            LHApp.LHAppView.Change_Language();
            LHApp.LHAppView.LHAppViewPort.Change_Language();
            LHHelp.Change_Language();
            LHHelp.LHHelpTree.Change_Language();
            LHHelp.LHHelpView.Change_Language();
        }
        #endregion
    }
}
