// Stand-in for the gauge's communication library (namespace LHApi: the gauge's commands), written
// for this project. Each command asks the gauge behind an open LHPort; the stand-in's gauge
// answers from its memory file as it is at that moment, so a file taken away after connecting is
// a lost gauge. Every command returns true when the gauge does not answer.
using System;
using System.Collections.Generic;

using LHBasic;

namespace LHApi
{
    public class LHCommand
    {
        private const string SECTION_HEAD = "HEAD";
        private const string SECTION_SETTINGS = "SETTINGS";
        private const string SECTION_TOLERANCE = "TOLERANCE";
        private const string SECTION_PROGRAM = "PROGRAM ";

        /// <summary>
        /// Sections of the stored results of the simple, advanced and 2D modes, in that order.
        /// </summary>
        private static readonly string[] SECTION_RESULT = { "RESULT SIMPLE", "RESULT ADVANCE", "RESULT 2D" };

        private readonly LHPort m_port;

        public LHCommand(LHPort port)
        {
            m_port = port;
        }

        #region // ▼ Identity
        /// <summary>
        /// Reads the gauge's identity ([HEAD]: MACHINE, CODE_NO, SERIAL, VERSION, USER).
        /// </summary>
        public bool Read_Head(LHHead head)
        {
            Dictionary<string, string> value = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (Read_Value(SECTION_HEAD, value)) return true;

            head.machine = Get_Value(value, "MACHINE");
            head.code_no = Get_Value(value, "CODE_NO");
            head.serial = Get_Value(value, "SERIAL");
            head.version = Get_Value(value, "VERSION");
            head.user = Get_Value(value, "USER");
            return false;
        }
        #endregion

        #region // ▼ Settings and tolerance table
        /// <summary>
        /// Reads the gauge's settings ([SETTINGS], one line a setting, as written).
        /// </summary>
        public bool Read_Config(List<string> lines)
        {
            return Read_Lines(SECTION_SETTINGS, lines);
        }

        /// <summary>
        /// Writes lines to the gauge as its settings ([SETTINGS]).
        /// </summary>
        public bool Write_Config(List<string> lines)
        {
            return Write_Lines(SECTION_SETTINGS, lines);
        }

        /// <summary>
        /// Reads the gauge's tolerance table ([TOLERANCE], one line a row, as written).
        /// </summary>
        public bool Read_Tol(List<string> lines)
        {
            return Read_Lines(SECTION_TOLERANCE, lines);
        }

        /// <summary>
        /// Writes lines to the gauge as its tolerance table ([TOLERANCE]).
        /// </summary>
        public bool Write_Tol(List<string> lines)
        {
            return Write_Lines(SECTION_TOLERANCE, lines);
        }
        #endregion

        #region // ▼ Stored results
        /// <summary>
        /// Reads the stored results of mode (0 simple, 1 advanced, 2 2D) as the gauge keeps them,
        /// one line of its result block a line; a mode with nothing stored reads empty.
        /// </summary>
        public bool Read_Result(int mode, List<string> lines)
        {
            return Read_Lines(SECTION_RESULT[mode], lines);
        }

        /// <summary>
        /// Reads the names of the stored programs ([PROGRAM name] sections), in stored order.
        /// </summary>
        public bool Read_Program_List(List<string> names)
        {
            names.Clear();
            LHMemory memory = m_port.Read();
            if (memory == null) return true;

            foreach (string name in memory.Get_Names(SECTION_PROGRAM)) names.Add(name.Substring(SECTION_PROGRAM.Length).Trim());
            return false;
        }

        /// <summary>
        /// Reads the stored results of program index (Read_Program_List order), as Read_Result.
        /// </summary>
        public bool Read_Program(int index, List<string> lines)
        {
            lines.Clear();
            LHMemory memory = m_port.Read();
            if (memory == null) return true;

            List<string> names = memory.Get_Names(SECTION_PROGRAM);
            if (index < names.Count) lines.AddRange(memory.Get(names[index]));
            return false;
        }
        #endregion

        #region // ▼ Memory
        /// <summary>
        /// Copies the lines of section name into lines; a section the memory lacks reads empty.
        /// </summary>
        private bool Read_Lines(string name, List<string> lines)
        {
            lines.Clear();
            LHMemory memory = m_port.Read();
            if (memory == null) return true;

            List<string> section = memory.Get(name);
            if (section != null) lines.AddRange(section);
            return false;
        }

        private bool Write_Lines(string name, List<string> lines)
        {
            LHMemory memory = m_port.Read();
            if (memory == null) return true;
            return memory.Set(name, lines);
        }

        private bool Read_Value(string name, Dictionary<string, string> value)
        {
            List<string> lines = new List<string>();
            if (Read_Lines(name, lines)) return true;

            foreach (string line in lines)
            {
                int pos = line.IndexOf('=');
                if (pos < 0) continue;
                value[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
            }
            return false;
        }

        private static string Get_Value(Dictionary<string, string> value, string key)
        {
            string text;
            return value.TryGetValue(key, out text) ? text : "";
        }
        #endregion
    }
}
