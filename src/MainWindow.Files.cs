using System.IO;
using Microsoft.Win32;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// MainWindow: the result file and the file dialogs.
    /// </summary>
    public partial class MainWindow
    {
        #region // ▼ Files
        /// <summary>
        /// Reads the result file res.file.res (README, "Result text file") into the file's result
        /// set and shows it. Returns true, leaving the results as they were, when it cannot be read.
        /// </summary>
        public bool File_ReLoad()
        {
            Result_Reader reader = new Result_Reader();
            if (reader.Read_File(m_config_app.res.file.res)) return true;

            int file = (int)ENUM_APP.MEASURE_MODE.FILE;
            Init_Result_Sel(file, 1);
            Set_Result_Data(file, 0, reader);
            m_user_control.v_file = reader.m_kind;
            m_meas.label = reader.m_label;
            m_meas.comment = reader.m_comment;

            Visibility_List();
            LHResult.VHResultFile.LHResultFile.LHResultFileCon.Init_Update();
            Change_Grid_Report_All(1, 1 << file, TARGET_GRID | TARGET_REPORT);
            return false;
        }

        /// <summary>
        /// Lets the user pick a file to open; path.str is where the dialog starts and, after OK,
        /// the file chosen. Returns true when cancelled.
        /// </summary>
        public bool Open_FileDialog(CSTRING path, string filter)
        {
            return File_Dialog(new OpenFileDialog(), path, filter);
        }

        /// <summary>
        /// The same for a file to save.
        /// </summary>
        public bool Save_FileDialog(CSTRING path, string filter)
        {
            return File_Dialog(new SaveFileDialog(), path, filter);
        }

        private bool File_Dialog(FileDialog dialog, CSTRING path, string filter)
        {
            dialog.Filter = filter;
            if (!string.IsNullOrEmpty(path.str))
            {
                dialog.InitialDirectory = Path.GetDirectoryName(path.str);
                dialog.FileName = Path.GetFileName(path.str);
            }
            if (dialog.ShowDialog(this) != true) return true;

            path.str = dialog.FileName;
            return false;
        }
        #endregion
    }
}
