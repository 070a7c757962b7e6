using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Reads one block of results in the result text format (README, "Result text file"): one
    /// record a line, fields separated by tabs, numbers and dates in the invariant culture. A
    /// result file is one block; the gauge keeps each stored result set as a block in the same
    /// format, so both are read here.
    /// </summary>
    public class Result_Reader
    {
        #region // ▼ Format
        public const string TAG_HEAD = "LHRES";
        public const string TAG_LABEL = "LABEL";
        public const string TAG_COMMENT = "COMMENT";
        public const string TAG_INFO = "INFO";
        public const string TAG_ROW = "ROW";
        public const string TAG_VT = "VT";
        public const string TAG_F = "F";
        public const string VERSION = "1";
        public const string FORMAT_DATE = "yyyy-MM-dd HH:mm:ss";

        // ROW: tag and 16 fields. VT/F: tag, no, up, down, max, then x y pairs.
        private const int LEN_ROW = 17;
        private const int LEN_CURVE = 5;
        #endregion

        #region // ▼ Fields
        /// <summary>
        /// Kind of the block (ENUM_APP.FILE_MEAS), its label and comment.
        /// </summary>
        public int m_kind;
        public string m_label = "";
        public string m_comment = "";

        /// <summary>
        /// Info entries in read order (r_no counts from 1) and the results of each, same index.
        /// </summary>
        public List<RESULT_INFO> m_info = new List<RESULT_INFO>();
        public List<RESULT_DATA> m_data = new List<RESULT_DATA>();

        private bool m_head;
        #endregion

        #region // ▼ Read
        /// <summary>
        /// Returns true when the file cannot be opened or is not in the format.
        /// </summary>
        public bool Read_File(string path)
        {
            try
            {
                using (StreamReader reader = new StreamReader(path))
                {
                    return Read(reader);
                }
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Returns true at the first line not in the format, or when the header line is missing.
        /// </summary>
        public bool Read(TextReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (Read_Line(line)) return true;
            }
            return !m_head;
        }

        private bool Read_Line(string line)
        {
            // Blank lines are skipped.
            if (line.Trim().Length == 0) return false;

            string[] f = line.Split('\t');

            // The first line names the format, its version and the kind.
            if (!m_head)
            {
                m_head = f.Length == 3 && f[0] == TAG_HEAD && f[1] == VERSION && !Get_Enum(typeof(ENUM_APP.FILE_MEAS), f[2], out m_kind);
                return !m_head;
            }

            switch (f[0])
            {
                case TAG_LABEL:
                    if (f.Length != 2) return true;
                    m_label = f[1];
                    return false;
                case TAG_COMMENT:
                    if (f.Length != 2) return true;
                    m_comment = f[1];
                    return false;
                case TAG_INFO:
                    if (f.Length != 2) return true;
                    m_info.Add(new RESULT_INFO { r_no = m_info.Count + 1, r_list = f[1] });
                    m_data.Add(new RESULT_DATA());
                    return false;
                case TAG_ROW:
                    // Rows and curves belong to the info entry above them.
                    return m_data.Count == 0 || f.Length != LEN_ROW || Read_Row(f);
                case TAG_VT:
                    return m_data.Count == 0 || Read_Curve(f, CONST_APP.VT);
                case TAG_F:
                    return m_data.Count == 0 || Read_Curve(f, CONST_APP.F);
                default:
                    return true;
            }
        }

        private bool Read_Row(string[] f)
        {
            int no, abs, type, item, digit, unit, judge;
            DateTime date;
            double value, design, tol_up, tol_down, diff, limit_up, limit_down;

            if (Get_Int(f[1], out no) ||
                !DateTime.TryParseExact(f[2], FORMAT_DATE, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ||
                Get_Enum(typeof(ENUM_APP.MEASURE_COORDNATE), f[3], out abs) ||
                Get_Enum(typeof(ENUM_APP.MEASURE_TYPE_RES), f[5], out type) ||
                Get_Enum(typeof(ENUM_APP.MEASURE_ITEM_OUT), f[6], out item) ||
                Get_Double(f[7], out value) ||
                Get_Int(f[8], out digit) || digit < 0 ||
                Get_Enum(typeof(ENUM_APP.MEASURE_UNIT), f[9], out unit) ||
                Get_Enum(typeof(ENUM_APP.MEASURE_JUDGE), f[10], out judge) ||
                Get_Double(f[11], out design) ||
                Get_Double(f[12], out tol_up) ||
                Get_Double(f[13], out tol_down) ||
                Get_Double(f[14], out diff) ||
                Get_Double(f[15], out limit_up) ||
                Get_Double(f[16], out limit_down))
                return true;

            m_data[m_data.Count - 1].rows.Add(new RESULT_BASE
            {
                r_no = no, r_date_time = date, r_abs = abs, r_label = f[4], r_type = type, r_item = item,
                r_value = value, r_digit = digit, r_unit = unit, r_judge = judge,
                r_design = design, r_tol_up = tol_up, r_tol_down = tol_down, r_diff = diff,
                r_limit_up = limit_up, r_limit_down = limit_down,
            });
            return false;
        }

        /// <summary>
        /// Reads the VT (set 0) or F (set 1) curve of the row numbered no.
        /// </summary>
        private bool Read_Curve(string[] f, int set)
        {
            int no;
            double up, down, max;

            if (f.Length < LEN_CURVE || (f.Length - LEN_CURVE) % 2 != 0) return true;
            if (Get_Int(f[1], out no) || Get_Double(f[2], out up) || Get_Double(f[3], out down) || Get_Double(f[4], out max)) return true;

            VTF_CORE core = new VTF_CORE { data = new List<POINT_XY>(), up = up, down = down, max = max };
            for (int i = LEN_CURVE; i < f.Length; i += 2)
            {
                double x, y;
                if (Get_Double(f[i], out x) || Get_Double(f[i + 1], out y)) return true;
                core.data.Add(new POINT_XY { x = x, y = y });
            }
            Get_Vtf(no).data[set] = core;
            return false;
        }

        /// <summary>
        /// The curves of row no in the current info entry; a set not read stays an empty list.
        /// </summary>
        private VTF_DATA Get_Vtf(int no)
        {
            List<VTF_DATA> vtf = m_data[m_data.Count - 1].vtf;
            VTF_DATA data = vtf.Find(v => v.index == no);
            if (data != null) return data;

            data = new VTF_DATA { index = no, data = new VTF_CORE[CONST_APP.DIM] };
            for (int i = 0; i < data.data.Length; i++) data.data[i] = new VTF_CORE { data = new List<POINT_XY>() };
            vtf.Add(data);
            return data;
        }
        #endregion

        #region // ▼ Fields of a line
        private static bool Get_Int(string s, out int v)
        {
            return !int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v);
        }

        private static bool Get_Double(string s, out double v)
        {
            return !double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }

        /// <summary>
        /// Enumerations are written by member name; TOTAL is no member.
        /// </summary>
        private static bool Get_Enum(Type type, string s, out int v)
        {
            v = 0;
            if (s == "TOTAL" || Array.IndexOf(Enum.GetNames(type), s) < 0) return true;
            v = (int)Enum.Parse(type, s);
            return false;
        }
        #endregion
    }
}
