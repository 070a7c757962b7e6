using System;

namespace LH_WelviNor_Main
{
    /// <summary>
    /// One tolerance of the gauge's table: judged or not, and lower tolerance, nominal and upper
    /// tolerance (mm, or degrees for angles).
    /// </summary>
    public class CONFIG_LH_TOL
    {
        /// <summary>
        /// Every value lies within ±TOL_MAX.
        /// </summary>
        public const double TOL_MAX = 9999.999;

        public bool onoff;
        public double down;
        public double design;
        public double up;

        #region // ▼ Check
        /// <summary>
        /// True when value lies within ±TOL_MAX (else LANG_NO_HANNI_DE_INPUT).
        /// </summary>
        public static bool Check_Range(double value)
        {
            return Math.Abs(value) <= TOL_MAX;
        }

        /// <summary>
        /// True when the lower tolerance does not exceed the upper one (else LANG_NO_HANNI_DE_COMP).
        /// </summary>
        public static bool Check_Comp(double down, double up)
        {
            return down <= up;
        }

        public bool Check_Same(CONFIG_LH_TOL other)
        {
            return onoff == other.onoff && down == other.down && design == other.design && up == other.up;
        }
        #endregion
    }
}
