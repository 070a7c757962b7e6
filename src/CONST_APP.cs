/*
 * Holds fixed lookup data: three integer constants taken from ENUM_APP.VTF_MODE and five string
 * tables of type labels, item codes, unit names, judgement marks and coordinate-system names. The
 * tables are instance fields, so each new CONST_APP gets its own arrays, which callers read by
 * position.
 */
namespace LH_WelviNor_Main
{
    internal class CONST_APP
    {
        /// <summary>
        /// The two VT/F curve sets (ENUM_APP.VTF_MODE) and their count.
        /// </summary>
        public const int VT = (int)ENUM_APP.VTF_MODE.VT;
        public const int F = (int)ENUM_APP.VTF_MODE.F;
        public const int DIM = (int)ENUM_APP.VTF_MODE.TOTAL;

        public string[] STRING_TYPE = new string[28]
        {
      "Height (top)",
      "Height (bottom)",
      "Circle (hole)",
      "Circle (shaft)",
      "Width (inside)",
      "Width (outside)",
      "Shaft (top)",
      "Hole (top)",
      "Hole (bottom)",
      "Shaft (bottom)",
      "Max.-Min. (top)",
      "Max.-Min. (bottom)",
      "Hole position",
      "Perpendicularity",
      "Angle",
      "Distance",
      "Calculation",
      "ABS Origin",
      "INC Origin",
      "Coordinate",
      "Recall element",
      "Recall polar coord",
      "Coord. difference",
      "2D distance",
      "Angle (2 elements)",
      "Angle (3 elements)",
      "Pitch circle",
      "Regression line"
        };
        /// <summary>
        /// Short item codes read by position; the last two slots both hold a dash.
        /// </summary>
        public string[] STRING_ITEM = new string[21]
        {
      "Z",
      "dZ",
      "D",
      "W",
      "ZL",
      "ZS",
      "Zd",
      "A",
      "ZA",
      "XA",
      "VT",
      "F",
      "N",
      "X",
      "XD",
      "ZD",
      "L",
      "LC",
      "CA",
      "-",
      "-"
        };
        /// <summary>
        /// Seven rows of two spellings each; for example, row 2 is "inch" in column 0 and "in" in
        /// column 1, and row 0 is empty in column 0 but a dash in column 1.
        /// </summary>
        public string[,] STRING_UNIT = new string[7, 2]
        {
      {
        "",
        "-"
      },
      {
        "mm",
        "mm"
      },
      {
        "inch",
        "in"
      },
      {
        "deg",
        "deg"
      },
      {
        "rad",
        "rad"
      },
      {
        "DMS",
        "DMS"
      },
      {
        "MM",
        "MM"
      }
        };
        /// <summary>
        /// Column 0 puts the sign before NG and column 1 puts it after, so row 2 gives "+NG" or
        /// "NG+"; row 1 reads "GO" in both.
        /// </summary>
        public string[,] STRING_JUDGE = new string[4, 2]
        {
      {
        "-",
        "-"
      },
      {
        "GO",
        "GO"
      },
      {
        "+NG",
        "NG+"
      },
      {
        "-NG",
        "NG-"
      }
        };
        public string[] STRING_COORDNATE = new string[7]
        {
      "ABS",
      "INC1",
      "INC2",
      "INC3",
      "INC4",
      "INC5",
      "-"
        };
    }
}
