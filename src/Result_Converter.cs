using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Text of the grid cells that RESULT_GRID keeps as numbers: ConverterParameter TYPE gives the
    /// type name (r_type) from the type filter's language rows, JUDGE the judge text (r_judge_0..2).
    /// </summary>
    public class Result_Converter : IValueConverter
    {
        private CONST_APP m_const = new CONST_APP();
        private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int v = (int)value;
            if ((string)parameter != "TYPE") return m_const.STRING_JUDGE[v, (int)ENUM_COLUMN.TEXT];
            // ABS and INC have no language row; the type filter names them so.
            int row = LHFilterControlRType.TARGET_CT[v];
            return row < 0 ? ((ENUM_APP.MEASURE_TYPE_RES)v).ToString() : m_main.Get_Text(row);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
