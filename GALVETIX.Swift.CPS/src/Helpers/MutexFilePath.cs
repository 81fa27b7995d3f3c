/*
 * Creates a named system mutex, which processes using the same name share, and holds a file path.
 * CreateEvnet raises AddNewWindow only when the path is non-empty and a handler is attached.
 */
using System;
using System.Threading;

namespace GALVETIX.Swift.CPS.Helpers
{
    public sealed class MutexFilePath
    {
        private string filePath = string.Empty;
        /// <summary>
        /// This field is static, so each new instance replaces the mutex held by the previous one.
        /// </summary>
        private static Mutex mut;
        public event EventHandler AddNewWindow;

        public MutexFilePath(bool init, string nameProc, out bool createdNew, string _filePath)
        {
            // createdNew reports to the caller whether this call created the named mutex or opened
            // one that already existed.
            mut = new Mutex(init, nameProc, out createdNew);
            filePath = _filePath;
        }

       
        public void CreateEvnet()
        {
            if(!string.IsNullOrEmpty(filePath) && AddNewWindow!=null)
                AddNewWindow(this, EventArgs.Empty);
        }

        public string GetFilePath()
        {
            return filePath;
        }
    }
}
