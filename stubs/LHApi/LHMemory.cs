// Stand-in for the gauge's memory, written for this project: the plain text file named by the
// environment variable LH_GAUGE_FILE. A line "[NAME]" opens a section; the lines after it, up to
// the next section, are its contents. Lines before the first section and empty lines are kept
// out of the sections (comments go there).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LHBasic
{
    internal class LHMemory
    {
        public const string ENV_FILE = "LH_GAUGE_FILE";

        private readonly string m_path;
        private readonly List<string> m_pre = new List<string>();
        private readonly List<KeyValuePair<string, List<string>>> m_section = new List<KeyValuePair<string, List<string>>>();

        private LHMemory(string path)
        {
            m_path = path;
        }

        /// <summary>
        /// The file named by LH_GAUGE_FILE, or null when there is none: no gauge answers then.
        /// </summary>
        public static string Get_Path()
        {
            string path = Environment.GetEnvironmentVariable(ENV_FILE);
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
            return path;
        }

        /// <summary>
        /// Reads the memory as it is now, or null when the gauge does not answer.
        /// </summary>
        public static LHMemory Read()
        {
            string path = Get_Path();
            if (path == null) return null;

            LHMemory memory = new LHMemory(path);
            List<string> lines = memory.m_pre;
            try
            {
                foreach (string text in File.ReadAllLines(path, Encoding.UTF8))
                {
                    string name = Get_Name(text);
                    if (name != null)
                    {
                        lines = new List<string>();
                        memory.m_section.Add(new KeyValuePair<string, List<string>>(name, lines));
                    }
                    else if (text.Trim().Length != 0 || lines == memory.m_pre)
                    {
                        lines.Add(text);
                    }
                }
            }
            catch (IOException)
            {
                return null;
            }
            return memory;
        }

        private static string Get_Name(string line)
        {
            string text = line.Trim();
            if (text.Length < 2 || text[0] != '[' || text[text.Length - 1] != ']') return null;
            return text.Substring(1, text.Length - 2).Trim();
        }

        /// <summary>
        /// The lines of section name (case ignored), or null when the memory has no such section.
        /// </summary>
        public List<string> Get(string name)
        {
            foreach (KeyValuePair<string, List<string>> section in m_section)
            {
                if (string.Equals(section.Key, name, StringComparison.OrdinalIgnoreCase)) return section.Value;
            }
            return null;
        }

        /// <summary>
        /// Names of the sections that start with head, in file order.
        /// </summary>
        public List<string> Get_Names(string head)
        {
            List<string> names = new List<string>();
            foreach (KeyValuePair<string, List<string>> section in m_section)
            {
                if (section.Key.StartsWith(head, StringComparison.OrdinalIgnoreCase)) names.Add(section.Key);
            }
            return names;
        }

        /// <summary>
        /// Replaces section name (or adds it at the end) and writes the file; true = not written.
        /// </summary>
        public bool Set(string name, List<string> lines)
        {
            List<string> old = Get(name);
            if (old == null) m_section.Add(new KeyValuePair<string, List<string>>(name, new List<string>(lines)));
            else
            {
                old.Clear();
                old.AddRange(lines);
            }

            List<string> text = new List<string>(m_pre);
            foreach (KeyValuePair<string, List<string>> section in m_section)
            {
                text.Add("[" + section.Key + "]");
                text.AddRange(section.Value);
            }
            try
            {
                File.WriteAllLines(m_path, text, new UTF8Encoding(false));
            }
            catch (IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
            return false;
        }
    }
}
