// Stand-in for the ComponentOne WPF base library (namespace C1.WPF), written for this project.
// src only imports this namespace. This helper, shared by the chart and report stand-ins,
// gives it a type so that the import resolves.
using System.Reflection;

namespace C1.WPF
{
    public static class RowValues
    {
        /// <summary>
        /// Reads the public property or field called name from row, or null when there is none.
        /// </summary>
        public static object Read(object row, string name)
        {
            if (row == null || string.IsNullOrEmpty(name))
                return null;

            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            PropertyInfo prop = row.GetType().GetProperty(name, flags);
            if (prop != null && prop.GetIndexParameters().Length == 0)
                return prop.GetValue(row, null);
            FieldInfo field = row.GetType().GetField(name, flags);
            return field != null ? field.GetValue(row) : null;
        }
    }
}
