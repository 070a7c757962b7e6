using System.Collections.Generic;
using LHApi;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the gauge's settings and tolerance table that the settings screen edits.
    /// </summary>
    public partial class MainWindow
    {
        #region // ▼ Config
        /// <summary>
        /// In CONFIG_LH_MODE order: BASE as last read from or written to the gauge, EDIT as the
        /// settings screen shows and edits it. They differ while changes are not yet written.
        /// </summary>
        public CONFIG_LH[] m_config_lh = { new CONFIG_LH(), new CONFIG_LH() };

        /// <summary>
        /// Entering the settings screen reads the gauge once per connection.
        /// </summary>
        public void Shot_Config()
        {
            if (m_shot[(int)ENUM_SHOT.CONFIG]) return;
            m_shot[(int)ENUM_SHOT.CONFIG] = true;
            Read_Config_Lh();
        }

        /// <summary>
        /// Reads the gauge's settings and tolerance table into BASE and shows a copy to edit; a
        /// gauge that does not answer, or answers what no setting takes, gives warning E10001.
        /// </summary>
        public void Read_Config_Lh()
        {
            List<string> lines = new List<string>();
            List<string> tol = new List<string>();
            LHCommand lh = Get_Lh();
            if (lh.Read_Config(lines) || lh.Read_Tol(tol))
            {
                Lost_Lh(CONSTE.WARNING_READ, LANGUAGE_DATA_APP.LANG_WARNING_CON_NON_READ);
                return;
            }
            lines.AddRange(tol);
            CONFIG_LH config = new CONFIG_LH();
            if (config.Read_Lines(lines))
            {
                Warning_Lh(CONSTE.WARNING_READ, LANGUAGE_DATA_APP.LANG_WARNING_CON_NON_READ);
                return;
            }
            m_config_lh[(int)CONFIG_LH_MODE.BASE] = config;
            m_config_lh[(int)CONFIG_LH_MODE.EDIT] = config.Copy();
            LHConfig.LHConfigIdle.Init_Update();
        }

        /// <summary>
        /// Writes the edited settings and tolerance table to the gauge; they are then what the
        /// gauge holds.
        /// </summary>
        public void Write_Config_Lh()
        {
            CONFIG_LH edit = m_config_lh[(int)CONFIG_LH_MODE.EDIT];
            List<string> lines = edit.Make_Lines();
            List<string> tol = lines.FindAll(line => line.StartsWith(CONFIG_LH.TOL + "\t"));
            lines.RemoveAll(line => line.StartsWith(CONFIG_LH.TOL + "\t"));
            LHCommand lh = Get_Lh();
            if (lh.Write_Config(lines) || lh.Write_Tol(tol))
            {
                Lost_Lh(CONSTE.WARNING_CONNECT, LANGUAGE_DATA_APP.LANG_WARNING_CONNECT);
                return;
            }
            m_config_lh[(int)CONFIG_LH_MODE.BASE] = edit.Copy();
        }
        #endregion
    }
}
