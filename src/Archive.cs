/*
 * Saves a marshalable struct to a file as its raw byte image and loads it back. Save_Manage
 * marshals the value into unmanaged memory, and Save writes exactly that many bytes. Load_Manage
 * first fills the buffer with the passed-in value. Load copies the file in only when the file's
 * length matches, and the buffer is then unmarshalled to the given type. A length mismatch, a read
 * error or a failed conversion returns the passed-in value unchanged.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace LH_WelviNor_Main
{
    class Archive
    {
        public void Folder(string path)
        {
            // Returns early when the directory already exists. Creation errors are swallowed, so
            // the caller cannot tell whether the directory was made.
            if(Directory.Exists(path)) { return; }
            try
            {
                Directory.CreateDirectory(path);
            }
            catch
            {

            }
        }

        public void Save_Manage(string path,object structt)
        {
            // This is the unmanaged layout size. It sets how many bytes Save writes and the only
            // file length Load accepts.
            int size = Marshal.SizeOf(structt);
            IntPtr buff = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structt, buff, false);
                Save(path, buff, size);
            }
            finally
            {
                Marshal.FreeHGlobal(buff);
            }
        }
        public object Load_Manage(string path, object structt, Type type)
        {
            int size = Marshal.SizeOf(structt);
            IntPtr buff = Marshal.AllocHGlobal(size);
            object structtFromBuff = structt;
            Marshal.StructureToPtr(structt, buff, false);
            if (!Load(path, buff, size))
            {
                try
                {
                    structtFromBuff = Marshal.PtrToStructure(buff, type);
                }
                catch
                {
                    structtFromBuff = structt;
                }
            }
            Marshal.FreeHGlobal(buff);

            return structtFromBuff;
        }

        public void Save(string path, IntPtr buff, int size)
        {
            byte[] tsave = new byte[size];
            Marshal.Copy(buff, tsave, 0, size);
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                fs.Write(tsave, 0, size);
            }
        }

        public bool Load(string path, IntPtr buff, int size)
        {
            // The result is true on failure: a missing or unreadable file, or a length other than
            // size. For example, a 20-byte file for a 16-byte struct makes it true and leaves the
            // buffer untouched.
            bool fal = false;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    while (true)
                    {
                        fal = fs.Length != size;
                        if (fal) break;
                        byte[] tload = new byte[fs.Length];
                        fs.Read(tload, 0, tload.Length);
                        Marshal.Copy(tload, 0, buff, size < (int)fs.Length ? size : (int)fs.Length);
                        break;
                    }
                }
            }
            catch
            {
                fal = true;
            }

            return fal;
        }

    }
}
