/*
 * Tests that Archive writes a struct to a file of exactly its marshalled size, reads it back field
 * for field, and returns the default passed to Load_Manage when the file is missing or has another
 * length. Each test gets its own temporary folder, which Dispose deletes afterwards.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using LH_WelviNor_Main;
using Xunit;

namespace LH_WelviNor_Main.Tests
{
    public class ArchiveTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh folder name and
        /// tests cannot see each other's files.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "lh_archive_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(m_dir)) Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// The fixed remark lets the round trip check a third field besides the two arguments.
        /// </summary>
        private static STRUCT_APP.CONFIG_APP_REP_TOP Top(string no, int slide)
        {
            STRUCT_APP.CONFIG_APP_REP_TOP top = new STRUCT_APP.CONFIG_APP_REP_TOP();
            top.slide = slide;
            top.no = no;
            top.remark = "remark";
            return top;
        }

        [Fact]
        public void Save_then_Load_gives_back_the_saved_struct()
        {
            Archive archive = new Archive();
            archive.Folder(m_dir);
            string path = Path.Combine(m_dir, "top.dat");
            archive.Save_Manage(path, Top("A-12", 5));

            // A file length equal to Marshal.SizeOf means the struct is written as its raw
            // marshalled bytes with nothing added.
            Assert.Equal(Marshal.SizeOf(typeof(STRUCT_APP.CONFIG_APP_REP_TOP)), new FileInfo(path).Length);
            var back = (STRUCT_APP.CONFIG_APP_REP_TOP)archive.Load_Manage(path, Top("default", 0), typeof(STRUCT_APP.CONFIG_APP_REP_TOP));
            Assert.Equal(5, back.slide);
            Assert.Equal("A-12", back.no);
            Assert.Equal("remark", back.remark);
        }

        [Fact]
        public void Load_gives_the_defaults_for_a_missing_or_wrong_sized_file()
        {
            Archive archive = new Archive();
            // The GUID folder does not exist before this call, so the WriteAllBytes below only
            // works if Folder creates it.
            archive.Folder(m_dir);
            string missing = Path.Combine(m_dir, "none.dat");
            string shorter = Path.Combine(m_dir, "short.dat");
            File.WriteAllBytes(shorter, new byte[16]);

            foreach (string path in new[] { missing, shorter })
            {
                // Both files must give back the default untouched: slide 7 and no "default".
                var back = (STRUCT_APP.CONFIG_APP_REP_TOP)archive.Load_Manage(path, Top("default", 7), typeof(STRUCT_APP.CONFIG_APP_REP_TOP));
                Assert.Equal(7, back.slide);
                Assert.Equal("default", back.no);
            }
        }
    }
}
