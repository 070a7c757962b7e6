using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// The gauge's settings and tolerance table as the settings screen edits them. MainWindow keeps
    /// two, in CONFIG_LH_MODE order: BASE as last read from or written to the gauge, EDIT as the
    /// screen shows it. Each setting's value is one of the plain values it takes (COMBO_ID) or a
    /// number within VALUE_RANGE; lengths are in mm, temperatures in °C.
    /// </summary>
    public class CONFIG_LH
    {
        /// <summary>
        /// Settings chosen from a list, in screen order; combo[i] holds one of COMBO_ID[i].
        /// </summary>
        public enum COMBO
        {
            DATE_FORM, LANG, START_UP,
            BRITE, LCD_OFF, BUZZER_VOL, CLICK, SUSPEND,
            HALF, MEAS_SPEED, TOUCH, PERP_SPEED, TRAVEL,
            SENS_HEIGHT, SENS_HEIGHT_TIME, SENS_PRO, SENS_PRO_TIME,
            TEMP_CORR, TEMP_R_M, TEMP_MATERIAL,
            AUTO_TIME, AUTO_POS, AUTO_SPEED,
            DIGIT_FORM, DIGIT, UNIT_ANGLE, UNIT_LENGTH, UNIT_TEMP,
            CORRECT_SCALE,
            PRINTER_OUT, PRINTER_AUTO, PRINTER_BAUD, PRINTER_PARITY, PRINTER_CONT, PRINTER_CHART,
            DIGITAL_OUT, DIGITAL_AUTO, USBMEM_OUT, USBMEM_AUTO,
            ANNOUNCE,
            WARN_LIMIT,
            TOTAL
        };

        /// <summary>
        /// Settings entered as numbers; value[i] lies within VALUE_RANGE[i].
        /// </summary>
        public enum VALUE { SENS_PRO_DIS, TEMP_COND, TEMP_WORK, TEMP_RATIO, AUTO_DIS, CORRECT_BLOCK, TOTAL };

        /// <summary>
        /// Settings entered as text; text[i] holds at most TEXT_LEN[i] characters.
        /// </summary>
        public enum TEXT { PASS, USER, TOTAL };

        /// <summary>
        /// Calibration dates; they keep PREVIOUS &lt;= START &lt;= NEXT.
        /// </summary>
        public enum DATE { PREVIOUS, START, NEXT, TOTAL };

        // 1 on, 0 off; LEVEL for the speed and detection steps.
        private static readonly int[] ONOFF = { 1, 0 };
        private static readonly int[] LEVEL = { 1, 2, 3 };

        /// <summary>
        /// The values each COMBO setting takes, in list order; the first is the default.
        /// </summary>
        public static readonly int[][] COMBO_ID =
        {
            new int[] { 0, 1, 2 },                                  // date format: Y/M/D, M/D/Y, D/M/Y
            Init_Id((int)ENUM_APP.LANGUAGE_APP.TOTAL),              // language (LANGUAGE_APP)
            new int[] { 0, 1, 2, 3 },                               // startup screen: simple, advanced, 2D, program
            new int[] { 1, 2, 3, 4, 5 },                            // brightness
            new int[] { 1, 5, 10, 30, 60 },                         // screen off time (min)
            new int[] { 0, 1, 2, 3 },                               // buzzer volume
            ONOFF,                                                  // click sound
            new int[] { 5, 10, 30, 60 },                            // sleep time (min)
            ONOFF,                                                  // half mode
            LEVEL, LEVEL, LEVEL, LEVEL,                             // speed, touch, perpendicularity speed, travel
            LEVEL, LEVEL, LEVEL, LEVEL,                             // height / profile detection and their times (s)
            ONOFF,                                                  // temperature compensation
            new int[] { 0, 1 },                                     // expansion coefficient: 0 value, 1 material
            Init_Id(8),                                             // material: carbon steel .. nickel
            new int[] { 1, 2, 3, 5 },                               // wait time (s)
            LEVEL, LEVEL,                                           // return position, auto speed
            new int[] { 0, 1, 2 },                                  // decimal mark (Locale.DIGIT_CODE)
            Init_Id((int)ENUM_APP.MEAS_DIGIT.TOTAL),                // decimal places (MEAS_DIGIT)
            Init_Id((int)ENUM_APP.MEAS_UNIT_ANGLE.TOTAL),           // angle unit (MEAS_UNIT_ANGLE)
            Init_Id((int)ENUM_APP.MEAS_UNIT_LENGTH.TOTAL),          // length unit (MEAS_UNIT_LENGTH)
            Init_Id((int)ENUM_APP.MEAS_UNIT_TEMP.TOTAL),            // temperature unit (MEAS_UNIT_TEMP)
            ONOFF,                                                  // scale correction
            ONOFF, ONOFF,                                           // printer output, auto output
            new int[] { 2400, 4800, 9600, 19200, 38400 },           // baud rate
            new int[] { 0, 1, 2 },                                  // parity (System.IO.Ports.Parity: none, odd, even)
            ONOFF, ONOFF,                                           // continuous print, chart print
            ONOFF, ONOFF,                                           // digital output, auto output
            ONOFF, ONOFF,                                           // USB memory output, auto output
            ONOFF,                                                  // calibration notice
            new int[] { 50, 60, 70, 80, 90 },                       // warning limit (% of the tolerance)
        };

        /// <summary>
        /// Per VALUE setting: minimum, maximum, default.
        /// </summary>
        public static readonly double[,] VALUE_RANGE =
        {
            { 0.0, 10.0, 1.0 },                                     // profile distance (mm)
            { -10.0, 50.0, 20.0 },                                  // ambient temperature (°C)
            { -10.0, 50.0, 20.0 },                                  // workpiece temperature (°C)
            { 0.0, 100.0, 11.5 },                                   // expansion coefficient (10^-6/K)
            { 0.0, 50.0, 5.0 },                                     // auto distance (mm)
            { 0.0, 1000.0, 0.0 },                                   // reference block (mm)
        };

        public static readonly int[] TEXT_LEN = { 8, 16 };

        public const string TOL = "TOL";
        public const string ITEM_SEL = "ITEM_SEL";
        private const string DATE_FORM = "yyyy-MM-dd";

        public int[] combo = new int[(int)COMBO.TOTAL];
        public double[] value = new double[(int)VALUE.TOTAL];
        public string[] text = new string[(int)TEXT.TOTAL];
        public DateTime[] date = new DateTime[(int)DATE.TOTAL];
        /// <summary>
        /// Output items, bit i = row LANG_CON_MEAS_HEIGHT + i (height .. regression).
        /// </summary>
        public int item_sel;
        /// <summary>
        /// One tolerance per measured type and item, in ENUM_APP.MEASURE_TYPE_OUT order.
        /// </summary>
        public CONFIG_LH_TOL[] tol = new CONFIG_LH_TOL[(int)ENUM_APP.MEASURE_TYPE_OUT.TOTAL];

        public CONFIG_LH()
        {
            int i;
            for (i = 0; i < combo.Length; i++) combo[i] = COMBO_ID[i][0];
            for (i = 0; i < value.Length; i++) value[i] = VALUE_RANGE[i, 2];
            for (i = 0; i < text.Length; i++) text[i] = "";
            for (i = 0; i < date.Length; i++) date[i] = DateTime.Today;
            for (i = 0; i < tol.Length; i++) tol[i] = new CONFIG_LH_TOL();
        }

        private static int[] Init_Id(int total)
        {
            int[] id = new int[total];
            for (int i = 0; i < total; i++) id[i] = i;
            return id;
        }

        #region // ▼ Check
        /// <summary>
        /// True when value lies within the range of VALUE setting index (else LANG_NO_HANNI_DE_INPUT).
        /// </summary>
        public static bool Check_Value(int index, double value)
        {
            return value >= VALUE_RANGE[index, 0] && value <= VALUE_RANGE[index, 1];
        }

        /// <summary>
        /// 0 when date[index] keeps the order PREVIOUS &lt;= START &lt;= NEXT with its neighbours,
        /// otherwise its warning row (LANG_INVALID_DATE_PRE, _START, _NEXT).
        /// </summary>
        public static int Check_Date(DateTime[] date, int index)
        {
            bool ok = (index == 0 || date[index - 1] <= date[index])
                   && (index == date.Length - 1 || date[index] <= date[index + 1]);
            return ok ? 0 : (int)LANGUAGE_DATA_APP.LANG_INVALID_DATE_PRE + index;
        }

        /// <summary>
        /// True when other holds the same settings and tolerances; false means changes not yet
        /// written (LANG_CHANGE_CONFIRM).
        /// </summary>
        public bool Check_Same(CONFIG_LH other)
        {
            int i;
            for (i = 0; i < combo.Length; i++) if (combo[i] != other.combo[i]) return false;
            for (i = 0; i < value.Length; i++) if (value[i] != other.value[i]) return false;
            for (i = 0; i < text.Length; i++) if (text[i] != other.text[i]) return false;
            for (i = 0; i < date.Length; i++) if (date[i] != other.date[i]) return false;
            for (i = 0; i < tol.Length; i++) if (!tol[i].Check_Same(other.tol[i])) return false;
            return item_sel == other.item_sel;
        }
        #endregion

        /// <summary>
        /// The settings as text, one "NAME&lt;tab&gt;value" line each (names as in COMBO, VALUE,
        /// TEXT, DATE, then ITEM_SEL), then one "TOL&lt;tab&gt;index&lt;tab&gt;on&lt;tab&gt;down&lt;tab&gt;design&lt;tab&gt;up"
        /// line per tolerance; numbers with '.', dates as yyyy-MM-dd, on as 1 or 0. The gauge keeps
        /// the same lines, and a file written from the screen holds them.
        /// </summary>
        public List<string> Make_Lines()
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            List<string> lines = new List<string>();
            int i;
            for (i = 0; i < combo.Length; i++) lines.Add((COMBO)i + "\t" + combo[i]);
            for (i = 0; i < value.Length; i++) lines.Add((VALUE)i + "\t" + value[i].ToString(inv));
            for (i = 0; i < text.Length; i++) lines.Add((TEXT)i + "\t" + text[i]);
            for (i = 0; i < date.Length; i++) lines.Add((DATE)i + "\t" + date[i].ToString(DATE_FORM, inv));
            lines.Add(ITEM_SEL + "\t" + item_sel);
            for (i = 0; i < tol.Length; i++)
            {
                lines.Add(TOL + "\t" + i + "\t" + (tol[i].onoff ? 1 : 0) + "\t" + tol[i].down.ToString(inv)
                    + "\t" + tol[i].design.ToString(inv) + "\t" + tol[i].up.ToString(inv));
            }
            return lines;
        }

        /// <summary>
        /// Takes the values of lines as Make_Lines writes them; a setting with no line keeps its
        /// value. Returns true, taking nothing, when a line names no setting or holds a value the
        /// setting can't take.
        /// </summary>
        public bool Read_Lines(List<string> lines)
        {
            CONFIG_LH read = Copy();
            CultureInfo inv = CultureInfo.InvariantCulture;
            foreach (string line in lines)
            {
                string[] f = line.Split('\t');
                int index;
                double number;
                DateTime day;
                if (f[0] == TOL)
                {
                    double down, design, up;
                    if (f.Length != 6 || !int.TryParse(f[1], out index) || index < 0 || index >= tol.Length
                        || (f[2] != "0" && f[2] != "1")
                        || !double.TryParse(f[3], NumberStyles.Float, inv, out down) || !CONFIG_LH_TOL.Check_Range(down)
                        || !double.TryParse(f[4], NumberStyles.Float, inv, out design) || !CONFIG_LH_TOL.Check_Range(design)
                        || !double.TryParse(f[5], NumberStyles.Float, inv, out up) || !CONFIG_LH_TOL.Check_Range(up)
                        || !CONFIG_LH_TOL.Check_Comp(down, up)) return true;
                    read.tol[index] = new CONFIG_LH_TOL { onoff = f[2] == "1", down = down, design = design, up = up };
                }
                else if (f.Length != 2) return true;
                else if (f[0] == ITEM_SEL)
                {
                    if (!int.TryParse(f[1], out read.item_sel)) return true;
                }
                else if ((index = Array.IndexOf(Enum.GetNames(typeof(COMBO)), f[0])) >= 0 && index < combo.Length)
                {
                    if (!int.TryParse(f[1], out read.combo[index]) || Array.IndexOf(COMBO_ID[index], read.combo[index]) < 0) return true;
                }
                else if ((index = Array.IndexOf(Enum.GetNames(typeof(VALUE)), f[0])) >= 0 && index < value.Length)
                {
                    if (!double.TryParse(f[1], NumberStyles.Float, inv, out number) || !Check_Value(index, number)) return true;
                    read.value[index] = number;
                }
                else if ((index = Array.IndexOf(Enum.GetNames(typeof(TEXT)), f[0])) >= 0 && index < text.Length)
                {
                    if (f[1].Length > TEXT_LEN[index]) return true;
                    read.text[index] = f[1];
                }
                else if ((index = Array.IndexOf(Enum.GetNames(typeof(DATE)), f[0])) >= 0 && index < date.Length)
                {
                    if (!DateTime.TryParseExact(f[1], DATE_FORM, inv, DateTimeStyles.None, out day)) return true;
                    read.date[index] = day;
                }
                else return true;
            }
            Set(read);
            return false;
        }

        /// <summary>
        /// A copy holding the same values.
        /// </summary>
        public CONFIG_LH Copy()
        {
            CONFIG_LH copy = new CONFIG_LH();
            copy.Set(this);
            return copy;
        }

        private void Set(CONFIG_LH other)
        {
            Array.Copy(other.combo, combo, combo.Length);
            Array.Copy(other.value, value, value.Length);
            Array.Copy(other.text, text, text.Length);
            Array.Copy(other.date, date, date.Length);
            item_sel = other.item_sel;
            for (int i = 0; i < tol.Length; i++)
            {
                CONFIG_LH_TOL t = other.tol[i];
                tol[i] = new CONFIG_LH_TOL { onoff = t.onoff, down = t.down, design = t.design, up = t.up };
            }
        }

        /// <summary>
        /// Writes the settings to a text file, in the lines of Make_Lines.
        /// </summary>
        public void Save(string path)
        {
            File.WriteAllLines(path, Make_Lines(), new UTF8Encoding(false));
        }
    }
}
