using System;
using System.Globalization;
using System.Windows.Data;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// Text of the grid cells that RESULT_GRID keeps as numbers: ConverterParameter TYPE gives the
    /// type name (r_type), JUDGE the judge text (r_judge_0..2).
    /// </summary>
    public class Result_Converter : IValueConverter
    {
        private CONST_APP m_const = new CONST_APP();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int v = (int)value;
            return (string)parameter == "TYPE" ? m_const.STRING_TYPE[v] : m_const.STRING_JUDGE[v, (int)ENUM_COLUMN.TEXT];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
